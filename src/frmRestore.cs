/*
 * Runs one MySQL maintenance job, picked by the integer given to the constructor: restore (1),
 * initialize (2), back up (3), run a script (4), export (5), import (6), delete rows (7) or batch
 * export (8). The constructor stores that value in Type, shows the matching menu item and relabels
 * the fields. A click on that item shows the marquee and starts backgroundWorker1. DoWork then
 * sends Type to a job method, which checks the input with CheckValid and then runs mysqldump.exe
 * or mysql.exe through Cmd or sends SQL through MySqlHelper. Messages reach the UI thread through
 * ShowMessage, and RunWorkerCompleted resets the progress controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using System.IO;
using Basic.MySQLManageClient.View;
using MySql.Data.MySqlClient;
using DRAVOLIO.Framework.Utils.Generic;

namespace Basic.MySQLManageClient
{
    public partial class frmRestore : RibbonForm
    {
        /// <summary>
        /// 1--还原 . 2--初始化. 3--备份数据库 
        /// </summary>
        int Type = 0;
        /// <summary>
        /// 是否备份视图
        /// </summary>
        bool isbackupview = false;

        /// <summary>
        /// With this constructor Type stays 0, so every action item keeps its hidden designer state
        /// and DoWork matches no branch; only Close does anything.
        /// </summary>
        public frmRestore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 1-还原 2-初始化 3-备份
        /// </summary>
        /// <param name="_type"></param>
        public frmRestore(int _type)
        {
            InitializeComponent();

            // Address, user and password start from the PubClass local settings and stay editable,
            // except that initialization with a found script makes the address read-only.
            txtIP.Text = PubClass.LocalIP;
            txtUserName.Text = PubClass.LocalUserName;
            txtPassWord.Text = PubClass.LocalPassWord;

            // Type is read again later by DoWork, CheckValid, btnSelectFilename_Click and
            // btnSelectTables_Click, so these blocks and those methods must agree on what each
            // value means; values outside 1 to 8 show no action item.
            Type = _type;
            if (Type == 1)
            {
                this.Text = "还原数据库";
                tlbRestore.Text = "还原";
                lblFilePath.Text = "备份路径";

                tlbRestore.Visible = true;
                lblInfo.Visible = true;
            }

            if (Type == 2)
            {
                // When PubClass.IsInitDb is "1", initialization uses a fixed script under
                // MySqlFile in the start-up folder; otherwise the user picks a backup file
                // straight away.
                if (PubClass.IsInitDb == "1")
                {
                    this.Text = "初始化数据库";
                    tlbRestore.Text = "初始化";
                    lblFilePath.Text = "备份路径";
                    txtDataBaseName.Text = PubClass.SyncDataBase;

                    tlbRestore.Visible = true;

                    string strPath = Application.StartupPath;
                    txtFileName.Text = strPath + "\\MySqlFile\\" + PubClass.InitDbFileName;

                    // Returning here skips the next two lines, so a missing script leaves the
                    // address editable, and its path stays in txtFileName.
                    if (!File.Exists(txtFileName.Text))
                    {
                        MessageBox.Show("未找到数据库初始化文件" + PubClass.InitDbFileName);
                        return;
                    }
                    txtIP.ReadOnly = true;
                    lblInfo.Visible = true;
                }
                else
                {
                    this.Text = "新建数据库";
                    tlbRestore.Text = "还原";
                    lblFilePath.Text = "备份路径";
                    txtDataBaseName.Text = PubClass.SyncDataBase;

                    tlbRestore.Visible = true;

                    // Calling the click handler with null arguments opens the .bak open-file
                    // dialog during construction, before the form is shown; cancelling leaves the
                    // path empty, and CheckValid then rejects the job.
                    btnSelectFilename_Click(null, null);
                    lblInfo.Visible = true;
                }
            }

            if (Type == 3)
            {
                this.Text = "备份数据库";
                tlbRestore.Text = "备份";
                lblFilePath.Text = "备份路径";
                // Backup uses its own tlbBack item rather than tlbRestore, whose label is still
                // set above.
                tlbBack.Visible = true;
                lblInfo.Visible = false;

                txtDataBaseName.Text = PubClass.SyncDataBase;
            }

            if (Type == 4)
            {
                this.Text = "执行sql文件";
                lblFilePath.Text = "脚本路径";
                tlbExecSqlFile.Visible = true;
                lblInfo.Visible = false;

                txtDataBaseName.Text = PubClass.SyncDataBase;
            }

            if (Type == 5) //导出
            {
                this.Text = "导出数据";
                lblFilePath.Text = "导出路径:";
                tlbExport.Visible = true;
                txtDataBaseName.Text = PubClass.SyncDataBase;
                // Export shows the table row so that a picked list limits the dump to those
                // tables; an empty list dumps the whole database.
                lblTables.Visible = btnSelectTables.Visible = txtTables.Visible = true;
                lblInfo.Visible = false;
            }
            if (Type == 6) //导入
            {
                this.Text = "导入数据";
                lblFilePath.Text = "导入路径:";
                tlbImport.Visible = true;
                lblInfo.Visible = false;
            }
            if (Type == 7)  //删除数据
            {
                this.Text = "删除数据";
                tlbDelete.Visible = true;
                lblInfo.Visible = false;
                // Delete needs no file, so the file row is hidden and the table row is moved into
                // its place; CheckValid skips the path rule for Type 7.
                lblFilePath.Visible = txtFileName.Visible = btnSelectFilename.Visible = false;
                lblTables.Visible = txtTables.Visible = btnSelectTables.Visible = true;
                lblTables.Location = lblFilePath.Location;
                txtTables.Location = txtFileName.Location;
                btnSelectTables.Location = btnSelectFilename.Location;
            }
            // Differs from export only in the picker: btnSelectTables_Click opens frmSelectTables,
            // which can also set isbackupview.
            if (Type == 8)  //批量导出
            {
                this.Text = "批量导出数据";
                lblFilePath.Text = "导出路径:";
                tlbExport.Visible = true;
                txtDataBaseName.Text = PubClass.SyncDataBase;
                lblTables.Visible = btnSelectTables.Visible = txtTables.Visible = true;
                lblInfo.Visible = false;
            }
        }

        #region 备份数据库
        private void tlbBack_Click(object sender, EventArgs e)
        {
            // The marquee appears and the item is disabled before the worker starts, because
            // RunWorkerAsync throws while the worker is busy, and a second click could otherwise
            // reach it.
            StartProgress(tlbBack);

            tlbBack.Enabled = false;
            backgroundWorker1.RunWorkerAsync();
        }
        #endregion

        #region//还原数据库
        private void tlbRestore_Click(object sender, EventArgs e)
        {
            // The same item serves restore, initialize and import, and DoWork tells them apart by
            // Type.
            StartProgress(tlbRestore);
            backgroundWorker1.RunWorkerAsync();
        }

        #endregion

        /// <summary>
        /// 执行Sql脚本
        /// </summary>
        private void tlbExecSqlFile_Click(object sender, EventArgs e)
        {
            StartProgress(tlbExecSqlFile);
            backgroundWorker1.RunWorkerAsync();
        }

        private void tlbExport_Click(object sender, EventArgs e)
        {
            StartProgress(tlbExport);
            backgroundWorker1.RunWorkerAsync();
        }

        private void tlbImport_Click(object sender, EventArgs e)
        {
            StartProgress(tlbImport);
            backgroundWorker1.RunWorkerAsync();
        }

        private void tlbDelete_Click(object sender, EventArgs e)
        {
            StartProgress(tlbDelete);
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a pool thread. Every exception from a job is caught here, shown and logged in
        /// full, so the job always ends normally and the completed handler only resets the
        /// controls.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Import shares the restore path and feeds the chosen file to mysql.exe; export
                // and batch export share the backup path.
                if (Type == 1 || Type == 2 || Type == 6) //还原/初始化/导入
                {
                    RestoreDataBase();
                }
                if (Type == 3 || Type == 5 || Type == 8)//备份/导出
                {
                    BackDataBase();
                }
                if (Type == 4)
                {
                    ExecSqlFile();
                }

                if (Type == 7)  //删除数据，备用
                {
                    DeleteData();
                }
            }
            catch (Exception ex)
            {
                ShowMessage("操作失败,原因为" + ex.Message, "提示");
                InfoManager.InfoErr(ex.ToString());
            }
        }

        /// <summary>
        /// Raised on the UI thread once DoWork returns, whether the job succeeded, failed or
        /// stopped at validation.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EndProgress();
        }

        #region 备份数据库
        private void BackDataBase() //备份
        {
            // CheckValid shows its own message on failure, so a false result simply ends the job.
            if (CheckValid())
            {
                string _database = txtDataBaseName.Text.Trim();
                string _fileName = txtFileName.Text;

                // The comma list from the table picker becomes separate names after the database
                // argument. When the list is empty, the whole database is dumped.
                string tables = string.Join(" ", DRAVOLIO.Framework.Utils.Generic.TypeConvert.ToString(txtTables.Text).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(Cmd.Quote));

                // --force keeps mysqldump going past errors, and -r writes the output straight to
                // the file. Each value is quoted as one argument, and the password is not on the
                // command line.
                string strbak = string.Format("--quick --host={0} --default-character-set=utf8 --skip-lock-tables --verbose -R --hex-blob --force --port=3306 --user={1} {2} " + tables + "   -r {3}", Cmd.Quote(txtIP.Text), Cmd.Quote(txtUserName.Text), Cmd.Quote(_database), Cmd.Quote(_fileName));
                // mysqldump.exe must sit in MySqlFile under the start-up folder, and its presence
                // is checked before the call.
                string _pth = Application.StartupPath + "\\MySqlFile";

                if (!File.Exists(_pth + "\\mysqldump.exe"))
                {
                    ShowMessage("未找到mysqldump.exe应用程序,请确认安装目录下是否存在此文件", "错误");
                }
                else
                {
                    // The password goes in its own argument, and restore passes its input file in
                    // the last position where a dump passes null. The outcome is then read from
                    // Cmd.bOK and Cmd.Err, not from a return value.
                    Cmd.StartCmd(_pth, "mysqldump.exe", strbak, txtPassWord.Text, null);
                    if (Cmd.bOK)
                    {
                        //备份视图
                        if (Type == 8 && isbackupview)
                        {
                            // Only batch export with the view flag from frmSelectTables goes on to
                            // a second dump of views, and BackDataBaseView shows that dump's own
                            // result.
                            ShowMessage(this.Text + "数据库" + _database + "成功,开始导出视图");
                            BackDataBaseView();
                        }
                        else
                        {
                            ShowMessage(this.Text + "数据库" + _database + "成功");
                            InfoManager.InfoShow(this.Text + "数据库" + _database + "成功");
                        }
                    }
                    else
                    {
                        ShowMessage(this.Text + "数据库" + _database + "失败,原因为" + Cmd.Err);
                        InfoManager.InfoErr(Cmd.Err);
                    }
                }
            }
        }

        /// <summary>
        /// 备份数据库视图
        /// </summary>
        private void BackDataBaseView()
        {
            // Has its own try, so a failure here is reported here and does not reach the catch in
            // DoWork.
            try
            {
                // 新建数据库连接
                string connStr = " Server={0};Database={1};User ID={2};Password={3};";
                // Lists views through information_schema, with the schema name passed as a
                // parameter.
                connStr = string.Format(connStr, txtIP.Text, "information_schema", txtUserName.Text, txtPassWord.Text);
                // 获取数据库视图
                string sql = "select TABLE_CATALOG as oid ,table_name as strTableName  from information_schema.tables where table_schema = @schemaName and table_type='VIEW' ";
                // Each row gives one view name, collected as a comma list with a trailing comma.
                DataTable dt = MySqlHelper.ExecuteDataset(connStr, sql, new MySqlParameter("@schemaName", txtDataBaseName.Text.Trim())).Tables[0];
                string strTables = string.Empty;
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        strTables += row["strTableName"].ToString() + ",";
                    }
                }
                // A schema without views dumps nothing and shows no further message.
                if (strTables != "")
                {
                    // The trailing comma is removed, then each view becomes a quoted argument of
                    // mysqldump. For example, "v1,v2," becomes "\"v1\" \"v2\"".
                    strTables = strTables.Remove(strTables.Length - 1);
                    strTables = string.Join(" ", DRAVOLIO.Framework.Utils.Generic.TypeConvert.ToString(strTables).Split(',').Select(Cmd.Quote));

                    string _database = txtDataBaseName.Text.Trim();
                    // The view dump goes to a sibling file: the last four characters, the ".bak"
                    // the save dialog adds, are cut and "view.sql" is appended. For example,
                    // "D:\db.bak" becomes "D:\dbview.sql".
                    string _fileName = txtFileName.Text.Substring(0, txtFileName.Text.Length - 4) + "view.sql";

                    string strbak = string.Format("--quick --host={0} --default-character-set=utf8 --skip-lock-tables --verbose -R --hex-blob --force --port=3306 --user={1} {2} " + strTables + "   -r {3}", Cmd.Quote(txtIP.Text), Cmd.Quote(txtUserName.Text), Cmd.Quote(_database), Cmd.Quote(_fileName));
                    string _pth = Application.StartupPath + "\\MySqlFile";
                    Cmd.StartCmd(_pth, "mysqldump.exe", strbak, txtPassWord.Text, null);
                    if (Cmd.bOK)
                    {
                        ShowMessage(this.Text + "数据库" + _database + "成功");
                        InfoManager.InfoShow(this.Text + "数据库" + _database + "成功");
                    }
                    else
                    {
                        ShowMessage(this.Text + "数据库" + _database + "失败,原因为" + Cmd.Err);
                        InfoManager.InfoErr(Cmd.Err);
                    }
                }           
            }
            catch (Exception ex)
            {
                ShowMessage("操作失败,原因为" + ex.Message, "提示");
                InfoManager.InfoErr(ex.ToString());
            }
        }

        #endregion

        #region 数据还原
        private void RestoreDataBase() //还原
        {
            // CheckValid needs the schema to be absent for restore and initialize, and checks
            // nothing for import.
            if (CheckValid())
            {
                string _database = txtDataBaseName.Text.Trim();
                string _fileName = txtFileName.Text;
                string strtor = string.Format("--host={0} --default-character-set=utf8 --port=3306 --user={1} {2}", Cmd.Quote(txtIP.Text), Cmd.Quote(txtUserName.Text), Cmd.Quote(_database));
                string _pth = Application.StartupPath + "\\MySqlFile";
                if (!File.Exists(_pth + "\\mysql.exe"))
                {
                    ShowMessage("未找到mysql.exe应用程序,请确认安装目录下是否存在此文件", "错误");
                }
                else
                {
                    //添加还原数据库指定的数据库前,先重新创建数据库
                    string connStr = " Server={0};User ID={1};Password={2};";
                    connStr = string.Format(connStr, txtIP.Text, txtUserName.Text, txtPassWord.Text);
                    // Doubling backticks keeps the name one quoted identifier; for example, a`b
                    // becomes `a``b`.
                    string quotedDatabase = "`" + _database.Replace("`", "``") + "`";
                    string sql = string.Format("CREATE DATABASE IF not exists {0};", quotedDatabase);
                    // The connection names no database, so CREATE runs at server level, and IF NOT
                    // EXISTS makes it a no-op when import targets an existing schema.
                    MySqlHelper.ExecuteNonQuery(connStr, sql, null);
                    string ssql = "grant all on " + quotedDatabase + ".* to CURRENT_USER";
                    MySqlHelper.ExecuteNonQuery(connStr, ssql, null);

                    // mysql.exe gets the new schema as its default database and the backup file in
                    // the last argument.
                    Cmd.StartCmd(_pth, "mysql.exe", strtor, txtPassWord.Text, _fileName);

                    // Account setup for initialization runs before the outcome in Cmd.bOK is
                    // checked.
                    if (Type == 2)//初始化数据库时建立用户
                    {
                        CreateMySqlUser(quotedDatabase);
                    }

                    if (Cmd.bOK)
                    {
                        ShowMessage("还原数据库" + _database + "成功");
                        InfoManager.InfoShow("还原数据库" + _database + "成功");
                    }
                    else
                    {
                        ShowMessage("还原数据库" + _database + "失败,原因为" + Cmd.Err);
                        InfoManager.InfoErr(Cmd.Err);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 执行sql脚本文件
        /// </summary>
        private void ExecSqlFile()
        {
            // PubClass.ExecSqlFile runs the script against the chosen database. The success
            // message follows once it returns, and an exception goes to DoWork's catch instead.
            if (!CheckValid()) return;

            string connStr = " Server={0};Database={1};User ID={2};Password={3};";
            connStr = string.Format(connStr, txtIP.Text, txtDataBaseName.Text, txtUserName.Text, txtPassWord.Text);
            PubClass.ExecSqlFile(txtFileName.Text, connStr);

            ShowMessage("执行sql文件成功。");
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        private void DeleteData()
        {
            if (!CheckValid()) return;

            // The database is already checked to exist, so this only guards against an empty table
            // list.
            if (txtTables.Text.Trim() == "")
            {
                ShowMessage("请选择要删除的表!", "提示");
                return;
            }
            string connStr = " Server={0};Database={1};User ID={2};Password={3};";
            connStr = string.Format(connStr, txtIP.Text, txtDataBaseName.Text, txtUserName.Text, txtPassWord.Text);

            string sql = "";
            // Each comma-separated name becomes its own DELETE, all sent in one call; for example,
            // "a,b" gives "delete from `a`;delete from `b`;".
            string[] tables = txtTables.Text.Split(',');
            foreach (string table in tables)
            {
                sql += "delete from `" + table.Replace("`", "``") + "`;";
            }

            MySqlHelper.ExecuteNonQuery(connStr, sql);
            ShowMessage("删除数据成功");
        }

        /// <summary>
        /// 按日期删除 按日，按月，按年【需要重复的表 暂时不用】
        /// </summary>
        public void DeleteTable()
        {

            // Collects base tables of the chosen schema whose names start with any prefix from
            // PubClass.DayTablePrex and drops them.
            string[] DayTablePrex = PubClass.DayTablePrex.Split(',');
            IList<string> deleteTableLst = new List<string>();

            string temp = "";

            string strTableNames = " and (";
            foreach (string TablePrex in DayTablePrex)
            {
                strTableNames += "  table_name LIKE '" + TablePrex + "%' or ";
            }
            // Cuts the trailing "or " (three characters) and closes the group. For example,
            // prefixes "t_,d_" give " and (  table_name LIKE 't_%' or   table_name LIKE 'd_%' )".
            strTableNames = strTableNames.Substring(0, strTableNames.Length - 3) + ")";

            // CONCAT makes each row a ready "drop table name;" statement.
            string varSql = @"Select CONCAT( 'drop table ', table_name, ';' ) as TableName FROM information_schema.tables Where  TABLE_TYPE = 'Base Table' and TABLE_SCHEMA=@schemaName" + strTableNames;

            DataSet ds = MySqlHelper.ExecuteDataset(PubClass.LocalConnectString, varSql, new MySqlParameter("@schemaName", txtDataBaseName.Text.Trim()));
            // i counts from 1, and a batch closes at every multiple of ten and at the last row;
            // for example, 23 rows give batches of 10, 10 and 3 statements.
            for (int i = 1; i <= ds.Tables[0].Rows.Count; i++)
            {
                temp += Convert.ToString(ds.Tables[0].Rows[i - 1]["TableName"]);
                if ((i / 10 > 0 && i % 10 == 0) || (i == ds.Tables[0].Rows.Count))
                {    //以10条记录为一批进行删除
                    deleteTableLst.Add(temp);
                    temp = "";
                }
            }
            foreach (string deletetable in deleteTableLst)
            {
                //将 [登录数据库名] 替换 [选择的系统库名称]
                string connStr = PubClass.LocalConnectString.Replace("=" + PubClass.LocalDataBase + ";", "=" + txtDataBaseName.Text.Trim() + ";");
                MySqlHelper.ExecuteNonQuery(connStr, deletetable, null);
            }
        }

        /// <summary>
        /// 同步数据库阐述是否正确
        /// </summary>
        /// <returns></returns>
        public bool CheckValid()
        {
            // Every job except delete needs a file path, including export before the table picker
            // is opened.
            if (txtFileName.Text.Trim() == "" && Type != 7)
            {
                ShowMessage("请先选择文件路径", "提示");
                return false;
            }

            if (txtDataBaseName.Text.Trim() == "")
            {
                ShowMessage("请输入数据库名", "提示");
                return false;
            }

            // Credentials are tested against information_schema first, so a wrong password is
            // reported before the schema lookup.
            string _connstr = string.Format(" Server={0};Database={1};User ID={2};Password={3};", txtIP.Text, "information_schema", txtUserName.Text, txtPassWord.Text);

            if (!PubClass.BlnConnection(_connstr))
            {
                ShowMessage("数据库连接失败，请确认用户名密码是否输入正确！", "提示");
                return false;
            }

            string sql = "SELECT SCHEMA_NAME FROM information_schema.SCHEMATA where SCHEMA_NAME=@schemaName";
            // ExecuteScalar gives null when no schema of that name exists.
            object _db = MySqlHelper.ExecuteScalar(_connstr, sql, new MySqlParameter("@schemaName", txtDataBaseName.Text.Trim()));

            // Backup, script, export and delete need an existing schema, while restore and
            // initialize need a new one; import and batch export pass either way.
            if ((Type == 3 || Type == 4 || Type == 5 || Type == 7) && _db == null)
            {
                ShowMessage("数据库名称不存在,请重新输入!", "提示");
                return false;
            }

            if ((Type == 1 || Type == 2) && _db != null)
            {
                ShowMessage("数据库名称已存在,请重新输入!", "提示");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 创建用户并赋予权限
        /// </summary>
        public void CreateMySqlUser(string quotedDatabase)
        {
            // Checks for the fixed account through PubClass.LocalConnectString, not through the
            // credentials typed into the form.
            string sql = "select user from mysql.`user` where user='dravolio'";

            object UserName = MySqlHelper.ExecuteScalar(PubClass.LocalConnectString, sql);

            if (UserName == null)//用户不存在
            {
                // The password is bound as a parameter rather than placed in the SQL text.
                sql = "CREATE USER 'dravolio'@'%' IDENTIFIED BY @password";
                MySqlHelper.ExecuteNonQuery(PubClass.LocalConnectString, sql, new MySqlParameter("@password", PubClass.InitDbUserPassWord));
            }

            // The account gets its rights on the initialized database alone, at each initialization.
            sql = @"GRANT SELECT, INSERT, UPDATE, DELETE, CREATE, DROP, REFERENCES, INDEX, ALTER, CREATE TEMPORARY TABLES, LOCK TABLES, EXECUTE, CREATE VIEW, SHOW VIEW, CREATE ROUTINE, ALTER ROUTINE, EVENT, TRIGGER ON " + quotedDatabase + ".* TO 'dravolio'@'%'";
            // quotedDatabase arrives already escaped from RestoreDataBase.
            MySqlHelper.ExecuteNonQuery(PubClass.LocalConnectString, sql, null);
        }

        private void btnSelectFilename_Click(object sender, EventArgs e)
        {
            //还原按钮点击
            if (Type == 1 || Type == 2 || Type == 6)
            {
                OpenFileDialog _fileDialog = new OpenFileDialog();
                _fileDialog.FileName = "dravolio.bak";
                _fileDialog.Filter = "bak文件(*.bak)|*.bak";
                _fileDialog.FilterIndex = 0;
                _fileDialog.Title = "请选择数据库文件";
                _fileDialog.DefaultExt = ".bak";
                // Initialization opens the dialog in MySqlFile, where the fixed script also lives.
                if (Type == 2)
                {
                    string initialDirectory = AppDomain.CurrentDomain.BaseDirectory + "MySqlFile";
                    _fileDialog.InitialDirectory = initialDirectory;
                }
                if (_fileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtFileName.Text = _fileDialog.FileName;
                }
            }

            //备份按钮点击
            if (Type == 3 || Type == 5 || Type == 8)
            {
                SaveFileDialog _fileDialog = new SaveFileDialog();
                _fileDialog.Filter = "bak文件(*.bak)|*.bak";
                _fileDialog.AddExtension = true;
                // AddExtension with DefaultExt adds ".bak" when it is missing, and the view dump
                // relies on that four-character ending.
                _fileDialog.CheckPathExists = false;
                // The default file name is the synced database name.
                _fileDialog.FileName = PubClass.SyncDataBase;
                _fileDialog.DefaultExt = ".bak";
                if (_fileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtFileName.Text = _fileDialog.FileName;
                }
            }

            // A script is picked from MySqlFile, with only .sql files shown.
            if (Type == 4)
            {
                OpenFileDialog _fileDialog = new OpenFileDialog();
                _fileDialog.FileName = "";
                _fileDialog.Filter = "sql文件(*.sql)|*.sql";
                _fileDialog.FilterIndex = 0;
                _fileDialog.Title = "请选择文件";
                _fileDialog.DefaultExt = ".sql";
                string initialDirectory = AppDomain.CurrentDomain.BaseDirectory + "MySqlFile";
                _fileDialog.InitialDirectory = initialDirectory;
                if (_fileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtFileName.Text = _fileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void tlbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmRestore_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a job runs, so the worker never calls Invoke on a closed
            // form.
            if (backgroundWorker1.IsBusy)
            {
                MessageBox.Show("正在执行操作,不能关闭！", "提示");
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// 选择数据库表
        /// </summary>
        private void btnSelectTables_Click(object sender, EventArgs e)
        {
                // Runs CheckValid on the UI thread, so for export the path must be chosen before
                // the picker opens; with an empty path only the path message appears.
                if (!CheckValid()) return;

                string connstr = string.Format(" Server={0};Database={1};User ID={2};Password={3};", txtIP.Text, "information_schema", txtUserName.Text, txtPassWord.Text);
                // Export and delete use the single-list picker, and batch export uses
                // frmSelectTables, which also returns the view flag.
                if (Type == 5 || Type == 7) //导出/删除数据
                {
                    frmSelectTable select = new frmSelectTable(connstr, txtDataBaseName.Text.Trim());
                    select.ShowDialog();
                    if (select.blnOK == true)
                    {
                        txtTables.Text = select.strSelectTables;
                    }
                }
                else if (Type == 8) //批量导出
                {
                    frmSelectTables select = new frmSelectTables(connstr, txtDataBaseName.Text.Trim());
                    select.ShowDialog();
                    if (select.blnOK == true)
                    {
                        txtTables.Text = select.strSelectTables;
                        // The view flag changes only when the picker is confirmed; a cancel keeps
                        // the earlier value.
                        isbackupview = select.isBackupview;
                    }
                }
        }

        /// <summary>
        /// Shows the message on the form's own thread, where the worker's calls wait for it to close.
        /// </summary>
        private void ShowMessage(string text, string caption = "")
        {
            // On the UI thread, as when CheckValid runs from btnSelectTables_Click, Invoke runs
            // the delegate directly.
            Invoke(new Action(() => MessageBox.Show(text, caption)));
        }

        private void StartProgress(ToolStripMenuItem menu)
        {
            // The marquee style animates by itself, so no progress values are ever reported.
            progressBar1.Enabled = true;
            progressBar1.Visible = true;
            lblTitle.Visible = true;
            menu.Enabled = false;
        }

        private void EndProgress()
        {
            progressBar1.Enabled = false;
            progressBar1.Visible = false;
            lblTitle.Visible = false;
            // Re-enables every action item, not only the one clicked; visibility is untouched, so
            // hidden items stay hidden.
            tlbBack.Enabled = true;
            tlbRestore.Enabled = true;
            tlbExecSqlFile.Enabled = true;
            tlbExport.Enabled = true;
            tlbImport.Enabled = true;
            tlbDelete.Enabled = true;
        }
    }
}
