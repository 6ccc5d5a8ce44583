/*
 * Defines the request message that carries a single course code, a proto3 string field numbered 1
 * that is left off the wire when empty. Instances are parsed via Parser or
 * MergeFrom(CodedInputStream) and serialized via CalculateSize and WriteTo. Fields the parser does
 * not recognise are kept in _unknownFields, so they take part in Clone, equality and
 * re-serialization.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Proto {

  #region Messages
  public sealed class TrainLoadCourseTemplateReq : pb::IMessage<TrainLoadCourseTemplateReq>
  {
    /// <summary>
    /// One parser is shared by all callers. Its factory makes a fresh empty message, which
    /// MergeFrom then fills from the input.
    /// </summary>
    private static readonly pb::MessageParser<TrainLoadCourseTemplateReq> _parser = new pb::MessageParser<TrainLoadCourseTemplateReq>(() => new TrainLoadCourseTemplateReq());
    /// <summary>
    /// Stays null until an unknown tag is read or a message that carries unknown fields is merged
    /// in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<TrainLoadCourseTemplateReq> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 relies on this message being first in the type table that TcReflection registers.
      get { return global::Proto.TcReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TrainLoadCourseTemplateReq() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TrainLoadCourseTemplateReq(TrainLoadCourseTemplateReq other) : this() {
      // Strings are immutable, so both instances can share courseCode_ without a change to one
      // showing in the other.
      courseCode_ = other.courseCode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public TrainLoadCourseTemplateReq Clone() {
      return new TrainLoadCourseTemplateReq(this);
    }

    /// <summary>Field number for the "courseCode" field.</summary>
    public const int CourseCodeFieldNumber = 1;
    /// <summary>
    /// Defaults to empty rather than null, so the Length checks below never meet a null reference,
    /// and the setter keeps it that way.
    /// </summary>
    private string courseCode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string CourseCode {
      get { return courseCode_; }
      set {
        // Assigning null throws ArgumentNullException rather than storing it.
        courseCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as TrainLoadCourseTemplateReq);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(TrainLoadCourseTemplateReq other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CourseCode != other.CourseCode) {
        return false;
      }
      // Two messages with equal course codes still compare unequal if they carry different unknown
      // fields.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // An empty code, the proto3 default, adds nothing, so a fresh message with no unknown fields
      // hashes to 1.
      if (CourseCode.Length != 0) {
        hash ^= CourseCode.GetHashCode();
      }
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
        // Tag 10 is field 1 shifted left three bits, combined with wire type 2 (length-delimited).
        // An empty code writes no bytes at all.
        output.WriteRawTag(10);
        output.WriteString(CourseCode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (CourseCode.Length != 0) {
        // Tag 10 fits in one varint byte, hence the 1. ComputeStringSize adds the length prefix
        // and the UTF-8 bytes, so "abc" gives 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CourseCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(TrainLoadCourseTemplateReq other) {
      if (other == null) {
        return;
      }
      // An empty code in other cannot clear this one, because in proto3 empty means unset.
      if (other.CourseCode.Length != 0) {
        CourseCode = other.CourseCode;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped, so writing the message out again
            // keeps them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            CourseCode = input.ReadString();
            break;
          }
        }
      }
    }
  }
  #endregion

}

#endregion Designer generated code
