namespace Common
{
    /// <summary>
    /// A course as the server's update/check lists it. The three versions name the course's main,
    /// framework and art packages under the server's package address; an empty framework or art
    /// version means the course has no such package.
    /// </summary>
    public class Course
    {
        public int CourseID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>The folder, beside the launcher, that the course's Unity program lives in.</summary>
        public string ProgramCode { get; set; }
        public CourseCategory Category { get; set; }
        /// <summary>Relative to the resource server address.</summary>
        public string CoverImage { get; set; }
        public string AppVersion { get; set; }
        public string FrameworkVersion { get; set; }
        public string ArtVersion { get; set; }
    }
}
