/*
 * Brings one course's local install up to date, then raises Complete with that course. The
 * constructor starts Update at once. Update first requires 3 GiB free on the drive that holds
 * LocalBaseDirectory. It then runs up to three Updater passes in order: the main app into the
 * ProgramCode folder, then the framework and art files into folders under the data directory that
 * the first pass found. Every pass reports into OnUpdateProgress, and any failure shows its
 * message together with the Back button.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace renlenex
{
    /// <summary>
    /// PageUpdate.xaml 的交互逻辑
    /// </summary>
    public partial class PageUpdate : Page
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public event UpdateCompleteEventHandler Complete;
        public event EventHandler Back;

        private readonly Common.Course course;
        private bool exited = false;
        /// <summary>
        /// 3 * 1024 * 1024 is computed as int (3145728), and the final 1024L widens it to long,
        /// giving 3221225472 bytes.
        /// </summary>
        private static long requireMinSpace = 3 * 1024 * 1024 * 1024L; // 3G

        public PageUpdate(Common.Course course)
        {
            this.InitializeComponent();
            this.course = course;
            this.BackButton.Visibility = Visibility.Hidden;
            Update();
        }

        private async void Update()
        {
            var viewModel = ViewModel.Instance;

            var drives = DriveInfo.GetDrives();
            foreach (var drive in drives)
            {
                // Only the first drive whose name prefixes the base directory is checked, and the
                // loop stops there; if no drive matches, the space check is skipped and the update
                // goes ahead.
                if (viewModel.LocalBaseDirectory.StartsWith(drive.Name))
                {
                    if (drive.TotalFreeSpace < requireMinSpace)
                    {
                        this.ErrorMessage.Content = $"磁盘{drive.RootDirectory}剩余空间不足3G，不足以支持更新软件包，请清理磁盘或更换安装目录";
                        this.BackButton.Visibility = Visibility.Visible;
                        return;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            try
            {
                this.ProgressMessage.Content = this.course.Name + ": 开始更新...";

                string programCode = this.course.ProgramCode;
                string saveDir = System.IO.Path.Combine(viewModel.LocalBaseDirectory, programCode);

                string dataDir = string.Empty;

                // 下载扩展包
                Common.Update.Updater appUpdater = new Common.Update.Updater("main", viewModel.DownloadServerAddress + this.course.AppVersion, saveDir);
                Progress<Common.Update.UpdateProgress> progressIndicatorApp = new Progress<Common.Update.UpdateProgress>(OnUpdateProgress);
                await appUpdater.Run(progressIndicatorApp);
                // The framework and art targets both sit under this data directory, so if the main
                // pass finds none the update stops here with Back shown and Complete is not
                // raised.
                dataDir = appUpdater.FindDataDirectory();
                if (string.IsNullOrEmpty(dataDir))
                {
                    this.ProgressMessage.Content = "读取???_Data目录失败";
                    this.BackButton.Visibility = Visibility.Visible;
                    return;
                }

                // 下载核心dll
                if (string.IsNullOrEmpty(this.course.FrameworkVersion) == false)
                {
                    // As in the other passes, the URL is DownloadServerAddress with the version
                    // string appended directly; an empty FrameworkVersion skips this pass.
                    Common.Update.Updater dllUpdater = new Common.Update.Updater("framework", viewModel.DownloadServerAddress + this.course.FrameworkVersion, System.IO.Path.Combine(saveDir, dataDir, "Managed"));
                    Progress<Common.Update.UpdateProgress> progressIndicatorDll = new Progress<Common.Update.UpdateProgress>(OnUpdateProgress);
                    await dllUpdater.Run(progressIndicatorDll);
                }

                // Art内容
                if (string.IsNullOrEmpty(this.course.ArtVersion) == false)
                {
                    Common.Update.Updater artUpdater = new Common.Update.Updater("art", viewModel.DownloadServerAddress + this.course.ArtVersion, System.IO.Path.Combine(saveDir, dataDir, @"StreamingAssets\aa\StandaloneWindows64"));
                    Progress<Common.Update.UpdateProgress> progressIndicatorArt = new Progress<Common.Update.UpdateProgress>(OnUpdateProgress);
                    await artUpdater.Run(progressIndicatorArt);
                }

                this.ProgressMessage.Content = this.course.Name + ": 更新完成...";
                // Reached only after every pass finished without throwing; an exception from any
                // pass goes to the catch and Complete is not raised.
                Complete?.Invoke(this.course);
            }
            catch (Exception ex)
            {
                this.BackButton.Visibility = Visibility.Visible;
                this.ErrorMessage.Content = ex.Message;
                logger.Error(ex);
            }
        }

        private string FormatDownloadSpeed(double speed)
        {
            // Thresholds are binary: 800 gives "800.0B/s", 1536 gives "1.5KB/s" and 3145728 gives
            // "3.0MB/s", with N1 using the current culture's separators.
            if (speed < 1024)
            {
                return $"{speed:N1}B/s";
            }
            else if (speed < 1024 * 1024)
            {
                return $"{speed / 1024:N1}KB/s";
            }
            else
            {
                return $"{speed / 1024 / 1024:N1}MB/s";
            }
        }

        private void OnUpdateProgress(Common.Update.UpdateProgress progress)
        {
            // exited is checked here and again inside the dispatched action, so a callback already
            // queued when Back was clicked still leaves the controls alone.
            if (exited)
            {
                return;
            }

            this.Dispatcher.Invoke(new Action(() =>
            {
                if (exited)
                {
                    return;
                }

                // The two patch stages drive the main bar and message, DOWNLOAD_FILE drives the
                // sub bar and the speed label, and any other stage changes nothing.
                switch (progress.Stage)
                {
                    case Common.Update.UpdateProgress.StageType.PATCH_EXECUTING:
                        this.ProgressMessage.Content = this.course.Name + ": 【" + progress.Type + "】 正在检查更新...";
                        this.ProgressBar.Value = progress.Percent;
                        break;
                    case Common.Update.UpdateProgress.StageType.DOWNLOAD_PATCH_PACKAGE:
                        this.ProgressMessage.Content = $"<<{this.course.Name}>> 【{progress.Type}】 正在更新, 下载总进度: {progress.Percent}% ...";
                        this.ProgressBar.Value = progress.Percent;
                        break;
                    case Common.Update.UpdateProgress.StageType.DOWNLOAD_FILE:
                        this.SubProgressBar.Value = progress.FileProgressPercentage;
                        this.SubProgressMessage.Content = "下载速度: " + FormatDownloadSpeed(progress.DownloadSpeed);
                        break;
                }
            }));
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            // exited is set before Back is raised, so no later progress callback updates this
            // page's controls.
            exited = true;
            Back?.Invoke(this, EventArgs.Empty);
        }
    }
}
