/*
 * Defines the response to a course-template load, with fields 1 to 5: a result code, an optional
 * Course, a repeated list of CourseSection entries, a 64-bit end timestamp and a 32-bit log
 * session id. Scalars at zero and a null Course are left off the wire. WriteTo and CalculateSize
 * walk the fields in the same order and under the same conditions, so the computed size matches
 * the bytes written. Both merge paths overwrite non-zero scalars, merge Course recursively and
 * append sections, and unknown fields are written back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Proto {

  #region Messages
  public sealed class TrainLoadCourseTemplateResp : pb::IMessage<TrainLoadCourseTemplateResp>
  {
    private static readonly pb::MessageParser<TrainLoadCourseTemplateResp> _parser = new pb::MessageParser<TrainLoadCourseTemplateResp>(() => new TrainLoadCourseTemplateResp());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<TrainLoadCourseTemplateResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 depends on this message being second in TcReflection's type table.
      get { return global::Proto.TcReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Field number for the "rc" field.</summary>
    public const int RcFieldNumber = 1;
    /// <summary>
    /// An enum field with no initializer, so it starts at numeric 0, which the code below treats as
    /// unset.
    /// </summary>
    private global::Proto.ErrorCode rc_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Proto.ErrorCode Rc {
      get { return rc_; }
      set {
        rc_ = value;
      }
    }

    /// <summary>Field number for the "course" field.</summary>
    public const int CourseFieldNumber = 2;
    /// <summary>
    /// Null means the field is absent. The setter does no null check, so assigning null clears it.
    /// </summary>
    private global::Proto.Course course_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Proto.Course Course {
      get { return course_; }
      set {
        course_ = value;
      }
    }

    /// <summary>Field number for the "sections" field.</summary>
    public const int SectionsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2, so the codec reads and writes each CourseSection as one
    /// length-delimited entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Proto.CourseSection> _repeated_sections_codec
        = pb::FieldCodec.ForMessage(26, global::Proto.CourseSection.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers change the list in place, and it is never
    /// null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Proto.CourseSection> sections_ = new pbc::RepeatedField<global::Proto.CourseSection>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Proto.CourseSection> Sections {
      get { return sections_; }
    }

    /// <summary>Field number for the "endTimestamp" field.</summary>
    public const int EndTimestampFieldNumber = 4;
    private long endTimestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long EndTimestamp {
      get { return endTimestamp_; }
      set {
        endTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "logSessionID" field.</summary>
    public const int LogSessionIDFieldNumber = 5;
    /// <summary>
    /// Unsigned and written as a plain varint; 0 counts as unset and is not written.
    /// </summary>
    private uint logSessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint LogSessionID {
      get { return logSessionID_; }
      set {
        logSessionID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TrainLoadCourseTemplateResp() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TrainLoadCourseTemplateResp(TrainLoadCourseTemplateResp other) : this() {
      rc_ = other.rc_;
      // The Course is cloned rather than shared, so edits to the copy's Course do not reach the
      // original.
      course_ = other.course_ != null ? other.course_.Clone() : null;
      // A constructor may assign a readonly field, which lets the copy hold its own cloned list.
      sections_ = other.sections_.Clone();
      endTimestamp_ = other.endTimestamp_;
      logSessionID_ = other.logSessionID_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TrainLoadCourseTemplateResp Clone() {
      return new TrainLoadCourseTemplateResp(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as TrainLoadCourseTemplateResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(TrainLoadCourseTemplateResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Rc != other.Rc) return false;
      // object.Equals covers the cases where one or both Course values are null.
      if (!object.Equals(Course, other.Course)) return false;
      // RepeatedField equality compares count and elements in order, so the same sections in a
      // different order compare unequal.
      if(!sections_.Equals(other.sections_)) return false;
      if (EndTimestamp != other.EndTimestamp) return false;
      if (LogSessionID != other.LogSessionID) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (Rc != 0) hash ^= Rc.GetHashCode();
      if (course_ != null) hash ^= Course.GetHashCode();
      hash ^= sections_.GetHashCode();
      if (EndTimestamp != 0L) hash ^= EndTimestamp.GetHashCode();
      if (LogSessionID != 0) hash ^= LogSessionID.GetHashCode();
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
      // Tag 8 is field 1 as a varint. Fields are written in number order 1 to 5, although the
      // parse loop accepts them in any order.
      if (Rc != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Rc);
      }
      if (course_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Course);
      }
      // Emits one tag-26 record per section, and nothing for an empty list.
      sections_.WriteTo(output, _repeated_sections_codec);
      if (EndTimestamp != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(EndTimestamp);
      }
      if (LogSessionID != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(LogSessionID);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Rc != 0) {
        // The 1 is the single tag byte, since every tag here is below 128; ComputeEnumSize counts
        // the varint bytes of the numeric value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Rc);
      }
      if (course_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Course);
      }
      size += sections_.CalculateSize(_repeated_sections_codec);
      if (EndTimestamp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EndTimestamp);
      }
      if (LogSessionID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(LogSessionID);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(TrainLoadCourseTemplateResp other) {
      if (other == null) {
        return;
      }
      // A zero code in other leaves this Rc unchanged, so a merge cannot reset a field to its
      // default: merging Rc 0 into Rc 3 keeps 3.
      if (other.Rc != 0) {
        Rc = other.Rc;
      }
      if (other.course_ != null) {
        // Course is merged field by field into any existing instance rather than replaced. A new
        // empty Course is created first when this side has none.
        if (course_ == null) {
          Course = new global::Proto.Course();
        }
        Course.MergeFrom(other.Course);
      }
      // Sections are appended, not replaced or deduplicated: merging 2 sections into a message
      // that holds 3 leaves 5.
      sections_.Add(other.sections_);
      if (other.EndTimestamp != 0L) {
        EndTimestamp = other.EndTimestamp;
      }
      if (other.LogSessionID != 0) {
        LogSessionID = other.LogSessionID;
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
          case 8: {
            // ReadEnum returns the raw int, and the cast keeps values outside the declared
            // ErrorCode members instead of rejecting them.
            Rc = (global::Proto.ErrorCode) input.ReadEnum();
            break;
          }
          case 18: {
            // If tag 18 appears more than once, the later payload merges into the Course built
            // from the earlier one rather than replacing it.
            if (course_ == null) {
              Course = new global::Proto.Course();
            }
            input.ReadMessage(Course);
            break;
          }
          case 26: {
            // Each tag-26 occurrence adds to the list, so sections spread across the stream are
            // collected in arrival order.
            sections_.AddEntriesFrom(input, _repeated_sections_codec);
            break;
          }
          case 32: {
            EndTimestamp = input.ReadInt64();
            break;
          }
          case 40: {
            LogSessionID = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }
  #endregion

}

#endregion Designer generated code
