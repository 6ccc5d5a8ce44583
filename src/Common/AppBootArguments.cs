using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// What the launcher hands to a course's Unity program, written as .bootArguments.json in the
    /// program's folder.
    /// </summary>
    public class AppBootArguments
    {
        public int RoomID { get; set; }
        public IList<UserInfo> Users { get; set; }
        /// <summary>1 or 2 (software or hardware) combined with 64 teach, 128 train or 256 exam.</summary>
        public int Mode { get; set; }
        public int CourseId { get; set; }
        public string CourseCode { get; set; }
        public int DeviceID { get; set; }
        public LoginType LoginType { get; set; }
        public string HttpAddress { get; set; }
        public bool Debug { get; set; }
        public bool EnableConfig { get; set; }
        public int BranchID { get; set; }
        public int MedialCaseID { get; set; }
        public Dictionary<string, object> CustomParam { get; set; }
        public string ReportUrl { get; set; }
    }
}
