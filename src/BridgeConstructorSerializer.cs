/*
 * Gives protobuf-net a fixed table of replay, keyframe and savegame types, with hand-coded
 * field-by-field encoders and decoders for each. protobuf-net asks GetKeyImpl for a type's key,
 * then calls Serialize or Deserialize with that key, and each switch casts the value and hands it
 * to the matching Write or Read overload. Nested members are framed with StartSubItem and
 * EndSubItem around a nested Write or Read. Tracks instead go through BclHelpers net-object calls
 * under key 8, so a track reached from several places is written once and read back as one
 * instance. Readers of class types create and note their object on the first field, or at the end
 * when the message is empty. Readers of keyframe structs take a value and return the updated copy,
 * which the caller must store.
 */
using System;
using System.Collections.Generic;
using TordeRel;
using TordeRel.Replay.TordeRelReplay;
using TordeRel.Replay.TordeRelReplay.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.UnityDataTypes;

public sealed partial class BridgeConstructorSerializer : TypeModel
{
    // A type's key is its place in this table. The WriteNetObject and ReadNetObject calls name
    // keys 8, 35 and 40, so an entry must never move; keys 5 to 7 are unused.
    private static readonly Type[] knownTypes = new Type[]
    {
        typeof(BooleanKeyframe), typeof(ColorKeyframe), typeof(FloatKeyframe), typeof(ParticlesKeyframe),
        typeof(QuaternionKeyframe), null, null, null, typeof(GameObjectTrack), typeof(Replay),
        typeof(ReplayHeader), typeof(SerializedActivateCameraBlur), typeof(SerializedAudioSource),
        typeof(SerializedBlendShape), typeof(SerializedBridgeLinkColor), typeof(SerializedColor),
        typeof(SerializedColor32), typeof(SerializedGameObject), typeof(SerializedParticle),
        typeof(SerializedParticleSystem), typeof(SerializedQuaternion), typeof(SerializedRenderer),
        typeof(SerializedSkinnedMeshRenderer), typeof(SerializedTransform), typeof(SerializedUiText),
        typeof(SerializedVector3), typeof(SerializedVector4), typeof(SerializedVehicleCollisionEffectsMaterialColor),
        typeof(StringKeyframe), typeof(StuntsPositionKeyframe), typeof(Vector3Keyframe), typeof(Float16),
        typeof(float2), typeof(float3), typeof(HackerSafeInt), typeof(SerializedBridgeSavegame),
        typeof(SerializedLevel), typeof(SerializedLevelPackage), typeof(SerializedProfile),
        typeof(SerializedProfileHeader), typeof(SerializedReplaySavegame), typeof(SerializedStatistics),
        typeof(SerializedTutorialState)
    };

    /// <summary>
    /// A type outside the table gets -1, so protobuf-net refuses it.
    /// </summary>
    protected override int GetKeyImpl(Type key)
    {
        // Array.IndexOf returns the first matching slot, so the key is simply the position:
        // typeof(Replay) sits at index 9 and gets key 9, and typeof(SerializedTutorialState) at
        // index 42 gets key 42. The switches in Serialize and Deserialize use the same numbers, so
        // inserting into or reordering the table means renumbering every case there.
        return Array.IndexOf(knownTypes, key);
    }

