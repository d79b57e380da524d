/*
 * A dialog listing a database's base tables from information_schema, sorted by name. OK returns
 * the checked names as one comma-joined string in strSelectTables and sets blnOK. Cancel leaves
 * both at their defaults.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Basic.MySQLManageClient.View
{
    public partial class frmSelectTable : Form
    {
        /// <summary>
        /// For example, checking a and c gives "a,c", in list order and so in name order.
        /// </summary>
        public string strSelectTables = "";
        public bool blnOK = false;

        /// <summary>
        /// Lists the base tables of the database, each with a check box.
        /// </summary>
        public frmSelectTable(string _strConnectString, string _strDataBase)
        {
            InitializeComponent();
            // The schema name goes in as a parameter, and the table_type filter leaves views out.
            string strsql = "select table_name as strTableName from information_schema.tables where table_schema = @schema and table_type='BASE TABLE' order by table_name";
            DataTable dt = MySqlHelper.ExecuteDataset(_strConnectString, strsql, new MySqlParameter("@schema", _strDataBase)).Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                clbTables.Items.Add(dr["strTableName"].ToString());
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With nothing checked this is "", yet blnOK still becomes true.
            strSelectTables = string.Join(",", clbTables.CheckedItems.Cast<string>());
            blnOK = true;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
