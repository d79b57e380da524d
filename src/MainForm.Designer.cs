namespace Basic.MySQLManageClient
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tlbDataBase = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbRestoreDb = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbInitDb = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbBackDb = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbExecSqlFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbBatchExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbSync = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbLocalState = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbRemoteState = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbHotStandby = new System.Windows.Forms.ToolStripMenuItem();
            this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.Size = new System.Drawing.Size(784, 27);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbDataBase,
            this.tlbHotStandby});
            this.menuStrip1.Location = new System.Drawing.Point(0, 27);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tlbDataBase
            // 
            this.tlbDataBase.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbRestoreDb,
            this.tlbInitDb,
            this.tlbBackDb,
            this.tlbExecSqlFile,
            this.tlbExport,
            this.tlbImport,
            this.tlbDelete,
            this.tlbBatchExport});
            this.tlbDataBase.Name = "tlbDataBase";
            this.tlbDataBase.Text = "数据库管理(&D)";
            // 
            // tlbRestoreDb
            // 
            this.tlbRestoreDb.Name = "tlbRestoreDb";
            this.tlbRestoreDb.Tag = 1;
            this.tlbRestoreDb.Text = "还原数据库";
            this.tlbRestoreDb.Click += new System.EventHandler(this.tlbRestoreForm_Click);
            // 
            // tlbInitDb
            // 
            this.tlbInitDb.Name = "tlbInitDb";
            this.tlbInitDb.Tag = 2;
            this.tlbInitDb.Text = "初始化数据库";
            this.tlbInitDb.Click += new System.EventHandler(this.tlbRestoreForm_Click);
            // 
            // tlbBackDb
            // 
            this.tlbBackDb.Name = "tlbBackDb";
            this.tlbBackDb.Tag = 3;
            this.tlbBackDb.Text = "备份数据库";
            this.tlbBackDb.Click += new System.EventHandler(this.tlbRestoreForm_Click);
            // 
            // tlbExecSqlFile
            // 
            this.tlbExecSqlFile.Name = "tlbExecSqlFile";
            this.tlbExecSqlFile.Tag = 4;
            this.tlbExecSqlFile.Text = "执行sql文件";
            this.tlbExecSqlFile.Click += new System.EventHandler(this.tlbRestoreForm_Click);
            // 
            // tlbExport
            // 
            this.tlbExport.Name = "tlbExport";
            this.tlbExport.Tag = 5;
            this.tlbExport.Text = "导出数据";
            this.tlbExport.Click += new System.EventHandler(this.tlbRestoreForm_Click);
            // 
            // tlbImport
            // 
            this.tlbImport.Name = "tlbImport";
            this.tlbImport.Tag = 6;
            this.tlbImport.Text = "导入数据";
            this.tlbImport.Click += new System.EventHandler(this.tlbRestoreForm_Click);
            // 
            // tlbDelete
            // 
            this.tlbDelete.Name = "tlbDelete";
            this.tlbDelete.Tag = 7;
            this.tlbDelete.Text = "删除数据";
            this.tlbDelete.Click += new System.EventHandler(this.tlbRestoreForm_Click);
            // 
            // tlbBatchExport
            // 
            this.tlbBatchExport.Name = "tlbBatchExport";
            this.tlbBatchExport.Tag = 8;
            this.tlbBatchExport.Text = "批量导出数据";
            this.tlbBatchExport.Click += new System.EventHandler(this.tlbRestoreForm_Click);
            // 
            // tlbHotStandby
            // 
            this.tlbHotStandby.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbSync,
            this.tlbLocalState,
            this.tlbRemoteState});
            this.tlbHotStandby.Name = "tlbHotStandby";
            this.tlbHotStandby.Text = "双机热备(&S)";
            // 
            // tlbSync
            // 
            this.tlbSync.Name = "tlbSync";
            this.tlbSync.Text = "双机热备同步实施";
            this.tlbSync.Click += new System.EventHandler(this.tlbSync_Click);
            // 
            // tlbLocalState
            // 
            this.tlbLocalState.Name = "tlbLocalState";
            this.tlbLocalState.Text = "本机同步状态";
            this.tlbLocalState.Click += new System.EventHandler(this.tlbLocalState_Click);
            // 
            // tlbRemoteState
            // 
            this.tlbRemoteState.Name = "tlbRemoteState";
            this.tlbRemoteState.Text = "远程同步状态";
            this.tlbRemoteState.Click += new System.EventHandler(this.tlbRemoteState_Click);
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxControl1.Location = new System.Drawing.Point(0, 52);
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.Size = new System.Drawing.Size(784, 409);
            this.listBoxControl1.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.listBoxControl1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.ribbonControl1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MySQL数据库管理";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tlbDataBase;
        private System.Windows.Forms.ToolStripMenuItem tlbRestoreDb;
        private System.Windows.Forms.ToolStripMenuItem tlbInitDb;
        private System.Windows.Forms.ToolStripMenuItem tlbBackDb;
        private System.Windows.Forms.ToolStripMenuItem tlbExecSqlFile;
        private System.Windows.Forms.ToolStripMenuItem tlbExport;
        private System.Windows.Forms.ToolStripMenuItem tlbImport;
        private System.Windows.Forms.ToolStripMenuItem tlbDelete;
        private System.Windows.Forms.ToolStripMenuItem tlbBatchExport;
        private System.Windows.Forms.ToolStripMenuItem tlbSync;
        private System.Windows.Forms.ToolStripMenuItem tlbLocalState;
        private System.Windows.Forms.ToolStripMenuItem tlbRemoteState;
        private System.Windows.Forms.ToolStripMenuItem tlbHotStandby;
        public DevExpress.XtraEditors.ListBoxControl listBoxControl1;
    }
}
