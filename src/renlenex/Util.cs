/*
 * Application-wide helpers: ExitApp shuts down only after the user confirms with OK, and
 * RestartApp starts the program's own assembly path again before shutting down.
 */
using Common;
using System.Diagnostics;
using System.Windows;

namespace renlenex
{
    class Util
    {
        public static void ExitApp()
        {
            var result = MessageBox.Show("确定退出程序吗?", "确认", MessageBoxButton.OKCancel);
            if (result == MessageBoxResult.OK)
                Application.Current.Shutdown();
        }

        public static void RestartApp()
        {
            Process.Start(Application.ResourceAssembly.Location);
            Application.Current.Shutdown();
        }
    }
}
