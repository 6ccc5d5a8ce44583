/*
 * Downloads a versioned zip of patch files from an update server into a _patches folder under the
 * local directory, then copies its contents over files in that directory. Update must run before
 * ApplyPatch, because Update builds the zip path that ApplyPatch opens. Update reuses a zip
 * already on disk if it opens as an archive; otherwise it deletes the file and downloads it again,
 * reporting percentages through the handler it is given. ApplyPatch extracts into _patches\tmp and
 * copies only the files in the folder named after the version.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading.Tasks;

namespace renlenex
{
    public class Patcher
    {
        /// <summary>
        /// Set by Update and read by the progress event handler, so it must be assigned before the
        /// download starts.
        /// </summary>
        private IProgress<PatcherProgress> progressHandler;

        /// <summary>
        /// Built by Update and reused by ApplyPatch, which depends on Update having run first.
        /// </summary>
        private string dstPath;
        private string LocalDirectory { get; set; }
        private string UpdateServer { get; set; }
        private Version LatestVersion { get; set; }

        public Patcher(string localDirectory, string updateServer, Version latestVersion)
        {
            this.LocalDirectory = localDirectory;
            this.UpdateServer = updateServer;
            this.LatestVersion = latestVersion;
        }

        public async Task Update(IProgress<PatcherProgress> progressHandler)
        {
            this.progressHandler = progressHandler;

            // Example: LocalDirectory C:\app and version 1.2.3 give C:\app\_patches\1.2.3.zip.
            this.dstPath = $"{LocalDirectory}\\_patches\\{LatestVersion}.zip";

            var dir = Path.GetDirectoryName(dstPath);
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            var download = true;
            if (File.Exists(dstPath))
            {
                try
                {
                    // Opening and disposing the archive is only a validity check. A partial or
                    // corrupt file throws, which sends it to the delete branch so it is downloaded
                    // again.
                    ZipFile.OpenRead(dstPath).Dispose();
                    //存在未删除补丁文件时不下载,直接进入应用补丁
                    download = false;
                }
                catch
                {
                    //文件损坏删除补丁
                    File.Delete(dstPath);
                }
            }
            if (download)
            {
                var srcPath = $"{UpdateServer}/fenmetia/{LatestVersion}.zip";
                WebClient wc = new WebClient();
                wc.DownloadProgressChanged += Wc_DownloadProgressChanged;
                await wc.DownloadFileTaskAsync(new Uri(srcPath), dstPath);
            }
        }

        private void Wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressHandler.Report(new PatcherProgress() { ProgressPercentage = e.ProgressPercentage });
        }

        internal void ApplyPatch()
        {
            ZipArchive archive = ZipFile.OpenRead(dstPath);
            string tmpDir = $"{LocalDirectory}\\_patches\\tmp";
            // Leftovers from an earlier run are removed first, because extracting over files that
            // already exist would throw.
            if (Directory.Exists(tmpDir)) Directory.Delete(tmpDir, true);
            Directory.CreateDirectory(tmpDir);
            archive.ExtractToDirectory(tmpDir);
            archive.Dispose();
            // Only top-level files inside the version-named folder are copied. Example: entry
            // 1.2.3/app.dll lands at LocalDirectory\app.dll, and subfolders are ignored.
            foreach (var item in Directory.GetFiles($"{tmpDir}\\{LatestVersion}"))
            {
                string filename = Path.GetFileName(item);
                ReplaceFile(item, Path.Combine(LocalDirectory, filename));
            }
        }

        private void ReplaceFile(string srcFile, string dstFile)
        {
            // The current target is moved aside to name.delete before the copy. Any older .delete
            // file is removed first, because File.Move fails when its destination exists.
            var deleteFile = $"{dstFile}.delete";
            if (File.Exists(deleteFile)) File.Delete(deleteFile);
            if (File.Exists(dstFile)) File.Move(dstFile, deleteFile);
            File.Copy(srcFile, dstFile);
        }
    }

}
