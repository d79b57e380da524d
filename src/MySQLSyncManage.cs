/*
 * Sets up MySQL replication so the local server becomes a slave of the remote one, on a separate
 * thread, and reports each step through InfoManager.InfoShow. The steps run in a fixed order:
 * patch the [mysqld] section of my.ini, restart the service, stop and reset the local slave, read
 * the remote binary log position, create the replication account on the remote, point the local
 * server at it, start the slave and check its status. All settings come from PubClass, so
 * PubClass.GetConfig must run first. A single DbHelper is shared, and its ConnectionString is set
 * to the local or remote server before each query.
 */
using MAS.Framework.DataAccess;
using MAS.Framework.Utils.Configurations;
using MAS.Framework.Utils.DosCmd;
using MAS.Framework.Utils.Log;
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace Basic.MySQLManageClient
{
    public class MySQLSyncManage
    {
        /// <summary>
        /// Shared by the sync thread and getSyncState, and each of them sets ConnectionString
        /// before it queries.
        /// </summary>
        private DbHelper dbhelper = new DbHelper();
        private Thread ImplementationSyncThread;

        public   MySQLSyncManage()
        {
            dbhelper.DbType = MAS.Framework.DataAccess.DbType.MYSQL;
        } 

        public  void ImplementationSync()
        {
            // Returns at once. Each call starts a new foreground thread and overwrites the stored
            // reference, so the process stays alive until the sequence finishes.
            ImplementationSyncThread = new Thread(new ParameterizedThreadStart(ImplementationSyncThreadProc));
            ImplementationSyncThread.Start();           
        }

        private  void ImplementationSyncThreadProc(object obj)
        {
            string strsyncini = "";
            bool IsConfiged = false;
            string sql = "";
            DataTable dt = new DataTable();
            string binlogfile = "";
            string binlogpos = "";
            try
            {
                InfoManager.InfoShow("启动" + PubClass.LocalIP + "双机热备同步实施...");
                // Each reported step is followed by a two-second pause, so a full run takes about
                // a minute.
                Thread.Sleep(2000); 

                InfoManager.InfoShow("开始查找" + PubClass.LocalIP + "上mysql配置文件my.ini文件...");
                Thread.Sleep(2000);

                // A missing my.ini ends the run before anything is changed.
                if (!File.Exists(PubClass.myiniPath))
                {
                    InfoManager.InfoShow("未找到" + PubClass.LocalIP + "上mysql配置文件my.ini文件,退出同步实施!");
                    Thread.Sleep(2000);
                    return;
                }

                InfoManager.InfoShow("已经找到" + PubClass.LocalIP + "上mysql配置文件my.ini文件，开始修改配置文件...");
                Thread.Sleep(2000);                
               

                // Items are joined with '\0', the same separator used when the existing section is
                // rebuilt below. The first item is the marker that the check below looks for.
                strsyncini += "#mysql同步配置\0";
                strsyncini += "log_bin=mysql-bin\0";
                // MySQL requires server_id to differ between the two servers that replicate with
                // each other.
                strsyncini += "server_id=" + PubClass.serverid + "\0";
                strsyncini += "replicate_do_db="+PubClass.SyncDataBase+"\0";
                strsyncini += "sync_binlog=1\0";
                strsyncini += "log_slave_updates=1\0";
                strsyncini += "relay-log=relay-bin\0";
                strsyncini += "slave_skip_errors = all\0";
                strsyncini += "read-only=0\0";
                strsyncini += "log_bin_trust_function_creators=1\0";


                string mysqldcontent = "";
                string[] mysqldstrs = IniManager.INIGetAllItems(PubClass.myiniPath,"mysqld");

                foreach (string itemstr in mysqldstrs)
                {
                    // If an earlier run already wrote the marker, the file is left as it is, so
                    // repeated runs do not append a second block.
                    if(itemstr.Contains("#mysql同步配置"))
                    {
                        IsConfiged = true;
                        break;
                    }
                }

                if (!IsConfiged)
                {

                    foreach (string itemstr in mysqldstrs)
                    {
                        // Existing id lines are disabled so the appended server_id is the only
                        // active one. Example: "server-id=1" is written back as "#server-id=1".
                        if (itemstr.Contains("server-id=")||itemstr.Contains("server_id=") )
                        {
                            mysqldcontent += "#" + itemstr + "\0";
                        }
                        else
                        {
                            mysqldcontent += itemstr+"\0";
                        }
                    }

                    // The whole section is replaced: its original items, with ids commented out,
                    // followed by the new block.
                    IniManager.INIWriteItems(PubClass.myiniPath, "mysqld", mysqldcontent +strsyncini);

                    InfoManager.InfoShow("修改" + PubClass.LocalIP + "上mysql配置文件my.ini配置文件成功，重启mysql服务...");
                    Thread.Sleep(2000);    
                }
                else
                {
                    InfoManager.InfoShow("检测到" + PubClass.LocalIP + "上mysql配置文件my.ini配置文件已修改，直接重启mysql服务...");
                    Thread.Sleep(2000);        
                }
                
                
                // Restarting the mysql56 service makes the edited my.ini settings, such as
                // log_bin, take effect before any replication command runs.
                DosCmdManage.Execute("net stop mysql56",0);  
                InfoManager.InfoShow(PubClass.LocalIP + "关闭mysql服务成功...");
                Thread.Sleep(2000);
                DosCmdManage.Execute("net start mysql56", 0);  
                InfoManager.InfoShow(PubClass.LocalIP + "启动mysql服务成功...");
                Thread.Sleep(2000);


                dbhelper.ConnectionString = PubClass.LocalConnectString;
                InfoManager.InfoShow(PubClass.LocalIP + "进行同步重状态重置...");
                Thread.Sleep(2000);
                // Stopping and resetting the slave clears earlier replication state on the local
                // server before CHANGE MASTER.
                sql="stop slave;";
                dbhelper.ExecuteNonQuery(sql);
                InfoManager.InfoShow(PubClass.LocalIP + "停止同步成功...");
                Thread.Sleep(2000);
                sql = "reset slave;";
                dbhelper.ExecuteNonQuery(sql);
                InfoManager.InfoShow(PubClass.LocalIP + "重置同步成功...");
                Thread.Sleep(2000);
                

                InfoManager.InfoShow(PubClass.LocalIP + "开始读取远程主机mysql日志文件状态...");
                Thread.Sleep(2000);
                dbhelper.ConnectionString = PubClass.RemoteConnectString;
                sql = "show master status;";
                // The remote returns a row only when its binary log is enabled, and with no row
                // the run ends. Example: File "mysql-bin.000003" and Position 120 become
                // MASTER_LOG_FILE='mysql-bin.000003', MASTER_LOG_POS=120 below.
                dt = dbhelper.ExecuteBySql(sql);
                if (dt.Rows.Count > 0)
                {
                    binlogfile = dt.Rows[0]["File"].ToString();
                    binlogpos = dt.Rows[0]["Position"].ToString();
                }
                else
                {
                    InfoManager.InfoShow(PubClass.LocalIP + "读取远程主机mysql日志文件状态失败，请重启远程机mysql服务重试！");
                    InfoManager.InfoShow("即将退出mysql同步配置...");
                    return;
                }
                InfoManager.InfoShow(PubClass.LocalIP + "读取远程主机mysql日志文件状态成功...");
                Thread.Sleep(2000);




                InfoManager.InfoShow(PubClass.LocalIP + "开始实施mysql同步...");
                Thread.Sleep(2000);
                dbhelper.ConnectionString = PubClass.RemoteConnectString;
                InfoManager.InfoShow(PubClass.LocalIP + "正在创建mysql同步帐号...");
                Thread.Sleep(2000);
                // The account is created on the remote server because the local slave logs in
                // there with it to read the binary log.
                sql = "GRANT REPLICATION SLAVE, REPLICATION CLIENT ON *.* TO repl@'%' IDENTIFIED BY 'REPL_PASSWORD_PLACEHOLDER'";
                dbhelper.ExecuteNonQuery(sql);
                InfoManager.InfoShow(PubClass.LocalIP + "创建mysql同步帐号成功...");
                Thread.Sleep(2000);

                dbhelper.ConnectionString = PubClass.LocalConnectString;
                InfoManager.InfoShow(PubClass.LocalIP + "开始执行同步命令...");
                Thread.Sleep(2000);
                // Uses the account just granted and the position read earlier, so the local slave
                // starts reading exactly where the remote log stood.
                sql = "change master to master_host='" + MySqlHelper.EscapeString(PubClass.RemoteIP) + "',master_user='repl',master_password='REPL_PASSWORD_PLACEHOLDER',MASTER_LOG_FILE='" + MySqlHelper.EscapeString(binlogfile) +"',MASTER_LOG_POS=" + binlogpos + ";";
                dbhelper.ExecuteNonQuery(sql);
                InfoManager.InfoShow(PubClass.LocalIP + "同步命令执行成功...");
                Thread.Sleep(2000);

                dbhelper.ConnectionString = PubClass.LocalConnectString;
                InfoManager.InfoShow(PubClass.LocalIP + "启动mysql同步服务...");
                Thread.Sleep(2000);
                sql = "start slave;";
                dbhelper.ExecuteNonQuery(sql);
                InfoManager.InfoShow(PubClass.LocalIP + "启动mysql同步服务成功...");
                Thread.Sleep(2000);

                
                InfoManager.InfoShow(PubClass.LocalIP + "查看同步状态...");
                Thread.Sleep(2000);
                sql = "show slave status;";
                dt = dbhelper.ExecuteBySql(sql);
                if (dt.Rows.Count > 0)
                {
                    // Success needs both the IO and SQL threads to report "yes", compared in lower
                    // case. Otherwise the two last-error columns go to the log. If no row comes
                    // back, no message is shown.
                    if (dt.Rows[0]["Slave_IO_Running"].ToString().ToLower() == "yes" && dt.Rows[0]["Slave_SQL_Running"].ToString().ToLower() == "yes")
                    {
                        InfoManager.InfoShow(PubClass.LocalIP + "同步状态正常，双向同步实施成功...");
                        Thread.Sleep(2000);
                    }
                    else
                    {
                        InfoManager.InfoShow(PubClass.LocalIP + "同步状态异常，详细见错误日志...");
                        LogHelper.Error(dt.Rows[0]["Last_IO_Error"].ToString() + "," + dt.Rows[0]["Last_SQL_Error"].ToString());
                        Thread.Sleep(2000);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception skips the remaining steps. The my.ini edits and the service
                // restart already made stay in place.
                InfoManager.InfoShow(PubClass.LocalIP + "执行同步时异常，详细见错误日志！");
                LogHelper.Error("MySQLSyncManage-ImplementationSync" + ex.Message + ex.StackTrace);
                Thread.Sleep(2000);
            } 
        }

        /// <summary>
        /// Reads SHOW SLAVE STATUS from the local or the remote server. The table is empty when
        /// that server is not a slave. On an error it is also empty, and the message is reported
        /// and logged.
        /// </summary>
        public DataTable getSyncState(bool IsLocal)
        {
            string sql = "";
            DataTable dt = new DataTable();
            try
            {
                if (IsLocal)
                {
                    dbhelper.ConnectionString = PubClass.LocalConnectString;
                }
                else
                {
                    dbhelper.ConnectionString = PubClass.RemoteConnectString;
                }
                
              
                sql = "show slave status;";
                dt = dbhelper.ExecuteBySql(sql);
            }
            catch (Exception ex)
            {
                InfoManager.InfoShow(PubClass.LocalIP + "查询双机同步状态失败，详细见错误日志！");
                LogHelper.Error("MySQLSyncManage-getSyncState" + ex.Message + ex.StackTrace);
            }
            return dt;
        }
    }
}
