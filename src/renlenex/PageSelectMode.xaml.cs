/*
 * Mode selection page for one course. It shows the course name and either three mode buttons or a
 * single Mode_4 button, and starts the course in the Unity process with a mode value built from
 * ViewModel.SoftwareMode and the chosen button. The starting view comes from
 * ViewModel.IsShowMoreMode, which also decides whether the switch button appears at all; the local
 * isShowHowMode flag then toggles between the two views. A successful launch hides the page, and
 * Unity3dExit, BackClick and Relogin tell the host about process exit, going back and logging out.
 */
using Common;
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace renlenex
{
    /// <summary>
    /// PageSelectMode.xaml 的交互逻辑
    /// </summary>
    public partial class PageSelectMode : Page
    {
        private MainWindow mainWindow;
        /// <summary>
        /// Local copy of IsShowMoreMode, set in the constructor: true shows only Mode_4, false
        /// shows Mode_1 to Mode_3.
        /// </summary>
        private bool isShowHowMode = false;
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public event EventHandler Unity3dExit;
        public event EventHandler BackClick;
        public event EventHandler Relogin;

        public Course Course { get; private set; }

        public PageSelectMode(MainWindow mainWindow, Course course)
        {
            this.mainWindow = mainWindow;
            this.Course = course;

            InitializeComponent();
            this.CourseName.Content = this.Course.Name;

            // Checked once at construction, so a password set later does not reveal the button on
            // this page.
            if (ViewModel.Instance.ConfigPassword.Length == 0)
            {
                this.CaseConfigButton.Visibility = Visibility.Hidden;
            }

            this.isShowHowMode = ViewModel.Instance.IsShowMoreMode;
            UpdateSwitchView();
        }

        ~PageSelectMode()
        {
        }

        private void ChildProcess_Exited(object sender, EventArgs e)
        {
            // Invoke raises Unity3dExit on this page's UI thread, whichever thread reports the
            // exit.
            this.Dispatcher.Invoke(new Action(() =>
            {
                Unity3dExit?.Invoke(this, EventArgs.Empty);
            }));
        }

        private void BootUnity3D(int mode, bool enableConfig)
        {
            logger.Info("BootUnity3D");

            // The page is hidden only when Run returns true; a false return leaves it showing and
            // reports nothing.
            if (Unity3dProcess.Instance.Run(Course, mode, enableConfig, 0, 0))
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.Visibility = Visibility.Hidden;
                }));
            }
        }

        // 示教
        private void Button_Click1(object sender, RoutedEventArgs e)
        {
            try
            {
                // SoftwareMode picks 1 or 2 and each button ORs in its own bit, so with
                // SoftwareMode true teaching sends 65, training 129 and exam 257, and with it
                // false 66, 130 and 258; exceptions are only logged.
                int mode = ViewModel.Instance.SoftwareMode ? 1 : 2;
                BootUnity3D(mode | 64, false);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        // 带教
        private void Button_Click2(object sender, RoutedEventArgs e)
        {
            try
            {
                int mode = ViewModel.Instance.SoftwareMode ? 1 : 2;
                BootUnity3D(mode | 128, false);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        // 考核
        private void Button_Click3(object sender, RoutedEventArgs e)
        {
            try
            {
                int mode = ViewModel.Instance.SoftwareMode ? 1 : 2;
                BootUnity3D(mode | 256, false);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        private void Button_Click4(object sender, RoutedEventArgs e)
        {
        }

        private void UpdateSwitchView()
        {
            if (isShowHowMode)
            {
                this.ButtonSwitch.Content = "切换至指导，训练，考试模式";
                this.ButtonSwitch.Width = 330;
                this.Mode_1.Visibility = Visibility.Collapsed;
                this.Mode_2.Visibility = Visibility.Collapsed;
                this.Mode_3.Visibility = Visibility.Collapsed;
                this.Mode_4.Visibility = Visibility.Visible;
            }
            else
            {
                this.ButtonSwitch.Content = "切换至示教/带教模式";
                this.ButtonSwitch.Width = 280;
                this.Mode_1.Visibility = Visibility.Visible;
                this.Mode_2.Visibility = Visibility.Visible;
                this.Mode_3.Visibility = Visibility.Visible;
                this.Mode_4.Visibility = Visibility.Collapsed;
            }

            // The switch button follows IsShowMoreMode, not isShowHowMode, so toggling never hides
            // it; when IsShowMoreMode is false the flag also starts false, and the three-mode view
            // shows with no way to switch.
            if (!ViewModel.Instance.IsShowMoreMode)
            {
                this.ButtonSwitch.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.ButtonSwitch.Visibility = Visibility.Visible;
            }
        }

        private void Button_ClickSwitch(object sender, RoutedEventArgs e)
        {
            this.isShowHowMode = !this.isShowHowMode;
            UpdateSwitchView();
        }

        private void Button_ClickGoBack(object sender, RoutedEventArgs e)
        {
            BackClick?.Invoke(this, EventArgs.Empty);
        }

        private void CaseConfigButton_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void Back()
        {
            mainWindow.Dispatcher.Invoke(new Action(() =>
            {
                BackClick?.Invoke(this, EventArgs.Empty);
            }));
        }

        private void Teach()
        {
            // These helpers go through mainWindow's dispatcher so they can be called from another
            // thread; the click handlers they call read neither sender nor args, so passing null
            // works.
            mainWindow.Dispatcher.Invoke(new Action(() =>
            {
                Button_Click1(null, null);
            }));
        }

        private void Train()
        {
            mainWindow.Dispatcher.Invoke(new Action(() =>
            {
                Button_Click2(null, null);
            }));
        }

        private void Examination()
        {
            mainWindow.Dispatcher.Invoke(new Action(() =>
            {
                Button_Click3(null, null);
            }));
        }

        private void ExitLogin()
        {
            logger.Debug("select mode ExitLogin");
            // The device is logged out before Relogin is raised.
            ViewModel.Instance.LogoutDevice();
            Relogin?.Invoke(this, EventArgs.Empty);
        }
    }
}
