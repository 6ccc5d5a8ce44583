/*
 * Defines four protobuf messages used around role selection: a list request carrying a LoginType,
 * a list response carrying an ErrorCode and a repeated list of role entries, the nested entry type
 * with an ID and a name string, and a switch request carrying one role string. Every class follows
 * the same cycle. CalculateSize and WriteTo emit only non-default fields plus preserved unknown
 * data, MergeFrom(CodedInputStream) reads tags until end of input, and MergeFrom of another
 * instance copies only non-default values. The list response hands its repeated field to one
 * static FieldCodec shared by writing, sizing and parsing, and each entry in that list is read
 * back through RoleItem.Parser.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using System;
using System.Diagnostics;

namespace Proto
{
    // ========== 鉴权 ==========

    /// <summary>
    /// 查询角色列表请求
    /// </summary>
    public sealed class AuthRoleListReq : IMessage<AuthRoleListReq>
    {
        /// <summary>
        /// Null until a tag this class does not recognise is parsed or merged in; the null checks
        /// below treat null as having no extra data.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        /// <summary>Field number for the "login_type" field.</summary>
        public const int LoginTypeFieldNumber = 1;
        /// <summary>
        /// Zero is the enum default and is never serialized, so a request with LoginType 0 and no
        /// unknown fields encodes to zero bytes.
        /// </summary>
        private LoginType loginType_ = 0;

        /// <summary>
        /// Shared parser whose factory creates a new empty request for each parse.
        /// </summary>
        private static readonly MessageParser<AuthRoleListReq> _parser = new MessageParser<AuthRoleListReq>(() => new AuthRoleListReq());

        [DebuggerNonUserCode]
        public static MessageParser<AuthRoleListReq> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Found by index in the shared descriptor's message list; the three top-level classes
            // here use 22, 23 and 24, so the indices follow the order of messages in that
            // descriptor.
            get { return CommonReflection.Descriptor.MessageTypes[22]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public AuthRoleListReq()
        {
        }

        [DebuggerNonUserCode]
        public AuthRoleListReq(AuthRoleListReq other) : this()
        {
            loginType_ = other.loginType_;
            // The enum value is copied directly; only the unknown-field set needs a real clone so
            // that later merges into the copy do not reach the original.
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public AuthRoleListReq Clone()
        {
            return new AuthRoleListReq(this);
        }

        [DebuggerNonUserCode]
        public LoginType LoginType
        {
            get { return loginType_; }
            set { loginType_ = value; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AuthRoleListReq);
        }

        [DebuggerNonUserCode]
        public bool Equals(AuthRoleListReq other)
        {
            if (other == null) { return false; }
            if (ReferenceEquals(other, this)) { return true; }
            // An enum compares by its numeric value, so even values outside the declared LoginType
            // members compare correctly.
            if (LoginType != other.LoginType) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // A zero LoginType leaves the hash at its starting value of 1, matching WriteTo, which
            // also skips it.
            if (LoginType != 0) hash ^= LoginType.GetHashCode();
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
            if (LoginType != 0)
            {
                // Tag 8 is field 1 with varint wire type (1 << 3 | 0).
                output.WriteRawTag(8);
                output.WriteEnum((int)LoginType);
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
            if (LoginType != 0)
            {
                // Example: a LoginType of 1 costs 1 tag byte plus 1 varint byte, so 2 bytes in
                // total.
                size += 1 + CodedOutputStream.ComputeEnumSize((int)LoginType);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AuthRoleListReq other)
        {
            if (other == null)
            {
                return;
            }
            // A zero LoginType in the source never overwrites a non-zero value already set here.
            if (other.LoginType != 0)
            {
                LoginType = other.LoginType;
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
                        {
                            // ReadEnum returns the raw int and the cast keeps it even when it
                            // matches no declared LoginType member, so the value survives a later
                            // WriteTo unchanged.
                            LoginType = (LoginType)input.ReadEnum();
                            break;
                        }
                    default:
                        // Unrecognised tags are kept so a message parsed and written again does
                        // not lose fields this class does not know about.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// 查询角色列表响应
    /// </summary>
    public sealed class AuthRoleListResp : IMessage<AuthRoleListResp>
    {
        private UnknownFieldSet _unknownFields;

        /// <summary>Field number for the "code" field.</summary>
        public const int CodeFieldNumber = 1;
        /// <summary>
        /// A zero code is treated as unset and omitted on the wire, the same as in the single-field
        /// messages.
        /// </summary>
        private ErrorCode code_ = 0;

        /// <summary>Field number for the "roles" field.</summary>
        public const int RolesFieldNumber = 2;
        /// <summary>
        /// Codec for field 2 with tag 18 (2 &lt;&lt; 3 | 2): each RoleItem is written as its own
        /// length-prefixed record, and RoleItem.Parser reads each one back. WriteTo, CalculateSize
        /// and MergeFrom all pass this same codec, so they agree on the encoding.
        /// </summary>
        private static readonly FieldCodec<Types.RoleItem> _repeated_roles_codec
            = FieldCodec.ForMessage(18, AuthRoleListResp.Types.RoleItem.Parser);
        /// <summary>
        /// Readonly and created up front, so Roles never returns null; because there is no setter,
        /// callers add to or clear this list in place.
        /// </summary>
        private readonly RepeatedField<AuthRoleListResp.Types.RoleItem> roles_ = new RepeatedField<AuthRoleListResp.Types.RoleItem>();

        private static readonly MessageParser<AuthRoleListResp> _parser = new MessageParser<AuthRoleListResp>(() => new AuthRoleListResp());

        [DebuggerNonUserCode]
        public static MessageParser<AuthRoleListResp> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Index 23 in the shared descriptor list; RoleItem's descriptor is reached through
            // this one.
            get { return CommonReflection.Descriptor.MessageTypes[23]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public AuthRoleListResp()
        {
        }

        [DebuggerNonUserCode]
        public AuthRoleListResp(AuthRoleListResp other) : this()
        {
            code_ = other.code_;
            // The list is cloned, not shared, so adding to or removing from the copy's roles
            // leaves the original list as it was.
            roles_ = other.roles_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public AuthRoleListResp Clone()
        {
            return new AuthRoleListResp(this);
        }

        [DebuggerNonUserCode]
        public ErrorCode Code
        {
            get { return code_; }
            set { code_ = value; }
        }

        /// <summary>
        /// 角色列表
        /// </summary>
        [DebuggerNonUserCode]
        public RepeatedField<AuthRoleListResp.Types.RoleItem> Roles
        {
            get { return roles_; }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AuthRoleListResp);
        }

        [DebuggerNonUserCode]
        public bool Equals(AuthRoleListResp other)
        {
            if (other == null) { return false; }
            if (ReferenceEquals(other, this)) { return true; }
            if (Code != other.Code) return false;
            // RepeatedField.Equals compares element by element in order, so the same roles in a
            // different order make two responses unequal.
            if(!roles_.Equals(other.roles_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            if (Code != 0) hash ^= Code.GetHashCode();
            // The list's hash is always mixed in, even when the list is empty, unlike the scalar
            // field above, which is skipped at its default.
            hash ^= roles_.GetHashCode();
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
                output.WriteRawTag(8);
                output.WriteEnum((int)Code);
            }
            // Writes each element with its own tag 18 and length prefix; an empty list writes
            // nothing.
            roles_.WriteTo(output, _repeated_roles_codec);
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
                size += 1 + CodedOutputStream.ComputeEnumSize((int)Code);
            }
            // Example: two roles whose bodies are 10 bytes each add 2 × (1 tag + 1 length + 10) =
            // 24 bytes.
            size += roles_.CalculateSize(_repeated_roles_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AuthRoleListResp other)
        {
            if (other == null)
            {
                return;
            }
            if (other.Code != 0)
            {
                Code = other.Code;
            }
            // Unlike the scalar code, roles are appended rather than replaced, so merging a
            // response holding one role into another holding one role leaves two.
            roles_.Add(other.roles_);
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
                        {
                            Code = (ErrorCode)input.ReadEnum();
                            break;
                        }
                    case 18:
                        {
                            // Each tag-18 occurrence adds one more RoleItem, so entries spread
                            // across the stream build up in the order they arrive.
                            roles_.AddEntriesFrom(input, _repeated_roles_codec);
                            break;
                        }
                    default:
                        // Other tags, such as field 2 sent with a non-length-delimited wire type,
                        // go to the unknown-field set instead of the list.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                }
            }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the AuthRoleListResp message type.</summary>
        [DebuggerNonUserCode]
        public static class Types
        {
            /// <summary>
            /// 角色条目
            /// </summary>
            public sealed class RoleItem : IMessage<RoleItem>
            {
                /// <summary>
                /// Null until an unrecognised tag reaches this entry; each entry keeps its own set,
                /// separate from the enclosing response's.
                /// </summary>
                private UnknownFieldSet _unknownFields;

                /// <summary>Field number for the "RoleID" field.</summary>
                public const int RoleIDFieldNumber = 1;
                /// <summary>
                /// Both strings start empty; their setters reject null, so an empty string is the
                /// only way to mark a field as absent.
                /// </summary>
                private string roleID_ = "";

                /// <summary>Field number for the "RoleName" field.</summary>
                public const int RoleNameFieldNumber = 2;
                private string roleName_ = "";

                /// <summary>
                /// Shared parser; the list codec also uses it to build each entry while reading a
                /// response.
                /// </summary>
                private static readonly MessageParser<RoleItem> _parser = new MessageParser<RoleItem>(() => new RoleItem());

                [DebuggerNonUserCode]
                public static MessageParser<RoleItem> Parser { get { return _parser; } }

                [DebuggerNonUserCode]
                public static MessageDescriptor Descriptor
                {
                    // The entry has no slot in the shared message list and is found as the first
                    // nested type of the parent's descriptor, so it depends on
                    // AuthRoleListResp.Descriptor.
                    get { return AuthRoleListResp.Descriptor.NestedTypes[0]; }
                }

                [DebuggerNonUserCode]
                MessageDescriptor IMessage.Descriptor
                {
                    get { return Descriptor; }
                }

                [DebuggerNonUserCode]
                public RoleItem()
                {
                }

                [DebuggerNonUserCode]
                public RoleItem(AuthRoleListResp.Types.RoleItem other) : this()
                {
                    roleID_ = other.roleID_;
                    roleName_ = other.roleName_;
                    // Both strings are assigned directly because they are immutable; the
                    // unknown-field set is cloned so the two entries do not share it.
                    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
                }

                [DebuggerNonUserCode]
                public AuthRoleListResp.Types.RoleItem Clone()
                {
                    return new AuthRoleListResp.Types.RoleItem(this);
                }

                [DebuggerNonUserCode]
                public string RoleID
                {
                    get { return roleID_; }
                    set { roleID_ = ProtoPreconditions.CheckNotNull(value, "value"); }
                }

                [DebuggerNonUserCode]
                public string RoleName
                {
                    get { return roleName_; }
                    set { roleName_ = ProtoPreconditions.CheckNotNull(value, "value"); }
                }

                [DebuggerNonUserCode]
                public override bool Equals(object other)
                {
                    return Equals(other as AuthRoleListResp.Types.RoleItem);
                }

                [DebuggerNonUserCode]
                public bool Equals(AuthRoleListResp.Types.RoleItem other)
                {
                    if (other == null) { return false; }
                    if (ReferenceEquals(other, this)) { return true; }
                    // Plain string comparison is ordinal and case-sensitive, so IDs differing only
                    // in letter case make entries unequal.
                    if (RoleID != other.RoleID) return false;
                    if (RoleName != other.RoleName) return false;
                    return Equals(_unknownFields, other._unknownFields);
                }

                [DebuggerNonUserCode]
                public override int GetHashCode()
                {
                    int hash = 1;
                    // Empty strings are skipped, so an entry with both fields empty and no unknown
                    // data hashes to 1.
                    if (RoleID.Length != 0) hash ^= RoleID.GetHashCode();
                    if (RoleName.Length != 0) hash ^= RoleName.GetHashCode();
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
                    if (RoleID.Length != 0)
                    {
                        // Tag 10 is field 1, length-delimited (1 << 3 | 2); tag 18 below is field
                        // 2 with the same wire type, inside this entry's own record.
                        output.WriteRawTag(10);
                        output.WriteString(RoleID);
                    }
                    if (RoleName.Length != 0)
                    {
                        output.WriteRawTag(18);
                        output.WriteString(RoleName);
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
                    if (RoleID.Length != 0)
                    {
                        // Example: a RoleID of 4 ASCII characters takes 1 tag + 1 length + 4 = 6
                        // bytes.
                        size += 1 + CodedOutputStream.ComputeStringSize(RoleID);
                    }
                    if (RoleName.Length != 0)
                    {
                        size += 1 + CodedOutputStream.ComputeStringSize(RoleName);
                    }
                    if (_unknownFields != null)
                    {
                        size += _unknownFields.CalculateSize();
                    }
                    return size;
                }

                [DebuggerNonUserCode]
                public void MergeFrom(AuthRoleListResp.Types.RoleItem other)
                {
                    if (other == null)
                    {
                        return;
                    }
                    // Empty strings in the source are treated as unset and do not clear values
                    // already held here.
                    if (other.RoleID.Length != 0)
                    {
                        RoleID = other.RoleID;
                    }
                    if (other.RoleName.Length != 0)
                    {
                        RoleName = other.RoleName;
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
                            case 10:
                                {
                                    // A second tag 10 within one entry replaces the earlier ID
                                    // instead of adding to it.
                                    RoleID = input.ReadString();
                                    break;
                                }
                            case 18:
                                {
                                    RoleName = input.ReadString();
                                    break;
                                }
                            default:
                                // Unknown tags inside an entry stay with that entry and are
                                // written back inside its length-prefixed record.
                                _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                                break;
                        }
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// 角色切换请求
    /// </summary>
    public sealed class AuthSwitchRoleReq : IMessage<AuthSwitchRoleReq>
    {
        /// <summary>
        /// Null until an unrecognised tag is parsed or merged into this request.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        /// <summary>Field number for the "Role" field.</summary>
        public const int RoleFieldNumber = 1;
        /// <summary>
        /// Empty by default; an empty role is omitted on the wire, so it cannot be told apart from
        /// a role that was never set.
        /// </summary>
        private string role_ = "";

        private static readonly MessageParser<AuthSwitchRoleReq> _parser = new MessageParser<AuthSwitchRoleReq>(() => new AuthSwitchRoleReq());

        [DebuggerNonUserCode]
        public static MessageParser<AuthSwitchRoleReq> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        public static MessageDescriptor Descriptor
        {
            // Index 24 in the shared descriptor's message list, just after the list response.
            get { return CommonReflection.Descriptor.MessageTypes[24]; }
        }

        [DebuggerNonUserCode]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        public AuthSwitchRoleReq()
        {
        }

        [DebuggerNonUserCode]
        public AuthSwitchRoleReq(AuthSwitchRoleReq other) : this()
        {
            role_ = other.role_;
            // The role string is assigned directly; only the unknown-field set is cloned.
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public AuthSwitchRoleReq Clone()
        {
            return new AuthSwitchRoleReq(this);
        }

        [DebuggerNonUserCode]
        public string Role
        {
            get { return role_; }
            // CheckNotNull throws for null, so the Length checks in WriteTo, CalculateSize and
            // MergeFrom always act on a real string.
            set { role_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as AuthSwitchRoleReq);
        }

        [DebuggerNonUserCode]
        public bool Equals(AuthSwitchRoleReq other)
        {
            if (other == null) { return false; }
            if (ReferenceEquals(other, this)) { return true; }
            // Ordinal string comparison: role values must match exactly, including letter case,
            // for two requests to compare equal.
            if (Role != other.Role) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // With an empty role and no unknown fields the hash stays at 1.
            if (Role.Length != 0) hash ^= Role.GetHashCode();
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
            if (Role.Length != 0)
            {
                // Tag 10 is field 1, length-delimited (1 << 3 | 2).
                output.WriteRawTag(10);
                output.WriteString(Role);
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
            if (Role.Length != 0)
            {
                // Example: a 5-character ASCII role costs 1 tag + 1 length + 5 = 7 bytes.
                size += 1 + CodedOutputStream.ComputeStringSize(Role);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(AuthSwitchRoleReq other)
        {
            if (other == null)
            {
                return;
            }
            // An empty role in the source leaves any role already set here unchanged.
            if (other.Role.Length != 0)
            {
                Role = other.Role;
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
                    case 10:
                        {
                            // A repeated tag 10 in the stream overwrites the earlier role, so the
                            // last one read wins.
                            Role = input.ReadString();
                            break;
                        }
                    default:
                        // Any tag other than 10 is stored as unknown data, which WriteTo emits
                        // after the role.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                        break;
                }
            }
        }
    }
}
