/*
 * Displays the "other projects" part of a project XML document. Choosing a node in the left tree
 * selects child elements of that document, and those elements fill a flat DataTable bound to the
 * cost tree list. Focusing a row in that list puts the row's stored element XML into the lower
 * panel: the embedded UC_Fbfx control shows it when the row is titled "其他", and otherwise the
 * grid's columns and rows are rebuilt from the XML. InitUI_Other must run before any of this,
 * because it builds the list's table, stores the document and selects the root node, and that
 * selection triggers the first load. Both the tree list and the grid cancel every editor, so the
 * user cannot edit them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;

using System.Xml;
using System.IO;
using Bid.Common.Helper;

using Bid.Bidder.Data;
using Bid.Bidder.FileHelper;

namespace Bid.Bidder.UC
{
	public class UC_OtherProjects : UC_Base
	{
		private System.ComponentModel.IContainer components;

		private TreeView tv;
		private Panel panel;
		private LabelControl lbTitle;
		private Panel panelTitle;
		private GridControl grid;
		private GridView gridView1;
		private GridColumn colGCLQDBH;
		private GridColumn colGCLQDDLMC;
		private RepositoryItemTextEdit gridLookDw;
		private GridColumn colGCLQDGCLMC;
		private GridColumn colXuHao;
		private GridColumn colGCLQDGGXH;
		private GridColumn colGCLQDJLDWMC;
		private GridColumn colGCLSLValue;
		private GridColumn colGCLQDDJ;
		private ContextMenu cmRoot;
		private MenuItem miInsertList;
		private MenuItem miDeleteList;
		private ContextMenu cmItem;
		private MenuItem miInsertItem;
		private MenuItem miDeleteItem;
		private SplitterControl Splitter;
		private SplitterControl splitterControl1;
		private RepositoryItemTextEdit seETLZJE;
		private RepositoryItemTextEdit seYAZJ;
		private ImageList iList;
		private TreeList treeListCost;
		private TreeListColumn COL_ID;
		private TreeListColumn COL_CODE;
		private TreeListColumn COL_NAME;
		private RepositoryItemSpinEdit seQTFY;
        private GridColumn colSshby;
        private GridColumn colSmhby;
        private GridColumn colCuser;
        private GridColumn colDDate;
        private GridColumn colTUPE;
        private GridColumn colEwm;
		private UC_Fbfx ucFbfx1;
		/// <summary>
		/// Document passed to InitUI_Other; every child lookup and the UC_Fbfx load read from it.
		/// </summary>
		private XmlDocument xmlDocument;
        private DataTable table = new DataTable();
        /// <summary>
        /// Passed to LoadItemContent, which only clears it; the grid is then bound to a table that
        /// LoadItemContent builds itself.
        /// </summary>
        private DataTable tableOtherItemCost = new DataTable();
        /// <summary>
        /// Stays false until InitUI_Other runs, so selection changes before that do not rebuild the
        /// list.
        /// </summary>
        private bool bCanSelected;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            TreeNode treeNode1 = new TreeNode("其他工程项目");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_OtherProjects));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.seETLZJE = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.seYAZJ = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tv = new System.Windows.Forms.TreeView();
            this.iList = new System.Windows.Forms.ImageList();
            this.panel = new System.Windows.Forms.Panel();
            this.treeListCost = new DevExpress.XtraTreeList.TreeList();
            this.COL_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.COL_NAME = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.COL_CODE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.seQTFY = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGCLQDBH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colXuHao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridLookDw = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colGCLSLValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGCLQDDJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGCLQDDLMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGCLQDGCLMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGCLQDGGXH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGCLQDJLDWMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCuser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEwm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSshby = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSmhby = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTUPE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbTitle = new DevExpress.XtraEditors.LabelControl();
            this.cmRoot = new System.Windows.Forms.ContextMenu();
            this.miInsertList = new System.Windows.Forms.MenuItem();
            this.miDeleteList = new System.Windows.Forms.MenuItem();
            this.cmItem = new System.Windows.Forms.ContextMenu();
            this.miInsertItem = new System.Windows.Forms.MenuItem();
            this.miDeleteItem = new System.Windows.Forms.MenuItem();
            this.Splitter = new DevExpress.XtraEditors.SplitterControl();
            this.ucFbfx1 = new Bid.Bidder.UC.UC_Fbfx();
            ((System.ComponentModel.ISupportInitialize)(this.seETLZJE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seYAZJ)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seQTFY)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookDw)).BeginInit();
            this.SuspendLayout();
            // 
            // seETLZJE
            // 
            this.seETLZJE.AutoHeight = false;
            this.seETLZJE.Name = "seETLZJE";
            // 
            // seYAZJ
            // 
            this.seYAZJ.AutoHeight = false;
            this.seYAZJ.Name = "seYAZJ";
            // 
            // tv
            // 
            this.tv.Dock = System.Windows.Forms.DockStyle.Left;
            this.tv.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv.HideSelection = false;
            this.tv.ImageIndex = 0;
            this.tv.ImageList = this.iList;
            this.tv.Location = new System.Drawing.Point(0, 0);
            this.tv.Name = "tv";
            treeNode1.Name = "Node0";
            treeNode1.Text = "其他工程项目";
            this.tv.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tv.SelectedImageIndex = 0;
            this.tv.Size = new System.Drawing.Size(192, 614);
            this.tv.TabIndex = 5;
            // draw the different select color
            this.tv.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvUnitProject_DrawNode);
            this.tv.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tv1_BeforeSelect);
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
            // 
            // iList
            // 
            this.iList.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.iList.TransparentColor = System.Drawing.Color.Transparent;
            this.iList.Images.SetKeyName(0, "");
            this.iList.Images.SetKeyName(1, "");
            // 
            // panel
            // 
            this.panel.Controls.Add(this.treeListCost);
            this.panel.Controls.Add(this.splitterControl1);
            this.panel.Controls.Add(this.panelTitle);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(192, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(608, 614);
            this.panel.TabIndex = 6;
            // 
            // treeListCost
            // 
            this.treeListCost.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.COL_ID,
            this.COL_NAME,
            this.COL_CODE});
            this.treeListCost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListCost.Location = new System.Drawing.Point(0, 0);
            this.treeListCost.Name = "treeListCost";
            this.treeListCost.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.seQTFY});
            this.treeListCost.Size = new System.Drawing.Size(608, 83);
            this.treeListCost.TabIndex = 8;
            this.treeListCost.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListCost_FocusedNodeChanged);
            this.treeListCost.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeListCost_CustomDrawNodeCell);
            this.treeListCost.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeListCost_ShowingEditor);
            // 
            // COL_ID
            // 
            this.COL_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.COL_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COL_ID.Caption = "序号";
            this.COL_ID.FieldName = "XuHao";
            this.COL_ID.Name = "COL_ID";
            this.COL_ID.OptionsColumn.AllowSort = false;
            this.COL_ID.Width = 66;
            // 
            // COL_NAME
            // 
            this.COL_NAME.AppearanceHeader.Options.UseTextOptions = true;
            this.COL_NAME.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COL_NAME.Caption = "名称";
            this.COL_NAME.FieldName = "NodeName";
            this.COL_NAME.Name = "COL_NAME";
            this.COL_NAME.OptionsColumn.AllowSort = false;
            this.COL_NAME.Visible = true;
            this.COL_NAME.VisibleIndex = 0;
            this.COL_NAME.Width = 202;
            // 
            // COL_CODE
            // 
            this.COL_CODE.AppearanceHeader.Options.UseTextOptions = true;
            this.COL_CODE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.COL_CODE.Caption = "编码";
            this.COL_CODE.FieldName = "NodeCode";
            this.COL_CODE.Name = "COL_CODE";
            this.COL_CODE.OptionsColumn.AllowSort = false;
            this.COL_CODE.Width = 103;
            // 
            // seQTFY
            // 
            this.seQTFY.AutoHeight = false;
            this.seQTFY.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.seQTFY.Name = "seQTFY";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl1.Location = new System.Drawing.Point(0, 83);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(608, 5);
            this.splitterControl1.TabIndex = 7;
            this.splitterControl1.TabStop = false;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.ucFbfx1);
            this.panelTitle.Controls.Add(this.grid);
            this.panelTitle.Controls.Add(this.lbTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelTitle.Location = new System.Drawing.Point(0, 88);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(608, 526);
            this.panelTitle.TabIndex = 6;
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 26);
            this.grid.MainView = this.gridView1;
            this.grid.Name = "grid";
            this.grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.gridLookDw});
            this.grid.Size = new System.Drawing.Size(608, 500);
            this.grid.TabIndex = 7;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGCLQDBH,
            this.colXuHao,
            this.colGCLQDDLMC,
            this.colGCLQDGCLMC,
            this.colGCLQDGGXH,
            this.colGCLQDJLDWMC,
            this.colGCLQDDJ,
            this.colGCLSLValue,
            this.colCuser,
            this.colDDate,
            this.colEwm,
            this.colSshby,
            this.colSmhby,
            this.colTUPE});
            this.gridView1.GridControl = this.grid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
            // 
            // colGCLQDBH
            // 
            this.colGCLQDBH.AppearanceHeader.Options.UseTextOptions = true;
            this.colGCLQDBH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGCLQDBH.Caption = "序号";
            this.colGCLQDBH.FieldName = "GCLQDBH";
            this.colGCLQDBH.Name = "colGCLQDBH";
            this.colGCLQDBH.OptionsColumn.AllowEdit = false;
            this.colGCLQDBH.Visible = true;
            this.colGCLQDBH.VisibleIndex = 0;
            this.colGCLQDBH.Width = 51;
            // 
            // colXuHao
            // 
            this.colXuHao.AppearanceHeader.Options.UseTextOptions = true;
            this.colXuHao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXuHao.Caption = "单位";
            this.colXuHao.ColumnEdit = this.gridLookDw;
            this.colXuHao.FieldName = "GCLQDBH";
            this.colXuHao.Name = "colXuHao";
            this.colXuHao.OptionsColumn.AllowEdit = false;
            this.colXuHao.Visible = true;
            this.colXuHao.VisibleIndex = 1;
            this.colXuHao.Width = 45;
            // 
            // gridLookDw
            // 
            this.gridLookDw.AutoHeight = false;
            this.gridLookDw.Name = "gridLookDw";
            // 
            // colGCLQDDLMC
            // 
            this.colGCLQDDLMC.AppearanceHeader.Options.UseTextOptions = true;
            this.colGCLQDDLMC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGCLQDDLMC.Caption = "单元名称";
            this.colGCLQDDLMC.FieldName = "GCLQDDLMC";
            this.colGCLQDDLMC.Name = "colGCLQDDLMC";
            this.colGCLQDDLMC.Visible = true;
            this.colGCLQDDLMC.VisibleIndex = 2;
            this.colGCLQDDLMC.Width = 164;
            // 
            // colGCLQDGCLMC
            // 
            this.colGCLQDGCLMC.AppearanceHeader.Options.UseTextOptions = true;
            this.colGCLQDGCLMC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGCLQDGCLMC.Caption = "工程量名称";
            this.colGCLQDGCLMC.FieldName = "GCLQDGCLMC";
            this.colGCLQDGCLMC.Name = "colGCLQDGCLMC";
            this.colGCLQDGCLMC.Width = 100;
            // 
            // colGCLQDGGXH
            // 
            this.colGCLQDGGXH.AppearanceHeader.Options.UseTextOptions = true;
            this.colGCLQDGGXH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGCLQDGGXH.Caption = "规格型号";
            this.colGCLQDGGXH.FieldName = "GCLQDGGXH";
            this.colGCLQDGGXH.Name = "colGCLQDGGXH";
            this.colGCLQDGGXH.Visible = true;
            this.colGCLQDGGXH.VisibleIndex = 3;
            // 
            // colGCLQDJLDWMC
            // 
            this.colGCLQDJLDWMC.AppearanceHeader.Options.UseTextOptions = true;
            this.colGCLQDJLDWMC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGCLQDJLDWMC.Caption = "计量单位";
            this.colGCLQDJLDWMC.DisplayFormat.FormatString = "p2";
            this.colGCLQDJLDWMC.FieldName = "GCLQDJLDWMC";
            this.colGCLQDJLDWMC.Name = "colGCLQDJLDWMC";
            this.colGCLQDJLDWMC.Visible = true;
            this.colGCLQDJLDWMC.VisibleIndex = 4;
            this.colGCLQDJLDWMC.Width = 49;
            // 
            // colGCLQDDJ
            // 
            this.colGCLQDDJ.AppearanceHeader.Options.UseTextOptions = true;
            this.colGCLQDDJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGCLQDDJ.Caption = "工程量";
            this.colGCLQDDJ.DisplayFormat.FormatString = "n2";
            this.colGCLQDDJ.FieldName = "GCLSLValue";
            this.colGCLQDDJ.Name = "colGCLQDDJ";
            this.colGCLQDDJ.Visible = true;
            this.colGCLQDDJ.VisibleIndex = 5;
            this.colGCLQDDJ.Width = 55;
            // 
            // colGCLSLValue
            // 
            this.colGCLSLValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colGCLSLValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGCLSLValue.Caption = "单价";
            this.colGCLSLValue.DisplayFormat.FormatString = "n2";
            this.colGCLSLValue.FieldName = "GCLQDDJ";
            this.colGCLSLValue.Name = "colGCLSLValue";
            this.colGCLSLValue.OptionsColumn.AllowEdit = false;
            this.colGCLSLValue.Visible = true;
            this.colGCLSLValue.VisibleIndex = 6;
            this.colGCLSLValue.Width = 56;
            // 
            // colCuser
            // 
            this.colCuser.Caption = "colCuser";
            this.colCuser.Name = "colCuser";
            this.colCuser.Visible = true;
            this.colCuser.VisibleIndex = 7;
            // 
            // colDDate
            // 
            this.colDDate.Caption = "colDDate";
            this.colDDate.Name = "colDDate";
            this.colDDate.Visible = true;
            this.colDDate.VisibleIndex = 8;
            // 
            // colEwm
            // 
            this.colEwm.Caption = "colEwm";
            this.colEwm.Name = "colEwm";
            this.colEwm.Visible = true;
            this.colEwm.VisibleIndex = 9;
            // 
            // colSshby
            // 
            this.colSshby.Caption = "colSshby";
            this.colSshby.Name = "colSshby";
            this.colSshby.Visible = true;
            this.colSshby.VisibleIndex = 10;
            // 
            // colSmhby
            // 
            this.colSmhby.Caption = "colSmhby";
            this.colSmhby.Name = "colSmhby";
            this.colSmhby.Visible = true;
            this.colSmhby.VisibleIndex = 11;
            // 
            // colTUPE
            // 
            this.colTUPE.Caption = "colTUPE";
            this.colTUPE.Name = "colTUPE";
            this.colTUPE.Visible = true;
            this.colTUPE.VisibleIndex = 12;
            // 
            // lbTitle
            // 
            this.lbTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(608, 26);
            this.lbTitle.TabIndex = 5;
            this.lbTitle.Text = "工程项目";
            // 
            // cmRoot
            // 
            this.cmRoot.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miInsertList,
            this.miDeleteList});
            this.cmRoot.Popup += new System.EventHandler(this.cmRoot_Popup);
            // 
            // miInsertList
            // 
            this.miInsertList.Index = 0;
            this.miInsertList.Text = "插入单元项目";
            // 
            // miDeleteList
            // 
            this.miDeleteList.Index = 1;
            this.miDeleteList.Text = "删除单元项目";
            // 
            // cmItem
            // 
            this.cmItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miInsertItem,
            this.miDeleteItem});
            // 
            // miInsertItem
            // 
            this.miInsertItem.Index = 0;
            this.miInsertItem.Text = "插入合同清单";
            // 
            // miDeleteItem
            // 
            this.miDeleteItem.Index = 1;
            this.miDeleteItem.Text = "删除合同清单";
            // 
            // Splitter
            // 
            this.Splitter.Location = new System.Drawing.Point(192, 0);
            this.Splitter.Name = "Splitter";
            this.Splitter.Size = new System.Drawing.Size(5, 614);
            this.Splitter.TabIndex = 7;
            this.Splitter.TabStop = false;
            // 
            // ucFbfx1
            // 
            this.ucFbfx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFbfx1.Location = new System.Drawing.Point(0, 26);
            this.ucFbfx1.Name = "ucFbfx1";
            this.ucFbfx1.Size = new System.Drawing.Size(608, 500);
            this.ucFbfx1.TabIndex = 8;
            // 
            // UC_OtherProjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Splitter);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.tv);
            this.Name = "UC_OtherProjects";
            this.Size = new System.Drawing.Size(800, 614);
            ((System.ComponentModel.ISupportInitialize)(this.seETLZJE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seYAZJ)).EndInit();
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seQTFY)).EndInit();
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookDw)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		public TreeView TvOther
		{
			get{ return tv; }
		}
		#endregion

		#region Constructors
		public UC_OtherProjects()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Methods
		public void InitUI_Other(System.Xml.XmlDocument pdxml)
		{
			table = new DataTable();
			table.Columns.Add(new DataColumn("COL_ID",typeof(string)));
			table.Columns.Add(new DataColumn("COL_PID",typeof(string)));
			table.Columns.Add(new DataColumn("NodeType",typeof(string)));
			table.Columns.Add(new DataColumn("NodeName",typeof(string)));
            table.Columns.Add(new DataColumn("Items", typeof(string)));
			
			bCanSelected = true;
			treeListCost.DataSource = table;

			// The document must be stored before the root is selected, because the selection below
			// raises AfterSelect, which calls BuildData and reads xmlDocument.
			xmlDocument = pdxml;
			tv.Nodes[0].Expand();
			// If the root has children, BeforeSelect redirects this selection to the first child.
			tv.SelectedNode = tv.Nodes[0];
			ShowUnitProjectContent(false);
        }
		
		public void UI_Clear()
		{
			ConvertType.prepareNode(tv.Nodes, 0);
			
			table.Clear();
			tableOtherItemCost.Clear();
			// An empty XML string hides every grid column and leaves the grid with no data source.
			LoadItemContent(gridView1,tableOtherItemCost,"");
		}
		

		// *ps 选择工程项目
		private void tv_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if(e.Node == null) return;
			BuildData();
			treeListCost.ExpandAll(); //展开TreeList
			
		}

		private void cmRoot_Popup(object sender, System.EventArgs e)
		{
			if(tv.SelectedNode == null) return;
			// The insert and delete list items are shown only when the selected node's text does
			// not contain "单元项目".
			bool bVisible =  tv.SelectedNode.Text.IndexOf("单元项目") == -1;
			miInsertList.Visible = bVisible;
			miDeleteList.Visible = bVisible;
		}

		private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
		{
			// Cancelling here for every cell keeps the grid read-only.
			e.Cancel = true;
		}

		private void tv1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Setting SelectedNode raises BeforeSelect again, so selection keeps moving down first
			// children until it reaches a node with no children. For example, clicking root → A →
			// A1 ends with A1 selected.
			if(e.Node.Nodes.Count > 0)
			{
				e.Node.Expand();
				e.Cancel = true;
				tv.SelectedNode = e.Node.Nodes[0];
			}
		}

		/// <summary>
		/// For a SingleNode this returns its own Code; for a UnitNode it returns its ParentCode.
		/// For example, a unit with Code "U1" under "S1" gives "S1".
		/// </summary>
		private string NodeID
		{
			get
			{
				if(tv.SelectedNode != null)
				{
                    if (((BidderPrjDataNode)tv.SelectedNode.Tag).NodeType == BidderPrjDataType.SingleNode)
					{
                        return ((BidderPrjDataNode)tv.SelectedNode.Tag).Code;
					}
                    else if (((BidderPrjDataNode)tv.SelectedNode.Tag).NodeType == BidderPrjDataType.UnitNode)
					{
                        return ((BidderPrjDataNode)tv.SelectedNode.Tag).ParentCode;
					}
					else return "";
				}
				return "";
			}
		}

		/// <summary>
		/// Paired with NodeID: it returns the unit's own Code for a UnitNode and "" in every other
		/// case. The unit in the NodeID example therefore yields ("S1", "U1").
		/// </summary>
		private string UnitNode
		{
			get
			{
				if(tv.SelectedNode != null)
				{ 
                    if (((BidderPrjDataNode)tv.SelectedNode.Tag).NodeType == BidderPrjDataType.SingleNode)
					{
						return "";
					}
                    else if (((BidderPrjDataNode)tv.SelectedNode.Tag).NodeType == BidderPrjDataType.UnitNode)
					{
                        return ((BidderPrjDataNode)tv.SelectedNode.Tag).Code;
					}
					else return "";
				}
				return "";
			}
		}

		// ----------------| build UI |-----------------
		protected override void BuildData()
		{
			// Skips rebuilding until InitUI_Other has set the flag.
			if(bCanSelected == false) return;

			table.Clear();
			if(tv.SelectedNode != null)
			{
				DataSourceUnitProject_List(NodeID, UnitNode);
			}
		}
		
		//--[加载子节点信息]
		public void DataSourceUnitProject_List(string dCode,string dCode2)
		{
			XmlDocument Doc = new XmlDocument();
			Doc.XmlResolver = null;
			// With the resolver set to null, the parser does not fetch external DTDs or entities
			// while loading the returned XML text.
			Doc.LoadXml(BidderFileOpr.GetChildNode(xmlDocument,dCode, dCode2, "", EnumClass.TVDataType.OtherItem));

			XmlElement root = Doc.DocumentElement;
			XmlNodeList xnlist = root.ChildNodes;
			
			int i = 0;
			int k = 0;
			// Each top-level element becomes a row with ID i. The children of a _List element get
			// IDs "i.k" and store i in COL_PID. k is not reset, so a second list at i=3 that
			// follows a two-child list at i=1 numbers its children 3.3, 3.4.
			foreach(XmlElement xeNode in xnlist)
			{
				// 加载节点
				i += 1;
				DataRow drNode = table.NewRow();
				drNode["COL_ID"] = i.ToString();	// ID
				drNode["NodeType"] = "";				// NodeType
				drNode["NodeName"] = xeNode.Name.ToString();
                drNode["Items"] = xeNode.OuterXml;      // content
				table.Rows.Add(drNode);
			
				// 加载费用信息
				if(xeNode.Name.ToString() == ConstData.NodeType._List)
				{
					foreach(XmlElement xn in xeNode.ChildNodes)
					{
						k += 1;
						DataRow dr = table.NewRow();
						dr["COL_ID"] = i.ToString() + "." + k.ToString();	// ID
						dr["COL_PID"] = i.ToString();		// parent's ID
						dr["NodeType"] = "";				// NodeType
						dr["NodeName"] = xn.Name.ToString();// NodeName
                        dr["Items"] = xn.OuterXml; // content
						table.Rows.Add(dr);
					}
				}
			}
		}
		
		
		// 加载内容
		private void LoadItemContent(GridView gv,DataTable dt,string strXmlDoc)
		{
			DataSet ds = new DataSet();
			// 清空原来的数据
			dt.Clear();
			// This only clears the local parameter. The caller's table keeps its reference and is
			// merely emptied.
			dt = null;

			// 清空网格数据
			for( int i = gv.Columns.Count - 1 ; i >= 0; i -- )
			{
				gv.Columns[i].Visible = false;
			}

			if(strXmlDoc == "")
			{
				gv.GridControl.DataSource = dt;
				return;
			}

			// 加载节点
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(strXmlDoc);

			XmlElement rootS = xmlDoc.DocumentElement;
			System.IO.StringReader srt = new System.IO.StringReader(xmlDoc.InnerXml);
			XmlTextReader xtc = new XmlTextReader(srt);
			xtc.XmlResolver = null;

			// A root with no child rows leaves the grid without a data source.
			if (rootS.HasChildNodes == false)
			{
				gv.GridControl.DataSource = dt;
				return;
			}

			// The first row element alone sets the schema. Its child elements are mapped in order
			// onto the view's existing columns, whose captions and field names are overwritten, so
			// at most the view's fourteen columns can be filled.
			dt = new DataTable(rootS.FirstChild.Name.ToString());
			int iCol = 0;
			foreach(XmlElement xe in rootS.FirstChild.ChildNodes)
			{
				gv.Columns[iCol].Caption = xe.Name.ToString();
				gv.Columns[iCol].FieldName= xe.Name.ToString();
                gv.Columns[iCol].Visible = true;
				DataColumn newColumn = new DataColumn(xe.Name.ToString(), typeof (string));
				dt.Columns.Add(newColumn);
				iCol ++;
			}
			ds.Tables.Add(dt);
			// Reads the whole document into the DataSet, and the rows go to the table named after
			// the row element.
			ds.ReadXml(xtc, XmlReadMode.ReadSchema);

			gv.GridControl.DataSource = dt;
		}

		// 显示工程项目相应的界面
		private void treeListCost_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if(e.Node != null)
			{
                DataRowView drv = (DataRowView)treeListCost.GetDataRecordByNode(e.Node);
                // Focusing a _List row hides the lower panel instead of showing content.
                if (drv["NodeName"].ToString() == ConstData.NodeType._List)
				{
					ShowUnitProjectContent(false);
					return;
				}

                lbTitle.Text = drv["NodeName"].ToString();
                // A row titled "其他" is shown by UC_Fbfx, given the whole document and the row's
                // XML. Every other title goes through the rebuilt grid.
                if (lbTitle.Text == "其他")
                {
                    grid.Visible = false;
                    ucFbfx1.Visible = true;
                    ucFbfx1.LoadDlbj(xmlDocument, drv["Items"].ToString());
                }
                else
                {
                    ucFbfx1.Visible = false;
                    grid.Visible = true;
                    LoadItemContent(gridView1, tableOtherItemCost, drv["Items"].ToString());
                }
                ShowUnitProjectContent(true);
            }
		}

		private void ShowUnitProjectContent(bool bShow)
		{
			splitterControl1.Visible = bShow;
			panelTitle.Visible = bShow;
		}

		private void treeListCost_ShowingEditor(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
		}

		private void treeListCost_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			if (e.Node.Selected)
			{
				// Selected cells are drawn with a blue background and white text.
				e.Appearance.BackColor = Color.FromArgb(0, 153, 204);
				e.Appearance.ForeColor = Color.White;
			}
		}

		private void tvUnitProject_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			Color foreColor;
			Color backColor;
			if ((e.State & TreeNodeStates.Selected) != 0)
			{
				foreColor = Color.White;
				backColor = Color.FromArgb(51, 153, 255);
			}
			else if ((e.State & TreeNodeStates.Hot) != 0)
			{
				foreColor = Color.Lime;
				backColor = Color.Gray;
			}
			else
			{
				foreColor = tv.ForeColor;
				backColor = tv.BackColor;
			}
			// The fill runs from the node's left edge to the tree's right edge, so the highlight
			// spans the whole row. The text is then drawn 3 pixels below the top of the bounds.
			e.Graphics.FillRectangle(new SolidBrush(backColor), new Rectangle(e.Bounds.Location, new Size(tv.Width - e.Bounds.X, e.Bounds.Height)));
			e.Graphics.DrawString(e.Node.Text, tv.Font, new SolidBrush(foreColor), e.Bounds.X, e.Bounds.Y + 3);
		}
		#endregion
	}
}
