/*
 * Keeps the application-wide state as a singleton view model. This covers settings from app config
 * and address.txt, settings loaded from the server, the course list and the logged-in users.
 * ServerAddress set by ParseConfigure is passed to ServiceApi by LoadSetting before Update fetches
 * the courses, and FindCourse relies on the Courses set by Update. Every login path goes through
 * AddUser, which keys users by UID. The first user's token is used for requests and is cached in
 * the current user's registry for LogoutDevice. The Block* display properties are computed from
 * Users.Count and refreshed whenever that count changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Configuration;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Newtonsoft.Json;
using log4net;

namespace renlenex
{
    class ViewModel : INotifyPropertyChanged
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The user count at which the display switches from the QR-code title block to the full
        /// title block.
        /// </summary>
        private static readonly int MULTIPLE_USER_COUNT = 6;

        /// <summary>
        /// Created eagerly, and the private constructor prevents any other instance.
        /// </summary>
        public static ViewModel Instance { get; } = new ViewModel();

        public string LocalBaseDirectory { get; private set; } = "";

        public string LatestVersion { get; set; } = string.Empty;

        public string AppVersion { get; private set; } = string.Empty;

        public string UpdateServer { get; set; }

        public bool ConfigReady { get; private set; }

        public int AutoCloseDelay { get; private set; }

        public int AutoLogoutDelay { get; private set; }

        public int OfflineTrainSeconds { get; private set; }

        public int RoomID { get; set; }

        public int DeviceID { get; set; }

        public bool TestMode { get; set; }

        public ushort ControllScreenY { get; private set; }

        public ushort ControllFanY { get; private set; }

        public ushort ControllFanY2 { get; private set; }

        /// <summary>
        /// Defaults to true; a configured SoftwareMode turns it off unless the value is exactly
        /// "1".
        /// </summary>
        public bool SoftwareMode { get; private set; } = true;

        public bool DebugMode { get; private set; }

        /// <summary>
        /// Starts as Account. ParseConfigure can change it, and LoadSetting can change it again
        /// from the server setting.
        /// </summary>
        public Common.LoginType LoginType { get; private set; } = Common.LoginType.Account;

        public string ConfigPassword { get; private set; } = "";

        public string ServerAddress { get; set; } 

        public string DownloadServerAddress { get; set; }

        public string ResourceServerAddress { get; set; }

        public Common.Course[] Courses { get; private set; } 

        public string ReportUrl { get; private set; } = "";

        public string DescriptionImageUrl { get; set; } 

        public string DeviceImage { get; private set; }

        public Dictionary<string, object> CustomParam { get; private set; }
        
        public bool IsShowMoreMode { get; set; }

        public bool IsTeaching { get; set; }

        public Common.CourseCategory CourseCategoryFilter { get; set; }

        public int ReserveType { get; set; } = 1;

        /// <summary>
        /// Users[0] is the primary user, whose token and UID are used by Token and by
        /// UpdateRemainSeconds().
        /// </summary>
        public ObservableCollection<Common.UserInfo> Users { get; private set; } = new ObservableCollection<Common.UserInfo>();

        /// <summary>
        /// Returns 0 with no users, 85 for one to five users and 170 for six or more; for example,
        /// three users give 85 and seven give 170.
        /// </summary>
        public int BlockUserAvatarHeight
        {
            get
            {
                if (Users.Count == 0)
                {
                    return 0;
                }
                if (Users.Count <= 5)
                {
                    return 85;
                }
                return 170;
            }
        }

        public Visibility BlockLoginButtonVisiblity
        {
            get
            {
                if (Users.Count <= 0)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Complements BlockTitleFull: with five users this one is visible and the full title is
        /// collapsed, and from six users on they swap.
        /// </summary>
        public Visibility BlockTitleQRCode
        {
            get
            {
                if (Users.Count >= MULTIPLE_USER_COUNT)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility BlockTitleFull
        {
            get
            {
                if (Users.Count < MULTIPLE_USER_COUNT)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public string Token
        {
            get
            {
                if (Users.Count <= 0)
                {
                    return "";
                }
                return Users[0].Token;
            }
        }

        /// <summary>
        /// Returns whole seconds since the Unix epoch, the same unit as FinishTimestamp.
        /// </summary>
        public static long NowTimestamp()
        {
            return DateTimeOffset.Now.ToUnixTimeSeconds();
        }

        /// <summary>
        /// Takes the latest FinishTimestamp across all users. A maximum of 0 means no user has a
        /// deadline, so the result is false. For example, with deadlines 1000 and 1500, a current
        /// time of 1600 gives true and 1200 gives false.
        /// </summary>
        public bool IsReserveTimeout()
        {
            if (Users.Count == 0)
            {
                return false;
            }
            long max = 0;
            foreach (var user in Users)
            {
                if (user.FinishTimestamp > max)
                {
                    max = user.FinishTimestamp;
                }
            }
            var now = NowTimestamp();
            return max > 0 && max < now;
        }

        /// <summary>
        /// Points HttpUtil.Token at the incoming user's token even when that user replaces an
        /// existing one. A matching UID replaces the entry in place and skips the notification,
        /// because the count is unchanged; a new UID is appended and the notification is raised.
        /// </summary>
        private void AddUser(Common.UserInfo user)
        {
            HttpUtil.Token = user.Token;
            for (var i=0; i<Users.Count; i++)
            {
                if (user.UID == Users[i].UID)
                {
                    Users[i] = user;
                    return;
                }
            }
            Users.Add(user);
            NotifyUsersChanged();
        }

        public ObservableCollection<String> Versions { get; private set; }

        private String _selectedVersion;
        public string SelectedVersion
        {
            get
            {
                return _selectedVersion;
            }
            set
            {
                _selectedVersion = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectedVersion"));
            }
        }

        /// <summary>
        /// LocalBaseDirectory becomes the folder of the running executable, which ParseConfigure
        /// uses to find address.txt.
        /// </summary>
        private ViewModel()
        {
            this.Versions = new ObservableCollection<string>();
            if (string.IsNullOrEmpty(LocalBaseDirectory))
            {
                LocalBaseDirectory = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
            }
            AppVersion = Application.ResourceAssembly.GetName().Version.ToString();
        }

        private string _courseCode;
        public string CourseCode
        {
            get
            {
                return _courseCode;
            }
            set
            {
                _courseCode = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CourseCode"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Removes only the first user with the given UID and raises the notification. An unknown
        /// UID leaves everything unchanged.
        /// </summary>
        internal void RemoveUser(uint uid)
        {
            for (var i=0; i<Users.Count; i++)
            {
                if (Users[i].UID == uid)
                {
                    Users.RemoveAt(i);
                    NotifyUsersChanged();
                    return;
                }
            }
        }

        /// <summary>
        /// Resets RoomID and DeviceID to 0 and then reads each setting. A missing key keeps its
        /// default, while a numeric key that is present but not a number makes the parse throw.
        /// ConfigReady is set last, so it turns true only when the whole parse has succeeded.
        /// </summary>
        public void ParseConfigure()
        {
            // 读取程序集配置文件
            logger.Info("app config parse start...");
            NameValueCollection config = ConfigurationManager.AppSettings;

            RoomID = 0;
            DeviceID = 0;

            ServerAddress = config["ServerAddress"];
            // A non-empty address.txt beside the executable overrides the configured
            // ServerAddress, with surrounding whitespace trimmed.
            var addressFilepath = Path.Combine(this.LocalBaseDirectory, "address.txt");
            if (File.Exists(addressFilepath))
            {
                ServerAddress = File.ReadAllText(addressFilepath).Trim();
            }

            // Each of the three delays falls back to 1800 when its key is absent.
            AutoCloseDelay = config["AutoCloseDelay"] == null ? 1800 : int.Parse(config.Get("AutoCloseDelay"));
            AutoLogoutDelay = config["AutoLogoutDelay"] == null ? 1800 : int.Parse(config.Get("AutoLogoutDelay"));
            OfflineTrainSeconds = config["OfflineTrainSeconds"] == null ? 1800 : int.Parse(config.Get("OfflineTrainSeconds"));

            if (config["ControllScreenY"] != null)
            {
                ControllScreenY = ushort.Parse(config["ControllScreenY"]);
            }
            if (config["ControllFanY"] != null)
            {
                ControllFanY = ushort.Parse(config["ControllFanY"]);
            }
            if (config["ControllFanY2"] != null)
            {
                ControllFanY2 = ushort.Parse(config["ControllFanY2"]);
            }
            if (config["ConfigPassword"] != null)
            {
                ConfigPassword = config.Get("ConfigPassword");
            }
            if (config["SoftwareMode"] != null)
            {
                SoftwareMode = config["SoftwareMode"].Equals("1");
            }
            if (config["LoginType"] != null)
            {
                // Matching ignores case, so "QRCode" and "qrcode" both select QRCode; any
                // unrecognized value falls back to Account.
                switch (config["LoginType"].ToLower())
                {
                    case "account":
                        LoginType = Common.LoginType.Account;
                        break;
                    case "qrcode":
                        LoginType = Common.LoginType.QRCode;
                        break;
                    case "offline":
                        LoginType = Common.LoginType.Offline;
                        break;
                    case "offline-nologin":
                        LoginType = Common.LoginType.OfflineNologin;
                        break;
                    default:
                        LoginType = Common.LoginType.Account;
                        break;
                }
            }
            // Only the exact value "1" enables debug mode; any other value, or no value, disables
            // it.
            if (config["debug"] != null && config["debug"].Equals("1"))
            {
                DebugMode = true;
            }
            else
            {
                DebugMode = false;
            }
            // An empty ReportUrl is treated the same as a missing one and keeps the default.
            if (config["ReportUrl"] != null && config["ReportUrl"] != "")
            {
                ReportUrl = config["ReportUrl"];
            }

            logger.Info("app config parse end...");
            ConfigReady = true;
        }

        /// <summary>
        /// Passes ServerAddress to ServiceApi, so this must run before Update. Only the server
        /// values "qrcode" and "account" override LoginType, so a configured offline mode stays
        /// unless the server names one of those two. An empty server version falls back to this
        /// assembly's own version.
        /// </summary>
        public async Task LoadSetting()
        {
            Common.ServiceApi.ServerAddress = this.ServerAddress;
            var setting = await Common.ServiceApi.LoadSetting();
            switch(setting.LoginType)
            {
                case "qrcode":
                    LoginType = Common.LoginType.QRCode;
                    break;
                case "account":
                    LoginType = Common.LoginType.Account;
                    break;
            }
            LatestVersion = setting.Version;
            if (string.IsNullOrEmpty(LatestVersion))
            {
                LatestVersion = Application.ResourceAssembly.GetName().Version.ToString();
            }
            UpdateServer = setting.UpdateServer;
            DescriptionImageUrl = setting.DescriptionImageUrl;
            CustomParam = setting.CustomParam;
        }

        public async Task Update(string macAddress)
        {
            var loaded = false;
            while (!loaded)
            {
                try
                {
                    var result  = await Common.ServiceApi.FetchCourseList(this.DeviceID);
                    this.Courses = result.Courses;
                    var uri = new Uri(result.UpdateServer);
                    ResourceServerAddress = uri.Scheme + "://" + uri.Host + ":" + uri.Port + "/lms_api";
                    DownloadServerAddress = uri.ToString();
                    loaded = true;
                }
                catch (Exception e)
                {
                    logger.Warn("update/check 失败, message=" + e.Message);
                    await Task.Delay(TimeSpan.FromSeconds(3));
                }
            }
        }

        private string qrCodeKey;
        /// <summary>
        /// Creates a fresh 32-hex-digit key, which uses the Guid "N" format, and embeds it in the
        /// image URL. PollQRCodeLoginResult sends the same key, so this must be called before
        /// polling.
        /// </summary>
        public void PrepareQRCodeImage()
        {
            qrCodeKey = System.Guid.NewGuid().ToString("N");
            DeviceImage = "http://" + this.ServerAddress + "/auth/wechat/getUnlimitedQRCode?code=" + qrCodeKey;
        }

        /// <summary>
        /// The API token is attached only once at least one user is logged in.
        /// </summary>
        private Proto.ProtobufRequest GetRequest()
        {
            var request = new Proto.ProtobufRequest
            {
                ServiceEndPoint = "http://" + this.ServerAddress + "/lms_api"
            };
            if (!string.IsNullOrEmpty(Token))
            {
                request.ApiToken = Token;
            }
            return request;
        }

        /// <summary>
        /// Business errors come back as an AuthErrorCode, while other exceptions propagate to the
        /// caller. On success the user gets a local 3 hour (10800 second) session. The registry
        /// then stores the Token property, which is the first user's token, so with several users
        /// the cached token stays the first one's.
        /// </summary>
        public async Task<AuthErrorCode> Login(string username, string password)
        {
            var url = "http://" + ServerAddress + "/auth/user/login-with-account";
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                { "username", username },
                { "password", password }
            };
            Common.UserInfo user;
            try
            {
                user = await HttpUtil.Post<Common.UserInfo>(url, values);
            }
            catch (BussinessError e)
            {
                return (AuthErrorCode)e.Code;
            }
            catch (Exception e)
            {
                throw e;
            }
            user.RemainSeconds = 3600 * 3;
            user.FinishTimestamp = NowTimestamp() + 3600 * 3;
            AddUser(user);
            var key = GetRegistryKey();
            key.SetValue("Token", Token);
            return AuthErrorCode.OK;
        }

        /// <summary>
        /// Works the same way as Login, but identifies the pending login by the key from
        /// PrepareQRCodeImage instead of by credentials.
        /// </summary>
        public async Task<AuthErrorCode> PollQRCodeLoginResult()
        {
            var url = "http://" + ServerAddress + "/auth/wechat/login_code_result";
            Common.UserInfo user;
            try
            {
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("code", qrCodeKey);
                user = await HttpUtil.Get<Common.UserInfo>(url, nvc);
            }
            catch (BussinessError e)
            {
                return (AuthErrorCode)e.Code;
            }
            catch (Exception e)
            {
                throw e;
            }
            user.RemainSeconds = 3600 * 3;
            user.FinishTimestamp = NowTimestamp() + 3600 * 3;
            AddUser(user);
            var key = GetRegistryKey();
            key.SetValue("Token", Token);
            return AuthErrorCode.OK;
        }

        /// <summary>
        /// Sends the UID of every current user, cast to int, together with the device ID as a
        /// string. The server's error code is returned, and transport exceptions propagate to the
        /// caller.
        /// </summary>
        public async Task<Proto.ErrorCode> LoginMultiplayer()
        {
            var request = new Proto.AuthMultiLoginTCReq
            {
                DeviceID = this.DeviceID.ToString()
            };
            foreach (var user in Users)
            {
                request.Uids.Add((int)user.UID);
            }
            var result = await GetRequest().DoRequest<Proto.AuthLoginResp>("AuthService", "multiplayerLoginTC", Proto.AuthLoginResp.Parser, request);
            return result.Code;
        }

        /// <summary>
        /// A non-positive remainingTime leaves FinishTimestamp at 0, which IsReserveTimeout treats
        /// as having no deadline; for example, 10800 at time T ends at T+10800. No token is set,
        /// and nothing is written to the registry.
        /// </summary>
        public void LoginOffline(string username, long remainingTime)
        {
            long finishTimestamp = 0;
            
            if(remainingTime > 0)
            {
                finishTimestamp = remainingTime + NowTimestamp();
            }

            var user = new Common.UserInfo
            {
                Username = username,
                Nickname = username,
                RemainSeconds = (uint)remainingTime,
                FinishTimestamp = finishTimestamp
            };
            AddUser(user);
        }

        /// <summary>
        /// An empty nickname falls back to the username, and an empty avatar falls back to a
        /// bundled icon. Unlike Login, the registry stores the token passed in here, not
        /// Users[0]'s.
        /// </summary>
        public void SetLogin(uint uid, string username, string token, string avatarURL, string nickname, 
            uint reserveID, uint remainSeconds, long finishTimestamp)
        {
            if (string.IsNullOrEmpty(nickname))
            {
                nickname = username;
            }
            if (string.IsNullOrEmpty(avatarURL))
            {
                avatarURL = "Image/icon_user.png";
            }
            var user = new Common.UserInfo
            {
                UID = uid,
                Username = username,
                Token = token,
                AvatarURL = avatarURL,
                Nickname = nickname,
                ReserveID = reserveID,
                RemainSeconds = remainSeconds,
                FinishTimestamp = finishTimestamp
            };
            AddUser(user);
            var key = GetRegistryKey();
            key.SetValue("Token", token);
        }

        /// <summary>
        /// CreateSubKey opens the key under the current user, creating it first if it does not
        /// exist.
        /// </summary>
        private Microsoft.Win32.RegistryKey GetRegistryKey()
        {
            return Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Renbevik\\Loader\\UserCache");
        }

        internal void ClearAccount()
        {
            Users.Clear();
            NotifyUsersChanged();
        }

        /// <summary>The Block* properties follow Users.Count.</summary>
        private void NotifyUsersChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("BlockTitleFull"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("BlockTitleQRCode"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("BlockLoginButtonVisiblity"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("BlockUserAvatarHeight"));
        }

        /// <summary>
        /// Uses the first user's token, or the token cached in the registry when none is logged in;
        /// if neither exists, it returns without a request. The cached token is deleted only after
        /// the server reports Ok. Failures are logged and not thrown, and because the method is
        /// async void, callers cannot await it.
        /// </summary>
        public async void LogoutDevice()
        {
            var request = new Proto.IDReq
            {
                Id = DeviceID
            };
            var token = Token;

            if(string.IsNullOrEmpty(token))
            {
                // 登录成功前的错误可导致token为null,但此时实际已经顶走原来帐号，
                // 所以需要取出之前可能的token来使得退出成功
                token = (string)GetRegistryKey().GetValue("Token");
                if(string.IsNullOrEmpty(token))
                {
                    return;
                }
            }

            var requester = new Proto.ProtobufRequest
            {
                ServiceEndPoint = "http://" + this.ServerAddress + "/lms_api"
            };
            requester.ApiToken = token;
            try
            {
                var result = await requester.DoRequest<Proto.Resp>("AuthService", "deviceLogout", Proto.Resp.Parser, request);
                if (result.Code != Proto.ErrorCode.Ok)
                {
                    logger.Error("登出失败: ec=" + result.Code);
                }
                else
                {
                    logger.Info("执行设备登出:" + DeviceID);
                    GetRegistryKey().DeleteValue("Token");
                }
            }
            catch(Exception e)
            {
                logger.Error("登出失败: exception=" + e.Message);
            }
        }

        /// <summary>
        /// Changes the property of the existing entry rather than replacing it, so the
        /// ObservableCollection raises no change of its own.
        /// </summary>
        private void UpdateUserRemainSeconds(uint uid, uint seconds)
        {
            for (var i=0; i<Users.Count; i++)
            {
                if (Users[i].UID == uid)
                {
                    Users[i].RemainSeconds = seconds;
                    return;
                }
            }
        }

        /// <summary>
        /// Sends a blocking HTTP GET with the registry-cached token in the x-api-token header. Only
        /// a response code of 0 updates that user's remaining seconds from the data field; other
        /// codes, and any exception, leave the value unchanged.
        /// </summary>
        public void UpdateRemainSeconds(uint userid)
        {
            string token = (string)GetRegistryKey().GetValue("Token");
            string url = String.Format("http://{0}/lms_api/getDeviceOverSeconds?uid={1}&deviceId={2}", this.ServerAddress, userid, this.DeviceID);
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Headers.Add("x-api-token: " + token);
                using (WebResponse response = request.GetResponse())
                {
                    string responseString = new StreamReader(response.GetResponseStream(), Encoding.UTF8).ReadToEnd();
                    logger.Info("UpdateRemainSeconds: " + responseString);
                    var parsed = JsonConvert.DeserializeObject<DataResponse>(responseString);
                    if (parsed.code == 0)
                    {
                        this.UpdateUserRemainSeconds(userid, parsed.data);
                    }
                    return;
                }
            }
            catch(Exception ex)
            {
                logger.Warn("UpdateRemainSeconds 失败, message=" + ex.Message);
            }
        }

        /// <summary>
        /// Refreshes the first user, so Users must hold at least one entry.
        /// </summary>
        public void UpdateRemainSeconds()
        {
            UpdateRemainSeconds(Users[0].UID);
        }

        /// <summary>
        /// Searches Courses in order and returns the first matching ID, or null if none matches;
        /// Courses must already be loaded by Update.
        /// </summary>
        public Common.Course FindCourse(int courseID)
        {
            foreach (var course in this.Courses)
            {
                if(course.CourseID == courseID)
                {
                    return course;
                }
            }
            return null;
        }

        /// <summary>
        /// Posts the phone number and ignores the response body, so any error from HttpUtil.Post
        /// reaches the caller.
        /// </summary>
        public async Task RetrivalCaptcha(string phoneNumber)
        {
            var url = "http://" + ServerAddress + "/auth/captcha/retrival";
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                { "phoneNumber", phoneNumber },
            };
            await HttpUtil.Post(url, values);
        }
    }
}
