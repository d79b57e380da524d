/*
 * Holds settings shared across the program as static strings and provides two helpers that use
 * MySqlConnection. GetConfig fills the fields from the executable's application config and
 * decrypts stored passwords with DESHelper.DESDecrypt. It also builds the local and remote
 * connection strings that MySQLSyncManage uses, so it must run before those are read. ExecSqlFile
 * runs a script file against a connection string, and BlnConnection tests whether a connection
 * string can open.
 */
using MAS.Framework.Utils.Configurations;
using MAS.Framework.Utils.Cryptography;
using MAS.Framework.Utils.Log;
using MySql.Data.MySqlClient;
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace Basic.MySQLManageClient
{
    public class PubClass
    {       
        /// <summary>
        /// Both stay empty until GetConfig runs.
        /// </summary>
        public static string LocalConnectString = "";
        public static string RemoteConnectString = "";

        public static string SyncDataBase = "";
        public static string myiniPath = "";
        public static string LocalIP = "";
        public static string RemoteIP = "";
        public static string serverid = "";
        public static string LocalUserName = "";
        public static string LocalPassWord = "";
        public static string RemoteDataBase = "";
        public static string RemoteUserName = "";
        public static string RemotePassWord = "";
        public static string LocalDataBase = "";

        public static string DayTablePrex = "";

        public static string IsInitDb = "";
        public static string InitDbFileName = "";
        public static string InitDbUserPassWord = "";


        public static void GetConfig()
        {
            LocalIP = AppConfig.GetAppConfig(Application.ExecutablePath, "LocalIP");
            RemoteIP = AppConfig.GetAppConfig(Application.ExecutablePath, "RemoteIP");
            SyncDataBase = AppConfig.GetAppConfig(Application.ExecutablePath, "SyncDataBase");
            serverid = AppConfig.GetAppConfig(Application.ExecutablePath, "serverid");
            // The config value is a directory and the file name is appended. Example: "C:\MySQL"
            // becomes "C:\MySQL\my.ini".
            myiniPath = AppConfig.GetAppConfig(Application.ExecutablePath, "myiniPath") + "\\my.ini";
            LocalUserName = AppConfig.GetAppConfig(Application.ExecutablePath, "LocalUserName");
            LocalPassWord = DESHelper.DESDecrypt(AppConfig.GetAppConfig(Application.ExecutablePath, "LocalUserPassWord"));
            LocalDataBase = AppConfig.GetAppConfig(Application.ExecutablePath, "LocalDataBase");
            DayTablePrex = AppConfig.GetAppConfig(Application.ExecutablePath, "DayTablePrex");
            RemoteUserName = AppConfig.GetAppConfig(Application.ExecutablePath, "RemoteUserName");
            RemotePassWord = DESHelper.DESDecrypt(AppConfig.GetAppConfig(Application.ExecutablePath, "RemoteUserPassWord"));
            RemoteDataBase = AppConfig.GetAppConfig(Application.ExecutablePath, "RemoteDataBase");



            // Produces "Server=<ip>;Database=<db>;User ID=<user>;Password=<plain>;" with a leading
            // space. The format calls read the config again instead of using the fields above, but
            // the values are the same.
            string connStr = " Server={0};Database={1};User ID={2};Password={3};";
            LocalConnectString = string.Format(connStr, LocalIP, AppConfig.GetAppConfig(Application.ExecutablePath, "LocalDataBase"), AppConfig.GetAppConfig(Application.ExecutablePath, "LocalUserName"), DESHelper.DESDecrypt(AppConfig.GetAppConfig(Application.ExecutablePath, "LocalUserPassWord")));

            RemoteConnectString = string.Format(connStr, RemoteIP, AppConfig.GetAppConfig(Application.ExecutablePath, "RemoteDataBase"), AppConfig.GetAppConfig(Application.ExecutablePath, "RemoteUserName"), DESHelper.DESDecrypt(AppConfig.GetAppConfig(Application.ExecutablePath, "RemoteUserPassWord")));
             

             IsInitDb= AppConfig.GetAppConfig(Application.ExecutablePath, "IsInitDb");
            InitDbFileName= AppConfig.GetAppConfig(Application.ExecutablePath, "InitDbFileName");
            InitDbUserPassWord = DESHelper.DESDecrypt(AppConfig.GetAppConfig(Application.ExecutablePath, "InitDbUserPassWord"));
        }


           /// <summary>
           /// Reads the whole file and runs it with MySqlScript using "??" as the delimiter, so
           /// statements in the file must be separated by "??". A ';' inside a statement, such as
           /// in a procedure body, therefore does not split it.
           /// </summary>
           public static void ExecSqlFile(string strFilePath, string strConnectString)
                {
                    MySqlConnection con = new MySqlConnection(strConnectString); //自己定义的连接字符串  
                    try
                    {
                        con.Open();
                        string sql = File.ReadAllText(strFilePath);
                        MySqlScript script = new MySqlScript(con);
                        script.Query = sql;
                        script.Delimiter = "??";
                        script.Execute();
                        script.Delimiter = ";";//恢复默认值
                    }
                    catch (System.Exception ex)
                    {
                        //写入错误日志
                        InfoManager.InfoErr(ex.Message);
                        // The error is logged, then rethrown as a new Exception whose message is
                        // the full text of the original, so callers must handle it. The connection
                        // is still closed in finally.
                        throw (new Exception(ex.ToString()));
                    }
                    finally
                    {
                        con.Close();
                    }

                }
        /// <summary>
        /// Returns true only if Open succeeds, and false for any exception. The finally block
        /// closes the connection in both cases.
        /// </summary>
        public static bool BlnConnection(string strConnection)
        {
            MySqlConnection con = new MySqlConnection(strConnection); //自己定义的连接字符串
            try
            {
                con.Open();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                con.Close();
            }
        }
    }
}
