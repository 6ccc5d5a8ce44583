/*
 * Defines three protobuf message types that a training-finish request is built from: a score
 * record (string code plus unsigned count), a time record (string code plus unsigned seconds), and
 * the request itself, which carries a course code, lists of both record types and a device ID.
 * Every type reads from a CodedInputStream through MergeFrom, writes through WriteTo and reports
 * its encoded length through CalculateSize. The request encodes each nested record through a
 * FieldCodec that calls the record's own WriteTo, CalculateSize and Parser. Fields whose tags the
 * code does not know are kept in an UnknownFieldSet, written back out after the known fields, and
 * included in equality and hashing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Proto {
#region Messages
/// <summary>
/// Score entry inside TrainFinishReq.ScoreRecords; proto3 style, so an empty ScoreItemCode or a
/// zero Count counts as unset and is never written to the wire.
/// </summary>
public sealed class CourseScoreRecord : pb::IMessage<CourseScoreRecord> {
  /// <summary>
  /// Shared parser that builds a fresh empty instance and then fills it through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<CourseScoreRecord> _parser = new pb::MessageParser<CourseScoreRecord>(() => new CourseScoreRecord());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CourseScoreRecord> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Picks this type's metadata by position in TcReflection's descriptor list; a different index
    // would tie this class to another message's schema.
    get { return global::Proto.TcReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CourseScoreRecord() {
  }

  /// <summary>
  /// Strings are immutable, so assigning them is enough; only the unknown-field set is cloned, so
  /// later merges into the copy do not change the source.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CourseScoreRecord(CourseScoreRecord other) : this() {
    scoreItemCode_ = other.scoreItemCode_;
    count_ = other.count_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CourseScoreRecord Clone() {
    return new CourseScoreRecord(this);
  }

  /// <summary>Field number for the "ScoreItemCode" field.</summary>
  public const int ScoreItemCodeFieldNumber = 1;
  /// <summary>
  /// Starts as the empty string rather than null, so Length checks elsewhere never need a null
  /// guard.
  /// </summary>
  private string scoreItemCode_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ScoreItemCode {
    get { return scoreItemCode_; }
    set {
      // Throws on null, which keeps the never-null rule that WriteTo, CalculateSize and
      // GetHashCode rely on.
      scoreItemCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Count" field.</summary>
  public const int CountFieldNumber = 2;
  private uint count_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint Count {
    get { return count_; }
    set {
      count_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CourseScoreRecord);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CourseScoreRecord other) {
    // The null check comes first so Equals(object) can pass on a failed cast, which yields false
    // for non-matching types.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ScoreItemCode != other.ScoreItemCode) return false;
    if (Count != other.Count) return false;
    // Unknown fields take part too, so two records with equal known fields but different
    // unrecognised wire data are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Default-valued fields are skipped, matching Equals, which also treats two empty codes or two
    // zero counts as equal.
    int hash = 1;
    if (ScoreItemCode.Length != 0) hash ^= ScoreItemCode.GetHashCode();
    if (Count != 0) hash ^= Count.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 is field 1 with wire type 2 (length-delimited), computed as (1 << 3) | 2.
    if (ScoreItemCode.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(ScoreItemCode);
    }
    if (Count != 0) {
      // Tag 16 is field 2 with wire type 0 (varint): (2 << 3) | 0.
      output.WriteRawTag(16);
      output.WriteUInt32(Count);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ScoreItemCode.Length != 0) {
      // The leading 1 is the one-byte tag; for example a code "AB" costs 1 tag + 1 length + 2
      // UTF-8 bytes = 4. This total has to match what WriteTo emits, because the enclosing request
      // uses it as this record's length prefix.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ScoreItemCode);
    }
    if (Count != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CourseScoreRecord other) {
    // Merging from null leaves this instance unchanged instead of throwing.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge can never reset a code to "" or a count to 0.
    if (other.ScoreItemCode.Length != 0) {
      ScoreItemCode = other.ScoreItemCode;
    }
    if (other.Count != 0) {
      Count = other.Count;
    }
    // Unknown fields from both sides are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; if a field repeats, its last
    // value wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are stored rather than dropped, so re-serialising keeps data from
          // newer schemas.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          ScoreItemCode = input.ReadString();
          break;
        }
        case 16: {
          Count = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Time entry inside TrainFinishReq.TimeRecords; it has the same shape and rules as
/// CourseScoreRecord, with OperationCode and Seconds in place of the score fields.
/// </summary>
public sealed class CourseTimeRecord : pb::IMessage<CourseTimeRecord> {
  private static readonly pb::MessageParser<CourseTimeRecord> _parser = new pb::MessageParser<CourseTimeRecord>(() => new CourseTimeRecord());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CourseTimeRecord> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 in TcReflection's list; it must stay distinct from the indexes used by the two
    // sibling types.
    get { return global::Proto.TcReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CourseTimeRecord() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CourseTimeRecord(CourseTimeRecord other) : this() {
    operationCode_ = other.operationCode_;
    seconds_ = other.seconds_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CourseTimeRecord Clone() {
    return new CourseTimeRecord(this);
  }

  /// <summary>Field number for the "OperationCode" field.</summary>
  public const int OperationCodeFieldNumber = 1;
  private string operationCode_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string OperationCode {
    get { return operationCode_; }
    set {
      // Null is rejected here, just as for ScoreItemCode.
      operationCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Seconds" field.</summary>
  public const int SecondsFieldNumber = 2;
  private uint seconds_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint Seconds {
    get { return seconds_; }
    set {
      seconds_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CourseTimeRecord);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CourseTimeRecord other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String comparison is ordinal by value, and Seconds is compared numerically.
    if (OperationCode != other.OperationCode) return false;
    if (Seconds != other.Seconds) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (OperationCode.Length != 0) hash ^= OperationCode.GetHashCode();
    if (Seconds != 0) hash ^= Seconds.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Same tags as the score record: 10 for the length-delimited code and 16 for the varint
    // seconds.
    if (OperationCode.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(OperationCode);
    }
    if (Seconds != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(Seconds);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (OperationCode.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OperationCode);
    }
    // A varint holds 7 bits per byte, so Seconds = 300 needs 2 bytes and adds 1 + 2 = 3 in all;
    // Seconds = 100 adds 2.
    if (Seconds != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Seconds);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CourseTimeRecord other) {
    if (other == null) {
      return;
    }
    if (other.OperationCode.Length != 0) {
      OperationCode = other.OperationCode;
    }
    // A zero Seconds in the source does not clear the value already held here.
    if (other.Seconds != 0) {
      Seconds = other.Seconds;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Preserves fields this version does not recognise, so they round-trip.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          OperationCode = input.ReadString();
          break;
        }
        case 16: {
          Seconds = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Top-level request: scalar fields 1 and 4 plus repeated message fields 2 and 3; lists may be
/// empty, and empty lists add nothing to the encoding.
/// </summary>
public sealed class TrainFinishReq : pb::IMessage<TrainFinishReq> {
  private static readonly pb::MessageParser<TrainFinishReq> _parser = new pb::MessageParser<TrainFinishReq>(() => new TrainFinishReq());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<TrainFinishReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Proto.TcReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TrainFinishReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TrainFinishReq(TrainFinishReq other) : this() {
    courseCode_ = other.courseCode_;
    // The copy gets its own list objects from Clone, so adding to or removing from the copy's
    // lists leaves the source's lists untouched.
    scoreRecords_ = other.scoreRecords_.Clone();
    timeRecords_ = other.timeRecords_.Clone();
    deviceID_ = other.deviceID_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TrainFinishReq Clone() {
    return new TrainFinishReq(this);
  }

  /// <summary>Field number for the "CourseCode" field.</summary>
  public const int CourseCodeFieldNumber = 1;
  private string courseCode_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string CourseCode {
    get { return courseCode_; }
    set {
      courseCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "ScoreRecords" field.</summary>
  public const int ScoreRecordsFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2, length-delimited; each score record is written under its own tag, with its
  /// CalculateSize as the length prefix.
  /// </summary>
  private static readonly pb::FieldCodec<global::Proto.CourseScoreRecord> _repeated_scoreRecords_codec
      = pb::FieldCodec.ForMessage(18, global::Proto.CourseScoreRecord.Parser);
  /// <summary>
  /// Read-only with no setter, so callers change the list in place with Add or Clear and the codec
  /// paths always see the same instance.
  /// </summary>
  private readonly pbc::RepeatedField<global::Proto.CourseScoreRecord> scoreRecords_ = new pbc::RepeatedField<global::Proto.CourseScoreRecord>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Proto.CourseScoreRecord> ScoreRecords {
    get { return scoreRecords_; }
  }

  /// <summary>Field number for the "TimeRecords" field.</summary>
  public const int TimeRecordsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3, length-delimited, which encodes time records the same way.
  /// </summary>
  private static readonly pb::FieldCodec<global::Proto.CourseTimeRecord> _repeated_timeRecords_codec
      = pb::FieldCodec.ForMessage(26, global::Proto.CourseTimeRecord.Parser);
  private readonly pbc::RepeatedField<global::Proto.CourseTimeRecord> timeRecords_ = new pbc::RepeatedField<global::Proto.CourseTimeRecord>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Proto.CourseTimeRecord> TimeRecords {
    get { return timeRecords_; }
  }

  /// <summary>Field number for the "DeviceID" field.</summary>
  public const int DeviceIDFieldNumber = 4;
  private string deviceID_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string DeviceID {
    get { return deviceID_; }
    set {
      deviceID_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as TrainFinishReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(TrainFinishReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CourseCode != other.CourseCode) return false;
    // Lists compare element by element in order, so the same records in a different order make the
    // requests unequal.
    if(!scoreRecords_.Equals(other.scoreRecords_)) return false;
    if(!timeRecords_.Equals(other.timeRecords_)) return false;
    if (DeviceID != other.DeviceID) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (CourseCode.Length != 0) hash ^= CourseCode.GetHashCode();
    // List hashes are always mixed in; an empty list still gives a consistent value, so no length
    // guard is needed.
    hash ^= scoreRecords_.GetHashCode();
    hash ^= timeRecords_.GetHashCode();
    if (DeviceID.Length != 0) hash ^= DeviceID.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CourseCode.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(CourseCode);
    }
    // Writes one tagged, length-prefixed entry per element and nothing for an empty list; the
    // field-number order 1, 2, 3, 4 is kept.
    scoreRecords_.WriteTo(output, _repeated_scoreRecords_codec);
    timeRecords_.WriteTo(output, _repeated_timeRecords_codec);
    if (DeviceID.Length != 0) {
      // Tag 34 is field 4, length-delimited: (4 << 3) | 2.
      output.WriteRawTag(34);
      output.WriteString(DeviceID);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (CourseCode.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CourseCode);
    }
    // Each list's size includes the tag, length prefix and body of every element, using the same
    // codec as WriteTo so the two stay consistent.
    size += scoreRecords_.CalculateSize(_repeated_scoreRecords_codec);
    size += timeRecords_.CalculateSize(_repeated_timeRecords_codec);
    if (DeviceID.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceID);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(TrainFinishReq other) {
    if (other == null) {
      return;
    }
    if (other.CourseCode.Length != 0) {
      CourseCode = other.CourseCode;
    }
    // Repeated fields append rather than replace: merging a request with two score records into
    // one with three leaves five.
    scoreRecords_.Add(other.scoreRecords_);
    timeRecords_.Add(other.timeRecords_);
    if (other.DeviceID.Length != 0) {
      DeviceID = other.DeviceID;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          CourseCode = input.ReadString();
          break;
        }
        case 18: {
          // Each occurrence of tag 18 adds one record, so entries spread across the stream are
          // collected in arrival order.
          scoreRecords_.AddEntriesFrom(input, _repeated_scoreRecords_codec);
          break;
        }
        case 26: {
          timeRecords_.AddEntriesFrom(input, _repeated_timeRecords_codec);
          break;
        }
        case 34: {
          // As with CourseCode, a later occurrence of tag 34 overwrites an earlier one.
          DeviceID = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
