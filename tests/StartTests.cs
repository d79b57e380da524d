/*
 * Checks that InfoManager.InfoShow messages reach the main window's list, which Ui starts once and
 * every test shares.
 */
using System;
using System.Linq;
using Xunit;

namespace Basic.MySQLManageClient.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Ui.Reset();
        }

        [Fact]
        public void InfoShowLandsInTheListOfTheStartedMainWindow()
        {
            // The GUID keeps lines from earlier tests from matching.
            string message = "started " + Guid.NewGuid();

            InfoManager.InfoShow(message);

            Ui.WaitUntil(() => Ui.Lines().Any(line => line.EndsWith(":" + message)));
            Assert.Equal("127.0.0.1", PubClass.LocalIP);
        }

        [Fact]
        public void InfoShowSkipsWhatTheNewestLineHolds()
        {
            string message = "twice " + Guid.NewGuid();
            InfoManager.InfoShow(message);
            Ui.WaitUntil(() => Ui.Lines().Last().EndsWith(message));

            // Repeating the newest line is expected to add nothing, so exactly one line ends with
            // the message.
            InfoManager.InfoShow(message);
            InfoManager.InfoShow("after " + message);

            Ui.WaitUntil(() => Ui.Lines().Last().EndsWith("after " + message));
            Assert.Single(Ui.Lines(), line => line.EndsWith(":" + message));
        }
    }
}
