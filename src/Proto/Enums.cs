/*
 * Declares the enumerations used by messages in the Proto namespace, each member tagged with
 * OriginalName so Google.Protobuf can map between the C# member and the name declared in the
 * schema. Protobuf's JSON formatter writes the OriginalName string and its parser reads it, so
 * JSON carries "CM_TRAIN" rather than "CmTrain". On the wire only the integer is sent, so renaming
 * a C# member leaves encoded data readable, while renumbering changes what data that is already
 * encoded decodes to. A field left unset reads as the member numbered zero, and in several of
 * these enums that member is a real state rather than a none value.
 */
using Google.Protobuf.Reflection;

namespace Proto
{
    /// <summary>
    /// Values 1, 2, 64, 128 and 256 each occupy a single bit, so a bitwise OR yields a distinct
    /// integer, e.g. Software | Teach is 65; with no Flags attribute, ToString prints such a
    /// combination as the bare number 65.
    /// </summary>
    public enum ActiveFilterType
    {
        /// <summary>
        /// AftNone is zero, so an unset filter field reads as AftNone.
        /// </summary>
        [OriginalName("AFT_NONE")] AftNone = 0,
        [OriginalName("SOFTWARE")] Software = 1,
        [OriginalName("HARDWARE")] Hardware = 2,
        [OriginalName("TEACH")] Teach = 64,
        [OriginalName("TRAIN")] Train = 128,
        [OriginalName("EXAMINATION")] Examination = 256,
    }

    public enum CaseType
    {
        [OriginalName("NotContraindication")] NotContraindication = 0,
        /// <summary>
        /// The C# member lowers the D, but JSON and OriginalName lookups use "XDContraindication",
        /// so string comparisons against serialized data must use that spelling.
        /// </summary>
        [OriginalName("XDContraindication")] Xdcontraindication = 1,
        [OriginalName("Contraindication")] Contraindication = 2,
    }

    public enum ClientType
    {
        [OriginalName("NONE")] None = 0,
        [OriginalName("WXAPP")] Wxapp = 1,
        [OriginalName("TC")] Tc = 2,
        [OriginalName("PC")] Pc = 3,
        [OriginalName("BILLBOARD")] Billboard = 4,
    }

    public enum CourseModeType
    {
        /// <summary>
        /// CmTrain is zero, so a course mode never set on a message reads as train mode, and a
        /// missing value cannot be told apart from an explicit CmTrain.
        /// </summary>
        [OriginalName("CM_TRAIN")] CmTrain = 0,
        [OriginalName("CM_ADVANCE")] CmAdvance = 1,
        [OriginalName("CM_EXAMINATION")] CmExamination = 2,
    }

    public enum CourseScoreSourceType
    {
        [OriginalName("CSST_OTHER")] CsstOther = 0,
        [OriginalName("CSST_NORMAL_TRAIN")] CsstNormalTrain = 1,
        [OriginalName("CSST_SMART_TRAIN")] CsstSmartTrain = 2,
        [OriginalName("CSST_PEER_SUPPORT")] CsstPeerSupport = 3,
        [OriginalName("CSST_CLASS_QUIZ")] CsstClassQuiz = 4,
        [OriginalName("CSST_CLASS_TEST")] CsstClassTest = 5,
    }

    public enum DeviceStatusType
    {
        /// <summary>
        /// DstRunning is zero, so an unset device status reads as running; every other state has to
        /// be set explicitly.
        /// </summary>
        [OriginalName("DST_RUNNING")] DstRunning = 0,
        [OriginalName("DST_UNUSE")] DstUnuse = 1,
        [OriginalName("DST_CLOSE")] DstClose = 2,
        [OriginalName("DST_ERROR")] DstError = 3,
        [OriginalName("DST_NO_ENABLE")] DstNoEnable = 4,
        [OriginalName("DST_DELETE")] DstDelete = 5,
    }

    public enum DeviceType
    {
        [OriginalName("DT_NORMAL")] DtNormal = 0,
        [OriginalName("DT_SMART")] DtSmart = 1,
        [OriginalName("DT_PEER")] DtPeer = 2,
        [OriginalName("DT_ANDROID_SCREEN")] DtAndroidScreen = 3,
        [OriginalName("DT_ROOM_PC")] DtRoomPc = 4,
    }

