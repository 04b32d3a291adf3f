                                    /*
                                     * Converts replay records for audio sources, blend shapes,
                                     * bridge link colors, float and byte colors, game objects and
                                     * particles to and from the protobuf wire format, as overloads
                                     * of Write and Read on a TypeModel partial class. Each Write
                                     * emits its fields in ascending field-number order and skips
                                     * values equal to their default (null, false, zero, or the
                                     * first enum member). It nests each keyframe, vector or color
                                     * as a length-prefixed sub-message by calling the matching
                                     * overload between StartSubItem and EndSubItem. Each Read
                                     * loops over field headers until the message ends, creates its
                                     * target on first need, and appends repeated keyframes to any
                                     * list already present. Because skipped fields never reach the
                                     * stream, they come back with whatever value the target holds,
                                     * which for a newly created object is its constructor's value.
                                     */
                                    using ProtoBuf;
                                    using System;
using System.Collections.Generic;
                                    using ProtoBuf.Meta;
    public sealed partial class BridgeConstructorSerializer:TypeModel {
        /// <summary>
        /// Writes the clip name, then every pitch keyframe, then every volume keyframe, and finally
        /// the looping flag. a must not be null, because a.GetType() is called first.
        /// </summary>
        static void Write(TordeRel.Replay.TordeRelReplay.SerializedAudioSource a, ProtoWriter b) {
            // Only the exact type is accepted. A subclass could carry members that these field
            // numbers do not cover, so it is rejected with an exception before any bytes are
            // written.
            if(a.GetType() != typeof(TordeRel.Replay.TordeRelReplay.SerializedAudioSource))
                TypeModel.ThrowUnexpectedSubtype(typeof(TordeRel.Replay.TordeRelReplay.SerializedAudioSource), a.GetType());
            {
                string f = a.audioItem;
                // A null name writes nothing, so the reader leaves audioItem untouched. An empty
                // string is still written.
                if (f != null) {
                    ProtoWriter.WriteFieldHeader (1, WireType.String, b);
                    ProtoWriter.WriteString (f, b);
                }
            }{
                // Each keyframe becomes its own field-2 entry rather than one packed block. A list
                // of three keyframes gives three headers, each followed by a length-prefixed
                // FloatKeyframe message. A null list and an empty list both write nothing.
                List<TordeRel.Replay.TordeRelReplay.FloatKeyframe> f = a.pitchKeyframes;
                if (f != null) {
                    // The list's own enumerator is used directly, so changing the list while it is
                    // being written makes MoveNext throw.
                    List<TordeRel.Replay.TordeRelReplay.FloatKeyframe>.Enumerator e = f.GetEnumerator();
                    while (e.MoveNext ()) {
                        TordeRel.Replay.TordeRelReplay.FloatKeyframe g = e.Current;
                        {
                                ProtoWriter.WriteFieldHeader (2, WireType.String, b); 
                                // StartSubItem reserves room for the length prefix, and EndSubItem
                                // fills it in once the nested Write has finished, so the token
                                // must be passed back unchanged.
                                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                                Write (g, b); 
                                ProtoWriter.EndSubItem (token, b);
                        }
                    }
                }

            }{
                // Volume keyframes follow the same scheme under field 3. Field-2 and field-3
                // entries never interleave, because the whole pitch list is written first.
                List<TordeRel.Replay.TordeRelReplay.FloatKeyframe> f = a.volumeKeyframes;
                if (f != null) {
                    List<TordeRel.Replay.TordeRelReplay.FloatKeyframe>.Enumerator e = f.GetEnumerator();
                    while (e.MoveNext ()) {
                        TordeRel.Replay.TordeRelReplay.FloatKeyframe g = e.Current;
                        {
                                ProtoWriter.WriteFieldHeader (3, WireType.String, b); 
                                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                                Write (g, b); 
                                ProtoWriter.EndSubItem (token, b);
                        }
                    }
                }

            }{
                bool f = a.isLooping;
                // false is the default and is omitted, so only true reaches the stream as field 4.
                if (f != false) {
                    ProtoWriter.WriteFieldHeader (4, WireType.Variant, b);
                    ProtoWriter.WriteBoolean (f, b);
                }
            }
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader reports the end of the current message. a may be null
        /// or an existing instance to merge into, and the caller must use the returned object.
        /// </summary>
        static TordeRel.Replay.TordeRelReplay.SerializedAudioSource Read(TordeRel.Replay.TordeRelReplay.SerializedAudioSource a, ProtoReader b) {
            int fieldNumber;
            while((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    // Unknown field numbers are skipped, not rejected, so data with extra fields
                    // still loads. The instance is created here too, so that the return value is
                    // not null.
                    default:
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedAudioSource c = new TordeRel.Replay.TordeRelReplay.SerializedAudioSource();
                            // NoteObject registers the new instance with the reader as soon as it
                            // exists, before any of its fields are read.
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        b.SkipField();
                        break;
                    case 1:                        
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedAudioSource c = new TordeRel.Replay.TordeRelReplay.SerializedAudioSource();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        // A field-1 entry yields a string, and the null check keeps audioItem from
                        // being cleared. If field 1 appears twice, the last value wins.
                        string _value = b.ReadString();
                        if(_value != null) {
                            a.audioItem = _value;
                        }
                        break;
                    case 2:                        
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedAudioSource c = new TordeRel.Replay.TordeRelReplay.SerializedAudioSource();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        // f1 keeps the list the object held on entry, so after the loop the code
                        // can tell whether a new list was created.
                        List<TordeRel.Replay.TordeRelReplay.FloatKeyframe> f2 = a.pitchKeyframes;
                        List<TordeRel.Replay.TordeRelReplay.FloatKeyframe> f1 = f2;
                        if(f2 == null)
                            f2 = (new List<TordeRel.Replay.TordeRelReplay.FloatKeyframe>());
                        // Remembers field 2 so that the loop keeps reading while the next header
                        // is also field 2. TryReadFieldHeader consumes the header only on a match
                        // and otherwise leaves it for the outer loop.
                        int num = b.FieldNumber;
                        do
                            {
                                // Keyframes start from their default value and are filled by the
                                // nested Read, whose returned value is what is added.
                                // Every StartSubItem must be matched by EndSubItem with the same
                                // token. The reader relies on this to check that the nested
                                // message consumed exactly its length prefix.
                                SubItemToken token = ProtoReader.StartSubItem (b);
                                TordeRel.Replay.TordeRelReplay.FloatKeyframe f = Read (default(TordeRel.Replay.TordeRelReplay.FloatKeyframe), b);
                                ProtoReader.EndSubItem (token, b);
                                f2.Add(f);
                            } while(b.TryReadFieldHeader(num));
                        // Only a newly created list is assigned back. An existing list was
                        // appended to in place, so an object holding two pitch keyframes that
                        // reads three more ends with five. If another field sits between pitch
                        // entries, case 2 is entered again and appends to the same list.
                        f1 = f1!=f2?f2:null;
                        if(f1!=null) {
                            a.pitchKeyframes = f1;
                        }
                        break;
                    case 3:                        
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedAudioSource c = new TordeRel.Replay.TordeRelReplay.SerializedAudioSource();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        // Volume keyframes use the same append-or-assign rule as pitch keyframes,
                        // here for volumeKeyframes and field 3.
                        List<TordeRel.Replay.TordeRelReplay.FloatKeyframe> f4 = a.volumeKeyframes;
                        List<TordeRel.Replay.TordeRelReplay.FloatKeyframe> f3 = f4;
                        if(f4 == null)
                            f4 = (new List<TordeRel.Replay.TordeRelReplay.FloatKeyframe>());
                        int num2 = b.FieldNumber;
                        do
                            {
                                SubItemToken token = ProtoReader.StartSubItem (b);
                                TordeRel.Replay.TordeRelReplay.FloatKeyframe f = Read (default(TordeRel.Replay.TordeRelReplay.FloatKeyframe), b);
                                ProtoReader.EndSubItem (token, b);
                                f4.Add(f);
                            } while(b.TryReadFieldHeader(num2));
                        f3 = f3!=f4?f4:null;
                        if(f3!=null) {
                            a.volumeKeyframes = f3;
                        }
                        break;
                    case 4:                        
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedAudioSource c = new TordeRel.Replay.TordeRelReplay.SerializedAudioSource();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        // A boolean read always yields a value, so it is assigned without a guard.
                        // An absent field 4 leaves isLooping as it was.
                        bool _value2 = b.ReadBoolean();
                        a.isLooping = _value2;
                        break;
                }
            }
            // An empty message has no headers, so the loop never runs. This block still yields a
            // new, registered instance rather than null.
            if(a == null) {
                TordeRel.Replay.TordeRelReplay.SerializedAudioSource c = new TordeRel.Replay.TordeRelReplay.SerializedAudioSource();
                ProtoReader.NoteObject (c, b);
                a = c;
            }
            return a;
        }
        /// <summary>
        /// Writes every weight keyframe as a separate length-prefixed field-1 entry. A null or
        /// empty list writes nothing and leaves an empty message.
        /// </summary>
        static void Write(TordeRel.Replay.TordeRelReplay.SerializedBlendShape a, ProtoWriter b) {
            if(a.GetType() != typeof(TordeRel.Replay.TordeRelReplay.SerializedBlendShape))
                TypeModel.ThrowUnexpectedSubtype(typeof(TordeRel.Replay.TordeRelReplay.SerializedBlendShape), a.GetType());
            {
                List<TordeRel.Replay.TordeRelReplay.FloatKeyframe> f = a.weightKeyframes;
                if (f != null) {
                    List<TordeRel.Replay.TordeRelReplay.FloatKeyframe>.Enumerator e = f.GetEnumerator();
                    while (e.MoveNext ()) {
                        TordeRel.Replay.TordeRelReplay.FloatKeyframe g = e.Current;
                        {
                                ProtoWriter.WriteFieldHeader (1, WireType.String, b); 
                                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                                Write (g, b); 
                                ProtoWriter.EndSubItem (token, b);
                        }
                    }
                }

            }}
        /// <summary>
        /// Reads weight keyframes with the same rule as the audio source lists. Items are appended
        /// to an existing list, and a new list is assigned only when none was present.
        /// </summary>
        static TordeRel.Replay.TordeRelReplay.SerializedBlendShape Read(TordeRel.Replay.TordeRelReplay.SerializedBlendShape a, ProtoReader b) {
            int fieldNumber;
            while((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    default:
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedBlendShape c = new TordeRel.Replay.TordeRelReplay.SerializedBlendShape();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        b.SkipField();
                        break;
                    case 1:                        
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedBlendShape c = new TordeRel.Replay.TordeRelReplay.SerializedBlendShape();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        List<TordeRel.Replay.TordeRelReplay.FloatKeyframe> f2 = a.weightKeyframes;
                        List<TordeRel.Replay.TordeRelReplay.FloatKeyframe> f1 = f2;
                        if(f2 == null)
                            f2 = (new List<TordeRel.Replay.TordeRelReplay.FloatKeyframe>());
                        int num = b.FieldNumber;
                        do
                            {
                                SubItemToken token = ProtoReader.StartSubItem (b);
                                TordeRel.Replay.TordeRelReplay.FloatKeyframe f = Read (default(TordeRel.Replay.TordeRelReplay.FloatKeyframe), b);
                                ProtoReader.EndSubItem (token, b);
                                f2.Add(f);
                            } while(b.TryReadFieldHeader(num));
                        f1 = f1!=f2?f2:null;
                        if(f1!=null) {
                            a.weightKeyframes = f1;
                        }
                        break;
                }
            }
            if(a == null) {
                TordeRel.Replay.TordeRelReplay.SerializedBlendShape c = new TordeRel.Replay.TordeRelReplay.SerializedBlendShape();
                ProtoReader.NoteObject (c, b);
                a = c;
            }
            return a;
        }
        /// <summary>
        /// Writes the two flags, the link type and the color keyframes as fields 1 to 4. It omits
        /// each flag when false and the type when it is NoMechanicalSignificance.
        /// </summary>
        static void Write(TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor a, ProtoWriter b) {
            if(a.GetType() != typeof(TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor))
                TypeModel.ThrowUnexpectedSubtype(typeof(TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor), a.GetType());
            {
                // isBatchable and isTrack are each written only when true, as a varint 1 under
                // field 1 and field 2.
                bool f = a.isBatchable;
                if (f != false) {
                    ProtoWriter.WriteFieldHeader (1, WireType.Variant, b);
                    ProtoWriter.WriteBoolean (f, b);
                }
            }{
                bool f = a.isTrack;
                if (f != false) {
                    ProtoWriter.WriteFieldHeader (2, WireType.Variant, b);
                    ProtoWriter.WriteBoolean (f, b);
                }
            }{
                BridgeLinkType f = a.bridgeLinkType;
                // NoMechanicalSignificance is left out, so the reader sees no field 3 and keeps
                // its current value.
                if (f != BridgeLinkType.NoMechanicalSignificance) {
                    ProtoWriter.WriteFieldHeader (3, WireType.Variant, b);
                    // The wire number comes from this table rather than from a cast, mapping the
                    // four members to 0 to 3. DecalPaintable, for example, is written as the
                    // varint 3. Any other value reaches the default branch, which throws.
                    switch (f) {
                        default:
                            ProtoWriter.ThrowEnumException(b, f);
                            break;
                        case BridgeLinkType.NoMechanicalSignificance:
                            ProtoWriter.WriteInt32 (0, b);
                            break;
                        case BridgeLinkType.GrapplingHookable:
                            ProtoWriter.WriteInt32 (1, b);
                            break;
                        case BridgeLinkType.NonGrapplingHookable:
                            ProtoWriter.WriteInt32 (2, b);
                            break;
                        case BridgeLinkType.DecalPaintable:
                            ProtoWriter.WriteInt32 (3, b);
                            break;
                    }
                }
            }{
                // Color keyframes go out as repeated length-prefixed field-4 entries, one per
                // keyframe.
                List<TordeRel.Replay.TordeRelReplay.ColorKeyframe> f = a.colorKeyframes;
                if (f != null) {
                    List<TordeRel.Replay.TordeRelReplay.ColorKeyframe>.Enumerator e = f.GetEnumerator();
                    while (e.MoveNext ()) {
                        TordeRel.Replay.TordeRelReplay.ColorKeyframe g = e.Current;
                        {
                                ProtoWriter.WriteFieldHeader (4, WireType.String, b); 
                                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                                Write (g, b); 
                                ProtoWriter.EndSubItem (token, b);
                        }
                    }
                }

            }}
        /// <summary>
        /// Reads the same four fields. Each flag is set straight from the stream, and the link type
        /// is translated back through the inverse of the table used when writing.
        /// </summary>
        static TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor Read(TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor a, ProtoReader b) {
            int fieldNumber;
            while((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    default:
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor c = new TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        b.SkipField();
                        break;
                    case 1:                        
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor c = new TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        bool _value = b.ReadBoolean();
                        a.isBatchable = _value;
                        break;
                    case 2:                        
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor c = new TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        bool _value2 = b.ReadBoolean();
                        a.isTrack = _value2;
                        break;
                    case 3:
                        int _property;
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor c = new TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        // The wire number is read as an Int32 and mapped member by member. A
                        // number outside 0 to 3, such as 7, throws instead of being stored as an
                        // undefined enum value.
                        _property = b.ReadInt32();
                        // Starting from the type's default keeps the variable definitely assigned
                        // on every branch, including the one that throws.
                        BridgeLinkType _value4 = default(BridgeLinkType);
                        switch (_property) {
                            default:
                                b.ThrowEnumException(typeof(BridgeLinkType), _property);
                                break;
                                case 0:
                                    _value4 = BridgeLinkType.NoMechanicalSignificance;
                                    break;
                                case 1:
                                    _value4 = BridgeLinkType.GrapplingHookable;
                                    break;
                                case 2:
                                    _value4 = BridgeLinkType.NonGrapplingHookable;
                                    break;
                                case 3:
                                    _value4 = BridgeLinkType.DecalPaintable;
                                    break;
                        }
                        // Each field-3 entry replaces bridgeLinkType, so when entries repeat the
                        // last one is kept.
                        a.bridgeLinkType = _value4;
                        break;
                    case 4:                        
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor c = new TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        // Color keyframes use the same append-or-assign handling as the other
                        // keyframe lists, here for ColorKeyframe entries.
                        List<TordeRel.Replay.TordeRelReplay.ColorKeyframe> f2 = a.colorKeyframes;
                        List<TordeRel.Replay.TordeRelReplay.ColorKeyframe> f1 = f2;
                        if(f2 == null)
                            f2 = (new List<TordeRel.Replay.TordeRelReplay.ColorKeyframe>());
                        int num = b.FieldNumber;
                        do
                            {
                                SubItemToken token = ProtoReader.StartSubItem (b);
                                TordeRel.Replay.TordeRelReplay.ColorKeyframe f = Read (default(TordeRel.Replay.TordeRelReplay.ColorKeyframe), b);
                                ProtoReader.EndSubItem (token, b);
                                f2.Add(f);
                            } while(b.TryReadFieldHeader(num));
                        f1 = f1!=f2?f2:null;
                        if(f1!=null) {
                            a.colorKeyframes = f1;
                        }
                        break;
                }
            }
            if(a == null) {
                TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor c = new TordeRel.Replay.TordeRelReplay.SerializedBridgeLinkColor();
                ProtoReader.NoteObject (c, b);
                a = c;
            }
            return a;
        }
        /// <summary>
        /// Writes the four float channels as fixed 32-bit fields 1 to 4 in the order r, g, b, a,
        /// each taking four bytes after its header. No subtype check is made for this type.
        /// </summary>
        static void Write(TordeRel.Replay.TordeRelReplay.SerializedColor a, ProtoWriter b) {
            {
                float c1 = a.r;
                // Both 0.0 and -0.0 are equal to zero, so both are skipped and read back as
                // 0. NaN is not equal to zero and is written.
                if (c1 != 0f) {
                    ProtoWriter.WriteFieldHeader (1, WireType.Fixed32, b);
                    ProtoWriter.WriteSingle (c1, b);
                }
            }{
                // The same zero rule applies to g, b and a. A color whose four channels are all
                // zero writes no fields at all and reads back from an empty message.
                float c1 = a.g;
                if (c1 != 0f) {
                    ProtoWriter.WriteFieldHeader (2, WireType.Fixed32, b);
                    ProtoWriter.WriteSingle (c1, b);
                }
            }{
                float c1 = a.b;
                if (c1 != 0f) {
                    ProtoWriter.WriteFieldHeader (3, WireType.Fixed32, b);
                    ProtoWriter.WriteSingle (c1, b);
                }
            }{
                float c1 = a.a;
                if (c1 != 0f) {
                    ProtoWriter.WriteFieldHeader (4, WireType.Fixed32, b);
                    ProtoWriter.WriteSingle (c1, b);
                }
            }}
        /// <summary>
        /// Sets each channel directly on a and returns it. No instance is created here, and a
        /// channel with no field in the stream keeps the value a already had.
        /// </summary>
        static TordeRel.Replay.TordeRelReplay.SerializedColor Read(TordeRel.Replay.TordeRelReplay.SerializedColor a, ProtoReader b) {
            int fieldNumber;
            while((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    // Here the default branch comes after the cases and skips unknown fields,
                    // which behaves the same as the other Reads that list default first.
                    case 1:
                        float _value = b.ReadSingle();
                        a.r = _value;
                        break;
                    case 2:
                        float _value2 = b.ReadSingle();
                        a.g = _value2;
                        break;
                    case 3:
                        float _value4 = b.ReadSingle();
                        a.b = _value4;
                        break;
                    case 4:
                        float _value6 = b.ReadSingle();
                        a.a = _value6;
                        break;
                    default:
                        b.SkipField();
                        break;
                }
            }
            return a;
        }
        /// <summary>
        /// Writes the four byte channels as varints under fields 1 to 4 and skips zeros. Values up
        /// to 127 take one byte after the header, while 128 to 255 take two; 200, for example, is
        /// written as 0xC8 0x01.
        /// </summary>
        static void Write(TordeRel.Replay.TordeRelReplay.SerializedColor32 a, ProtoWriter b) {
            {
                byte c1 = a.r;
                if (c1 != 0) {
                    ProtoWriter.WriteFieldHeader (1, WireType.Variant, b);
                    ProtoWriter.WriteByte (c1, b);
                }
            }{
                byte c1 = a.g;
                if (c1 != 0) {
                    ProtoWriter.WriteFieldHeader (2, WireType.Variant, b);
                    ProtoWriter.WriteByte (c1, b);
                }
            }{
                byte c1 = a.b;
                if (c1 != 0) {
                    ProtoWriter.WriteFieldHeader (3, WireType.Variant, b);
                    ProtoWriter.WriteByte (c1, b);
                }
            }{
                byte c1 = a.a;
                if (c1 != 0) {
                    ProtoWriter.WriteFieldHeader (4, WireType.Variant, b);
                    ProtoWriter.WriteByte (c1, b);
                }
            }}
        /// <summary>
        /// Reads channels back with ReadByte into a and returns it. As with SerializedColor,
        /// nothing is created, and absent channels keep their incoming values.
        /// </summary>
        static TordeRel.Replay.TordeRelReplay.SerializedColor32 Read(TordeRel.Replay.TordeRelReplay.SerializedColor32 a, ProtoReader b) {
            int fieldNumber;
            while((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    case 1:
                        byte _value = b.ReadByte();
                        a.r = _value;
                        break;
                    case 2:
                        byte _value2 = b.ReadByte();
                        a.g = _value2;
                        break;
                    case 3:
                        byte _value4 = b.ReadByte();
                        a.b = _value4;
                        break;
                    case 4:
                        byte _value6 = b.ReadByte();
                        a.a = _value6;
                        break;
                    default:
                        b.SkipField();
                        break;
                }
            }
            return a;
        }
        /// <summary>
        /// Writes the active-state keyframes as repeated length-prefixed field-1 entries, then
        /// writes the name as field 2 when it is not null.
        /// </summary>
        static void Write(TordeRel.Replay.TordeRelReplay.SerializedGameObject a, ProtoWriter b) {
            if(a.GetType() != typeof(TordeRel.Replay.TordeRelReplay.SerializedGameObject))
                TypeModel.ThrowUnexpectedSubtype(typeof(TordeRel.Replay.TordeRelReplay.SerializedGameObject), a.GetType());
            {
                List<TordeRel.Replay.TordeRelReplay.BooleanKeyframe> f = a.isActiveKeyframes;
                if (f != null) {
                    List<TordeRel.Replay.TordeRelReplay.BooleanKeyframe>.Enumerator e = f.GetEnumerator();
                    while (e.MoveNext ()) {
                        TordeRel.Replay.TordeRelReplay.BooleanKeyframe g = e.Current;
                        {
                                ProtoWriter.WriteFieldHeader (1, WireType.String, b); 
                                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                                Write (g, b); 
                                ProtoWriter.EndSubItem (token, b);
                        }
                    }
                }

            }{
                string f = a.name;
                if (f != null) {
                    ProtoWriter.WriteFieldHeader (2, WireType.String, b);
                    ProtoWriter.WriteString (f, b);
                }
            }}
        /// <summary>
        /// Reads active-state keyframes with the append-or-assign rule and the name with a null
        /// guard, creating and registering the object on first use.
        /// </summary>
        static TordeRel.Replay.TordeRelReplay.SerializedGameObject Read(TordeRel.Replay.TordeRelReplay.SerializedGameObject a, ProtoReader b) {
            int fieldNumber;
            while((fieldNumber = b.ReadFieldHeader()) > 0) {
                switch(fieldNumber) {
                    default:
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedGameObject c = new TordeRel.Replay.TordeRelReplay.SerializedGameObject();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        b.SkipField();
                        break;
                    case 1:                        
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedGameObject c = new TordeRel.Replay.TordeRelReplay.SerializedGameObject();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        List<TordeRel.Replay.TordeRelReplay.BooleanKeyframe> f2 = a.isActiveKeyframes;
                        List<TordeRel.Replay.TordeRelReplay.BooleanKeyframe> f1 = f2;
                        if(f2 == null)
                            f2 = (new List<TordeRel.Replay.TordeRelReplay.BooleanKeyframe>());
                        int num = b.FieldNumber;
                        do
                            {
                                SubItemToken token = ProtoReader.StartSubItem (b);
                                TordeRel.Replay.TordeRelReplay.BooleanKeyframe f = Read (default(TordeRel.Replay.TordeRelReplay.BooleanKeyframe), b);
                                ProtoReader.EndSubItem (token, b);
                                f2.Add(f);
                            } while(b.TryReadFieldHeader(num));
                        f1 = f1!=f2?f2:null;
                        if(f1!=null) {
                            a.isActiveKeyframes = f1;
                        }
                        break;
                    case 2:                        
                        if(a == null) {
                            TordeRel.Replay.TordeRelReplay.SerializedGameObject c = new TordeRel.Replay.TordeRelReplay.SerializedGameObject();
                            ProtoReader.NoteObject (c, b);
                            a = c;
                        }
                        // As with audioItem, the string read replaces the previous name, and among
                        // repeated entries the last one wins.
                        string _value = b.ReadString();
                        if(_value != null) {
                            a.name = _value;
                        }
                        break;
                }
            }
            if(a == null) {
                TordeRel.Replay.TordeRelReplay.SerializedGameObject c = new TordeRel.Replay.TordeRelReplay.SerializedGameObject();
                ProtoReader.NoteObject (c, b);
                a = c;
            }
            return a;
        }
        /// <summary>
        /// Writes the particle state in field order 1 to 10. Every vector, Float16 and color field
        /// is written as a nested message even when its content is all default, so each costs at
        /// least a header and a length byte. Only randomSeed, field 8, is skipped, and only when it
        /// is zero.
        /// </summary>
        static void Write(TordeRel.Replay.TordeRelReplay.SerializedParticle a, ProtoWriter b) {
            if(a.GetType() != typeof(TordeRel.Replay.TordeRelReplay.SerializedParticle))
                TypeModel.ThrowUnexpectedSubtype(typeof(TordeRel.Replay.TordeRelReplay.SerializedParticle), a.GetType());
            {
                TordeRel.Replay.TordeRelReplay.SerializedVector3 f = a.position;
                ProtoWriter.WriteFieldHeader (1, WireType.String, b); 
                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                Write (f, b); 
                ProtoWriter.EndSubItem (token, b);
            }{
                // rotation, size, startLifetime, lifetime and angularVelocity all use the Float16
                // overload of Write, each under its own field number.
                ProtoBuf.UnityDataTypes.Float16 f = a.rotation;
                ProtoWriter.WriteFieldHeader (2, WireType.String, b); 
                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                Write (f, b); 
                ProtoWriter.EndSubItem (token, b);
            }{
                ProtoBuf.UnityDataTypes.Float16 f = a.size;
                ProtoWriter.WriteFieldHeader (3, WireType.String, b); 
                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                Write (f, b); 
                ProtoWriter.EndSubItem (token, b);
            }{
                ProtoBuf.UnityDataTypes.Float16 f = a.startLifetime;
                ProtoWriter.WriteFieldHeader (4, WireType.String, b); 
                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                Write (f, b); 
                ProtoWriter.EndSubItem (token, b);
            }{
                ProtoBuf.UnityDataTypes.Float16 f = a.lifetime;
                ProtoWriter.WriteFieldHeader (5, WireType.String, b); 
                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                Write (f, b); 
                ProtoWriter.EndSubItem (token, b);
            }{
                // The color goes through the SerializedColor32 overload. Its zero channels are
                // omitted inside the nested message, although the nested message itself is always
                // written.
                TordeRel.Replay.TordeRelReplay.SerializedColor32 f = a.color;
                ProtoWriter.WriteFieldHeader (6, WireType.String, b); 
                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                Write (f, b); 
                ProtoWriter.EndSubItem (token, b);
            }{
                TordeRel.Replay.TordeRelReplay.SerializedVector3 f = a.axisOfRotation;
                ProtoWriter.WriteFieldHeader (7, WireType.String, b); 
                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                Write (f, b); 
                ProtoWriter.EndSubItem (token, b);
            }{
                // randomSeed is written as an unsigned varint. Zero is omitted, and a value such
                // as 300 takes two bytes after the header.
                uint f = a.randomSeed;
                if (f != 0) {
                    ProtoWriter.WriteFieldHeader (8, WireType.Variant, b);
                    ProtoWriter.WriteUInt32 (f, b);
                }
            }{
                // velocity, like position and axisOfRotation, is written through the
                // SerializedVector3 overload.
                TordeRel.Replay.TordeRelReplay.SerializedVector3 f = a.velocity;
                ProtoWriter.WriteFieldHeader (9, WireType.String, b); 
                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                Write (f, b); 
                ProtoWriter.EndSubItem (token, b);
            }{
                ProtoBuf.UnityDataTypes.Float16 f = a.angularVelocity;
                ProtoWriter.WriteFieldHeader (10, WireType.String, b); 
                SubItemToken token = ProtoWriter.StartSubItem (null, b);
                Write (f, b); 
                ProtoWriter.EndSubItem (token, b);
            }}
    }
