using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Basic.MySQLManageClient
{
    /// <summary>
    /// Runs a MySQL client program of the given folder with its arguments, through no shell.
    /// bOK and Err describe the last run only.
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

        /// <summary>
        /// The password goes to the program in MYSQL_PWD, out of its command line, and the input
        /// file, when one is given, to its standard input.
        /// </summary>
        public static void StartCmd(string workingDirectory, string program, string arguments, string password, string inputFile)
        {
            ProcessStartInfo info = new ProcessStartInfo(workingDirectory + "\\" + program, arguments);
            info.WorkingDirectory = workingDirectory;
            info.EnvironmentVariables["MYSQL_PWD"] = password;
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                Task<string> error = process.StandardError.ReadToEndAsync();
                process.StandardOutput.ReadToEndAsync();
                string inputError = "";
                try
                {
                    if (inputFile != null)
                    {
                        using (FileStream input = File.OpenRead(inputFile))
                        {
                            input.CopyTo(process.StandardInput.BaseStream);
                        }
                    }
                }
                catch (IOException ex)
                {
                    // The file can't be read, or the program ended before taking all of it.
                    inputError = ex.Message;
                }
                finally
                {
                    try
                    {
                        process.StandardInput.Close();
                    }
                    catch (IOException)
                    {
                    }
                }
                process.WaitForExit();
                Err = error.Result + inputError;
                bOK = process.ExitCode == 0 && inputError == "";
            }
        }

        /// <summary>
        /// Quotes a value as one argument the way the program's command line is split again: a
        /// quote inside is escaped, and the backslashes before a quote are doubled.
        /// </summary>
        public static string Quote(string value)
        {
            return "\"" + Regex.Replace(Regex.Replace(value, "(\\\\*)\"", "$1$1\\\""), "(\\\\+)$", "$1$1") + "\"";
        }
    }
}
