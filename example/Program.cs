// Plays the game's part: saves a small replay to a file and loads it back.
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using ProtoBuf.UnityDataTypes;
using TordeRel.Replay.TordeRelReplay;
using TordeRel.Replay.TordeRelReplay.Serialization;

// args[0] names the file that is written and then read back. Without it, the run prints usage to
// standard error and exits with code 1.
if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- FILE");
    return 1;
}

var serializer = new BridgeConstructorSerializer();
var root = new GameObjectTrack
{
    prefabId = "Bridge",
    transform = new SerializedTransform
    {
        positionKeyframes = new List<StuntsPositionKeyframe> { new StuntsPositionKeyframe { time = new Float16 { float16 = 15360 }, x = 2.5f } },
    },
};
// The child's rootTrack is the same object as root, which also sits in the track list, so the
// saved replay holds one track reached from two places.
var child = new GameObjectTrack
{
    rootTrack = root,
    prefabId = "Truck",
    audioSource = new SerializedAudioSource
    {
        audioItem = "Engine",
        pitchKeyframes = new List<FloatKeyframe> { new FloatKeyframe { time = new Float16 { float16 = 15360 }, value = 1.2f } },
    },
};
var replay = new Replay { gameObjectTracks = new List<GameObjectTrack> { root, child }, recordingInterval = 0.04f };

using (FileStream file = File.Create(args[0]))
{
    // The header goes before the replay, each as a Base128 length-prefixed message under field
    // number 1. The reads below must use the same style, field number and order.
    serializer.SerializeWithLengthPrefix(file, new ReplayHeader { version = ReplayHeader.Version.Current }, typeof(ReplayHeader), PrefixStyle.Base128, 1);
    serializer.SerializeWithLengthPrefix(file, replay, typeof(Replay), PrefixStyle.Base128, 1);
}

using (FileStream file = File.OpenRead(args[0]))
{
    var header = (ReplayHeader)serializer.DeserializeWithLengthPrefix(file, null, typeof(ReplayHeader), PrefixStyle.Base128, 1);
    var loaded = (Replay)serializer.DeserializeWithLengthPrefix(file, null, typeof(Replay), PrefixStyle.Base128, 1);
    Console.WriteLine($"header version: {header.version}");
    Console.WriteLine($"recording interval: {loaded.recordingInterval}");
    foreach (GameObjectTrack track in loaded.gameObjectTracks)
    {
        Console.WriteLine($"track: {track.prefabId}");
    }
    // ReferenceEquals compares identity, so this prints True only if loading rebuilt the shared
    // root as one object; it relies on root and child sitting at indexes 0 and 1.
    Console.WriteLine($"child's root is the root track: {ReferenceEquals(loaded.gameObjectTracks[1].rootTrack, loaded.gameObjectTracks[0])}");
}
return 0;
