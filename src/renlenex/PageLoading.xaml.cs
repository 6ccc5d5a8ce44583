/*
 * Startup page that reads configuration, loads settings from the server and compares the app's
 * assembly version with the latest one, then either raises Ready or downloads and applies a patch
 * and restarts. Errors are shown on the page together with an exit button. A failed configuration
 * parse stops startup there, while a failed settings load is retried every two seconds.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using log4net;
using System.Reflection;
using Common;
using System.Net.Http;

namespace renlenex
{
	/// <summary>
	/// PageLoading.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class PageLoading : Page
	{
		private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private MainWindow mainWindow;
		public event EventHandler Ready;
		ViewModel viewModel = ViewModel.Instance;

		public PageLoading(MainWindow mainWindow)
		{
			this.mainWindow = mainWindow;
			this.InitializeComponent();
			this.ButtonExit.Visibility = Visibility.Hidden;
			this.DataContext = this.viewModel;

			try
			{
				ViewModel.Instance.ParseConfigure();
			}
			catch (Exception ex)
			{
				this.ErrorMessage.Content = "解析配置文件失败:" + ex.Message;
				this.ButtonExit.Visibility = Visibility.Visible;
				return;
			}

			this.ProcessBootstrap();
		}
		private void ProcessBootstrap()
		{
			this.Update();
		}

		public static Assembly LoadAssemblyFromFile(string fileFullName)
		{
			var data = System.IO.File.ReadAllBytes(fileFullName);
			return System.Reflection.Assembly.Load(data);
		}

		private async void Update()
		{
			// These login types skip settings, the version check and ClearAccount. The delay keeps
			// Ready from firing inside the constructor, before a caller can attach a handler.
			if (this.viewModel.LoginType == LoginType.Financial || this.viewModel.LoginType == LoginType.Verification)
			{
				await Task.Delay(500);
				Ready?.Invoke(this, EventArgs.Empty);
				return;
			}

			ProgressMessage.Content = "正在读取配置..";
			while (true)
			{
				try
				{
					await ViewModel.Instance.LoadSetting();
					break;
				}
				catch (Exception ex)
				{
					this.ErrorMessage.Content = "读取配置失败:" + ex.Message;
					this.ButtonExit.Visibility = Visibility.Visible;
					await Task.Delay(2000);
				}
			}

			var localVersion = System.Windows.Application.ResourceAssembly.GetName().Version;
			var latestVersion = Version.Parse(ViewModel.Instance.LatestVersion);
			if (localVersion < latestVersion)
			{
				Patch(latestVersion);
			}
			else
			{
				viewModel.ClearAccount();
				Ready?.Invoke(this, EventArgs.Empty);
			}
		}

		private async void Patch(Version latestVersion)
		{
			ProgressMessage.Content = "发现新版本" + latestVersion + ", 正在下载...";
			var patcher = new Patcher(viewModel.LocalBaseDirectory, viewModel.UpdateServer, latestVersion);
			try
			{
				// A Progress created on the UI thread posts its callbacks back to that thread, so
				// OnPatcherProgress can set the progress bar.
				Progress<PatcherProgress> progress = new Progress<PatcherProgress>(OnPatcherProgress);
				await patcher.Update(progress);
				ProgressMessage.Content = "执行升级补丁...";
				patcher.ApplyPatch();
				Util.RestartApp();
			}
			catch (Exception ex)
			{
				this.ErrorMessage.Content = "下载补丁包失败, " + ex.Message;
				this.ButtonExit.Visibility = Visibility.Visible;
			}
		}

		private void OnPatcherProgress(PatcherProgress progress)
		{
			this.ProgressBar.Value = progress.ProgressPercentage;
		}

		private void ButtonExit_Click(object sender, RoutedEventArgs e)
		{
			System.Windows.Application.Current.Shutdown();
		}
	}
}
