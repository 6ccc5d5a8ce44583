/*
 * Holds one course section as a protobuf message: an id, a title, a class name, a list of
 * CourseStep messages, a list of Command messages and a hidden flag. MergeFrom(CodedInputStream)
 * reads the wire form into these fields. WriteTo writes them back out, and CalculateSize reports
 * exactly the byte count WriteTo will produce. Scalars left at their default (0, "", false) are
 * neither written nor counted. Tags the parser does not recognise are kept in _unknownFields, so
 * they survive a read and write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Proto {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class CourseSection : pb::IMessage<CourseSection>
    , global::System.IEquatable<CourseSection>
{
  /// <summary>
  /// One parser shared by all threads; its factory builds an empty instance, and parsing then fills
  /// it through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<CourseSection> _parser = new pb::MessageParser<CourseSection>(() => new CourseSection());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in; Equals, GetHashCode, WriteTo and
  /// CalculateSize all allow for null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CourseSection> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 is the position of this message among the top-level messages of course.proto
    // (after CourseStep and Command). It shifts if messages are reordered in that file.
    get { return global::Proto.CourseReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CourseSection() {
  }

  /// <summary>
  /// Strings are immutable and can be shared, but each list is cloned, so adding to or removing
  /// from this copy's lists leaves the source unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CourseSection(CourseSection other) : this() {
    sectionID_ = other.sectionID_;
    title_ = other.title_;
    className_ = other.className_;
    steps_ = other.steps_.Clone();
    commands_ = other.commands_.Clone();
    hidden_ = other.hidden_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CourseSection Clone() {
    return new CourseSection(this);
  }

  /// <summary>Field number for the "sectionID" field.</summary>
  public const int SectionIDFieldNumber = 1;
  private uint sectionID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint SectionID {
    get { return sectionID_; }
    set {
      sectionID_ = value;
    }
  }

  /// <summary>Field number for the "title" field.</summary>
  public const int TitleFieldNumber = 2;
  private string title_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Title {
    get { return title_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so Title is never null; "" is the unset
      // value.
      title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "class_name" field.</summary>
  public const int ClassNameFieldNumber = 3;
  private string className_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string ClassName {
    get { return className_; }
    set {
      // Same rule as Title: null is rejected and "" means unset.
      className_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "steps" field.</summary>
  public const int StepsFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 shifted left by 3, OR'd with wire type 2 (length-delimited): 4*8+2 = 34.
  /// </summary>
  private static readonly pb::FieldCodec<global::Proto.CourseStep> _repeated_steps_codec
      = pb::FieldCodec.ForMessage(34, global::Proto.CourseStep.Parser);
  private readonly pbc::RepeatedField<global::Proto.CourseStep> steps_ = new pbc::RepeatedField<global::Proto.CourseStep>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Proto.CourseStep> Steps {
    get { return steps_; }
  }

  /// <summary>Field number for the "commands" field.</summary>
  public const int CommandsFieldNumber = 5;
  /// <summary>
  /// Tag 42 = 5*8+2: field 5, length-delimited.
  /// </summary>
  private static readonly pb::FieldCodec<global::Proto.Command> _repeated_commands_codec
      = pb::FieldCodec.ForMessage(42, global::Proto.Command.Parser);
  private readonly pbc::RepeatedField<global::Proto.Command> commands_ = new pbc::RepeatedField<global::Proto.Command>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Proto.Command> Commands {
    get { return commands_; }
  }

  /// <summary>Field number for the "hidden" field.</summary>
  public const int HiddenFieldNumber = 6;
  private bool hidden_;
  /// <summary>
  ///是否跳过该小节
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Hidden {
    get { return hidden_; }
    set {
      hidden_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CourseSection);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CourseSection other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String == compares by ordinal value. The lists compare element by element, in order.
    if (SectionID != other.SectionID) return false;
    if (Title != other.Title) return false;
    if (ClassName != other.ClassName) return false;
    if(!steps_.Equals(other.steps_)) return false;
    if(!commands_.Equals(other.commands_)) return false;
    if (Hidden != other.Hidden) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Default-valued fields are skipped, so a field set to its default hashes the same as one
    // never set, matching how Equals treats them.
    int hash = 1;
    if (SectionID != 0) hash ^= SectionID.GetHashCode();
    if (Title.Length != 0) hash ^= Title.GetHashCode();
    if (ClassName.Length != 0) hash ^= ClassName.GetHashCode();
    hash ^= steps_.GetHashCode();
    hash ^= commands_.GetHashCode();
    if (Hidden != false) hash ^= Hidden.GetHashCode();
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
    // Tag 8 = field 1 with wire type 0 (varint). Fields are written in field-number order, with
    // unknown fields last.
    if (SectionID != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(SectionID);
    }
    if (Title.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Title);
    }
    if (ClassName.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(ClassName);
    }
    // Message lists are never skipped: an empty list writes nothing, and each element is written
    // with its own tag and length prefix.
    steps_.WriteTo(output, _repeated_steps_codec);
    commands_.WriteTo(output, _repeated_commands_codec);
    if (Hidden != false) {
      // Tag 48 = 6*8+0: field 6, varint.
      output.WriteRawTag(48);
      output.WriteBool(Hidden);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (SectionID != 0) {
      // Every field number here is below 16, so each tag takes a single byte. For example,
      // SectionID 300 is a 2-byte varint, giving 1+2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SectionID);
    }
    if (Title.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
    }
    if (ClassName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClassName);
    }
    size += steps_.CalculateSize(_repeated_steps_codec);
    size += commands_.CalculateSize(_repeated_commands_codec);
    if (Hidden != false) {
      // One tag byte plus one byte for the bool; the value is always true here, because false is
      // skipped.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CourseSection other) {
    // Merging null does nothing and does not throw.
    if (other == null) {
      return;
    }
    // A scalar is copied only when it is non-default, so a merge can never reset a field back to
    // 0, "" or false. For example, merging Hidden=false into Hidden=true leaves true.
    if (other.SectionID != 0) {
      SectionID = other.SectionID;
    }
    if (other.Title.Length != 0) {
      Title = other.Title;
    }
    if (other.ClassName.Length != 0) {
      ClassName = other.ClassName;
    }
    // Lists are appended, not replaced: merging a section with 2 steps into one with 3 gives 5.
    steps_.Add(other.steps_);
    commands_.Add(other.commands_);
    if (other.Hidden != false) {
      Hidden = other.Hidden;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Fields may arrive in any
    // order, and a scalar that appears more than once keeps its last value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // An unrecognised tag is copied into _unknownFields together with its value, so WriteTo
          // can emit it again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          SectionID = input.ReadUInt32();
          break;
        }
        case 18: {
          Title = input.ReadString();
          break;
        }
        case 26: {
          ClassName = input.ReadString();
          break;
        }
        case 34: {
          // Each occurrence of tag 34 adds one step, so steps spread across the stream are all
          // collected in order.
          steps_.AddEntriesFrom(input, _repeated_steps_codec);
          break;
        }
        case 42: {
          commands_.AddEntriesFrom(input, _repeated_commands_codec);
          break;
        }
        case 48: {
          Hidden = input.ReadBool();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