    /// <summary>
    /// Shares the DT_ prefix with DeviceType but is a separate type with overlapping numbers, e.g.
    /// 1 is DtSmart there and DtClinicalCompetence here, so a raw integer has meaning only together
    /// with its enum.
    /// </summary>
    public enum DimensionType
    {
        [OriginalName("DT_OTHER")] DtOther = 0,
        [OriginalName("DT_CLINICAL_COMPETENCE")] DtClinicalCompetence = 1,
        [OriginalName("DT_COMMUNICATION")] DtCommunication = 2,
        [OriginalName("DT_PROFESSIONAL_ACCOMPLISHMENT")] DtProfessionalAccomplishment = 3,
        [OriginalName("DT_MEDICAL_KNOWLEDGE")] DtMedicalKnowledge = 4,
        [OriginalName("DT_ASEPTIC_CONCEPT")] DtAsepticConcept = 5,
        [OriginalName("DT_LIFELONG_LEARNING")] DtLifelongLearning = 6,
    }

    public enum ErrorCode
    {
        /// <summary>
        /// Ok is zero, so an error field that was never set reads as success.
        /// </summary>
        [OriginalName("OK")] Ok = 0,
        [OriginalName("EC_ERROR_PARAM")] EcErrorParam = 1,
        [OriginalName("EC_SYSTEM_ERROR")] EcSystemError = 2,
        [OriginalName("EC_HAS_NO_DATA")] EcHasNoData = 3,
        [OriginalName("EC_PERMISSION_LIMIT")] EcPermissionLimit = 4,
        [OriginalName("EC_NUMBER_LIMIT")] EcNumberLimit = 5,
        [OriginalName("EC_REPEAT_REQUEST")] EcRepeatRequest = 6,
        [OriginalName("EC_TIME_CONFLICT")] EcTimeConflict = 7,
        [OriginalName("EC_ERROR_TYPE")] EcErrorType = 8,
        [OriginalName("EC_NOT_IN_SEMESTER")] EcNotInSemester = 9,
        [OriginalName("EC_ACCOUNT_NOT_EXIST")] EcAccountNotExist = 10,
        [OriginalName("EC_BAD_PASSWORD")] EcBadPassword = 11,
        [OriginalName("EC_WEIXIN_AUTHORIZE_FAIL")] EcWeixinAuthorizeFail = 12,
        [OriginalName("EC_JSNO_NOT_EXIST_OR_BAD_PASS")] EcJsnoNotExistOrBadPass = 13,
        [OriginalName("EC_WEIXIN_OPEN_ID_USED")] EcWeixinOpenIdUsed = 14,
        [OriginalName("EC_JSNO_NOT_MATCH_ID_CARD")] EcJsnoNotMatchIdCard = 15,
        [OriginalName("EC_PHONE_CODE_ERROR")] EcPhoneCodeError = 16,
        /// <summary>
        /// Numbering jumps from 16 to 20 here, so 17 to 19 have no member: Enum.IsDefined returns
        /// false for them and ToString gives the bare number.
        /// </summary>
        [OriginalName("EC_FILE_NAME_REPEAT")] EcFileNameRepeat = 20,
        [OriginalName("EC_SEMESTER_DATE_CONFLICT")] EcSemesterDateConflict = 21,
        [OriginalName("EC_OPEN_TIME_CONFLICT")] EcOpenTimeConflict = 22,
        [OriginalName("EC_HAS_NOT_LOGIN_ROLE")] EcHasNotLoginRole = 23,
        [OriginalName("EC_USERNAME_REPEAT")] EcUsernameRepeat = 24,
        [OriginalName("EC_PHONE_NO_REPEAT")] EcPhoneNoRepeat = 25,
        [OriginalName("EC_ID_CARD_NO_REPEAT")] EcIdCardNoRepeat = 26,
        [OriginalName("EC_ROLE_NO_EXIST")] EcRoleNoExist = 27,
        [OriginalName("EC_ORGANIZATION_NO_EXIST")] EcOrganizationNoExist = 28,
        [OriginalName("EC_COURSE_PERMISSION_LIMIT")] EcCoursePermissionLimit = 29,
        [OriginalName("EC_REPORT_PERMISSION_LIMIT")] EcReportPermissionLimit = 30,
        [OriginalName("EC_PHONE_NO_ERROR")] EcPhoneNoError = 31,
        [OriginalName("EC_HAS_NOT_RESERVE")] EcHasNotReserve = 32,
        [OriginalName("EC_ORGAN_MORE_THAN_FIVE")] EcOrganMoreThanFive = 33,
        [OriginalName("EC_USERNAME_EMPTY")] EcUsernameEmpty = 34,
        [OriginalName("EC_PHONE_EMPTY")] EcPhoneEmpty = 35,
        [OriginalName("EC_HAS_NO_ROLE")] EcHasNoRole = 36,
        [OriginalName("EC_HAS_NO_TRAIN_ROLE")] EcHasNoTrainRole = 37,
        [OriginalName("EC_STUDENT_NUM_LIMIT")] EcStudentNumLimit = 38,
        [OriginalName("EC_OVER_DEADLINE_TIME")] EcOverDeadlineTime = 39,
        [OriginalName("EC_USER_REPEAT_RESERVE")] EcUserRepeatReserve = 40,
        [OriginalName("EC_ORGAN_REPEAT_RESERVE")] EcOrganRepeatReserve = 41,
        [OriginalName("EC_ROOM_NUM_LIMIT")] EcRoomNumLimit = 42,
        [OriginalName("EC_WECHAT_SEND_MSG_FAIL")] EcWechatSendMsgFail = 43,
        [OriginalName("EC_BLACKLIST_LIMIT")] EcBlacklistLimit = 44,
        [OriginalName("EC_OVER_TIME_LIMIT")] EcOverTimeLimit = 45,
        [OriginalName("EC_DATA_USING")] EcDataUsing = 46,
        [OriginalName("EC_USER_PERMISSION_LIMIT")] EcUserPermissionLimit = 47,
        [OriginalName("EC_DATA_USING_TYPE_ONE")] EcDataUsingTypeOne = 48,
    }

