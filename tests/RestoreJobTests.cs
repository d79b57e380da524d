/*
 * Integration tests of every frmRestore job against a MySQL server on the local machine. Each test
 * makes its own database and files, opens the form from its menu entry, fills the database name
 * and file, and runs the job's button. Each then checks the shown message and the resulting rows,
 * dump or account. Job bundles those common steps, and TempFile, MakeDatabase and Fill are shared
 * with BatchPick. The last two tests check that refusals change no data or file, and that a
 * failing script's server error reaches the log.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Basic.MySQLManageClient.Tests
{
    /// <summary>
    /// Each job of frmRestore as the main window's menu opens it, on data the test makes.
    /// </summary>
    public class RestoreJobTests
    {
        public RestoreJobTests()
        {
            Ui.Reset();
        }

        internal static string TempFile(string name, string content = null)
        {
            // Deleting first stops a file left by an earlier run from passing a test; File.Delete
            // does nothing when the file is absent. With no content the file stays absent, so a
            // later File.Exists shows whether a job wrote it.
            string path = Path.Combine(Path.GetTempPath(), name);
            File.Delete(path);
            if (content != null) File.WriteAllText(path, content);
            return path;
        }

        internal static void MakeDatabase(string database, string tables)
        {
            // Backquotes let names with a space, such as t backup, work. Dropping first means each
            // run starts from only the given tables, created in the new database after USE.
            Ui.Sql("DROP DATABASE IF EXISTS `" + database + "`; CREATE DATABASE `" + database + "`; USE `" + database + "`; " + tables);
        }

        internal static void Fill(Form form, string database, string file)
        {
            Ui.On(form, () =>
            {
                Ui.Find<TextBox>(form, "txtDataBaseName").Text = database;
                Ui.Find<TextBox>(form, "txtFileName").Text = file;
            });
        }

        /// <summary>Checks the named tables in the single table picker and presses OK.</summary>
        private static void PickTables(frmRestore form, params string[] tables)
        {
            Ui.Press(form, "btnSelectTables");
            Form picker = Ui.WaitForm<View.frmSelectTable>();
            Ui.On(picker, () =>
            {
                CheckedListBox list = Ui.Find<CheckedListBox>(picker, "clbTables");
                // IndexOf gives -1 for a name not in the list, and SetItemChecked then throws, so
                // every name must be a base table of the database.
                foreach (string table in tables) list.SetItemChecked(list.Items.IndexOf(table), true);
            });
            Ui.Press(picker, "btn_ok");
            // The expected text joins the names in the order given, which equals the picker's
            // output only when callers pass them in name order, as its query sorts by table_name.
            Ui.WaitUntil(() => Ui.On(form, () => Ui.Find<TextBox>(form, "txtTables").Text) == string.Join(",", tables));
        }

        private static long Count(string table)
        {
            // The table name is used as given, schema and backquotes included.
            return Convert.ToInt64(Ui.Sql("SELECT COUNT(*) FROM " + table));
        }

        /// <summary>
        /// Opens the menu entry's form, fills it, lets pick choose tables, runs the action and
        /// returns the message the job shows.
        /// </summary>
        private static string Job(string entry, string database, string file, string action, params string[] pick)
        {
            frmRestore form = Ui.OpenRestore(entry);
            Fill(form, database, file);
            // Jobs given no names skip the picker.
            if (pick.Length > 0) PickTables(form, pick);
            Ui.Run(form, action);
            string message = Ui.CloseMessageBox();
            Ui.Close(form);
            return message;
        }

        [Fact]
        public void RestoreBuildsANewDatabaseFromTheFile()
        {
            // The account is dropped first, so the final check shows the restore leaves no
            // 'root'@'%' behind.
            Ui.Sql("DROP DATABASE IF EXISTS `t restore`; DROP USER IF EXISTS 'root'@'%'");
            string file = TempFile("t_restore.bak", "CREATE TABLE items (id int);\nINSERT INTO items VALUES (1),(2),(3);\n");

            // The space in the name checks that it reaches the server as one database name; three
            // rows must come back.
            Assert.Equal("还原数据库t restore成功", Job("tlbRestoreDb", "t restore", file, "tlbRestore"));
            Assert.Equal(3, Count("`t restore`.items"));
            Assert.Null(Ui.Sql("SELECT user FROM mysql.user WHERE user='root' AND host='%'"));
        }

        [Fact]
        public void InitializeBuildsTheSyncDatabaseFromTheBundledFileAndTheAccount()
        {
            // Dropping the database and the account first means the asserts see only what this job
            // made.
            Ui.Sql("DROP DATABASE IF EXISTS `" + PubClass.SyncDataBase + "`; DROP USER IF EXISTS 'dravolio'@'%'");
            frmRestore form = Ui.OpenRestore("tlbInitDb");

            Ui.Run(form, "tlbRestore");

            Assert.Equal("还原数据库" + PubClass.SyncDataBase + "成功", Ui.CloseMessageBox());
            Ui.Close(form);
            Assert.Equal(1, Count(PubClass.SyncDataBase + ".kj_device"));
            // "NN" means the account has neither global SELECT nor GRANT. The next line still
            // reads the sync database, so its rights lie at database level.
            Assert.Equal("NN", Ui.Sql("SELECT CONCAT(Select_priv, Grant_priv) FROM mysql.user WHERE user='dravolio'"));
            Assert.Equal(1L, MySql.Data.MySqlClient.MySqlHelper.ExecuteScalar("Server=127.0.0.1;User ID=dravolio;Password=dravolio;", "SELECT COUNT(*) FROM " + PubClass.SyncDataBase + ".kj_device"));
        }

        [Fact]
        public void BackupWritesTheTablesAndRows()
        {
            MakeDatabase("t backup", "CREATE TABLE items (id int); INSERT INTO items VALUES (41),(42);");
            string file = TempFile("t_backup.bak");

            Assert.Equal("备份数据库数据库t backup成功", Job("tlbBackDb", "t backup", file, "tlbBack"));
            string dump = File.ReadAllText(file);
            Assert.Contains("CREATE TABLE `items`", dump);
            // The dump must hold the two rows on separate lines of one insert.
            Assert.Contains("(41),\n(42)", dump);
        }

        [Fact]
        public void ExecSqlFileRunsEveryBatchIncludingARoutineBody()
        {
            MakeDatabase("t_script", "");
            // "??" ends each batch. The procedure keeps its inner semicolons within one batch, and
            // the last batch has no terminator. A count of 2 shows that both the body and the
            // final CALL ran.
            string file = TempFile("t_script.sql",
                "CREATE TABLE runs (id int)??\n" +
                "CREATE PROCEDURE add_runs() BEGIN INSERT INTO runs VALUES (1); INSERT INTO runs VALUES (2); END??\n" +
                "CALL add_runs()\n");

            Assert.Equal("执行sql文件成功。", Job("tlbExecSqlFile", "t_script", file, "tlbExecSqlFile"));
            Assert.Equal(2, Count("t_script.runs"));
        }

        [Fact]
        public void ExportWritesOnlyTheChosenTables()
        {
            MakeDatabase("t_export", "CREATE TABLE a (id int); CREATE TABLE b (id int); CREATE TABLE c (id int);");
            string file = TempFile("t_export.bak");

            // a and c are given in name order, as PickTables needs.
            Assert.Equal("导出数据数据库t_export成功", Job("tlbExport", "t_export", file, "tlbExport", "a", "c"));
            string dump = File.ReadAllText(file);
            Assert.Contains("CREATE TABLE `a`", dump);
            Assert.Contains("CREATE TABLE `c`", dump);
            Assert.DoesNotContain("CREATE TABLE `b`", dump);
        }

        [Fact]
        public void ImportLoadsTheFileIntoAnExistingDatabase()
        {
            // Unlike the restore test, the database exists beforehand, and kept makes it
            // non-empty.
            MakeDatabase("t_import", "CREATE TABLE kept (id int);");
            string file = TempFile("t_import.bak", "CREATE TABLE items (id int);\nINSERT INTO items VALUES (7);\n");

            Assert.Equal("还原数据库t_import成功", Job("tlbImport", "t_import", file, "tlbImport"));
            Assert.Equal(1, Count("t_import.items"));
        }

        [Fact]
        public void DeleteEmptiesOnlyTheChosenTables()
        {
            MakeDatabase("t_delete", "CREATE TABLE a (id int); CREATE TABLE b (id int); INSERT INTO a VALUES (1),(2); INSERT INTO b VALUES (1);");

            // Delete takes no file, so the file name is empty.
            Assert.Equal("删除数据成功", Job("tlbDelete", "t_delete", "", "tlbDelete", "a"));
            Assert.Equal(0, Count("t_delete.a"));
            Assert.Equal(1, Count("t_delete.b"));
        }

        [Fact]
        public void BatchExportTakesTablesByDateAndTheViewsBeside()
        {
            MakeDatabase("t_batch", "CREATE TABLE kj_device (id int); CREATE TABLE kj_hour20260105 (id int); CREATE TABLE kj_hour20250105 (id int); CREATE VIEW v_device AS SELECT id FROM kj_device;");
            string file = TempFile("t_batch.bak");
            string viewFile = TempFile("t_batchview.sql");
            frmRestore form = Ui.OpenRestore("tlbBatchExport");
            Fill(form, "t_batch", file);
            // The views box is on, so the view is expected in viewFile. TempFile cleared that file
            // first, so the final read proves this run wrote it.
            Assert.Equal("kj_device,kj_hour20260105", BatchPick.Pick(form, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), true, true, true));

            Ui.Run(form, "tlbExport");

            // Two messages appear in turn: first for the tables, then once the views are done.
            Assert.Equal("批量导出数据数据库t_batch成功,开始导出视图", Ui.CloseMessageBox());
            Assert.Equal("批量导出数据数据库t_batch成功", Ui.CloseMessageBox());
            Ui.Close(form);
            string dump = File.ReadAllText(file);
            Assert.Contains("CREATE TABLE `kj_hour20260105`", dump);
            Assert.DoesNotContain("kj_hour20250105", dump);
            Assert.Contains("v_device", File.ReadAllText(viewFile));
        }

        [Fact]
        public void CheckValidRefusalsChangeNothing()
        {
            MakeDatabase("t_exists", "CREATE TABLE kept (id int); INSERT INTO kept VALUES (1);");
            Ui.Sql("DROP DATABASE IF EXISTS t_missing");
            string file = TempFile("t_refused.bak", "INSERT INTO kept VALUES (2);\n");
            frmRestore form = Ui.OpenRestore("tlbRestoreDb");
            // An empty file name is refused before the existing name is checked, since this form
            // has both.
            Fill(form, "t_exists", "");
            Ui.Run(form, "tlbRestore");
            Assert.Equal("请先选择文件路径", Ui.CloseMessageBox());
            Fill(form, "t_exists", file);
            Ui.Run(form, "tlbRestore");
            Assert.Equal("数据库名称已存在,请重新输入!", Ui.CloseMessageBox());
            Ui.Close(form);
            Assert.Equal(1, Count("t_exists.kept"));

            string backup = TempFile("t_missing.bak");
            form = Ui.OpenRestore("tlbBackDb");
            Fill(form, "t_missing", backup);
            Ui.Run(form, "tlbBack");
            Assert.Equal("数据库名称不存在,请重新输入!", Ui.CloseMessageBox());
            // The missing database was refused under the right password; a wrong one then fails at
            // connecting instead.
            Ui.On(form, () => Ui.Find<TextBox>(form, "txtPassWord").Text = "wrong");
            Ui.Run(form, "tlbBack");
            Assert.Equal("数据库连接失败，请确认用户名密码是否输入正确！", Ui.CloseMessageBox());
            Ui.Close(form);
            // Neither refusal wrote the backup file.
            Assert.False(File.Exists(backup));
        }

        [Fact]
        public void ExecSqlFileFailureIsShownAndLogged()
        {
            MakeDatabase("t_script_error", "");
            // The first batch is valid and the second misspells TABLE, so the job fails partway
            // through.
            string file = TempFile("t_script_error.sql", "CREATE TABLE ok (id int)??\nCREATE TABEL broken (id int)\n");

            Assert.StartsWith("操作失败,原因为", Job("tlbExecSqlFile", "t_script_error", file, "tlbExecSqlFile"));
            // The server's error text, quoting the words near the error, must reach the log.
            Assert.Contains("near 'TABEL broken", Ui.Log());
        }
    }
}
