/*
 * Allows only one running copy of the program. At startup it creates a named, system-wide wait
 * handle. If a handle with that name already exists, it shows an error and ends the process before
 * normal startup runs.
 */
using System;
using System.Threading;
using System.Windows;

namespace renlenex
{
    public partial class App : Application
    {
        /// <summary>
        /// Held in a field so the named handle stays referenced for the life of the process and
        /// keeps later launches seeing it as taken.
        /// </summary>
        EventWaitHandle _eventWaitHandle;
        protected override void OnStartup(StartupEventArgs e)
        {
            string waitHandleName = "fenmetia-universal-8A4AD582-1A4B-B71B-F7A7-544C5AEA9EDF";
            _eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset, waitHandleName, out bool b);

            if (!b)
            {
                MessageBox.Show("程序已经在运行中，无法重复打开", "错误");
                Current.Shutdown();
                Environment.Exit(-1);
                return;
            }

            base.OnStartup(e);
        }
    }
}