    public enum GenderType
    {
        [OriginalName("G_UNKNOWN")] GUnknown = 0,
        [OriginalName("G_MALE")] GMale = 1,
        [OriginalName("G_FEMALE")] GFemale = 2,
    }

    public enum LogStatus
    {
        [OriginalName("LS_NORMAL")] LsNormal = 0,
        [OriginalName("LS_HAVE_READ")] LsHaveRead = 1,
    }

    public enum LoginType
    {
        [OriginalName("LT_OTHER")] LtOther = 0,
        [OriginalName("LT_MANAGEMENT_WEB")] LtManagementWeb = 1,
        [OriginalName("LT_TEACHER_PC")] LtTeacherPc = 2,
        [OriginalName("LT_WECHAT")] LtWechat = 3,
        [OriginalName("LT_DEVICE")] LtDevice = 4,
        [OriginalName("LT_SUPPORT_WEB")] LtSupportWeb = 5,
    }

    public enum MartialState
    {
        [OriginalName("UNKNOWN")] Unknown = 0,
        [OriginalName("MARRIED")] Married = 1,
        [OriginalName("UNMARRIED")] Unmarried = 2,
    }

    public enum OperateFileType
    {
        [OriginalName("OFT_OTHER")] OftOther = 0,
        [OriginalName("OFT_IMAGE")] OftImage = 1,
        [OriginalName("OFT_VIDEO")] OftVideo = 2,
        [OriginalName("OFT_FILE")] OftFile = 3,
        [OriginalName("OFT_ARCHIVE")] OftArchive = 4,
    }

    public enum PotentialRoleType
    {
        [OriginalName("PRT_NORMAL")] PrtNormal = 0,
        [OriginalName("PRT_STUDENT")] PrtStudent = 1,
        [OriginalName("PRT_TEACHER")] PrtTeacher = 2,
        [OriginalName("PRT_HEADER")] PrtHeader = 3,
    }

