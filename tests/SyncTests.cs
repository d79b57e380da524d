/*
 * Runs the hot-standby sync once per class through the SyncedOnce fixture, which xUnit builds
 * before the first test of the class. The tests then check the rewritten my.ini, replication from
 * the remote server, both state menu entries and a second run. Each test's constructor closes
 * leftover forms through Ui.Reset, and the rerun test relies on the fixture's run having already
 * configured my.ini.
 */
using System;
using System.IO;
using System.Linq;
using MySql.Data.MySqlClient;
using Xunit;

namespace Basic.MySQLManageClient.Tests
{
    /// <summary>
    /// Hot-standby sync from the main window against the remote server of stubs/servers.
    /// </summary>
    public class SyncTests : IClassFixture<SyncTests.SyncedOnce>
    {
        /// <summary>The sync job run once from its menu entry, on a fresh my.ini.</summary>
        public class SyncedOnce
        {
            public readonly string[] Lines;

            public SyncedOnce()
            {
                Ui.Reset();
                // my.ini starts with only server-id=1, so the first test can see that line
                // commented out and replaced by server_id=2.
                File.WriteAllText(PubClass.myiniPath, "[mysqld]\nserver-id=1\n");
                Ui.Sql("CREATE DATABASE IF NOT EXISTS `" + PubClass.SyncDataBase + "`; DROP TABLE IF EXISTS `" + PubClass.SyncDataBase + "`.replicated");
                // Dropping the table on both servers means it can reach the local server only
                // through replication in the first test.
                Remote("CREATE DATABASE IF NOT EXISTS `" + PubClass.SyncDataBase + "`; DROP TABLE IF EXISTS `" + PubClass.SyncDataBase + "`.replicated");
                Lines = RunSync();
            }
        }

        private readonly SyncedOnce synced;

        public SyncTests(SyncedOnce synced)
        {
            this.synced = synced;
            Ui.Reset();
        }

        private static void Remote(string sql)
        {
            MySqlHelper.ExecuteNonQuery(PubClass.RemoteConnectString, sql);
        }

        /// <summary>Clicks 双机热备同步实施 and returns the lines it adds once it ends.</summary>
        private static string[] RunSync()
        {
            int before = Ui.Lines().Length;
            Ui.Click(Ui.Main, "tlbSync");
            // Only lines added after the click count, and the wait allows up to 300 seconds. It
            // ends on any of the three end markers, whether the run succeeded or not.
            Ui.WaitUntil(() => Ui.Lines().Skip(before).Any(line => line.Contains("实施成功") || line.Contains("异常") || line.Contains("失败")), 300);
            return Ui.Lines().Skip(before).ToArray();
        }

        private static string ShowState(string item)
        {
            int before = Ui.Lines().Length;
            Ui.Click(Ui.Main, item);
            Ui.WaitUntil(() => Ui.Lines().Length > before);
            return Ui.Lines().Last();
        }

        [Fact]
        public void SyncConfiguresMyIniOnceAndReplicatesFromTheRemote()
        {
            Assert.EndsWith("同步状态正常，双向同步实施成功...", synced.Lines.Last());
            string[] ini = File.ReadAllLines(PubClass.myiniPath);
            Assert.Contains("#server-id=1", ini);
            Assert.Single(ini, line => line == "#mysql同步配置");
            Assert.Contains("server_id=2", ini);

            Remote("USE `" + PubClass.SyncDataBase + "`; CREATE TABLE replicated (id int); INSERT INTO replicated VALUES (5);");

            // Replication lags, so this polls until the table exists locally and then until its
            // MAX(id) reads 5.
            Ui.WaitUntil(() => Ui.Sql("SHOW TABLES FROM `" + PubClass.SyncDataBase + "` LIKE 'replicated'") != null);
            Ui.WaitUntil(() => "5".Equals(Convert.ToString(Ui.Sql("SELECT MAX(id) FROM `" + PubClass.SyncDataBase + "`.replicated"))));
        }

        [Fact]
        public void SyncStateShowsTheReplicaAndNoStateOnTheRemote()
        {
            // Splitting into at most four parts keeps everything after the third colon, including
            // the colons inside the state text.
            Assert.Equal("127.0.0.1同步状态:Slave_IO_Running=Yes,Slave_SQL_Running=Yes", ShowState("tlbLocalState").Split(new[] { ':' }, 4).Last());
            Assert.EndsWith(":127.0.0.2未查询到同步状态", ShowState("tlbRemoteState"));
        }

        [Fact]
        public void RerunFindsTheMarkerAndLeavesMyIniAsItWas()
        {
            string before = File.ReadAllText(PubClass.myiniPath);

            string[] lines = RunSync();

            Assert.Contains(lines, line => line.Contains("检测到127.0.0.1上mysql配置文件my.ini配置文件已修改"));
            Assert.EndsWith("同步状态正常，双向同步实施成功...", lines.Last());
            // The marker line found on the rerun means the text of my.ini is left unchanged.
            Assert.Equal(before, File.ReadAllText(PubClass.myiniPath));
        }
    }
}
