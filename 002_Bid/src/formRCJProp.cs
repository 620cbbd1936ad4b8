/*
 * Implements a fixed-size modal dialog for editing one item's name, spec, unit, price, amount,
 * attribute, price state and 调差材料 flag. Each property just reads or writes a control, so the form
 * acts as the IRcjView that an actRcjProp controller fills and reads. Search, selection and close
 * checks are passed to that controller. EditRCJProp reuses one static instance: it loads the
 * parameter, shows the dialog, and saves back only on OK. The price-state radio buttons decide
 * whether the price box can be edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Collections.Generic;
using Bid.Common.Ctrls.GUI;

using System.ComponentModel;

namespace Bid.Common.Ctrls
{
    public class formRCJProp : System.Windows.Forms.Form, IRcjView
    {
        private System.Windows.Forms.Label lblSpec;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraEditors.TextEdit tbspec;
        private DevExpress.XtraEditors.TextEdit tbname;
        private DevExpress.XtraEditors.TextEdit tboxcode;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label lblPrice;
        private DevExpress.XtraEditors.TextEdit tbPrice;
        private DevExpress.XtraEditors.CheckEdit ckDzcl;
        private System.Windows.Forms.Button btnFindDzcl;
        private System.Windows.Forms.GroupBox gbPriceState;
        private System.Windows.Forms.RadioButton rbNotPrice;
        private System.Windows.Forms.RadioButton rbFpNo;
        private System.Windows.Forms.RadioButton rbFp;
        private System.Windows.Forms.GroupBox gbAttrib;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colUnits;
        private System.Windows.Forms.Label lblList;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
        private System.Windows.Forms.RadioButton rbG;
        private System.Windows.Forms.RadioButton rbJ;
        private System.Windows.Forms.RadioButton rbZ;
        private System.Windows.Forms.ComboBox cbUnits;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblAmount;
        private DevExpress.XtraEditors.TextEdit tbAmount;

        /// <summary>
        /// Created in the constructor after InitializeComponent, with the form itself as its view.
        /// The button, grid-click and closing handlers all call into it.
        /// </summary>
        actRcjProp _act = null;
        public formRCJProp()
        {
            InitializeComponent();
            _act = new actRcjProp(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Sets the starting state: rbNotPrice and rbJ begin checked, and tbPrice and tbAmount
        /// begin as "0". btnOK and btnCancel set DialogResult directly, which closes the modal
        /// dialog with that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbspec = new DevExpress.XtraEditors.TextEdit();
            this.lblSpec = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.tbname = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new System.Windows.Forms.Label();
            this.tboxcode = new DevExpress.XtraEditors.TextEdit();
            this.lblCode = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.lblPrice = new System.Windows.Forms.Label();
            this.tbPrice = new DevExpress.XtraEditors.TextEdit();
            this.ckDzcl = new DevExpress.XtraEditors.CheckEdit();
            this.btnFindDzcl = new System.Windows.Forms.Button();
            this.gbPriceState = new System.Windows.Forms.GroupBox();
            this.rbFp = new System.Windows.Forms.RadioButton();
            this.rbFpNo = new System.Windows.Forms.RadioButton();
            this.rbNotPrice = new System.Windows.Forms.RadioButton();
            this.gbAttrib = new System.Windows.Forms.GroupBox();
            this.rbG = new System.Windows.Forms.RadioButton();
            this.rbJ = new System.Windows.Forms.RadioButton();
            this.rbZ = new System.Windows.Forms.RadioButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblList = new System.Windows.Forms.Label();
            this.cbUnits = new System.Windows.Forms.ComboBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.tbAmount = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tbspec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tboxcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDzcl)).BeginInit();
            this.gbPriceState.SuspendLayout();
            this.gbAttrib.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // tbspec
            // 
            this.tbspec.Location = new System.Drawing.Point(48, 32);
            this.tbspec.Name = "tbspec";
            this.tbspec.Size = new System.Drawing.Size(264, 21);
            this.tbspec.TabIndex = 3;
            // 
            // lblSpec
            // 
            this.lblSpec.AutoSize = true;
            this.lblSpec.Location = new System.Drawing.Point(16, 40);
            this.lblSpec.Name = "lblSpec";
            this.lblSpec.Size = new System.Drawing.Size(29, 14);
            this.lblSpec.TabIndex = 21;
            this.lblSpec.Text = "规格";
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(320, 13);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(29, 14);
            this.lblUnits.TabIndex = 14;
            this.lblUnits.Text = "单位";
            // 
            // tbname
            // 
            this.tbname.Location = new System.Drawing.Point(48, 8);
            this.tbname.Name = "tbname";
            this.tbname.Size = new System.Drawing.Size(224, 21);
            this.tbname.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(16, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 14);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "名称";
            // 
            // tboxcode
            // 
            this.tboxcode.Location = new System.Drawing.Point(464, 200);
            this.tboxcode.Name = "tboxcode";
            this.tboxcode.Size = new System.Drawing.Size(64, 21);
            this.tboxcode.TabIndex = 0;
            this.tboxcode.Visible = false;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(432, 200);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(29, 14);
            this.lblCode.TabIndex = 10;
            this.lblCode.Text = "编码";
            this.lblCode.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(456, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(456, 40);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(272, 8);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(42, 23);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.Text = "查询";
            this.btnSelect.Click += new System.EventHandler(this.OnClick_Select);
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(16, 64);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(29, 14);
            this.lblPrice.TabIndex = 25;
            this.lblPrice.Text = "单价";
            // 
            // tbPrice
            // 
            this.tbPrice.Location = new System.Drawing.Point(48, 64);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new System.Drawing.Size(112, 21);
            this.tbPrice.TabIndex = 24;
            this.tbPrice.Text = "0";
            // 
            // ckDzcl
            // 
            this.ckDzcl.Location = new System.Drawing.Point(312, 64);
            this.ckDzcl.Name = "ckDzcl";
            this.ckDzcl.Properties.Caption = "调差材料";
            this.ckDzcl.Size = new System.Drawing.Size(88, 21);
            this.ckDzcl.TabIndex = 27;
            // 
            // btnFindDzcl
            // 
            this.btnFindDzcl.Location = new System.Drawing.Point(440, 80);
            this.btnFindDzcl.Name = "btnFindDzcl";
            this.btnFindDzcl.Size = new System.Drawing.Size(88, 23);
            this.btnFindDzcl.TabIndex = 28;
            this.btnFindDzcl.Text = "选调差材料";
            this.btnFindDzcl.Click += new System.EventHandler(this.OnClick_FindDzcl);
            // 
            // gbPriceState
            // 
            this.gbPriceState.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rbFp,
            this.rbFpNo,
            this.rbNotPrice});
            this.gbPriceState.Location = new System.Drawing.Point(16, 88);
            this.gbPriceState.Name = "gbPriceState";
            this.gbPriceState.Size = new System.Drawing.Size(200, 48);
            this.gbPriceState.TabIndex = 29;
            this.gbPriceState.TabStop = false;
            this.gbPriceState.Text = "价格状态";
            // 
            // rbFp
            // 
            this.rbFp.Location = new System.Drawing.Point(136, 16);
            this.rbFp.Name = "rbFp";
            this.rbFp.Size = new System.Drawing.Size(56, 24);
            this.rbFp.TabIndex = 2;
            this.rbFp.Text = "定价";
            this.rbFp.CheckedChanged += new System.EventHandler(this.OnPhaseCheckChanged);
            // 
            // rbFpNo
            // 
            this.rbFpNo.Location = new System.Drawing.Point(88, 16);
            this.rbFpNo.Name = "rbFpNo";
            this.rbFpNo.Size = new System.Drawing.Size(56, 24);
            this.rbFpNo.TabIndex = 1;
            this.rbFpNo.Text = "暂定";
            this.rbFpNo.CheckedChanged += new System.EventHandler(this.OnPhaseCheckChanged);
            // 
            // rbNotPrice
            // 
            this.rbNotPrice.Checked = true;
            this.rbNotPrice.Location = new System.Drawing.Point(16, 16);
            this.rbNotPrice.Name = "rbNotPrice";
            this.rbNotPrice.Size = new System.Drawing.Size(72, 24);
            this.rbNotPrice.TabIndex = 0;
            this.rbNotPrice.TabStop = true;
            this.rbNotPrice.Text = "未定价";
            this.rbNotPrice.CheckedChanged += new System.EventHandler(this.OnPhaseCheckChanged);
            // 
            // gbAttrib
            // 
            this.gbAttrib.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rbG,
            this.rbJ,
            this.rbZ});
            this.gbAttrib.Location = new System.Drawing.Point(224, 88);
            this.gbAttrib.Name = "gbAttrib";
            this.gbAttrib.Size = new System.Drawing.Size(176, 48);
            this.gbAttrib.TabIndex = 30;
            this.gbAttrib.TabStop = false;
            this.gbAttrib.Text = "属性";
            // 
            // rbG
            // 
            this.rbG.Location = new System.Drawing.Point(112, 16);
            this.rbG.Name = "rbG";
            this.rbG.Size = new System.Drawing.Size(56, 24);
            this.rbG.TabIndex = 2;
            this.rbG.Text = "人工";
            // 
            // rbJ
            // 
            this.rbJ.Checked = true;
            this.rbJ.Location = new System.Drawing.Point(64, 16);
            this.rbJ.Name = "rbJ";
            this.rbJ.Size = new System.Drawing.Size(56, 24);
            this.rbJ.TabIndex = 1;
            this.rbJ.TabStop = true;
            this.rbJ.Text = "机械";
            // 
            // rbZ
            // 
            this.rbZ.Location = new System.Drawing.Point(16, 16);
            this.rbZ.Name = "rbZ";
            this.rbZ.Size = new System.Drawing.Size(72, 24);
            this.rbZ.TabIndex = 0;
            this.rbZ.Text = "主材";
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(8, 160);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(520, 248);
            this.gridControl.TabIndex = 31;
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit});
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            this.repositoryItemTextEdit.Properties.AllowFocused = false;
            this.repositoryItemTextEdit.Properties.AutoHeight = false;
            this.repositoryItemTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colSpec,
            this.colUnits});
            this.gridView.DefaultEdit = this.repositoryItemTextEdit;
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView.Name = "gridView";
            this.gridView.Click += new System.EventHandler(this.OnClick_SelectRcj);
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "简称";
            this.colName.MinWidth = 20;
            this.colName.Name = "colName";
            this.colName.VisibleIndex = 0;
            this.colName.Width = 266;
            // 
            // colSpec
            // 
            this.colSpec.Caption = "规格";
            this.colSpec.FieldName = "规格";
            this.colSpec.MinWidth = 20;
            this.colSpec.Name = "colSpec";
            this.colSpec.VisibleIndex = 1;
            this.colSpec.Width = 169;
            // 
            // colUnits
            // 
            this.colUnits.Caption = "单位";
            this.colUnits.FieldName = "单位";
            this.colUnits.MinWidth = 20;
            this.colUnits.Name = "colUnits";
            this.colUnits.VisibleIndex = 2;
            this.colUnits.Width = 51;
            // 
            // lblList
            // 
            this.lblList.Location = new System.Drawing.Point(8, 144);
            this.lblList.Name = "lblList";
            this.lblList.TabIndex = 32;
            this.lblList.Text = "人材机列表";
            // 
            // cbUnits
            // 
            this.cbUnits.Items.AddRange(new object[] {
            "m",
            "m2",
            "m3",
            "kg",
            "t",
            "个",
            "套",
            "台",
            "块",
            "根",
            "樘",
            "工日",
            "台班"});
            this.cbUnits.Location = new System.Drawing.Point(352, 8);
            this.cbUnits.Name = "cbUnits";
            this.cbUnits.Size = new System.Drawing.Size(64, 20);
            this.cbUnits.TabIndex = 33;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(168, 64);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(29, 14);
            this.lblAmount.TabIndex = 35;
            this.lblAmount.Text = "数量";
            // 
            // tbAmount
            // 
            this.tbAmount.Location = new System.Drawing.Point(200, 64);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(112, 21);
            this.tbAmount.TabIndex = 34;
            this.tbAmount.Text = "0";
            // 
            // formRCJProp
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(538, 416);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblAmount,
            this.tbAmount,
            this.cbUnits,
            this.gridControl,
            this.ckDzcl,
            this.lblPrice,
            this.tbPrice,
            this.lblCode,
            this.lblName,
            this.tboxcode,
            this.tbname,
            this.lblSpec,
            this.lblUnits,
            this.tbspec,
            this.gbAttrib,
            this.gbPriceState,
            this.btnFindDzcl,
            this.btnSelect,
            this.btnCancel,
            this.btnOK,
            this.lblList});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formRCJProp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人材机属性";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClose);
            ((System.ComponentModel.ISupportInitialize)(this.tbspec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tboxcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckDzcl)).EndInit();
            this.gbPriceState.ResumeLayout(false);
            this.gbAttrib.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmount)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region IRcjProp 成員
        /// <summary>
        /// Backed by a text box with Visible = false. The value passes through the dialog without
        /// the user seeing or editing it.
        /// </summary>
        public string Code
        {
            get
            {
                return tboxcode.Text;
            }
            set
            {
                tboxcode.Text = value;
            }
        }

        public string sName
        {
            get
            {
                return tbname.Text;
            }
            set
            {
                tbname.Text = value;
            }
        }

        public string SpecName
        {
            get
            {
                return tbspec.Text;
            }
            set
            {
                tbspec.Text = value;
            }
        }

        /// <summary>
        /// Reads the combo box Text, not SelectedItem. A unit typed by the user that is not in the
        /// list is returned as typed.
        /// </summary>
        public string Units
        {
            get
            {
                return cbUnits.Text;
            }
            set
            {
                cbUnits.Text = value;
            }
        }

        /// <summary>
        /// Price and Amount are raw text with no validation here. dPrice does the numeric
        /// conversion for Price.
        /// </summary>
        public string Price
        {
            get
            {
                return tbPrice.Text;
            }
            set
            {
                tbPrice.Text = value;
            }
        }
        public string Amount
        {
            get
            {
                return tbAmount.Text;
            }
            set
            {
                tbAmount.Text = value;
            }
        }

        /// <summary>
        /// rbJ is the fallback both ways. The getter returns rbJ's caption when neither rbZ nor rbG
        /// is checked. The setter checks rbJ for any value equal to neither rbZ.Text nor rbG.Text,
        /// including null or empty.
        /// </summary>
        public string Attrib
        {
            get
            {
                if (rbZ.Checked)
                {
                    return rbZ.Text;
                }
                else if (rbG.Checked)
                {
                    return rbG.Text;
                }
                else
                {
                    return rbJ.Text;
                }
            }
            set
            {
                if (value == rbZ.Text)
                {
                    rbZ.Checked = true;
                }
                else if (value == rbG.Text)
                {
                    rbG.Checked = true;
                }
                else
                {
                    rbJ.Checked = true;
                }
            }
        }

        /// <summary>
        /// Only CheckState.Checked reads as true, so an indeterminate state reads as false.
        /// </summary>
        public bool bDZCL
        {
            get
            {
                return ckDzcl.CheckState == CheckState.Checked;
            }
            set
            {
                if (value)
                {
                    ckDzcl.CheckState = CheckState.Checked;
                }
                else
                {
                    ckDzcl.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Exposes the result grid to code outside the form. Clicks on its view go to SelectRcj.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gc
        {
            get
            {
                return gridControl;
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK. Cancel and the window's close box both
        /// give false.
        /// </summary>
        public bool Execute()
        {
            return ShowDialog() == DialogResult.OK;
        }
        #endregion

        //弹出属性窗口
        static formRCJProp _prop = null;
        /// <summary>
        /// The single form is created lazily and kept between calls, so its controls and controller
        /// persist; a form shown with ShowDialog is hidden, not disposed, on close. UpdateUI must
        /// run before ShowDialog so the controls show this param. Save writes back through ref only
        /// after OK; any other result returns false without calling Save.
        /// </summary>
        public static bool EditRCJProp(ref RCJInfoParam param)
        {
            if (_prop == null)
            {
                _prop = new formRCJProp();
            }

            _prop._act.UpdateUI(param);
            if (_prop.ShowDialog() == DialogResult.OK)
            {
                _prop._act.Save(ref param);

                return true;
            }

            return false;
        }

        private void OnClick_Select(object sender, EventArgs e)
        {
            _act.Search();            
        }

        private void OnClick_FindDzcl(object sender, EventArgs e)
        {
            _act.FindDzcl();
        }

        private void OnClick_SelectRcj(object sender, EventArgs e)
        {
            _act.SelectRcj();
        }

        /// <summary>
        /// Shared by all three price-state buttons. CheckedChanged fires for both the button losing
        /// and the button gaining the check, but UpdatePriceState reads only the final selection.
        /// </summary>
        private void OnPhaseCheckChanged(object sender, EventArgs e)
        {
            UpdatePriceState();
        }

        /// <summary>
        /// Only an OK close is checked. Setting e.Cancel when CheckCanClose is false keeps the
        /// dialog open, while Cancel closes without the check.
        /// </summary>
        private void OnClose(object sender, CancelEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                e.Cancel = !_act.CheckCanClose();
            }
        }

        #region 价格状态
        /// <summary>
        /// Checking one button clears the others in the same group box. UpdatePriceState is called
        /// explicitly because CheckedChanged does not fire when the button was already checked. A
        /// value outside the three cases leaves the selection as it is.
        /// </summary>
        public PriceState ps
        {
            set
            {
                switch (value)
                {
                    case PriceState.ps_Fixed:
                        {
                            rbFp.Checked = true;
                        }
                        break;
                    case PriceState.ps_NotFixed:
                        {
                            rbFpNo.Checked = true;
                        }
                        break;
                    case PriceState.ps_Needed:
                        {
                            rbNotPrice.Checked = true;
                        }
                        break;

                }

                UpdatePriceState();
            }
            // Checks rbNotPrice, then rbFpNo, and otherwise returns ps_Fixed.
            get
            {
                if (rbNotPrice.Checked)
                {
                    return PriceState.ps_Needed;
                }
                else if (rbFpNo.Checked)
                {
                    return PriceState.ps_NotFixed;
                }
                else
                {
                    return PriceState.ps_Fixed;
                }
            }
        }

        //页面状态
        public void UpdatePriceState()
        {
            // ps_Needed disables the price box and forces its text to "0", so dPrice becomes 0.
            // Moving back to a fixed or provisional state re-enables the box but keeps "0"; the
            // earlier price is not restored.
            switch (ps)
            {
                case PriceState.ps_Fixed:
                    {
                        tbPrice.Enabled = true;                       
                    }
                    break;
                case PriceState.ps_NotFixed:
                    {
                        tbPrice.Enabled = true;
                    }
                    break;
                case PriceState.ps_Needed:
                    {
                        tbPrice.Enabled = false;
                        tbPrice.Text = "0";
                    }
                    break;
            }
        }

        /// <summary>
        /// Any parse failure yields 0, for example "" or "abc", while "12.5" gives 12.5.
        /// double.Parse uses the current culture's number format.
        /// </summary>
        public double dPrice
        {
            get
            {
                double d = 0;
                try
                {
                    d = double.Parse(Price);
                }
                catch
                { }

                return d;
            }
        }

        /// <summary>
        /// Setting true checks rbFp and clears the other two buttons in its group.
        /// </summary>
        public bool bFixedPrice
        {
            set
            {
                rbFp.Checked = value;
            }
            // A zero price always reads as not fixed. With rbFp checked, "0" gives false and "8"
            // gives true; unparsable text also counts as zero.
            get
            {
                if (dPrice == 0)
                {
                    return false;
                }

                return rbFp.Checked;
            }
        }

        #endregion
    }
}
