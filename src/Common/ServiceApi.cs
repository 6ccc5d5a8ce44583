using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Common
{
    /// <summary>The launcher's settings, as the server's lms_api/setting gives them.</summary>
    public class Setting
    {
        /// <summary>"account" or "qrcode".</summary>
        public string LoginType { get; set; }
        /// <summary>The newest launcher version; empty for the running one.</summary>
        public string Version { get; set; }
        /// <summary>Where the launcher's own update packages lie (fenmetia/{version}.zip).</summary>
        public string UpdateServer { get; set; }
        public string DescriptionImageUrl { get; set; }
        public Dictionary<string, object> CustomParam { get; set; }
    }

    /// <summary>The courses of this device, as the server's lms_api/update/check gives them.</summary>
    public class CourseList
    {
        public Course[] Courses { get; set; }
        /// <summary>The base address of the course packages; a package version is appended to it.</summary>
        public string UpdateServer { get; set; }
    }

    /// <summary>The training server's JSON calls.</summary>
    public static class ServiceApi
    {
        internal static readonly HttpClient Client = new HttpClient();

        /// <summary>host:port of the training server.</summary>
        public static string ServerAddress { get; set; }

        public static Task<Setting> LoadSetting()
        {
            return Get<Setting>($"http://{ServerAddress}/lms_api/setting");
        }

        public static Task<CourseList> FetchCourseList(int deviceId)
        {
            return Get<CourseList>($"http://{ServerAddress}/lms_api/update/check?deviceId={deviceId}");
        }

        private static async Task<T> Get<T>(string url)
        {
            return JsonConvert.DeserializeObject<T>(await GetString(url));
        }

        /// <summary>The body of a GET; an answer other than 200 throws with its status and body.</summary>
        internal static async Task<string> GetString(string url)
        {
            using (var response = await Client.GetAsync(url))
            {
                var body = await response.Content.ReadAsStringAsync();
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new HttpRequestException($"{url}: {(int)response.StatusCode} {body}");
                }
                return body;
            }
        }
    }
}
