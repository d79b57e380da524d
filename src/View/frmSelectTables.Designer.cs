namespace Basic.MySQLManageClient.View
{
    partial class frmSelectTables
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
            this.tlypanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dt_end = new System.Windows.Forms.DateTimePicker();
            this.lab3 = new System.Windows.Forms.Label();
            this.lab2 = new System.Windows.Forms.Label();
            this.dt_start = new System.Windows.Forms.DateTimePicker();
            this.lab1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbox5 = new System.Windows.Forms.CheckBox();
            this.cbox4 = new System.Windows.Forms.CheckBox();
            this.cbox3 = new System.Windows.Forms.CheckBox();
            this.cbox2 = new System.Windows.Forms.CheckBox();
            this.cbox1 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.tlypanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlypanel
            // 
            this.tlypanel.ColumnCount = 1;
            this.tlypanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlypanel.Controls.Add(this.panel1, 0, 0);
            this.tlypanel.Controls.Add(this.panel2, 0, 1);
            this.tlypanel.Controls.Add(this.panel3, 0, 2);
            this.tlypanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlypanel.Location = new System.Drawing.Point(0, 0);
            this.tlypanel.Name = "tlypanel";
            this.tlypanel.RowCount = 3;
            this.tlypanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlypanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlypanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlypanel.Size = new System.Drawing.Size(528, 124);
            this.tlypanel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dt_end);
            this.panel1.Controls.Add(this.lab3);
            this.panel1.Controls.Add(this.lab2);
            this.panel1.Controls.Add(this.dt_start);
            this.panel1.Controls.Add(this.lab1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 34);
            this.panel1.TabIndex = 0;
            // 
            // dt_end
            // 
            this.dt_end.CustomFormat = "yyyy-MM-dd";
            this.dt_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_end.Location = new System.Drawing.Point(295, 9);
            this.dt_end.Name = "dt_end";
            this.dt_end.Size = new System.Drawing.Size(102, 21);
            this.dt_end.TabIndex = 4;
            // 
            // lab3
            // 
            this.lab3.AutoSize = true;
            this.lab3.Location = new System.Drawing.Point(224, 13);
            this.lab3.Name = "lab3";
            this.lab3.Size = new System.Drawing.Size(65, 12);
            this.lab3.TabIndex = 3;
            this.lab3.Text = "结束时间：";
            // 
            // lab2
            // 
            this.lab2.AutoSize = true;
            this.lab2.Location = new System.Drawing.Point(186, 15);
            this.lab2.Name = "lab2";
            this.lab2.Size = new System.Drawing.Size(17, 12);
            this.lab2.TabIndex = 2;
            this.lab2.Text = "--";
            // 
            // dt_start
            // 
            this.dt_start.CustomFormat = "yyyy-MM-dd";
            this.dt_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_start.Location = new System.Drawing.Point(70, 9);
            this.dt_start.Name = "dt_start";
            this.dt_start.Size = new System.Drawing.Size(99, 21);
            this.dt_start.TabIndex = 1;
            // 
            // lab1
            // 
            this.lab1.AutoSize = true;
            this.lab1.Location = new System.Drawing.Point(9, 13);
            this.lab1.Name = "lab1";
            this.lab1.Size = new System.Drawing.Size(65, 12);
            this.lab1.TabIndex = 0;
            this.lab1.Text = "开始时间：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbox5);
            this.panel2.Controls.Add(this.cbox4);
            this.panel2.Controls.Add(this.cbox3);
            this.panel2.Controls.Add(this.cbox2);
            this.panel2.Controls.Add(this.cbox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(522, 34);
            this.panel2.TabIndex = 1;
            // 
            // cbox5
            // 
            this.cbox5.AutoSize = true;
            this.cbox5.Location = new System.Drawing.Point(89, 9);
            this.cbox5.Name = "cbox5";
            this.cbox5.Size = new System.Drawing.Size(60, 16);
            this.cbox5.TabIndex = 3;
            this.cbox5.Text = "固定表";
            this.cbox5.UseVisualStyleBackColor = true;
            // 
            // cbox4
            // 
            this.cbox4.AutoSize = true;
            this.cbox4.Location = new System.Drawing.Point(155, 9);
            this.cbox4.Name = "cbox4";
            this.cbox4.Size = new System.Drawing.Size(48, 16);
            this.cbox4.TabIndex = 3;
            this.cbox4.Text = "视图";
            this.cbox4.UseVisualStyleBackColor = true;
            // 
            // cbox3
            // 
            this.cbox3.AutoSize = true;
            this.cbox3.Location = new System.Drawing.Point(405, 9);
            this.cbox3.Name = "cbox3";
            this.cbox3.Size = new System.Drawing.Size(72, 16);
            this.cbox3.TabIndex = 2;
            this.cbox3.Text = "扩播音箱";
            this.cbox3.UseVisualStyleBackColor = true;
            this.cbox3.Visible = false;
            // 
            // cbox2
            // 
            this.cbox2.AutoSize = true;
            this.cbox2.Location = new System.Drawing.Point(301, 9);
            this.cbox2.Name = "cbox2";
            this.cbox2.Size = new System.Drawing.Size(72, 16);
            this.cbox2.TabIndex = 1;
            this.cbox2.Text = "人员定位";
            this.cbox2.UseVisualStyleBackColor = true;
            this.cbox2.Visible = false;
            // 
            // cbox1
            // 
            this.cbox1.AutoSize = true;
            this.cbox1.Location = new System.Drawing.Point(11, 9);
            this.cbox1.Name = "cbox1";
            this.cbox1.Size = new System.Drawing.Size(72, 16);
            this.cbox1.TabIndex = 0;
            this.cbox1.Text = "安全监控";
            this.cbox1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btn_cancel);
            this.panel3.Controls.Add(this.btn_ok);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 83);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(522, 38);
            this.panel3.TabIndex = 2;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(322, 3);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 30);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(141, 3);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // frmSelectTables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 124);
            this.Controls.Add(this.tlypanel);
            this.MaximumSize = new System.Drawing.Size(544, 163);
            this.MinimumSize = new System.Drawing.Size(544, 163);
            this.Name = "frmSelectTables";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量选择";
            this.tlypanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlypanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dt_end;
        private System.Windows.Forms.Label lab3;
        private System.Windows.Forms.Label lab2;
        private System.Windows.Forms.DateTimePicker dt_start;
        private System.Windows.Forms.Label lab1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox cbox3;
        private System.Windows.Forms.CheckBox cbox2;
        private System.Windows.Forms.CheckBox cbox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.CheckBox cbox4;
        private System.Windows.Forms.CheckBox cbox5;
    }
}
