/*
 * Builds a comma-separated list of base tables to back up from one MySQL schema, filtered by a
 * date range and by check boxes. Pressing OK runs Valid, then GetSelectTables. GetSelectTables
 * queries information_schema, cuts a date suffix from each name that holds one of the listed
 * fragments, and passes it to IsSelectTable for the range test. Tables outside that list are taken
 * as a group through cbox5. Results are handed back through the public fields strSelectTables,
 * blnOK and isBackupview, which are set just before Close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Basic.MySQLManageClient.View
{
    public partial class frmSelectTables : Form
    {
        /// <summary>
        /// Holds the result of the last table query and is replaced on each successful OK press.
        /// </summary>
        DataTable dt = null;
        string strConnectString = "";
        string strDataBase = "";
        /// <summary>
        /// Comma-joined table names, set only after Valid passes, and null after a failed query.
        /// </summary>
        public string strSelectTables = "";
        public bool isBackupview = true;//是否备份视图
        /// <summary>
        /// True only when OK produced a non-null list, including an empty one.
        /// </summary>
        public bool blnOK = false;
        /// <summary>
        /// Unlike the other constructor, this one leaves cbox5 unchecked and the connection string
        /// and schema empty.
        /// </summary>
        public frmSelectTables()
        {
            InitializeComponent();
            cbox1.Checked = true;
            cbox2.Checked = true;
            cbox3.Checked = true;
        }

        public frmSelectTables(string _strConnectString, string _strDataBase)
        {
            InitializeComponent();
            this.cbox1.Checked = true;
            this.cbox2.Checked = true;
            this.cbox3.Checked = true;
            this.cbox5.Checked = true;
            // These values are not checked here; they are read only when OK triggers
            // GetSelectTables.
            strConnectString = _strConnectString;
            strDataBase = _strDataBase;
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (Valid())
            {
                strSelectTables = GetSelectTables();
                // An empty list still sets blnOK to true; it stays false only when the query
                // failed.
                blnOK = strSelectTables != null;
                // Read here so the caller sees the view choice only after a successful OK; blnOK
                // stays false on cancel, close or a failed table query.
                this.isBackupview = cbox4.Checked;
                this.Close();
            }
        }

        /// <summary>
        /// Closing this way leaves blnOK false and strSelectTables unchanged.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns matching base table names joined by commas with no trailing comma, an empty
        /// string if nothing matched, or null if the query failed. Views are excluded by the
        /// table_type filter.
        /// </summary>
        private string GetSelectTables()
        {
            string SelectTables = string.Empty;
            try
            {
                // The schema is bound as a parameter, and table_type='BASE TABLE' keeps views out
                // of the result.
                string strsql = "select TABLE_CATALOG as oid ,table_name as strTableName  from information_schema.tables where table_schema = @schema and table_type='BASE TABLE' ";
                // Only the first result set is used; each call replaces the field dt.
                dt = MySql.Data.MySqlClient.MySqlHelper.ExecuteDataset(strConnectString, strsql, new MySql.Data.MySqlClient.MySqlParameter("@schema", strDataBase)).Tables[0];
                if (dt != null)
                {
                    string tableName;//表名
                    string tableData;//数据
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Lowercasing makes the fragment tests case-insensitive, and the names
                        // added to the list are lowercase too.
                        tableName = dr["strTableName"].ToString().ToLower();

                        if (tableName.Contains("kj_dataalarm") || tableName.Contains("kj_feedinfo") || tableName.Contains("kj_hour") || tableName.Contains("kj_day")
                            || tableName.Contains("kj_month") || tableName.Contains("kj_season") || tableName.Contains("kj_year") || tableName.Contains("cf_hour")
                            || tableName.Contains("cf_day") || tableName.Contains("cf_month") || tableName.Contains("cf_year") || tableName.Contains("kj_stafiveminute")
                            || tableName.Contains("kj_multiplehistory") || tableName.Contains("kj_datadetail") || tableName.Contains("kj_datarunrecord")
                            || tableName.Contains("kj_stationrealhistory") || tableName.Contains("kj_staionhistorydata") || tableName.Contains("kj_staioncontrolhistorydata")
                            || tableName.Contains("kj_effectex") || tableName.Contains("kj_emergencylinkhistory") || tableName.Contains("kj_powerboxchargehistory")
                            || tableName.Contains("kj_largedataanalysislog") || tableName.Contains("rsaencryptfile_"))
                        {
                            // Each offset below equals the length of the fragment it tests, so the
                            // suffix is the text after the fragment when the name begins with it.
                            // For example, "kj_dataalarm202403" gives "202403". Names that match
                            // no branch, such as those holding kj_day or kj_month, keep an empty
                            // suffix.
                            tableData = string.Empty;
                            if ((tableName.Contains("kj_hour") || tableName.Contains("cf_hour")) && tableName.Length > 7)
                            {
                                tableData = tableName.Substring(7);
                            }
                            else if (tableName.Contains("kj_feedinfo") && tableName.Length > 11)
                            {
                                tableData = tableName.Substring(11);
                            }
                            else if (tableName.Contains("kj_dataalarm") && tableName.Length > 12)
                            {
                                tableData = tableName.Substring(12);
                            }
                            else if (tableName.Contains("kj_datadetail") && tableName.Length > 13)
                            {
                                tableData = tableName.Substring(13);
                            }
                            else if ((tableName.Contains("kj_stafiveminute") || tableName.Contains("kj_datarunrecord")) && tableName.Length > 16)
                            {
                                tableData = tableName.Substring(16);
                            }
                            else if (tableName.Contains("kj_multiplehistory") && tableName.Length > 18)
                            {
                                tableData = tableName.Substring(18);
                            }
                            else if (tableName.Contains("rsaencryptfile_") && tableName.Length > 15)
                            {
                                tableData = tableName.Substring(15);
                            }
                            // An empty or non-date suffix makes IsSelectTable return true, so such
                            // tables depend on cbox1 alone.
                            if (IsSelectTable(tableData) && cbox1.Checked)
                            {
                                SelectTables = SelectTables + tableName + ",";
                            }
                        }
                        else
                        {
                            // Every base table outside the fragment list is taken when cbox5 is
                            // checked, with no date test.
                            if (cbox5.Checked)
                            {
                                SelectTables = SelectTables + tableName + ",";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown, and no choice is returned.
                MessageBox.Show(string.Format("选择表出错！请检查数据库连接是否正确{0}{1}{2}", Environment.NewLine, ex.Message, ex.StackTrace));
                return null;
            }
            // The guard keeps an empty result empty; otherwise the trailing comma is removed.
            if (SelectTables != "")
            {
                SelectTables = SelectTables.Remove(SelectTables.Length - 1);
            }
            return SelectTables;
        }

        /// <summary>
        /// A suffix of 4 digits is read as a year and 6 digits as year and month, and the table is
        /// taken when that period overlaps the range: the start date's own year or month is padded
        /// with its month and day, any other with its first day. Example: "2024" with the range
        /// 2023-05-10 to 2024-02-01 becomes "20240101", which falls in the range. Any suffix that
        /// does not parse as yyyyMMdd counts as selected, so an empty suffix always passes.
        /// </summary>
        private bool IsSelectTable(string _tabledata)
        {
            // Taking .Date drops the time of day, so both ends of the range are inclusive whole
            // days. For example, a suffix "20240201" passes when the end date is 2024-02-01.
            DateTime starttime = dt_start.Value.Date;
            DateTime endtime = dt_end.Value.Date;
            if (_tabledata.Length == 4)
            {
                _tabledata += _tabledata == starttime.ToString("yyyy") ? starttime.ToString("MMdd") : "0101";
            }
            else if (_tabledata.Length == 6)
            {
                _tabledata += _tabledata == starttime.ToString("yyyyMM") ? starttime.ToString("dd") : "01";
            }
            DateTime dt;
            // InvariantCulture with an exact pattern means only eight-digit yyyyMMdd strings
            // parse; anything else takes the else branch.
            if (DateTime.TryParseExact(_tabledata, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt))
            {
                if (dt >= starttime && dt <= endtime)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool Valid()
        {
            // Dates are compared by day only, so a range whose start and end fall on the same day
            // is accepted.
            if (dt_start.Value.Date > dt_end.Value.Date)
            {
                MessageBox.Show("开始时间不能大于结束时间，请重新选择备份日期！");
                return false;
            }
            else if (!cbox1.Checked && !cbox2.Checked && !cbox3.Checked && !cbox5.Checked)
            {
                // cbox4 is not part of this test, so checking only the views box does not pass.
                MessageBox.Show("请至少选择一个系统的数据备份！");
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
