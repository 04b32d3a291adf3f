/*
 * Round-trips full object graphs through BridgeConstructorSerializer and compares them as JSON
 * text. BuildReplay and the profile test assemble graphs that fill every field. SaveAndLoad writes
 * a header and a body as two length-prefixed messages to one stream and reads them back in that
 * order. Json turns each graph into text, so one equality check covers every nested field, and
 * both graph tests also check that an object referenced from two places comes back as one object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using ProtoBuf;
using ProtoBuf.UnityDataTypes;
using TordeRel.Replay.TordeRelReplay;
using TordeRel.Replay.TordeRelReplay.Serialization;
using Xunit;

public class SaveAndLoadTests
{
    /// <summary>
    /// Not one of the model's types, so serializing it is expected to throw
    /// InvalidOperationException.
    /// </summary>
    private class OutsideTheModel
    {
        public int value = 1;
    }

    private readonly BridgeConstructorSerializer serializer = new BridgeConstructorSerializer();

    // Every public field, nested ones included, so that two object graphs compare as text.
    internal static string Json(object value)
    {
        // IncludeFields is needed because the model types expose public fields, not properties;
        // without it most differences would go unseen. A shared object is written out once per
        // reference, so this compares contents only, not identity.
        return JsonSerializer.Serialize(value, new JsonSerializerOptions { IncludeFields = true });
    }

    /// <summary>
    /// Takes the raw 16-bit pattern directly, so every Float16 in these tests is a bit pattern
    /// compared as-is.
    /// </summary>
    internal static Float16 Time(ushort raw)
    {
        return new Float16 { float16 = raw };
    }

    internal static SerializedVector3 Vector(ushort x, ushort y, ushort z)
    {
        return new SerializedVector3 { x = Time(x), y = Time(y), z = Time(z) };
    }

    internal static List<BooleanKeyframe> Switches()
    {
        // The second keyframe leaves value at its default false, so both boolean states are
        // covered.
        return new List<BooleanKeyframe> { new BooleanKeyframe { time = Time(1), value = true }, new BooleanKeyframe { time = Time(2) } };
    }

    internal static List<ColorKeyframe> Colors()
    {
        return new List<ColorKeyframe> { new ColorKeyframe { time = Time(3), value = new SerializedColor { r = 0.25f, g = 0.5f, b = 0.75f, a = 1f } } };
    }

    internal static List<FloatKeyframe> Floats(float value)
    {
        return new List<FloatKeyframe> { new FloatKeyframe { time = Time(4), value = value } };
    }

    // Two tracks that between them carry every component snapshot; the second names the first as
    // its root.
    internal static Replay BuildReplay()
    {
        var root = new GameObjectTrack
        {
            prefabId = "Bridge",
            firstKey = 0.5f,
            lastKey = 12.5f,
            instanceType = InstanceType.Replay,
            gameObject = new SerializedGameObject { name = "Deck", isActiveKeyframes = Switches() },
            transform = new SerializedTransform
            {
                positionKeyframes = new List<StuntsPositionKeyframe> { new StuntsPositionKeyframe { time = Time(5), x = -3.5f, y = Time(6), z = Time(7) } },
                rotationKeyframes = new List<QuaternionKeyframe> { new QuaternionKeyframe { time = Time(8), value = new SerializedQuaternion { x = 1, y = -2, z = 3, w = 32767 } } },
                scaleKeyframes = new List<Vector3Keyframe> { new Vector3Keyframe { time = Time(9), value = Vector(15360, 16384, 300) } },
            },
            bridgeLinkColor = new SerializedBridgeLinkColor { isBatchable = true, isTrack = true, bridgeLinkType = BridgeLinkType.DecalPaintable, colorKeyframes = Colors() },
            renderer = new SerializedRenderer { isEnabledKeyframes = Switches(), lightmapIndex = 2, lightmapScaleOffset = new SerializedVector4 { x = Time(1), y = Time(2), z = Time(3), w = Time(4) } },
            uiText = new SerializedUiText { textKeyframes = new List<StringKeyframe> { new StringKeyframe { time = Time(10), value = "Go" }, new StringKeyframe { time = Time(11), value = "" } } },
        };
        var child = new GameObjectTrack
        {
            rootTrack = root,
            prefabId = "Truck",
            firstKey = 1f,
            lastKey = 2f,
            skinnedMeshRenderer = new SerializedSkinnedMeshRenderer { blendShapes = new List<SerializedBlendShape> { new SerializedBlendShape { weightKeyframes = Floats(0.75f) } } },
            particleSystem = new SerializedParticleSystem
            {
                particlesKeyframes = new List<ParticlesKeyframe>
                {
                    new ParticlesKeyframe
                    {
                        time = Time(12),
                        value = new List<SerializedParticle>
                        {
                            new SerializedParticle
                            {
                                position = Vector(1, 2, 3), rotation = Time(4), size = Time(5), startLifetime = Time(6), lifetime = Time(7),
                                color = new SerializedColor32 { r = 1, g = 128, b = 255, a = 4 }, axisOfRotation = Vector(8, 9, 10),
                                randomSeed = 300, velocity = Vector(11, 12, 13), angularVelocity = Time(14),
                            },
                        },
                    },
                },
            },
            vehicleCollisionEffectsMaterialColor = new SerializedVehicleCollisionEffectsMaterialColor { colorKeyframes = Colors() },
            activateCameraBlur = new SerializedActivateCameraBlur { isBlurredKeyframes = Switches() },
            audioSource = new SerializedAudioSource { audioItem = "Engine", pitchKeyframes = Floats(1.25f), volumeKeyframes = Floats(0.5f), isLooping = true },
        };
        // Root must sit at index 0 and child at index 1 for the shared-root check in the test
        // below.
        return new Replay { gameObjectTracks = new List<GameObjectTrack> { root, child }, recordingInterval = 0.04f };
    }

    // A header and then its body, each with a length prefix, written to one stream and read back.
    private (THeader, TBody) SaveAndLoad<THeader, TBody>(THeader header, TBody body)
    {
        var stream = new MemoryStream();
        // The Base128 length prefix lets the header read stop exactly at the header's end, leaving
        // the stream positioned on the body; both sides must use field number 1.
        serializer.SerializeWithLengthPrefix(stream, header, typeof(THeader), PrefixStyle.Base128, 1);
        serializer.SerializeWithLengthPrefix(stream, body, typeof(TBody), PrefixStyle.Base128, 1);
        // Rewinds to the start; without this, reading would begin at the end of what was just
        // written.
        stream.Position = 0;
        // Tuple elements are evaluated left to right, so the header is read before the body,
        // matching the write order.
        return ((THeader)serializer.DeserializeWithLengthPrefix(stream, null, typeof(THeader), PrefixStyle.Base128, 1),
            (TBody)serializer.DeserializeWithLengthPrefix(stream, null, typeof(TBody), PrefixStyle.Base128, 1));
    }

    [Fact]
    public void ReplaySavedToAStreamLoadsBackWithItsSharedRootTrack()
    {
        Replay replay = BuildReplay();

        var (header, loaded) = SaveAndLoad(new ReplayHeader { version = ReplayHeader.Version.Current }, replay);

        Assert.Equal(ReplayHeader.Version.Current, header.version);
        // JSON text cannot tell a shared object from two equal copies, which is why the identity
        // check follows.
        Assert.Equal(Json(replay), Json(loaded));
        Assert.Same(loaded.gameObjectTracks[0], loaded.gameObjectTracks[1].rootTrack);
    }

    [Fact]
    public void ProfileSavedToAStreamLoadsBackWithItsSharedAutosave()
    {
        // The tick count is well beyond the int range, so the full width of the long field is
        // exercised.
        var autosave = new SerializedBridgeSavegame { id = "auto", name = "Autosave", lastWriteTimeTicks = 638000000000000000 };
        var profile = new SerializedProfile
        {
            serializedLevelPackages = new List<SerializedLevelPackage> { new SerializedLevelPackage { package = "Canyon", isUnlocked = true }, new SerializedLevelPackage { package = "Glacier" } },
            serializedLevels = new List<SerializedLevel>
            {
                new SerializedLevel
                {
                    package = "Canyon", level = "1-1", score = 1200, collectedUnlockItems = 2, isPassed = true,
                    autosaveSerializedBridgeSavegame = autosave,
                    serializedBridgeSavegames = new List<SerializedBridgeSavegame> { autosave, new SerializedBridgeSavegame { id = "second", name = "Arch", lastWriteTimeTicks = 5 } },
                    serializedReplaySavegames = new List<SerializedReplaySavegame>
                    {
                        new SerializedReplaySavegame
                        {
                            id = "replay", name = "Best run", lastWriteTimeTicks = 7, scoringResult = ScoringResult.PASSED_WITH_SINGLE_SWING, score = 900,
                            positionMin = new float3 { x = -1f, y = -2f, z = -3f }, positionMax = new float3 { x = 4f, y = 5f, z = 6f },
                        },
                    },
                },
            },
            coins = new HackerSafeInt { i1 = 11, i2 = -22, checksum = 33 },
            coinPackagesPurchased = new HackerSafeInt { i1 = 1, i2 = 2, checksum = 3 },
            coinsPurchased = new HackerSafeInt { i1 = 4, i2 = 5, checksum = 6 },
            isFullVersion = new HackerSafeInt { i1 = 7, i2 = 8, checksum = 9 },
            statistics = new SerializedStatistics(),
            tutorialStates = new List<SerializedTutorialState> { new SerializedTutorialState(), new SerializedTutorialState() },
            offerwallReceivedCount = new HackerSafeInt { i1 = 10, i2 = 20, checksum = 30 },
            totalOfferwallCoins = new Dictionary<string, HackerSafeInt> { ["wall"] = new HackerSafeInt { i1 = 40, i2 = 50, checksum = 60 }, ["video"] = new HackerSafeInt { i1 = -1 } },
        };

        var (header, loaded) = SaveAndLoad(new SerializedProfileHeader { version = SerializedProfileHeader.Version.Initial }, profile);

        Assert.Equal(SerializedProfileHeader.Version.Initial, header.version);
        Assert.Equal(Json(profile), Json(loaded));
        SerializedLevel level = loaded.serializedLevels[0];
        // Identity check: the loaded level must share one savegame object between the field and
        // the list, not hold two equal copies.
        Assert.Same(level.autosaveSerializedBridgeSavegame, level.serializedBridgeSavegames[0]);
    }

    [Fact]
    public void SingleObjectsRoundTripAndATypeOutsideTheModelIsRefused()
    {
        // DeepClone is also expected to handle a bare struct, returning the same raw bits.
        var half = (Float16)serializer.DeepClone(Time(15360));
        Assert.Equal(15360, half.float16);

        var stream = new MemoryStream();
        // Written without a length prefix, so the read after the rewind takes the whole stream as
        // one float2.
        serializer.Serialize(stream, new float2 { x = 1.5f, y = -2f });
        stream.Position = 0;
        var vector = (float2)serializer.Deserialize(stream, null, typeof(float2));
        Assert.Equal(1.5f, vector.x);
        Assert.Equal(-2f, vector.y);

        // The call is expected to throw before anything useful is written, because the type has no
        // mapping in the model.
        Assert.Throws<InvalidOperationException>(() => serializer.Serialize(new MemoryStream(), new OutsideTheModel()));
    }
}
