/*
 * Drives navigation between the pages shown in PageFrame. Each Goto method builds a new page,
 * attaches MainWindow handlers to that page's events and installs it. The flow runs from loading,
 * through login or an offline automatic login, to category, course, update and mode selection, and
 * the back and relogin events return to earlier pages. Shared state lives in the ViewModel
 * singleton, which is also the window's data context. When the external Unity3d process exits, the
 * window either returns to the course list or, if no users remain, clears the session and starts
 * again at loading.
 */
using System;
using System.Management;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using log4net;

namespace renlenex
{
    /// <summary>
    /// Carries a pointer position as a pair of double coordinates.
    /// </summary>
    public class MouseHookEventArgs
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public partial class MainWindow : Window
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public MainWindow()
        {
            InitializeComponent();

            this.DataContext = ViewModel.Instance;

            // This subscription is made once, for the whole life of the window, before the first
            // page is shown.
            Unity3dProcess.Instance.Exit += Unity3dProcess_Exit;
            this.GotoLoading();
        }

        private void Unity3dProcess_Exit(object sender, EventArgs e)
        {
            // Dispatcher.Invoke runs the navigation on the UI thread whichever thread raises Exit,
            // and it blocks the caller until that navigation is done.
            this.Dispatcher.Invoke(new Action(() =>
            {
                PageSelectMode_Unity3dExit(sender, e);
            }));
        }

        /// <summary>
        /// Covers the primary screen at a fixed size. WindowState is set to Normal first because a
        /// maximized or minimized window does not apply the Left, Top, Width and Height values.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Left = 0;
            Top = 0;
            WindowState = WindowState.Normal;
            Width = SystemParameters.PrimaryScreenWidth;
            Height = SystemParameters.PrimaryScreenHeight;
            ResizeMode = ResizeMode.NoResize;
        }

        /// <summary>
        /// Logs the window width next to the primary, maximized-primary and virtual screen widths
        /// at debug level, tagged with the given prefix.
        /// </summary>
        private void LogSystemInfo(string prefix)
        {
            logger.Debug(string.Format("{0} Width={1} PrimaryScreenWidth={2} MaxPrimaryScreenWidth={3} virtualScreenWidth={4}",
                prefix, Width, SystemParameters.PrimaryScreenWidth, SystemParameters.MaximizedPrimaryScreenWidth, SystemParameters.VirtualScreenWidth));
        }

        public void HidePopover()
        {
            ShowHowPopover.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// This is the entry point of navigation, and relogin and session clearing also lead back
        /// here. The toast is hidden first so no message from the previous page stays on screen.
        /// </summary>
        private void GotoLoading()
        {
            Toast.Hide();
            var page = new PageLoading(this);
            page.Ready += PageLoading_Ready;
            this.PageFrame.Content = page;
        }

        /// <summary>
        /// The offline path also calls this directly with null arguments, which is harmless because
        /// neither argument is read.
        /// </summary>
        private void PageLogin_Ready(object sender, EventArgs e)
        {
            Toast.Hide();
            GotoSelectCategory();
        }

        private void GotoSelectCategory()
        {
            var page = new PageSelectCategory();
            page.Relogin += PageSelectCategory_Relogin;
            page.Select += PageSelectCategory_Select;
            this.PageFrame.Content = page;

        }

        /// <summary>
        /// The chosen category is stored on the shared ViewModel before the course page is built.
        /// </summary>
        private void PageSelectCategory_Select(object sender, Common.CourseCategory category)
        {
            ViewModel.Instance.CourseCategoryFilter = category;
            GotoSelectCourse();
        }

        private void PageSelectCategory_Relogin(object sender, EventArgs e)
        {
            GotoLoading();
        }

        private void GotoSelectCourse()
        {
            var page = new PageSelectCourse(this);
            page.Relogin += PageSelectCourse_Relogin;
            page.Back += PageSelectCourse_Back;
            page.CourseClick += PageSelectCourse_CourseClick;
            this.PageFrame.Content = page;
        }

        private void PageSelectCourse_Back(object sender, EventArgs e)
        {
            GotoSelectCategory();
        }

        /// <summary>
        /// The clicked course is handed to the update page, whose Complete event passes it on to
        /// mode selection.
        /// </summary>
        private void PageSelectCourse_CourseClick(Common.Course course)
        {
            var page = new PageUpdate(course);
            page.Complete += PageUpdate_Complete;
            page.Back += PageUpdate_Back;
            this.PageFrame.Content = page;
            
        }

        private void PageUpdate_Complete(Common.Course course)
        {
            GotoSelectMode(course);
        }

        private void PageUpdate_Back(object sender, EventArgs e)
        {
            GotoSelectCourse();
        }

        /// <summary>
        /// In offline-nologin mode the login page is skipped. A local user named "test" gets a
        /// 10800 second (3 × 3600) session, and the method waits for the course list, which retries
        /// until it succeeds, before moving on to category selection. Every other login type shows
        /// the login page.
        /// </summary>
        private async void PageLoading_Ready(object sender, EventArgs e)
        {
            var loginType = ViewModel.Instance.LoginType;
            if (loginType == Common.LoginType.OfflineNologin)
            {
                ViewModel.Instance.LoginOffline("test", 3600 * 3);
                await ViewModel.Instance.Update(PageLogin.GetMacAddress());
                PageLogin_Ready(null, null);
            }
            else
            {
                GotoLogin();
            }
        }

        private void PageLogin_Exit(object sender, EventArgs e)
        {
            GotoLoading();
        }

        private void GotoLogin()
        {
            var page = new PageLogin();
            page.Ready += PageLogin_Ready;
            page.Exit += PageLogin_Exit;
            this.PageFrame.Content = page;
        }

        private void GotoSelectMode(Common.Course course)
        {
            var page = new PageSelectMode(this, course);
            // The mode page's Relogin reuses the course page's handler, since both simply go back
            // to loading.
            page.Unity3dExit += PageSelectMode_Unity3dExit;
            page.BackClick += PageSelectMode_BackClick;
            page.Relogin += PageSelectCourse_Relogin;
            this.PageFrame.Content = page;
        }

        private void PageSelectMode_BackClick(object sender, EventArgs e)
        {
            GotoSelectCourse();
        }

        private void PageSelectCourse_Relogin(object sender, EventArgs e)
        {
            GotoLoading();
        }

        /// <summary>
        /// Reached both from the mode page's event and from the Unity3d process Exit event. With no
        /// users left, the room flags and the account are reset and navigation restarts at loading;
        /// otherwise the user returns to the course list.
        /// </summary>
        private void PageSelectMode_Unity3dExit(object sender, EventArgs e)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                Toast.Hide();
                HidePopover();
                if (ViewModel.Instance.Users.Count == 0)
                {
                    ClearRoom();
                    GotoLoading();
                    return;
                }

                // 返回到课程列表
                GotoSelectCourse();
            }));
        }

        /// <summary>
        /// Clearing the account empties Users, which raises the notifications that collapse the
        /// user blocks.
        /// </summary>
        private void ClearRoom()
        {
            ViewModel.Instance.IsShowMoreMode = false;
            ViewModel.Instance.IsTeaching = false;
            ViewModel.Instance.ClearAccount();
        }
    }
}
