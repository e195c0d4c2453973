namespace ResizeImg
{
    partial class frmResizeImg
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colThum = new System.Windows.Forms.DataGridViewImageColumn();
            this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.sc = new System.Windows.Forms.SplitContainer();
            this.pnl = new System.Windows.Forms.Panel();
            this.lblQuality = new System.Windows.Forms.Label();
            this.txtQuality = new ResizeImg.ctrl.NumberTextBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cbFormat = new System.Windows.Forms.ComboBox();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.btnExec = new System.Windows.Forms.Button();
            this.rbWidth = new System.Windows.Forms.RadioButton();
            this.gbWidth = new System.Windows.Forms.GroupBox();
            this.txtWidthPx = new ResizeImg.ctrl.NumberTextBox();
            this.lblWidthPx = new System.Windows.Forms.Label();
            this.rbWidthPx = new System.Windows.Forms.RadioButton();
            this.rbHeight = new System.Windows.Forms.RadioButton();
            this.gbHeight = new System.Windows.Forms.GroupBox();
            this.txtHeightPc = new ResizeImg.ctrl.NumberTextBox();
            this.txtHeightPx = new ResizeImg.ctrl.NumberTextBox();
            this.lblHeightPc = new System.Windows.Forms.Label();
            this.lblHeightPx = new System.Windows.Forms.Label();
            this.rbHeightPc = new System.Windows.Forms.RadioButton();
            this.rbHeightPx = new System.Windows.Forms.RadioButton();
            this.lblIm = new System.Windows.Forms.Label();
            this.cbIm = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.cms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc)).BeginInit();
            this.sc.Panel1.SuspendLayout();
            this.sc.Panel2.SuspendLayout();
            this.sc.SuspendLayout();
            this.pnl.SuspendLayout();
            this.gbWidth.SuspendLayout();
            this.gbHeight.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowDrop = true;
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResult,
            this.colThum,
            this.colPath,
            this.colWidth,
            this.colHeight});
            this.dgv.ContextMenuStrip = this.cms;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.GridColor = System.Drawing.SystemColors.Window;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 21;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(482, 286);
            this.dgv.TabIndex = 0;
            this.dgv.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgv_DragDrop);
            this.dgv.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgv_DragEnter);
            this.dgv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // colResult
            // 
            this.colResult.HeaderText = "結果";
            this.colResult.Name = "colResult";
            this.colResult.ReadOnly = true;
            this.colResult.Width = 60;
            // 
            // colThum
            // 
            this.colThum.HeaderText = "サムネイル";
            this.colThum.Name = "colThum";
            this.colThum.ReadOnly = true;
            this.colThum.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colThum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colPath
            // 
            this.colPath.HeaderText = "パス";
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            // 
            // colWidth
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.colWidth.DefaultCellStyle = dataGridViewCellStyle1;
            this.colWidth.HeaderText = "幅";
            this.colWidth.Name = "colWidth";
            this.colWidth.ReadOnly = true;
            // 
            // colHeight
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.colHeight.DefaultCellStyle = dataGridViewCellStyle2;
            this.colHeight.HeaderText = "高さ";
            this.colHeight.Name = "colHeight";
            this.colHeight.ReadOnly = true;
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRemove,
            this.menuClear});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(128, 48);
            // 
            // menuRemove
            // 
            this.menuRemove.Name = "menuRemove";
            this.menuRemove.Size = new System.Drawing.Size(127, 22);
            this.menuRemove.Text = "除外";
            this.menuRemove.Click += new System.EventHandler(this.menuRemove_Click);
            // 
            // menuClear
            // 
            this.menuClear.Name = "menuClear";
            this.menuClear.Size = new System.Drawing.Size(127, 22);
            this.menuClear.Text = "一覧をクリア";
            this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
            // 
            // sc
            // 
            this.sc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sc.Location = new System.Drawing.Point(0, 0);
            this.sc.Name = "sc";
            // 
            // sc.Panel1
            // 
            this.sc.Panel1.Controls.Add(this.dgv);
            // 
            // sc.Panel2
            // 
            this.sc.Panel2.Controls.Add(this.pnl);
            this.sc.Size = new System.Drawing.Size(714, 286);
            this.sc.SplitterDistance = 482;
            this.sc.TabIndex = 1;
            // 
            // pnl
            // 
            this.pnl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl.Controls.Add(this.lblQuality);
            this.pnl.Controls.Add(this.txtQuality);
            this.pnl.Controls.Add(this.lblFormat);
            this.pnl.Controls.Add(this.cbFormat);
            this.pnl.Controls.Add(this.pb);
            this.pnl.Controls.Add(this.btnExec);
            this.pnl.Controls.Add(this.rbWidth);
            this.pnl.Controls.Add(this.gbWidth);
            this.pnl.Controls.Add(this.rbHeight);
            this.pnl.Controls.Add(this.gbHeight);
            this.pnl.Controls.Add(this.lblIm);
            this.pnl.Controls.Add(this.cbIm);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(228, 286);
            this.pnl.TabIndex = 0;
            // 
            // lblQuality
            // 
            this.lblQuality.AutoSize = true;
            this.lblQuality.Location = new System.Drawing.Point(3, 58);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(29, 12);
            this.lblQuality.TabIndex = 19;
            this.lblQuality.Text = "品質";
            // 
            // txtQuality
            // 
            this.txtQuality.Location = new System.Drawing.Point(62, 55);
            this.txtQuality.MaxLength = 3;
            this.txtQuality.MaxValue = 100;
            this.txtQuality.MinValue = 0;
            this.txtQuality.Name = "txtQuality";
            this.txtQuality.Size = new System.Drawing.Size(34, 19);
            this.txtQuality.TabIndex = 18;
            this.txtQuality.Text = "80";
            this.txtQuality.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(3, 33);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(55, 12);
            this.lblFormat.TabIndex = 11;
            this.lblFormat.Text = "フォーマット";
            // 
            // cbFormat
            // 
            this.cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat.FormattingEnabled = true;
            this.cbFormat.Location = new System.Drawing.Point(62, 29);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Size = new System.Drawing.Size(121, 20);
            this.cbFormat.TabIndex = 10;
            this.cbFormat.SelectedIndexChanged += new System.EventHandler(this.cbFormat_SelectedIndexChanged);
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(14, 256);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(119, 23);
            this.pb.TabIndex = 9;
            // 
            // btnExec
            // 
            this.btnExec.Location = new System.Drawing.Point(139, 256);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(75, 23);
            this.btnExec.TabIndex = 8;
            this.btnExec.Text = "変換";
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // rbWidth
            // 
            this.rbWidth.AutoSize = true;
            this.rbWidth.Location = new System.Drawing.Point(16, 168);
            this.rbWidth.Name = "rbWidth";
            this.rbWidth.Size = new System.Drawing.Size(68, 16);
            this.rbWidth.TabIndex = 4;
            this.rbWidth.Text = "幅を統一";
            this.rbWidth.UseVisualStyleBackColor = true;
            this.rbWidth.CheckedChanged += new System.EventHandler(this.rbWidth_CheckedChanged);
            // 
            // gbWidth
            // 
            this.gbWidth.Controls.Add(this.txtWidthPx);
            this.gbWidth.Controls.Add(this.lblWidthPx);
            this.gbWidth.Controls.Add(this.rbWidthPx);
            this.gbWidth.Location = new System.Drawing.Point(14, 170);
            this.gbWidth.Name = "gbWidth";
            this.gbWidth.Size = new System.Drawing.Size(200, 80);
            this.gbWidth.TabIndex = 7;
            this.gbWidth.TabStop = false;
            // 
            // txtWidthPx
            // 
            this.txtWidthPx.Location = new System.Drawing.Point(98, 25);
            this.txtWidthPx.MaxLength = 5;
            this.txtWidthPx.MaxValue = 10000;
            this.txtWidthPx.MinValue = 10;
            this.txtWidthPx.Name = "txtWidthPx";
            this.txtWidthPx.Size = new System.Drawing.Size(66, 19);
            this.txtWidthPx.TabIndex = 17;
            this.txtWidthPx.Text = "100";
            this.txtWidthPx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWidthPx
            // 
            this.lblWidthPx.AutoSize = true;
            this.lblWidthPx.Location = new System.Drawing.Point(170, 28);
            this.lblWidthPx.Name = "lblWidthPx";
            this.lblWidthPx.Size = new System.Drawing.Size(17, 12);
            this.lblWidthPx.TabIndex = 15;
            this.lblWidthPx.Text = "px";
            // 
            // rbWidthPx
            // 
            this.rbWidthPx.AutoSize = true;
            this.rbWidthPx.Checked = true;
            this.rbWidthPx.Location = new System.Drawing.Point(32, 26);
            this.rbWidthPx.Name = "rbWidthPx";
            this.rbWidthPx.Size = new System.Drawing.Size(60, 16);
            this.rbWidthPx.TabIndex = 12;
            this.rbWidthPx.TabStop = true;
            this.rbWidthPx.Text = "ピクセル";
            this.rbWidthPx.UseVisualStyleBackColor = true;
            this.rbWidthPx.CheckedChanged += new System.EventHandler(this.rbWidthPx_CheckedChanged);
            // 
            // rbHeight
            // 
            this.rbHeight.AutoSize = true;
            this.rbHeight.Checked = true;
            this.rbHeight.Location = new System.Drawing.Point(20, 85);
            this.rbHeight.Name = "rbHeight";
            this.rbHeight.Size = new System.Drawing.Size(76, 16);
            this.rbHeight.TabIndex = 3;
            this.rbHeight.TabStop = true;
            this.rbHeight.Text = "高さを統一";
            this.rbHeight.UseVisualStyleBackColor = true;
            this.rbHeight.CheckedChanged += new System.EventHandler(this.rbHeight_CheckedChanged);
            // 
            // gbHeight
            // 
            this.gbHeight.Controls.Add(this.txtHeightPc);
            this.gbHeight.Controls.Add(this.txtHeightPx);
            this.gbHeight.Controls.Add(this.lblHeightPc);
            this.gbHeight.Controls.Add(this.lblHeightPx);
            this.gbHeight.Controls.Add(this.rbHeightPc);
            this.gbHeight.Controls.Add(this.rbHeightPx);
            this.gbHeight.Location = new System.Drawing.Point(14, 85);
            this.gbHeight.Name = "gbHeight";
            this.gbHeight.Size = new System.Drawing.Size(200, 80);
            this.gbHeight.TabIndex = 6;
            this.gbHeight.TabStop = false;
            // 
            // txtHeightPc
            // 
            this.txtHeightPc.Location = new System.Drawing.Point(98, 55);
            this.txtHeightPc.MaxLength = 3;
            this.txtHeightPc.MaxValue = 500;
            this.txtHeightPc.MinValue = 1;
            this.txtHeightPc.Name = "txtHeightPc";
            this.txtHeightPc.Size = new System.Drawing.Size(66, 19);
            this.txtHeightPc.TabIndex = 12;
            this.txtHeightPc.Text = "50";
            this.txtHeightPc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHeightPx
            // 
            this.txtHeightPx.Location = new System.Drawing.Point(98, 30);
            this.txtHeightPx.MaxLength = 5;
            this.txtHeightPx.MaxValue = 10000;
            this.txtHeightPx.MinValue = 10;
            this.txtHeightPx.Name = "txtHeightPx";
            this.txtHeightPx.Size = new System.Drawing.Size(66, 19);
            this.txtHeightPx.TabIndex = 9;
            this.txtHeightPx.Text = "100";
            this.txtHeightPx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHeightPc
            // 
            this.lblHeightPc.AutoSize = true;
            this.lblHeightPc.Location = new System.Drawing.Point(170, 58);
            this.lblHeightPc.Name = "lblHeightPc";
            this.lblHeightPc.Size = new System.Drawing.Size(11, 12);
            this.lblHeightPc.TabIndex = 11;
            this.lblHeightPc.Text = "%";
            // 
            // lblHeightPx
            // 
            this.lblHeightPx.AutoSize = true;
            this.lblHeightPx.Location = new System.Drawing.Point(170, 33);
            this.lblHeightPx.Name = "lblHeightPx";
            this.lblHeightPx.Size = new System.Drawing.Size(17, 12);
            this.lblHeightPx.TabIndex = 9;
            this.lblHeightPx.Text = "px";
            // 
            // rbHeightPc
            // 
            this.rbHeightPc.AutoSize = true;
            this.rbHeightPc.Location = new System.Drawing.Point(32, 56);
            this.rbHeightPc.Name = "rbHeightPc";
            this.rbHeightPc.Size = new System.Drawing.Size(47, 16);
            this.rbHeightPc.TabIndex = 9;
            this.rbHeightPc.Text = "比率";
            this.rbHeightPc.UseVisualStyleBackColor = true;
            this.rbHeightPc.CheckedChanged += new System.EventHandler(this.rbHeightPc_CheckedChanged);
            // 
            // rbHeightPx
            // 
            this.rbHeightPx.AutoSize = true;
            this.rbHeightPx.Checked = true;
            this.rbHeightPx.Location = new System.Drawing.Point(32, 31);
            this.rbHeightPx.Name = "rbHeightPx";
            this.rbHeightPx.Size = new System.Drawing.Size(60, 16);
            this.rbHeightPx.TabIndex = 8;
            this.rbHeightPx.TabStop = true;
            this.rbHeightPx.Text = "ピクセル";
            this.rbHeightPx.UseVisualStyleBackColor = true;
            this.rbHeightPx.CheckedChanged += new System.EventHandler(this.rbHeightPx_CheckedChanged);
            // 
            // lblIm
            // 
            this.lblIm.AutoSize = true;
            this.lblIm.Location = new System.Drawing.Point(3, 7);
            this.lblIm.Name = "lblIm";
            this.lblIm.Size = new System.Drawing.Size(53, 12);
            this.lblIm.TabIndex = 2;
            this.lblIm.Text = "補間方式";
            // 
            // cbIm
            // 
            this.cbIm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIm.FormattingEnabled = true;
            this.cbIm.Location = new System.Drawing.Point(62, 3);
            this.cbIm.Name = "cbIm";
            this.cbIm.Size = new System.Drawing.Size(121, 20);
            this.cbIm.TabIndex = 1;
            // 
            // frmResizeImg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 286);
            this.Controls.Add(this.sc);
            this.Name = "frmResizeImg";
            this.Text = "ResizeImg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmResizeImg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.cms.ResumeLayout(false);
            this.sc.Panel1.ResumeLayout(false);
            this.sc.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc)).EndInit();
            this.sc.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.gbWidth.ResumeLayout(false);
            this.gbWidth.PerformLayout();
            this.gbHeight.ResumeLayout(false);
            this.gbHeight.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.SplitContainer sc;
        private System.Windows.Forms.Panel pnl;
        private System.Windows.Forms.Button btnExec;
        private System.Windows.Forms.RadioButton rbWidth;
        private System.Windows.Forms.GroupBox gbWidth;
        private System.Windows.Forms.Label lblWidthPx;
        private System.Windows.Forms.RadioButton rbWidthPx;
        private System.Windows.Forms.RadioButton rbHeight;
        private System.Windows.Forms.GroupBox gbHeight;
        private System.Windows.Forms.Label lblHeightPc;
        private System.Windows.Forms.Label lblHeightPx;
        private System.Windows.Forms.RadioButton rbHeightPc;
        private System.Windows.Forms.RadioButton rbHeightPx;
        private System.Windows.Forms.Label lblIm;
        private System.Windows.Forms.ComboBox cbIm;
        private System.Windows.Forms.ProgressBar pb;
        private ResizeImg.ctrl.NumberTextBox txtWidthPx;
        private ResizeImg.ctrl.NumberTextBox txtHeightPc;
        private ResizeImg.ctrl.NumberTextBox txtHeightPx;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cbFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.DataGridViewImageColumn colThum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeight;
        private System.Windows.Forms.Label lblQuality;
        private ResizeImg.ctrl.NumberTextBox txtQuality;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem menuRemove;
        private System.Windows.Forms.ToolStripMenuItem menuClear;
    }
}
