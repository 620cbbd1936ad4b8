namespace Bid.Bidder.GUI
{
    partial class frmBillFileCheck
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBillFileCheck));
            this.btnOpenZb = new DevExpress.XtraEditors.SimpleButton();
            this.txtZb = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnxmlvalid = new System.Windows.Forms.Button();
            this.btnCheckStr = new System.Windows.Forms.Button();
            this.btnOpenTb = new DevExpress.XtraEditors.SimpleButton();
            this.txtTb = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnChange = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lbPorName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtZb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTb.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOpenZb
            // 
            this.btnOpenZb.Location = new System.Drawing.Point(456, 155);
            this.btnOpenZb.Name = "btnOpenZb";
            this.btnOpenZb.Size = new System.Drawing.Size(72, 23);
            this.btnOpenZb.TabIndex = 6;
            this.btnOpenZb.Text = "浏览...";
            this.btnOpenZb.Click += new System.EventHandler(this.btnOpenBjzb_Click);
            // 
            // txtZb
            // 
            this.txtZb.EditValue = "";
            this.txtZb.Location = new System.Drawing.Point(42, 157);
            this.txtZb.Name = "txtZb";
            this.txtZb.Size = new System.Drawing.Size(410, 21);
            this.txtZb.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(42, 131);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(204, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "请选择待检查的标底清单文件：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(42, 96);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(120, 14);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "请选择检查类型：";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "标底清单文件检查",
            "投标报价文件检查",
            "投标汇总文件检查"});
            this.cboType.Location = new System.Drawing.Point(168, 93);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(360, 20);
            this.cboType.TabIndex = 8;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(24, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "说明：";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(24, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(522, 64);
            this.label2.TabIndex = 10;
            this.label2.Text = "检查标底清单文件时只需选择标底清单文件；检查投标报价文件或投标汇总文件时，需同时选择标底清单文件和投标文件。";
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(456, 247);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(75, 23);
            this.btnCheck.TabIndex = 11;
            this.btnCheck.Text = "开始检查";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.OnCheckStart);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(365, 247);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "退出";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(48, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(489, 21);
            this.textBox1.TabIndex = 13;
            this.textBox1.Text = "d:\\test\\modified.mcp";
            this.textBox1.Visible = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "mcp";
            this.openFileDialog.Filter = "标底清单文件(*.mcp)|*.mcp";
            this.openFileDialog.Title = "选择文件";
            // 
            // btnxmlvalid
            // 
            this.btnxmlvalid.Location = new System.Drawing.Point(265, 247);
            this.btnxmlvalid.Name = "btnxmlvalid";
            this.btnxmlvalid.Size = new System.Drawing.Size(75, 23);
            this.btnxmlvalid.TabIndex = 14;
            this.btnxmlvalid.Text = "xml";
            this.btnxmlvalid.UseVisualStyleBackColor = true;
            this.btnxmlvalid.Visible = false;
            this.btnxmlvalid.Click += new System.EventHandler(this.btnxmlvalid_Click);
            // 
            // btnCheckStr
            // 
            this.btnCheckStr.Location = new System.Drawing.Point(171, 247);
            this.btnCheckStr.Name = "btnCheckStr";
            this.btnCheckStr.Size = new System.Drawing.Size(75, 23);
            this.btnCheckStr.TabIndex = 15;
            this.btnCheckStr.Text = "btnCheckStr";
            this.btnCheckStr.UseVisualStyleBackColor = true;
            this.btnCheckStr.Visible = false;
            this.btnCheckStr.Click += new System.EventHandler(this.btnCheckStr_Click);
            // 
            // btnOpenTb
            // 
            this.btnOpenTb.Location = new System.Drawing.Point(456, 209);
            this.btnOpenTb.Name = "btnOpenTb";
            this.btnOpenTb.Size = new System.Drawing.Size(72, 23);
            this.btnOpenTb.TabIndex = 18;
            this.btnOpenTb.Text = "浏览...";
            this.btnOpenTb.Click += new System.EventHandler(this.btnOpenTb_Click);
            // 
            // txtTb
            // 
            this.txtTb.EditValue = "";
            this.txtTb.Location = new System.Drawing.Point(42, 211);
            this.txtTb.Name = "txtTb";
            this.txtTb.Size = new System.Drawing.Size(410, 21);
            this.txtTb.TabIndex = 17;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(42, 185);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(264, 14);
            this.labelControl3.TabIndex = 16;
            this.labelControl3.Text = "请选择投标报价文件或投标汇总文件：";
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(68, 247);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 19;
            this.btnChange.Text = "替换GUID";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Visible = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(0, 294);
            this.progressBar.Maximum = 3;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(568, 10);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 20;
            // 
            // lbPorName
            // 
            this.lbPorName.AutoSize = true;
            this.lbPorName.Location = new System.Drawing.Point(3, 278);
            this.lbPorName.Name = "lbPorName";
            this.lbPorName.Size = new System.Drawing.Size(77, 12);
            this.lbPorName.TabIndex = 21;
            this.lbPorName.Text = "检查进度信息";
            // 
            // frmBillFileCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 304);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lbPorName);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnOpenTb);
            this.Controls.Add(this.txtTb);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnCheckStr);
            this.Controls.Add(this.btnxmlvalid);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnOpenZb);
            this.Controls.Add(this.txtZb);
            this.Controls.Add(this.labelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBillFileCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "浏览...";
            ((System.ComponentModel.ISupportInitialize)(this.txtZb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTb.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOpenZb;
        private DevExpress.XtraEditors.TextEdit txtZb;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnxmlvalid;
        private System.Windows.Forms.Button btnCheckStr;
        private DevExpress.XtraEditors.SimpleButton btnOpenTb;
        private DevExpress.XtraEditors.TextEdit txtTb;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lbPorName;
    }
}
