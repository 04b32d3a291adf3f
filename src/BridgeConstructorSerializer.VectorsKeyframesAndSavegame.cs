/*
 * Reads and writes a set of replay and savegame types in protobuf wire format for a protobuf-net
 * TypeModel, with one static Write and one Read overload per type, chosen by overload resolution
 * on the argument type. Writers emit fields in ascending field-number order and mostly leave out
 * zero, null or default values. Readers loop over field headers, skip numbers they do not know,
 * and merge what they read into the object they are given. Float16 is the shared leaf type:
 * vectors and keyframes nest it as a length-prefixed sub-item between paired StartSubItem and
 * EndSubItem calls. The readers that check for null create their instance lazily, register it with
 * NoteObject, and never return null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.UnityDataTypes;
using TordeRel.Replay;
using TordeRelReplay = TordeRel.Replay.TordeRelReplay;

public sealed partial class BridgeConstructorSerializer : TypeModel
{
    /// <summary>
    /// Merges a SerializedUiText message into obj, or into a new instance when obj is null. Only
    /// field 1, the text keyframes, is understood, and every other field is skipped. The instance
    /// is created on the first field seen, or after the loop when the message is empty, so the
    /// result is never null.
    /// </summary>
    private static TordeRelReplay.SerializedUiText Read(TordeRelReplay.SerializedUiText obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, and that ends
        // the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                // The instance is created inside the case, not before the loop, so an empty
                // message reaches the fallback after the loop instead.
                if (obj == null)
                {
                    TordeRelReplay.SerializedUiText serializedUiText = new TordeRelReplay.SerializedUiText();
                    // NoteObject registers the new instance with the reader as soon as it exists,
                    // before any of its fields are read.
                    ProtoReader.NoteObject(serializedUiText, source);
                    obj = serializedUiText;
                }
                // When obj already has a list, keyframes are appended to it, so reading into a
                // populated object adds entries instead of replacing them.
                List<TordeRelReplay.StringKeyframe> textKeyframes = obj.textKeyframes;
                List<TordeRelReplay.StringKeyframe> obj2 = textKeyframes;
                List<TordeRelReplay.StringKeyframe> list;
                if ((list = textKeyframes) == null)
                {
                    list = new List<TordeRelReplay.StringKeyframe>();
                }
                // Remembering the field number lets the do-while drain a run of consecutive
                // field-1 entries in one pass. TryReadFieldHeader consumes the next header only
                // when it matches, so a different field is left for the outer loop. A later,
                // non-adjacent field-1 run re-enters this case and appends to the same list.
                int fieldNumber = source.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Each element starts from default, so a keyframe whose sub-item omits a field
                    // keeps the default for it instead of inheriting from the previous element.
                    TordeRelReplay.StringKeyframe item = Read(default(TordeRelReplay.StringKeyframe), source);
                    ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                // obj2 becomes null when the list was the object's own, so the field is assigned
                // only when a new list had to be created. For example, a null textKeyframes
                // followed by two entries yields a new two-element list stored on obj.
                obj2 = ((obj2 == list) ? null : list);
                if (obj2 != null)
                {
                    obj.textKeyframes = obj2;
                }
                break;
            default:
                if (obj == null)
                {
                    TordeRelReplay.SerializedUiText serializedUiText2 = new TordeRelReplay.SerializedUiText();
                    ProtoReader.NoteObject(serializedUiText2, source);
                    obj = serializedUiText2;
                }
                // Unknown field numbers are skipped only after the instance exists, so a message
                // that holds only unrecognised fields still yields an empty SerializedUiText.
                source.SkipField();
                break;
            }
        }
        // Reached when the message had no fields at all. For example, a zero-length sub-item read
        // with obj null still returns a new, registered instance.
        if (obj == null)
        {
            TordeRelReplay.SerializedUiText serializedUiText3 = new TordeRelReplay.SerializedUiText();
            ProtoReader.NoteObject(serializedUiText3, source);
            obj = serializedUiText3;
        }
        return obj;
    }

    /// <summary>
    /// Writes x, y and z as fields 1 to 3, each a length-prefixed Float16 sub-item. The headers are
    /// written even for zero components; only the inner field is dropped. A zero x therefore still
    /// costs two bytes: 0x0A for field 1 with the length-delimited wire type, then 0x00 for the
    /// empty length.
    /// </summary>
    private static void Write(TordeRelReplay.SerializedVector3 obj, ProtoWriter dest)
    {
        Float16 obj2 = obj.x;
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        // StartSubItem reserves the length prefix and EndSubItem fills it in, so each start must
        // be closed with its own token before the next field header is written.
        SubItemToken token = ProtoWriter.StartSubItem(null, dest);
        Write(obj2, dest);
        ProtoWriter.EndSubItem(token, dest);
        Float16 obj3 = obj.y;
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        token = ProtoWriter.StartSubItem(null, dest);
        Write(obj3, dest);
        ProtoWriter.EndSubItem(token, dest);
        Float16 obj4 = obj.z;
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        token = ProtoWriter.StartSubItem(null, dest);
        Write(obj4, dest);
        ProtoWriter.EndSubItem(token, dest);
    }

    /// <summary>
    /// Applies the fields to obj and returns it, and callers store the result back, as the
    /// Vector3Keyframe reader does with value. Each component is read starting from its current
    /// value, so a missing or empty sub-item leaves that component unchanged.
    /// </summary>
    private static TordeRelReplay.SerializedVector3 Read(TordeRelReplay.SerializedVector3 obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                Float16 obj2 = obj.x;
                SubItemToken token = ProtoReader.StartSubItem(source);
                Float16 item = Read(obj2, source);
                // EndSubItem restores the enclosing message's bounds saved by StartSubItem, so the
                // next ReadFieldHeader continues with the vector's own fields.
                ProtoReader.EndSubItem(token, source);
                obj.x = item;
                continue;
            }
            case 2:
            {
                Float16 obj3 = obj.y;
                SubItemToken token2 = ProtoReader.StartSubItem(source);
                Float16 item2 = Read(obj3, source);
                ProtoReader.EndSubItem(token2, source);
                obj.y = item2;
                continue;
            }
            case 3:
            {
                Float16 obj4 = obj.z;
                SubItemToken token3 = ProtoReader.StartSubItem(source);
                Float16 item3 = Read(obj4, source);
                ProtoReader.EndSubItem(token3, source);
                obj.z = item3;
                continue;
            }
            default:
                source.SkipField();
                continue;
            }
        }
        return obj;
    }

    /// <summary>
    /// Uses the same layout as SerializedVector3, with w added as field 4. All four headers are
    /// written even when a component is zero, so an all-zero vector is eight bytes.
    /// </summary>
    private static void Write(TordeRelReplay.SerializedVector4 obj, ProtoWriter dest)
    {
        Float16 obj2 = obj.x;
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(null, dest);
        Write(obj2, dest);
        ProtoWriter.EndSubItem(token, dest);
        Float16 obj3 = obj.y;
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        token = ProtoWriter.StartSubItem(null, dest);
        Write(obj3, dest);
        ProtoWriter.EndSubItem(token, dest);
        Float16 obj4 = obj.z;
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        token = ProtoWriter.StartSubItem(null, dest);
        Write(obj4, dest);
        ProtoWriter.EndSubItem(token, dest);
        Float16 obj5 = obj.w;
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        token = ProtoWriter.StartSubItem(null, dest);
        Write(obj5, dest);
        ProtoWriter.EndSubItem(token, dest);
    }

    /// <summary>
    /// Mirrors the SerializedVector3 reader with a fourth case for w. Fields may arrive in any
    /// order, and if a field number repeats, the later value overwrites the earlier one.
    /// </summary>
    private static TordeRelReplay.SerializedVector4 Read(TordeRelReplay.SerializedVector4 obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                Float16 obj2 = obj.x;
                SubItemToken token = ProtoReader.StartSubItem(source);
                Float16 item = Read(obj2, source);
                ProtoReader.EndSubItem(token, source);
                obj.x = item;
                continue;
            }
            case 2:
            {
                Float16 obj3 = obj.y;
                SubItemToken token2 = ProtoReader.StartSubItem(source);
                Float16 item2 = Read(obj3, source);
                ProtoReader.EndSubItem(token2, source);
                obj.y = item2;
                continue;
            }
            case 3:
            {
                Float16 obj4 = obj.z;
                SubItemToken token3 = ProtoReader.StartSubItem(source);
                Float16 item3 = Read(obj4, source);
                ProtoReader.EndSubItem(token3, source);
                obj.z = item3;
                continue;
            }
            case 4:
            {
                Float16 obj5 = obj.w;
                SubItemToken token4 = ProtoReader.StartSubItem(source);
                Float16 item4 = Read(obj5, source);
                ProtoReader.EndSubItem(token4, source);
                obj.w = item4;
                continue;
            }
            default:
                source.SkipField();
                continue;
            }
        }
        return obj;
    }

    private static void Write(TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor obj, ProtoWriter dest)
    {
        // obj must be non-null and of exactly this type; an instance of a subclass is rejected by
        // ThrowUnexpectedSubtype before anything is written.
        if (obj.GetType() != typeof(TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor), obj.GetType());
        }
        List<TordeRelReplay.ColorKeyframe> colorKeyframes = obj.colorKeyframes;
        // A null list and an empty list both produce no bytes. On reading, either one leaves
        // colorKeyframes as it was on the target object.
        if (colorKeyframes == null)
        {
            return;
        }
        foreach (TordeRelReplay.ColorKeyframe item in colorKeyframes)
        {
            // Each keyframe gets its own field-1 header and length prefix, as a repeated field
            // rather than a packed one. For example, three keyframes give three consecutive
            // 0x0A-tagged sub-items, which the reader's do-while collects in one run.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(null, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Follows the same lazy-creation and list-merging pattern as the SerializedUiText reader, with
    /// field 1 carrying color keyframes; every other field number is skipped.
    /// </summary>
    private static TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor Read(TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if (obj == null)
                {
                    TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor serializedVehicleCollisionEffectsMaterialColor = new TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor();
                    ProtoReader.NoteObject(serializedVehicleCollisionEffectsMaterialColor, source);
                    obj = serializedVehicleCollisionEffectsMaterialColor;
                }
                List<TordeRelReplay.ColorKeyframe> colorKeyframes = obj.colorKeyframes;
                List<TordeRelReplay.ColorKeyframe> obj2 = colorKeyframes;
                List<TordeRelReplay.ColorKeyframe> list;
                if ((list = colorKeyframes) == null)
                {
                    list = new List<TordeRelReplay.ColorKeyframe>();
                }
                // The do-while stops at the first header with a different number and leaves it for
                // the outer switch.
                int fieldNumber = source.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Every element is read from a default ColorKeyframe, so values never carry
                    // over between list entries.
                    TordeRelReplay.ColorKeyframe item = Read(default(TordeRelReplay.ColorKeyframe), source);
                    ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                // The list is assigned back only when it was newly created here; an existing list
                // has already been extended in place.
                obj2 = ((obj2 == list) ? null : list);
                if (obj2 != null)
                {
                    obj.colorKeyframes = obj2;
                }
                break;
            default:
                if (obj == null)
                {
                    TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor serializedVehicleCollisionEffectsMaterialColor2 = new TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor();
                    ProtoReader.NoteObject(serializedVehicleCollisionEffectsMaterialColor2, source);
                    obj = serializedVehicleCollisionEffectsMaterialColor2;
                }
                source.SkipField();
                break;
            }
        }
        if (obj == null)
        {
            TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor serializedVehicleCollisionEffectsMaterialColor3 = new TordeRelReplay.SerializedVehicleCollisionEffectsMaterialColor();
            ProtoReader.NoteObject(serializedVehicleCollisionEffectsMaterialColor3, source);
            obj = serializedVehicleCollisionEffectsMaterialColor3;
        }
        return obj;
    }

    /// <summary>
    /// time is always emitted as a Float16 sub-item, while value is written as field 2 only when it
    /// is non-null. An empty string is still written as tag 0x12 with length 0, so empty and null
    /// stay distinct in the stream.
    /// </summary>
    private static void Write(TordeRelReplay.StringKeyframe obj, ProtoWriter dest)
    {
        Float16 obj2 = obj.time;
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(null, dest);
        Write(obj2, dest);
        ProtoWriter.EndSubItem(token, dest);
        string value = obj.value;
        if (value != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(value, dest);
        }
    }

    /// <summary>
    /// Applies the fields to the keyframe passed in and returns it. Called with default by the list
    /// readers, so absent fields stay at their defaults.
    /// </summary>
    private static TordeRelReplay.StringKeyframe Read(TordeRelReplay.StringKeyframe obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                Float16 obj2 = obj.time;
                SubItemToken token = ProtoReader.StartSubItem(source);
                Float16 item = Read(obj2, source);
                ProtoReader.EndSubItem(token, source);
                obj.time = item;
                break;
            }
            case 2:
            {
                string text = source.ReadString();
                // A null from ReadString leaves the previous value in place, while an empty string
                // is assigned.
                if (text != null)
                {
                    obj.value = text;
                }
                break;
            }
            default:
                source.SkipField();
                break;
            }
        }
        return obj;
    }

    /// <summary>
    /// Uses mixed encodings: time, y and z are Float16 sub-items under fields 1, 3 and 4, while x
    /// is a full 32-bit float under field 2 with the Fixed32 wire type.
    /// </summary>
    private static void Write(TordeRelReplay.StuntsPositionKeyframe obj, ProtoWriter dest)
    {
        Float16 obj2 = obj.time;
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(null, dest);
        Write(obj2, dest);
        ProtoWriter.EndSubItem(token, dest);
        float num = obj.x;
        // x is omitted when it compares equal to 0f. Negative zero also compares equal and is
        // omitted, while NaN never compares equal and is always written. When written, it is tag
        // 0x15 followed by four little-endian bytes.
        if (num != 0f)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);
        }
        Float16 obj3 = obj.y;
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        token = ProtoWriter.StartSubItem(null, dest);
        Write(obj3, dest);
        ProtoWriter.EndSubItem(token, dest);
        Float16 obj4 = obj.z;
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        token = ProtoWriter.StartSubItem(null, dest);
        Write(obj4, dest);
        ProtoWriter.EndSubItem(token, dest);
    }

    private static TordeRelReplay.StuntsPositionKeyframe Read(TordeRelReplay.StuntsPositionKeyframe obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                Float16 obj2 = obj.time;
                SubItemToken token = ProtoReader.StartSubItem(source);
                Float16 item = Read(obj2, source);
                ProtoReader.EndSubItem(token, source);
                obj.time = item;
                continue;
            }
            case 2:
            {
                // ReadSingle takes the four Fixed32 bytes, so field 2 has to be sent with that
                // wire type.
                float num2 = source.ReadSingle();
                obj.x = num2;
                continue;
            }
            case 3:
            {
                Float16 obj3 = obj.y;
                SubItemToken token2 = ProtoReader.StartSubItem(source);
                Float16 item2 = Read(obj3, source);
                ProtoReader.EndSubItem(token2, source);
                obj.y = item2;
                continue;
            }
            case 4:
            {
                Float16 obj4 = obj.z;
                SubItemToken token3 = ProtoReader.StartSubItem(source);
                Float16 item3 = Read(obj4, source);
                ProtoReader.EndSubItem(token3, source);
                obj.z = item3;
                continue;
            }
            default:
                source.SkipField();
                continue;
            }
        }
        return obj;
    }

    /// <summary>
    /// Nests two levels deep: field 2 holds a SerializedVector3 sub-item whose three fields are
    /// themselves Float16 sub-items. An all-zero keyframe is still 10 bytes: 0x0A 0x00 for time,
    /// then 0x12 0x06 followed by three two-byte empty components.
    /// </summary>
    private static void Write(TordeRelReplay.Vector3Keyframe obj, ProtoWriter dest)
    {
        Float16 obj2 = obj.time;
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(null, dest);
        Write(obj2, dest);
        ProtoWriter.EndSubItem(token, dest);
        TordeRelReplay.SerializedVector3 obj3 = obj.value;
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        token = ProtoWriter.StartSubItem(null, dest);
        Write(obj3, dest);
        ProtoWriter.EndSubItem(token, dest);
    }

    /// <summary>
    /// The nested vector is read starting from obj.value and stored back, so components absent from
    /// the stream keep their previous values.
    /// </summary>
    private static TordeRelReplay.Vector3Keyframe Read(TordeRelReplay.Vector3Keyframe obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                Float16 obj2 = obj.time;
                SubItemToken token = ProtoReader.StartSubItem(source);
                Float16 item = Read(obj2, source);
                ProtoReader.EndSubItem(token, source);
                obj.time = item;
                break;
            }
            case 2:
            {
                TordeRelReplay.SerializedVector3 obj3 = obj.value;
                SubItemToken token2 = ProtoReader.StartSubItem(source);
                TordeRelReplay.SerializedVector3 item2 = Read(obj3, source);
                ProtoReader.EndSubItem(token2, source);
                obj.value = item2;
                break;
            }
            default:
                source.SkipField();
                break;
            }
        }
        return obj;
    }

    /// <summary>
    /// Writes the ushort in float16 as a varint under field 1, and leaves it out when it is 0. For
    /// example, 300 gives tag 0x08 and then the varint bytes 0xAC 0x02; values of 16384 or more
    /// take three varint bytes.
    /// </summary>
    private static void Write(Float16 obj, ProtoWriter dest)
    {
        ushort num = obj.float16;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt16(num, dest);
        }
    }

    /// <summary>
    /// ReadUInt16 reads the varint into float16, and the updated obj is returned. Because a zero is
    /// never written, an empty sub-item leaves whatever float16 the passed-in obj already held.
    /// </summary>
    private static Float16 Read(Float16 obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                ushort num2 = source.ReadUInt16();
                obj.float16 = num2;
                break;
            }
            default:
                source.SkipField();
                break;
            }
        }
        return obj;
    }

    private static void Write(float2 obj, ProtoWriter dest)
    {
        // As with the other exact-type checks, obj must be non-null here, since GetType is called
        // on it before anything is written.
        if (obj.GetType() != typeof(float2))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(float2), obj.GetType());
        }
        // Each component is written as Fixed32 under its field number and skipped when it equals
        // 0f, so a float2 with both components zero writes no bytes at all.
        float num = obj.x;
        if (num != 0f)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);
        }
        float num2 = obj.y;
        if (num2 != 0f)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num2, dest);
        }
    }

    /// <summary>
    /// Creates the instance on the first field when obj is null, or after the loop when there were
    /// none. A zero-length sub-item therefore gives a fresh float2 that the stream has not touched.
    /// </summary>
    private static float2 Read(float2 obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                if (obj == null)
                {
                    float2 obj2 = new float2();
                    ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                float num2 = source.ReadSingle();
                obj.x = num2;
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    float2 obj3 = new float2();
                    ProtoReader.NoteObject(obj3, source);
                    obj = obj3;
                }
                float num3 = source.ReadSingle();
                obj.y = num3;
                break;
            }
            default:
                if (obj == null)
                {
                    float2 obj4 = new float2();
                    ProtoReader.NoteObject(obj4, source);
                    obj = obj4;
                }
                source.SkipField();
                break;
            }
        }
        if (obj == null)
        {
            float2 obj5 = new float2();
            ProtoReader.NoteObject(obj5, source);
            obj = obj5;
        }
        return obj;
    }

    private static void Write(float3 obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(float3))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(float3), obj.GetType());
        }
        // Uses three Fixed32 fields. For example, (1, 0, 2) writes tags 0x0D and 0x1D, each
        // followed by four bytes, for 10 bytes in total, and nothing for y.
        float num = obj.x;
        if (num != 0f)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num, dest);
        }
        float num2 = obj.y;
        if (num2 != 0f)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num2, dest);
        }
        float num3 = obj.z;
        if (num3 != 0f)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(num3, dest);
        }
    }

    /// <summary>
    /// Same pattern as the float2 reader, with a third case for z. Fields may appear in any order,
    /// and a repeated field number overwrites the earlier value.
    /// </summary>
    private static float3 Read(float3 obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                if (obj == null)
                {
                    float3 obj2 = new float3();
                    ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                float num2 = source.ReadSingle();
                obj.x = num2;
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    float3 obj3 = new float3();
                    ProtoReader.NoteObject(obj3, source);
                    obj = obj3;
                }
                float num3 = source.ReadSingle();
                obj.y = num3;
                break;
            }
            case 3:
            {
                if (obj == null)
                {
                    float3 obj4 = new float3();
                    ProtoReader.NoteObject(obj4, source);
                    obj = obj4;
                }
                float num4 = source.ReadSingle();
                obj.z = num4;
                break;
            }
            default:
                if (obj == null)
                {
                    float3 obj5 = new float3();
                    ProtoReader.NoteObject(obj5, source);
                    obj = obj5;
                }
                source.SkipField();
                break;
            }
        }
        if (obj == null)
        {
            float3 obj6 = new float3();
            ProtoReader.NoteObject(obj6, source);
            obj = obj6;
        }
        return obj;
    }

    /// <summary>
    /// Writes i1, i2 and checksum as Int32 varints under fields 1 to 3, and leaves out each one
    /// that is zero. WriteInt32 sign-extends negative numbers, so -1 takes ten varint bytes after
    /// its tag while 1 takes one.
    /// </summary>
    private static void Write(HackerSafeInt obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(HackerSafeInt))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(HackerSafeInt), obj.GetType());
        }
        int num = obj.i1;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        int num2 = obj.i2;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        int num3 = obj.checksum;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num3, dest);
        }
    }

    /// <summary>
    /// Copies the three fields as stored, without comparing them to one another. Fields absent from
    /// the stream keep the instance's existing values; for a new instance, these are whatever its
    /// constructor sets.
    /// </summary>
    private static HackerSafeInt Read(HackerSafeInt obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                if (obj == null)
                {
                    HackerSafeInt obj2 = new HackerSafeInt();
                    ProtoReader.NoteObject(obj2, source);
                    obj = obj2;
                }
                int num2 = source.ReadInt32();
                obj.i1 = num2;
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    HackerSafeInt obj3 = new HackerSafeInt();
                    ProtoReader.NoteObject(obj3, source);
                    obj = obj3;
                }
                int num3 = source.ReadInt32();
                obj.i2 = num3;
                break;
            }
            case 3:
            {
                if (obj == null)
                {
                    HackerSafeInt obj4 = new HackerSafeInt();
                    ProtoReader.NoteObject(obj4, source);
                    obj = obj4;
                }
                int num4 = source.ReadInt32();
                obj.checksum = num4;
                break;
            }
            default:
                if (obj == null)
                {
                    HackerSafeInt obj5 = new HackerSafeInt();
                    ProtoReader.NoteObject(obj5, source);
                    obj = obj5;
                }
                source.SkipField();
                break;
            }
        }
        if (obj == null)
        {
            HackerSafeInt obj6 = new HackerSafeInt();
            ProtoReader.NoteObject(obj6, source);
            obj = obj6;
        }
        return obj;
    }

    private static void Write(SerializedBridgeSavegame obj, ProtoWriter dest)
    {
        // obj must be non-null and of exactly this type; a subclass is rejected before any field
        // is written.
        if (obj.GetType() != typeof(SerializedBridgeSavegame))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SerializedBridgeSavegame), obj.GetType());
        }
        // id and name are written only when non-null, and lastWriteTimeTicks only when non-zero,
        // so a default instance serialises to zero bytes.
        string id = obj.id;
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(id, dest);
        }
        string name = obj.name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(name, dest);
        }
        long num = obj.lastWriteTimeTicks;
        if (num != 0L)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            // The 64-bit value is written as an Int64 varint. Values of 2^56 or more take nine
            // bytes after the tag 0x18, and negative values take ten.
            ProtoWriter.WriteInt64(num, dest);
        }
    }

    /// <summary>
    /// Follows the same lazy-creation pattern as the other class readers. A null string from the
    /// reader leaves id and name unchanged, and when a field number repeats, the last value wins.
    /// </summary>
    private static SerializedBridgeSavegame Read(SerializedBridgeSavegame obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                if (obj == null)
                {
                    SerializedBridgeSavegame serializedBridgeSavegame = new SerializedBridgeSavegame();
                    ProtoReader.NoteObject(serializedBridgeSavegame, source);
                    obj = serializedBridgeSavegame;
                }
                string text = source.ReadString();
                if (text != null)
                {
                    obj.id = text;
                }
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    SerializedBridgeSavegame serializedBridgeSavegame2 = new SerializedBridgeSavegame();
                    ProtoReader.NoteObject(serializedBridgeSavegame2, source);
                    obj = serializedBridgeSavegame2;
                }
                string text2 = source.ReadString();
                if (text2 != null)
                {
                    obj.name = text2;
                }
                break;
            }
            case 3:
            {
                if (obj == null)
                {
                    SerializedBridgeSavegame serializedBridgeSavegame3 = new SerializedBridgeSavegame();
                    ProtoReader.NoteObject(serializedBridgeSavegame3, source);
                    obj = serializedBridgeSavegame3;
                }
                // ReadInt64 matches the varint written for field 3. A value of zero is never
                // written, so an absent field keeps the current lastWriteTimeTicks.
                long num2 = source.ReadInt64();
                obj.lastWriteTimeTicks = num2;
                break;
            }
            default:
                if (obj == null)
                {
                    SerializedBridgeSavegame serializedBridgeSavegame4 = new SerializedBridgeSavegame();
                    ProtoReader.NoteObject(serializedBridgeSavegame4, source);
                    obj = serializedBridgeSavegame4;
                }
                source.SkipField();
                break;
            }
        }
        if (obj == null)
        {
            SerializedBridgeSavegame serializedBridgeSavegame5 = new SerializedBridgeSavegame();
            ProtoReader.NoteObject(serializedBridgeSavegame5, source);
            obj = serializedBridgeSavegame5;
        }
        return obj;
    }
}
