/*
 * Shows one bill for editing in a modal dialog built on DevExpress grids, spread over four tabs:
 * three grids, each with DataMember "BillAsJx", and a page of three text fields. The form owns a
 * BillData set and passes itself to an actZbrBillFx object, which reads and fills the grids and
 * fields through this form's public properties. That object also handles adding, removing,
 * checking for changes and saving. DoBillFx reuses one lazily created form: it hands the bill row
 * to the act object, shows the dialog, and saves only when the dialog returns OK. The Closing
 * handler asks about unsaved changes before a cancelled dialog closes.
 */
namespace Bid.Common.Ctrls.GUI {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Bid.Common.Data;

    public class formZbrBillFx : Form, IZbrBillFxView {
        private DevExpress.XtraGrid.Columns.GridColumn colJxBcSum;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTextEditCl;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTextEditJx;
        private DevExpress.XtraGrid.Columns.GridColumn colClBlOn;
        private DevExpress.XtraGrid.Columns.GridColumn colClNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colJxVal;
        private DevExpress.XtraGrid.Columns.GridColumn colClVal;
        private DevExpress.XtraGrid.Columns.GridColumn colRgValCx;
        private DevExpress.XtraGrid.Columns.GridColumn colClValCx;
        private DevExpress.XtraGrid.Columns.GridColumn colJxValCx;
        private Panel pnlMain;
        private DevExpress.XtraGrid.GridControl gridJx;
        private DevExpress.XtraEditors.TextEdit teFileName;
        private DevExpress.XtraEditors.TextEdit teLast;
        private DevExpress.XtraEditors.TextEdit teNext;
        private Label lblNext;
        private Label lblLast;
        private Label lblFileName;
        private Splitter splitterBottom;
        private DevExpress.XtraGrid.GridControl gridCl;
        private Splitter splitterTop;
        private DevExpress.XtraGrid.Views.Grid.GridView viewJx;
        private DevExpress.XtraGrid.Columns.GridColumn colJxNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colJxNbrh;
        private DevExpress.XtraGrid.Columns.GridColumn colJxName;
        private DevExpress.XtraGrid.Columns.GridColumn colJxJbSrv;
        private DevExpress.XtraGrid.Columns.GridColumn colJxRegistered;
        private DevExpress.XtraGrid.Columns.GridColumn colJxBlOn;
        private DevExpress.XtraGrid.Views.Grid.GridView viewCl;
        private DevExpress.XtraGrid.Columns.GridColumn colClNbrh;
        private DevExpress.XtraGrid.Columns.GridColumn colClName;
        private DevExpress.XtraGrid.Columns.GridColumn colClBcSum;
        private DevExpress.XtraGrid.Columns.GridColumn colClJbSrv;
        private DevExpress.XtraGrid.Columns.GridColumn colClRegistered;
        private Panel pnlActions;
        private Label lblRemovedCount;
        private Label lblRemoved;
        private Label lblAddedCount;
        private Label lblAdded;
        private DevExpress.XtraEditors.PanelControl pcActions;
        private Panel pnlButtons;
        private Button btnCancel;
        private Button btnSave;
        private DevExpress.XtraEditors.PanelControl pcHeader;
        private DevExpress.XtraGrid.Views.Grid.GridView viewRg;
        private DevExpress.XtraGrid.Columns.GridColumn colRgNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colRgNbrh;
        private DevExpress.XtraGrid.Columns.GridColumn colRgName;
        private DevExpress.XtraGrid.Columns.GridColumn colRgVal;
        private DevExpress.XtraGrid.Columns.GridColumn colRgBcSum;
        private DevExpress.XtraGrid.Columns.GridColumn colRgJbSrv;
        private DevExpress.XtraGrid.Columns.GridColumn colRgRegistered;
        private DevExpress.XtraGrid.Columns.GridColumn colRgBlOn;
        private System.Windows.Forms.TabPage tpAdd;
        private System.Windows.Forms.TabPage tpRemove;
        private System.Windows.Forms.TabPage tpJx;
        private System.Windows.Forms.TabPage tpFile;
        private DevExpress.XtraGrid.GridControl gridRg;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repTextEditRg;
        private Label lblBillInfo;
        private SimpleButton btnAdd;
        private SimpleButton btnRemove;
        private TabControl tabControl;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Controller built in the constructor with this form as its argument; button clicks, the
        /// change check on closing and saving all go through it.
        /// </summary>
        private actZbrBillFx act;
        /// <summary>
        /// Created in the constructor, exposed through bd and disposed in Dispose.
        /// </summary>
        private BillData billData;
        /// <summary>
        /// Value that bNeedFx reports when BillRCJ has no rows.
        /// </summary>
        private bool needFx;
        private DataRow billRow;