    /// <summary>
    /// Receives the key that GetKeyImpl produced for the value's type. Each case casts value to the
    /// type at that table index and writes its fields. A key with no case, such as 5 to 7, writes
    /// nothing, and a value whose runtime type does not match its key fails at the cast with
    /// InvalidCastException.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        // Worked example: a SerializedLevel resolves to key 36 in GetKeyImpl, so case 36 casts it
        // and calls the SerializedLevel overload of Write, which appends its fields to dest.
        switch (key)
        {
            // The keyframe cases 0 to 4 unbox a copy of the struct. The Write overloads only read
            // from that copy, so nothing needs to be written back into value.
            case 0: Write((BooleanKeyframe)value, dest); break;
            case 1: Write((ColorKeyframe)value, dest); break;
            case 2: Write((FloatKeyframe)value, dest); break;
            case 3: Write((ParticlesKeyframe)value, dest); break;
            case 4: Write((QuaternionKeyframe)value, dest); break;
            // Key 8 is also the key that the track and replay writers pass to
            // BclHelpers.WriteNetObject, so the body of a track written as a net object is
            // produced by this same case.
            case 8: Write((GameObjectTrack)value, dest); break;
            case 9: Write((Replay)value, dest); break;
            case 10: Write((ReplayHeader)value, dest); break;
            case 11: Write((SerializedActivateCameraBlur)value, dest); break;
            case 12: Write((SerializedAudioSource)value, dest); break;
            case 13: Write((SerializedBlendShape)value, dest); break;
            case 14: Write((SerializedBridgeLinkColor)value, dest); break;
            case 15: Write((SerializedColor)value, dest); break;
            case 16: Write((SerializedColor32)value, dest); break;
            case 17: Write((SerializedGameObject)value, dest); break;
            case 18: Write((SerializedParticle)value, dest); break;
            case 19: Write((SerializedParticleSystem)value, dest); break;
            case 20: Write((SerializedQuaternion)value, dest); break;
            case 21: Write((SerializedRenderer)value, dest); break;
            case 22: Write((SerializedSkinnedMeshRenderer)value, dest); break;
            case 23: Write((SerializedTransform)value, dest); break;
            case 24: Write((SerializedUiText)value, dest); break;
            case 25: Write((SerializedVector3)value, dest); break;
            case 26: Write((SerializedVector4)value, dest); break;
            case 27: Write((SerializedVehicleCollisionEffectsMaterialColor)value, dest); break;
            case 28: Write((StringKeyframe)value, dest); break;
            case 29: Write((StuntsPositionKeyframe)value, dest); break;
            case 30: Write((Vector3Keyframe)value, dest); break;
            case 31: Write((Float16)value, dest); break;
            case 32: Write((float2)value, dest); break;
            case 33: Write((float3)value, dest); break;
            case 34: Write((HackerSafeInt)value, dest); break;
            case 35: Write((SerializedBridgeSavegame)value, dest); break;
            case 36: Write((SerializedLevel)value, dest); break;
            case 37: Write((SerializedLevelPackage)value, dest); break;
            case 38: Write((SerializedProfile)value, dest); break;
            case 39: Write((SerializedProfileHeader)value, dest); break;
            case 40: Write((SerializedReplaySavegame)value, dest); break;
            case 41: Write((SerializedStatistics)value, dest); break;
            case 42: Write((SerializedTutorialState)value, dest); break;
        }
    }

    /// <summary>
    /// A struct is handed in as null at the top level, so it is read into its default value.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        // Returns the decoded object. For the struct cases this is a fresh boxed copy, so only the
        // returned object carries the decoded fields, never the value that was passed in.
        switch (key)
        {
            case 0: return Read((BooleanKeyframe)(value ?? default(BooleanKeyframe)), source);
            case 1: return Read((ColorKeyframe)(value ?? default(ColorKeyframe)), source);
            case 2: return Read((FloatKeyframe)(value ?? default(FloatKeyframe)), source);
            case 3: return Read((ParticlesKeyframe)(value ?? default(ParticlesKeyframe)), source);
            case 4: return Read((QuaternionKeyframe)(value ?? default(QuaternionKeyframe)), source);
            // Class types pass value through unchanged. A null value makes the Read overload
            // create and note a new instance, while an existing instance is filled and returned.
            case 8: return Read((GameObjectTrack)value, source);
            case 9: return Read((Replay)value, source);
            case 10: return Read((ReplayHeader)value, source);
            case 11: return Read((SerializedActivateCameraBlur)value, source);
            case 12: return Read((SerializedAudioSource)value, source);
            case 13: return Read((SerializedBlendShape)value, source);
            case 14: return Read((SerializedBridgeLinkColor)value, source);
            case 15: return Read((SerializedColor)(value ?? default(SerializedColor)), source);
            case 16: return Read((SerializedColor32)(value ?? default(SerializedColor32)), source);
            case 17: return Read((SerializedGameObject)value, source);
            case 18: return Read((SerializedParticle)value, source);
            case 19: return Read((SerializedParticleSystem)value, source);
            case 20: return Read((SerializedQuaternion)(value ?? default(SerializedQuaternion)), source);
            case 21: return Read((SerializedRenderer)value, source);
            case 22: return Read((SerializedSkinnedMeshRenderer)value, source);
            case 23: return Read((SerializedTransform)value, source);
            case 24: return Read((SerializedUiText)value, source);
            case 25: return Read((SerializedVector3)(value ?? default(SerializedVector3)), source);
            case 26: return Read((SerializedVector4)(value ?? default(SerializedVector4)), source);
            case 27: return Read((SerializedVehicleCollisionEffectsMaterialColor)value, source);
            case 28: return Read((StringKeyframe)(value ?? default(StringKeyframe)), source);
            case 29: return Read((StuntsPositionKeyframe)(value ?? default(StuntsPositionKeyframe)), source);
            case 30: return Read((Vector3Keyframe)(value ?? default(Vector3Keyframe)), source);
            case 31: return Read((Float16)(value ?? default(Float16)), source);
            case 32: return Read((float2)value, source);
            case 33: return Read((float3)value, source);
            case 34: return Read((HackerSafeInt)value, source);
            case 35: return Read((SerializedBridgeSavegame)value, source);
            case 36: return Read((SerializedLevel)value, source);
            case 37: return Read((SerializedLevelPackage)value, source);
            case 38: return Read((SerializedProfile)value, source);
            case 39: return Read((SerializedProfileHeader)value, source);
            case 40: return Read((SerializedReplaySavegame)value, source);
            case 41: return Read((SerializedStatistics)value, source);
            case 42: return Read((SerializedTutorialState)value, source);
            // Keys 5 to 7 and any number outside the table decode to null without reading anything
            // from source.
            default: return null;
        }
    }

    /// <summary>
    /// The time is always written as a sub-message. The value is written only when true, so false
    /// comes back as the default.
    /// </summary>
    private static void Write(BooleanKeyframe keyframe, ProtoWriter writer)
    {
        // Field 1 uses the length-delimited wire type because the time is encoded as a nested
        // message.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        // No instance is handed to StartSubItem because the keyframe is a copied value. EndSubItem
        // must close the token before the next field header so that the time's length prefix is
        // complete.
        SubItemToken token = ProtoWriter.StartSubItem(null, writer);
        Write(keyframe.time, writer);
        ProtoWriter.EndSubItem(token, writer);
        bool value = keyframe.value;
        if (value)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // WriteBoolean emits a single varint 1 here, since a false value never reaches this
            // call.
            ProtoWriter.WriteBoolean(value, writer);
        }
    }

    /// <summary>
    /// Keyframes are values, so they are neither created nor noted. A field absent from the
    /// stream keeps the value passed in, and the caller stores the result. The same holds for the
    /// other keyframe readers below.
    /// </summary>
    private static BooleanKeyframe Read(BooleanKeyframe keyframe, ProtoReader reader)
    {
        // ReadFieldHeader returns 0 at the end of the enclosing sub-message, so the loop reads
        // exactly the fields inside this keyframe's frame, in whatever order they arrive.
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    // Fields other than 1 and 2 are skipped, so a stream carrying extra keyframe
                    // fields still reads.
                    reader.SkipField();
                }
                else
                {
                    // A repeated field 2 overwrites the earlier value, so the last occurrence in
                    // the stream wins.
                    keyframe.value = reader.ReadBoolean();
                }
            }
            else
            {
                // StartSubItem reads the length prefix and limits the reader to that span.
                // EndSubItem then requires the time's reader to have consumed exactly that span
                // before the loop continues.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                keyframe.time = Read(keyframe.time, reader);
                ProtoReader.EndSubItem(token, reader);
            }
        }
        return keyframe;
    }

    /// <summary>
    /// The colour is always written as a sub-message, even when every channel is zero.
    /// </summary>
    private static void Write(ColorKeyframe keyframe, ProtoWriter writer)
    {
        // Both fields use length-delimited framing with no instance handed to StartSubItem, since
        // keyframes are copied values.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(null, writer);
        Write(keyframe.time, writer);
        ProtoWriter.EndSubItem(token, writer);
        // Field 2 carries the colour, framed the same way as the time and filled by the colour's
        // own Write overload.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        token = ProtoWriter.StartSubItem(null, writer);
        Write(keyframe.value, writer);
        ProtoWriter.EndSubItem(token, writer);
    }

    /// <summary>
    /// Reads fields 1 and 2 in any order. Each nested read starts from the member already in the
    /// keyframe, and its result replaces that member. Because the writer always emits both fields,
    /// a missing field 2 happens only for data from elsewhere, and it leaves the colour passed in
    /// unchanged.
    /// </summary>
    private static ColorKeyframe Read(ColorKeyframe keyframe, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    reader.SkipField();
                }
                else
                {
                    // The colour is read inside its own length frame, and the returned value is
                    // stored back into this keyframe copy, which is then returned to the caller.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    keyframe.value = Read(keyframe.value, reader);
                    ProtoReader.EndSubItem(token, reader);
                }
            }
            else
            {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                keyframe.time = Read(keyframe.time, reader);
                ProtoReader.EndSubItem(token, reader);
            }
        }
        return keyframe;
    }

    /// <summary>
    /// Zero is omitted because it is the reader's default. Any other value, NaN included, is
    /// written as 4 fixed bytes.
    /// </summary>
    private static void Write(FloatKeyframe keyframe, ProtoWriter writer)
    {
        // The time sub-message always precedes the value on the wire, but the reader accepts the
        // two fields in either order.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(null, writer);
        Write(keyframe.time, writer);
        ProtoWriter.EndSubItem(token, writer);
        float value = keyframe.value;
        // Example: 0.25f is written as field 2 followed by four little-endian bytes. 0f and -0f
        // both compare equal to 0f, so they write no field 2 and read back as the value the reader
        // starts from, which is 0 for a default keyframe.
        if (value != 0f)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(value, writer);
        }
    }

    /// <summary>
    /// Mirrors the writer: field 1 is the time sub-message and field 2 a 32-bit float. Other fields
    /// are skipped, and a missing field 2 leaves the incoming value.
    /// </summary>
    private static FloatKeyframe Read(FloatKeyframe keyframe, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    reader.SkipField();
                }
                else
                {
                    keyframe.value = reader.ReadSingle();
                }
            }
            else
            {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                keyframe.time = Read(keyframe.time, reader);
                ProtoReader.EndSubItem(token, reader);
            }
        }
        return keyframe;
    }

    /// <summary>
    /// Each particle is its own field 2 entry, in list order. The particle itself is passed to
    /// StartSubItem, as the skinned-mesh writer does for blend shapes.
    /// </summary>
    private static void Write(ParticlesKeyframe keyframe, ProtoWriter writer)
    {
        // The time comes first as field 1, followed by one field 2 sub-message per particle.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(null, writer);
        Write(keyframe.time, writer);
        ProtoWriter.EndSubItem(token, writer);
        // A null list and an empty list both write no field 2, so the two cannot be told apart
        // once read back.
        List<SerializedParticle> particles = keyframe.value;
        if (particles != null)
        {
            foreach (SerializedParticle particle in particles)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(particle, writer);
                Write(particle, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Reads the time and any number of particle entries. Entries are appended in stream order, so
    /// the list keeps the order in which the writer walked it.
    /// </summary>
    private static ParticlesKeyframe Read(ParticlesKeyframe keyframe, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    reader.SkipField();
                }
                else
                {
                    // An existing list is appended to; a new one is assigned only when it had to
                    // be created.
                    List<SerializedParticle> particles = keyframe.value;
                    List<SerializedParticle> list = particles;
                    if (particles == null)
                    {
                        particles = new List<SerializedParticle>();
                    }
                    // FieldNumber is the number of the header just read, here 2.
                    // TryReadFieldHeader consumes the next header only when it is also 2, so a run
                    // of adjacent particle entries is read in one pass. A later, non-adjacent
                    // field 2 re-enters this branch and appends to the list already stored in the
                    // keyframe.
                    int currentField = reader.FieldNumber;
                    do
                    {
                        // Each particle is read inside its own length frame, so the particle
                        // reader's field loop stops at that frame's boundary rather than running
                        // into the next entry.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A null target makes the particle reader build each element itself.
                        particles.Add(Read((SerializedParticle)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(currentField));
                    // When the keyframe already had a list, the particles were appended to it in
                    // place, and that same list is already reachable through the returned copy.
                    if (list != particles)
                    {
                        keyframe.value = particles;
                    }
                }
            }
            else
            {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                keyframe.time = Read(keyframe.time, reader);
                ProtoReader.EndSubItem(token, reader);
            }
        }
        return keyframe;
    }

    /// <summary>
    /// The rotation is always written as a sub-message, even when every component is zero.
    /// </summary>
    private static void Write(QuaternionKeyframe keyframe, ProtoWriter writer)
    {
        // Field 1 holds the time and field 2 the rotation, each in its own length-delimited frame
        // with no instance for StartSubItem.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(null, writer);
        Write(keyframe.time, writer);
        ProtoWriter.EndSubItem(token, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        token = ProtoWriter.StartSubItem(null, writer);
        Write(keyframe.value, writer);
        ProtoWriter.EndSubItem(token, writer);
    }

    /// <summary>
    /// Same shape as the colour keyframe reader: both sub-messages are read in any order into the
    /// existing members, other fields are skipped, and the updated copy is returned.
    /// </summary>
    private static QuaternionKeyframe Read(QuaternionKeyframe keyframe, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    reader.SkipField();
                }
                else
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    keyframe.value = Read(keyframe.value, reader);
                    ProtoReader.EndSubItem(token, reader);
                }
            }
            else
            {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                keyframe.time = Read(keyframe.time, reader);
                ProtoReader.EndSubItem(token, reader);
            }
        }
        return keyframe;
    }

    /// <summary>
    /// Writes the track's root reference, prefab id, key range, instance type and up to ten
    /// component messages. Each reference member is written only when it is not null.
    /// </summary>
    private static void Write(GameObjectTrack track, ProtoWriter writer)
    {
        // Only the exact GameObjectTrack type is accepted, because this model has no key for
        // subclasses. A subclass instance throws through ThrowUnexpectedSubtype.
        if (track.GetType() != typeof(GameObjectTrack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(GameObjectTrack), track.GetType());
        }
        // rootTrack is written only when set, so a track without a root has no field 1 and keeps
        // whatever rootTrack it starts with when read.
        GameObjectTrack rootTrack = track.rootTrack;
        if (rootTrack != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // AsReference writes the root track in full with a new id on its first appearance and
            // only its id afterwards, so a root shared by several tracks is stored once.
            // UseConstructor tells the reader to build new instances with the constructor. Key 8
            // routes the body through the GameObjectTrack case of Serialize.
            BclHelpers.WriteNetObject(rootTrack, writer, 8, BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
        }
        string prefabId = track.prefabId;
        if (prefabId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // A null prefabId leaves field 2 out, and the reader then keeps the prefabId the track
            // already has. An empty string is still written.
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
        // The enum is encoded with explicit wire numbers, Global as 0 and Replay as 1. Global is
        // omitted as the default, so only Replay ever produces field 5 here.
        InstanceType instanceType = track.instanceType;
        if (instanceType != InstanceType.Global)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            if (instanceType != InstanceType.Global)
            {
                if (instanceType != InstanceType.Replay)
                {
                    // Any enum value other than the two mapped ones throws rather than writing an
                    // unknown number.
                    ProtoWriter.ThrowEnumException(writer, instanceType);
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
        // Fields 10 to 19 each carry one component as a nested message, written only when the
        // component exists. The component itself is passed to StartSubItem, so protobuf-net's
        // recursion check can see it.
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
    /// Dispatches on each field number through a nested if chain, and the branches differ only in
    /// which member they fill. Field numbers match the writer: 1 is the root reference, 2 the
    /// prefab id, 3 and 4 the key range, 5 the instance type, and 10 to 19 the components.
    /// </summary>
    private static GameObjectTrack Read(GameObjectTrack track, ProtoReader reader)
    {
        InstanceType instanceType = default;
        int fieldNumber;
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
                                                                        // Every branch, this skip included, first creates
                                                                        // and notes the track if none was passed in. The
                                                                        // object is therefore registered with the reader
                                                                        // before any nested net object is read, so a later
                                                                        // reference to it in the stream resolves to this
                                                                        // instance.
                                                                        if (track == null)
                                                                        {
                                                                            var newTrack = new GameObjectTrack();
                                                                            ProtoReader.NoteObject(newTrack, reader);
                                                                            track = newTrack;
                                                                        }
                                                                        // Unknown field numbers, including 6 to 9, are
                                                                        // skipped.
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
                                                                        // The current component is passed to its reader, and
                                                                        // only a non-null result replaces it, so a nested
                                                                        // message that yields no object cannot clear a
                                                                        // component already present.
                                                                        SerializedAudioSource audioSource = track.audioSource;
                                                                        SubItemToken token = ProtoReader.StartSubItem(reader);
                                                                        SerializedAudioSource result = Read(audioSource, reader);
                                                                        ProtoReader.EndSubItem(token, reader);
                                                                        if (result != null)
                                                                        {
                                                                            track.audioSource = result;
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
                                                                    if (result != null)
                                                                    {
                                                                        track.activateCameraBlur = result;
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
                                                                if (result != null)
                                                                {
                                                                    track.vehicleCollisionEffectsMaterialColor = result;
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
                                                            if (result != null)
                                                            {
                                                                track.particleSystem = result;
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
                                                        if (result != null)
                                                        {
                                                            track.skinnedMeshRenderer = result;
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
                                                    if (result != null)
                                                    {
                                                        track.uiText = result;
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
                                                if (result != null)
                                                {
                                                    track.renderer = result;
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
                                            if (result != null)
                                            {
                                                track.bridgeLinkColor = result;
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
                                        if (result != null)
                                        {
                                            track.transform = result;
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
                                    if (result != null)
                                    {
                                        track.gameObject = result;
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
                                // Wire value 0 maps to Global and 1 to Replay, and any other
                                // number throws through ThrowEnumException. Example: a stored 1
                                // sets Replay on the track.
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
                                // The decoded value is stored at once, so the last field 5 in the
                                // stream decides the instance type.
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
                            // Fields 3 and 4 are read as raw floats and stored exactly as decoded.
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
                    // A null result from ReadString does not clear the prefabId the track already
                    // holds.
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
                // The current rootTrack is passed to ReadNetObject, which returns either a newly
                // read track or the instance already registered for an id seen earlier, so shared
                // roots come back as the same object.
                GameObjectTrack rootTrack = (GameObjectTrack)BclHelpers.ReadNetObject(track.rootTrack, reader, 8, typeof(GameObjectTrack), BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
                if (rootTrack != null)
                {
                    track.rootTrack = rootTrack;
                }
            }
        }
        // An empty message never enters the loop, so the track is created and noted here. The
        // method therefore never returns null.
        if (track == null)
        {
            var newTrack = new GameObjectTrack();
            ProtoReader.NoteObject(newTrack, reader);
            track = newTrack;
        }
        return track;
    }

    /// <summary>
    /// Writes every track in the list as its own field 2 net object, then the recording interval.
    /// </summary>
    private static void Write(Replay replay, ProtoWriter writer)
    {
        // Same exact-type check as the track writer: a subclass of Replay throws instead of being
        // written.
        if (replay.GetType() != typeof(Replay))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Replay), replay.GetType());
        }
        List<GameObjectTrack> gameObjectTracks = replay.gameObjectTracks;
        if (gameObjectTracks != null)
        {
            foreach (GameObjectTrack current in gameObjectTracks)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // Key 8 with AsReference means a track that appears twice in the list, or that is
                // also another track's root, is written in full once and referenced by id after
                // that.
                BclHelpers.WriteNetObject(current, writer, 8, BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
            }
        }
        float recordingInterval = replay.recordingInterval;
        // Zero is omitted, and the reader then keeps the recordingInterval the Replay already has.
        if (recordingInterval != 0f)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(recordingInterval, writer);
        }
    }

    /// <summary>
    /// Field 2 entries append tracks, field 3 sets the interval, and any other field is skipped.
    /// The Replay is created and noted on its first field, or after the loop when the message is
    /// empty, so null is never returned.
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
                    // Unknown fields, field 1 among them, are skipped.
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
                List<GameObjectTrack> tracks = replay.gameObjectTracks;
                List<GameObjectTrack> list = tracks;
                if (tracks == null)
                {
                    tracks = new List<GameObjectTrack>();
                }
                // A run of adjacent field 2 headers is consumed in one pass. TryReadFieldHeader
                // leaves a header with another number for the outer loop.
                int currentField = reader.FieldNumber;
                do
                {
                    // Each entry is read with a null target, so ReadNetObject either builds a new
                    // track through its constructor or returns the instance already read for that
                    // id. A list with repeated references therefore holds the same object more
                    // than once.
                    tracks.Add((GameObjectTrack)BclHelpers.ReadNetObject(null, reader, 8, typeof(GameObjectTrack), BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor));
                } while (reader.TryReadFieldHeader(currentField));
                // list becomes null when the Replay's own list was appended to in place, and holds
                // the new list only when one had to be created. The member is assigned only in
                // that second case.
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
    /// Only the version enum is written: the default writes nothing, Current is written as wire
    /// value 1, and any other value throws.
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
            if (version != ReplayHeader.Version.Current)
            {
                ProtoWriter.ThrowEnumException(writer, version);
            }
            else
            {
                ProtoWriter.WriteInt32(1, writer);
            }
        }
    }

    /// <summary>
    /// Field 1 must hold 1, which maps to Current, and every other number throws. A header with no
    /// field 1 keeps its incoming version, which for a newly created header is whatever its
    /// constructor sets.
    /// </summary>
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
                int value = reader.ReadInt32();
                if (value != 1)
                {
                    reader.ThrowEnumException(typeof(ReplayHeader.Version), value);
                }
                else
                {
                    version = ReplayHeader.Version.Current;
                }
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
    /// Writes each blur keyframe as a separate field 1 message in list order, so a null or empty
    /// list writes nothing.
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
            foreach (BooleanKeyframe current in isBlurredKeyframes)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // The BooleanKeyframe overload writes its time, and its flag only when true,
                // inside this frame.
                SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                Write(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Field 1 entries are appended as keyframes, and other fields are skipped. The object is
    /// created and noted on its first field, or after the loop when the message is empty, so null
    /// is never returned.
    /// </summary>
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
                List<BooleanKeyframe> keyframes = cameraBlur.isBlurredKeyframes;
                List<BooleanKeyframe> list = keyframes;
                if (keyframes == null)
                {
                    keyframes = new List<BooleanKeyframe>();
                }
                // As in the replay reader, adjacent field 1 entries are read in one pass, and a
                // later, separate run appends to the same list.
                int currentField = reader.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each keyframe starts from default, so an entry with no field 2 reads back as
                    // false, matching the writer's omission of false values.
                    BooleanKeyframe keyframe = Read(default(BooleanKeyframe), reader);
                    ProtoReader.EndSubItem(token, reader);
                    keyframes.Add(keyframe);
                } while (reader.TryReadFieldHeader(currentField));
                // Only a newly created list is assigned back. An existing list has already
                // received the appended keyframes.
                list = ((list == keyframes) ? null : keyframes);
                if (list != null)
                {
                    cameraBlur.isBlurredKeyframes = list;
                }
            }
        }
        if (cameraBlur == null)
        {
            var newCameraBlur = new SerializedActivateCameraBlur();
            ProtoReader.NoteObject(newCameraBlur, reader);
            cameraBlur = newCameraBlur;
        }
        return cameraBlur;
    }
}
