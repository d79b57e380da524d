/*
 * The main window: each database-menu entry opens a modal frmRestore for the job number held in
 * the entry's Tag. The hot-standby entries share one MySQLSyncManage, either running a sync or
 * querying local or remote replication state. ShowSyncState reports only the first row's two
 * running flags, prefixed with the matching address.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace Basic.MySQLManageClient
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// One instance serves the sync and both state queries.
        /// </summary>
        private MySQLSyncManage syncManage = new MySQLSyncManage();

        public MainForm()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the form reached through InfoManager.mainform
            // already has its controls.
            InfoManager.mainform = this;
        }

        /// <summary>
        /// The database entries carry their frmRestore type in Tag.
        /// </summary>
        private void tlbRestoreForm_Click(object sender, EventArgs e)
        {
            // Tag holds a boxed int, from 1 to 8 in the designer, which Convert.ToInt32 turns into
            // frmRestore's job number; the using disposes the dialog once ShowDialog returns.
            using (frmRestore form = new frmRestore(Convert.ToInt32(((ToolStripMenuItem)sender).Tag)))
            {
                form.ShowDialog(this);
            }
        }

        private void tlbSync_Click(object sender, EventArgs e)
        {
            syncManage.ImplementationSync();
        }

        private void tlbLocalState_Click(object sender, EventArgs e)
        {
            ShowSyncState(true);
        }

        private void tlbRemoteState_Click(object sender, EventArgs e)
        {
            ShowSyncState(false);
        }

        private void ShowSyncState(bool IsLocal)
        {
            string ip = IsLocal ? PubClass.LocalIP : PubClass.RemoteIP;
            // Only row 0 is read; an empty table gives the not-found message with the address.
            DataTable dt = syncManage.getSyncState(IsLocal);
            if (dt.Rows.Count > 0)
            {
                InfoManager.InfoShow(ip + "同步状态:Slave_IO_Running=" + dt.Rows[0]["Slave_IO_Running"] + ",Slave_SQL_Running=" + dt.Rows[0]["Slave_SQL_Running"]);
            }
            else
            {
                InfoManager.InfoShow(ip + "未查询到同步状态");
            }
        }
    }
}