        /// <summary>
        /// InitializeComponent runs first so the controls exist, and billData is created before
        /// act, so bd is already non-null while actZbrBillFx is being constructed.
        /// </summary>
        public formZbrBillFx() {
            InitializeComponent();
            this.billData = new BillData();
            this.act = new actZbrBillFx(this);
        }

        /// <summary>
        /// billData is disposed only on the disposing path, together with the designer container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
                this.billData.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a header panel and the bill label at the top, a left-aligned tab control, and
        /// the action and save/cancel panels docked at the bottom. btnSave and btnCancel close the
        /// modal dialog through their DialogResult values of OK and Cancel, with no click handlers.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(formZbrBillFx));
            this.colJxBcSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository();
            this.repTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repTextEditCl = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repTextEditJx = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repTextEditRg = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colClBlOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJxVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.splitterBottom = new System.Windows.Forms.Splitter();
            this.splitterTop = new System.Windows.Forms.Splitter();
            this.gridJx = new DevExpress.XtraGrid.GridControl();
            this.viewJx = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colJxNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJxNbrh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJxName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJxJbSrv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJxBlOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJxValCx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJxRegistered = new DevExpress.XtraGrid.Columns.GridColumn();
            this.teFileName = new DevExpress.XtraEditors.TextEdit();
            this.teLast = new DevExpress.XtraEditors.TextEdit();
            this.teNext = new DevExpress.XtraEditors.TextEdit();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblLast = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.gridCl = new DevExpress.XtraGrid.GridControl();
            this.viewCl = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colClNbrh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClJbSrv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClValCx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClBcSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClRegistered = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlActions = new System.Windows.Forms.Panel();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.lblRemovedCount = new System.Windows.Forms.Label();
            this.lblRemoved = new System.Windows.Forms.Label();
            this.lblAddedCount = new System.Windows.Forms.Label();
            this.lblAdded = new System.Windows.Forms.Label();
            this.pcActions = new DevExpress.XtraEditors.PanelControl();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pcHeader = new DevExpress.XtraEditors.PanelControl();
            this.gridRg = new DevExpress.XtraGrid.GridControl();
            this.viewRg = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRgNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRgNbrh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRgName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRgVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRgJbSrv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRgBlOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRgValCx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRgBcSum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRgRegistered = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpAdd = new System.Windows.Forms.TabPage();
            this.tpRemove = new System.Windows.Forms.TabPage();
            this.tpJx = new System.Windows.Forms.TabPage();
            this.tpFile = new System.Windows.Forms.TabPage();
            this.lblBillInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEditCl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEditJx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEditRg)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridJx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewJx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCl)).BeginInit();
            this.pnlActions.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRg)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tpAdd.SuspendLayout();
            this.tpRemove.SuspendLayout();
            this.tpJx.SuspendLayout();
            this.tpFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // colJxBcSum
            // 
            this.colJxBcSum.Caption = "взносов";
            this.colJxBcSum.FieldName = "BcSum";
            this.colJxBcSum.DisplayFormat.FormatString = "### ### ### ##0.00";
            this.colJxBcSum.MinWidth = 20;
            this.colJxBcSum.Name = "colJxBcSum";
            this.colJxBcSum.VisibleIndex = 4;
            this.colJxBcSum.Width = 59;
            // 
            // persistentRepository
            // 
            this.persistentRepository.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                        this.repTextEdit,
                        this.repComboBox,
                        this.repCheckEdit,
                        this.repTextEditCl,
                        this.repTextEditJx,
                        this.repTextEditRg});
            // 
            // repTextEdit
            // 
            this.repTextEdit.Name = "repTextEdit";
            this.repTextEdit.AllowFocused = false;
            this.repTextEdit.AutoHeight = false;
            this.repTextEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // repComboBox
            // 
            this.repComboBox.Name = "repComboBox";
            this.repComboBox.AllowFocused = false;
            this.repComboBox.AutoHeight = false;
            this.repComboBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repComboBox.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.repComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repComboBox.UseCtrlScroll = true;
            // 
            // repCheckEdit
            // 
            this.repCheckEdit.Name = "repCheckEdit";
            this.repCheckEdit.AllowFocused = false;
            this.repCheckEdit.AutoHeight = false;
            this.repCheckEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // repTextEditCl
            // 
            this.repTextEditCl.Name = "repTextEditCl";
            this.repTextEditCl.AllowFocused = false;
            this.repTextEditCl.AutoHeight = false;
            this.repTextEditCl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // repTextEditJx
            // 
            this.repTextEditJx.Name = "repTextEditJx";
            this.repTextEditJx.AllowFocused = false;
            this.repTextEditJx.AutoHeight = false;
            this.repTextEditJx.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // repTextEditRg
            // 
            this.repTextEditRg.Name = "repTextEditRg";
            this.repTextEditRg.AllowFocused = false;
            this.repTextEditRg.AutoHeight = false;
            this.repTextEditRg.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // colClBlOn
            // 
            this.colClBlOn.Caption = "Порядок";
            this.colClBlOn.ColumnEdit = this.repCheckEdit;
            this.colClBlOn.FieldName = "BlOn";
            this.colClBlOn.MinWidth = 20;
            this.colClBlOn.Name = "colClBlOn";
            this.colClBlOn.VisibleIndex = 5;
            this.colClBlOn.Width = 36;
            // 
            // colClNumber
            // 
            this.colClNumber.Caption = "взноса";
            this.colClNumber.FieldName = "BcNumber";
            this.colClNumber.MinWidth = 20;
            this.colClNumber.Name = "colClNumber";
            this.colClNumber.VisibleIndex = 0;
            this.colClNumber.Width = 50;
            // 
            // colJxVal
            // 
            this.colJxVal.Caption = "рублей";
            this.colJxVal.FieldName = "Val";
            this.colJxVal.MinWidth = 20;
            this.colJxVal.Name = "colJxVal";
            this.colJxVal.VisibleIndex = 3;
            this.colJxVal.Width = 46;
            // 
            // colClVal
            // 
            this.colClVal.Caption = "рублей";
            this.colClVal.FieldName = "Val";
            this.colClVal.MinWidth = 20;
            this.colClVal.Name = "colClVal";
            this.colClVal.VisibleIndex = 3;
            this.colClVal.Width = 46;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.splitterBottom);
            this.pnlMain.Controls.Add(this.splitterTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(736, 414);
            this.pnlMain.TabIndex = 23;
            // 
            // splitterBottom
            // 
            this.splitterBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterBottom.Location = new System.Drawing.Point(0, 3);
            this.splitterBottom.Name = "splitterBottom";
            this.splitterBottom.Size = new System.Drawing.Size(736, 3);
            this.splitterBottom.TabIndex = 24;
            this.splitterBottom.TabStop = false;
            // 
            // splitterTop
            // 
            this.splitterTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterTop.Name = "splitterTop";
            this.splitterTop.Size = new System.Drawing.Size(736, 3);
            this.splitterTop.TabIndex = 23;
            this.splitterTop.TabStop = false;
            // 
            // gridJx
            // 
            this.gridJx.DataMember = "BillAsJx";
            this.gridJx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridJx.MainView = this.viewJx;
            this.gridJx.Name = "gridJx";
            this.gridJx.Size = new System.Drawing.Size(710, 342);
            this.gridJx.TabIndex = 14;
            this.gridJx.Views.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                        this.viewJx});
            // 
            // viewJx
            // 
            this.viewJx.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                        this.colJxNumber,
                        this.colJxNbrh,
                        this.colJxName,
                        this.colJxVal,
                        this.colJxJbSrv,
                        this.colJxBlOn,
                        this.colJxValCx});
            this.viewJx.DefaultEdit = this.repTextEditJx;
            this.viewJx.Name = "viewJx";
            // 
            // colJxNumber
            // 
            this.colJxNumber.Caption = "взноса";
            this.colJxNumber.FieldName = "BcNumber";
            this.colJxNumber.MinWidth = 20;
            this.colJxNumber.Name = "colJxNumber";
            this.colJxNumber.VisibleIndex = 0;
            this.colJxNumber.Width = 50;
            // 
            // colJxNbrh
            // 
            this.colJxNbrh.Caption = "Населенный пункт";
            this.colJxNbrh.FieldName = "Nbrh";
            this.colJxNbrh.MinWidth = 20;
            this.colJxNbrh.Name = "colJxNbrh";
            this.colJxNbrh.VisibleIndex = 1;
            this.colJxNbrh.Width = 131;
            // 
            // colJxName
            // 
            this.colJxName.Caption = "Ориентир";
            this.colJxName.FieldName = "Name";
            this.colJxName.MinWidth = 20;
            this.colJxName.Name = "colJxName";
            this.colJxName.VisibleIndex = 2;
            this.colJxName.Width = 101;
            // 
            // colJxJbSrv
            // 
            this.colJxJbSrv.Caption = "соц. выплат";
            this.colJxJbSrv.FieldName = "JbSrv";
            this.colJxJbSrv.DisplayFormat.FormatString = "### ### ### ##0.00";
            this.colJxJbSrv.MinWidth = 20;
            this.colJxJbSrv.Name = "colJxJbSrv";
            this.colJxJbSrv.VisibleIndex = 4;
            this.colJxJbSrv.Width = 65;
            // 
            // colJxBlOn
            // 
            this.colJxBlOn.Caption = "Порядок";
            this.colJxBlOn.ColumnEdit = this.repCheckEdit;
            this.colJxBlOn.FieldName = "BlOn";
            this.colJxBlOn.MinWidth = 20;
            this.colJxBlOn.Name = "colJxBlOn";
            this.colJxBlOn.VisibleIndex = 5;
            this.colJxBlOn.Width = 36;
            // 
            // colJxValCx
            // 
            this.colJxValCx.Caption = "Действует";
            this.colJxValCx.ColumnEdit = this.repCheckEdit;
            this.colJxValCx.FieldName = "ValCx";
            this.colJxValCx.MinWidth = 20;
            this.colJxValCx.Name = "colJxValCx";
            this.colJxValCx.VisibleIndex = 6;
            this.colJxValCx.Width = 36;
            // 
            // colJxRegistered
            // 
            this.colJxRegistered.Caption = "Зарегистрировано";
            this.colJxRegistered.FieldName = "RgBlPch";
            this.colJxRegistered.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.colJxRegistered.MinWidth = 20;
            this.colJxRegistered.Name = "colJxRegistered";
            this.colJxRegistered.VisibleIndex = 6;
            this.colJxRegistered.Width = 66;
            // 
            // teFileName
            // 
            this.teFileName.Location = new System.Drawing.Point(304, 144);
            this.teFileName.Name = "teFileName";
            this.teFileName.Size = new System.Drawing.Size(112, 21);
            this.teFileName.TabIndex = 20;
            // 
            // teLast
            // 
            this.teLast.Location = new System.Drawing.Point(304, 120);
            this.teLast.Name = "teLast";
            this.teLast.Size = new System.Drawing.Size(112, 21);
            this.teLast.TabIndex = 19;
            // 
            // teNext
            // 
            this.teNext.Location = new System.Drawing.Point(304, 96);
            this.teNext.Name = "teNext";
            this.teNext.Size = new System.Drawing.Size(113, 21);
            this.teNext.TabIndex = 18;
            // 
            // lblNext
            // 
            this.lblNext.AutoSize = true;
            this.lblNext.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblNext.Location = new System.Drawing.Point(240, 104);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(66, 14);
            this.lblNext.TabIndex = 0;
            this.lblNext.Text = "Следующий:";
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblLast.Location = new System.Drawing.Point(240, 128);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(60, 14);
            this.lblLast.TabIndex = 2;
            this.lblLast.Text = "Последний:";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFileName.Location = new System.Drawing.Point(240, 152);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(54, 14);
            this.lblFileName.TabIndex = 4;
            this.lblFileName.Text = "Имя файла:";
            // 
            // gridCl
            // 
            this.gridCl.DataMember = "BillAsJx";
            this.gridCl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCl.MainView = this.viewCl;
            this.gridCl.Name = "gridCl";
            this.gridCl.Size = new System.Drawing.Size(710, 342);
            this.gridCl.TabIndex = 14;
            this.gridCl.Views.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                        this.viewCl});
            // 
            // viewCl
            // 
            this.viewCl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                        this.colClNumber,
                        this.colClNbrh,
                        this.colClName,
                        this.colClVal,
                        this.colClJbSrv,
                        this.colClBlOn,
                        this.colClValCx});
            this.viewCl.DefaultEdit = this.repTextEditCl;
            this.viewCl.Name = "viewCl";
            // 
            // colClNbrh
            // 
            this.colClNbrh.Caption = "Населенный пункт";
            this.colClNbrh.FieldName = "Nbrh";
            this.colClNbrh.MinWidth = 20;
            this.colClNbrh.Name = "colClNbrh";
            this.colClNbrh.VisibleIndex = 1;
            this.colClNbrh.Width = 131;
            // 
            // colClName
            // 
            this.colClName.Caption = "Ориентир";
            this.colClName.FieldName = "Name";
            this.colClName.MinWidth = 20;
            this.colClName.Name = "colClName";
            this.colClName.VisibleIndex = 2;
            this.colClName.Width = 101;
            // 
            // colClJbSrv
            // 
            this.colClJbSrv.Caption = "соц. выплат";
            this.colClJbSrv.FieldName = "JbSrv";
            this.colClJbSrv.DisplayFormat.FormatString = "### ### ### ##0.00";
            this.colClJbSrv.MinWidth = 20;
            this.colClJbSrv.Name = "colClJbSrv";
            this.colClJbSrv.VisibleIndex = 4;
            this.colClJbSrv.Width = 65;
            // 
            // colClValCx
            // 
            this.colClValCx.Caption = "Действует";
            this.colClValCx.ColumnEdit = this.repCheckEdit;
            this.colClValCx.FieldName = "ValCx";
            this.colClValCx.MinWidth = 20;
            this.colClValCx.Name = "colClValCx";
            this.colClValCx.VisibleIndex = 6;
            this.colClValCx.Width = 36;
            // 
            // colClBcSum
            // 
            this.colClBcSum.Caption = "взносов";
            this.colClBcSum.FieldName = "BcSum";
            this.colClBcSum.DisplayFormat.FormatString = "### ### ### ##0.00";
            this.colClBcSum.MinWidth = 20;
            this.colClBcSum.Name = "colClBcSum";
            this.colClBcSum.VisibleIndex = 4;
            this.colClBcSum.Width = 59;
            // 
            // colClRegistered
            // 
            this.colClRegistered.Caption = "Зарегистрировано";
            this.colClRegistered.FieldName = "RgBlPch";
            this.colClRegistered.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.colClRegistered.MinWidth = 20;
            this.colClRegistered.Name = "colClRegistered";
            this.colClRegistered.VisibleIndex = 6;
            this.colClRegistered.Width = 66;
            // 
            // pnlActions
            // 
            this.pnlActions.Controls.Add(this.btnAdd);
            this.pnlActions.Controls.Add(this.btnRemove);
            this.pnlActions.Controls.Add(this.lblRemovedCount);
            this.pnlActions.Controls.Add(this.lblRemoved);
            this.pnlActions.Controls.Add(this.lblAddedCount);
            this.pnlActions.Controls.Add(this.lblAdded);
            this.pnlActions.Controls.Add(this.pcActions);
            this.pnlActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlActions.Location = new System.Drawing.Point(0, 390);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new System.Drawing.Size(736, 32);
            this.pnlActions.TabIndex = 20;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(8, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(64, 20);
            this.btnAdd.TabIndex = 19;
            this.btnAdd.Tag = "+Добавить";
            this.btnAdd.Text = "    Добавить";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
            this.btnRemove.Location = new System.Drawing.Point(80, 4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(64, 20);
            this.btnRemove.TabIndex = 20;
            this.btnRemove.Tag = "+Добавить";
            this.btnRemove.Text = "    Удалить";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblRemovedCount
            // 
            this.lblRemovedCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemovedCount.AutoSize = true;
            this.lblRemovedCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblRemovedCount.Location = new System.Drawing.Point(568, 8);
            this.lblRemovedCount.Name = "lblRemovedCount";
            this.lblRemovedCount.Size = new System.Drawing.Size(11, 14);
            this.lblRemovedCount.TabIndex = 9;
            this.lblRemovedCount.Text = "0";
            this.lblRemovedCount.Visible = false;
            // 
            // lblRemoved
            // 
            this.lblRemoved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemoved.AutoSize = true;
            this.lblRemoved.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblRemoved.Location = new System.Drawing.Point(512, 8);
            this.lblRemoved.Name = "lblRemoved";
            this.lblRemoved.Size = new System.Drawing.Size(54, 14);
            this.lblRemoved.TabIndex = 8;
            this.lblRemoved.Text = "Удалено:";
            this.lblRemoved.Visible = false;
            // 
            // lblAddedCount
            // 
            this.lblAddedCount.AutoSize = true;
            this.lblAddedCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAddedCount.Location = new System.Drawing.Point(432, 8);
            this.lblAddedCount.Name = "lblAddedCount";
            this.lblAddedCount.Size = new System.Drawing.Size(11, 14);
            this.lblAddedCount.TabIndex = 7;
            this.lblAddedCount.Text = "0";
            this.lblAddedCount.Visible = false;
            // 
            // lblAdded
            // 
            this.lblAdded.AutoSize = true;
            this.lblAdded.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAdded.Location = new System.Drawing.Point(376, 8);
            this.lblAdded.Name = "lblAdded";
            this.lblAdded.Size = new System.Drawing.Size(54, 14);
            this.lblAdded.TabIndex = 6;
            this.lblAdded.Text = "Добавлено:";
            this.lblAdded.Visible = false;
            // 
            // pcActions
            // 
            this.pcActions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pcActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pcActions.Name = "pcActions";
            this.pcActions.Size = new System.Drawing.Size(736, 32);
            this.pcActions.TabIndex = 16;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 422);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(736, 32);
            this.pnlButtons.TabIndex = 24;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(416, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(216, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Сохранить";
            // 
            // pcHeader
            // 
            this.pcHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pcHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pcHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pcHeader.Name = "pcHeader";
            this.pcHeader.Size = new System.Drawing.Size(736, 40);
            this.pcHeader.TabIndex = 21;
            // 
            // gridRg
            // 
            this.gridRg.DataMember = "BillAsJx";
            this.gridRg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRg.MainView = this.viewRg;
            this.gridRg.Name = "gridRg";
            this.gridRg.Size = new System.Drawing.Size(710, 342);
            this.gridRg.TabIndex = 20;
            this.gridRg.Views.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                        this.viewRg});
            // 
            // viewRg
            // 
            this.viewRg.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                        this.colRgNumber,
                        this.colRgNbrh,
                        this.colRgName,
                        this.colRgVal,
                        this.colRgJbSrv,
                        this.colRgBlOn,
                        this.colRgValCx});
            this.viewRg.DefaultEdit = this.repTextEditRg;
            this.viewRg.Name = "viewRg";
            this.viewRg.VertScrollTipFieldName = null;
            // 
            // colRgNumber
            // 
            this.colRgNumber.Caption = "взноса";
            this.colRgNumber.FieldName = "BcNumber";
            this.colRgNumber.MinWidth = 20;
            this.colRgNumber.Name = "colRgNumber";
            this.colRgNumber.VisibleIndex = 0;
            this.colRgNumber.Width = 50;
            // 
            // colRgNbrh
            // 
            this.colRgNbrh.Caption = "Населенный пункт";
            this.colRgNbrh.FieldName = "Nbrh";
            this.colRgNbrh.MinWidth = 20;
            this.colRgNbrh.Name = "colRgNbrh";
            this.colRgNbrh.VisibleIndex = 1;
            this.colRgNbrh.Width = 131;
            // 
            // colRgName
            // 
            this.colRgName.Caption = "Ориентир";
            this.colRgName.FieldName = "Name";
            this.colRgName.MinWidth = 20;
            this.colRgName.Name = "colRgName";
            this.colRgName.VisibleIndex = 2;
            this.colRgName.Width = 101;
            // 
            // colRgVal
            // 
            this.colRgVal.Caption = "рублей";
            this.colRgVal.FieldName = "Val";
            this.colRgVal.MinWidth = 20;
            this.colRgVal.Name = "colRgVal";
            this.colRgVal.VisibleIndex = 3;
            this.colRgVal.Width = 46;
            // 
            // colRgJbSrv
            // 
            this.colRgJbSrv.Caption = "соц. выплат";
            this.colRgJbSrv.FieldName = "JbSrv";
            this.colRgJbSrv.DisplayFormat.FormatString = "### ### ### ##0.00";
            this.colRgJbSrv.MinWidth = 20;
            this.colRgJbSrv.Name = "colRgJbSrv";
            this.colRgJbSrv.VisibleIndex = 4;
            this.colRgJbSrv.Width = 65;
            // 
            // colRgBlOn
            // 
            this.colRgBlOn.Caption = "Порядок";
            this.colRgBlOn.ColumnEdit = this.repCheckEdit;
            this.colRgBlOn.FieldName = "BlOn";
            this.colRgBlOn.MinWidth = 20;
            this.colRgBlOn.Name = "colRgBlOn";
            this.colRgBlOn.VisibleIndex = 5;
            this.colRgBlOn.Width = 36;
            // 
            // colRgValCx
            // 
            this.colRgValCx.Caption = "Действует";
            this.colRgValCx.ColumnEdit = this.repCheckEdit;
            this.colRgValCx.FieldName = "ValCx";
            this.colRgValCx.MinWidth = 20;
            this.colRgValCx.Name = "colRgValCx";
            this.colRgValCx.VisibleIndex = 6;
            this.colRgValCx.Width = 36;
            // 
            // colRgBcSum
            // 
            this.colRgBcSum.Caption = "взносов";
            this.colRgBcSum.FieldName = "BcSum";
            this.colRgBcSum.DisplayFormat.FormatString = "### ### ### ##0.00";
            this.colRgBcSum.MinWidth = 20;
            this.colRgBcSum.Name = "colRgBcSum";
            this.colRgBcSum.VisibleIndex = 4;
            this.colRgBcSum.Width = 59;
            // 
            // colRgRegistered
            // 
            this.colRgRegistered.Caption = "Зарегистрировано";
            this.colRgRegistered.FieldName = "RgBlPch";
            this.colRgRegistered.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.colRgRegistered.MinWidth = 20;
            this.colRgRegistered.Name = "colRgRegistered";
            this.colRgRegistered.VisibleIndex = 6;
            this.colRgRegistered.Width = 66;
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControl.Controls.Add(this.tpAdd);
            this.tabControl.Controls.Add(this.tpRemove);
            this.tabControl.Controls.Add(this.tpJx);
            this.tabControl.Controls.Add(this.tpFile);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 40);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(736, 350);
            this.tabControl.TabIndex = 25;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpAdd
            // 
            this.tpAdd.Controls.Add(this.gridRg);
            this.tpAdd.Location = new System.Drawing.Point(22, 4);
            this.tpAdd.Name = "tpAdd";
            this.tpAdd.Size = new System.Drawing.Size(710, 342);
            this.tpAdd.TabIndex = 0;
            this.tpAdd.Text = "+Добавить";
            // 
            // tpRemove
            // 
            this.tpRemove.Controls.Add(this.gridCl);
            this.tpRemove.Location = new System.Drawing.Point(22, 4);
            this.tpRemove.Name = "tpRemove";
            this.tpRemove.Size = new System.Drawing.Size(710, 342);
            this.tpRemove.TabIndex = 1;
            this.tpRemove.Text = "-Удалить";
            // 
            // tpJx
            // 
            this.tpJx.Controls.Add(this.gridJx);
            this.tpJx.Location = new System.Drawing.Point(22, 4);
            this.tpJx.Name = "tpJx";
            this.tpJx.Size = new System.Drawing.Size(710, 342);
            this.tpJx.TabIndex = 2;
            this.tpJx.Text = "Соц. выплаты (J)";
            // 
            // tpFile
            // 
            this.tpFile.Controls.Add(this.lblFileName);
            this.tpFile.Controls.Add(this.teFileName);
            this.tpFile.Controls.Add(this.lblLast);
            this.tpFile.Controls.Add(this.teNext);
            this.tpFile.Controls.Add(this.lblNext);
            this.tpFile.Controls.Add(this.teLast);
            this.tpFile.Location = new System.Drawing.Point(22, 4);
            this.tpFile.Name = "tpFile";
            this.tpFile.Size = new System.Drawing.Size(710, 342);
            this.tpFile.TabIndex = 3;
            this.tpFile.Text = "Файл (ExPo)";
            // 
            // lblBillInfo
            // 
            this.lblBillInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBillInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblBillInfo.Location = new System.Drawing.Point(8, 8);
            this.lblBillInfo.Name = "lblBillInfo";
            this.lblBillInfo.Size = new System.Drawing.Size(712, 23);
            this.lblBillInfo.TabIndex = 26;
            this.lblBillInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // formZbrBillFx
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(736, 454);
            this.Controls.Add(this.lblBillInfo);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pnlActions);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pcHeader);
            this.Name = "formZbrBillFx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Платёжный документ (Cost)";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.formZbrBillFx_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.repTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEditCl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEditJx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTextEditRg)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridJx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewJx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewCl)).EndInit();
            this.pnlActions.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewRg)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tpAdd.ResumeLayout(false);
            this.tpRemove.ResumeLayout(false);
            this.tpJx.ResumeLayout(false);
            this.tpFile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shared data set that act fills and reads.
        /// </summary>
        public BillData bd {
            get {
                return this.billData;
            }
        }

        /// <summary>
        /// Grid on the add tab.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gcRg {
            get {
                return this.gridRg;
            }
        }

        /// <summary>
        /// Grid on the remove tab.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gcCl {
            get {
                return this.gridCl;
            }
        }

        /// <summary>
        /// Grid on the third tab.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gcJx {
            get {
                return this.gridJx;
            }
        }

        /// <summary>
        /// Reads and writes the first text field on the file tab, the one beside lblNext.
        /// </summary>
        public string GLF {
            get {
                return this.teNext.Text;
            }
            set {
                this.teNext.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes the text field beside lblLast.
        /// </summary>
        public string LR {
            get {
                return this.teLast.Text;
            }
            set {
                this.teLast.Text = value;
            }
        }

        /// <summary>
        /// Reads and writes the text field beside lblFileName.
        /// </summary>
        public string SJ {
            get {
                return this.teFileName.Text;
            }
            set {
                this.teFileName.Text = value;
            }
        }

        /// <summary>
        /// Identifies a tab by its caption text.
        /// </summary>
        public string Attrib {
            get {
                return this.tabControl.SelectedTab.Text;
            }
            set {
                // Returns early when that caption is already selected; otherwise the first tab
                // whose caption matches exactly is selected, and an unknown caption leaves the
                // selection as it was.
                if ((value == this.Attrib)) {
                    return;
                }
                foreach (TabPage tpj in this.tabControl.TabPages) {
                    if ((tpj.Text == value)) {
                        this.tabControl.SelectedTab = tpj;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Any row in BillRCJ forces true whatever needFx holds. For example, 2 rows with needFx
        /// false gives true, while 0 rows gives needFx.
        /// </summary>
        public bool bNeedFx {
            get {
                if ((this.billData.BillRCJ.Rows.Count > 0)) {
                    return true;
                }
                return this.needFx;
            }
            set {
                this.needFx = value;
            }
        }

        /// <summary>
        /// The setter also writes the header text from the row's Period, BillYear and PerAccount
        /// columns. A null row is stored, but the label keeps its previous text.
        /// </summary>
        public DataRow BillRow {
            get {
                return this.billRow;
            }
            set {
                this.billRow = value;
                DataRow drsI = this.billRow;
                if ((drsI != null)) {
                    this.lblBillInfo.Text = string.Format("{0} квартал {1} года, p/c {2}", drsI["Period"], drsI["BillYear"], drsI["PerAccount"]);
                }
            }
        }

        /// <summary>
        /// UpdateUI runs before ShowDialog so the reused form opens with this bill. Save runs only
        /// on OK, which comes from btnSave or from answering Yes in the Closing handler.
        /// </summary>
        public static void DoBillFx(DataRow currentBillRow) {
            formZbrBillFx frm = frmBillFx;
            frm.act.UpdateUI(currentBillRow);
            if ((frm.ShowDialog() == DialogResult.OK)) {
                frm.act.Save();
            }
        }

        private void formZbrBillFx_Closing(object sender, CancelEventArgs e) {
            // Asks only when the dialog is closing with Cancel and act reports changes; an OK
            // close goes straight through to the save in DoBillFx.
            if (((this.DialogResult == DialogResult.Cancel) 
                        && this.act.ValueChanged())) {
                DialogResult answer = MessageBox.Show("Внесены изменения! Сохранить перед закрытием?", "Закрытие", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (answer) {
                    // No keeps Cancel, so the form closes and DoBillFx does not save.
                    case DialogResult.No:
                        return;
                    // Yes turns the result into OK, so DoBillFx saves after ShowDialog returns.
                    case DialogResult.Yes:
                        this.DialogResult = DialogResult.OK;
                        return;
                    // Cancel aborts the close and keeps the dialog open.
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;
                }
            }
        }

        /// <summary>
        /// Creates the form on first access and returns the same object afterwards. Fields and
        /// control contents therefore persist between calls to DoBillFx.
        /// </summary>
        public static formZbrBillFx frmBillFx {
            get {
                if ((instance == null)) {
                    instance = new formZbrBillFx();
                }
                return instance;
            }
        }

        private void btnAdd_Click(object sender, System.EventArgs e) {
            this.act.Add();
        }

        private void btnRemove_Click(object sender, System.EventArgs e) {
            this.act.Remove();
        }

        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Index 3 is the fourth tab added, the file page, which has no grid. The add and
            // remove buttons are disabled there and enabled on the other tabs.
            if ((this.tabControl.SelectedIndex == 3)) {
                this.btnAdd.Enabled = false;
                this.btnRemove.Enabled = false;
            }
            else {
                this.btnAdd.Enabled = true;
                this.btnRemove.Enabled = true;
            }
        }

        /// <summary>
        /// Backing field for frmBillFx; it stays null until the first access.
        /// </summary>
        private static formZbrBillFx instance;
    }

}
