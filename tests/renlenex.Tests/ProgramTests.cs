/*
 * Tests Patcher, the launcher's self-update, and the form POST and query GET of HttpUtil, each
 * against a TestServer handler. As asserted here, Patcher fetches fenmetia/{version}.zip once and,
 * when applied, replaces the program while keeping the old one as a .delete file. HttpUtil parses
 * a successful answer into its type and turns a failing answer's JSON Code and Message into a
 * BussinessError.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Common;
using Xunit;

namespace renlenex.Tests
{
    public class PatcherTests : IDisposable
    {
        private readonly string localDir = Path.Combine(Path.GetTempPath(), "patcher-" + Guid.NewGuid().ToString("N"));

        public PatcherTests()
        {
            // The folder is created up front because the test writes the old program into it
            // before Patcher runs.
            Directory.CreateDirectory(localDir);
        }

        public void Dispose()
        {
            Directory.Delete(localDir, true);
        }

        private static byte[] Zip(string version, string name, string text)
        {
            var memory = new MemoryStream();
            using (var archive = new ZipArchive(memory, ZipArchiveMode.Create, true))
            using (var writer = new StreamWriter(archive.CreateEntry(version + "/" + name).Open()))
            {
                writer.Write(text);
            }
            return memory.ToArray();
        }

        [Fact]
        public async Task DownloadsAndAppliesTheVersionZipOnce()
        {
            var requests = new List<string>();
            var zip = Zip("2.0.0.0", "renlenex.exe", "new program");
            using (var server = new TestServer(c =>
            {
                lock (requests) requests.Add(c.Request.Url.AbsolutePath);
                // Every path gets the same zip, and requests records which paths were asked for.
                TestServer.Reply(c, 200, zip);
            }))
            {
                File.WriteAllText(Path.Combine(localDir, "renlenex.exe"), "old program");
                var progress = new Collect<PatcherProgress>();
                var patcher = new Patcher(localDir, server.Url + "/files", new Version(2, 0, 0, 0));

                await patcher.Update(progress);
                patcher.ApplyPatch();

                Assert.Equal(new[] { "/files/fenmetia/2.0.0.0.zip" }, requests);
                Assert.Contains(progress.Items, p => p.ProgressPercentage == 100);
                Assert.Equal("new program", File.ReadAllText(Path.Combine(localDir, "renlenex.exe")));
                // The previous program is kept beside the new one under a .delete suffix.
                Assert.Equal("old program", File.ReadAllText(Path.Combine(localDir, "renlenex.exe.delete")));

                // A fresh Patcher for the same version makes no further request. What it finds in
                // localDir alone is enough to skip the download.
                await new Patcher(localDir, server.Url + "/files", new Version(2, 0, 0, 0)).Update(progress);
                Assert.Single(requests);
            }
        }
    }

    public class HttpUtilTests
    {
        [Fact]
        public async Task PostParsesTheAnswerOrThrowsTheServersCode()
        {
            string form = null;
            using (var server = new TestServer(c =>
            {
                form = new StreamReader(c.Request.InputStream).ReadToEnd();
                if (form.Contains("password=right"))
                    TestServer.Reply(c, 200, "{\"UID\":7,\"Username\":\"li\",\"Token\":\"t7\"}");
                else
                    TestServer.Reply(c, 400, "{\"Code\":202,\"Message\":\"wrong password\"}");
            }))
            {
                var user = await HttpUtil.Post<UserInfo>(server.Url + "/auth/user/login-with-account",
                    new Dictionary<string, string> { { "username", "li" }, { "password", "right" } });
                // The form is URL-encoded in the dictionary's order.
                Assert.Equal("username=li&password=right", form);
                Assert.Equal(7u, user.UID);
                Assert.Equal("t7", user.Token);

                var error = await Assert.ThrowsAsync<BussinessError>(() => HttpUtil.Post<UserInfo>(server.Url + "/auth/user/login-with-account",
                    new Dictionary<string, string> { { "username", "li" }, { "password", "bad" } }));
                // The body's Code, here 202, becomes the error's Code and is read as
                // PASSWORD_MISMATCH. The body's Message becomes the exception's message.
                Assert.Equal(AuthErrorCode.PASSWORD_MISMATCH, (AuthErrorCode)error.Code);
                Assert.Equal("wrong password", error.Message);
            }
        }

        [Fact]
        public async Task GetSendsTheQueryAndThrowsUntilTheCodeIsScanned()
        {
            var codes = new List<string>();
            using (var server = new TestServer(c =>
            {
                lock (codes) codes.Add(c.Request.QueryString["code"]);
                // The first poll is answered with code 240 (waiting), and every later poll with
                // the user.
                if (codes.Count > 1)
                    TestServer.Reply(c, 200, "{\"UID\":9,\"Username\":\"wang\",\"Token\":\"t9\"}");
                else
                    TestServer.Reply(c, 400, "{\"Code\":240,\"Message\":\"waiting\"}");
            }))
            {
                var url = server.Url + "/auth/wechat/login_code_result";
                var query = new NameValueCollection { { "code", "k1" } };

                var error = await Assert.ThrowsAsync<BussinessError>(() => HttpUtil.Get<UserInfo>(url, query));
                // Code 240 is read as WAIT_QRCODE_SCAN, so a caller polling this endpoint sees an
                // exception until the code is scanned.
                Assert.Equal(AuthErrorCode.WAIT_QRCODE_SCAN, (AuthErrorCode)error.Code);
                var user = await HttpUtil.Get<UserInfo>(url, query);

                // Both polls sent the same code query value.
                Assert.Equal(new[] { "k1", "k1" }, codes);
                Assert.Equal(9u, user.UID);
                Assert.Equal("t9", user.Token);
            }
        }

        [Fact]
        public async Task PostWithoutAnswerSendsTheFormAndThrowsOnError()
        {
            var forms = new List<string>();
            using (var server = new TestServer(c =>
            {
                var form = new StreamReader(c.Request.InputStream).ReadToEnd();
                lock (forms) forms.Add(form);
                if (form == "phoneNumber=13800000000")
                    TestServer.Reply(c, 200, "");
                else
                    TestServer.Reply(c, 404, "{\"Code\":200,\"Message\":\"no such phone\"}");
            }))
            {
                var url = server.Url + "/auth/captcha/retrival";
                await HttpUtil.Post(url, new Dictionary<string, string> { { "phoneNumber", "13800000000" } });

                var error = await Assert.ThrowsAsync<BussinessError>(() =>
                    HttpUtil.Post(url, new Dictionary<string, string> { { "phoneNumber", "139" } }));
                Assert.Equal(new[] { "phoneNumber=13800000000", "phoneNumber=139" }, forms);
                // The error comes from the body's Code, 200, read as USER_NOT_EXIST, not from the
                // 404 status.
                Assert.Equal(AuthErrorCode.USER_NOT_EXIST, (AuthErrorCode)error.Code);
                Assert.Equal("no such phone", error.Message);
            }
        }
    }
}
