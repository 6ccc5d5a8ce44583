/*
 * Brings a local folder up to date with a package on the server. Run first fetches manifest.json
 * and checks each listed local file, by size and then by MD5, to collect the stale ones, reporting
 * how much has been checked. It then downloads the stale files in manifest order, reporting
 * progress per file and across the whole run. Files in the folder that the manifest does not list
 * are left as they are. FindDataDirectory names the Unity *_Data folder that the package placed
 * there, and every progress report carries the updater's type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Common.Update
{
    /// <summary>One file of a package, as the package's manifest.json lists it.</summary>
    public class ManifestEntry
    {
        /// <summary>Relative to the package, '/'-separated.</summary>
        public string Path { get; set; }
        public long Size { get; set; }
        /// <summary>Hex MD5 of the file's bytes.</summary>
        public string Md5 { get; set; }
    }

    /// <summary>
    /// Brings a folder up to date with a package on the server: the package's manifest.json lists
    /// its files, and each file that is missing or different in the folder is fetched again.
    /// </summary>
    public class Updater
    {
        private readonly string type;
        private readonly string url;
        private readonly string saveDir;

        public Updater(string type, string url, string saveDir)
        {
            this.type = type;
            // Trailing slashes are trimmed so that url + "/manifest.json" and url + "/" + path
            // have exactly one slash. For example, ".../packages/1.0/" becomes ".../packages/1.0".
            this.url = url.TrimEnd('/');
            this.saveDir = saveDir;
        }

        public async Task Run(IProgress<UpdateProgress> progress)
        {
            // A non-200 answer throws from GetString before any local file is examined.
            var manifest = JsonConvert.DeserializeObject<List<ManifestEntry>>(await ServiceApi.GetString(url + "/manifest.json"));

            var stale = new List<ManifestEntry>();
            for (var i = 0; i < manifest.Count; i++)
            {
                if (!IsUpToDate(manifest[i]))
                {
                    stale.Add(manifest[i]);
                }
                // The percent counts entries checked: with 3 entries it reports 33, 66 and 100. An
                // empty manifest skips the loop, so nothing is divided by zero and nothing is
                // downloaded.
                Report(progress, UpdateProgress.StageType.PATCH_EXECUTING, (i + 1) * 100 / manifest.Count);
            }

            var total = stale.Sum(entry => entry.Size);
            long fetched = 0;
            foreach (var entry in stale)
            {
                // The running byte count is passed through each Download so the overall percent
                // continues across files. With sizes 3 and 5, the second file reports (3 + done) *
                // 100 / 8.
                fetched = await Download(entry, fetched, total, progress);
            }
        }

        public string FindDataDirectory()
        {
            if (!Directory.Exists(saveDir))
            {
                return string.Empty;
            }
            // Only the folder name is returned, such as "Game_Data", not the full path. If several
            // folders end in _Data, the first one listed wins.
            var data = Directory.GetDirectories(saveDir).FirstOrDefault(d => d.EndsWith("_Data"));
            return data == null ? string.Empty : Path.GetFileName(data);
        }

        private string LocalPath(ManifestEntry entry)
        {
            return Path.Combine(saveDir, entry.Path.Replace('/', Path.DirectorySeparatorChar));
        }

        private bool IsUpToDate(ManifestEntry entry)
        {
            var file = new FileInfo(LocalPath(entry));
            // The size is checked first so that a file of the wrong length is never hashed.
            if (!file.Exists || file.Length != entry.Size)
            {
                return false;
            }
            using (var md5 = MD5.Create())
            using (var stream = file.OpenRead())
            {
                // BitConverter gives uppercase hex with dashes. Removing the dashes and comparing
                // without case lets lowercase manifest hashes match.
                var hash = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
                return string.Equals(hash, entry.Md5, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>Fetches one file and returns the bytes fetched so far of the whole run.</summary>
        private async Task<long> Download(ManifestEntry entry, long fetched, long total, IProgress<UpdateProgress> progress)
        {
            var target = LocalPath(entry);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            // Each path segment is escaped separately, so '/' stays a separator while "level
            // one.assets" becomes "level%20one.assets".
            var address = url + "/" + string.Join("/", entry.Path.Split('/').Select(Uri.EscapeDataString));
            // ResponseHeadersRead streams the body in chunks rather than buffering it whole, which
            // is what allows progress to be reported per chunk.
            using (var response = await ServiceApi.Client.GetAsync(address, HttpCompletionOption.ResponseHeadersRead))
            {
                if (!response.IsSuccessStatusCode)
                {
                    throw new HttpRequestException($"{address}: {(int)response.StatusCode}");
                }
                var watch = Stopwatch.StartNew();
                long done = 0;
                var buffer = new byte[81920];
                using (var source = await response.Content.ReadAsStreamAsync())
                using (var file = File.Create(target))
                {
                    int read;
                    while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await file.WriteAsync(buffer, 0, read);
                        done += read;
                        // A zero-size entry reports 100% to avoid dividing by zero. The 0.001 s
                        // floor keeps the speed finite on a first chunk that arrives instantly.
                        progress?.Report(new UpdateProgress
                        {
                            Stage = UpdateProgress.StageType.DOWNLOAD_FILE,
                            Type = type,
                            FileProgressPercentage = entry.Size > 0 ? (int)(done * 100 / entry.Size) : 100,
                            DownloadSpeed = done / Math.Max(watch.Elapsed.TotalSeconds, 0.001),
                        });
                        Report(progress, UpdateProgress.StageType.DOWNLOAD_PATCH_PACKAGE, (int)((fetched + done) * 100 / total));
                    }
                }
            }
            // The returned total advances by the manifest size, not by the bytes actually read.
            return fetched + entry.Size;
        }

        private void Report(IProgress<UpdateProgress> progress, UpdateProgress.StageType stage, int percent)
        {
            progress?.Report(new UpdateProgress { Stage = stage, Type = type, Percent = percent });
        }
    }
}
