/*
 * Provides a modal dialog for analysing one bill row's labour, material and machine breakdown,
 * plus a grid of per-item fee rows and an optional free-text tab. DoBillFx is the entry point: it
 * sends earth items to formEarthFx and otherwise reuses one shared form instance, prepares its
 * tabs, lets the actBillFx controller fill the view, shows the dialog and saves only on OK. The
 * five grids write their cell edits back into DataRows, recompute the row totals and call the
 * controller's UpdatePrice. The first tab shows one of several stacked panels at a time through
 * Attrib. The Closing handler can turn a cancelled but edited dialog into a save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using Bid.Common.Data;
using Bid.Common.Helper;
using Bid.Common.Ctrls.GUI;
using DevExpress.XtraGrid.Views.Base;
using Bid.Common.Base;

namespace Bid.Common.Ctrls
{
    /// <summary>
    /// formBillFx 的摘要说明。
    /// </summary>
    public class formBillFx : System.Windows.Forms.Form,IBillFxView
    {
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel100;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button button2;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private System.Data.DataView dataView1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraGrid.GridControl gcSJTC;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riPrice;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riUnit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riUnBill;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelRYJ;
        private DevExpress.XtraGrid.GridControl gcRYJ;
        private System.Windows.Forms.Panel panelJX;
        private DevExpress.XtraGrid.GridControl gcJX;
        private System.Windows.Forms.Panel panelCLCBWJ;
        private DevExpress.XtraGrid.GridControl gcClCBWJ;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.TextEdit txtSJ;
        private DevExpress.XtraEditors.TextEdit txtLR;
        private DevExpress.XtraEditors.TextEdit txtGLF;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Label lbl_tabPageRYJ;
        private System.Windows.Forms.Label lbl_tabPageJX;
        private System.Windows.Forms.Label lbl_tabPageCLCBWJ;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRYJ;
        private DevExpress.XtraGrid.Columns.GridColumn colRYJ_Number;
        private DevExpress.XtraGrid.Columns.GridColumn colRYJ_Name;
        private DevExpress.XtraGrid.Columns.GridColumn colRYJ_Unit;
        private DevExpress.XtraGrid.Columns.GridColumn colRYJ_Quantity;
        private DevExpress.XtraGrid.Columns.GridColumn colRYJ_Feature;
        private DevExpress.XtraGrid.Columns.GridColumn colRYJ_Price;
        private DevExpress.XtraGrid.Columns.GridColumn colRYJ_MoneySum;
        private DevExpress.XtraGrid.Columns.GridColumn colRYJ_UnBill;
        private DevExpress.XtraGrid.Views.Grid.GridView gvJX;
        private DevExpress.XtraGrid.Columns.GridColumn colJX_Number;
        private DevExpress.XtraGrid.Columns.GridColumn colJX_Name;
        private DevExpress.XtraGrid.Columns.GridColumn colJX_Unit;
        private DevExpress.XtraGrid.Columns.GridColumn colJX_Quantity;
        private DevExpress.XtraGrid.Columns.GridColumn colJX_Price;
        private DevExpress.XtraGrid.Columns.GridColumn colJX_MoneySum;
        private DevExpress.XtraGrid.Columns.GridColumn colJX_UnBill;
        private DevExpress.XtraGrid.Columns.GridColumn colJX_Feature;
        private DevExpress.XtraGrid.Views.Grid.GridView gvClCBWJ;
        private DevExpress.XtraGrid.Columns.GridColumn colClCBWJ_Number;
        private DevExpress.XtraGrid.Columns.GridColumn colClCBWJ_Name;
        private DevExpress.XtraGrid.Columns.GridColumn colClCBWJ_Unit;
        private DevExpress.XtraGrid.Columns.GridColumn colClCBWJ_Quantity;
        private DevExpress.XtraGrid.Columns.GridColumn colClCBWJ_Price;
        private DevExpress.XtraGrid.Columns.GridColumn colClCBWJ_MoneySum;
        private DevExpress.XtraGrid.Columns.GridColumn colClCBWJ_UnBill;
        private DevExpress.XtraGrid.Columns.GridColumn colClCBWJ_Feature;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSJTC;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_Quantity;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_Rgf;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_Clf;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_Jxf;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_Glf;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_Lr;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_Price;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_MoneySum;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_Item;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_Number;
        private DevExpress.XtraGrid.Columns.GridColumn colSBYJ_Unit;
        private System.Windows.Forms.TabPage tabPageSgfx;
        private System.Windows.Forms.RichTextBox tbSgfx;
        /// <summary>
        /// Controller that fills and saves this view; it is created in the constructor with the
        /// form as its IBillFxView, and every grid, fee and button handler hands recalculation to
        /// it.
        /// </summary>
        private Bid.Common.Ctrls.GUI.actBillFx m_BillFx_controller;
        private System.Windows.Forms.Label lbl_tabPageSBYJ;
        private System.Windows.Forms.Label lbl_tabPageSgfx;
        private System.Windows.Forms.Panel panelSb;
        private DevExpress.XtraGrid.GridControl gcSB;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSb;
        private DevExpress.XtraGrid.Columns.GridColumn colSb_Number;
        private DevExpress.XtraGrid.Columns.GridColumn colSb_Name;
        private DevExpress.XtraGrid.Columns.GridColumn colSb_Unit;
        private DevExpress.XtraGrid.Columns.GridColumn colSb_Quantity;
        private DevExpress.XtraGrid.Columns.GridColumn colSb_Feature;
        private DevExpress.XtraGrid.Columns.GridColumn colSb_Price;
        private DevExpress.XtraGrid.Columns.GridColumn colSb_MoneySum;
        private DevExpress.XtraGrid.Columns.GridColumn colSb_UnBill;
        private DevExpress.XtraGrid.Columns.GridColumn colRYJ_Remark;
        private DevExpress.XtraGrid.Columns.GridColumn colRYJ_Kind;
        private DevExpress.XtraGrid.Columns.GridColumn colSb_Remark;
        private DevExpress.XtraGrid.Columns.GridColumn colSb_Kind;
        private DevExpress.XtraGrid.Columns.GridColumn colClCBWJ_Remark;
        private DevExpress.XtraGrid.Columns.GridColumn colClCBWJ_Kind;
        private DevExpress.XtraGrid.Columns.GridColumn colJX_Remark;
        private DevExpress.XtraGrid.Columns.GridColumn colJX_Kind;
        /// <summary>
        /// Only copy, remove and cell edits made while Attrib is "主要材料" set this flag; DoBillFx
        /// clears it before each showing because the form instance is reused.
        /// </summary>
        private bool m_ModiRgf = false;//是否存在人工费的修改，视为直接修改勾档
        /// <summary>
        /// The one BillData instance for the form's lifetime, exposed through bd; bBillEdited and
        /// bNeedFx read its change state and BillRCJ table.
        /// </summary>
        private BillData m_BillData;
        public string prjMode;
        /// <summary>
        /// Caption of the side label that is currently highlighted; the Attrib setter uses it to
        /// reset that label before highlighting the next one.
        /// </summary>
        private string m_Modi;
        /// <summary>
        /// Fallback for bNeedFx, used only when BillRCJ has no rows.
        /// </summary>
        private bool I_NeedFxFlag;
        public bool ModiRgf
        {
            get { return m_ModiRgf; }
        }
        /// <summary>
        /// m_Modi starts as "主要材料", which matches the designer giving lbl_tabPageCLCBWJ the
        /// ActiveCaption colours. The controller is built last, so it receives a view whose
        /// controls and BillData already exist.
        /// </summary>
        public formBillFx()
        {
            prjMode = "";
            m_Modi = "主要材料";
            InitializeComponent();
            m_BillData = new BillData();
            m_BillFx_controller = new actBillFx(this);
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容
        /// </summary>
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Bid.Common.Ctrls.formBillFx));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository();
            this.riUnit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.riUnBill = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riPrice = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.panel100 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelRYJ = new System.Windows.Forms.Panel();
            this.gcRYJ = new DevExpress.XtraGrid.GridControl();
            this.gvRYJ = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRYJ_Number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRYJ_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRYJ_Unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRYJ_Quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRYJ_Feature = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRYJ_Price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRYJ_MoneySum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRYJ_UnBill = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRYJ_Remark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRYJ_Kind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtSJ = new DevExpress.XtraEditors.TextEdit();
            this.txtLR = new DevExpress.XtraEditors.TextEdit();
            this.txtGLF = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelJX = new System.Windows.Forms.Panel();
            this.gcJX = new DevExpress.XtraGrid.GridControl();
            this.gvJX = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colJX_Number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJX_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJX_Unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJX_Quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJX_Price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJX_MoneySum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJX_UnBill = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJX_Feature = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJX_Remark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJX_Kind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelCLCBWJ = new System.Windows.Forms.Panel();
            this.gcClCBWJ = new DevExpress.XtraGrid.GridControl();
            this.gvClCBWJ = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colClCBWJ_Number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClCBWJ_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClCBWJ_Unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClCBWJ_Quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClCBWJ_Price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClCBWJ_MoneySum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClCBWJ_UnBill = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClCBWJ_Feature = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClCBWJ_Remark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClCBWJ_Kind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.lbl_tabPageRYJ = new System.Windows.Forms.Label();
            this.lbl_tabPageSgfx = new System.Windows.Forms.Label();
            this.lbl_tabPageSBYJ = new System.Windows.Forms.Label();
            this.lbl_tabPageJX = new System.Windows.Forms.Label();
            this.lbl_tabPageCLCBWJ = new System.Windows.Forms.Label();
            this.panelSb = new System.Windows.Forms.Panel();
            this.gcSB = new DevExpress.XtraGrid.GridControl();
            this.gvSb = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSb_Number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSb_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSb_Unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSb_Quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSb_Feature = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSb_Price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSb_MoneySum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSb_UnBill = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSb_Remark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSb_Kind = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gcSJTC = new DevExpress.XtraGrid.GridControl();
            this.gvSJTC = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSBYJ_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBYJ_Number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBYJ_Unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBYJ_Quantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBYJ_Rgf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBYJ_Clf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBYJ_Jxf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBYJ_Glf = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBYJ_Lr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBYJ_Price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSBYJ_MoneySum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageSgfx = new System.Windows.Forms.TabPage();
            this.tbSgfx = new System.Windows.Forms.RichTextBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riUnBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panel100.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelRYJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRYJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRYJ)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSJ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGLF.Properties)).BeginInit();
            this.panelJX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcJX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJX)).BeginInit();
            this.panelCLCBWJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcClCBWJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClCBWJ)).BeginInit();
            this.panelLeft.SuspendLayout();
            this.panelSb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSb)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSJTC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSJTC)).BeginInit();
            this.tabPageSgfx.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRemove);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.lblPrice);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.btnCopy);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 506);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(712, 32);
            this.panel2.TabIndex = 14;
            // 
            // btnRemove
            // 
            this.btnRemove.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRemove.Appearance.Options.UseFont = true;
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.Location = new System.Drawing.Point(77, 5);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(72, 22);
            this.btnRemove.TabIndex = 19;
            this.btnRemove.Tag = "RuleMenu";
            this.btnRemove.Text = "删除行";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Location = new System.Drawing.Point(544, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "0";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Location = new System.Drawing.Point(488, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "单位定额:";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPrice.Location = new System.Drawing.Point(456, 8);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(11, 12);
            this.lblPrice.TabIndex = 7;
            this.lblPrice.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Location = new System.Drawing.Point(392, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "工单定额:";
            // 
            // btnCopy
            // 
            this.btnCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCopy.Appearance.Options.UseFont = true;
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(5, 5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(72, 22);
            this.btnCopy.TabIndex = 18;
            this.btnCopy.Tag = "RuleMenu";
            this.btnCopy.Text = "复制行";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(712, 32);
            this.panel1.TabIndex = 16;
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riUnit,
            this.riUnBill,
            this.riNumber,
            this.riPrice,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            // 
            // riUnit
            // 
            this.riUnit.AllowFocused = false;
            this.riUnit.AutoHeight = false;
            this.riUnit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riUnit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riUnit.Name = "riUnit";
            this.riUnit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // riUnBill
            // 
            this.riUnBill.AllowFocused = false;
            this.riUnBill.AutoHeight = false;
            this.riUnBill.Name = "repositoryItemCheckEdit1";
            // 
            // riNumber
            // 
            this.riNumber.AllowFocused = false;
            this.riNumber.AutoHeight = false;
            this.riNumber.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riNumber.Name = "riNumber";
            // 
            // riPrice
            // 
            this.riPrice.AllowFocused = false;
            this.riPrice.AutoHeight = false;
            this.riPrice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.riPrice.Name = "riPrice";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AllowFocused = false;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AllowFocused = false;
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // panelTop
            // 
            this.panelTop.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTop.Appearance.Options.UseBackColor = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(712, 40);
            this.panelTop.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Location = new System.Drawing.Point(8, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(696, 24);
            this.label1.TabIndex = 17;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel100
            // 
            this.panel100.Controls.Add(this.button2);
            this.panel100.Controls.Add(this.btnOk);
            this.panel100.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel100.Location = new System.Drawing.Point(0, 538);
            this.panel100.Name = "panel100";
            this.panel100.Size = new System.Drawing.Size(712, 32);
            this.panel100.TabIndex = 19;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(392, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(104, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "取消";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(216, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(104, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPageSgfx);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(712, 466);
            this.tabControl1.TabIndex = 23;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.lbl_tabPage_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelMain);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(704, 440);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "人材机分析";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelRYJ);
            this.panelMain.Controls.Add(this.panel3);
            this.panelMain.Controls.Add(this.panelJX);
            this.panelMain.Controls.Add(this.panelCLCBWJ);
            this.panelMain.Controls.Add(this.panelLeft);
            this.panelMain.Controls.Add(this.panelSb);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(704, 440);
            this.panelMain.TabIndex = 19;
            // 
            // panelRYJ
            // 
            this.panelRYJ.Controls.Add(this.gcRYJ);
            this.panelRYJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRYJ.Location = new System.Drawing.Point(24, 0);
            this.panelRYJ.Name = "panelRYJ";
            this.panelRYJ.Size = new System.Drawing.Size(680, 440);
            this.panelRYJ.TabIndex = 19;
            // 
            // gcRYJ
            // 
            this.gcRYJ.DataMember = "BillRF";
            this.gcRYJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRYJ.Location = new System.Drawing.Point(0, 0);
            this.gcRYJ.MainView = this.gvRYJ;
            this.gcRYJ.Name = "gcRYJ";
            this.gcRYJ.Size = new System.Drawing.Size(680, 440);
            this.gcRYJ.TabIndex = 13;
            this.gcRYJ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRYJ});
            // 
            // gvRYJ
            // 
            this.gvRYJ.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRYJ_Number,
            this.colRYJ_Name,
            this.colRYJ_Unit,
            this.colRYJ_Quantity,
            this.colRYJ_Feature,
            this.colRYJ_Price,
            this.colRYJ_MoneySum,
            this.colRYJ_UnBill,
            this.colRYJ_Remark,
            this.colRYJ_Kind});
            this.gvRYJ.GridControl = this.gcRYJ;
            this.gvRYJ.Name = "gvRYJ";
            this.gvRYJ.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colRYJ_Feature, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvRYJ.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView2_CustomDrawCell);
            this.gvRYJ.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView2_ShowingEditor);
            this.gvRYJ.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            // 
            // colRYJ_Number
            // 
            this.colRYJ_Number.Caption = "编号";
            this.colRYJ_Number.FieldName = "_Number";
            this.colRYJ_Number.Name = "colRYJ_Number";
            this.colRYJ_Number.Visible = true;
            this.colRYJ_Number.VisibleIndex = 0;
            this.colRYJ_Number.Width = 131;
            // 
            // colRYJ_Name
            // 
            this.colRYJ_Name.Caption = "名称";
            this.colRYJ_Name.FieldName = "_Name";
            this.colRYJ_Name.Name = "colRYJ_Name";
            this.colRYJ_Name.Visible = true;
            this.colRYJ_Name.VisibleIndex = 1;
            this.colRYJ_Name.Width = 101;
            // 
            // colRYJ_Unit
            // 
            this.colRYJ_Unit.Caption = "单位";
            this.colRYJ_Unit.FieldName = "_Unit";
            this.colRYJ_Unit.Name = "colRYJ_Unit";
            this.colRYJ_Unit.Visible = true;
            this.colRYJ_Unit.VisibleIndex = 2;
            this.colRYJ_Unit.Width = 46;
            // 
            // colRYJ_Quantity
            // 
            this.colRYJ_Quantity.Caption = "数量";
            this.colRYJ_Quantity.FieldName = "_Quantity";
            this.colRYJ_Quantity.Name = "colRYJ_Quantity";
            this.colRYJ_Quantity.Visible = true;
            this.colRYJ_Quantity.VisibleIndex = 3;
            this.colRYJ_Quantity.Width = 59;
            // 
            // colRYJ_Feature
            // 
            this.colRYJ_Feature.Caption = "特征";
            this.colRYJ_Feature.FieldName = "_Feature";
            this.colRYJ_Feature.Name = "colRYJ_Feature";
            this.colRYJ_Feature.Visible = true;
            this.colRYJ_Feature.VisibleIndex = 4;
            this.colRYJ_Feature.Width = 65;
            // 
            // colRYJ_Price
            // 
            this.colRYJ_Price.Caption = "单价";
            this.colRYJ_Price.DisplayFormat.FormatString = "n2";
            this.colRYJ_Price.FieldName = "_Price";
            this.colRYJ_Price.Name = "colRYJ_Price";
            this.colRYJ_Price.Visible = true;
            this.colRYJ_Price.VisibleIndex = 5;
            this.colRYJ_Price.Width = 65;
            // 
            // colRYJ_MoneySum
            // 
            this.colRYJ_MoneySum.Caption = "合价";
            this.colRYJ_MoneySum.DisplayFormat.FormatString = "n2";
            this.colRYJ_MoneySum.FieldName = "_MoneySum";
            this.colRYJ_MoneySum.Name = "colRYJ_MoneySum";
            this.colRYJ_MoneySum.Visible = true;
            this.colRYJ_MoneySum.VisibleIndex = 6;
            this.colRYJ_MoneySum.Width = 66;
            // 
            // colRYJ_UnBill
            // 
            this.colRYJ_UnBill.Caption = "不计量";
            this.colRYJ_UnBill.ColumnEdit = this.riUnBill;
            this.colRYJ_UnBill.FieldName = "_IsUnBill";
            this.colRYJ_UnBill.Name = "colRYJ_UnBill";
            this.colRYJ_UnBill.Visible = true;
            this.colRYJ_UnBill.VisibleIndex = 7;
            this.colRYJ_UnBill.Width = 36;
            // 
            // colRYJ_Remark
            // 
            this.colRYJ_Remark.Caption = "备注";
            this.colRYJ_Remark.FieldName = "_Remark";
            this.colRYJ_Remark.Name = "_Remark";
            this.colRYJ_Remark.Visible = true;
            this.colRYJ_Remark.VisibleIndex = 8;
            // 
            // colRYJ_Kind
            // 
            this.colRYJ_Kind.Caption = "类别";
            this.colRYJ_Kind.FieldName = "_Kind";
            this.colRYJ_Kind.Name = "colRYJ_Kind";
            this.colRYJ_Kind.Visible = true;
            this.colRYJ_Kind.VisibleIndex = 9;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.txtSJ);
            this.panel3.Controls.Add(this.txtLR);
            this.panel3.Controls.Add(this.txtGLF);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(24, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(680, 440);
            this.panel3.TabIndex = 22;
            // 
            // txtSJ
            // 
            this.txtSJ.Location = new System.Drawing.Point(328, 192);
            this.txtSJ.Name = "txtSJ";
            this.txtSJ.Size = new System.Drawing.Size(112, 21);
            this.txtSJ.TabIndex = 20;
            this.txtSJ.Visible = false;
            // 
            // txtLR
            // 
            this.txtLR.Location = new System.Drawing.Point(328, 168);
            this.txtLR.Name = "txtLR";
            this.txtLR.Size = new System.Drawing.Size(112, 21);
            this.txtLR.TabIndex = 19;
            this.txtLR.TextChanged += new System.EventHandler(this.txtFee_TextChanged);
            // 
            // txtGLF
            // 
            this.txtGLF.Location = new System.Drawing.Point(328, 144);
            this.txtGLF.Name = "txtGLF";
            this.txtGLF.Size = new System.Drawing.Size(113, 21);
            this.txtGLF.TabIndex = 18;
            this.txtGLF.TextChanged += new System.EventHandler(this.txtFee_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Location = new System.Drawing.Point(256, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "管理费:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label5.Location = new System.Drawing.Point(256, 173);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "利润:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label4.Location = new System.Drawing.Point(256, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "税金:";
            this.label4.Visible = false;
            // 
            // panelJX
            // 
            this.panelJX.Controls.Add(this.gcJX);
            this.panelJX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelJX.Location = new System.Drawing.Point(24, 0);
            this.panelJX.Name = "panelJX";
            this.panelJX.Size = new System.Drawing.Size(680, 440);
            this.panelJX.TabIndex = 21;
            // 
            // gcJX
            // 
            this.gcJX.DataMember = "BillRF";
            this.gcJX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcJX.Location = new System.Drawing.Point(0, 0);
            this.gcJX.MainView = this.gvJX;
            this.gcJX.Name = "gcJX";
            this.gcJX.Size = new System.Drawing.Size(680, 440);
            this.gcJX.TabIndex = 14;
            this.gcJX.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvJX});
            // 
            // gvJX
            // 
            this.gvJX.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colJX_Number,
            this.colJX_Name,
            this.colJX_Unit,
            this.colJX_Quantity,
            this.colJX_Price,
            this.colJX_MoneySum,
            this.colJX_UnBill,
            this.colJX_Feature,
            this.colJX_Remark,
            this.colJX_Kind});
            this.gvJX.GridControl = this.gcJX;
            this.gvJX.Name = "gvJX";
            this.gvJX.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView2_CustomDrawCell);
            this.gvJX.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView2_ShowingEditor);
            this.gvJX.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            // 
            // colJX_Number
            // 
            this.colJX_Number.Caption = "编号";
            this.colJX_Number.FieldName = "_Number";
            this.colJX_Number.Name = "colJX_Number";
            this.colJX_Number.Visible = true;
            this.colJX_Number.VisibleIndex = 0;
            this.colJX_Number.Width = 125;
            // 
            // colJX_Name
            // 
            this.colJX_Name.Caption = "名称";
            this.colJX_Name.FieldName = "_Name";
            this.colJX_Name.Name = "colJX_Name";
            this.colJX_Name.Visible = true;
            this.colJX_Name.VisibleIndex = 1;
            this.colJX_Name.Width = 96;
            // 
            // colJX_Unit
            // 
            this.colJX_Unit.Caption = "单位";
            this.colJX_Unit.FieldName = "_Unit";
            this.colJX_Unit.Name = "colJX_Unit";
            this.colJX_Unit.Visible = true;
            this.colJX_Unit.VisibleIndex = 2;
            this.colJX_Unit.Width = 44;
            // 
            // colJX_Quantity
            // 
            this.colJX_Quantity.Caption = "数量";
            this.colJX_Quantity.DisplayFormat.FormatString = "n3";
            this.colJX_Quantity.FieldName = "_Quantity";
            this.colJX_Quantity.Name = "colJX_Quantity";
            this.colJX_Quantity.Visible = true;
            this.colJX_Quantity.VisibleIndex = 3;
            this.colJX_Quantity.Width = 56;
            // 
            // colJX_Price
            // 
            this.colJX_Price.Caption = "单价";
            this.colJX_Price.DisplayFormat.FormatString = "n2";
            this.colJX_Price.FieldName = "_Price";
            this.colJX_Price.Name = "colJX_Price";
            this.colJX_Price.Visible = true;
            this.colJX_Price.VisibleIndex = 5;
            this.colJX_Price.Width = 62;
            // 
            // colJX_MoneySum
            // 
            this.colJX_MoneySum.Caption = "合价";
            this.colJX_MoneySum.DisplayFormat.FormatString = "n2";
            this.colJX_MoneySum.FieldName = "_MoneySum";
            this.colJX_MoneySum.Name = "colJX_MoneySum";
            this.colJX_MoneySum.Visible = true;
            this.colJX_MoneySum.VisibleIndex = 6;
            this.colJX_MoneySum.Width = 63;
            // 
            // colJX_UnBill
            // 
            this.colJX_UnBill.Caption = "不计量";
            this.colJX_UnBill.ColumnEdit = this.riUnBill;
            this.colJX_UnBill.FieldName = "_IsUnBill";
            this.colJX_UnBill.Name = "colJX_UnBill";
            this.colJX_UnBill.Visible = true;
            this.colJX_UnBill.VisibleIndex = 7;
            this.colJX_UnBill.Width = 34;
            // 
            // colJX_Feature
            // 
            this.colJX_Feature.Caption = "特征";
            this.colJX_Feature.DisplayFormat.FormatString = "n2";
            this.colJX_Feature.FieldName = "_Feature";
            this.colJX_Feature.Name = "colJX_Feature";
            this.colJX_Feature.Visible = true;
            this.colJX_Feature.VisibleIndex = 4;
            this.colJX_Feature.Width = 60;
            // 
            // colJX_Remark
            // 
            this.colJX_Remark.Caption = "备注";
            this.colJX_Remark.FieldName = "_Remark";
            this.colJX_Remark.Name = "colJX_Remark";
            this.colJX_Remark.Visible = true;
            this.colJX_Remark.VisibleIndex = 8;
            // 
            // colJX_Kind
            // 
            this.colJX_Kind.Caption = "类别";
            this.colJX_Kind.FieldName = "_Kind";
            this.colJX_Kind.Name = "colJX_Kind";
            this.colJX_Kind.Visible = true;
            this.colJX_Kind.VisibleIndex = 9;
            // 
            // panelCLCBWJ
            // 
            this.panelCLCBWJ.Controls.Add(this.gcClCBWJ);
            this.panelCLCBWJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCLCBWJ.Location = new System.Drawing.Point(24, 0);
            this.panelCLCBWJ.Name = "panelCLCBWJ";
            this.panelCLCBWJ.Size = new System.Drawing.Size(680, 440);
            this.panelCLCBWJ.TabIndex = 20;
            // 
            // gcClCBWJ
            // 
            this.gcClCBWJ.DataMember = "BillRF";
            this.gcClCBWJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcClCBWJ.Location = new System.Drawing.Point(0, 0);
            this.gcClCBWJ.MainView = this.gvClCBWJ;
            this.gcClCBWJ.Name = "gcClCBWJ";
            this.gcClCBWJ.Size = new System.Drawing.Size(680, 440);
            this.gcClCBWJ.TabIndex = 14;
            this.gcClCBWJ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvClCBWJ});
            // 
            // gvClCBWJ
            // 
            this.gvClCBWJ.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colClCBWJ_Number,
            this.colClCBWJ_Name,
            this.colClCBWJ_Unit,
            this.colClCBWJ_Quantity,
            this.colClCBWJ_Price,
            this.colClCBWJ_MoneySum,
            this.colClCBWJ_UnBill,
            this.colClCBWJ_Feature,
            this.colClCBWJ_Remark,
            this.colClCBWJ_Kind});
            this.gvClCBWJ.GridControl = this.gcClCBWJ;
            this.gvClCBWJ.Name = "gvClCBWJ";
            this.gvClCBWJ.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView2_CustomDrawCell);
            this.gvClCBWJ.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView2_ShowingEditor);
            this.gvClCBWJ.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            // 
            // colClCBWJ_Number
            // 
            this.colClCBWJ_Number.Caption = "编号";
            this.colClCBWJ_Number.FieldName = "_Number";
            this.colClCBWJ_Number.Name = "colClCBWJ_Number";
            this.colClCBWJ_Number.Visible = true;
            this.colClCBWJ_Number.VisibleIndex = 0;
            this.colClCBWJ_Number.Width = 125;
            // 
            // colClCBWJ_Name
            // 
            this.colClCBWJ_Name.Caption = "名称";
            this.colClCBWJ_Name.FieldName = "_Name";
            this.colClCBWJ_Name.Name = "colClCBWJ_Name";
            this.colClCBWJ_Name.Visible = true;
            this.colClCBWJ_Name.VisibleIndex = 1;
            this.colClCBWJ_Name.Width = 96;
            // 
            // colClCBWJ_Unit
            // 
            this.colClCBWJ_Unit.Caption = "单位";
            this.colClCBWJ_Unit.FieldName = "_Unit";
            this.colClCBWJ_Unit.Name = "colClCBWJ_Unit";
            this.colClCBWJ_Unit.Visible = true;
            this.colClCBWJ_Unit.VisibleIndex = 2;
            this.colClCBWJ_Unit.Width = 44;
            // 
            // colClCBWJ_Quantity
            // 
            this.colClCBWJ_Quantity.Caption = "数量";
            this.colClCBWJ_Quantity.DisplayFormat.FormatString = "n3";
            this.colClCBWJ_Quantity.FieldName = "_Quantity";
            this.colClCBWJ_Quantity.Name = "colClCBWJ_Quantity";
            this.colClCBWJ_Quantity.Visible = true;
            this.colClCBWJ_Quantity.VisibleIndex = 3;
            this.colClCBWJ_Quantity.Width = 56;
            // 
            // colClCBWJ_Price
            // 
            this.colClCBWJ_Price.Caption = "单价";
            this.colClCBWJ_Price.DisplayFormat.FormatString = "n2";
            this.colClCBWJ_Price.FieldName = "_Price";
            this.colClCBWJ_Price.Name = "colClCBWJ_Price";
            this.colClCBWJ_Price.Visible = true;
            this.colClCBWJ_Price.VisibleIndex = 5;
            this.colClCBWJ_Price.Width = 62;
            // 
            // colClCBWJ_MoneySum
            // 
            this.colClCBWJ_MoneySum.Caption = "合价";
            this.colClCBWJ_MoneySum.DisplayFormat.FormatString = "n2";
            this.colClCBWJ_MoneySum.FieldName = "_MoneySum";
            this.colClCBWJ_MoneySum.Name = "colClCBWJ_MoneySum";
            this.colClCBWJ_MoneySum.Visible = true;
            this.colClCBWJ_MoneySum.VisibleIndex = 6;
            this.colClCBWJ_MoneySum.Width = 63;
            // 
            // colClCBWJ_UnBill
            // 
            this.colClCBWJ_UnBill.Caption = "不计量";
            this.colClCBWJ_UnBill.ColumnEdit = this.riUnBill;
            this.colClCBWJ_UnBill.FieldName = "_IsUnBill";
            this.colClCBWJ_UnBill.Name = "colClCBWJ_UnBill";
            this.colClCBWJ_UnBill.Visible = true;
            this.colClCBWJ_UnBill.VisibleIndex = 7;
            this.colClCBWJ_UnBill.Width = 34;
            // 
            // colClCBWJ_Feature
            // 
            this.colClCBWJ_Feature.Caption = "特征";
            this.colClCBWJ_Feature.DisplayFormat.FormatString = "n2";
            this.colClCBWJ_Feature.FieldName = "_Feature";
            this.colClCBWJ_Feature.Name = "colClCBWJ_Feature";
            this.colClCBWJ_Feature.Visible = true;
            this.colClCBWJ_Feature.VisibleIndex = 4;
            this.colClCBWJ_Feature.Width = 71;
            // 
            // colClCBWJ_Remark
            // 
            this.colClCBWJ_Remark.Caption = "备注";
            this.colClCBWJ_Remark.FieldName = "_Remark";
            this.colClCBWJ_Remark.Name = "colClCBWJ_Remark";
            this.colClCBWJ_Remark.Visible = true;
            this.colClCBWJ_Remark.VisibleIndex = 8;
            // 
            // colClCBWJ_Kind
            // 
            this.colClCBWJ_Kind.Caption = "类别";
            this.colClCBWJ_Kind.FieldName = "_Kind";
            this.colClCBWJ_Kind.Name = "colClCBWJ_Kind";
            this.colClCBWJ_Kind.Visible = true;
            this.colClCBWJ_Kind.VisibleIndex = 9;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.lbl_tabPageRYJ);
            this.panelLeft.Controls.Add(this.lbl_tabPageSgfx);
            this.panelLeft.Controls.Add(this.lbl_tabPageSBYJ);
            this.panelLeft.Controls.Add(this.lbl_tabPageJX);
            this.panelLeft.Controls.Add(this.lbl_tabPageCLCBWJ);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(24, 440);
            this.panelLeft.TabIndex = 23;
            // 
            // lbl_tabPageRYJ
            // 
            this.lbl_tabPageRYJ.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_tabPageRYJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_tabPageRYJ.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_tabPageRYJ.Location = new System.Drawing.Point(0, 400);
            this.lbl_tabPageRYJ.Name = "lbl_tabPageRYJ";
            this.lbl_tabPageRYJ.Size = new System.Drawing.Size(24, 41);
            this.lbl_tabPageRYJ.TabIndex = 24;
            this.lbl_tabPageRYJ.Text = "人工预算";
            this.lbl_tabPageRYJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_tabPageRYJ.Click += new System.EventHandler(this.lbl_tabPage_Click);
            // 
            // lbl_tabPageSgfx
            // 
            this.lbl_tabPageSgfx.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_tabPageSgfx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_tabPageSgfx.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_tabPageSgfx.Location = new System.Drawing.Point(0, 300);
            this.lbl_tabPageSgfx.Name = "lbl_tabPageSgfx";
            this.lbl_tabPageSgfx.Size = new System.Drawing.Size(24, 100);
            this.lbl_tabPageSgfx.TabIndex = 16;
            this.lbl_tabPageSgfx.Text = "施工方讯";
            this.lbl_tabPageSgfx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_tabPageSgfx.Click += new System.EventHandler(this.lbl_tabPage_Click);
            // 
            // lbl_tabPageSBYJ
            // 
            this.lbl_tabPageSBYJ.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_tabPageSBYJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_tabPageSBYJ.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_tabPageSBYJ.Location = new System.Drawing.Point(0, 200);
            this.lbl_tabPageSBYJ.Name = "lbl_tabPageSBYJ";
            this.lbl_tabPageSBYJ.Size = new System.Drawing.Size(24, 100);
            this.lbl_tabPageSBYJ.TabIndex = 25;
            this.lbl_tabPageSBYJ.Text = "施工机械(省)";
            this.lbl_tabPageSBYJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_tabPageSBYJ.Click += new System.EventHandler(this.lbl_tabPage_Click);
            // 
            // lbl_tabPageJX
            // 
            this.lbl_tabPageJX.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_tabPageJX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_tabPageJX.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_tabPageJX.Location = new System.Drawing.Point(0, 100);
            this.lbl_tabPageJX.Name = "lbl_tabPageJX";
            this.lbl_tabPageJX.Size = new System.Drawing.Size(24, 100);
            this.lbl_tabPageJX.TabIndex = 16;
            this.lbl_tabPageJX.Text = "辅助材料";
            this.lbl_tabPageJX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_tabPageJX.Click += new System.EventHandler(this.lbl_tabPage_Click);
            // 
            // lbl_tabPageCLCBWJ
            // 
            this.lbl_tabPageCLCBWJ.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbl_tabPageCLCBWJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_tabPageCLCBWJ.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_tabPageCLCBWJ.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lbl_tabPageCLCBWJ.Location = new System.Drawing.Point(0, 0);
            this.lbl_tabPageCLCBWJ.Name = "lbl_tabPageCLCBWJ";
            this.lbl_tabPageCLCBWJ.Size = new System.Drawing.Size(24, 100);
            this.lbl_tabPageCLCBWJ.TabIndex = 16;
            this.lbl_tabPageCLCBWJ.Text = "主要材料";
            this.lbl_tabPageCLCBWJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_tabPageCLCBWJ.Click += new System.EventHandler(this.lbl_tabPage_Click);
            // 
            // panelSb
            // 
            this.panelSb.Controls.Add(this.gcSB);
            this.panelSb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSb.Location = new System.Drawing.Point(0, 0);
            this.panelSb.Name = "panelSb";
            this.panelSb.Size = new System.Drawing.Size(704, 440);
            this.panelSb.TabIndex = 20;
            // 
            // gcSb
            // 
            this.gcSB.DataMember = "BillRF";
            this.gcSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSB.Location = new System.Drawing.Point(0, 0);
            this.gcSB.MainView = this.gvSb;
            this.gcSB.Name = "gcSb";
            this.gcSB.Size = new System.Drawing.Size(704, 440);
            this.gcSB.TabIndex = 13;
            this.gcSB.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSb});
            // 
            // gvSb
            // 
            this.gvSb.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSb_Number,
            this.colSb_Name,
            this.colSb_Unit,
            this.colSb_Quantity,
            this.colSb_Feature,
            this.colSb_Price,
            this.colSb_MoneySum,
            this.colSb_UnBill,
            this.colSb_Remark,
            this.colSb_Kind});
            this.gvSb.GridControl = this.gcSB;
            this.gvSb.Name = "gvSb";
            this.gvSb.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView2_CustomDrawCell);
            this.gvSb.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView2_ShowingEditor);
            this.gvSb.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            // 
            // colSb_Number
            // 
            this.colSb_Number.Caption = "编号";
            this.colSb_Number.FieldName = "_Number";
            this.colSb_Number.Name = "colSb_Number";
            this.colSb_Number.Visible = true;
            this.colSb_Number.VisibleIndex = 0;
            this.colSb_Number.Width = 131;
            // 
            // colSb_Name
            // 
            this.colSb_Name.Caption = "名称";
            this.colSb_Name.FieldName = "_Name";
            this.colSb_Name.Name = "colSb_Name";
            this.colSb_Name.Visible = true;
            this.colSb_Name.VisibleIndex = 1;
            this.colSb_Name.Width = 101;
            // 
            // colSb_Unit
            // 
            this.colSb_Unit.Caption = "单位";
            this.colSb_Unit.FieldName = "_Unit";
            this.colSb_Unit.Name = "colSb_Unit";
            this.colSb_Unit.Visible = true;
            this.colSb_Unit.VisibleIndex = 2;
            this.colSb_Unit.Width = 46;
            // 
            // colSb_Quantity
            // 
            this.colSb_Quantity.Caption = "数量";
            this.colSb_Quantity.DisplayFormat.FormatString = "n3";
            this.colSb_Quantity.FieldName = "_Quantity";
            this.colSb_Quantity.Name = "colSb_Quantity";
            this.colSb_Quantity.Visible = true;
            this.colSb_Quantity.VisibleIndex = 3;
            this.colSb_Quantity.Width = 59;
            // 
            // colSb_Feature
            // 
            this.colSb_Feature.Caption = "特征";
            this.colSb_Feature.DisplayFormat.FormatString = "n2";
            this.colSb_Feature.FieldName = "_Feature";
            this.colSb_Feature.Name = "colSb_Feature";
            this.colSb_Feature.Visible = true;
            this.colSb_Feature.VisibleIndex = 4;
            this.colSb_Feature.Width = 65;
            // 
            // colSb_Price
            // 
            this.colSb_Price.Caption = "单价";
            this.colSb_Price.DisplayFormat.FormatString = "n2";
            this.colSb_Price.FieldName = "_Price";
            this.colSb_Price.Name = "colSb_Price";
            this.colSb_Price.Visible = true;
            this.colSb_Price.VisibleIndex = 5;
            this.colSb_Price.Width = 65;
            // 
            // colSb_MoneySum
            // 
            this.colSb_MoneySum.Caption = "合价";
            this.colSb_MoneySum.DisplayFormat.FormatString = "n2";
            this.colSb_MoneySum.FieldName = "_MoneySum";
            this.colSb_MoneySum.Name = "colSb_MoneySum";
            this.colSb_MoneySum.Visible = true;
            this.colSb_MoneySum.VisibleIndex = 6;
            this.colSb_MoneySum.Width = 66;
            // 
            // colSb_UnBill
            // 
            this.colSb_UnBill.Caption = "不计量";
            this.colSb_UnBill.ColumnEdit = this.riUnBill;
            this.colSb_UnBill.FieldName = "_IsUnBill";
            this.colSb_UnBill.Name = "colSb_UnBill";
            this.colSb_UnBill.Visible = true;
            this.colSb_UnBill.VisibleIndex = 7;
            this.colSb_UnBill.Width = 36;
            // 
            // colSb_Remark
            // 
            this.colSb_Remark.Caption = "备注";
            this.colSb_Remark.FieldName = "_Remark";
            this.colSb_Remark.Name = "colSb_Remark";
            this.colSb_Remark.Visible = true;
            this.colSb_Remark.VisibleIndex = 8;
            // 
            // colSb_Kind
            // 
            this.colSb_Kind.Caption = "类别";
            this.colSb_Kind.FieldName = "_Kind";
            this.colSb_Kind.Name = "colSb_Kind";
            this.colSb_Kind.Visible = true;
            this.colSb_Kind.VisibleIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gcSJTC);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(704, 440);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "施工机械(省)";
            // 
            // gcSJTC
            // 
            this.gcSJTC.DataMember = "BillSBF";
            this.gcSJTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSJTC.Location = new System.Drawing.Point(0, 0);
            this.gcSJTC.MainView = this.gvSJTC;
            this.gcSJTC.Name = "gcSJTC";
            this.gcSJTC.Size = new System.Drawing.Size(704, 440);
            this.gcSJTC.TabIndex = 14;
            this.gcSJTC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSJTC});
            // 
            // gvSJTC
            // 
            this.gvSJTC.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSBYJ_Item,
            this.colSBYJ_Number,
            this.colSBYJ_Unit,
            this.colSBYJ_Quantity,
            this.colSBYJ_Rgf,
            this.colSBYJ_Clf,
            this.colSBYJ_Jxf,
            this.colSBYJ_Glf,
            this.colSBYJ_Lr,
            this.colSBYJ_Price,
            this.colSBYJ_MoneySum});
            this.gvSJTC.GridControl = this.gcSJTC;
            this.gvSJTC.Name = "gvSJTC";
            this.gvSJTC.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView2_CustomDrawCell_SBF);
            this.gvSJTC.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView2_ShowingEditor_SBF);
            this.gvSJTC.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged_SBF);
            // 
            // colSBYJ_Item
            // 
            this.colSBYJ_Item.Caption = "项目";
            this.colSBYJ_Item.FieldName = "_DeItem";
            this.colSBYJ_Item.Name = "colSBYJ_Item";
            this.colSBYJ_Item.Visible = true;
            this.colSBYJ_Item.VisibleIndex = 0;
            // 
            // colSBYJ_Number
            // 
            this.colSBYJ_Number.Caption = "编号";
            this.colSBYJ_Number.FieldName = "_DeNumber";
            this.colSBYJ_Number.Name = "colSBYJ_Number";
            this.colSBYJ_Number.Visible = true;
            this.colSBYJ_Number.VisibleIndex = 1;
            // 
            // colSBYJ_Unit
            // 
            this.colSBYJ_Unit.Caption = "单位";
            this.colSBYJ_Unit.FieldName = "_DeUnit";
            this.colSBYJ_Unit.Name = "colSBYJ_Unit";
            this.colSBYJ_Unit.Visible = true;
            this.colSBYJ_Unit.VisibleIndex = 2;
            // 
            // colSBYJ_Quantity
            // 
            this.colSBYJ_Quantity.Caption = "数量";
            this.colSBYJ_Quantity.DisplayFormat.FormatString = "n2";
            this.colSBYJ_Quantity.FieldName = "_DeQuantity";
            this.colSBYJ_Quantity.Name = "colSBYJ_Quantity";
            this.colSBYJ_Quantity.Visible = true;
            this.colSBYJ_Quantity.VisibleIndex = 3;
            // 
            // colSBYJ_Rgf
            // 
            this.colSBYJ_Rgf.Caption = "人工费";
            this.colSBYJ_Rgf.DisplayFormat.FormatString = "n2";
            this.colSBYJ_Rgf.FieldName = "_DeRgf";
            this.colSBYJ_Rgf.Name = "colSBYJ_Rgf";
            this.colSBYJ_Rgf.Visible = true;
            this.colSBYJ_Rgf.VisibleIndex = 4;
            // 
            // colSBYJ_Clf
            // 
            this.colSBYJ_Clf.Caption = "材料费";
            this.colSBYJ_Clf.DisplayFormat.FormatString = "n2";
            this.colSBYJ_Clf.FieldName = "_DeClf";
            this.colSBYJ_Clf.Name = "colSBYJ_Clf";
            this.colSBYJ_Clf.Visible = true;
            this.colSBYJ_Clf.VisibleIndex = 5;
            // 
            // colSBYJ_Jxf
            // 
            this.colSBYJ_Jxf.Caption = "机械费";
            this.colSBYJ_Jxf.DisplayFormat.FormatString = "n2";
            this.colSBYJ_Jxf.FieldName = "_DeJxf";
            this.colSBYJ_Jxf.Name = "colSBYJ_Jxf";
            this.colSBYJ_Jxf.Visible = true;
            this.colSBYJ_Jxf.VisibleIndex = 6;
            // 
            // colSBYJ_Glf
            // 
            this.colSBYJ_Glf.Caption = "管理费";
            this.colSBYJ_Glf.DisplayFormat.FormatString = "n2";
            this.colSBYJ_Glf.FieldName = "_DeGlf";
            this.colSBYJ_Glf.Name = "colSBYJ_Glf";
            this.colSBYJ_Glf.Visible = true;
            this.colSBYJ_Glf.VisibleIndex = 7;
            // 
            // colSBYJ_Lr
            // 
            this.colSBYJ_Lr.Caption = "利润";
            this.colSBYJ_Lr.DisplayFormat.FormatString = "n2";
            this.colSBYJ_Lr.FieldName = "_DeLr";
            this.colSBYJ_Lr.Name = "colSBYJ_Lr";
            this.colSBYJ_Lr.Visible = true;
            this.colSBYJ_Lr.VisibleIndex = 8;
            // 
            // colSBYJ_Price
            // 
            this.colSBYJ_Price.Caption = "单价";
            this.colSBYJ_Price.DisplayFormat.FormatString = "n2";
            this.colSBYJ_Price.FieldName = "_DePrice";
            this.colSBYJ_Price.Name = "colSBYJ_Price";
            this.colSBYJ_Price.Visible = true;
            this.colSBYJ_Price.VisibleIndex = 9;
            // 
            // colSBYJ_MoneySum
            // 
            this.colSBYJ_MoneySum.Caption = "合价";
            this.colSBYJ_MoneySum.DisplayFormat.FormatString = "n2";
            this.colSBYJ_MoneySum.FieldName = "_DeMoneySum";
            this.colSBYJ_MoneySum.Name = "colSBYJ_MoneySum";
            this.colSBYJ_MoneySum.Visible = true;
            this.colSBYJ_MoneySum.VisibleIndex = 10;
            // 
            // tabPageSgfx
            // 
            this.tabPageSgfx.Controls.Add(this.tbSgfx);
            this.tabPageSgfx.Location = new System.Drawing.Point(4, 22);
            this.tabPageSgfx.Name = "tabPageSgfx";
            this.tabPageSgfx.Size = new System.Drawing.Size(704, 440);
            this.tabPageSgfx.TabIndex = 2;
            this.tabPageSgfx.Text = "施工方讯";
            // 
            // tbSgfx
            // 
            this.tbSgfx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSgfx.Location = new System.Drawing.Point(0, 0);
            this.tbSgfx.MaxLength = 500;
            this.tbSgfx.Name = "tbSgfx";
            this.tbSgfx.Size = new System.Drawing.Size(704, 440);
            this.tbSgfx.TabIndex = 0;
            this.tbSgfx.Text = "";
            // 
            // formBillFx
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(712, 570);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panel100);
            this.Name = "formBillFx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人材机分析";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmBillFx_Closing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riUnBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panel100.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelRYJ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRYJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRYJ)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSJ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGLF.Properties)).EndInit();
            this.panelJX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcJX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJX)).EndInit();
            this.panelCLCBWJ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcClCBWJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClCBWJ)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.panelSb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSb)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSJTC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSJTC)).EndInit();
            this.tabPageSgfx.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region IBillFxView Members
        /// <summary>
        /// Returns the BillData created in the constructor, so the controller and this form work on
        /// the same tables.
        /// </summary>
        public BillData bd
        {
            get
            {
                return m_BillData;
            }
        }
        public string Mode
        {
            get { return prjMode; }
            set { prjMode = value; }
        }
        #endregion
        /// <summary>
        /// Grid accessors let the controller bind and read each grid. gcDe returns gcSJTC, whose
        /// DataMember is "BillSBF"; the other four grids use "BillRF".
        /// </summary>
        public DevExpress.XtraGrid.GridControl gcRg
        {
            get { return gcRYJ; }
        }
        public DevExpress.XtraGrid.GridControl gcCl
        {
            get { return gcClCBWJ; }
        }
        public DevExpress.XtraGrid.GridControl gcJx
        {
            get { return gcJX; }
        }
        public DevExpress.XtraGrid.GridControl gcDe
        {
            get { return gcSJTC; }
        }
        public DevExpress.XtraGrid.GridControl gcSb
        {
            get { return this.gcSB; }
        }
        /// <summary>
        /// GLF and LR are backed by the visible fee text boxes, whose TextChanged calls
        /// UpdatePrice, so setting these properties also triggers a recalculation. SJ is backed by
        /// a hidden text box with no such handler.
        /// </summary>
        public string GLF
        {
            get { return this.txtGLF.Text; }
            set { this.txtGLF.Text = value; }
        }
        public string LR
        {
            get { return this.txtLR.Text; }
            set { this.txtLR.Text = value; }
        }
        public string SJ
        {
            get { return this.txtSJ.Text; }
            set { this.txtSJ.Text = value; }
        }
        /// <summary>
        /// The getter trims the rich text, so leading and trailing whitespace never reaches the
        /// caller.
        /// </summary>
        public string Sgff
        {
            get { return this.tbSgfx.Text.Trim(); }
            set { this.tbSgfx.Text = value; }
        }
        /// <summary>
        /// Switches which side label is highlighted in the first tab. Setting the current value
        /// does nothing.
        /// </summary>
        public string Attrib
        {
            get
            {
                return m_Modi;
            }
            set
            {
                if (m_Modi == value)
                    return;
                // First resets the old label to WhiteSmoke/black. The BringToFront here is
                // superseded by the one in the second switch, because the panel brought forward
                // last is the one that shows.
                switch (m_Modi)
                {
                    case "主要材料":
                        lbl_tabPageCLCBWJ.BackColor = Color.WhiteSmoke;
                        lbl_tabPageCLCBWJ.ForeColor = System.Drawing.Color.Black;
                        panelRYJ.BringToFront();
                        break;
                    case "辅助材料":
                        lbl_tabPageJX.BackColor = Color.WhiteSmoke;
                        lbl_tabPageJX.ForeColor = System.Drawing.Color.Black;
                        panelCLCBWJ.BringToFront();
                        break;
                    case "施工方讯":
                        lbl_tabPageSgfx.BackColor = Color.WhiteSmoke;
                        lbl_tabPageSgfx.ForeColor = System.Drawing.Color.Black;
                        panelJX.BringToFront();
                        break;
                    case "人工预算":
                        lbl_tabPageRYJ.BackColor = Color.WhiteSmoke;
                        lbl_tabPageRYJ.ForeColor = System.Drawing.Color.Black;
                        panel3.BringToFront();
                        break;
                    case "施工机械(省)":
                        lbl_tabPageSBYJ.BackColor = Color.WhiteSmoke;
                        lbl_tabPageSBYJ.ForeColor = System.Drawing.Color.Black;
                        panelSb.BringToFront();
                        break;
                }
                // A value with no matching case, such as the "Sg" set by lbl_tabPage_Click, clears
                // the old highlight, is stored, and leaves every label unhighlighted and the panel
                // order unchanged.
                m_Modi = value;
                switch (value)
                {
                    case "主要材料":
                        lbl_tabPageCLCBWJ.BackColor = SystemColors.ActiveCaption;
                        lbl_tabPageCLCBWJ.ForeColor = SystemColors.ActiveCaptionText;
                        panelRYJ.BringToFront();
                        break;
                    case "辅助材料":
                        lbl_tabPageJX.BackColor = SystemColors.ActiveCaption;
                        lbl_tabPageJX.ForeColor = SystemColors.ActiveCaptionText;
                        panelCLCBWJ.BringToFront();
                        break;
                    case "施工方讯":
                        lbl_tabPageSgfx.BackColor = SystemColors.ActiveCaption;
                        lbl_tabPageSgfx.ForeColor = SystemColors.ActiveCaptionText;
                        panelJX.BringToFront();
                        break;
                    case "人工预算":
                        lbl_tabPageRYJ.BackColor = SystemColors.ActiveCaption;
                        lbl_tabPageRYJ.ForeColor = SystemColors.ActiveCaptionText;
                        panel3.BringToFront();
                        break;
                    case "施工机械(省)":
                        lbl_tabPageSBYJ.BackColor = SystemColors.ActiveCaption;
                        lbl_tabPageSBYJ.ForeColor = SystemColors.ActiveCaptionText;
                        panelSb.BringToFront();
                        break;
                }
            }
        }
        /// <summary>
        /// Reports true whenever BillRCJ already holds rows, whatever was last assigned; the stored
        /// flag only decides the empty case.
        /// </summary>
        public bool bNeedFx
        {//是否需要分析标志
            get
            {
                if (m_BillData.BillRCJ.Rows.Count > 0)
                    return true;
                return I_NeedFxFlag;
            }
            set { I_NeedFxFlag = value; }
        }
        /// <summary>
        /// Row shown in the header and used by bBillEdited for the reference fee values; it is kept
        /// separate from m_Row, which TotalPrice reads.
        /// </summary>
        DataRow currentBillRow;
        public DataRow BillRow
        {
            get
            {
                return currentBillRow;
            }
            // A null value clears the row but leaves label1 showing the previous header text.
            set
            {
                currentBillRow = value;
                if (currentBillRow != null)
                {
                    label1.Text = string.Format("分析{0}项{1},工程量{2}", currentBillRow["_Number"], currentBillRow["_Name"], currentBillRow["_Quantity"]);
                }
            }
        }
        /// <summary>
        /// Adds CalcHlp.Multi36(_Price, _Quantity) over BillRowEditing's child rows under the
        /// "BillJX_BillRow" relation, then adds the three fee text boxes. BillRowEditing must be
        /// set, and the direct casts need both columns to hold doubles, because a DBNull value
        /// throws InvalidCastException.
        /// </summary>
        public double TotalPrice
        {
            get
            {
                double d = 0;
                DataRow[] rows = BillRowEditing.GetChildRows("BillJX_BillRow");
                foreach (DataRow row in rows)
                {
                    double v1 = (double)CalcHlp.Multi36((double)row["_Price"], (double)row["_Quantity"]);
                    d = d + v1;
                }
                double lr = 0, glf = 0, sj = 0;
                // A fee box whose text does not parse, including an empty one, counts as 0. For
                // example, child products 7 and 10 with GLF "1.5", LR "" and SJ "abc" give 17 +
                // 1.5 = 18.5.
                try { glf = System.Convert.ToDouble(txtGLF.Text); }
                catch { }
                try { lr = System.Convert.ToDouble(txtLR.Text); }
                catch { }
                try { sj = System.Convert.ToDouble(txtSJ.Text); }
                catch { }
                d = d + glf + lr + sj;//加上管理费、利润、税金的导入合价
                return d;
            }
        }
        /// <summary>
        /// Row whose child rows TotalPrice sums; it is only stored and read here.
        /// </summary>
        DataRow m_Row;
        public DataRow BillRowEditing
        {
            get
            {
                return m_Row;
            }
            set
            {
                m_Row = value;
            }
        }
        /// <summary>
        /// Set-only outputs: Sum writes the label next to the "单位定额:" caption and Price writes the
        /// label next to "工单定额:".
        /// </summary>
        public string Sum { set { label8.Text = value; } }
        public string Price { set { lblPrice.Text = value; } }
        /// <summary>
        /// Bill numbers that Utils.IsEarthItem accepts go to formEarthFx, so this form never opens
        /// for them.
        /// </summary>
        public static void DoBillFx(BillData bd, DataRow currentBillRow, string prjmode)
        {
            string sNumber = currentBillRow["_Number"].ToString();
            if (Utils.IsEarthItem(sNumber))
            {
                formEarthFx.DoBillFx(bd, currentBillRow, prjmode);
            }
            else
            {
                // frmBillFx hands back the shared instance. A form shown with ShowDialog is hidden
                // rather than disposed when it closes, so the same instance can be shown again on
                // the next call.
                formBillFx view = formBillFx.frmBillFx;
                view.m_ModiRgf = false;
                // Both branches remove the free-text tab first, so it is never added twice. Only
                // in "qd" mode is it added back, at the end, where it becomes index 2, the index
                // lbl_tabPage_Click checks.
                if (prjmode != "qd")
                {
                    view.tabControl1.TabPages.Remove(view.tabPageSgfx);
                }
                else
                {
                    view.tabControl1.TabPages.Remove(view.tabPageSgfx);
                    view.tabControl1.TabPages.Add(view.tabPageSgfx);
                }
                // UpdateUI must run before ShowDialog so the grids and fees show the requested
                // row. Save runs only on OK, which the Closing handler can also produce.
                view.m_BillFx_controller.UpdateUI(currentBillRow);
                DialogResult result = view.ShowDialog();
                if (result == DialogResult.OK)
                {
                    view.m_BillFx_controller.Save();
                }
            }   
        }
        /// <summary>
        /// Reports an edit when BillData has any added, modified or deleted rows, or when a fee box
        /// differs from BillRow's stored fee formatted with two decimals. BillRow must be non-null
        /// here.
        /// </summary>
        private bool bBillEdited()
        {
            if (m_BillData.HasChanges(DataRowState.Modified) || m_BillData.HasChanges(DataRowState.Deleted) || m_BillData.HasChanges(DataRowState.Added))
            {
                return true;
            }
            // The comparison is done on text. A stored _NormalGLF of 12.5 becomes "12.50", so a
            // box showing "12.5" counts as edited.
            string s_GLF = string.Format("{0:0.00}", BillRow["_NormalGLF"]);
            string s_LR = string.Format("{0:0.00}", BillRow["_NormalLR"]);
            string s_SJ = string.Format("{0:0.00}", BillRow["_NormalSJ"]);
            if (s_GLF != GLF || s_LR != LR || s_SJ != SJ)
            {
                return true;
            }
            return false;
        }
        private void frmBillFx_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The prompt appears only for a Cancel result (Cancel button, Esc or the close box)
            // with edits present. Yes switches the result to OK so DoBillFx saves, No closes
            // without saving, and Cancel keeps the dialog open.
            if (DialogResult == DialogResult.Cancel && bBillEdited())
            {
                DialogResult dr = MessageBox.Show("数据已经编辑，关闭是否保存？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Creates the form on first access and returns that same instance afterwards. Its data,
        /// controller and control state carry over from one DoBillFx call to the next.
        /// </summary>
        public static formBillFx frmBillFx
        {
            get
            {
                if (m_frmBillFx == null)
                { m_frmBillFx = new formBillFx(); }
                return m_frmBillFx;
            }
        }
        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            if (Attrib == "主要材料")
                m_ModiRgf = true;
            m_BillFx_controller.Add();
        }
        /// <summary>
        /// Shared by the GLF and LR boxes; each text change, including one made through the GLF or
        /// LR setter, recalculates the price through the controller.
        /// </summary>
        private void txtFee_TextChanged(object sender, System.EventArgs e)
        {
            m_BillFx_controller.UpdatePrice();
        }
        /// <summary>
        /// Shared by the four BillRF grids. The first-tab flag is set for any cell change in those
        /// grids, not only for the listed fields.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (Attrib == "主要材料")
                m_ModiRgf = true;
            // Only these three fields trigger a recompute. _MoneySum itself is not in the list, so
            // writing it below does not re-enter this computation.
            if (e.Column.FieldName == "_Quantity" || e.Column.FieldName == "_Price" || e.Column.FieldName == "_IsUnBill")
            {
                DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // Uses the focused row rather than the event's row handle, so the edit is assumed
                // to be in the focused row.
                DataRow row = (gridView.GetDataRow(gridView.FocusedRowHandle));
                if (row == null)
                    return;
                double ls_Price = ConvertType.Convert2Double(row["_Price"]);
                double ls_Quantity = ConvertType.Convert2Double(row["_Quantity"]);           // 工程量
                // For example, _Price 4.2 and _Quantity 3 give a _MoneySum of 12.6. A change to
                // _IsUnBill recomputes the same product and still calls UpdatePrice.
                double ls_TC08aFx_GCLSum = (double)CalcHlp.Multi36(ls_Price, ls_Quantity);
                row["_MoneySum"] = ls_TC08aFx_GCLSum;
                m_BillFx_controller.UpdatePrice();
            }
        }
        private void gridView2_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView))
                return;
            DevExpress.XtraGrid.Views.Grid.GridView gridview = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DataRow row = gridview.GetDataRow(e.RowHandle);
            if (row == null)
                return;
            // The grid's rows must carry an IsRead column, because indexing a DataRow by an
            // unknown column name throws.
            bool isR = ConvertType.Convert2bool(row["IsRead"]);
            if (isR)
            {
                if (e.Column.FieldName != "_Quantity" && e.Column.FieldName != "_Price")
                    return;
            }
        }
        /// <summary>
        /// 编辑焦点进入后该单元格不允许编辑，比如部分有计算合计公式的单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView2_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Rows without IsRead can be edited in every column. IsRead rows allow only _Price and
            // _Quantity, and _Price is also locked when IsSum is set. For example, IsRead and
            // IsSum both true leave only _Quantity editable.
            if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView))
                return;
            DevExpress.XtraGrid.Views.Grid.GridView gridview = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DataRow row = gridview.GetDataRow(gridview.FocusedRowHandle);
            if (row == null)
                return;
            bool isR = ConvertType.Convert2bool(row["IsRead"]);
            bool isSum = ConvertType.Convert2bool(row["IsSum"]);
            string columnName = gridview.FocusedColumn.FieldName;
            if (isR)
            {
                if (columnName == "_Price" || columnName == "_Quantity")
                {
                    if (isSum && columnName == "_Price")
                        e.Cancel = true;
                }
                else
                    e.Cancel = true;
            }
        }
        /// <summary>
        /// Handles both label clicks and the tab control's SelectedIndexChanged. panel2, which
        /// holds the copy and remove buttons, is shown first, so leaving the free-text tab brings
        /// it back.
        /// </summary>
        private void lbl_tabPage_Click(object sender, System.EventArgs e)
        {
            panel2.Visible = true;
            // On the first tab, a tab switch always selects "主要材料", while a label click uses the
            // label's own caption as the Attrib value.
            if (tabControl1.SelectedIndex == 0)
            {
                if (sender is System.Windows.Forms.TabControl)
                {
                    Attrib = "主要材料";
                }
                else
                {
                    Attrib = (sender as System.Windows.Forms.Label).Text;
                }
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                // Index 2 exists only when the free-text tab was re-added in "qd" mode; there the
                // row buttons are hidden.
                panel2.Visible = false;
            }
            else
            {
                // On the fee-row tab, Attrib gets "Sg", which matches no case, so no side label
                // stays highlighted.
                Attrib = "Sg";
            }
        }
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            if (Attrib == "主要材料")
                m_ModiRgf = true;
            m_BillFx_controller.Remove();
        }
        private void gridView2_CustomDrawCell_SBF(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView))
                return;
            DevExpress.XtraGrid.Views.Grid.GridView gridview = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DataRow row = gridview.GetDataRow(e.RowHandle);
        }
        private void gridView2_ShowingEditor_SBF(object sender, CancelEventArgs e)
        {
            if (!(sender is DevExpress.XtraGrid.Views.Grid.GridView))
                return;
            DevExpress.XtraGrid.Views.Grid.GridView gridview = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DataRow row = gridview.GetDataRow(gridview.FocusedRowHandle);
            if (row == null)
                return;
            string columnName = gridview.FocusedColumn.FieldName;
        }
        /// <summary>
        /// The unit price is the sum of the five cost parts, and the line total is
        /// CalcHlp.Multi3(price, quantity). For example, 10 + 20 + 5 + 3 + 2 = 40, and with
        /// quantity 1.5 the total is 60.
        /// </summary>
        private void gridView2_CellValueChanged_SBF(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            string field = e.Column.FieldName;
            // _DePrice and _DeMoneySum are outputs, not triggers, so writing them below does not
            // repeat this computation.
            if (field == "_DeQuantity" || field == "_DeRgf" || field == "_DeJxf" || field == "_DeClf" || field == "_DeGlf" || field == "_DeLr")
            {
                DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                DataRow row = (gridView.GetDataRow(gridView.FocusedRowHandle));
                if (row == null)
                    return;
                double rgf = ConvertType.Convert2Double(row["_DeRgf"]);
                double clf = ConvertType.Convert2Double(row["_DeClf"]);
                double jxf = ConvertType.Convert2Double(row["_DeJxf"]);
                double glf = ConvertType.Convert2Double(row["_DeGlf"]);
                double lr = ConvertType.Convert2Double(row["_DeLr"]);
                double price = rgf + clf + jxf + glf + lr;
                double quantity = ConvertType.Convert2Double(row["_DeQuantity"]);
                row["_DePrice"] = price;
                double moneySum = (double)CalcHlp.Multi3(price, quantity);
                row["_DeMoneySum"] = moneySum;
                m_BillFx_controller.UpdatePrice();
            }
        }
        /// <summary>
        /// Backing field for frmBillFx; it stays null until the first access.
        /// </summary>
        private static formBillFx m_frmBillFx;
    }
}
