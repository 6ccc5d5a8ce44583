/*
 * Login page that offers account, QR-code and offline sign-in. It shows one panel according to
 * ViewModel.Instance.LoginType and raises Ready once a session is usable. All state lives in the
 * shared ViewModel singleton, which the constructor binds as DataContext and resets first. Account
 * login, offline login and a successful QR-code poll all lead to ProcessLogSuccess, which sends
 * the machine's MAC address to ViewModel.Update and raises Ready only if that call succeeds. The
 * QR-code panel's button takes a separate path through LoginMultiplayer and raises Ready directly.
 */
using Common;
using Microsoft.Win32;
using System;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace renlenex
{
    /// <summary>
    /// PageLogin.xaml 的交互逻辑
    /// </summary>
    public partial class PageLogin : Page
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Raised after a successful login: ProcessLogSuccess raises it only after ViewModel.Update
        /// returns, while the QR-code button raises it straight after LoginMultiplayer.
        /// </summary>
        public event EventHandler Ready;
        public event EventHandler Exit;

        public PageLogin()
        {
            InitializeComponent();

            // bind the username and avatar
            DataContext = ViewModel.Instance;
            // PageSelectMode copies IsShowMoreMode when it is built and uses it to decide whether
            // its mode switch appears, so each new login page starts with it off; the account is
            // also cleared before the page is shown.
            ViewModel.Instance.IsShowMoreMode = false;
            ViewModel.Instance.ClearAccount();
        }

        ~PageLogin()
        {
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // Exactly one of the three panels is made visible for Account, QRCode and Offline; any
            // other LoginType value leaves the visibilities set in XAML.
            switch (ViewModel.Instance.LoginType)
            {
                case LoginType.Account:
                    LoginWithAccount.Visibility = Visibility.Visible;
                    LoginWithQRCode.Visibility = Visibility.Hidden;
                    LoginWithOffline.Visibility = Visibility.Hidden;
                    break;
                case LoginType.QRCode:
                    LoginWithAccount.Visibility = Visibility.Hidden;
                    LoginWithQRCode.Visibility = Visibility.Visible;
                    LoginWithOffline.Visibility = Visibility.Hidden;
                    break;
                case LoginType.Offline:
                    LoginWithAccount.Visibility = Visibility.Hidden;
                    LoginWithQRCode.Visibility = Visibility.Hidden;
                    LoginWithOffline.Visibility = Visibility.Visible;
                    break;
            }

            // For QR-code login the image is prepared first and the poll loop starts after it;
            // PollQRCodeLoginResult is async void, so OnInitialized returns without waiting for
            // it.
            if (ViewModel.Instance.LoginType == LoginType.QRCode)
            {
                ViewModel.Instance.PrepareQRCodeImage();
                PollQRCodeLoginResult();
            }
        }

        /// <summary>
        /// Polls once, then polls again one second after every non-OK result. A poll that throws,
        /// such as on a network failure, counts as non-OK. Only an OK result ends the loop and
        /// moves on to ProcessLogSuccess.
        /// </summary>
        private async void PollQRCodeLoginResult()
        {
            // Starting at WAIT_QRCODE_SCAN is what lets a thrown poll fall through to the retry
            // branch with a defined value.
            var result = AuthErrorCode.WAIT_QRCODE_SCAN;
            try
            {
                result = await ViewModel.Instance.PollQRCodeLoginResult();
            }
            catch (Exception ex)
            {
                logger.Warn("login_code_result 失败, message=" + ex.Message);
            }
            if (result == AuthErrorCode.OK)
            {
                await ProcessLogSuccess();
            }
            else
            {
                await Task.Delay(1000);
                PollQRCodeLoginResult();
            }
        }

        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            // The button stays disabled for the whole attempt; the early returns for empty fields
            // still pass through finally, which re-enables it.
            LoginButton.IsEnabled = false;
            try
            {
                string username = Username.Text;
                string password = Password.Password;

                // IsNullOrEmpty rejects only null or "", so a username made of spaces is still
                // sent to Login.
                if (string.IsNullOrEmpty(username))
                {
                    Toast.Info("请输入用户名");
                    return;
                }

                if (string.IsNullOrEmpty(password))
                {
                    Toast.Info("请输入密码");
                    return;
                }

                // Known codes get specific toasts, any other code is shown by its enum name, and a
                // thrown exception is reported as a network error with its message.
                AuthErrorCode code = await ViewModel.Instance.Login(username, password);
                switch (code)
                {
                    case AuthErrorCode.OK: {
                            await ProcessLogSuccess();
                            break;
                        }
                    case AuthErrorCode.USER_NOT_EXIST: {
                            Toast.Info("登录失败, 帐号不存在");
                            break;
                        }
                    case AuthErrorCode.PASSWORD_MISMATCH: {
                            Toast.Info("登录失败, 密码错误");
                            break;
                        }
                    default: {
                            Toast.Info("发生错误,错误码:" + code.ToString());
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Toast.Info("登录失败, 网络异常:" + ex.Message);
            }
            finally
            {
                LoginButton.IsEnabled = true;
            }
        }

        private async Task ProcessLogSuccess()
        {
            // The MAC is read before calling Update; it is "unknown" if the WMI query fails and
            // empty if no adapter is IP-enabled.
            var macAddress = GetMacAddress();
            try
            {
                // If Update throws, the error is shown as a toast and Ready is not raised, so the
                // user stays on this page and can try again.
                await ViewModel.Instance.Update(macAddress);
                Ready?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Toast.Info("获取课程列表失败:" + ex.Message);
            }
        }

        public static string GetMacAddress()
        {
            try
            {
                string macAddress = string.Empty;
                System.Management.ManagementClass mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
                System.Management.ManagementObjectCollection moc = mc.GetInstances();
                // Every adapter is visited and each IP-enabled one overwrites macAddress, so with
                // two enabled adapters the later one in the collection wins.
                foreach (System.Management.ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] == true)
                        macAddress = mo["MacAddress"].ToString();
                }
                return macAddress;
            }
            catch
            {
                // Any failure, including an IPEnabled value of null that the bool cast cannot
                // unbox, makes the whole result "unknown" rather than skipping just that adapter.
                return "unknown";
            }
        }

        private async void ButtonLoginOffline_Click(object sender, RoutedEventArgs e)
        {
            string username = OfflineUsername.Text;

            if (string.IsNullOrEmpty(username))
            {
                Toast.Info("请输入用户名");
                return;
            }

            // The second argument is 3 * 3600 = 10800. The course list is then fetched as after the
            // other logins, and Ready follows it.
            ViewModel.Instance.LoginOffline(username, 3 * 3600);
            await ProcessLogSuccess();
        }

        private async void ButtonLoginQRCode_Click(object sender, RoutedEventArgs e)
        {
            // With an empty Users list the click does nothing and shows no toast.
            if (ViewModel.Instance.Users.Count == 0)
                return;

            try
            {
                // Unlike the other logins, this path does not call ProcessLogSuccess, so the MAC
                // lookup and ViewModel.Update are skipped before Ready.
                var code = await ViewModel.Instance.LoginMultiplayer();
                if (code == Proto.ErrorCode.Ok)
                {
                    Ready?.Invoke(this, EventArgs.Empty);
                }
                else
                {
                    Toast.Info("登录失败,错误码:" + code.ToString());
                }
            }
            catch (Exception)
            {
                // Any exception from LoginMultiplayer, whatever its cause, shows the same message
                // about one user being logged in on several devices.
                Toast.Info("同一用户不能同时登录多个设备");
            }
        }

        private void Username_GotFocus(object sender, RoutedEventArgs e)
        {
        }
        private void Username_LostFocus(object sender, RoutedEventArgs e)
        {

        }
        private void Password_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        private void Password_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        private void Username_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        private void Password_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        private void ShutdownButton_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Util.ExitApp();
        }

        private void Grid_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        private void AvatarDelete_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The delete image sits in the user's item template, so its DataContext is that user.
            if (((FrameworkElement)sender).DataContext is UserInfo user)
            {
                ViewModel.Instance.RemoveUser(user.UID);
            }
        }

        private void Forget_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RetrivalPasswordDialog.Open();
        }
    }
}
