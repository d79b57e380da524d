namespace Basic.MySQLManageClient
{
    partial class frmRestore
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRestore));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tlbBack = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbExecSqlFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tlbClose = new System.Windows.Forms.ToolStripMenuItem();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnSelectFilename = new System.Windows.Forms.Button();
            this.lblDataBaseName = new System.Windows.Forms.Label();
            this.txtDataBaseName = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPassWord = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.lblTables = new System.Windows.Forms.Label();
            this.txtTables = new System.Windows.Forms.TextBox();
            this.btnSelectTables = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlbBack,
            this.tlbRestore,
            this.tlbExecSqlFile,
            this.tlbImport,
            this.tlbExport,
            this.tlbDelete,
            this.tlbClose});
            this.menuStrip1.Location = new System.Drawing.Point(0, 27);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(469, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tlbBack
            // 
            this.tlbBack.Image = ((System.Drawing.Image)(resources.GetObject("tlbBack.Image")));
            this.tlbBack.Name = "tlbBack";
            this.tlbBack.Size = new System.Drawing.Size(76, 21);
            this.tlbBack.Text = "备份(&B)";
            this.tlbBack.Visible = false;
            this.tlbBack.Click += new System.EventHandler(this.tlbBack_Click);
            // 
            // tlbRestore
            // 
            this.tlbRestore.Image = ((System.Drawing.Image)(resources.GetObject("tlbRestore.Image")));
            this.tlbRestore.Name = "tlbRestore";
            this.tlbRestore.Size = new System.Drawing.Size(76, 21);
            this.tlbRestore.Text = "还原(&R)";
            this.tlbRestore.Visible = false;
            this.tlbRestore.Click += new System.EventHandler(this.tlbRestore_Click);
            // 
            // tlbExecSqlFile
            // 
            this.tlbExecSqlFile.Image = ((System.Drawing.Image)(resources.GetObject("tlbExecSqlFile.Image")));
            this.tlbExecSqlFile.Name = "tlbExecSqlFile";
            this.tlbExecSqlFile.Size = new System.Drawing.Size(75, 21);
            this.tlbExecSqlFile.Text = "执行(&E)";
            this.tlbExecSqlFile.Visible = false;
            this.tlbExecSqlFile.Click += new System.EventHandler(this.tlbExecSqlFile_Click);
            // 
            // tlbImport
            // 
            this.tlbImport.Image = ((System.Drawing.Image)(resources.GetObject("tlbImport.Image")));
            this.tlbImport.Name = "tlbImport";
            this.tlbImport.Size = new System.Drawing.Size(60, 21);
            this.tlbImport.Text = "导入";
            this.tlbImport.Visible = false;
            this.tlbImport.Click += new System.EventHandler(this.tlbImport_Click);
            // 
            // tlbExport
            // 
            this.tlbExport.Image = ((System.Drawing.Image)(resources.GetObject("tlbExport.Image")));
            this.tlbExport.Name = "tlbExport";
            this.tlbExport.Size = new System.Drawing.Size(60, 21);
            this.tlbExport.Text = "导出";
            this.tlbExport.Visible = false;
            this.tlbExport.Click += new System.EventHandler(this.tlbExport_Click);
            // 
            // tlbDelete
            // 
            this.tlbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tlbDelete.Image")));
            this.tlbDelete.Name = "tlbDelete";
            this.tlbDelete.Size = new System.Drawing.Size(60, 21);
            this.tlbDelete.Text = "删除";
            this.tlbDelete.Visible = false;
            this.tlbDelete.Click += new System.EventHandler(this.tlbDelete_Click);
            // 
            // tlbClose
            // 
            this.tlbClose.Image = ((System.Drawing.Image)(resources.GetObject("tlbClose.Image")));
            this.tlbClose.Name = "tlbClose";
            this.tlbClose.Size = new System.Drawing.Size(76, 21);
            this.tlbClose.Text = "关闭(&C)";
            this.tlbClose.Click += new System.EventHandler(this.tlbClose_Click);
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(31, 188);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(67, 14);
            this.lblFilePath.TabIndex = 1;
            this.lblFilePath.Text = "备份文件：";
            this.lblFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(120, 185);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(199, 22);
            this.txtFileName.TabIndex = 2;
            // 
            // btnSelectFilename
            // 
            this.btnSelectFilename.Location = new System.Drawing.Point(328, 185);
            this.btnSelectFilename.Name = "btnSelectFilename";
            this.btnSelectFilename.Size = new System.Drawing.Size(55, 27);
            this.btnSelectFilename.TabIndex = 3;
            this.btnSelectFilename.Text = "选择";
            this.btnSelectFilename.UseVisualStyleBackColor = true;
            this.btnSelectFilename.Click += new System.EventHandler(this.btnSelectFilename_Click);
            // 
            // lblDataBaseName
            // 
            this.lblDataBaseName.AutoSize = true;
            this.lblDataBaseName.Location = new System.Drawing.Point(31, 151);
            this.lblDataBaseName.Name = "lblDataBaseName";
            this.lblDataBaseName.Size = new System.Drawing.Size(67, 14);
            this.lblDataBaseName.TabIndex = 4;
            this.lblDataBaseName.Text = "数据库名：";
            // 
            // txtDataBaseName
            // 
            this.txtDataBaseName.Location = new System.Drawing.Point(120, 148);
            this.txtDataBaseName.Name = "txtDataBaseName";
            this.txtDataBaseName.Size = new System.Drawing.Size(199, 22);
            this.txtDataBaseName.TabIndex = 5;
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(36, 385);
            this.progressBar1.Maximum = 5;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(363, 27);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 6;
            this.progressBar1.Visible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(34, 349);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(139, 14);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "正在执行操作,请稍候.....";
            this.lblTitle.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(34, 318);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(302, 27);
            this.lblInfo.TabIndex = 8;
            this.lblInfo.Text = "注意:请在数据库本机电脑执行该操作。";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelectTables);
            this.groupBox1.Controls.Add(this.txtTables);
            this.groupBox1.Controls.Add(this.lblTables);
            this.groupBox1.Controls.Add(this.txtPassWord);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.txtIP);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtDataBaseName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblDataBaseName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnSelectFilename);
            this.groupBox1.Controls.Add(this.lblFilePath);
            this.groupBox1.Controls.Add(this.txtFileName);
            this.groupBox1.Location = new System.Drawing.Point(37, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 247);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据库信息";
            // 
            // txtPassWord
            // 
            this.txtPassWord.Location = new System.Drawing.Point(120, 110);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.PasswordChar = '*';
            this.txtPassWord.Size = new System.Drawing.Size(199, 22);
            this.txtPassWord.TabIndex = 5;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(120, 73);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(199, 22);
            this.txtUserName.TabIndex = 4;
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(120, 37);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(199, 22);
            this.txtIP.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "密     码：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "用  户 名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "数据库地址：";
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(469, 27);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // lblTables
            // 
            this.lblTables.AutoSize = true;
            this.lblTables.Location = new System.Drawing.Point(31, 221);
            this.lblTables.Name = "lblTables";
            this.lblTables.Size = new System.Drawing.Size(63, 14);
            this.lblTables.TabIndex = 6;
            this.lblTables.Text = "表     名：";
            this.lblTables.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTables.Visible = false;
            // 
            // txtTables
            // 
            this.txtTables.Location = new System.Drawing.Point(120, 220);
            this.txtTables.Name = "txtTables";
            this.txtTables.ReadOnly = true;
            this.txtTables.Size = new System.Drawing.Size(199, 22);
            this.txtTables.TabIndex = 7;
            this.txtTables.Visible = false;
            // 
            // btnSelectTables
            // 
            this.btnSelectTables.Location = new System.Drawing.Point(329, 218);
            this.btnSelectTables.Name = "btnSelectTables";
            this.btnSelectTables.Size = new System.Drawing.Size(55, 27);
            this.btnSelectTables.TabIndex = 8;
            this.btnSelectTables.Text = "选择";
            this.btnSelectTables.UseVisualStyleBackColor = true;
            this.btnSelectTables.Visible = false;
            this.btnSelectTables.Click += new System.EventHandler(this.btnSelectTables_Click);
            // 
            // frmRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 449);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRestore";
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "还原数据库";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRestore_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tlbRestore;
        private System.Windows.Forms.ToolStripMenuItem tlbClose;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnSelectFilename;
        private System.Windows.Forms.Label lblDataBaseName;
        private System.Windows.Forms.TextBox txtDataBaseName;
        private System.Windows.Forms.ToolStripMenuItem tlbBack;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ToolStripMenuItem tlbExecSqlFile;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPassWord;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtIP;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private System.Windows.Forms.ToolStripMenuItem tlbExport;
        private System.Windows.Forms.ToolStripMenuItem tlbImport;
        private System.Windows.Forms.ToolStripMenuItem tlbDelete;
        private System.Windows.Forms.Button btnSelectTables;
        private System.Windows.Forms.TextBox txtTables;
        private System.Windows.Forms.Label lblTables;
    }
}
