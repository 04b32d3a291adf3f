/*
 * Converts a player profile and the records nested in it to and from the protocol-buffer wire
 * format, with one Write and one Read per type. Writing the profile walks down into level
 * packages, levels, tutorial states, statistics, offerwall entries and HackerSafeInt values,
 * wrapping each one in a length-prefixed sub-item. Bridge and replay savegames inside a level go
 * through the library's net-object path with reference tracking instead. Each Read for a class
 * loops over field headers, creates its target on the first field (or at the end if no field
 * came), and notes it with the reader before filling it. Field numbers and enum wire numbers in a
 * Write must match its Read, and null or default values are left out, so reading merges into
 * whatever the target already holds.
 */
#pragma warning disable CS1591

using ProtoBuf.Meta;

public sealed partial class BridgeConstructorSerializer : TypeModel
{
    /// <summary>
    /// Writes a level as fields 1 to 5, 10, 11 and 20. Numbers 6 to 9 and 12 to 19 are not used,
    /// and the Read below skips any such field through its default branch. The profile writer wraps
    /// each call in a sub-item under its field 2.
    /// </summary>
    private static void Write(SerializedLevel obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact class is accepted, so an instance of a subclass throws instead of being
        // written with this layout. A null obj fails on GetType before anything is written.
        if (obj.GetType() != typeof(SerializedLevel)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SerializedLevel), obj.GetType());
        {
            // A null string is left out entirely, while an empty string is still written with zero
            // length. On reading, the empty one overwrites the target's value and the missing one
            // leaves it as it was.
            string val = obj.package;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = obj.level;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // Zero is not written. On reading, a missing field 3 leaves score untouched: a fresh
            // level keeps 0, but merging into a level whose score is 7 keeps 7 rather than
            // resetting it.
            int val = obj.score;
            if (!val.Equals(default(int)))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = obj.collectedUnlockItems;
            if (!val.Equals(default(int)))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // Only true is written and false produces no field. As with the integers above, a
            // false value therefore cannot clear a true already held by the object being read
            // into.
            bool val = obj.isPassed;
            if (val.Equals(true))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            // The autosave goes through WriteNetObject with reference tracking and constructor
            // use. The number 35 given here must match the one the reader passes for field 10 and
            // for every item of field 11, since both fields hold this same type.
            global::SerializedBridgeSavegame val = obj.autosaveSerializedBridgeSavegame;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.BclHelpers.WriteNetObject(val, dest, 35, ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
            }
        }
        {
            // Each list item gets its own field 11 header rather than one packed block, and the
            // reader's do-while loop gathers consecutive items back into one list. Items use the
            // same number and options as the autosave.
            global::System.Collections.Generic.List<global::SerializedBridgeSavegame> val = obj.serializedBridgeSavegames;
            if (val != null)
            {
                global::System.Collections.Generic.List<global::SerializedBridgeSavegame>.Enumerator en = val.GetEnumerator();
                while (en.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteNetObject(en.Current, dest, 35, ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                }
            }
        }
        {
            // Replays use the number 40 with the same options, and the reader's case 20 must pass
            // 40 too. A null list and an empty list both write nothing, so the two read back
            // alike.
            global::System.Collections.Generic.List<global::SerializedReplaySavegame> val = obj.serializedReplaySavegames;
            if (val != null)
            {
                global::System.Collections.Generic.List<global::SerializedReplaySavegame>.Enumerator en = val.GetEnumerator();
                while (en.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
                    ProtoBuf.BclHelpers.WriteNetObject(en.Current, dest, 40, ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                }
            }
        }
    }
    /// <summary>
    /// Reads a level into obj when one is given and creates one otherwise. A field that appears
    /// more than once overwrites scalars with its last value and appends to lists.
    /// </summary>
    private static global::SerializedLevel Read(global::SerializedLevel obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Positive values are field numbers.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The level is created only once a field arrives, and it is noted with the reader as
            // soon as it exists, before any nested net object inside it is read.
            if (obj == null)
            {
                obj = new global::SerializedLevel();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            switch (num)
            {
                case 1:
                    {
                        string val = source.ReadString();
                        if (val != null) obj.package = val;
                        break;
                    }
                case 2:
                    {
                        string val = source.ReadString();
                        if (val != null) obj.level = val;
                        break;
                    }
                case 3:
                    {
                        // Reading has no default check, so an explicit 0 on the wire does
                        // overwrite the score even though this writer never emits one.
                        int val = source.ReadInt32();
                        {
                            obj.score = val;
                        }
                        break;
                    }
                case 4:
                    {
                        int val = source.ReadInt32();
                        {
                            obj.collectedUnlockItems = val;
                        }
                        break;
                    }
                case 5:
                    {
                        bool val = source.ReadBoolean();
                        {
                            obj.isPassed = val;
                        }
                        break;
                    }
                case 10:
                    {
                        // The current autosave is handed to ReadNetObject as the starting value,
                        // with the same number 35 as the writer. The field keeps its old value
                        // when null comes back.
                        global::SerializedBridgeSavegame val = (global::SerializedBridgeSavegame)ProtoBuf.BclHelpers.ReadNetObject(obj.autosaveSerializedBridgeSavegame, source, 35, typeof(global::SerializedBridgeSavegame), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor);
                        if (val != null) obj.autosaveSerializedBridgeSavegame = val;
                        break;
                    }
                case 11:
                    {
                        // list is the one being filled and val remembers the original. If the
                        // object already had a list, items are appended to it rather than
                        // replacing it.
                        global::System.Collections.Generic.List<global::SerializedBridgeSavegame> list = obj.serializedBridgeSavegames, val = list;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SerializedBridgeSavegame>();
                        }
                        // The field number is kept so that TryReadFieldHeader consumes the next
                        // header only if it repeats this number. Any other header stays unread for
                        // the outer loop's ReadFieldHeader.
                        int field = source.FieldNumber;
                        do
                        {
                            // Each item is read with null as its starting value, so no item merges
                            // into an entry the list already holds.
                            list.Add((global::SerializedBridgeSavegame)ProtoBuf.BclHelpers.ReadNetObject(null, source, 35, typeof(global::SerializedBridgeSavegame), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor));
                        } while (source.TryReadFieldHeader(field));
                        // val becomes null when the object's own list was filled in place, so the
                        // field is assigned only when a new list was made. Example: headers 11,
                        // 11, 20, 11 on a level with no list. The first pass reads two items into
                        // a new list and stores it, case 20 runs, and then the later 11 appends a
                        // third item to that same list.
                        val = val == list ? null : list;
                        if (val != null) obj.serializedBridgeSavegames = val;
                        break;
                    }
                case 20:
                    {
                        // Same scheme as field 11, with the number 40 on every replay item, as the
                        // writer uses.
                        global::System.Collections.Generic.List<global::SerializedReplaySavegame> list = obj.serializedReplaySavegames, val = list;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SerializedReplaySavegame>();
                        }
                        int field = source.FieldNumber;
                        do
                        {
                            list.Add((global::SerializedReplaySavegame)ProtoBuf.BclHelpers.ReadNetObject(null, source, 40, typeof(global::SerializedReplaySavegame), ProtoBuf.BclHelpers.NetObjectOptions.AsReference | ProtoBuf.BclHelpers.NetObjectOptions.UseConstructor));
                        } while (source.TryReadFieldHeader(field));
                        val = val == list ? null : list;
                        if (val != null) obj.serializedReplaySavegames = val;
                        break;
                    }
                default:
                    {
                        // Unknown field numbers are skipped whole, so data that carries extra
                        // fields still reads.
                        source.SkipField();
                        break;
                    }
            }
        }
        // Reached when the message held no fields and no target was passed in. An empty level is
        // still created and noted, so this method never returns null.
        if (obj == null)
        {
            obj = new global::SerializedLevel();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a level package as its package string in field 1 and the unlock flag in field 2. A
    /// locked package with a null string produces an empty message.
    /// </summary>
    private static void Write(SerializedLevelPackage obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SerializedLevelPackage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SerializedLevelPackage), obj.GetType());
        {
            string val = obj.package;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            bool val = obj.isUnlocked;
            // Only true is written, so a package that is read into an existing unlocked object
            // stays unlocked when the written flag was false.
            if (val.Equals(true))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
    }
    /// <summary>
    /// Reads a package the same way a level is read: create it on the first field, note it,
    /// overwrite each field it meets, and skip unknown ones.
    /// </summary>
    private static global::SerializedLevelPackage Read(global::SerializedLevelPackage obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new global::SerializedLevelPackage();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            switch (num)
            {
                case 1:
                    {
                        string val = source.ReadString();
                        if (val != null) obj.package = val;
                        break;
                    }
                case 2:
                    {
                        bool val = source.ReadBoolean();
                        {
                            obj.isUnlocked = val;
                        }
                        break;
                    }
                default:
                    {
                        source.SkipField();
                        break;
                    }
            }
        }
        // An empty sub-item still yields a new package with defaults, so each field 1 entry the
        // profile reader meets becomes a list item and never null.
        if (obj == null)
        {
            obj = new global::SerializedLevelPackage();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes the whole profile. Every list item and every single nested object is wrapped in
    /// StartSubItem and EndSubItem, which length-prefix the nested message. Each token must go back
    /// to its matching EndSubItem before the next field header is written.
    /// </summary>
    private static void Write(SerializedProfile obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SerializedProfile)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SerializedProfile), obj.GetType());
        {
            // Each package is its own field 1 entry. A null item in the list reaches the package
            // Write, which fails on GetType, so items must be non-null. The same holds for the
            // levels and tutorial states below.
            global::System.Collections.Generic.List<global::SerializedLevelPackage> val = obj.serializedLevelPackages;
            if (val != null)
            {
                global::System.Collections.Generic.List<global::SerializedLevelPackage>.Enumerator en = val.GetEnumerator();
                while (en.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    global::SerializedLevelPackage tmp = en.Current;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            global::System.Collections.Generic.List<global::SerializedLevel> val = obj.serializedLevels;
            if (val != null)
            {
                global::System.Collections.Generic.List<global::SerializedLevel>.Enumerator en = val.GetEnumerator();
                while (en.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    global::SerializedLevel tmp = en.Current;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            // The HackerSafeInt values in fields 3, 4, 5, 6 and 10 are each written through the
            // HackerSafeInt overload of Write inside a sub-item, and each is left out when null.
            global::ProtoBuf.UnityDataTypes.HackerSafeInt val = obj.coins;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            global::ProtoBuf.UnityDataTypes.HackerSafeInt val = obj.coinPackagesPurchased;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            global::ProtoBuf.UnityDataTypes.HackerSafeInt val = obj.coinsPurchased;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            global::ProtoBuf.UnityDataTypes.HackerSafeInt val = obj.isFullVersion;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // Field 7 is not used. The statistics Write adds no fields, but a non-null statistics
            // object still leaves a field 8 header with an empty sub-item, so the reader recreates
            // it.
            global::SerializedStatistics val = obj.statistics;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            global::System.Collections.Generic.List<global::SerializedTutorialState> val = obj.tutorialStates;
            if (val != null)
            {
                global::System.Collections.Generic.List<global::SerializedTutorialState>.Enumerator en = val.GetEnumerator();
                while (en.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    global::SerializedTutorialState tmp = en.Current;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            global::ProtoBuf.UnityDataTypes.HackerSafeInt val = obj.offerwallReceivedCount;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            // Each dictionary entry becomes its own field 12 sub-item that holds key and value, in
            // the dictionary's enumeration order. StartSubItem receives null here rather than an
            // instance.
            global::System.Collections.Generic.Dictionary<string, ProtoBuf.UnityDataTypes.HackerSafeInt> val = obj.totalOfferwallCoins;
            if (val != null)
            {
                global::System.Collections.Generic.Dictionary<string, ProtoBuf.UnityDataTypes.HackerSafeInt>.Enumerator en = val.GetEnumerator();
                while (en.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                    global::System.Collections.Generic.KeyValuePair<string, ProtoBuf.UnityDataTypes.HackerSafeInt> tmp = en.Current;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                    Write(tmp, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    /// <summary>
    /// Reads a profile, merging into obj when one is given. The lists in fields 1, 2 and 9 and the
    /// dictionary in field 12 use the same append-or-create scheme as the level's lists. The single
    /// nested objects in fields 3 to 6, 8 and 10 are each read inside a sub-item, starting from
    /// their current value.
    /// </summary>
    private static global::SerializedProfile Read(global::SerializedProfile obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new global::SerializedProfile();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            switch (num)
            {
                case 1:
                    {
                        global::System.Collections.Generic.List<global::SerializedLevelPackage> list = obj.serializedLevelPackages, val = list;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SerializedLevelPackage>();
                        }
                        // Each item in a run of field 1 headers is a separate length-prefixed
                        // message. StartSubItem bounds the reader to it, the package Read stops at
                        // its end, and EndSubItem moves past it.
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::SerializedLevelPackage item = Read((global::SerializedLevelPackage)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        // The list is stored on the profile only if it was made here; an existing
                        // list was already changed in place.
                        val = val == list ? null : list;
                        if (val != null) obj.serializedLevelPackages = val;
                        break;
                    }
                case 2:
                    {
                        global::System.Collections.Generic.List<global::SerializedLevel> list = obj.serializedLevels, val = list;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SerializedLevel>();
                        }
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::SerializedLevel item = Read((global::SerializedLevel)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        val = val == list ? null : list;
                        if (val != null) obj.serializedLevels = val;
                        break;
                    }
                case 3:
                    {
                        // The current coins value is passed in as the starting point for the
                        // nested read. The field is replaced only when a non-null result comes
                        // back, and the same pattern repeats for fields 4, 5, 6 and 10.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        ProtoBuf.UnityDataTypes.HackerSafeInt val = Read(obj.coins, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (val != null) obj.coins = val;
                        break;
                    }
                case 4:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        ProtoBuf.UnityDataTypes.HackerSafeInt val = Read(obj.coinPackagesPurchased, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (val != null) obj.coinPackagesPurchased = val;
                        break;
                    }
                case 5:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        ProtoBuf.UnityDataTypes.HackerSafeInt val = Read(obj.coinsPurchased, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (val != null) obj.coinsPurchased = val;
                        break;
                    }
                case 6:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        ProtoBuf.UnityDataTypes.HackerSafeInt val = Read(obj.isFullVersion, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (val != null) obj.isFullVersion = val;
                        break;
                    }
                case 8:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // An empty field 8 sub-item still yields a statistics object, because its
                        // Read creates one when no field arrives. A statistics object that was
                        // written is therefore present after reading.
                        global::SerializedStatistics val = Read(obj.statistics, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (val != null) obj.statistics = val;
                        break;
                    }
                case 9:
                    {
                        global::System.Collections.Generic.List<global::SerializedTutorialState> list = obj.tutorialStates, val = list;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<global::SerializedTutorialState>();
                        }
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::SerializedTutorialState item = Read((global::SerializedTutorialState)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(field));
                        val = val == list ? null : list;
                        if (val != null) obj.tutorialStates = val;
                        break;
                    }
                case 10:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        ProtoBuf.UnityDataTypes.HackerSafeInt val = Read(obj.offerwallReceivedCount, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (val != null) obj.offerwallReceivedCount = val;
                        break;
                    }
                case 12:
                    {
                        // The dictionary is held in a variable named list so it can follow the
                        // same create-or-append scheme as the lists.
                        global::System.Collections.Generic.Dictionary<string, ProtoBuf.UnityDataTypes.HackerSafeInt> list = obj.totalOfferwallCoins, val = list;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.Dictionary<string, ProtoBuf.UnityDataTypes.HackerSafeInt>();
                        }
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each entry is read from a default pair, so it starts with a null key
                            // and a null value. Adding through ICollection calls the dictionary's
                            // Add, so a key already present throws ArgumentException, and an entry
                            // whose field 1 was missing throws ArgumentNullException. No entry is
                            // ever overwritten.
                            global::System.Collections.Generic.KeyValuePair<string, ProtoBuf.UnityDataTypes.HackerSafeInt> item = Read(default(global::System.Collections.Generic.KeyValuePair<string, ProtoBuf.UnityDataTypes.HackerSafeInt>), source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            ((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<string, ProtoBuf.UnityDataTypes.HackerSafeInt>>)list).Add(item);
                        } while (source.TryReadFieldHeader(field));
                        // As with the lists, an existing dictionary was filled in place and only a
                        // newly made one is assigned to the profile.
                        val = val == list ? null : list;
                        if (val != null) obj.totalOfferwallCoins = val;
                        break;
                    }
                default:
                    {
                        source.SkipField();
                        break;
                    }
            }
        }
        if (obj == null)
        {
            obj = new global::SerializedProfile();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes the header's version as field 1 using a fixed wire number: when written, Initial goes
    /// out as 1 regardless of the enum's own value. A version equal to the enum default is left
    /// out, and any other version throws through ThrowEnumException.
    /// </summary>
    private static void Write(SerializedProfileHeader obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SerializedProfileHeader)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SerializedProfileHeader), obj.GetType());
        {
            global::SerializedProfileHeader.Version val = obj.version;
            if (!val.Equals(default(global::SerializedProfileHeader.Version)))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                switch (val)
                {
                    case global::SerializedProfileHeader.Version.Initial:
                        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
        }
    }
    private static global::SerializedProfileHeader Read(global::SerializedProfileHeader obj, ProtoBuf.ProtoReader source)
    {
        // If the message has no field 1, obj.version is never assigned, so a fresh header keeps
        // the enum default. Only raw 1 maps to a version; any other number throws.
        global::SerializedProfileHeader.Version val = default(global::SerializedProfileHeader.Version);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new global::SerializedProfileHeader();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            switch (num)
            {
                case 1:
                    {
                        int raw = source.ReadInt32();
                        switch (raw)
                        {
                            case 1:
                                val = global::SerializedProfileHeader.Version.Initial;
                                break;
                            default:
                                source.ThrowEnumException(typeof(global::SerializedProfileHeader.Version), raw);
                                break;
                        }
                        {
                            obj.version = val;
                        }
                        break;
                    }
                default:
                    {
                        source.SkipField();
                        break;
                    }
            }
        }
        if (obj == null)
        {
            obj = new global::SerializedProfileHeader();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a replay as id, name, tick count, scoring result, score and two float3 bounds in
    /// fields 1 to 7. Null strings, zero ticks, a zero score, null bounds and a scoring result
    /// equal to the enum default are all left out.
    /// </summary>
    private static void Write(SerializedReplaySavegame obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SerializedReplaySavegame)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SerializedReplaySavegame), obj.GetType());
        {
            string val = obj.id;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = obj.name;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            long val = obj.lastWriteTimeTicks;
            if (!val.Equals(default(long)))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
        }
        {
            // The scoring result goes out as the fixed numbers 0, 1 and 2, not its own underlying
            // values, so the reader's mapping depends only on these numbers. An unlisted value
            // throws.
            global::ScoringResult val = obj.scoringResult;
            if (!val.Equals(default(global::ScoringResult)))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                switch (val)
                {
                    case global::ScoringResult.FAILED:
                        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                        break;
                    case global::ScoringResult.PASSED:
                        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case global::ScoringResult.PASSED_WITH_SINGLE_SWING:
                        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
        }
        {
            int val = obj.score;
            if (!val.Equals(default(int)))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // Each bound is a float3 nested in a sub-item through the float3 overload of Write. A
            // null bound writes nothing, so reading keeps the target's current bound.
            global::ProtoBuf.UnityDataTypes.float3 val = obj.positionMin;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            global::ProtoBuf.UnityDataTypes.float3 val = obj.positionMax;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Mirrors the writer above: fields 1 to 7, with the bounds merged into the ones the target
    /// already holds.
    /// </summary>
    private static global::SerializedReplaySavegame Read(global::SerializedReplaySavegame obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new global::SerializedReplaySavegame();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            switch (num)
            {
                case 1:
                    {
                        string val = source.ReadString();
                        if (val != null) obj.id = val;
                        break;
                    }
                case 2:
                    {
                        string val = source.ReadString();
                        if (val != null) obj.name = val;
                        break;
                    }
                case 3:
                    {
                        long val = source.ReadInt64();
                        {
                            obj.lastWriteTimeTicks = val;
                        }
                        break;
                    }
                case 4:
                    {
                        int raw = source.ReadInt32();
                        global::ScoringResult val = default(global::ScoringResult);
                        // The same fixed wire numbers as the writer; any other number throws.
                        switch (raw)
                        {
                            case 0:
                                val = global::ScoringResult.FAILED;
                                break;
                            case 1:
                                val = global::ScoringResult.PASSED;
                                break;
                            case 2:
                                val = global::ScoringResult.PASSED_WITH_SINGLE_SWING;
                                break;
                            default:
                                source.ThrowEnumException(typeof(global::ScoringResult), raw);
                                break;
                        }
                        {
                            obj.scoringResult = val;
                        }
                        break;
                    }
                case 5:
                    {
                        int val = source.ReadInt32();
                        {
                            obj.score = val;
                        }
                        break;
                    }
                case 6:
                    {
                        // StartSubItem limits reading to the bound's length-prefixed message, so
                        // the float3 reader stops at its end, and EndSubItem returns the reader to
                        // the replay's own fields.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::ProtoBuf.UnityDataTypes.float3 val = Read(obj.positionMin, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (val != null) obj.positionMin = val;
                        break;
                    }
                case 7:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::ProtoBuf.UnityDataTypes.float3 val = Read(obj.positionMax, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (val != null) obj.positionMax = val;
                        break;
                    }
                default:
                    {
                        source.SkipField();
                        break;
                    }
            }
        }
        // A replay whose fields were all omitted, because every value was null or default, still
        // reads back as a new object rather than null.
        if (obj == null)
        {
            obj = new global::SerializedReplaySavegame();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// The statistics carry no fields: only the exact type is checked, and the reader skips
    /// every field it meets.
    /// </summary>
    private static void Write(SerializedStatistics obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SerializedStatistics)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SerializedStatistics), obj.GetType());
    }
    /// <summary>
    /// Each field that arrives still creates and notes the object before it is skipped, and an
    /// empty message creates it at the end, so the result is never null.
    /// </summary>
    private static global::SerializedStatistics Read(global::SerializedStatistics obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new global::SerializedStatistics();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            source.SkipField();
        }
        if (obj == null)
        {
            obj = new global::SerializedStatistics();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// A tutorial state carries no fields either, with the same rules as the statistics.
    /// </summary>
    private static void Write(SerializedTutorialState obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(SerializedTutorialState)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SerializedTutorialState), obj.GetType());
    }
    private static global::SerializedTutorialState Read(global::SerializedTutorialState obj, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new global::SerializedTutorialState();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            // SkipField moves past the field's whole value whatever its wire type, so the loop
            // lands on the next header.
            source.SkipField();
        }
        if (obj == null)
        {
            obj = new global::SerializedTutorialState();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// One offerwall entry: field 1 the key, field 2 the counter, each omitted when null.
    /// </summary>
    private static void Write(global::System.Collections.Generic.KeyValuePair<string, ProtoBuf.UnityDataTypes.HackerSafeInt> obj, ProtoBuf.ProtoWriter dest)
    {
        {
            string val = obj.Key;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            global::ProtoBuf.UnityDataTypes.HackerSafeInt val = obj.Value;
            // The value goes through the HackerSafeInt Write inside its own sub-item, nested
            // within the entry's sub-item that the profile writer opened.
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// A pair cannot be changed in place, so its parts start from the pair passed in and a new
    /// pair is returned.
    /// </summary>
    private static global::System.Collections.Generic.KeyValuePair<string, ProtoBuf.UnityDataTypes.HackerSafeInt> Read(global::System.Collections.Generic.KeyValuePair<string, ProtoBuf.UnityDataTypes.HackerSafeInt> obj, ProtoBuf.ProtoReader source)
    {
        string key = obj.Key;
        global::ProtoBuf.UnityDataTypes.HackerSafeInt value = obj.Value;
        int num;
        // Nothing is created or noted here. A message with no fields returns the incoming parts
        // unchanged, which from the profile reader means a null key and a null value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        string val = source.ReadString();
                        // If field 1 repeats, the last key read wins.
                        if (val != null) key = val;
                        break;
                    }
                case 2:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // A repeated field 2 passes in the value read so far, so each later
                        // occurrence goes to the HackerSafeInt reader with that value as its
                        // starting point.
                        global::ProtoBuf.UnityDataTypes.HackerSafeInt val = Read(value, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (val != null) value = val;
                        break;
                    }
                default:
                    {
                        source.SkipField();
                        break;
                    }
            }
        }
        // The pair is rebuilt from the final key and value after the loop, since its parts cannot
        // be set one by one while fields arrive.
        return new global::System.Collections.Generic.KeyValuePair<string, ProtoBuf.UnityDataTypes.HackerSafeInt>(key, value);
    }
}
