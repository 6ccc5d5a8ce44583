/*
 * Holds the reply to a login request as a protobuf message with three fields: an ErrorCode, a
 * token string and a login-role string. CalculateSize and WriteTo serialize the message and skip
 * any field still at its default. Parser or MergeFrom(CodedInputStream) parse it, dispatching on
 * wire tags and keeping unrecognised fields in _unknownFields so they are written back out. Clone,
 * Equals and GetHashCode all cover the three fields plus that unknown-field set, so two messages
 * that differ only in preserved unknown data compare unequal.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using System.Diagnostics;

namespace Proto
{
    // 鉴权
    public sealed class AuthLoginResp : IMessage<AuthLoginResp>
    {
        /// <summary>
        /// Stays null until an unrecognised tag is parsed or merged in; WriteTo, CalculateSize and
        /// GetHashCode test for null before touching it.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        /// <summary>Field number for the "code" field.</summary>
        public const int CodeFieldNumber = 1;
        /// <summary>
        /// Zero is the proto3 default for this enum, and WriteTo never puts a zero code on the
        /// wire, so a parsed message with no code field reads back as zero.
        /// </summary>
        private ErrorCode code_ = 0;

        /// <summary>Field number for the "token" field.</summary>
        public const int TokenFieldNumber = 2;
        /// <summary>
        /// Starts empty rather than null; the Token setter rejects null, so the Length checks
        /// further down can rely on a non-null string.
        /// </summary>
        private string token_ = "";

        /// <summary>
        /// 登录角色
        /// </summary>
        public const int LoginRoleFieldNumber = 3;
        private string loginRole_ = "";

        /// <summary>
        /// One parser shared by all callers; its factory builds a fresh empty message for every
        /// parse, so parsed instances never share state.
        /// </summary>
        private static readonly MessageParser<AuthLoginResp> _parser = new MessageParser<AuthLoginResp>(() => new AuthLoginResp());

        [DebuggerNonUserCode]
        public static MessageParser<AuthLoginResp> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Looked up by position in the shared file descriptor's message list, so this index
            // only holds while the message keeps that place in the schema.
            get { return CommonReflection.Descriptor.MessageTypes[21]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public AuthLoginResp()
        {
        }

        [DebuggerNonUserCode]
        public AuthLoginResp(AuthLoginResp other) : this()
        {
            code_ = other.code_;
            token_ = other.token_;
            loginRole_ = other.loginRole_;
            // Strings are immutable and can be assigned directly, but the unknown-field set is
            // cloned so a later merge into the copy leaves the source unchanged.
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public AuthLoginResp Clone()
        {
            return new AuthLoginResp(this);
        }

        [DebuggerNonUserCode]
        public ErrorCode Code
        {
            get { return code_; }
            set { code_ = value; }
        }

        [DebuggerNonUserCode]
        public string Token
        {
            get { return token_; }
            // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null, which keeps
            // the empty-string default as the only "unset" value.
            set { token_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode]
        public string LoginRole
        {
            get { return loginRole_; }
            set { loginRole_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AuthLoginResp);
        }

        [DebuggerNonUserCode]
        public bool Equals(AuthLoginResp other)
        {
            if (other == null) { return false; }
            if (ReferenceEquals(other, this)) { return true; }
            if (Code != other.Code) return false;
            if (Token != other.Token) return false;
            if (LoginRole != other.LoginRole) return false;
            // The static object.Equals treats two null sets as equal, so messages that never saw
            // unknown data still compare equal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // Fields at their default add nothing to the hash, mirroring WriteTo, which omits them
            // too.
            if (Code != 0) hash ^= Code.GetHashCode();
            if (Token.Length != 0) hash ^= Token.GetHashCode();
            if (LoginRole.Length != 0) hash ^= LoginRole.GetHashCode();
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
            if (Code != 0)
            {
                // Tag 8 is field 1 with varint wire type (1 << 3 | 0); the enum goes out as its
                // int value.
                output.WriteRawTag(8);
                output.WriteEnum((int)Code);
            }
            if (Token.Length != 0)
            {
                // Tag 18 is field 2, length-delimited (2 << 3 | 2); tag 26 below is field 3 with
                // the same wire type.
                output.WriteRawTag(18);
                output.WriteString(Token);
            }
            if (LoginRole.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(LoginRole);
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
            if (Code != 0)
            {
                // Each single-byte tag adds 1; for Token "abc", ComputeStringSize gives 1 length
                // byte plus 3 UTF-8 bytes, so that field costs 5 bytes in total.
                size += 1 + CodedOutputStream.ComputeEnumSize((int)Code);
            }
            if (Token.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Token);
            }
            if (LoginRole.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(LoginRole);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AuthLoginResp other)
        {
            if (other == null)
            {
                return;
            }
            // Only non-default values overwrite, so merging can never reset a field back to zero
            // or empty.
            if (other.Code != 0)
            {
                Code = other.Code;
            }
            if (other.Token.Length != 0)
            {
                Token = other.Token;
            }
            if (other.LoginRole.Length != 0)
            {
                LoginRole = other.LoginRole;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at end of input, which ends the loop; if a tag repeats, the later
            // value overwrites the earlier one.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        {
                            Code = (ErrorCode)input.ReadEnum();
                            break;
                        }
                    case 18:
                        {
                            Token = input.ReadString();
                            break;
                        }
                    case 26:
                        {
                            LoginRole = input.ReadString();
                            break;
                        }
                    default:
                        // Any other tag, including a known field number sent with a different wire
                        // type, is stored as unknown data instead of being dropped.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                }
            }
        }
    }
}
