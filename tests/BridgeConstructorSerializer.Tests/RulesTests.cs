/*
 * Pins down the rules BridgeConstructorSerializer keeps at its edges, using small hand-built byte
 * arrays and single-object round trips. Save writes one message without a length prefix. Load
 * reads bytes back as a given type, optionally into an existing target. The tests cover header
 * versions on read and write, enum values, the renderer's lightmap default, merging into an
 * existing replay, subclasses, unknown fields and repeated dictionary keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProtoBuf;
using ProtoBuf.UnityDataTypes;
using TordeRel.Replay.TordeRelReplay;
using TordeRel.Replay.TordeRelReplay.Serialization;
using Xunit;

public class RulesTests
{
    private readonly BridgeConstructorSerializer serializer = new BridgeConstructorSerializer();

    /// <summary>
    /// Adds nothing to its base class, so the refusal in the subclass test can come only from the
    /// runtime type differing from the model class.
    /// </summary>
    private class DerivedTransform : SerializedTransform
    {
    }

    private byte[] Save(object value)
    {
        var stream = new MemoryStream();
        serializer.Serialize(stream, value);
        return stream.ToArray();
    }

    private object Load(byte[] bytes, Type type, object target = null)
    {
        // A non-null target makes the serializer fill that object instead of creating one, which
        // the merge test relies on.
        return serializer.Deserialize(new MemoryStream(bytes), target, type);
    }

    [Fact]
    public void HeaderVersionOtherThanOneIsRefusedOnRead()
    {
        // Field 1 holding the varint 2.
        byte[] versionTwo = { 0x08, 0x02 };
        Assert.Throws<ProtoException>(() => Load(versionTwo, typeof(ReplayHeader)));
        Assert.Throws<ProtoException>(() => Load(versionTwo, typeof(SerializedProfileHeader)));
    }

    [Fact]
    public void HeaderVersionOutsideTheEnumIsRefusedOnWrite()
    {
        Assert.Throws<ProtoException>(() => Save(new ReplayHeader { version = (ReplayHeader.Version)2 }));
        Assert.Throws<ProtoException>(() => Save(new SerializedProfileHeader { version = (SerializedProfileHeader.Version)2 }));
    }

    [Fact]
    public void EveryEnumMemberInsideAMessageComesBackAsItself()
    {
        foreach (BridgeLinkType linkType in Enum.GetValues(typeof(BridgeLinkType)))
        {
            // DeepClone writes and reads back in one call, so each member passes through its
            // stored number and back.
            var color = (SerializedBridgeLinkColor)serializer.DeepClone(new SerializedBridgeLinkColor { bridgeLinkType = linkType });
            Assert.Equal(linkType, color.bridgeLinkType);
        }
        foreach (InstanceType instanceType in Enum.GetValues(typeof(InstanceType)))
        {
            var track = (GameObjectTrack)serializer.DeepClone(new GameObjectTrack { instanceType = instanceType });
            Assert.Equal(instanceType, track.instanceType);
        }
        foreach (ScoringResult result in Enum.GetValues(typeof(ScoringResult)))
        {
            var savegame = (SerializedReplaySavegame)serializer.DeepClone(new SerializedReplaySavegame { scoringResult = result });
            Assert.Equal(result, savegame.scoringResult);
        }
    }

    [Fact]
    public void AnUnknownBridgeLinkTypeNumberIsRefusedOnRead()
    {
        // Field 3 holding 4, one past the last mapped link type.
        Assert.Throws<ProtoException>(() => Load(new byte[] { 0x18, 0x04 }, typeof(SerializedBridgeLinkColor)));
    }

    [Fact]
    public void RendererLightmapIndexComesBackWhetherOmittedOrZero()
    {
        // Covers both sides of the omitted default. 65535 is skipped on write and restored by the
        // field initializer, while 0 must still be written, or it would read back as 65535.
        var omitted = (SerializedRenderer)serializer.DeepClone(new SerializedRenderer { lightmapIndex = ushort.MaxValue });
        var zero = (SerializedRenderer)serializer.DeepClone(new SerializedRenderer { lightmapIndex = 0 });
        Assert.Equal(ushort.MaxValue, omitted.lightmapIndex);
        Assert.Equal(0, zero.lightmapIndex);
    }

    [Fact]
    public void ReadingIntoAReplayAppendsTracksAndKeepsAbsentFields()
    {
        byte[] bytes = Save(new Replay { gameObjectTracks = new List<GameObjectTrack> { new GameObjectTrack { prefabId = "New" } } });
        var target = new Replay { gameObjectTracks = new List<GameObjectTrack> { new GameObjectTrack { prefabId = "Old" } }, recordingInterval = 0.04f };

        // The test expects the decoded track to be appended after "Old" in the existing list, and
        // recordingInterval to stay 0.04 because the saved replay supplied no value for it.
        var merged = (Replay)Load(bytes, typeof(Replay), target);

        Assert.Same(target, merged);
        Assert.Equal(new[] { "Old", "New" }, merged.gameObjectTracks.Select(track => track.prefabId));
        Assert.Equal(0.04f, merged.recordingInterval);
    }

    [Fact]
    public void ASubclassOfAModelClassIsRefusedOnWrite()
    {
        var track = new GameObjectTrack { transform = new DerivedTransform() };
        Assert.Throws<InvalidOperationException>(() => Save(track));
    }

    [Fact]
    public void UnknownFieldsAreSkippedAndTheKnownFieldsStay()
    {
        // Field 6 as a one-byte string and field 30 as a varint, neither of which a track uses.
        byte[] unknown = { 0x32, 0x01, 0x41, 0xF0, 0x01, 0x05 };
        byte[] known = Save(new GameObjectTrack { prefabId = "Bridge", instanceType = InstanceType.Replay });

        // The unknown bytes come first, so the reader has to skip both unknown fields before it
        // reaches the known ones.
        var track = (GameObjectTrack)Load(unknown.Concat(known).ToArray(), typeof(GameObjectTrack));

        Assert.Equal("Bridge", track.prefabId);
        Assert.Equal(InstanceType.Replay, track.instanceType);
    }

    [Fact]
    public void AProfileHoldingTheSameOfferwallKeyTwiceIsRefused()
    {
        var coins = new Dictionary<string, HackerSafeInt> { ["wall"] = new HackerSafeInt { i1 = 1 } };
        byte[] once = Save(new SerializedProfile { totalOfferwallCoins = coins });
        // Two copies of a message back to back merge into one, so the map meets "wall" a second
        // time. The test expects an ArgumentException rather than the second entry replacing the
        // first.
        Assert.Throws<ArgumentException>(() => Load(once.Concat(once).ToArray(), typeof(SerializedProfile)));
    }
}
