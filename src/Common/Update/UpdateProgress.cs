namespace Common.Update
{
    /// <summary>One progress report of an Updater run.</summary>
    public class UpdateProgress
    {
        public enum StageType
        {
            /// <summary>Checking the local files against the manifest; Percent is the share checked.</summary>
            PATCH_EXECUTING,
            /// <summary>Fetching the changed files; Percent is the share of all their bytes fetched.</summary>
            DOWNLOAD_PATCH_PACKAGE,
            /// <summary>Fetching one file; FileProgressPercentage and DownloadSpeed are for that file.</summary>
            DOWNLOAD_FILE,
        }

        public StageType Stage { get; set; }
        /// <summary>The updater's type: main, framework or art.</summary>
        public string Type { get; set; }
        public int Percent { get; set; }
        public int FileProgressPercentage { get; set; }
        /// <summary>Bytes per second.</summary>
        public double DownloadSpeed { get; set; }
    }
}
