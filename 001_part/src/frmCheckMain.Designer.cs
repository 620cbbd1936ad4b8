using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bid.Bidder
{
    partial class frmCheckMain
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckMain));
            this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmi_FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_OpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.全屏校验程序ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EditFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_VALIDATE_INFORMATION = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbx_VALIDATE_INFORMATION_Msg = new System.Windows.Forms.TextBox();
            this.tabPage_PROJECT_OVERVIEW = new System.Windows.Forms.TabPage();
            this.uC_ProjectOverview1 = new Bid.Bidder.UC.UC_ProjectOverview();
            this.tabPage_PROJECT_COST = new System.Windows.Forms.TabPage();
            this.uC_ProjectCost1 = new Bid.Bidder.UC.UC_ProjectCost();
            this.tabPage_SBGL = new System.Windows.Forms.TabPage();
            this.uC_Fbfx_1 = new Bid.Bidder.UC.UC_Fbfx();
            this.tabPage_SBQD = new System.Windows.Forms.TabPage();
            this.uC_Csxm_SBGL_TvBill = new Bid.Bidder.UC.UC_Csxm();
            this.tabPage_QTXM = new System.Windows.Forms.TabPage();
            this.uC_Qtxm_SBGL_TvBill = new Bid.Bidder.UC.UC_OtherProjects();
            this.tabPage_GFSJ = new System.Windows.Forms.TabPage();
            this.uC_Gfdj_SBGL_TvBill = new Bid.Bidder.UC.UC_Fees();
            this.tabPage_SJ = new System.Windows.Forms.TabPage();
            this.uC_SJ_SBGL_TvBill = new Bid.Bidder.UC.UC_Taxes();
            this.tabPage_GCSB_SBQD = new System.Windows.Forms.TabPage();
            this.uC_Gcsb_TvSbqd = new Bid.Bidder.UC.UC_Gcsb();
            this.statusStrip_Main.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_VALIDATE_INFORMATION.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage_PROJECT_OVERVIEW.SuspendLayout();
            this.tabPage_PROJECT_COST.SuspendLayout();
            this.tabPage_SBGL.SuspendLayout();
            this.tabPage_SBQD.SuspendLayout();
            this.tabPage_QTXM.SuspendLayout();
            this.tabPage_GFSJ.SuspendLayout();
            this.tabPage_SJ.SuspendLayout();
            this.tabPage_GCSB_SBQD.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip_Main
            // 
            this.statusStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip_Main.Location = new System.Drawing.Point(0, 591);
            this.statusStrip_Main.Name = "statusStrip1";
            this.statusStrip_Main.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.statusStrip_Main.Size = new System.Drawing.Size(993, 22);
            this.statusStrip_Main.TabIndex = 0;
            this.statusStrip_Main.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(188, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_FileMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(993, 25);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmi_FileMenu
            // 
            this.tsmi_FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_OpenFile,
            this.全屏校验程序ToolStripMenuItem,
            this.tsmi_EditFile,
            this.tsmi_Close});
            this.tsmi_FileMenu.Name = "tsmi_FileMenu";
            this.tsmi_FileMenu.Size = new System.Drawing.Size(58, 21);
            this.tsmi_FileMenu.Text = "文件操作";
            // 
            // tsmi_OpenFile
            // 
            this.tsmi_OpenFile.Name = "tsmi_OpenFile";
            this.tsmi_OpenFile.Size = new System.Drawing.Size(136, 22);
            this.tsmi_OpenFile.Text = "打开工程量清单";
            this.tsmi_OpenFile.Click += new System.EventHandler(this.tsmi_OpenFile_Click);
            // 
            // 全屏校验程序ToolStripMenuItem
            // 
            this.全屏校验程序ToolStripMenuItem.Name = "全屏校验程序ToolStripMenuItem";
            this.全屏校验程序ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.全屏校验程序ToolStripMenuItem.Text = "数字签名";
            this.全屏校验程序ToolStripMenuItem.Click += new System.EventHandler(this.全屏校验程序ToolStripMenuItem_Click);
            // 
            // tsmi_EditFile
            // 
            this.tsmi_EditFile.Name = "tsmi_EditFile";
            this.tsmi_EditFile.Size = new System.Drawing.Size(136, 22);
            this.tsmi_EditFile.Text = "析取文件";
            this.tsmi_EditFile.Click += new System.EventHandler(this.tsmi_EditFile_Click);
            // 
            // tsmi_Close
            // 
            this.tsmi_Close.Name = "tsmi_Close";
            this.tsmi_Close.Size = new System.Drawing.Size(136, 22);
            this.tsmi_Close.Text = "退出清单校验程序";
            this.tsmi_Close.Click += new System.EventHandler(this.tsmi_Close_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_VALIDATE_INFORMATION);
            this.tabControl1.Controls.Add(this.tabPage_PROJECT_OVERVIEW);
            this.tabControl1.Controls.Add(this.tabPage_PROJECT_COST);
            this.tabControl1.Controls.Add(this.tabPage_GCSB_SBQD);
            this.tabControl1.Controls.Add(this.tabPage_SBGL);
            this.tabControl1.Controls.Add(this.tabPage_SBQD);
            this.tabControl1.Controls.Add(this.tabPage_QTXM);
            this.tabControl1.Controls.Add(this.tabPage_GFSJ);
            this.tabControl1.Controls.Add(this.tabPage_SJ);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(993, 566);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage_VALIDATE_INFORMATION
            // 
            this.tabPage_VALIDATE_INFORMATION.Controls.Add(this.panel1);
            this.tabPage_VALIDATE_INFORMATION.Location = new System.Drawing.Point(4, 22);
            this.tabPage_VALIDATE_INFORMATION.Name = "tabPage_VALIDATE_INFORMATION";
            this.tabPage_VALIDATE_INFORMATION.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_VALIDATE_INFORMATION.Size = new System.Drawing.Size(985, 540);
            this.tabPage_VALIDATE_INFORMATION.TabIndex = 0;
            this.tabPage_VALIDATE_INFORMATION.Text = "校验情况";
            this.tabPage_VALIDATE_INFORMATION.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbx_VALIDATE_INFORMATION_Msg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(979, 534);
            this.panel1.TabIndex = 0;
            // 
            // tbx_VALIDATE_INFORMATION_Msg
            // 
            this.tbx_VALIDATE_INFORMATION_Msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbx_VALIDATE_INFORMATION_Msg.Location = new System.Drawing.Point(0, 0);
            this.tbx_VALIDATE_INFORMATION_Msg.Multiline = true;
            this.tbx_VALIDATE_INFORMATION_Msg.Name = "tbx_VALIDATE_INFORMATION_Msg";
            this.tbx_VALIDATE_INFORMATION_Msg.ReadOnly = true;
            this.tbx_VALIDATE_INFORMATION_Msg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbx_VALIDATE_INFORMATION_Msg.Size = new System.Drawing.Size(979, 534);
            this.tbx_VALIDATE_INFORMATION_Msg.TabIndex = 0;
            // 
            // tabPage_PROJECT_OVERVIEW
            // 
            this.tabPage_PROJECT_OVERVIEW.Controls.Add(this.uC_ProjectOverview1);
            this.tabPage_PROJECT_OVERVIEW.Location = new System.Drawing.Point(4, 22);
            this.tabPage_PROJECT_OVERVIEW.Name = "tabPage_PROJECT_OVERVIEW";
            this.tabPage_PROJECT_OVERVIEW.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PROJECT_OVERVIEW.Size = new System.Drawing.Size(985, 540);
            this.tabPage_PROJECT_OVERVIEW.TabIndex = 1;
            this.tabPage_PROJECT_OVERVIEW.Text = "项目信息";
            this.tabPage_PROJECT_OVERVIEW.UseVisualStyleBackColor = true;
            // 
            // uC_ProjectOverview1
            // 
            this.uC_ProjectOverview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_ProjectOverview1.Location = new System.Drawing.Point(3, 3);
            this.uC_ProjectOverview1.Name = "uC_ProjectOverview1";
            this.uC_ProjectOverview1.Size = new System.Drawing.Size(979, 534);
            this.uC_ProjectOverview1.TabIndex = 0;
            // 
            // tabPage_PROJECT_COST
            // 
            this.tabPage_PROJECT_COST.Controls.Add(this.uC_ProjectCost1);
            this.tabPage_PROJECT_COST.Location = new System.Drawing.Point(4, 22);
            this.tabPage_PROJECT_COST.Name = "tabPage_PROJECT_COST";
            this.tabPage_PROJECT_COST.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PROJECT_COST.Size = new System.Drawing.Size(985, 540);
            this.tabPage_PROJECT_COST.TabIndex = 2;
            this.tabPage_PROJECT_COST.Text = "项目造价";
            this.tabPage_PROJECT_COST.UseVisualStyleBackColor = true;
            // 
            // uC_ProjectCost1
            // 
            this.uC_ProjectCost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_ProjectCost1.Location = new System.Drawing.Point(3, 3);
            this.uC_ProjectCost1.Name = "uC_ProjectCost1";
            this.uC_ProjectCost1.Size = new System.Drawing.Size(979, 534);
            this.uC_ProjectCost1.TabIndex = 0;
            // 
            // tabPage_SBGL
            // 
            this.tabPage_SBGL.Controls.Add(this.uC_Fbfx_1);
            this.tabPage_SBGL.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SBGL.Name = "tabPage_SBGL";
            this.tabPage_SBGL.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SBGL.Size = new System.Drawing.Size(985, 540);
            this.tabPage_SBGL.TabIndex = 3;
            this.tabPage_SBGL.Text = "分部分项";
            this.tabPage_SBGL.UseVisualStyleBackColor = true;
            // 
            // uC_Fbfx_1
            // 
            this.uC_Fbfx_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Fbfx_1.Location = new System.Drawing.Point(3, 3);
            this.uC_Fbfx_1.Name = "uC_Fbfx_1";
            this.uC_Fbfx_1.Size = new System.Drawing.Size(979, 534);
            this.uC_Fbfx_1.TabIndex = 0;
            // 
            // tabPage_SBQD
            // 
            this.tabPage_SBQD.Controls.Add(this.uC_Csxm_SBGL_TvBill);
            this.tabPage_SBQD.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SBQD.Name = "tabPage_SBQD";
            this.tabPage_SBQD.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SBQD.Size = new System.Drawing.Size(985, 540);
            this.tabPage_SBQD.TabIndex = 4;
            this.tabPage_SBQD.Text = "措施项目";
            this.tabPage_SBQD.UseVisualStyleBackColor = true;
            // 
            // uC_Csxm_SBGL_TvBill
            // 
            this.uC_Csxm_SBGL_TvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Csxm_SBGL_TvBill.Location = new System.Drawing.Point(3, 3);
            this.uC_Csxm_SBGL_TvBill.Name = "uC_Csxm_SBGL_TvBill";
            this.uC_Csxm_SBGL_TvBill.Size = new System.Drawing.Size(979, 534);
            this.uC_Csxm_SBGL_TvBill.TabIndex = 0;
            // 
            // tabPage_QTXM
            // 
            this.tabPage_QTXM.Controls.Add(this.uC_Qtxm_SBGL_TvBill);
            this.tabPage_QTXM.Location = new System.Drawing.Point(4, 22);
            this.tabPage_QTXM.Name = "tabPage_QTXM";
            this.tabPage_QTXM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_QTXM.Size = new System.Drawing.Size(985, 540);
            this.tabPage_QTXM.TabIndex = 5;
            this.tabPage_QTXM.Text = "其他项目";
            this.tabPage_QTXM.UseVisualStyleBackColor = true;
            // 
            // uC_Qtxm_SBGL_TvBill
            // 
            this.uC_Qtxm_SBGL_TvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Qtxm_SBGL_TvBill.Location = new System.Drawing.Point(3, 3);
            this.uC_Qtxm_SBGL_TvBill.Name = "uC_Qtxm_SBGL_TvBill";
            this.uC_Qtxm_SBGL_TvBill.Size = new System.Drawing.Size(979, 534);
            this.uC_Qtxm_SBGL_TvBill.TabIndex = 0;
            // 
            // tabPage_GFSJ
            // 
            this.tabPage_GFSJ.Controls.Add(this.uC_Gfdj_SBGL_TvBill);
            this.tabPage_GFSJ.Location = new System.Drawing.Point(4, 22);
            this.tabPage_GFSJ.Name = "tabPage_GFSJ";
            this.tabPage_GFSJ.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_GFSJ.Size = new System.Drawing.Size(985, 540);
            this.tabPage_GFSJ.TabIndex = 6;
            this.tabPage_GFSJ.Text = "规费";
            this.tabPage_GFSJ.UseVisualStyleBackColor = true;
            // 
            // uC_Gfdj_SBGL_TvBill
            // 
            this.uC_Gfdj_SBGL_TvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Gfdj_SBGL_TvBill.Location = new System.Drawing.Point(3, 3);
            this.uC_Gfdj_SBGL_TvBill.Name = "uC_Gfdj_SBGL_TvBill";
            this.uC_Gfdj_SBGL_TvBill.Size = new System.Drawing.Size(979, 534);
            this.uC_Gfdj_SBGL_TvBill.TabIndex = 0;
            // 
            // tabPage_SJ
            // 
            this.tabPage_SJ.Controls.Add(this.uC_SJ_SBGL_TvBill);
            this.tabPage_SJ.Location = new System.Drawing.Point(4, 22);
            this.tabPage_SJ.Name = "tabPage_SJ";
            this.tabPage_SJ.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SJ.Size = new System.Drawing.Size(985, 540);
            this.tabPage_SJ.TabIndex = 7;
            this.tabPage_SJ.Text = "税金";
            this.tabPage_SJ.UseVisualStyleBackColor = true;
            // 
            // uC_SJ_SBGL_TvBill
            // 
            this.uC_SJ_SBGL_TvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_SJ_SBGL_TvBill.Location = new System.Drawing.Point(3, 3);
            this.uC_SJ_SBGL_TvBill.Name = "uC_SJ_SBGL_TvBill";
            this.uC_SJ_SBGL_TvBill.Size = new System.Drawing.Size(979, 534);
            this.uC_SJ_SBGL_TvBill.TabIndex = 0;
            // 
            // tabPage_GCSB_SBQD
            // 
            this.tabPage_GCSB_SBQD.Controls.Add(this.uC_Gcsb_TvSbqd);
            this.tabPage_GCSB_SBQD.Location = new System.Drawing.Point(4, 22);
            this.tabPage_GCSB_SBQD.Name = "tabPage_GCSB_SBQD";
            this.tabPage_GCSB_SBQD.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_GCSB_SBQD.Size = new System.Drawing.Size(985, 540);
            this.tabPage_GCSB_SBQD.TabIndex = 8;
            this.tabPage_GCSB_SBQD.Text = "工程设备";
            this.tabPage_GCSB_SBQD.UseVisualStyleBackColor = true;
            // 
            // uC_Gcsb_TvSbqd
            // 
            this.uC_Gcsb_TvSbqd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Gcsb_TvSbqd.Location = new System.Drawing.Point(3, 3);
            this.uC_Gcsb_TvSbqd.Name = "uC_Gcsb_TvSbqd";
            this.uC_Gcsb_TvSbqd.Size = new System.Drawing.Size(979, 534);
            this.uC_Gcsb_TvSbqd.TabIndex = 0;
            // 
            // frmCheckMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 613);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip_Main);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmCheckMain";
            this.Text = "工程量清单校验程序";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.statusStrip_Main.ResumeLayout(false);
            this.statusStrip_Main.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_VALIDATE_INFORMATION.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage_PROJECT_OVERVIEW.ResumeLayout(false);
            this.tabPage_PROJECT_COST.ResumeLayout(false);
            this.tabPage_SBGL.ResumeLayout(false);
            this.tabPage_SBQD.ResumeLayout(false);
            this.tabPage_QTXM.ResumeLayout(false);
            this.tabPage_GFSJ.ResumeLayout(false);
            this.tabPage_SJ.ResumeLayout(false);
            this.tabPage_GCSB_SBQD.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.StatusStrip statusStrip_Main;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_FileMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmi_OpenFile;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Close;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_VALIDATE_INFORMATION;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabPage_PROJECT_OVERVIEW;
        private System.Windows.Forms.TabPage tabPage_PROJECT_COST;
        private System.Windows.Forms.TabPage tabPage_SBGL;
        private System.Windows.Forms.TabPage tabPage_SBQD;
        private System.Windows.Forms.TabPage tabPage_QTXM;
        private System.Windows.Forms.TabPage tabPage_GFSJ;
        private System.Windows.Forms.TabPage tabPage_SJ;
        private System.Windows.Forms.TextBox tbx_VALIDATE_INFORMATION_Msg;
        private Bid.Bidder.UC.UC_ProjectOverview uC_ProjectOverview1;
        private Bid.Bidder.UC.UC_ProjectCost uC_ProjectCost1;
        private Bid.Bidder.UC.UC_Fbfx uC_Fbfx_1;
        private Bid.Bidder.UC.UC_Csxm uC_Csxm_SBGL_TvBill;
        private Bid.Bidder.UC.UC_OtherProjects uC_Qtxm_SBGL_TvBill;
        private Bid.Bidder.UC.UC_Fees uC_Gfdj_SBGL_TvBill;
        private Bid.Bidder.UC.UC_Taxes uC_SJ_SBGL_TvBill;
        private System.Windows.Forms.ToolStripMenuItem 全屏校验程序ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_EditFile;
        private System.Windows.Forms.TabPage tabPage_GCSB_SBQD;
        private Bid.Bidder.UC.UC_Gcsb uC_Gcsb_TvSbqd;
    }
}
