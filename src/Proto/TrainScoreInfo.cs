/*
 * Protobuf message classes for two lists of scores, using Google.Protobuf's CodedInputStream and
 * CodedOutputStream. TrainSectionScoreInfo holds a repeated SectionScoreItem field, and each item
 * carries a section id, a name, a gained score and a total score. TrainDimensionScoreInfo holds a
 * repeated DimensionScoreItem field, and each item pairs a DimensionType with a percentage. A
 * parent writes and sizes its list through a shared codec, which calls back into each item's
 * WriteTo, CalculateSize and MergeFrom. Scalar fields left at zero or empty are not written, and
 * fields the reader does not recognise are kept in an UnknownFieldSet so they survive a
 * parse-then-write round trip.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Proto
{
    /// <summary>
    /// A message with a single repeated field, number 1, whose entries are SectionScoreItem
    /// messages; its metadata comes from the sixth entry of TcReflection.Descriptor.MessageTypes.
    /// </summary>
    public sealed class TrainSectionScoreInfo : IMessage<TrainSectionScoreInfo>, IMessage, IEquatable<TrainSectionScoreInfo>, IDeepCloneable<TrainSectionScoreInfo>
    {
        /// <summary>
        /// One shared parser for the type; its factory gives each parse a fresh empty instance to
        /// merge into.
        /// </summary>
        private static readonly MessageParser<TrainSectionScoreInfo> _parser = new MessageParser<TrainSectionScoreInfo>(() => new TrainSectionScoreInfo());
        /// <summary>
        /// Stays null until a field with an unrecognised tag is read or merged in, so every use
        /// below checks for null first.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        public const int ItemsFieldNumber = 1;
        /// <summary>
        /// Tag 10 is field 1 with wire type 2 (length-delimited), computed as (1 &lt;&lt; 3) | 2;
        /// each item is written as a length prefix followed by its own bytes and read back with
        /// SectionScoreItem.Parser.
        /// </summary>
        private static readonly FieldCodec<Types.SectionScoreItem> _repeated_items_codec = FieldCodec.ForMessage(10u, Types.SectionScoreItem.Parser);
        /// <summary>
        /// Readonly and exposed only through a getter, so callers change the list in place rather
        /// than replacing it.
        /// </summary>
        private readonly RepeatedField<Types.SectionScoreItem> items_ = new RepeatedField<Types.SectionScoreItem>();

        [DebuggerNonUserCode]
        public static MessageParser<TrainSectionScoreInfo> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Index 5 must match this message's position in the TcReflection descriptor; if the
            // two disagree, reflection and JSON formatting would describe the wrong message.
            get { return TcReflection.Descriptor.MessageTypes[5]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public TrainSectionScoreInfo()
        {
        }

        [DebuggerNonUserCode]
        public TrainSectionScoreInfo(TrainSectionScoreInfo other) : this()
        {
            // The list is cloned, not shared, so adding to or removing from the copy's Items
            // leaves the source's list untouched; the readonly field can be assigned here because
            // this is a constructor.
            items_ = other.items_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public TrainSectionScoreInfo Clone()
        {
            return new TrainSectionScoreInfo(this);
        }

        [DebuggerNonUserCode]
        public RepeatedField<Types.SectionScoreItem> Items
        {
            get { return items_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            // A null argument or a different type turns into null through "as", and the typed
            // overload then returns false.
            return Equals(other as TrainSectionScoreInfo);
        }

        [DebuggerNonUserCode]
        public bool Equals(TrainSectionScoreInfo other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // RepeatedField equality compares element by element in order, so the same items in a
            // different order make the messages unequal.
            if (!items_.Equals(other.items_))
            {
                return false;
            }
            // Unknown fields take part in equality, so two messages with the same items but
            // different unrecognised data compare unequal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // The list's hash is always mixed in, even when the list is empty, starting from a
            // base of 1.
            hash ^= items_.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            // An empty list writes nothing; otherwise each item gets tag 10, its length and then
            // its body, in list order.
            items_.WriteTo(output, _repeated_items_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            // Adds, for each item, one tag byte, the varint of the item's length and the item's
            // CalculateSize, so the total matches exactly what WriteTo emits.
            size += items_.CalculateSize(_repeated_items_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(TrainSectionScoreInfo other)
        {
            if (other == null)
            {
                return;
            }
            // Items from the other message are appended after the existing ones; nothing is
            // replaced or removed, so merging the same message twice duplicates its entries.
            items_.Add(other.items_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length limit, which ends
            // the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Each occurrence of tag 10 adds another item, so repeated entries on the wire
                    // accumulate in arrival order.
                    case 10:
                        items_.AddEntriesFrom(input, _repeated_items_codec);
                        break;
                    default:
                        // Any other tag, including field 1 sent with a different wire type, is
                        // stored as an unknown field and not discarded.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                }
            }
        }

        [DebuggerNonUserCode]
        public static class Types
        {
            /// <summary>
            /// One section's entry: four scalar fields numbered 1 to 4, each skipped on the wire
            /// while it holds its default of 0 or an empty string.
            /// </summary>
            public sealed class SectionScoreItem : IMessage<SectionScoreItem>, IMessage, IEquatable<SectionScoreItem>, IDeepCloneable<SectionScoreItem>
            {
                private static readonly MessageParser<SectionScoreItem> _parser = new MessageParser<SectionScoreItem>(() => new SectionScoreItem());
                private UnknownFieldSet _unknownFields;

                public const int SectionIDFieldNumber = 1;
                private uint sectionID_;

                public const int SectionNameFieldNumber = 2;
                /// <summary>
                /// Starts as an empty string, and the setter refuses null, so the Length checks
                /// below never see a null reference.
                /// </summary>
                private string sectionName_ = "";

                public const int GetScoreFieldNumber = 3;
                private uint getScore_;

                public const int TotalScoreFieldNumber = 4;
                private uint totalScore_;

                [DebuggerNonUserCode]
                public static MessageParser<SectionScoreItem> Parser
                {
                    get { return _parser; }
                }

                [DebuggerNonUserCode]
                public static MessageDescriptor Descriptor
                {
                    // Descriptor of the first type nested inside TrainSectionScoreInfo, so it
                    // depends on the parent's descriptor being at the right index.
                    get { return TrainSectionScoreInfo.Descriptor.NestedTypes[0]; }
                }

                [DebuggerNonUserCode]
                MessageDescriptor IMessage.Descriptor
                {
                    get { return Descriptor; }
                }

                [DebuggerNonUserCode]
                public SectionScoreItem()
                {
                }

                [DebuggerNonUserCode]
                public SectionScoreItem(SectionScoreItem other) : this()
                {
                    // All four fields are value types or strings, which are immutable, so copying
                    // the references gives an independent copy.
                    sectionID_ = other.sectionID_;
                    sectionName_ = other.sectionName_;
                    getScore_ = other.getScore_;
                    totalScore_ = other.totalScore_;
                    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
                }

                [DebuggerNonUserCode]
                public SectionScoreItem Clone()
                {
                    return new SectionScoreItem(this);
                }

                [DebuggerNonUserCode]
                public uint SectionID
                {
                    get { return sectionID_; }
                    set { sectionID_ = value; }
                }

                [DebuggerNonUserCode]
                public string SectionName
                {
                    get { return sectionName_; }
                    // CheckNotNull throws ArgumentNullException on null; to clear the name, assign
                    // an empty string instead.
                    set { sectionName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
                }

                [DebuggerNonUserCode]
                public uint GetScore
                {
                    get { return getScore_; }
                    set { getScore_ = value; }
                }

                [DebuggerNonUserCode]
                public uint TotalScore
                {
                    get { return totalScore_; }
                    set { totalScore_ = value; }
                }

                [DebuggerNonUserCode]
                public override bool Equals(object other)
                {
                    return Equals(other as SectionScoreItem);
                }

                [DebuggerNonUserCode]
                public bool Equals(SectionScoreItem other)
                {
                    if (ReferenceEquals(other, null))
                    {
                        return false;
                    }
                    if (ReferenceEquals(other, this))
                    {
                        return true;
                    }
                    // Plain field-by-field comparison; the string comparison is ordinal and
                    // case-sensitive.
                    if (SectionID != other.SectionID) return false;
                    if (SectionName != other.SectionName) return false;
                    if (GetScore != other.GetScore) return false;
                    if (TotalScore != other.TotalScore) return false;
                    // Unknown fields must also match, with null and an absent set treated alike
                    // only when both are null.
                    return Equals(_unknownFields, other._unknownFields);
                }

                [DebuggerNonUserCode]
                public override int GetHashCode()
                {
                    int hash = 1;
                    // Fields at their default are skipped, so an item whose fields are all default
                    // hashes to 1 when it has no unknown fields.
                    if (SectionID != 0) hash ^= SectionID.GetHashCode();
                    if (SectionName.Length != 0) hash ^= SectionName.GetHashCode();
                    if (GetScore != 0) hash ^= GetScore.GetHashCode();
                    if (TotalScore != 0) hash ^= TotalScore.GetHashCode();
                    if (_unknownFields != null)
                    {
                        hash ^= _unknownFields.GetHashCode();
                    }
                    return hash;
                }

                [DebuggerNonUserCode]
                public override string ToString()
                {
                    return JsonFormatter.ToDiagnosticString(this);
                }

                [DebuggerNonUserCode]
                public void WriteTo(CodedOutputStream output)
                {
                    // Proto3 style: a zero value is not written, so a reader cannot tell an
                    // explicit 0 from a missing field.
                    if (SectionID != 0)
                    {
                        // Tag 8 is field 1 as a varint, computed as (1 << 3) | 0; tags 24 and 32
                        // below are fields 3 and 4 in the same way.
                        output.WriteRawTag(8);
                        output.WriteUInt32(SectionID);
                    }
                    if (SectionName.Length != 0)
                    {
                        // Tag 18 is field 2 as a length-delimited value, computed as (2 << 3) | 2;
                        // the string is written as UTF-8 bytes after a varint length.
                        output.WriteRawTag(18);
                        output.WriteString(SectionName);
                    }
                    if (GetScore != 0)
                    {
                        output.WriteRawTag(24);
                        output.WriteUInt32(GetScore);
                    }
                    if (TotalScore != 0)
                    {
                        output.WriteRawTag(32);
                        output.WriteUInt32(TotalScore);
                    }
                    if (_unknownFields != null)
                    {
                        _unknownFields.WriteTo(output);
                    }
                }

                [DebuggerNonUserCode]
                public int CalculateSize()
                {
                    int size = 0;
                    if (SectionID != 0)
                    {
                        // One byte for the tag, since every tag here is below 128, plus the varint
                        // length; for example SectionID 300 takes 2 varint bytes, so the field
                        // costs 3.
                        size += 1 + CodedOutputStream.ComputeUInt32Size(SectionID);
                    }
                    if (SectionName.Length != 0)
                    {
                        // ComputeStringSize includes the length prefix, so the name "abc" counts 1
                        // + 3 = 4 bytes, plus 1 for the tag, giving 5.
                        size += 1 + CodedOutputStream.ComputeStringSize(SectionName);
                    }
                    if (GetScore != 0)
                    {
                        size += 1 + CodedOutputStream.ComputeUInt32Size(GetScore);
                    }
                    if (TotalScore != 0)
                    {
                        size += 1 + CodedOutputStream.ComputeUInt32Size(TotalScore);
                    }
                    if (_unknownFields != null)
                    {
                        size += _unknownFields.CalculateSize();
                    }
                    return size;
                }

                [DebuggerNonUserCode]
                public void MergeFrom(SectionScoreItem other)
                {
                    if (other == null)
                    {
                        return;
                    }
                    // Only non-default values are copied, so merging an item whose score is 0
                    // keeps the current score instead of clearing it.
                    if (other.SectionID != 0)
                    {
                        SectionID = other.SectionID;
                    }
                    if (other.SectionName.Length != 0)
                    {
                        SectionName = other.SectionName;
                    }
                    if (other.GetScore != 0)
                    {
                        GetScore = other.GetScore;
                    }
                    if (other.TotalScore != 0)
                    {
                        TotalScore = other.TotalScore;
                    }
                    // Unknown fields from both sides are combined rather than replaced.
                    _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }

                [DebuggerNonUserCode]
                public void MergeFrom(CodedInputStream input)
                {
                    uint tag;
                    // When the same field appears more than once in the input, each read
                    // overwrites the last, so the final occurrence wins.
                    while ((tag = input.ReadTag()) != 0)
                    {
                        switch (tag)
                        {
                            // Tags 8, 18, 24 and 32 must stay in step with the tags used in
                            // WriteTo; if one is changed only on one side, that field becomes
                            // unknown when read back.
                            case 8:
                                SectionID = input.ReadUInt32();
                                break;
                            case 18:
                                // Goes through the SectionName setter, and ReadString never
                                // returns null, so the not-null check always passes here.
                                SectionName = input.ReadString();
                                break;
                            case 24:
                                GetScore = input.ReadUInt32();
                                break;
                            case 32:
                                TotalScore = input.ReadUInt32();
                                break;
                            // Unrecognised tags, or known field numbers that arrive with an
                            // unexpected wire type, are kept so that WriteTo can emit them again.
                            default:
                                _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                                break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same shape as TrainSectionScoreInfo, a single repeated field number 1, but its entries are
    /// DimensionScoreItem messages and its metadata is entry 6 of the TcReflection message types.
    /// </summary>
    public sealed class TrainDimensionScoreInfo : IMessage<TrainDimensionScoreInfo>, IMessage, IEquatable<TrainDimensionScoreInfo>, IDeepCloneable<TrainDimensionScoreInfo>
    {
        private static readonly MessageParser<TrainDimensionScoreInfo> _parser = new MessageParser<TrainDimensionScoreInfo>(() => new TrainDimensionScoreInfo());
        private UnknownFieldSet _unknownFields;

        public const int ItemsFieldNumber = 1;
        /// <summary>
        /// Tag 10, field 1 length-delimited, the same as in the section list; each dimension item
        /// is framed by its own byte length.
        /// </summary>
        private static readonly FieldCodec<Types.DimensionScoreItem> _repeated_items_codec = FieldCodec.ForMessage(10u, Types.DimensionScoreItem.Parser);
        private readonly RepeatedField<Types.DimensionScoreItem> items_ = new RepeatedField<Types.DimensionScoreItem>();

        [DebuggerNonUserCode]
        public static MessageParser<TrainDimensionScoreInfo> Parser
        {
            get { return _parser; }
        }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Index 6 must match this message's position in the TcReflection descriptor list, one
            // after the section list.
            get { return TcReflection.Descriptor.MessageTypes[6]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public TrainDimensionScoreInfo()
        {
        }

        [DebuggerNonUserCode]
        public TrainDimensionScoreInfo(TrainDimensionScoreInfo other) : this()
        {
            // A cloned list, not a shared one, so edits to the copy's Items do not reach the
            // original.
            items_ = other.items_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public TrainDimensionScoreInfo Clone()
        {
            return new TrainDimensionScoreInfo(this);
        }

        [DebuggerNonUserCode]
        public RepeatedField<Types.DimensionScoreItem> Items
        {
            get { return items_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as TrainDimensionScoreInfo);
        }

        [DebuggerNonUserCode]
        public bool Equals(TrainDimensionScoreInfo other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Order-sensitive comparison of the two lists, item by item, using
            // DimensionScoreItem.Equals.
            if (!items_.Equals(other.items_))
            {
                return false;
            }
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            hash ^= items_.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            items_.WriteTo(output, _repeated_items_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            size += items_.CalculateSize(_repeated_items_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(TrainDimensionScoreInfo other)
        {
            if (other == null)
            {
                return;
            }
            // Appends the other message's items after the existing ones; there is no deduplication
            // by DimType, so two entries may share a dimension.
            items_.Add(other.items_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Every tag-10 record becomes a new item at the end of the list.
                    case 10:
                        items_.AddEntriesFrom(input, _repeated_items_codec);
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                }
            }
        }

        [DebuggerNonUserCode]
        public static class Types
        {
            /// <summary>
            /// One dimension's entry: an enum field number 1 and an unsigned percentage field
            /// number 2, each omitted from the wire while it holds its default.
            /// </summary>
            public sealed class DimensionScoreItem : IMessage<DimensionScoreItem>, IMessage, IEquatable<DimensionScoreItem>, IDeepCloneable<DimensionScoreItem>
            {
                private static readonly MessageParser<DimensionScoreItem> _parser = new MessageParser<DimensionScoreItem>(() => new DimensionScoreItem());
                private UnknownFieldSet _unknownFields;

                public const int DimTypeFieldNumber = 1;
                /// <summary>
                /// Defaults to the enum member whose value is 0, which WriteTo treats as "not set".
                /// </summary>
                private DimensionType dimType_;

                public const int ScorePercentFieldNumber = 2;
                private uint scorePercent_;

                [DebuggerNonUserCode]
                public static MessageParser<DimensionScoreItem> Parser
                {
                    get { return _parser; }
                }

                [DebuggerNonUserCode]
                public static MessageDescriptor Descriptor
                {
                    // First type nested inside TrainDimensionScoreInfo, resolved through the
                    // parent's descriptor.
                    get { return TrainDimensionScoreInfo.Descriptor.NestedTypes[0]; }
                }

                [DebuggerNonUserCode]
                MessageDescriptor IMessage.Descriptor
                {
                    get { return Descriptor; }
                }

                [DebuggerNonUserCode]
                public DimensionScoreItem()
                {
                }

                [DebuggerNonUserCode]
                public DimensionScoreItem(DimensionScoreItem other) : this()
                {
                    dimType_ = other.dimType_;
                    scorePercent_ = other.scorePercent_;
                    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
                }

                [DebuggerNonUserCode]
                public DimensionScoreItem Clone()
                {
                    return new DimensionScoreItem(this);
                }

                [DebuggerNonUserCode]
                public DimensionType DimType
                {
                    get { return dimType_; }
                    set { dimType_ = value; }
                }

                [DebuggerNonUserCode]
                public uint ScorePercent
                {
                    get { return scorePercent_; }
                    set { scorePercent_ = value; }
                }

                [DebuggerNonUserCode]
                public override bool Equals(object other)
                {
                    return Equals(other as DimensionScoreItem);
                }

                [DebuggerNonUserCode]
                public bool Equals(DimensionScoreItem other)
                {
                    if (ReferenceEquals(other, null))
                    {
                        return false;
                    }
                    if (ReferenceEquals(other, this))
                    {
                        return true;
                    }
                    if (DimType != other.DimType) return false;
                    // Only the two fields and the unknown set are compared; nothing checks whether
                    // ScorePercent lies within 0 to 100.
                    if (ScorePercent != other.ScorePercent) return false;
                    return Equals(_unknownFields, other._unknownFields);
                }

                [DebuggerNonUserCode]
                public override int GetHashCode()
                {
                    int hash = 1;
                    // The default comparison uses the enum's numeric zero, so a dimension whose
                    // value is 0 adds nothing to the hash, just as it writes nothing.
                    if (DimType != default(DimensionType)) hash ^= DimType.GetHashCode();
                    if (ScorePercent != 0) hash ^= ScorePercent.GetHashCode();
                    if (_unknownFields != null)
                    {
                        hash ^= _unknownFields.GetHashCode();
                    }
                    return hash;
                }

                [DebuggerNonUserCode]
                public override string ToString()
                {
                    return JsonFormatter.ToDiagnosticString(this);
                }

                [DebuggerNonUserCode]
                public void WriteTo(CodedOutputStream output)
                {
                    // The enum is written as a varint of its integer value under tag 8, computed
                    // as (1 << 3) | 0; a zero-valued dimension is left out.
                    if (DimType != default(DimensionType))
                    {
                        output.WriteRawTag(8);
                        output.WriteEnum((int)DimType);
                    }
                    if (ScorePercent != 0)
                    {
                        // Tag 16 is field 2 as a varint, computed as (2 << 3) | 0.
                        output.WriteRawTag(16);
                        output.WriteUInt32(ScorePercent);
                    }
                    if (_unknownFields != null)
                    {
                        _unknownFields.WriteTo(output);
                    }
                }

                [DebuggerNonUserCode]
                public int CalculateSize()
                {
                    int size = 0;
                    if (DimType != default(DimensionType))
                    {
                        // Enum size is the varint length of its integer value; for example a value
                        // of 3 costs 1 byte plus the 1-byte tag, giving 2.
                        size += 1 + CodedOutputStream.ComputeEnumSize((int)DimType);
                    }
                    if (ScorePercent != 0)
                    {
                        size += 1 + CodedOutputStream.ComputeUInt32Size(ScorePercent);
                    }
                    if (_unknownFields != null)
                    {
                        size += _unknownFields.CalculateSize();
                    }
                    return size;
                }

                [DebuggerNonUserCode]
                public void MergeFrom(DimensionScoreItem other)
                {
                    if (other == null)
                    {
                        return;
                    }
                    // A zero-valued DimType in the other item never overwrites a non-zero one
                    // here.
                    if (other.DimType != default(DimensionType))
                    {
                        DimType = other.DimType;
                    }
                    if (other.ScorePercent != 0)
                    {
                        ScorePercent = other.ScorePercent;
                    }
                    _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }

                [DebuggerNonUserCode]
                public void MergeFrom(CodedInputStream input)
                {
                    uint tag;
                    while ((tag = input.ReadTag()) != 0)
                    {
                        switch (tag)
                        {
                            case 8:
                                // The integer read is cast without checking, so a number with no
                                // matching enum member is still stored and written back as-is.
                                DimType = (DimensionType)input.ReadEnum();
                                break;
                            case 16:
                                // Any uint is accepted; values above 100 are not rejected or
                                // clamped here.
                                ScorePercent = input.ReadUInt32();
                                break;
                            default:
                                // Other tags, including field 2 sent with a non-varint wire type,
                                // go into the unknown set.
                                _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                                break;
                        }
                    }
                }
            }
        }
    }
}