    public enum ReportChartType
    {
        [OriginalName("RCT_OTHER")] RctOther = 0,
        [OriginalName("RCT_MED_TEC_BD")] RctMedTecBd = 1,
        [OriginalName("RCT_MED_TEC_FA")] RctMedTecFa = 2,
        [OriginalName("RCT_COM_ANA_BD")] RctComAnaBd = 3,
        [OriginalName("RCT_COM_ANA_FA")] RctComAnaFa = 4,
        [OriginalName("RCT_ATTENDANCE_BD")] RctAttendanceBd = 5,
        [OriginalName("RCT_ATTENDANCE_FA")] RctAttendanceFa = 6,
    }

    public enum ReserveCompleteType
    {
        [OriginalName("RECT_OTHER")] RectOther = 0,
        [OriginalName("RECT_NORMAL")] RectNormal = 1,
        [OriginalName("RECT_CANCEL")] RectCancel = 2,
        [OriginalName("RECT_LATE")] RectLate = 3,
        [OriginalName("RECT_ABSENCE")] RectAbsence = 4,
        [OriginalName("RECT_TAKE_LEAVE")] RectTakeLeave = 5,
    }

    public enum ReserveStatus
    {
        /// <summary>
        /// RsBeforeStart is zero, so a reservation whose status was never set reads as not yet
        /// started.
        /// </summary>
        [OriginalName("RS_BEFORE_START")] RsBeforeStart = 0,
        [OriginalName("RS_RUNNING")] RsRunning = 1,
        [OriginalName("RS_COMPLETE")] RsComplete = 2,
    }

    public enum ReserveType
    {
        /// <summary>
        /// RtCourse is zero, so an unset reserve type reads as a course reservation.
        /// </summary>
        [OriginalName("RT_COURSE")] RtCourse = 0,
        [OriginalName("RT_TRAIN")] RtTrain = 1,
    }

    public enum ResetPasswordType
    {
        /// <summary>
        /// RptIdCard is zero, so a request that omits the reset type reads as the ID-card path.
        /// </summary>
        [OriginalName("RPT_ID_CARD")] RptIdCard = 0,
        [OriginalName("RPT_PHONE_CODE")] RptPhoneCode = 1,
    }

    public enum RespChartType
    {
        [OriginalName("RCT_ZERO")] RctZero = 0,
        [OriginalName("RCT_COMMON")] RctCommon = 1,
    }

    public enum ReviewStatusType
    {
        /// <summary>
        /// Unsubmit is zero, so a message without a review status reads as not submitted.
        /// </summary>
        [OriginalName("UNSUBMIT")] Unsubmit = 0,
        [OriginalName("WAIT")] Wait = 1,
        [OriginalName("APPROVED")] Approved = 2,
        [OriginalName("REJECTED")] Rejected = 3,
    }

    public enum SubstituteStatus
    {
        /// <summary>
        /// SsApply is zero, so an unset substitute status reads as SsApply; SsNull is the explicit
        /// value 3, not the default.
        /// </summary>
        [OriginalName("SS_APPLY")] SsApply = 0,
        [OriginalName("SS_AGREE")] SsAgree = 1,
        [OriginalName("SS_REFUSE")] SsRefuse = 2,
        [OriginalName("SS_NULL")] SsNull = 3,
        [OriginalName("SS_SYSTEM_REFUSE")] SsSystemRefuse = 4,
    }

    public enum SystemConfigParamType
    {
        [OriginalName("SCPT_OTHER")] ScptOther = 0,
        [OriginalName("SCPT_ADMIN")] ScptAdmin = 1,
        [OriginalName("SCPT_SYSTEM")] ScptSystem = 2,
    }

    public enum UserStatus
    {
        /// <summary>
        /// UsNormal is zero and is what an unset user status reads as; UsEnable and UsDisable are
        /// separate values, 2 and 3.
        /// </summary>
        [OriginalName("US_NORMAL")] UsNormal = 0,
        [OriginalName("US_ADMIN")] UsAdmin = 1,
        [OriginalName("US_ENABLE")] UsEnable = 2,
        [OriginalName("US_DISABLE")] UsDisable = 3,
        [OriginalName("US_DELETE")] UsDelete = 4,
    }
}
