/*
 * Launches a course's Unity3D executable as a child process and tracks it as the single running
 * instance. Run first kills the previous process, then finds the executable under the course
 * folder and builds AppBootArguments from ViewModel state and its parameters. It writes those
 * arguments as indented JSON to .bootArguments.json, force-kills any process with the same image
 * name, and starts the executable with exit events enabled. When the child exits, report.exe is
 * force-killed, the stored reference is cleared and Exit is raised. Execute runs shell commands
 * through cmd.exe and returns their output.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.IO;
using Common;
using Newtonsoft.Json;
using log4net;

namespace renlenex
{
    class Unity3dProcess
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Unity3dProcess));

        /// <summary>
        /// The single shared instance; the constructor is private.
        /// </summary>
        public static Unity3dProcess Instance { get; } = new Unity3dProcess();

        /// <summary>
        /// Set after a successful start and cleared by Kill or by that process's exit; IsRunning
        /// reads it.
        /// </summary>
        private Process runningProcess;

        public event EventHandler Exit;

        private Unity3dProcess() { }

        /// <summary>
        /// A folder qualifies when its name ends in _Data, a same-named exe sits beside it, and it
        /// contains Managed\Assembly-CSharp.dll. The first match wins. If there is no match, or the
        /// course folder is missing, a message box is shown and an empty string is returned.
        /// </summary>
        private string ScanDirectory(string programCode)
        {
            string exe = "";
            try
            {
                var directories = Directory.GetDirectories(ViewModel.Instance.LocalBaseDirectory + "\\" + programCode);
                foreach (var d in directories)
                {
                    if (d.EndsWith("_Data"))
                    {
                        // Dropping the last 5 characters strips "_Data". Example: Game_Data gives
                        // Game.exe.
                        exe = d.Substring(0, d.Length - 5) + ".exe";
                        if (File.Exists(exe) && File.Exists(d + "\\Managed\\Assembly-CSharp.dll"))
                            break;
                        else
                            exe = "";
                    }
                }
                if (string.IsNullOrEmpty(exe))
                {
                    MessageBox.Show("文件出现损坏,请重新安装");
                }
            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show("找不到入口程序文件:" + programCode);
            }

            return exe;
        }

        public AppBootArguments AppBootArguments { get; private set; }

        public bool IsRunning { get { return runningProcess != null; } }

        public bool Run(Course course, int mode, bool enableConfig, int branchID, int medialCaseID)
        {
            //关闭前一个程序
            Kill();
            // If Kill's attempt threw, the old reference is kept, and this check returns true
            // without starting anything new.
            lock (this)
            {
                if (IsRunning) return true;

                try
                {
                    logger.Debug("准备启动Unity3D");
                    var exec = ScanDirectory(course.ProgramCode);
                    if (string.IsNullOrEmpty(exec)) return false;
                    ViewModel vm = ViewModel.Instance;
                    var users = vm.Users;
                    var loginType = vm.LoginType;
                    // Visitor logins are passed to the child as Free.
                    if (loginType == LoginType.ForVisitors)
                        loginType = LoginType.Free;
                    // Modes 33 through 63 count as teaching, and they clear the account unless
                    // IsShowMoreMode is set. Example: mode 40 is teaching, while modes 32 and 64
                    // are not.
                    if (mode > 32 && mode < 64)
                    {
                        vm.IsTeaching = true;
                        if (!vm.IsShowMoreMode)
                        {
                            ViewModel.Instance.ClearAccount();
                        }
                    }
                    else
                    {
                        vm.IsTeaching = false;
                    }
                    AppBootArguments = new AppBootArguments()
                    {
                        RoomID = vm.RoomID,
                        Users = users,
                        Mode = mode,
                        CourseId = course.CourseID,
                        CourseCode = course.Code,
                        DeviceID = vm.DeviceID,
                        LoginType = loginType,
                        HttpAddress = vm.ServerAddress,
                        Debug = vm.DebugMode,
                        EnableConfig = enableConfig,
                        BranchID = branchID,
                        MedialCaseID = medialCaseID,
                        CustomParam = vm.CustomParam,
                        ReportUrl = vm.ReportUrl
                    };
                    var arguments = JsonConvert.SerializeObject(AppBootArguments, Formatting.Indented);
                    logger.Debug("start u3d:" + arguments);


                    // Written into the same folder that is used as the child's working directory
                    // below.
                    var bootArgumentsFile = ViewModel.Instance.LocalBaseDirectory + $"\\{course.ProgramCode}\\.bootArguments.json";
                    logger.Debug(bootArgumentsFile);
                    File.WriteAllText(bootArgumentsFile, arguments);
                    // Force-kills every process with this image name, including ones this class
                    // did not start.
                    Execute("taskkill /f /im \"" + Path.GetFileName(exec) + "\"", 10);
                    var info = new ProcessStartInfo() { FileName = exec, WorkingDirectory = ViewModel.Instance.LocalBaseDirectory + $"\\{course.ProgramCode}", };
                    Process process = new Process();
                    process.StartInfo = info;
                    process.Exited += ChildProcess_Exited;
                    // Without this, Exited is never raised, so the field and the Exit event would
                    // not be updated.
                    process.EnableRaisingEvents = true;
                    if (process.Start())
                    {
                        this.runningProcess = process;
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
                return false;
            }
        }

        private void ChildProcess_Exited(object sender, EventArgs e)
        {
            StopExportProcess();
            // Clears the field only if it still refers to the exiting process, so a late exit of
            // an older process cannot wipe a newer launch's reference.
            if (sender == runningProcess) runningProcess = null;
            Exit?.Invoke(this, EventArgs.Empty);
        }

        public void Kill()
        {
            if (runningProcess != null)
                try
                {
                    // Any exception from killing is swallowed, and the field then keeps its old
                    // value.
                    runningProcess.Kill();
                    runningProcess = null;
                }
                catch { }
        }

        private static void StopExportProcess()
        {
            Execute("taskkill /f /im report.exe", 10);
        }

        /// <summary>
        /// A null or empty command returns "" without starting anything. A value of 0 waits without
        /// limit, and any other value bounds WaitForExit. Any exception leaves the result as "",
        /// because reading the output is the last step.
        /// </summary>
        public static string Execute(string command, int milliseconds)
        {
            string output = "";//输出字符串  
            if (command != null && !command.Equals(""))
            {
                Process process = new Process();//创建进程对象  
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = "cmd.exe";//设定需要执行的命令  
                startInfo.Arguments = "/C " + command;//“/C”表示执行完命令后马上退出  
                startInfo.UseShellExecute = false;//不使用系统外壳程序启动  
                startInfo.RedirectStandardInput = false;//不重定向输入  
                startInfo.RedirectStandardOutput = true; //重定向输出  
                startInfo.CreateNoWindow = true;//不创建窗口  
                process.StartInfo = startInfo;
                try
                {
                    if (process.Start())//开始进程  
                    {
                        if (milliseconds == 0)
                            process.WaitForExit();//这里无限等待进程结束  
                        else
                            process.WaitForExit(milliseconds); //等待进程结束，等待时间为指定的毫秒  
                        output = process.StandardOutput.ReadToEnd();//读取进程的输出  
                    }
                }
                catch
                {
                }
                finally
                {
                    if (process != null)
                        process.Close();
                }
            }
            return output;
        }
    }
}
