/*
 * Tests Updater and ServiceApi against TestServer, a local HTTP server whose handler each test
 * supplies. UpdaterTests serves an in-memory package under /packages/1.0/ and builds manifest.json
 * from its current contents on every request. It records every other path that is fetched, so a
 * test can change a file between runs and see which files were fetched again. ServiceApiTests
 * serves canned JSON for the two endpoints and answers 500 for everything else.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Common;
using Common.Update;
using Newtonsoft.Json;
using Xunit;

namespace renlenex.Tests
{
    public class UpdaterTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own temp folder, and
        /// Dispose removes only that folder.
        /// </summary>
        private readonly string saveDir = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
        private readonly ConcurrentDictionary<string, byte[]> package = new ConcurrentDictionary<string, byte[]>();
        private readonly ConcurrentQueue<string> fetched = new ConcurrentQueue<string>();
        private readonly TestServer server;
        /// <summary>
        /// When set, the manifest lists a file that the server answers 404 for.
        /// </summary>
        private bool listMissing;

        public UpdaterTests()
        {
            server = new TestServer(c =>
            {
                // The handler assumes every path starts with /packages/1.0/. Unescaping turns
                // "level%20one.assets" back into the dictionary key.
                var path = Uri.UnescapeDataString(c.Request.Url.AbsolutePath).Substring("/packages/1.0/".Length);
                if (path == "manifest.json")
                {
                    var md5 = MD5.Create();
                    var manifest = package.Select(p => new ManifestEntry
                    {
                        Path = p.Key,
                        Size = p.Value.Length,
                        Md5 = BitConverter.ToString(md5.ComputeHash(p.Value)).Replace("-", "").ToLower(),
                    }).ToList();
                    if (listMissing) manifest.Add(new ManifestEntry { Path = "missing.bin", Size = 1, Md5 = "00" });
                    TestServer.Reply(c, 200, JsonConvert.SerializeObject(manifest));
                    return;
                }
                // Only file downloads are queued, not manifest requests, so the queue counts what
                // Updater fetched.
                fetched.Enqueue(path);
                if (package.TryGetValue(path, out var body))
                    TestServer.Reply(c, 200, body);
                else
                    TestServer.Reply(c, 404, "no such file");
            });
            package["Game.exe"] = Encoding.UTF8.GetBytes("exe");
            package["Game_Data/Managed/Assembly-CSharp.dll"] = new byte[200000];
            package["Game_Data/level one.assets"] = Encoding.UTF8.GetBytes("level");
        }

        public void Dispose()
        {
            server.Dispose();
            if (Directory.Exists(saveDir)) Directory.Delete(saveDir, true);
        }

        [Fact]
        public async Task FetchesWhatIsMissingOrChangedAndNothingElse()
        {
            var updater = new Updater("main", server.Url + "/packages/1.0", saveDir);
            // Before any run the folder does not exist, so the result is "".
            Assert.Equal("", updater.FindDataDirectory());

            var progress = new Collect<UpdateProgress>();
            await updater.Run(progress);

            foreach (var file in package)
                Assert.Equal(file.Value, File.ReadAllBytes(Path.Combine(saveDir, file.Key)));
            // Against an empty folder, all three files are stale.
            Assert.Equal(3, fetched.Count);
            Assert.All(progress.Items, p => Assert.Equal("main", p.Type));
            Assert.Equal(100, progress.Items.Last(p => p.Stage == UpdateProgress.StageType.PATCH_EXECUTING).Percent);
            Assert.Equal(100, progress.Items.Last(p => p.Stage == UpdateProgress.StageType.DOWNLOAD_PATCH_PACKAGE).Percent);
            Assert.Contains(progress.Items, p => p.Stage == UpdateProgress.StageType.DOWNLOAD_FILE && p.FileProgressPercentage == 100 && p.DownloadSpeed > 0);
            Assert.Equal("Game_Data", updater.FindDataDirectory());

            // Emptying the queue leaves only the second run's downloads in it.
            while (fetched.TryDequeue(out _)) { }
            package["Game_Data/level one.assets"] = Encoding.UTF8.GetBytes("level 2");
            // A null progress is allowed because Updater reports through ?.
            await updater.Run(null);

            // Only the changed file is fetched again. "level 2" is 7 bytes against the listed 5,
            // so the size check alone marks it stale, while the other two files pass both the size
            // and the MD5 check.
            Assert.Equal(new[] { "Game_Data/level one.assets" }, fetched.ToArray());
            Assert.Equal("level 2", File.ReadAllText(Path.Combine(saveDir, "Game_Data", "level one.assets")));
        }

        [Fact]
        public async Task AFileTheServerLacksThrows()
        {
            listMissing = true;
            var updater = new Updater("art", server.Url + "/packages/1.0", saveDir);
            // missing.bin is absent locally, so it is stale. Its 404 makes Download throw after
            // the files listed before it have been fetched.
            await Assert.ThrowsAsync<HttpRequestException>(() => updater.Run(null));
        }
    }

    public class ServiceApiTests
    {
        [Fact]
        public async Task ReadsTheSettingAndTheCourseList()
        {
            string query = null;
            using (var server = new TestServer(c =>
            {
                if (c.Request.Url.AbsolutePath == "/lms_api/setting")
                {
                    TestServer.Reply(c, 200, "{\"LoginType\":\"qrcode\",\"Version\":\"2.1.0.0\",\"UpdateServer\":\"http://u/files\",\"DescriptionImageUrl\":\"http://u/d.png\",\"CustomParam\":{\"hospital\":\"north\"}}");
                }
                else if (c.Request.Url.AbsolutePath == "/lms_api/update/check")
                {
                    query = c.Request.QueryString["deviceId"];
                    // Category 1 deserializes as WesternMedicine, the second member of the enum.
                    TestServer.Reply(c, 200, "{\"UpdateServer\":\"http://u/packages/\",\"Courses\":[{\"CourseID\":4,\"Code\":\"C4\",\"Name\":\"Suture\",\"ProgramCode\":\"Suture\",\"Category\":1,\"CoverImage\":\"/c.png\",\"AppVersion\":\"a1\",\"FrameworkVersion\":\"f1\",\"ArtVersion\":\"\"}]}");
                }
                else
                {
                    TestServer.Reply(c, 500, "{\"Code\":2,\"Message\":\"down\"}");
                }
            }))
            {
                ServiceApi.ServerAddress = server.Address;
                var setting = await ServiceApi.LoadSetting();
                Assert.Equal("qrcode", setting.LoginType);
                Assert.Equal("2.1.0.0", setting.Version);
                Assert.Equal("http://u/files", setting.UpdateServer);
                Assert.Equal("http://u/d.png", setting.DescriptionImageUrl);
                Assert.Equal("north", setting.CustomParam["hospital"]);

                var list = await ServiceApi.FetchCourseList(9);
                // The device id arrives as the deviceId query value, as a string.
                Assert.Equal("9", query);
                Assert.Equal("http://u/packages/", list.UpdateServer);
                var course = Assert.Single(list.Courses);
                Assert.Equal(CourseCategory.WesternMedicine, course.Category);
                Assert.Equal(new object[] { 4, "C4", "Suture", "Suture", "/c.png", "a1", "f1", "" },
                    new object[] { course.CourseID, course.Code, course.Name, course.ProgramCode, course.CoverImage, course.AppVersion, course.FrameworkVersion, course.ArtVersion });

                // The prefix makes the request path /down/lms_api/setting, which falls through to
                // the 500 branch. GetString puts that status in the exception message.
                ServiceApi.ServerAddress = server.Address + "/down";
                var error = await Assert.ThrowsAsync<HttpRequestException>(() => ServiceApi.LoadSetting());
                Assert.Contains("500", error.Message);
            }
        }
    }
}
