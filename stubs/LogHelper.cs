// Stand-in for MAS.Framework's LogHelper: hands the messages on to log4net, which the program's
// App.config sets up (a log file beside the program).
using log4net;
using log4net.Config;

namespace MAS.Framework.Utils.Log
{
    public static class LogHelper
    {
        private static readonly ILog log;

        static LogHelper()
        {
            log = LogManager.GetLogger(typeof(LogHelper));
            XmlConfigurator.Configure(log.Logger.Repository);
        }

        public static void Error(string message)
        {
            log.Error(message);
        }

        public static void Debug(string message)
        {
            log.Debug(message);
        }
    }
}
