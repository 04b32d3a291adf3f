using System;
using System.Collections.Generic;
using TordeRel;
using TordeRel.Replay.TordeRelReplay;
using TordeRel.Replay.TordeRelReplay.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class BridgeConstructorSerializer : TypeModel
{
    private static void Write(GameObjectTrack track, ProtoWriter writer)
    {
        // Only the exact GameObjectTrack type is accepted, because this writer knows only its
        // fields; a subclass would silently lose its extra data, so it is rejected instead.
        if (track.GetType() != typeof(GameObjectTrack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameObjectTrack), track.GetType());
        }
        // Field numbers 1 to 5 and 10 to 19 form the wire contract with Read below. Renumbering
        // any of them makes existing replay files load into the wrong member or be skipped.
        GameObjectTrack rootTrack = track.rootTrack;
        if (rootTrack != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // rootTrack is written as a reference-tracked net object, so a track shared by several
            // children is stored once and later occurrences point back to it. The key and options
            // here must match the ReadNetObject call that reads field 1, or the payload will not
            // round-trip.
            BclHelpers.WriteNetObject(rootTrack, writer, 8, BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
        }
        string prefabId = track.prefabId;
        if (prefabId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(prefabId, writer);
        }
        float firstKey = track.firstKey;
        if (firstKey != float.NaN)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(firstKey, writer);
        }
        float lastKey = track.lastKey;
        if (lastKey != float.NaN)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(lastKey, writer);
        }
        // Global is omitted from the stream because the reader leaves instanceType at its default
        // when field 5 is absent. The values are mapped explicitly: Global is 0 and Replay is 1.
        // Any other enum value throws, so a new InstanceType member needs a case here and in Read.
        InstanceType instanceType = track.instanceType;
        if (instanceType != InstanceType.Global)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            InstanceType instanceType2 = instanceType;
            if (instanceType2 != InstanceType.Global)
            {
                if (instanceType2 != InstanceType.Replay)
                {
                    ProtoWriter.ThrowEnumException(writer, instanceType2);
                }
                else
                {
                    ProtoWriter.WriteInt32(1, writer);
                }
            }
            else
            {
                ProtoWriter.WriteInt32(0, writer);
            }
        }
        // Each component snapshot is optional and is written as a length-prefixed sub-message only
        // when present. A null component therefore costs no bytes and reads back as null.
        if (track.gameObject != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(track.gameObject, writer);
            Write(track.gameObject, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (track.transform != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(track.transform, writer);
            Write(track.transform, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
        if (track.bridgeLinkColor != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            SubItemToken token3 = ProtoWriter.StartSubItem(track.bridgeLinkColor, writer);
            Write(track.bridgeLinkColor, writer);
            ProtoWriter.EndSubItem(token3, writer);
        }
        if (track.renderer != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            SubItemToken token4 = ProtoWriter.StartSubItem(track.renderer, writer);
            Write(track.renderer, writer);
            ProtoWriter.EndSubItem(token4, writer);
        }
        if (track.uiText != null)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            SubItemToken token5 = ProtoWriter.StartSubItem(track.uiText, writer);
            Write(track.uiText, writer);
            ProtoWriter.EndSubItem(token5, writer);
        }
        if (track.skinnedMeshRenderer != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            SubItemToken token6 = ProtoWriter.StartSubItem(track.skinnedMeshRenderer, writer);
            Write(track.skinnedMeshRenderer, writer);
            ProtoWriter.EndSubItem(token6, writer);
        }
        if (track.particleSystem != null)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            SubItemToken token7 = ProtoWriter.StartSubItem(track.particleSystem, writer);
            Write(track.particleSystem, writer);
            ProtoWriter.EndSubItem(token7, writer);
        }
        if (track.vehicleCollisionEffectsMaterialColor != null)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            SubItemToken token8 = ProtoWriter.StartSubItem(track.vehicleCollisionEffectsMaterialColor, writer);
            Write(track.vehicleCollisionEffectsMaterialColor, writer);
            ProtoWriter.EndSubItem(token8, writer);
        }
        if (track.activateCameraBlur != null)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            SubItemToken token9 = ProtoWriter.StartSubItem(track.activateCameraBlur, writer);
            Write(track.activateCameraBlur, writer);
            ProtoWriter.EndSubItem(token9, writer);
        }
        if (track.audioSource != null)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
            SubItemToken token10 = ProtoWriter.StartSubItem(track.audioSource, writer);
            Write(track.audioSource, writer);
            ProtoWriter.EndSubItem(token10, writer);
        }
    }

    /// <summary>
    /// A null track makes the reader create one. Otherwise the fields are merged into the instance
    /// that was passed in. A track is created even for an empty message, so the result is never
    /// null.
    /// </summary>
    private static GameObjectTrack Read(GameObjectTrack track, ProtoReader reader)
    {
        InstanceType instanceType = default;
        int fieldNumber;
        // ReadFieldHeader returns zero or less at the end of the current message, which ends the
        // loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        if (fieldNumber != 4)
                        {
                            if (fieldNumber != 5)
                            {
                                if (fieldNumber != 10)
                                {
                                    if (fieldNumber != 11)
                                    {
                                        if (fieldNumber != 12)
                                        {
                                            if (fieldNumber != 13)
                                            {
                                                if (fieldNumber != 14)
                                                {
                                                    if (fieldNumber != 15)
                                                    {
                                                        if (fieldNumber != 16)
                                                        {
                                                            if (fieldNumber != 17)
                                                            {
                                                                if (fieldNumber != 18)
                                                                {
                                                                    if (fieldNumber != 19)
                                                                    {
                                                                        // The track is created lazily, on the first field of
                                                                        // any kind, including unknown ones. NoteObject
                                                                        // registers it with the reader before nested reads
                                                                        // run. A rootTrack reference that points back to
                                                                        // this same track can then resolve to it instead of
                                                                        // building a second copy.
                                                                        if (track == null)
                                                                        {
                                                                            var newTrack = new GameObjectTrack();
                                                                            ProtoReader.NoteObject(newTrack, reader);
                                                                            track = newTrack;
                                                                        }
                                                                        // Unknown field numbers are skipped rather than
                                                                        // rejected, so data written with extra fields still
                                                                        // loads.
                                                                        reader.SkipField();
                                                                    }
                                                                    else
                                                                    {
                                                                        if (track == null)
                                                                        {
                                                                            var newTrack = new GameObjectTrack();
                                                                            ProtoReader.NoteObject(newTrack, reader);
                                                                            track = newTrack;
                                                                        }
                                                                        // The existing component is passed in so that a
                                                                        // repeated field 19 merges into it. The result
                                                                        // replaces the member only when non-null, so a
                                                                        // failed or empty read never clears a value already
                                                                        // set. The same pattern applies to fields 10 through
                                                                        // 18.
                                                                        SerializedAudioSource audioSource = track.audioSource;
                                                                        SubItemToken token = ProtoReader.StartSubItem(reader);
                                                                        SerializedAudioSource result = Read(audioSource, reader);
                                                                        ProtoReader.EndSubItem(token, reader);
                                                                        SerializedAudioSource serializedAudioSource = result;
                                                                        if (serializedAudioSource != null)
                                                                        {
                                                                            track.audioSource = serializedAudioSource;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (track == null)
                                                                    {
                                                                        var newTrack = new GameObjectTrack();
                                                                        ProtoReader.NoteObject(newTrack, reader);
                                                                        track = newTrack;
                                                                    }
                                                                    SerializedActivateCameraBlur activateCameraBlur = track.activateCameraBlur;
                                                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                                                    SerializedActivateCameraBlur result = Read(activateCameraBlur, reader);
                                                                    ProtoReader.EndSubItem(token, reader);
                                                                    SerializedActivateCameraBlur serializedActivateCameraBlur = result;
                                                                    if (serializedActivateCameraBlur != null)
                                                                    {
                                                                        track.activateCameraBlur = serializedActivateCameraBlur;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (track == null)
                                                                {
                                                                    var newTrack = new GameObjectTrack();
                                                                    ProtoReader.NoteObject(newTrack, reader);
                                                                    track = newTrack;
                                                                }
                                                                SerializedVehicleCollisionEffectsMaterialColor vehicleCollisionEffectsMaterialColor = track.vehicleCollisionEffectsMaterialColor;
                                                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                                                SerializedVehicleCollisionEffectsMaterialColor result = Read(vehicleCollisionEffectsMaterialColor, reader);
                                                                ProtoReader.EndSubItem(token, reader);
                                                                SerializedVehicleCollisionEffectsMaterialColor serializedVehicleCollisionEffectsMaterialColor = result;
                                                                if (serializedVehicleCollisionEffectsMaterialColor != null)
                                                                {
                                                                    track.vehicleCollisionEffectsMaterialColor = serializedVehicleCollisionEffectsMaterialColor;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (track == null)
                                                            {
                                                                var newTrack = new GameObjectTrack();
                                                                ProtoReader.NoteObject(newTrack, reader);
                                                                track = newTrack;
                                                            }
                                                            SerializedParticleSystem particleSystem = track.particleSystem;
                                                            SubItemToken token = ProtoReader.StartSubItem(reader);
                                                            SerializedParticleSystem result = Read(particleSystem, reader);
                                                            ProtoReader.EndSubItem(token, reader);
                                                            SerializedParticleSystem serializedParticleSystem = result;
                                                            if (serializedParticleSystem != null)
                                                            {
                                                                track.particleSystem = serializedParticleSystem;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (track == null)
                                                        {
                                                            var newTrack = new GameObjectTrack();
                                                            ProtoReader.NoteObject(newTrack, reader);
                                                            track = newTrack;
                                                        }
                                                        SerializedSkinnedMeshRenderer skinnedMeshRenderer = track.skinnedMeshRenderer;
                                                        SubItemToken token = ProtoReader.StartSubItem(reader);
                                                        SerializedSkinnedMeshRenderer result = Read(skinnedMeshRenderer, reader);
                                                        ProtoReader.EndSubItem(token, reader);
                                                        SerializedSkinnedMeshRenderer serializedSkinnedMeshRenderer = result;
                                                        if (serializedSkinnedMeshRenderer != null)
                                                        {
                                                            track.skinnedMeshRenderer = serializedSkinnedMeshRenderer;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (track == null)
                                                    {
                                                        var newTrack = new GameObjectTrack();
                                                        ProtoReader.NoteObject(newTrack, reader);
                                                        track = newTrack;
                                                    }
                                                    SerializedUiText uiText = track.uiText;
                                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                                    SerializedUiText result = Read(uiText, reader);
                                                    ProtoReader.EndSubItem(token, reader);
                                                    SerializedUiText serializedUiText = result;
                                                    if (serializedUiText != null)
                                                    {
                                                        track.uiText = serializedUiText;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (track == null)
                                                {
                                                    var newTrack = new GameObjectTrack();
                                                    ProtoReader.NoteObject(newTrack, reader);
                                                    track = newTrack;
                                                }
                                                SerializedRenderer renderer = track.renderer;
                                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                                SerializedRenderer result = Read(renderer, reader);
                                                ProtoReader.EndSubItem(token, reader);
                                                SerializedRenderer serializedRenderer = result;
                                                if (serializedRenderer != null)
                                                {
                                                    track.renderer = serializedRenderer;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (track == null)
                                            {
                                                var newTrack = new GameObjectTrack();
                                                ProtoReader.NoteObject(newTrack, reader);
                                                track = newTrack;
                                            }
                                            SerializedBridgeLinkColor bridgeLinkColor = track.bridgeLinkColor;
                                            SubItemToken token = ProtoReader.StartSubItem(reader);
                                            SerializedBridgeLinkColor result = Read(bridgeLinkColor, reader);
                                            ProtoReader.EndSubItem(token, reader);
                                            SerializedBridgeLinkColor serializedBridgeLinkColor = result;
                                            if (serializedBridgeLinkColor != null)
                                            {
                                                track.bridgeLinkColor = serializedBridgeLinkColor;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (track == null)
                                        {
                                            var newTrack = new GameObjectTrack();
                                            ProtoReader.NoteObject(newTrack, reader);
                                            track = newTrack;
                                        }
                                        SerializedTransform transform = track.transform;
                                        SubItemToken token = ProtoReader.StartSubItem(reader);
                                        SerializedTransform result = Read(transform, reader);
                                        ProtoReader.EndSubItem(token, reader);
                                        SerializedTransform serializedTransform = result;
                                        if (serializedTransform != null)
                                        {
                                            track.transform = serializedTransform;
                                        }
                                    }
                                }
                                else
                                {
                                    if (track == null)
                                    {
                                        var newTrack = new GameObjectTrack();
                                        ProtoReader.NoteObject(newTrack, reader);
                                        track = newTrack;
                                    }
                                    SerializedGameObject gameObject = track.gameObject;
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    SerializedGameObject result = Read(gameObject, reader);
                                    ProtoReader.EndSubItem(token, reader);
                                    SerializedGameObject serializedGameObject = result;
                                    if (serializedGameObject != null)
                                    {
                                        track.gameObject = serializedGameObject;
                                    }
                                }
                            }
                            else
                            {
                                if (track == null)
                                {
                                    var newTrack = new GameObjectTrack();
                                    ProtoReader.NoteObject(newTrack, reader);
                                    track = newTrack;
                                }
                                // The wire value is translated back through the same 0 and 1
                                // mapping used by Write. Anything else throws instead of producing
                                // an undefined enum value.
                                int value = reader.ReadInt32();
                                if (value != 0)
                                {
                                    if (value != 1)
                                    {
                                        reader.ThrowEnumException(typeof(InstanceType), value);
                                    }
                                    else
                                    {
                                        instanceType = InstanceType.Replay;
                                    }
                                }
                                else
                                {
                                    instanceType = InstanceType.Global;
                                }
                                // instanceType is a local that starts at Global. If field 5
                                // appears more than once, the last occurrence wins.
                                track.instanceType = instanceType;
                            }
                        }
                        else
                        {
                            if (track == null)
                            {
                                var newTrack = new GameObjectTrack();
                                ProtoReader.NoteObject(newTrack, reader);
                                track = newTrack;
                            }
                            float single;
                            // Fixed32 floats are read as written, with no range check. Any value
                            // stored in the file, including infinities, is assigned as is.
                            single = reader.ReadSingle();
                            track.lastKey = single;
                        }
                    }
                    else
                    {
                        if (track == null)
                        {
                            var newTrack = new GameObjectTrack();
                            ProtoReader.NoteObject(newTrack, reader);
                            track = newTrack;
                        }
                        float single;
                        single = reader.ReadSingle();
                        track.firstKey = single;
                    }
                }
                else
                {
                    if (track == null)
                    {
                        var newTrack = new GameObjectTrack();
                        ProtoReader.NoteObject(newTrack, reader);
                        track = newTrack;
                    }
                    string prefabId;
                    // A null string leaves any existing prefabId untouched rather than clearing
                    // it.
                    prefabId = reader.ReadString();
                    if (prefabId != null)
                    {
                        track.prefabId = prefabId;
                    }
                }
            }
            else
            {
                if (track == null)
                {
                    var newTrack = new GameObjectTrack();
                    ProtoReader.NoteObject(newTrack, reader);
                    track = newTrack;
                }
                // This must use the same key and options as the matching WriteNetObject call. With
                // AsReference, a reference to an already-seen track returns that instance instead
                // of a new one.
                GameObjectTrack rootTrack = (GameObjectTrack)BclHelpers.ReadNetObject(track.rootTrack, reader, 8, typeof(GameObjectTrack), BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
                if (rootTrack != null)
                {
                    track.rootTrack = rootTrack;
                }
            }
        }
        // This covers an empty message. The caller still receives a registered,
        // default-constructed track.
        if (track == null)
        {
            var newTrack = new GameObjectTrack();
            ProtoReader.NoteObject(newTrack, reader);
            track = newTrack;
        }
        return track;
    }

    /// <summary>
    /// The tracks list is written as repeated field 2, one entry per element, in list order. An
    /// empty or null list writes nothing, and both read back as null when the replay was created
    /// fresh.
    /// </summary>
    private static void Write(Replay replay, ProtoWriter writer)
    {
        if (replay.GetType() != typeof(Replay))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Replay), replay.GetType());
        }
        List<GameObjectTrack> gameObjectTracks = replay.gameObjectTracks;
        if (gameObjectTracks != null)
        {
            List<GameObjectTrack> list = gameObjectTracks;
            foreach (GameObjectTrack current in list)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // Each track goes through the reference-tracking path. A track that also appears
                // as another track's rootTrack is therefore stored once and shared again after
                // reading.
                BclHelpers.WriteNetObject(current, writer, 8, BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
            }
        }
        float recordingInterval = replay.recordingInterval;
        // Zero is omitted because it is the reader's default. Any non-zero interval, including
        // negative values, is written.
        if (recordingInterval != 0f)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(recordingInterval, writer);
        }
    }

    /// <summary>
    /// Unknown fields are skipped. A null replay argument yields a new registered instance, even
    /// for an empty message.
    /// </summary>
    private static Replay Read(Replay replay, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 2)
            {
                if (fieldNumber != 3)
                {
                    if (replay == null)
                    {
                        var newReplay = new Replay();
                        ProtoReader.NoteObject(newReplay, reader);
                        replay = newReplay;
                    }
                    reader.SkipField();
                }
                else
                {
                    if (replay == null)
                    {
                        var newReplay = new Replay();
                        ProtoReader.NoteObject(newReplay, reader);
                        replay = newReplay;
                    }
                    float single;
                    single = reader.ReadSingle();
                    replay.recordingInterval = single;
                }
            }
            else
            {
                if (replay == null)
                {
                    var newReplay = new Replay();
                    ProtoReader.NoteObject(newReplay, reader);
                    replay = newReplay;
                }
                // list keeps the original reference, so the comparison below can tell whether a
                // new list had to be created. The member is assigned only in that case. An
                // existing list is appended to in place, so reading into a populated replay adds
                // tracks after the ones it already holds.
                List<GameObjectTrack> tracks = replay.gameObjectTracks;
                List<GameObjectTrack> list = tracks;
                if (tracks == null)
                {
                    tracks = new List<GameObjectTrack>();
                }
                int currentField = reader.FieldNumber;
                // Consecutive field-2 entries are consumed in one pass. TryReadFieldHeader
                // advances only when the next header has the same field number, so any other field
                // is left for the outer loop.
                do
                {
                    // A null existing value is passed in, so each entry becomes a fresh track or a
                    // previously noted reference. An entry is never merged into an existing
                    // element.
                    tracks.Add((GameObjectTrack)BclHelpers.ReadNetObject(null, reader, 8, typeof(GameObjectTrack), BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor));
                } while (reader.TryReadFieldHeader(currentField));
                list = ((list == tracks) ? null : tracks);
                if (list != null)
                {
                    replay.gameObjectTracks = list;
                }
            }
        }
        if (replay == null)
        {
            var newReplay = new Replay();
            ProtoReader.NoteObject(newReplay, reader);
            replay = newReplay;
        }
        return replay;
    }

    /// <summary>
    /// Version is written only when it differs from its default. Current is the only value allowed
    /// and is stored as 1. Any other non-default value throws at write time, so adding a version
    /// needs matching cases here and in Read.
    /// </summary>
    private static void Write(ReplayHeader header, ProtoWriter writer)
    {
        if (header.GetType() != typeof(ReplayHeader))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ReplayHeader), header.GetType());
        }
        ReplayHeader.Version version = header.version;
        if (version != default(ReplayHeader.Version))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ReplayHeader.Version version2 = version;
            if (version2 != ReplayHeader.Version.Current)
            {
                ProtoWriter.ThrowEnumException(writer, version2);
            }
            else
            {
                ProtoWriter.WriteInt32(1, writer);
            }
        }
    }

    private static ReplayHeader Read(ReplayHeader header, ProtoReader reader)
    {
        ReplayHeader.Version version = default;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (header == null)
                {
                    var newHeader = new ReplayHeader();
                    ProtoReader.NoteObject(newHeader, reader);
                    header = newHeader;
                }
                reader.SkipField();
            }
            else
            {
                if (header == null)
                {
                    var newHeader = new ReplayHeader();
                    ProtoReader.NoteObject(newHeader, reader);
                    header = newHeader;
                }
                // Only 1 is accepted. A file carrying any other version number, including an
                // explicit 0, throws here instead of being read with a guessed layout.
                int value = reader.ReadInt32();
                if (value != 1)
                {
                    reader.ThrowEnumException(typeof(ReplayHeader.Version), value);
                }
                else
                {
                    version = ReplayHeader.Version.Current;
                }
                // When field 1 is absent, header.version keeps whatever the instance already held;
                // for a fresh header that is the type's default.
                header.version = version;
            }
        }
        if (header == null)
        {
            var newHeader = new ReplayHeader();
            ProtoReader.NoteObject(newHeader, reader);
            header = newHeader;
        }
        return header;
    }

    /// <summary>
    /// Keyframes are written as repeated field 1, each as its own sub-message, in list order. A
    /// null or empty list writes nothing.
    /// </summary>
    private static void Write(SerializedActivateCameraBlur cameraBlur, ProtoWriter writer)
    {
        if (cameraBlur.GetType() != typeof(SerializedActivateCameraBlur))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SerializedActivateCameraBlur), cameraBlur.GetType());
        }
        List<BooleanKeyframe> isBlurredKeyframes = cameraBlur.isBlurredKeyframes;
        if (isBlurredKeyframes != null)
        {
            List<BooleanKeyframe> list = isBlurredKeyframes;
            foreach (BooleanKeyframe current in list)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // A null is passed in place of the object, so the keyframe is not
                // reference-tracked. Each keyframe is written as its own value, and equal
                // keyframes are not shared.
                SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    private static SerializedActivateCameraBlur Read(
        SerializedActivateCameraBlur cameraBlur,
        ProtoReader reader
    )
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (cameraBlur == null)
                {
                    var newCameraBlur = new SerializedActivateCameraBlur();
                    ProtoReader.NoteObject(newCameraBlur, reader);
                    cameraBlur = newCameraBlur;
                }
                reader.SkipField();
            }
            else
            {
                if (cameraBlur == null)
                {
                    var newCameraBlur = new SerializedActivateCameraBlur();
                    ProtoReader.NoteObject(newCameraBlur, reader);
                    cameraBlur = newCameraBlur;
                }
                // As with replay tracks, an existing list is appended to and a new one is assigned
                // only when it had to be created. Reading into a populated instance adds to the
                // keyframes already there instead of replacing them.
                List<BooleanKeyframe> keyframes = cameraBlur.isBlurredKeyframes;
                List<BooleanKeyframe> list = keyframes;
                if (keyframes == null)
                {
                    keyframes = new List<BooleanKeyframe>();
                }
                int currentField = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Every keyframe starts from default(BooleanKeyframe). Fields missing from its
                    // sub-message therefore take default values rather than values from an earlier
                    // entry.
                    BooleanKeyframe keyframe = Read(default(BooleanKeyframe), reader);
                    ProtoReader.EndSubItem(token, reader);
                    keyframes.Add(keyframe);
                } while (reader.TryReadFieldHeader(currentField));
                list = ((list == keyframes) ? null : keyframes);
                if (list != null)
                {
                    cameraBlur.isBlurredKeyframes = list;
                }
            }
        }
        // An empty message still returns a registered instance, with isBlurredKeyframes left
        // unset.
        if (cameraBlur == null)
        {
            var newCameraBlur = new SerializedActivateCameraBlur();
            ProtoReader.NoteObject(newCameraBlur, reader);
            cameraBlur = newCameraBlur;
        }
        return cameraBlur;
    }
}
