// Stand-in for MAS.Framework's DosCmdManage: runs a command line through cmd.exe /c and waits.
using System.Diagnostics;

namespace MAS.Framework.Utils.DosCmd
{
    public static class DosCmdManage
    {
        /// <summary>Waits at most seconds for the command, or until it ends when seconds is 0.</summary>
        public static void Execute(string command, int seconds)
        {
            ProcessStartInfo info = new ProcessStartInfo("cmd.exe", "/c " + command);
            info.UseShellExecute = false;
            using (Process process = Process.Start(info))
            {
                if (seconds > 0)
                {
                    process.WaitForExit(seconds * 1000);
                }
                else
                {
                    process.WaitForExit();
                }
            }
        }
    }
}
