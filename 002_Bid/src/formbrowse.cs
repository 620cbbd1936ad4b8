/*
 * Provides a reusable lookup form for picking a bill item from an Access library and passing it,
 * with its edited child rows, back to an IBrowseOwner. The nested DA class fills the catalog tree
 * one level at a time and loads a catalog's bills with their BillCharacter and BillFeeRate rows.
 * Browse binds the bill grid and both child grids to one view, so the child grids follow the
 * current bill. Moving between bills sets automatic ticks and the format chooser's visibility.
 * Confirming validates the ticked rows, calls UpdateBillByDataRow on the owner and hides the form,
 * which lives on as a singleton.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using Bid.Common.Data;
using Bid.Common.Ctrls.cw;
using System.Data;

namespace Bid.Common.Ctrls
{
	public class formBrowse : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Splitter splitter4;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.Panel panel8;
        private System.Data.DataSet dataSet11;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtBillCode;
        public System.Windows.Forms.ComboBox cbMb;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button simpleButton5;
        private System.Windows.Forms.CheckBox cbEmpty;
        private System.Windows.Forms.TextBox txtBillName;
        private System.Data.DataSet dataSet3;
        private System.Windows.Forms.CheckBox cbSaveCharacter;
        private DevExpress.XtraEditors.ComboBox ceBillName;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn colBillCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBillName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitName;
        private DevExpress.XtraGrid.GridControl dataGrid1;
        private System.Data.DataSet dataSet1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFind;
        /// <summary>
        /// Library id passed to every DA call. It is -1 only until the constructor's first tree
        /// load sets it to 0, and BrowseBillList rebuilds the tree whenever a different id is
        /// passed in.
        /// </summary>
        private int DBID;
        private System.Data.DataSet dataSet2;
        /// <summary>
        /// Rule tables from SpecialDataAccess, read once in ReadConfig; the AutoCheck, Character,
        /// ConditionGroup, Condition and Mat tables are queried from it.
        /// </summary>
        public SpecialData spData;
        private FlexGridEx.FlexGridEx flexGrid2;
        private FlexGridEx.FlexGridEx flexGrid3;
        /// <summary>
        /// One data access object shared by all instances; the static constructor creates it, which
        /// opens the database connection as soon as the type is first used.
        /// </summary>
        private static DA _da;
        private System.Windows.Forms.CheckBox cbAutoUp;
        private System.Windows.Forms.TextBox tbCharactorCodeAdd;
        private System.Windows.Forms.ComboBox cbCharacter;
        private System.Windows.Forms.CheckBox cbAutoDown;
        private System.Windows.Forms.TextBox tbColAdd;
        private System.Windows.Forms.ComboBox cmbColAdd;
        /// <summary>
        /// CharacterName values copied from spData.AutoCheck. A feature row whose name is in this
        /// list is ticked when its bill becomes current, and stays ticked when its value is
        /// cleared.
        /// </summary>
        private System.Collections.ArrayList ExcludeBillCode;
        /// <summary>
        /// The single shared form handed out by GetInstance; closing only hides it, so loaded data
        /// and grid positions survive between uses.
        /// </summary>
        private static formBrowse instance;
        /// <summary>
        /// Shared store of selectable values keyed by name, obtained from cwData in the static
        /// constructor; both grid editors read it, and the add, edit, import and export buttons
        /// change or write it.
        /// </summary>
        private static cwData AllSpecialPrice;

        public static DA da
        {
            get
            {
                // The static constructor already assigns _da, so a new DA is only built here if
                // the field is null when read.
                if (_da == null)
                    _da = new DA();
                return _da;
            }
        }

        /// <summary>
        /// Sets the format chooser's visibility for a bill and pre-ticks two rule rows on variable
        /// items. The chooser and its label show when any Bill2Cost child name contains
        /// ShowCharacter or EqualCharacter, except in method mode 2.
        /// </summary>
        private void CheckedBill(DataRow myrow)
        {
            bool isHavedSame = false;
            foreach (DataRow r in myrow.GetChildRows("Bill2Cost"))
            {
                if (r["CharacterName"].ToString().IndexOf(CharacterCode.ShowCharacter) != -1  || 
                    r["CharacterName"].ToString().IndexOf(CharacterCode.EqualCharacter) != -1)
                {
                    isHavedSame = true;
                    break;
                }
            }

            // When a focused row exists and the mode is not 2, gridView1_FocusedRowChanged later
            // overwrites cbMb.Visible with its own test; label1 keeps the value set here.
            this.cbMb.Visible = isHavedSame && ! (MethodMode == 2) ;
            this.label1.Visible = this.cbMb.Visible;
            
            // Only for codes with this prefix are the Bill2Bill children named 项目名称 or 项目特征
            // ticked; all other rule rows keep their current tick.
            if (myrow["BillCode"].ToString().StartsWith("可变项目（"))
            {
                foreach (DataRow r in myrow.GetChildRows("Bill2Bill"))
                {
                    string name = r["ResLibName"].ToString();
                    if (name == "项目名称" || name == "项目特征")
                    {
                        r["bAutoCheck"] = true;
                    }
                }
            }
        }
        /// <summary>
        /// Ticks each Bill2Cost child whose CharacterName is in ExcludeBillCode. Bills that
        /// spData.IsExcludeBill reports, and variable items with the 可变项目（ prefix, are left
        /// unchanged. Ticks are only ever set here, never cleared.
        /// </summary>
        private void CheckedBillWithExclude(DataRow myrow)
        {
            string billCode = myrow["BillCode"].ToString();
            string billName = myrow["BillName"].ToString();
            if ( spData.IsExcludeBill(billCode,billName))
            {
                return;
            }
            
            if (myrow["BillCode"].ToString().StartsWith("可变项目（"))
            {
                return;
            }
            string childCode ;
            foreach (DataRow r in myrow.GetChildRows("Bill2Cost"))
            {
                childCode = r["CharacterName"].ToString();
                if ( ExcludeBillCode.IndexOf(childCode) != -1)
                {
                    r["bAutoCheck"] = true;
                }
            }
        }
        
        /// <summary>
        /// Runs when the bill list's current position moves: it applies both tick passes to the new
        /// bill, then refreshes the editors and the chooser through the focused-row handler. An
        /// empty list ends it at once.
        /// </summary>
        private void dataGrid1_PositionChanged(object sender, EventArgs e)
        {
            // Reads the same CurrencyManager that Browse subscribed to, so Current is the row the
            // grid and both child grids are showing.
            CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[dataGrid1.DataSource, dataGrid1.DataMember];
            if (cm.Count == 0)
            {
                return;
            }
            DataRow r = ((DataRowView)cm.Current).Row;
            this.CheckedBill(r);
            CheckedBillWithExclude(r);

            // Called directly with null arguments so that editor lists, row heights and chooser
            // visibility follow the new bill even when the grid raises no focus event of its own.
            this.gridView1_FocusedRowChanged(null, null);
        }
 
		/// <summary>
		/// Builds the form in a fixed order. ExcludeBillCode must exist before ReadConfig clears
		/// and fills it. The two column setups need flexGrid2 and flexGrid3 from
		/// InitializeComponent. The tree load sets DBID from -1 to 0.
		/// </summary>
		public formBrowse()
		{
             ExcludeBillCode = new ArrayList();
			InitializeComponent();
            InitializeComponent_About_Character();
            InitializeComponent_About_MoType();
            ReadConfig();
            DBID = -1;
            // Replaces the placeholder nodes the designer put in treeView1 with the top catalog
            // level, whose parent code is "-00".
            navigateByName(null, "-00");
            
            // Starts the chooser on its second entry, 用定额库数据的.
            this.cbMb.SelectedIndex = 1;
		}

        /// <summary>
        /// Creates the feature grid's editors and column layout. Runs after InitializeComponent
        /// because it attaches handlers and columns to flexGrid2, which that method creates.
        /// </summary>
        private void InitializeComponent_About_Character()
        {
            this.cbAutoUp = new System.Windows.Forms.CheckBox();
            this.tbCharactorCodeAdd = new System.Windows.Forms.TextBox();
            this.tbCharactorCodeAdd.Multiline = true;
            this.cbCharacter = new System.Windows.Forms.ComboBox();
            this.cbCharacter.GotFocus += new System.EventHandler(this.cbCharacter_GotFocus);
            this.cbCharacter.TextChanged += new System.EventHandler(this.cbCharacter_TextChanged);
            // Picking from the list goes through the same handler as typing, so the tick follows
            // the text either way.
            this.cbCharacter.SelectedIndexChanged += new System.EventHandler(this.cbCharacter_TextChanged);
            this.flexGrid2.BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.flexGrid2_BeforeRowColChange);
            
            FlexGridEx.FlexGridEx.ColInfo col = null;
            // The field names must match columns of the rows reached through Bill2Cost, since
            // Browse binds flexGrid2 to that relation.
            col = this.flexGrid2.ColsInfo.Add("bAutoCheck", "自动填充", 50);
            col = this.flexGrid2.ColsInfo.Add("CharacterName", "代码", 75);
            col.Editor = tbCharactorCodeAdd;
            col = this.flexGrid2.ColsInfo.Add("CharacterValue", "描述", 150);
            col.Editor = cbCharacter;
        }

        /// <summary>
        /// Same setup for the rule grid. These fields must match the rows reached through
        /// Bill2Bill, and cmbColAdd edits the ResLibSpecName column.
        /// </summary>
        private void InitializeComponent_About_MoType()
        {
            this.cbAutoDown = new System.Windows.Forms.CheckBox();
            this.tbColAdd = new System.Windows.Forms.TextBox();
            this.tbColAdd.Multiline = true;
            this.cmbColAdd = new System.Windows.Forms.ComboBox();
            this.cmbColAdd.GotFocus += new System.EventHandler(this.cmbColAdd_GotFocus);
            this.cmbColAdd.TextChanged += new System.EventHandler(this.cmbColAdd_TextChanged);

            FlexGridEx.FlexGridEx.ColInfo col = null;
            col = this.flexGrid3.ColsInfo.Add("bAutoCheck", "自动填充", 50);
            col = this.flexGrid3.ColsInfo.Add("ResLibName", "代码", 75);
            col.Editor = tbColAdd;
            col = this.flexGrid3.ColsInfo.Add("ResLibSpecName", "描述", 150);
            col.Editor = cmbColAdd;
        }

        /// <summary>
        /// Fills one tree level with the catalogs whose parent is parentCode, either at the root or
        /// under parentNode. Nodes below the last level get one empty child, so they show an expand
        /// button, and treeView1_BeforeExpand treats a single child as the cue to load the real
        /// level.
        /// </summary>
        private void navigateByName(TreeNode parentNode, string parentCode)
        {
            if (DBID == -1)
            {
                DBID = 0;
            }
            // Six-character codes form the deepest level, so they never get children.
            if (parentCode.Length == 6)
            {
                return;
            }
            // A four-character parent's children are the six-character leaves, so they get no
            // placeholder. For example, expanding 0101 adds 010101 without an expand button.
            bool isLastLevel = parentCode.Length == 4;
            TreeNodeCollection nodes;
            if (parentNode != null)
            {
                nodes = parentNode.Nodes;
            }
            else
            {
                nodes = this.treeView1.Nodes;
            }
            dataSet11 = da.GetBillCatalog(DBID, parentCode);
            TreeNode node = null;
            // Clearing first removes the placeholder, or the nodes from an earlier load, before
            // the new level is added.
            nodes.Clear();
            // Two passes list the codes that compare below 'A', such as codes that start with
            // digits, ahead of the rest, whatever order the query returned. Each node's Tag holds
            // its bare code for later lookups.
            DataRow[] rows = dataSet11.Tables[0].Select("CatalogCode < 'A'");
            foreach (DataRow r in rows)
            {
                node = nodes.Add(r["CatalogCode"].ToString() + " " + r["CatalogName"].ToString());
                node.Tag = r["CatalogCode"].ToString();
                node.ImageIndex = 0;
                if (!isLastLevel)
                {
                    node.Nodes.Add(new TreeNode());
                }
            }
            rows = dataSet11.Tables[0].Select("CatalogCode >= 'A'");
            foreach (DataRow r in rows)
            {
                node = nodes.Add(r["CatalogCode"].ToString() + " " + r["CatalogName"].ToString());
                node.Tag = r["CatalogCode"].ToString();
                node.ImageIndex = 0;
                if (!isLastLevel)
                {
                    node.Nodes.Add(new TreeNode());
                }
            }
        }

        /// <summary>
        /// Loads the rule tables and rebuilds ExcludeBillCode from the AutoCheck rows. Duplicates
        /// in AutoCheck are kept as duplicates.
        /// </summary>
        private void ReadConfig()
        {
            SpecialDataAccess access = new SpecialDataAccess();
            spData = access.GetSpecialData();
            ExcludeBillCode.Clear();
            foreach (DataRow r in spData.AutoCheck.Rows)
            {
                ExcludeBillCode.Add(r["CharacterName"].ToString());
            }
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(formBrowse));
            this.panel7 = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel5 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGrid1 = new DevExpress.XtraGrid.GridControl();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBillCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.flexGrid2 = new FlexGridEx.FlexGridEx();
            this.label2 = new System.Windows.Forms.Label();
            this.splitter5 = new System.Windows.Forms.Splitter();
            this.panel13 = new System.Windows.Forms.Panel();
            this.flexGrid3 = new FlexGridEx.FlexGridEx();
            this.label4 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnFind = new System.Windows.Forms.Button();
            this.ceBillName = new DevExpress.XtraEditors.ComboBox();
            this.txtBillName = new System.Windows.Forms.TextBox();
            this.cbEmpty = new System.Windows.Forms.CheckBox();
            this.simpleButton5 = new System.Windows.Forms.Button();
            this.cbMb = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbSaveCharacter = new System.Windows.Forms.CheckBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid2)).BeginInit();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid3)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceBillName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel7
            // 
            this.panel7.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.treeView1});
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(3, 32);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(208, 411);
            this.panel7.TabIndex = 1;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Name = "treeView1";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            new System.Windows.Forms.TreeNode("定额", new System.Windows.Forms.TreeNode[] {
        new System.Windows.Forms.TreeNode("TreeNode4")})});
            this.treeView1.Size = new System.Drawing.Size(208, 400);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel6
            // 
            this.panel6.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.splitter3,
            this.panel5});
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(211, 32);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(565, 411);
            this.panel6.TabIndex = 2;
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, 408);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(565, 3);
            this.splitter3.TabIndex = 4;
            this.splitter3.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.splitter1,
            this.panel3,
            this.panel1});
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(565, 411);
            this.panel5.TabIndex = 3;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 208);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(565, 3);
            this.splitter1.TabIndex = 9;
            this.splitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dataGrid1});
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(565, 211);
            this.panel3.TabIndex = 8;
            // 
            // dataGrid1
            // 
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.MainView = this.gridView1;
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(565, 211);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.DoubleClick += new System.EventHandler(this.btnOK_Click);
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBillCode,
            this.colBillName,
            this.colUnitName});
            this.gridView1.DefaultEdit = this.repositoryItemTextEdit3;
            this.gridView1.Name = "gridView1";
            this.gridView1.VertScrollTipFieldName = null;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // colBillCode
            // 
            this.colBillCode.Caption = "编码";
            this.colBillCode.FieldName = "BillCode";
            this.colBillCode.MinWidth = 20;
            this.colBillCode.Name = "colBillCode";
            this.colBillCode.VisibleIndex = 0;
            this.colBillCode.Width = 80;
            // 
            // colBillName
            // 
            this.colBillName.Caption = "项目名称";
            this.colBillName.FieldName = "BillName";
            this.colBillName.MinWidth = 20;
            this.colBillName.Name = "colBillName";
            this.colBillName.VisibleIndex = 1;
            this.colBillName.Width = 258;
            // 
            // colUnitName
            // 
            this.colUnitName.Caption = "计量单位";
            this.colUnitName.FieldName = "BillUnit";
            this.colUnitName.MinWidth = 20;
            this.colUnitName.Name = "colUnitName";
            this.colUnitName.VisibleIndex = 2;
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            this.repositoryItemTextEdit3.Properties.AllowFocused = false;
            this.repositoryItemTextEdit3.Properties.AutoHeight = false;
            this.repositoryItemTextEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel12,
            this.splitter5,
            this.panel13,
            this.panel11});
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 211);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(565, 200);
            this.panel1.TabIndex = 7;
            // 
            // panel12
            // 
            this.panel12.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.flexGrid2,
            this.label2});
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(328, 176);
            this.panel12.TabIndex = 9;
            // 
            // flexGrid2
            // 
            this.flexGrid2.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.flexGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexGrid2.Location = new System.Drawing.Point(0, 16);
            this.flexGrid2.Name = "flexGrid2";
            this.flexGrid2.Size = new System.Drawing.Size(328, 160);
            this.flexGrid2.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal");
            this.flexGrid2.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(328, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "特 征";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter5
            // 
            this.splitter5.BackColor = System.Drawing.SystemColors.Desktop;
            this.splitter5.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter5.Location = new System.Drawing.Point(328, 0);
            this.splitter5.Name = "splitter5";
            this.splitter5.Size = new System.Drawing.Size(5, 176);
            this.splitter5.TabIndex = 6;
            this.splitter5.TabStop = false;
            // 
            // panel13
            // 
            this.panel13.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.flexGrid3,
            this.label4});
            this.panel13.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel13.Location = new System.Drawing.Point(333, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(232, 176);
            this.panel13.TabIndex = 11;
            // 
            // flexGrid3
            // 
            this.flexGrid3.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.flexGrid3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexGrid3.Location = new System.Drawing.Point(0, 16);
            this.flexGrid3.Name = "flexGrid3";
            this.flexGrid3.Size = new System.Drawing.Size(232, 160);
            this.flexGrid3.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal");
            this.flexGrid3.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(232, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "定额规则";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel11
            // 
            this.panel11.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.simpleButton4,
            this.simpleButton2,
            this.simpleButton1,
            this.simpleButton3});
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(0, 176);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(565, 24);
            this.panel11.TabIndex = 10;
            // 
            // simpleButton4
            // 
            this.simpleButton4.AutoSize = false;
            this.simpleButton4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.simpleButton4.Image = null;
            this.simpleButton4.Location = new System.Drawing.Point(328, 0);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(96, 21);
            this.simpleButton4.TabIndex = 3;
            this.simpleButton4.Text = "导入(&D)";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.AutoSize = false;
            this.simpleButton2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.simpleButton2.Image = null;
            this.simpleButton2.Location = new System.Drawing.Point(224, 0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(96, 21);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.Text = "另保存(&E)";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.AutoSize = false;
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.simpleButton1.Image = null;
            this.simpleButton1.Location = new System.Drawing.Point(120, 0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(96, 21);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "保存(&S)";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.AutoSize = false;
            this.simpleButton3.AllowFocus = false;
            this.simpleButton3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.simpleButton3.Image = null;
            this.simpleButton3.Location = new System.Drawing.Point(8, 0);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(104, 21);
            this.simpleButton3.TabIndex = 0;
            this.simpleButton3.Text = "添加(&A)";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.Properties.AllowFocused = false;
            this.repositoryItemComboBox2.Properties.AutoHeight = false;
            this.repositoryItemComboBox2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemComboBox2.Properties.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.repositoryItemComboBox2.Properties.UseCtrlScroll = true;
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            this.repositoryItemComboBox3.Properties.AllowFocused = false;
            this.repositoryItemComboBox3.Properties.AutoHeight = false;
            this.repositoryItemComboBox3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemComboBox3.Properties.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.repositoryItemComboBox3.Properties.UseCtrlScroll = true;
            // 
            // splitter4
            // 
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(3, 461);
            this.splitter4.TabIndex = 3;
            this.splitter4.TabStop = false;
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(3, 443);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(773, 18);
            this.statusBar1.TabIndex = 4;
            // 
            // panel8
            // 
            this.panel8.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnFind,
            this.ceBillName,
            this.txtBillName,
            this.cbEmpty,
            this.simpleButton5,
            this.cbMb,
            this.label3,
            this.txtBillCode,
            this.label1});
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(773, 32);
            this.panel8.TabIndex = 5;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(384, 6);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(88, 23);
            this.btnFind.TabIndex = 16;
            this.btnFind.Text = "快速匹配(&F10)";
            this.btnFind.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ceBillName
            // 
            this.ceBillName.Location = new System.Drawing.Point(99, 6);
            this.ceBillName.Name = "ceBillName";
            this.ceBillName.Size = new System.Drawing.Size(48, 17);
            this.ceBillName.TabIndex = 14;
            this.ceBillName.Text = "dxEditor1";
            // 
            // txtBillName
            // 
            this.txtBillName.Location = new System.Drawing.Point(224, 6);
            this.txtBillName.Name = "txtBillName";
            this.txtBillName.Size = new System.Drawing.Size(152, 21);
            this.txtBillName.TabIndex = 12;
            this.txtBillName.Text = "";
            // 
            // cbEmpty
            // 
            this.cbEmpty.Checked = true;
            this.cbEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEmpty.Location = new System.Drawing.Point(157, 3);
            this.cbEmpty.Name = "cbEmpty";
            this.cbEmpty.Size = new System.Drawing.Size(76, 24);
            this.cbEmpty.TabIndex = 11;
            this.cbEmpty.Text = "清空匹配";
            // 
            // simpleButton5
            // 
            this.simpleButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.simpleButton5.Image = ((System.Drawing.Bitmap)(resources.GetObject("simpleButton5.Image")));
            this.simpleButton5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.simpleButton5.Location = new System.Drawing.Point(480, 1);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(88, 28);
            this.simpleButton5.TabIndex = 10;
            this.simpleButton5.Text = "搜  索";
            this.simpleButton5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // cbMb
            // 
            this.cbMb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMb.Items.AddRange(new object[] {
            "用融合模板的",
            "用定额库数据的"});
            this.cbMb.Location = new System.Drawing.Point(696, 4);
            this.cbMb.Name = "cbMb";
            this.cbMb.Size = new System.Drawing.Size(64, 20);
            this.cbMb.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "编码";
            // 
            // txtBillCode
            // 
            this.txtBillCode.AutoSize = false;
            this.txtBillCode.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBillCode.Location = new System.Drawing.Point(40, 7);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.ReadOnly = true;
            this.txtBillCode.Size = new System.Drawing.Size(64, 16);
            this.txtBillCode.TabIndex = 4;
            this.txtBillCode.Text = "文本框";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(632, 8);
            this.label1.Name = "label1";
            this.label1.TabIndex = 15;
            this.label1.Text = "按格式：";
            // 
            // cbSaveCharacter
            // 
            this.cbSaveCharacter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSaveCharacter.Checked = true;
            this.cbSaveCharacter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSaveCharacter.Location = new System.Drawing.Point(640, 446);
            this.cbSaveCharacter.Name = "cbSaveCharacter";
            this.cbSaveCharacter.Size = new System.Drawing.Size(104, 18);
            this.cbSaveCharacter.TabIndex = 6;
            this.cbSaveCharacter.Text = "另存项目特征";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.Properties.AllowFocused = false;
            this.repositoryItemComboBox1.Properties.AutoHeight = false;
            this.repositoryItemComboBox1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemComboBox1.Properties.ButtonsBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.repositoryItemComboBox1.Properties.UseCtrlScroll = true;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit2.Properties.AllowFocused = false;
            this.repositoryItemTextEdit2.Properties.AutoHeight = false;
            this.repositoryItemTextEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.xml";
            this.openFileDialog1.FileName = "*.xml";
            this.openFileDialog1.Filter = "*.xml|*.xml";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "*.xml";
            this.saveFileDialog1.FileName = "*.xml";
            this.saveFileDialog1.Filter = "*.xml|*.xml";
            // 
            // formBrowse
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(776, 461);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cbSaveCharacter,
            this.panel6,
            this.panel7,
            this.panel8,
            this.statusBar1,
            this.splitter4});
            this.Name = "formBrowse";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.formBrowse_Closing);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid2)).EndInit();
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexGrid3)).EndInit();
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceBillName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Owner set by BrowseBillList. btnOK_Click calls it without a null check, so
        /// BrowseBillList must run before the user confirms. MethodMode reads it as well.
        /// </summary>
        private IBrowseOwner invoker;

        /// <summary>
        /// Entry point for the owner: shows the bills of Catalog and, if BillRow is given, moves to
        /// the matching bill and copies its name and child rows in. The owner is kept for the
        /// confirm step.
        /// </summary>
        public void BrowseBillList(int dbid, IBrowseOwner iowner, string Catalog, DataRow BillRow)
        {
            invoker = iowner;
            if (DBID != dbid)
            {
                DBID = dbid;
                this.navigateByName(null, "-00");
            }
            // An empty catalog falls back to 0101.
            if (Catalog == "")
            {
                Catalog = "0101";
            }
            
            if (Catalog != "")
            {
                TreeNode t = this.FoundTreeNode(Catalog);
                this.treeView1.SelectedNode = t;
                DataSet d = da.GetBillDataByCatalogID(DBID, Catalog);
                Browse(d);
                if (BillRow != null)
                {
                    string code = BillRow["BillCode"].ToString();
                    // Codes of 12 or more characters carry a three-character suffix that goes to
                    // ceBillName and is cut off. For example, 010101001002 leaves code 010101001
                    // and the suffix 002. Shorter codes clear the suffix box.
                    if (code.Length >= 9) 
                    {
                        if (code.Length >= 12)
                        {
                            this.ceBillName.Text = code.Substring(code.Length - 3, 3);
                            code = code.Substring(0,code.Length-3);
                        }
                        else
                        {
                            this.ceBillName.Text = "";
                        }
                    }
                    else
                    {
                        this.ceBillName.Text = "";
                    }
                    // Only codes of at least nine characters are searched for; shorter ones leave
                    // the grid on its first row.
                    if (code.Length >= 9)
                    {
                        CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[dataGrid1.DataSource, dataGrid1.DataMember];
                        // A fresh view sorted by BillCode gives the index. Setting cm.Position
                        // from that index relies on the grid's view holding the same rows in the
                        // same BillCode order. The check below confirms that the row landed on
                        // really has the code.
                        DataView sourceView = this.dataSet2.DefaultViewManager.CreateDataView(this.dataSet2.Tables["Bill"]);
                        sourceView.Sort = "BillCode";
                        int index = sourceView.Find(code);
                        if (index != -1)
                        {
                            cm.Position = index;
                            if (((DataRowView)(cm.Current))["BillCode"].ToString() == code)
                            {
                                ((DataRowView)(cm.Current))["BillName"] = BillRow["BillName"];
                                ResotoreCharacter(BillRow, ((DataRowView)(cm.Current)).Row);
                            }
                        }
                    }
                }
            }
           
        }
        /// <summary>
        /// Makes myDs the current data set and binds the bill grid, both child grids and the two
        /// text boxes to one view of its first table. The child grids use the Bill2Bill and
        /// Bill2Cost relation names as data members, so they show only the current bill's children.
        /// </summary>
        private void Browse(DataSet myDs)
        {
            this.dataSet2 = myDs;
            DataView dataView = myDs.Tables[0].DefaultView;
            // The sort is only set when the view has rows; BrowseBillList's Find depends on this
            // BillCode order.
            if (dataView.Count > 0)
            {
                dataView.Sort = "BillCode";
            }
            dataGrid1.DataSource = dataView;
            this.flexGrid3.DataSource = dataView;
            this.flexGrid3.DataMember = "Bill2Bill";
            this.flexGrid2.DataSource = dataView;
            this.flexGrid2.DataMember = "Bill2Cost";
            this.statusBar1.Text = String.Format("共找到{0}条项目！", myDs.Tables[0].Rows.Count);
            this.txtBillCode.DataBindings.Clear();
            // Bindings are cleared first because a text box property can hold only one binding,
            // and each call brings a new view.
            this.txtBillCode.DataBindings.Add("Text", dataView, "BillCode");
            this.txtBillName.DataBindings.Clear();
            this.txtBillName.DataBindings.Add("Text", dataView, "BillName");
            CurrencyManager cm = (CurrencyManager)this.dataGrid1.BindingContext[dataGrid1.DataSource, dataGrid1.DataMember];
            // Each new data set gives a new CurrencyManager, so the handler is attached here to
            // the manager that drives this view.
            cm.PositionChanged += new System.EventHandler(dataGrid1_PositionChanged);
            dataView = (cm.List as System.Data.DataView);
        }

        /// <summary>
        /// Replaces dstr's child rows with copies of srcr's. Features come from srcr's
        /// Bill2Caracter children and go into BillCharacter. Rules come from its BillMat2Bill
        /// children and go into BillFeeRate. Every copy is ticked and keyed by dstr's BillCode.
        /// </summary>
        public void ResotoreCharacter(DataRow srcr, DataRow dstr)
        {
            DataSet ds = this.dataSet2;
            // GetChildRows returns an array, so deleting inside the loop does not disturb it. Rows
            // added since the last AcceptChanges disappear at once; the others are marked Deleted.
            foreach (DataRow r in dstr.GetChildRows("Bill2Cost"))
            {
                r.Delete( );
            }
            string code = dstr["BillCode"].ToString();
            DataRow newRow = null;
            foreach (DataRow r in srcr.GetChildRows("Bill2Caracter"))
            {
                newRow = ds.Tables["BillCharacter"].NewRow();
                newRow.BeginEdit();
                newRow["BillCode"] = code;
                newRow["bAutoCheck"] = true;
                newRow["CharacterCode"] = r["CharacterCode"];
                newRow["CharacterName"] = r["CharacterName"];
                newRow["CharacterValue"] = r["CharacterValue"];
                newRow.EndEdit();
                ds.Tables["BillCharacter"].Rows.Add(newRow);
            }

            foreach (DataRow r in dstr.GetChildRows("Bill2Bill"))
            {
                r.Delete();
            }
            // The source columns shift by one on the way in: ResLibSpecName becomes ResLibName and
            // ResLibValue becomes ResLibSpecName.
            foreach (DataRow r in srcr.GetChildRows("BillMat2Bill"))
            {
                newRow = ds.Tables["BillFeeRate"].NewRow();
                newRow.BeginEdit();
                newRow["bAutoCheck"] = true;
                newRow["BillCode"] = code;
                newRow["ResLibCode"] = r["ResLibCode"];
                newRow["ResLibName"] = r["ResLibSpecName"];
                newRow["ResLibSpecName"] = r["ResLibValue"];
                newRow.EndEdit();
                ds.Tables["BillFeeRate"].Rows.Add(newRow);
            }
        }

        /// <summary>
        /// The owner's mode, or 0 before any owner is set. Mode 2 keeps the format chooser from
        /// being made visible or having its visibility recomputed.
        /// </summary>
        public int MethodMode
        {
            get
            {
                int mode = 0;
                if (invoker != null)
                {
                    mode = invoker.iMethodMode;
                }
                return mode;
            }
        }
        /// <summary>
        /// Handles both the double-click on the bill grid and the quick-match button. It commits
        /// grid edits, validates the current bill, builds the result code, hands the row to the
        /// owner and hides the form. If validation fails, the form stays open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Ending edits first writes any open cell editor's text into its row, so
            // checkCharacter sees what the user typed.
            this.flexGrid2.EndEdit();
            this.flexGrid3.EndEdit();
            BindingManagerBase bindingMB = this.dataGrid1.BindingContext[dataGrid1.DataSource, dataGrid1.DataMember];
            DataRow row = ((DataRowView)bindingMB.Current).Row;
            string msg = "";
            if (!checkCharacter(row, ref msg))
            {
                return;
            }
            string ret = row["BillCode"].ToString();
            // The suffix is appended only when 清空匹配 is unchecked. It starts checked, so by default
            // the bare BillCode is returned. With it unchecked, 010101001 and 002 give
            // 010101001002.
            if (ceBillName.Text != "" && !cbEmpty.Checked)
            {
                ret = ret + ceBillName.Text;
            }

            invoker.BringToFront();
            invoker.UpdateBillByDataRow(row, ret);

            this.Hide();
        }

        /// <summary>
        /// 检查特征是否已经输入
        /// </summary>
        private bool checkCharacter(DataRow myrow, ref string NoInputSelect)
        {
            // Goes through the feature rows, then the rule rows, and stops at the first problem. A
            // ticked feature with an empty value fails outright. An unticked row that has a value
            // fails only if 另存项目特征 is checked and the user answers No. NoInputSelect receives the
            // name of the offending row.
            bool checkOK = true;
            foreach (DataRow r in myrow.GetChildRows("Bill2Cost"))
            {
                if ((bool) r["bAutoCheck"])
                {
                    if (r["CharacterValue"].ToString() == "")
                    {
                        checkOK = false;
                        NoInputSelect = r["CharacterName"].ToString();
                        System.Windows.Forms.MessageBox.Show(this, NoInputSelect + "不允许为空，请输入！" , "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return checkOK;
                    }
                }
                else
                {
                    // A Yes answer lets the value through untouched, and the check goes on with
                    // the next row.
                    if ( r["CharacterValue"].ToString() != "" && cbSaveCharacter.Checked)
                    {
                        NoInputSelect = r["CharacterName"].ToString();
                        if (System.Windows.Forms.MessageBox.Show(this, NoInputSelect + "有输入值但没有勾选，忽略填入值吗？"  , "错误",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            checkOK = false;
                            return checkOK;
                        }
                    }
                }
            }
            // Rule rows are only asked about when unticked; a ticked rule row with an empty value
            // passes.
            foreach (DataRow r in myrow.GetChildRows("Bill2Bill"))
            {
                if (!(bool)r["bAutoCheck"] && r["ResLibSpecName"].ToString() != "" && cbSaveCharacter.Checked)
                {
                    NoInputSelect = r["ResLibName"].ToString();
                    if (System.Windows.Forms.MessageBox.Show(this, NoInputSelect + "有输入值但没有勾选，忽略填入值吗？" , "错误",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        checkOK = false;
                        break;
                    }
                }
            }
            return checkOK;

        }
        #region 树

        /// <summary>
        /// A single child is read as the empty placeholder from navigateByName, so that level is
        /// loaded from the database now.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count == 1)
            {
                this.navigateByName(e.Node, e.Node.Tag.ToString());
            }
        }

        /// <summary>
        /// Loads the selected catalog's bills into a new data set and shows them. Nodes without a
        /// Tag are ignored.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Tag != null)
            {
                string tag = e.Node.Tag.ToString();

                DataSet ds = da.GetBillDataByCatalogID(DBID, tag);
                // The handler is attached to each new data set's BillCharacter table; earlier data
                // sets are no longer bound to the grids.
                ds.Tables["BillCharacter"].RowChanged += new DataRowChangeEventHandler(formBrowse_RowChanged);
                this.Browse(ds);
                // A new CurrencyManager starts at position 0 without raising PositionChanged, so
                // the first bill's ticks and editor lists are applied by hand here.
                this.dataGrid1_PositionChanged(null, null);
            }
        }

        /// <summary>
        /// Finds, and loads as needed, the tree node for a catalog code by walking its two-, four-
        /// and six-character prefixes. For example, 010203 is found as 01, then 0102, then 010203.
        /// Codes longer than 2 characters need at least 4, and codes longer than 4 need at least 6,
        /// for the Substring calls.
        /// </summary>
        private TreeNode FoundTreeNode(string finderCode)
        {
            TreeNode t = null;
            if (finderCode.Length >= 2)
            {
                // Only the input is lowercased. At the top level it is compared with the raw Tag,
                // and only the fallback below lowercases the Tag as well.
                finderCode = finderCode.ToLower();
                string code1 = finderCode.Substring( 0, 2);

                foreach (TreeNode t1 in this.treeView1.Nodes)
                {
                    if (t1.Tag.ToString() == code1)
                    {
                        t = t1;
                        break;
                    }
                }
                // Fallback: loads the children of the first root node if they are still a
                // placeholder, and looks among them.
                if (t == null)
                {
                    TreeNode root = this.treeView1.Nodes[0];
                    if (root.Nodes.Count == 1)
                    {
                        navigateByName(root, root.Tag.ToString());
                    }
                    foreach (TreeNode t1 in root.Nodes)
                    {
                        if (t1.Tag.ToString().ToLower() == code1)
                        {
                            t = t1;
                            break;
                        }
                    }
                }
                if (t != null)
                {
                    if (finderCode.Length <= 2)
                    {
                        return t;
                    }
                    else
                    {
                        // Children are loaded with code1 as the parent code, which matches t's
                        // Tag.
                        if (t.Nodes.Count == 1)
                        {
                            navigateByName(t, code1);
                        }
                        TreeNode t2 = null;
                        string code2 = finderCode.Substring(0, 4);
                        foreach (TreeNode t1 in t.Nodes)
                        {
                            if (t1.Tag.ToString() == code2)
                            {
                                t2 = t1;
                                break;
                            }
                        }
                        if (t2 != null)
                        {
                            if (finderCode.Length <= 4)
                            {
                                return t2;
                            }
                            else
                            {
                                if (t2.Nodes.Count == 1)
                                {
                                    navigateByName(t2, code2);
                                }
                                string code3 = finderCode.Substring(0, 6);
                                foreach (TreeNode t1 in t2.Nodes)
                                {
                                    if (t1.Tag.ToString() == code3)
                                    {
                                        t = t1;
                                        break;
                                    }
                                }
                                // If no six-character node matches, t still holds the first-level
                                // node, and that node is returned.
                                return t;
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// The bill row the grid's binding manager points at, or null when the list is empty.
        /// </summary>
        private DataRow currentGridRow
        {
            get
            {
                BindingManagerBase bindingMB = this.dataGrid1.BindingContext[dataGrid1.DataSource, dataGrid1.DataMember];
                if ( bindingMB.Position != -1)
                {
                    return (bindingMB.Current as DataRowView).Row;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Asks for a name fragment and shows every bill whose name contains it. Cancelling or
        /// entering nothing leaves the current list in place.
        /// </summary>
        private void simpleButton5_Click(object sender, System.EventArgs e)
        {
            string billName = "";
            if (formInput.InputText(ref billName, "查找清单") && "" != billName)
            {
                DataSet ds = da.GetBillListByBillName(DBID, billName);
                this.Browse(ds);
                this.statusBar1.Text = String.Format("共找到{0}条项目！", ds.Tables[0].Rows.Count);
            }
        }

        /// <summary>
        /// Lazily creates the one form instance; later calls return it with whatever it last
        /// showed.
        /// </summary>
        public static formBrowse GetInstance()
        {
            if (instance == null)
            {
                instance = new formBrowse();
            }
            return instance;
        }

        /// <summary>
        /// Cancels the close and hides instead, so the singleton from GetInstance stays usable and
        /// is never disposed by the user closing it.
        /// </summary>
        private void formBrowse_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// The feature row flexGrid2 currently points at, through its own CurrencyManager on the
        /// Bill2Cost member. It is null before any data is bound or when the bill has no features.
        /// </summary>
        private DataRow currentGridCharacterRow
        {
            get
            {
                if (flexGrid2.DataSource == null)
                {
                    return null;
                }
                CurrencyManager cm = (CurrencyManager)this.flexGrid2.BindingContext[flexGrid2.DataSource, flexGrid2.DataMember];
                if (cm.Position != -1)
                {
                    return (cm.Current as DataRowView).Row;
                }
                return null;
            }
        }

        private DataRow currentGridTypeRow
        {
            get
            {
                if (flexGrid3.DataSource == null)
                {
                    return null;
                }
                CurrencyManager cm = (CurrencyManager)this.flexGrid3.BindingContext[flexGrid3.DataSource, flexGrid3.DataMember];
                if (cm.Position != -1)
                {
                    return (cm.Current as DataRowView).Row;
                }
                return null;
            }
        }

        /// <summary>
        /// Keeps the feature row's tick in step with the editor text. Any text ticks the row. Empty
        /// text unticks it, unless its name is in ExcludeBillCode; such rows stay ticked even when
        /// blank, so checkCharacter will insist on a value.
        /// </summary>
        private void cbCharacter_TextChanged(object sender, System.EventArgs e)
        {
            DataRow r = currentGridCharacterRow;
            if (r == null)
            {
                return;
            }
            string text = cbCharacter.Text;
            if (text != "")
            {
                r["bAutoCheck"] = true;
                return;
            }
            string name = r["CharacterName"].ToString();
            if (ExcludeBillCode.IndexOf(name) == -1)
            {
                r["bAutoCheck"] = false;
                return;
            }
            r["bAutoCheck"] = true;
        }

        /// <summary>
        /// Same rule for the rule grid, without an exclusion list: text ticks the row and empty
        /// text unticks it.
        /// </summary>
        private void cmbColAdd_TextChanged(object sender, System.EventArgs e)
        {
            DataRow r = currentGridTypeRow;
            if (r == null)
            {
                return;
            }
            string text = cmbColAdd.Text;
            if (text != "")
            {
                r["bAutoCheck"] = true;
                return;
            }
            r["bAutoCheck"] = false;
        }

        /// <summary>
        /// Tries to fill cbCharacter from spData.Character for the current feature's name and the
        /// value row picked by getDefaultValueID, and selects the entry equal to the stored value.
        /// It returns true when the list was filled or there is no current row. It returns false
        /// when the name is empty or no rows match, which lets the caller fall back.
        /// </summary>
        private bool  BindingCMD(object sender, System.EventArgs e)
        {
            DataRow r = currentGridCharacterRow;
            if (r == null)
            {
                return true;
            }

            string name = r["CharacterName"].ToString();
            if (name == "")
            {
                return false;
            }
            // The value row depends on another feature of the same bill; for example, it may be 3
            // when that feature's value matches a Condition row with ValueRowCode 3.
            int id = getDefaultValueID(name);
            DataRow[] rows = spData.Character.Select(string.Format("{0} = '{1}' and {2} = {3}",
                "CharacterName", name, "ValueRowCode", id));
            if (rows == null)
            {
                return false;
            }
            if (rows.Length <= 0)
            {
                return false;
            }
            string current = r["CharacterValue"].ToString();
            cbCharacter.Items.Clear();
            foreach (DataRow row in rows)
            {
                cbCharacter.Items.Add(row["CharacterValue"].ToString());
            }
            // If the stored value is not among the options, nothing is selected and the text is
            // left as it was.
            for (int i = 0; i < cbCharacter.Items.Count; i++)
            {
                if (cbCharacter.Items[i].ToString() == current)
                {
                    cbCharacter.SelectedIndex = i;
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// Puts the feature editor back into the editable DropDown style before the grid moves to
        /// another cell.
        /// </summary>
        private void flexGrid2_BeforeRowColChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (cbCharacter != null && cbCharacter.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                cbCharacter.DropDownStyle = ComboBoxStyle.DropDown;
            }
        }
        /// <summary>
        /// Fills the feature editor's list when it gains focus. The rule-based list from BindingCMD
        /// comes first; failing that, the editor becomes free text with the values AllSpecialPrice
        /// holds for the name.
        /// </summary>
        private void cbCharacter_GotFocus(object sender, System.EventArgs e)
        {
            if (BindingCMD(sender, e))
            {
                return;
            }
            this.cbCharacter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            DataRow r = currentGridCharacterRow;
            if (r == null)
            {
                return;
            }
            string myCharacterName = r["CharacterName"].ToString();
            this.cbCharacter.Items.Clear();
            if (myCharacterName == "")
            {
                return;
            }

            string[] values = AllSpecialPrice.GetValues(myCharacterName);
            if (values == null)
            {
                return;
            }

            this.cbCharacter.Items.AddRange(values);
        }

        /// <summary>
        /// 绑定源数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbColAdd_GotFocus(object sender, System.EventArgs e)
        {
            
            // Fills the rule editor's list from AllSpecialPrice by the row's ResLibName. An empty
            // name or no stored list leaves the list empty.
            DataRow r = currentGridTypeRow;
            if (r == null)
            {
                return;
            }
            string code = r["ResLibName"].ToString();
            this.cmbColAdd.Items.Clear();
            if (code == "")
            {
                return;
            }

            string[] values = AllSpecialPrice.GetValues(code);
            if (values == null)
            {
                return;
            }

            this.cmbColAdd.Items.AddRange(values);
        }

        /// <summary>
        /// Adds the feature editor's text to AllSpecialPrice under the current feature name, saves
        /// the store and reloads the editor list. Nothing happens for an empty name or text, a
        /// value already listed, or a name with no stored list at all.
        /// </summary>
        private void AddCharacterValue()
        {
            this.flexGrid2.EndEdit();
            this.flexGrid3.EndEdit();
            DataRow r = currentGridCharacterRow;
            if (r == null)
            {
                return;
            }
            string name = r["CharacterName"].ToString();
            if (name == "")
            {
                return;
            }
            string[] values = AllSpecialPrice.GetValues(name);
            // A null list from GetValues stops the add, so this only extends names that already
            // have values.
            if (values == null)
            {
                return;
            }
            string text = cbCharacter.Text;
            if (text == "")
            {
                return;
            }
            // Duplicate check by exact, case-sensitive string equality.
            foreach (string value in values)
            {
                if (value == text)
                {
                    return;
                }
            }
            this.repositoryItemComboBox2.Properties.Items.Add(text);
            DataRow newRow = AllSpecialPrice.CWTable.NewRow();
            newRow["Name"] = name;
            newRow["Value"] = text;
            AllSpecialPrice.CWTable.Rows.Add(newRow);
            // AcceptChanges marks the new row unchanged before SaveData writes the store.
            AllSpecialPrice.CWTable.AcceptChanges();
            AllSpecialPrice.SaveData();
            RefreshCharacterValues();
        }

        /// <summary>
        /// Rule-grid version of AddCharacterValue, keyed by ResLibName and taking the text from
        /// cmbColAdd; it applies the same empty, duplicate and missing-list exits.
        /// </summary>
        private void AddResLibValue()
        {
            this.flexGrid3.EndEdit();
            DataRow r = currentGridTypeRow;
            if (r == null)
            {
                return;
            }
            string name = r["ResLibName"].ToString();
            if (name == "")
            {
                return;
            }
            string[] values = AllSpecialPrice.GetValues(name);
            if (values == null)
            {
                return;
            }
            string text = cmbColAdd.Text;
            if (text == "")
            {
                return;
            }
            if (Array.IndexOf<string>(values, text) != -1)
            {
                return;
            }
            this.repositoryItemComboBox3.Properties.Items.Add(text);
            DataRow newRow = AllSpecialPrice.CWTable.NewRow();
            newRow["Name"] = name;
            newRow["Value"] = text;
            AllSpecialPrice.CWTable.Rows.Add(newRow);
            AllSpecialPrice.CWTable.AcceptChanges();
            AllSpecialPrice.SaveData();
            RefreshResLibValues();
        }

        /// <summary>
        /// Adds a value to whichever list the user is working in. simpleButton3 is created with
        /// AllowFocus false, so clicking it leaves focus on the grid or editor, and the Focused
        /// test can still tell which one was active.
        /// </summary>
        private void simpleButton3_Click(object sender, System.EventArgs e)
        {
            this.flexGrid2.EndEdit();
            this.flexGrid3.EndEdit();
            // When neither the feature grid nor its editor has focus, the rule grid is assumed.
            if (this.flexGrid2.Focused || this.cbCharacter.Focused)
            {
                AddCharacterValue();
                return;
            }
            AddResLibValue();
        }

        /// <summary>
        /// Reloads cbCharacter's items from AllSpecialPrice for the current feature name. It only
        /// acts when the current row is a BillCharacter row, and clears the list for an unnamed
        /// row.
        /// </summary>
        private void RefreshCharacterValues()
        {
            DataRow r = currentGridCharacterRow;
            if (r == null)
            {
                return;
            }
            // Guards against the grid's current row coming from some other table, where the
            // CharacterName column may not exist.
            if (r.Table.TableName != "BillCharacter")
            {
                return;
            }
            string name = r["CharacterName"].ToString();
            this.repositoryItemComboBox2.Properties.Items.Clear();
            if (name == "")
            {
                return;
            }
            string[] values = AllSpecialPrice.GetValues(name);
            this.cbCharacter.Items.Clear();
            if (values == null)
            {
                return;
            }
            this.cbCharacter.Items.AddRange(values);
        }

        /// <summary>
        /// Rule-grid counterpart: reloads cmbColAdd for the current BillFeeRate row's ResLibName.
        /// </summary>
        private void RefreshResLibValues()
        {
            DataRow r = currentGridTypeRow;
            if (r == null)
            {
                return;
            }
            if (r.Table.TableName != "BillFeeRate")
            {
                return;
            }
            string name = r["ResLibName"].ToString();
            this.repositoryItemComboBox3.Properties.Items.Clear();
            if (name == "")
            {
                return;
            }
            string[] values = AllSpecialPrice.GetValues(name);
            this.cmbColAdd.Items.Clear();
            if (values == null)
            {
                return;
            }
            this.cmbColAdd.Items.AddRange(values);
        }

        /// <summary>
        /// After committing edits, reloads both editor lists and row heights for the newly focused
        /// bill, then recomputes the format chooser's visibility. The chooser shows when 同名 or
        /// EqualCharacter appears in the bill name or in any feature or rule name.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.flexGrid2.EndEdit();
            this.flexGrid3.EndEdit();
            RefreshCharacterValues();
            RefreshResLibValues();
            this.flexGrid2.ResizeRowHeigh();
            this.flexGrid3.ResizeRowHeigh();
            DataRow row = this.gridView1.GetDataRow(this.gridView1.FocusedRowHandle);
            if (row == null)
            {
                return;
            }
            // In mode 2 the visibility set by CheckedBill is left as it is.
            if (MethodMode == 2)
            {
                return;
            }
            string billName = row["BillName"].ToString();
            // The three sources are checked in order, and each later loop runs only if nothing
            // matched yet.
            bool isHavedSame = billName.IndexOf("同名") != -1 || billName.IndexOf(CharacterCode.EqualCharacter) != -1;
            if (!isHavedSame)
            {
                foreach (DataRow r in row.GetChildRows("Bill2Cost"))
                {
                    string name = r["CharacterName"].ToString();
                    if (name.IndexOf("同名") != -1 || name.IndexOf(CharacterCode.EqualCharacter) != -1)
                    {
                        isHavedSame = true;
                        break;
                    }
                }
            }
            if (!isHavedSame)
            {
                foreach (DataRow r in row.GetChildRows("Bill2Bill"))
                {
                    string name = r["ResLibName"].ToString();
                    if (name.IndexOf("同名") != -1 || name.IndexOf(CharacterCode.EqualCharacter) != -1)
                    {
                        isHavedSame = true;
                        break;
                    }
                }
            }
            this.cbMb.Visible = isHavedSame;
        }

        /// <summary>
        /// Opens formCWEdit for the current feature or rule name, chosen by focus as in
        /// simpleButton3_Click, then reloads both lists to show the edits. If the focused grid has
        /// no suitable row, nothing opens.
        /// </summary>
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            string name = "";
            this.flexGrid2.EndEdit();
            this.flexGrid3.EndEdit();
            if (this.flexGrid2.Focused || this.cbCharacter.Focused)
            {
                DataRow r = currentGridCharacterRow;
                if (r == null)
                {
                    return;
                }
                if (r.Table.TableName != "BillCharacter")
                {
                    return;
                }
                name = r["CharacterName"].ToString();
            }
            else
            {
                DataRow r = currentGridTypeRow;
                if (r == null)
                {
                    return;
                }
                if (r.Table.TableName != "BillFeeRate")
                {
                    return;
                }
                name = r["ResLibName"].ToString();
            }
            formCWEdit.EditCW(AllSpecialPrice, name);
            RefreshCharacterValues();
            RefreshResLibValues();
        }

        private void simpleButton2_Click(object sender, System.EventArgs e)
        {
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // DiffGram mode writes each row's state and original values along with the current
                // ones.
                AllSpecialPrice.WriteXml(this.saveFileDialog1.FileName, XmlWriteMode.DiffGram);
                MessageBox.Show("导出成功！");
            }
        }

        /// <summary>
        /// Merges an XML file into AllSpecialPrice after a confirmation and a file choice, saves
        /// the store and reloads both lists. Cancelling either dialog changes nothing.
        /// </summary>
        private void simpleButton4_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("确定要导入数据吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                && this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AllSpecialPrice.MergeData(this.openFileDialog1.FileName);
                AllSpecialPrice.SaveData();
                MessageBox.Show("导入成功！");
                RefreshCharacterValues();
                RefreshResLibValues();
            }
        }
        #endregion

        #region 匹配
        /// <summary>
        /// Works out which value row of the Character table applies to a feature, using
        /// caller-supplied values of other features in htCVS, keyed by feature name. The
        /// ConditionGroup row for the feature names the controlling condition. The first Condition
        /// row whose value matches the hashtable entry gives the id; failing that, the first
        /// IsDefault row does; otherwise the result is 0.
        /// </summary>
        private int getDefaultValueID(string CharacterName, Hashtable htCVS)
        {
            int iRetValue = 0;
            DataRow[] rows = spData.ConditionGroup.Select(string.Format("{0} = '{1}'", "CharacterName", CharacterName));
            if (rows == null)
            {
                return iRetValue;
            }
            if (rows.Length <= 0)
            {
                return iRetValue;
            }
            // Only the first ConditionGroup row counts when a name appears more than once.
            string conditionName = rows[0]["CharacterValue"].ToString();
            rows = spData.Condition.Select(string.Format("{0} = '{1}'", "ConditionName", conditionName));
            if (rows == null)
            {
                return iRetValue;
            }
            if (rows.Length <= 0)
            {
                return iRetValue;
            }

            // Rows are tested in table order, and the first that matches exactly, or is 其他 while
            // the given value is 无, wins.
            foreach (DictionaryEntry entry in htCVS)
            {
                if (entry.Key.ToString() == conditionName)
                {
                    foreach (DataRow r in rows)
                    {
                        if (entry.Value.ToString() == r["CharacterValue"].ToString())
                        {
                            iRetValue = (int)r["ValueRowCode"];
                            return iRetValue;
                        }
                        if (r["CharacterValue"].ToString().Equals("其他") && entry.Value.ToString().Equals("无"))
                        {
                            iRetValue = (int)r["ValueRowCode"];
                            return iRetValue;
                        }
                    }
                }
            }
            // No match: the first row flagged IsDefault gives the id.
            foreach (DataRow r in rows)
            {
                if ((bool)r["IsDefault"])
                {
                    iRetValue = (int)r["ValueRowCode"];
                    return iRetValue;
                }
            }
            return iRetValue;
        }

        /// <summary>
        /// Same lookup as the overload above, but the controlling value is read from the current
        /// bill's Bill2Cost children instead of a hashtable, and there is no 其他 fallback. Without a
        /// current bill the result is 0.
        /// </summary>
        private int getDefaultValueID(string CharacterName)
        {
            int iRetValue = 0;
            DataRow[] rows = spData.ConditionGroup.Select(string.Format("{0} = '{1}'", "CharacterName", CharacterName));
            if (rows == null)
            {
                return iRetValue;
            }
            if (rows.Length <= 0)
            {
                return iRetValue;
            }
            string conditionName = rows[0]["CharacterValue"].ToString();
            rows = spData.Condition.Select(string.Format("{0} = '{1}'", "ConditionName", conditionName));
            if (rows == null)
            {
                return iRetValue;
            }
            if (rows.Length <= 0)
            {
                return iRetValue;
            }
            // Depends on the grid position, so the result follows whichever bill is current when
            // this is called.
            DataRow billRow = currentGridRow;
            if (billRow == null)
            {
                return iRetValue;
            }
            foreach (DataRow c in billRow.GetChildRows("Bill2Cost"))
            {
                if (c["CharacterName"].ToString() == conditionName)
                {
                    foreach (DataRow r in rows)
                    {
                        if (c["CharacterValue"].ToString() == r["CharacterValue"].ToString())
                        {
                            iRetValue = (int)r["ValueRowCode"];
                            return iRetValue;
                        }
                    }
                }
            }
            foreach (DataRow r in rows)
            {
                if ((bool)r["IsDefault"])
                {
                    iRetValue = (int)r["ValueRowCode"];
                    return iRetValue;
                }
            }
            return iRetValue;
        }
        #endregion

        /// <summary>
        /// First Mat row whose MatName equals MatID, compared as a number, or null.
        /// </summary>
        public System.Data.DataRow FindMatRow(int MatID)
        {
            DataRow[] ms = spData.Mat.Select("MatName = " + MatID);
            if (ms != null && ms.Length > 0) return ms[0];
            return null;
        }
        /// <summary>
        /// DefaultItemValueID of the first ConditionGroup row with this name, or 0 when none has
        /// it.
        /// </summary>
        public int FindDefaultMatID(string CharacterName)
        {
            foreach (DataRow r in spData.ConditionGroup.Rows)
            {
                if (r["CharacterName"].ToString() == CharacterName)
                {
                    return (int)r["DefaultItemValueID"];
                }
            }
            return 0;
        }
        /// <summary>
        /// Looks up the Character row for a name and value within the value row chosen from htCVS.
        /// An empty name or value returns null without querying.
        /// </summary>
        public System.Data.DataRow FindCharacterRow(string CharacterName, string CharacterValue, System.Collections.Hashtable htCVS)
        {
            if (CharacterName == "")
            {
                return null;
            }
            if (CharacterValue == "")
            {
                return null;
            }

            // The id narrows the match to one value row, so the same name and value can give
            // different rows under different conditions.
            int id = getDefaultValueID(CharacterName, htCVS);

            string queryString = string.Format("CharacterName = '{0}' and CharacterValue = '{1}' and ValueRowCode = {2}",
                CharacterName, CharacterValue, id);
            DataRow[] drs = this.spData.Character.Select(queryString);
            if (drs != null && drs.Length > 0)
            {
                return drs[0];
            }
            return null;
        }
        /// <summary>
        /// As the overload above, but the value row is chosen from the current bill's own features.
        /// </summary>
        public System.Data.DataRow FindCharacterRow(string CharacterName, string CharacterValue)
        {
            if (CharacterName == "")
            {
                return null;
            }
            if (CharacterValue == "")
            {
                return null;
            }
            int id = getDefaultValueID(CharacterName);

            string queryString = string.Format("CharacterName = '{0}' and CharacterValue = '{1}' and ValueRowCode = {2}",
                CharacterName, CharacterValue, id);
            DataRow[] drs = this.spData.Character.Select(queryString);
            if (drs != null && drs.Length > 0)
            {
                return drs[0];
            }
            return null;
        }

        /// <summary>
        /// Attached to each loaded BillCharacter table in treeView1_AfterSelect; it fires on every
        /// row change there, including ticks set by this form.
        /// </summary>
        void formBrowse_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DataRow r = e.Row;
            if (r == null)
            {
                return;
            }
            OnCharacterChanged(r["CharacterName"].ToString());
        }

        private void OnCharacterChanged(string characterName)
        {
        }

        /// <summary>
        /// Runs before the first use of formBrowse: opens the shared connection through DA and
        /// fetches the shared value store, so both exist before any instance is built.
        /// </summary>
        static formBrowse()
        {
            _da = new DA();
            AllSpecialPrice = cwData.GetInstance();
        }

        /// <summary>
        /// Data access over one OleDb connection to the bill library database, opened in the
        /// constructor and used by every query. The dbid arguments are accepted but do not change
        /// which connection is used.
        /// </summary>
        public class DA
        {
            private OleDbConnection connection;

            public DA()
            {
                DirectoryInfo dir = new DirectoryInfo(Application.StartupPath);
                // The database is expected in a Data folder next to the startup folder. A startup
                // path of C:\App\bin gives C:\App\Data\BillLib.mdb.
                string dbPath = Path.Combine(dir.Parent.FullName, "Data", "BillLib.mdb");
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";Persist Security Info=False";
                connection = new OleDbConnection(connectionString);
                // The connection stays open for the life of this object; adapters find it open and
                // leave it open.
                connection.Open();
            }

            /// <summary>
            /// Every dbid maps to the same connection.
            /// </summary>
            public OleDbConnection GetConnectionByID(int dbid)
            {
                return connection;
            }

            /// <summary>
            /// Returns the catalogs under sParent in a table named BillCatalog. Codes of up to four
            /// characters match ParentCode exactly; longer ones match any ParentCode that starts
            /// with them.
            /// </summary>
            public DataSet GetBillCatalog(int dbid, string sParent)
            {
                DataSet ds = new DataSet();
                OleDbConnection conn = GetConnectionByID(dbid);
                string sql;
                string parent;
                if (sParent.Length <= 4)
                {
                    sql = "SELECT CatalogCode, CatalogName FROM BillCatalog WHERE ParentCode = ? ORDER BY CatalogCode";
                    parent = sParent;
                }
                else
                {
                    sql = "SELECT CatalogCode, CatalogName FROM BillCatalog WHERE ParentCode LIKE ? ORDER BY CatalogCode";
                    parent = sParent + "%";
                }
                OleDbDataAdapter adapter = new OleDbDataAdapter(sql, conn);
                // OleDb binds ? markers by position, so the parameter name is only a label.
                adapter.SelectCommand.Parameters.AddWithValue("@parent", parent);
                adapter.Fill(ds, "BillCatalog");
                adapter.Dispose();
                return ds;
            }

            /// <summary>
            /// Returns the first matching catalog name, or an empty string. The reader and command
            /// are released even if reading fails.
            /// </summary>
            public string GetCatalogName(int dbid, string CatalogCode)
            {
                OleDbCommand command = new OleDbCommand("SELECT CatalogName FROM BillCatalog WHERE CatalogCode = ?", GetConnectionByID(dbid));
                command.Parameters.AddWithValue("@code", CatalogCode);
                OleDbDataReader reader = command.ExecuteReader();
                string name = "";
                try
                {
                    while (reader.Read())
                    {
                        name = reader["CatalogName"].ToString();
                        break;
                    }
                }
                finally
                {
                    reader.Close();
                    command.Dispose();
                }
                return name;
            }

            /// <summary>
            /// Fills a BillList with the bills whose CatalogCode equals CatalogID or whose BillCode
            /// starts with it, then with the BillCharacter and BillFeeRate rows of those same
            /// bills. One adapter and command are reused for all three queries.
            /// </summary>
            public DataSet GetBillDataByCatalogID(int dbid, string CatalogID)
            {
                BillList list = new BillList();
                OleDbConnection conn = GetConnectionByID(dbid);
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.SelectCommand = new OleDbCommand();
                OleDbCommand command = adapter.SelectCommand;
                command.Connection = conn;
                command.CommandType = CommandType.Text;

                command.CommandText = "SELECT * FROM Bill WHERE CatalogCode = ? OR BillCode LIKE ?";
                // The parameters are cleared and added again before each query because the
                // positional ? markers must line up with the new command text.
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@catalog", CatalogID);
                command.Parameters.AddWithValue("@prefix", CatalogID + "%");
                adapter.Fill(list, "Bill");

                command.CommandText = "SELECT * FROM BillCharacter WHERE BillCode IN (SELECT BillCode FROM Bill WHERE CatalogCode = ? OR BillCode LIKE ?)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@catalog", CatalogID);
                command.Parameters.AddWithValue("@prefix", CatalogID + "%");
                adapter.Fill(list, "BillCharacter");

                command.CommandText = "SELECT * FROM BillFeeRate WHERE BillCode IN (SELECT BillCode FROM Bill WHERE CatalogCode = ? OR BillCode LIKE ?)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@catalog", CatalogID);
                command.Parameters.AddWithValue("@prefix", CatalogID + "%");
                adapter.Fill(list, "BillFeeRate");
                return list;
            }

            /// <summary>
            /// Same three-table load as GetBillDataByCatalogID, selecting the bills whose BillName
            /// contains BillName anywhere. The % wildcards on both sides make it a substring match.
            /// </summary>
            public DataSet GetBillListByBillName(int dbid, string BillName)
            {
                BillList list = new BillList();
                OleDbConnection conn = GetConnectionByID(dbid);
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.SelectCommand = new OleDbCommand();
                OleDbCommand command = adapter.SelectCommand;
                command.Connection = conn;
                command.CommandType = CommandType.Text;

                command.CommandText = "SELECT * FROM Bill WHERE BillName LIKE ?";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", "%" + BillName + "%");
                adapter.Fill(list, "Bill");

                command.CommandText = "SELECT * FROM BillCharacter WHERE BillCode IN (SELECT BillCode FROM Bill WHERE BillName LIKE ?)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", "%" + BillName + "%");
                adapter.Fill(list, "BillCharacter");

                command.CommandText = "SELECT * FROM BillFeeRate WHERE BillCode IN (SELECT BillCode FROM Bill WHERE BillName LIKE ?)";
                command.Parameters.Clear();
                command.Parameters.AddWithValue("@name", "%" + BillName + "%");
                adapter.Fill(list, "BillFeeRate");
                return list;
            }
        }
    }

}
