using System.Diagnostics;
using System.Threading.Tasks;

namespace Basic.MySQLManageClient
{
    /// <summary>
    /// Runs a command line through cmd.exe. bOK and Err describe the last run only.
    /// </summary>
    public class Cmd
    {
        /// <summary>
        /// Whether the last command exited with 0.
        /// </summary>
        public static bool bOK = false;
        /// <summary>
        /// The last command's error output. mysqldump --verbose writes its progress there, so text
        /// here alone is no failure.
        /// </summary>
        public static string Err = "";

        public static void StartCmd(string workingDirectory, string command)
        {
            ProcessStartInfo info = new ProcessStartInfo("cmd.exe");
            info.WorkingDirectory = workingDirectory;
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                // The line goes in on standard input, where its double quotes survive; closing
                // the input ends cmd after it.
                process.StandardInput.WriteLine(command);
                process.StandardInput.Close();
                Task<string> error = process.StandardError.ReadToEndAsync();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Err = error.Result;
                bOK = process.ExitCode == 0;
            }
        }
    }
}
