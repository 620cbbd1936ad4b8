/*
 * Displays read-only bill data that comes from XML, with a directory tree on the left and a bill
 * tree list in the centre. Selecting a tree node loads that node's data file, and BuildData turns
 * each 清单项目 element into a row of dtBill through AddBillRow. Focusing a bill row splits the XML
 * fragments stored in that row and hands them to Element2Data, which fills the feature,
 * work-content, 定额 and 工料机 grids. Focusing a 工料机 row does the same for the 二次分析 grid. LoadDlbj
 * fills the same table from an XML string while the tree panel is hidden. InitUI_Bill has to run
 * first, because isInited stops BuildData until it does, and every ShowingEditor handler cancels
 * editing.
 */
namespace Bid.Bidder.UC
{
    /// <summary>
    /// The public grid and tree fields are exposed so that derived or hosting code can reach them,
    /// and the dtDataNode tables are the ones passed to Element2Data for each detail grid.
    /// </summary>
    public class UC_Fbfx : UC_Base
    {
        /// <summary> 组件声明 </summary>
        private System.ComponentModel.IContainer components;
        /// <summary> 背景控件 </summary>
        public DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary> tab控件 </summary>
        public DevExpress.XtraTab.XtraTabControl tcBill;
        /// <summary> tab控件 </summary>
        private DevExpress.XtraTab.XtraTabPage tpBill;
        /// <summary> 目录树树控件 </summary>
        public System.Windows.Forms.TreeView tvBill;
        /// <summary> 组件声明 </summary>
        private System.Windows.Forms.MenuItem menuItem1;
        /// <summary> 组件声明 </summary>
        private System.Windows.Forms.MenuItem menuItem2;
        /// <summary> 组件声明 </summary>
        private System.Windows.Forms.MenuItem menuItem3;
        /// <summary> 组件声明 </summary>
        private System.Windows.Forms.MenuItem menuItem4;
        /// <summary> 组件声明 </summary>
        private System.Windows.Forms.MenuItem menuItem5;
        /// <summary> 组件声明 </summary>
        private System.Windows.Forms.MenuItem menuItem6;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        /// <summary> 背景控件 </summary>
        public System.Windows.Forms.Panel pnlButtom;
        /// <summary> 目录树控件 </summary>
        public DevExpress.XtraTreeList.TreeList tlBill;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        /// <summary> 目录树控件 </summary>
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcAmount;
        /// <summary> 目录树控件 </summary>
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcPrice;
        /// <summary> 目录树控件 </summary>
        public DevExpress.XtraTreeList.Columns.TreeListColumn tlcTotal;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        /// <summary> 组件声明 </summary>
        private System.Windows.Forms.ContextMenu contextMenu1;
        /// <summary> 组件声明 </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        /// <summary> 组件声明 </summary>
        public DevExpress.XtraEditors.GroupControl gcTzNr;
        /// <summary> 组件声明 </summary>
        public DevExpress.XtraEditors.PanelControl panelControl2;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        /// <summary> 背景控件 </summary>
        public System.Windows.Forms.Panel pnlGLJ;
        /// <summary> 属性项控件 </summary>
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// This tab page holds gcGLJ, which fills the remaining space, and gcECFX, which is docked
        /// right behind splitterControl3; gvGLJ_FocusedRowChanged shows or hides that right-hand
        /// pair.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageGLJ;
        /// <summary> 网格控件 </summary>
        public DevExpress.XtraGrid.GridControl gcGLJ;
        /// <summary> 网格控件视图 </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView gvGLJ;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ1;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ2;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ3;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ4;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ5;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ6;
        /// <summary> 网格控件控制器 </summary>
        public DevExpress.XtraGrid.Columns.GridColumn colGLJRate;
        /// <summary> 属性项 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ8;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ9;
        /// <summary>
        /// This tab page holds gcDe alone, which is filled with the 定额 fragment of the focused bill
        /// row.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageDe;
        /// <summary> 网格控件 </summary>
        public DevExpress.XtraGrid.GridControl gcDe;
        /// <summary> 网格控件视图 </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView gvDe;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe1;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe2;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe3;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe4;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe5;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe6;
        /// <summary> 网格控件控制器 </summary>
        public DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe8;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe9;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ10;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ11;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ12;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ13;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ14;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGLJ15;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe10;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe11;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe12;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe13;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe14;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe15;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe16;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe17;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDe18;
        /// <summary> 网格控件 </summary>
        public DevExpress.XtraGrid.GridControl gcGZNR;
        /// <summary> 网格控件视图 </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView gvGZNR;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGZNR1;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGZNR2;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGZNR3;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGZNR4;
        /// <summary> 属性项 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colGZNR5;
        /// <summary> 网格控件 </summary>
        public DevExpress.XtraGrid.GridControl gcXMTZ;
        /// <summary> 网格控件视图 </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView gvXMTZ;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colXMTZ1;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colXMTZ2;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colXMTZ3;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colXMTZ4;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colXMTZ5;
        /// <summary> 目录树控件 </summary>
        public DevExpress.XtraTreeList.TreeList tlZJCS;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        /// <summary> 目录树控件 </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        /// <summary> 组件声明 </summary>
        private DevExpress.XtraEditors.SplitterControl splitterControl3;
        /// <summary> 网格控件 </summary>
        public DevExpress.XtraGrid.GridControl gcECFX;
        /// <summary> 网格控件视图 </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView gvECFX;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX1;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX2;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX3;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX4;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX5;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX6;
        /// <summary> 属性项 </summary>
        public DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX8;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX9;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX10;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX11;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX12;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX13;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX14;
        /// <summary> 网格控件控制器 </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colECFX15;
        /// <summary> log4net日志类实例 </summary>
        public static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(UC_Fbfx));
        /// <summary> xml文档 </summary>
        protected System.Xml.XmlDocument m_pdxml;
        /// <summary> 清单数据表 </summary>
        private System.Data.DataTable dtBill;
        /// <summary> 其他元素构成的dataTable </summary>
        public System.Data.DataTable dtDataNodeGLJ;
        /// <summary> 其他元素构成的dataTable </summary>
        public System.Data.DataTable dtDataNodeDe;
        /// <summary> 其他元素构成的dataTable </summary>
        public System.Data.DataTable dtDataNodeXMTZ;
        /// <summary> 其他元素构成的dataTable </summary>
        public System.Data.DataTable dtDataNodeGZNR;
        /// <summary> 其他元素构成的dataTable </summary>
        public System.Data.DataTable dtDataNodeECFX;
        /// <summary>
        /// 标志
        /// </summary>
        private bool isInited;
        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns only the components that were created with it, here imageList1
            // and persistentRepository1; child controls are released by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Fbfx));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tvBill = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tcBill = new DevExpress.XtraTab.XtraTabControl();
            this.tpBill = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tlZJCS = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.tlBill = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAmount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTotal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.gcTzNr = new DevExpress.XtraEditors.GroupControl();
            this.gcGZNR = new DevExpress.XtraGrid.GridControl();
            this.gvGZNR = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGZNR1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGZNR2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGZNR3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGZNR4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGZNR5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcXMTZ = new DevExpress.XtraGrid.GridControl();
            this.gvXMTZ = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colXMTZ1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colXMTZ2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colXMTZ3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colXMTZ4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colXMTZ5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.pnlGLJ = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGLJ = new System.Windows.Forms.TabPage();
            this.gcGLJ = new DevExpress.XtraGrid.GridControl();
            this.gvGLJ = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGLJ1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGLJ15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitterControl3 = new DevExpress.XtraEditors.SplitterControl();
            this.gcECFX = new DevExpress.XtraGrid.GridControl();
            this.gvECFX = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colECFX1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colECFX15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageDe = new System.Windows.Forms.TabPage();
            this.gcDe = new DevExpress.XtraGrid.GridControl();
            this.gvDe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDe1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDe18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcBill)).BeginInit();
            this.tcBill.SuspendLayout();
            this.tpBill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlZJCS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTzNr)).BeginInit();
            this.gcTzNr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGZNR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGZNR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcXMTZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvXMTZ)).BeginInit();
            this.pnlButtom.SuspendLayout();
            this.pnlGLJ.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageGLJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGLJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGLJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcECFX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvECFX)).BeginInit();
            this.tabPageDe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDe)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tvBill);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(215, 614);
            this.panelControl1.TabIndex = 5;
            // 
            // tvBill
            // 
            this.tvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvBill.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvBill.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvBill.HideSelection = false;
            this.tvBill.ImageIndex = 0;
            this.tvBill.ImageList = this.imageList1;
            this.tvBill.Location = new System.Drawing.Point(2, 2);
            this.tvBill.Name = "tvBill";
            this.tvBill.SelectedImageIndex = 0;
            this.tvBill.Size = new System.Drawing.Size(211, 610);
            this.tvBill.TabIndex = 4;
            this.tvBill.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvBill_DrawNode);
            this.tvBill.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvBill_BeforeSelect);
            this.tvBill.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvBill_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) });
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.bmp");
            this.imageList1.Images.SetKeyName(1, "bill.bmp");
            // 
            // tcBill
            // 
            this.tcBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcBill.Location = new System.Drawing.Point(215, 0);
            this.tcBill.Name = "tcBill";
            this.tcBill.SelectedTabPage = this.tpBill;
            this.tcBill.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.tcBill.Size = new System.Drawing.Size(1004, 614);
            this.tcBill.TabIndex = 6;
            this.tcBill.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpBill});
            // 
            // tpBill
            // 
            this.tpBill.Controls.Add(this.panelControl2);
            this.tpBill.Controls.Add(this.splitterControl2);
            this.tpBill.Controls.Add(this.pnlButtom);
            this.tpBill.Name = "tpBill";
            this.tpBill.Size = new System.Drawing.Size(998, 608);
            this.tpBill.Text = "分部分项工程量清单";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.tlZJCS);
            this.panelControl2.Controls.Add(this.tlBill);
            this.panelControl2.Controls.Add(this.splitterControl1);
            this.panelControl2.Controls.Add(this.gcTzNr);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(998, 417);
            this.panelControl2.TabIndex = 21;
            // 
            // tlZJCS
            // 
            this.tlZJCS.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn8,
            this.treeListColumn9,
            this.treeListColumn10,
            this.treeListColumn11,
            this.treeListColumn12,
            this.treeListColumn13,
            this.treeListColumn14,
            this.treeListColumn15,
            this.treeListColumn16});
            this.tlZJCS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlZJCS.ExternalRepository = this.persistentRepository1;
            this.tlZJCS.KeyFieldName = "GUID";
            this.tlZJCS.Location = new System.Drawing.Point(2, 2);
            this.tlZJCS.Name = "tlZJCS";
            this.tlZJCS.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit2});
            this.tlZJCS.Size = new System.Drawing.Size(746, 413);
            this.tlZJCS.TabIndex = 21;
            this.tlZJCS.Visible = false;
            this.tlZJCS.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.tlZJCS_ShowingEditor);
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn8.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn8.Caption = "编号";
            this.treeListColumn8.FieldName = "ZJID";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.OptionsColumn.AllowSort = false;
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 0;
            this.treeListColumn8.Width = 53;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.Caption = "类型";
            this.treeListColumn9.FieldName = "LOCTYPE";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 1;
            this.treeListColumn9.Width = 101;
            // 
            // treeListColumn10
            // 
            this.treeListColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn10.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn10.Caption = "项目名称";
            this.treeListColumn10.FieldName = "LOCTEXT";
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn10.OptionsColumn.AllowSort = false;
            this.treeListColumn10.Visible = true;
            this.treeListColumn10.VisibleIndex = 2;
            this.treeListColumn10.Width = 136;
            // 
            // treeListColumn11
            // 
            this.treeListColumn11.Caption = "负值";
            this.treeListColumn11.FieldName = "NEGATIVE";
            this.treeListColumn11.Name = "NEGATIVE";
            this.treeListColumn11.Visible = true;
            this.treeListColumn11.VisibleIndex = 3;
            this.treeListColumn11.Width = 72;
            // 
            // treeListColumn12
            // 
            this.treeListColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn12.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn12.Caption = "单位";
            this.treeListColumn12.FieldName = "UNITTYPE";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn12.OptionsColumn.AllowSort = false;
            this.treeListColumn12.Visible = true;
            this.treeListColumn12.VisibleIndex = 4;
            this.treeListColumn12.Width = 181;
            // 
            // treeListColumn13
            // 
            this.treeListColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn13.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn13.Caption = "调整单价";
            this.treeListColumn13.FieldName = "ADJUSTPRICE";
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn13.OptionsColumn.AllowSort = false;
            this.treeListColumn13.Visible = true;
            this.treeListColumn13.VisibleIndex = 5;
            this.treeListColumn13.Width = 57;
            // 
            // treeListColumn14
            // 
            this.treeListColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn14.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn14.Caption = "金额";
            this.treeListColumn14.FieldName = "PRICE";
            this.treeListColumn14.Name = "treeListColumn14";
            this.treeListColumn14.OptionsColumn.AllowSort = false;
            this.treeListColumn14.Visible = true;
            this.treeListColumn14.VisibleIndex = 6;
            this.treeListColumn14.Width = 57;
            // 
            // treeListColumn15
            // 
            this.treeListColumn15.Caption = "名称";
            this.treeListColumn15.FieldName = "NAME";
            this.treeListColumn15.Name = "treeListColumn15";
            this.treeListColumn15.Visible = true;
            this.treeListColumn15.VisibleIndex = 7;
            this.treeListColumn15.Width = 71;
            // 
            // treeListColumn16
            // 
            this.treeListColumn16.Caption = "备注";
            this.treeListColumn16.FieldName = "REMARK";
            this.treeListColumn16.Name = "treeListColumn16";
            this.treeListColumn16.Visible = true;
            this.treeListColumn16.VisibleIndex = 8;
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2,
            this.repositoryItemButtonEdit3,
            this.repositoryItemSpinEdit1,
            this.repositoryItemImageComboBox1});
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            // 
            // repositoryItemButtonEdit3
            // 
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("分部", "0", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("清单项", "1", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("定额项", "2", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("人工项", "3", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("材料项", "4", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("机械项", "5", -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, global::System.String.Empty, null, null, true)});
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // tlBill
            // 
            this.tlBill.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.tlcAmount,
            this.tlcPrice,
            this.tlcTotal,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7});
            this.tlBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlBill.Location = new System.Drawing.Point(2, 2);
            this.tlBill.Name = "tlBill";
            this.tlBill.ParentFieldName = "PARENTID";
            this.tlBill.PreviewFieldName = "MEMO";
            this.tlBill.PreviewLineCount = 2;
            this.tlBill.Size = new System.Drawing.Size(746, 413);
            this.tlBill.TabIndex = 18;
            this.tlBill.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlBill_FocusedNodeChanged);
            this.tlBill.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlBill_CustomDrawNodeCell);
            this.tlBill.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.tlBill_ShowingEditor);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn1.Caption = "序号";
            this.treeListColumn1.FieldName = "ZJID";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 100;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.Caption = "项目类型";
            this.treeListColumn2.FieldName = "LOCTYPE";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 120;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn3.Caption = "项目编码名称";
            this.treeListColumn3.FieldName = "LOCTEXT";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            this.treeListColumn3.Width = 200;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn4.Caption = "是否负值";
            this.treeListColumn4.FieldName = "NEGATIVE";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowSort = false;
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            this.treeListColumn4.Width = 65;
            // 
            // tlcAmount
            // 
            this.tlcAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcAmount.Caption = "工程量";
            this.tlcAmount.FieldName = "QUANTITY";
            this.tlcAmount.Name = "tlcAmount";
            this.tlcAmount.OptionsColumn.AllowSort = false;
            this.tlcAmount.Visible = true;
            this.tlcAmount.VisibleIndex = 4;
            this.tlcAmount.Width = 100;
            // 
            // tlcPrice
            // 
            this.tlcPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcPrice.Caption = "综合单价";
            this.tlcPrice.FieldName = "UNITPRICE";
            this.tlcPrice.Name = "tlcPrice";
            this.tlcPrice.OptionsColumn.AllowSort = false;
            this.tlcPrice.Visible = true;
            this.tlcPrice.VisibleIndex = 5;
            this.tlcPrice.Width = 100;
            // 
            // tlcTotal
            // 
            this.tlcTotal.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcTotal.Caption = "合价";
            this.tlcTotal.FieldName = "PRICE";
            this.tlcTotal.Name = "tlcTotal";
            this.tlcTotal.OptionsColumn.AllowSort = false;
            this.tlcTotal.Visible = true;
            this.tlcTotal.VisibleIndex = 6;
            this.tlcTotal.Width = 100;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn5.Caption = "计量单位";
            this.treeListColumn5.FieldName = "BASEUNIT";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowSort = false;
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 7;
            this.treeListColumn5.Width = 120;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn6.Caption = "工作内容明细";
            this.treeListColumn6.FieldName = "NAME";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowSort = false;
            this.treeListColumn6.Width = 120;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.Caption = "附注";
            this.treeListColumn7.FieldName = "MEMO";
            this.treeListColumn7.Name = "treeListColumn7";
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterControl1.Location = new System.Drawing.Point(748, 2);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 413);
            this.splitterControl1.TabIndex = 20;
            this.splitterControl1.TabStop = false;
            // 
            // gcTzNr
            // 
            this.gcTzNr.Controls.Add(this.gcGZNR);
            this.gcTzNr.Controls.Add(this.gcXMTZ);
            this.gcTzNr.Dock = System.Windows.Forms.DockStyle.Right;
            this.gcTzNr.Location = new System.Drawing.Point(753, 2);
            this.gcTzNr.Name = "gcTzNr";
            this.gcTzNr.Size = new System.Drawing.Size(243, 413);
            this.gcTzNr.TabIndex = 19;
            this.gcTzNr.Text = "项目特征及工作内容";
            this.gcTzNr.Visible = false;
            // 
            // gcGZNR
            // 
            this.gcGZNR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGZNR.ExternalRepository = this.persistentRepository1;
            this.gcGZNR.Location = new System.Drawing.Point(2, 197);
            this.gcGZNR.MainView = this.gvGZNR;
            this.gcGZNR.Name = "gcGZNR";
            this.gcGZNR.Size = new System.Drawing.Size(239, 214);
            this.gcGZNR.TabIndex = 4;
            this.gcGZNR.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGZNR});
            // 
            // gvGZNR
            // 
            this.gvGZNR.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.gvGZNR.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gvGZNR.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvGZNR.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvGZNR.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gvGZNR.Appearance.OddRow.Options.UseForeColor = true;
            this.gvGZNR.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGZNR1,
            this.colGZNR2,
            this.colGZNR3,
            this.colGZNR4,
            this.colGZNR5});
            this.gvGZNR.GridControl = this.gcGZNR;
            this.gvGZNR.Name = "gvGZNR";
            this.gvGZNR.OptionsCustomization.AllowFilter = false;
            this.gvGZNR.OptionsCustomization.AllowSort = false;
            this.gvGZNR.OptionsView.ShowDetailButtons = false;
            this.gvGZNR.OptionsView.ShowGroupPanel = false;
            this.gvGZNR.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvGZNR_ShowingEditor);
            // 
            // colGZNR1
            // 
            this.colGZNR1.AppearanceHeader.Options.UseTextOptions = true;
            this.colGZNR1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGZNR1.Caption = "行号";
            this.colGZNR1.FieldName = "ROWNO";
            this.colGZNR1.Name = "colGZNR1";
            this.colGZNR1.Visible = true;
            this.colGZNR1.VisibleIndex = 0;
            // 
            // colGZNR2
            // 
            this.colGZNR2.AppearanceHeader.Options.UseTextOptions = true;
            this.colGZNR2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGZNR2.Caption = "类别";
            this.colGZNR2.FieldName = "LOCTYPE";
            this.colGZNR2.Name = "colGZNR2";
            this.colGZNR2.Visible = true;
            this.colGZNR2.VisibleIndex = 1;
            // 
            // colGZNR3
            // 
            this.colGZNR3.AppearanceHeader.Options.UseTextOptions = true;
            this.colGZNR3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGZNR3.Caption = "内容";
            this.colGZNR3.FieldName = "LOCTEXT";
            this.colGZNR3.Name = "colGZNR3";
            this.colGZNR3.Visible = true;
            this.colGZNR3.VisibleIndex = 2;
            this.colGZNR3.Width = 120;
            // 
            // colGZNR4
            // 
            this.colGZNR4.AppearanceHeader.Options.UseTextOptions = true;
            this.colGZNR4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGZNR4.Caption = "编码";
            this.colGZNR4.FieldName = "CODE";
            this.colGZNR4.Name = "colGZNR4";
            this.colGZNR4.Visible = true;
            this.colGZNR4.VisibleIndex = 3;
            this.colGZNR4.Width = 90;
            // 
            // colGZNR5
            // 
            this.colGZNR5.AppearanceHeader.Options.UseTextOptions = true;
            this.colGZNR5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGZNR5.Caption = "负项";
            this.colGZNR5.FieldName = "NEGATIVE";
            this.colGZNR5.Name = "colGZNR5";
            this.colGZNR5.Visible = true;
            this.colGZNR5.VisibleIndex = 4;
            this.colGZNR5.Width = 65;
            // 
            // gcXMTZ
            // 
            this.gcXMTZ.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcXMTZ.ExternalRepository = this.persistentRepository1;
            this.gcXMTZ.Location = new System.Drawing.Point(2, 23);
            this.gcXMTZ.MainView = this.gvXMTZ;
            this.gcXMTZ.Name = "gcXMTZ";
            this.gcXMTZ.Size = new System.Drawing.Size(239, 174);
            this.gcXMTZ.TabIndex = 3;
            this.gcXMTZ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvXMTZ});
            // 
            // gvXMTZ
            // 
            this.gvXMTZ.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.gvXMTZ.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gvXMTZ.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvXMTZ.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvXMTZ.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gvXMTZ.Appearance.OddRow.Options.UseForeColor = true;
            this.gvXMTZ.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colXMTZ1,
            this.colXMTZ2,
            this.colXMTZ3,
            this.colXMTZ4,
            this.colXMTZ5});
            this.gvXMTZ.GridControl = this.gcXMTZ;
            this.gvXMTZ.Name = "gvXMTZ";
            this.gvXMTZ.OptionsCustomization.AllowFilter = false;
            this.gvXMTZ.OptionsCustomization.AllowSort = false;
            this.gvXMTZ.OptionsView.ShowDetailButtons = false;
            this.gvXMTZ.OptionsView.ShowGroupPanel = false;
            this.gvXMTZ.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvXMTZ_ShowingEditor);
            // 
            // colXMTZ1
            // 
            this.colXMTZ1.AppearanceHeader.Options.UseTextOptions = true;
            this.colXMTZ1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXMTZ1.Caption = "行号";
            this.colXMTZ1.FieldName = "ROWNO";
            this.colXMTZ1.Name = "colXMTZ1";
            this.colXMTZ1.Visible = true;
            this.colXMTZ1.VisibleIndex = 0;
            // 
            // colXMTZ2
            // 
            this.colXMTZ2.AppearanceHeader.Options.UseTextOptions = true;
            this.colXMTZ2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXMTZ2.Caption = "类别";
            this.colXMTZ2.FieldName = "LOCTYPE";
            this.colXMTZ2.Name = "colXMTZ2";
            this.colXMTZ2.Visible = true;
            this.colXMTZ2.VisibleIndex = 1;
            // 
            // colXMTZ3
            // 
            this.colXMTZ3.Caption = "说明";
            this.colXMTZ3.Name = "colXMTZ3";
            this.colXMTZ3.Visible = true;
            this.colXMTZ3.VisibleIndex = 2;
            // 
            // colXMTZ4
            // 
            this.colXMTZ4.Caption = "规格";
            this.colXMTZ4.Name = "规格";
            this.colXMTZ4.Visible = true;
            this.colXMTZ4.VisibleIndex = 3;
            // 
            // colXMTZ5
            // 
            this.colXMTZ5.Caption = "型号";
            this.colXMTZ5.Name = "型号";
            this.colXMTZ5.Visible = true;
            this.colXMTZ5.VisibleIndex = 4;
            // 
            // splitterControl2
            // 
            this.splitterControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterControl2.Location = new System.Drawing.Point(0, 417);
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new System.Drawing.Size(998, 5);
            this.splitterControl2.TabIndex = 22;
            this.splitterControl2.TabStop = false;
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.pnlGLJ);
            this.pnlButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtom.Location = new System.Drawing.Point(0, 422);
            this.pnlButtom.Name = "pnlButtom";
            this.pnlButtom.Size = new System.Drawing.Size(998, 186);
            this.pnlButtom.TabIndex = 16;
            // 
            // pnlGLJ
            // 
            this.pnlGLJ.Controls.Add(this.tabControl1);
            this.pnlGLJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGLJ.Location = new System.Drawing.Point(0, 0);
            this.pnlGLJ.Name = "pnlGLJ";
            this.pnlGLJ.Size = new System.Drawing.Size(998, 186);
            this.pnlGLJ.TabIndex = 18;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGLJ);
            this.tabControl1.Controls.Add(this.tabPageDe);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(998, 186);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPageGLJ
            // 
            this.tabPageGLJ.Controls.Add(this.gcGLJ);
            this.tabPageGLJ.Controls.Add(this.splitterControl3);
            this.tabPageGLJ.Controls.Add(this.gcECFX);
            this.tabPageGLJ.Location = new System.Drawing.Point(4, 22);
            this.tabPageGLJ.Name = "tabPageGLJ";
            this.tabPageGLJ.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGLJ.Size = new System.Drawing.Size(990, 160);
            this.tabPageGLJ.TabIndex = 0;
            this.tabPageGLJ.Text = "工料机";
            this.tabPageGLJ.UseVisualStyleBackColor = true;
            // 
            // gcGLJ
            // 
            this.gcGLJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGLJ.ExternalRepository = this.persistentRepository1;
            this.gcGLJ.Location = new System.Drawing.Point(3, 3);
            this.gcGLJ.MainView = this.gvGLJ;
            this.gcGLJ.Name = "gcGLJ";
            this.gcGLJ.Size = new System.Drawing.Size(575, 154);
            this.gcGLJ.TabIndex = 2;
            this.gcGLJ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGLJ});
            // 
            // gvGLJ
            // 
            this.gvGLJ.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.gvGLJ.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gvGLJ.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvGLJ.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvGLJ.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gvGLJ.Appearance.OddRow.Options.UseForeColor = true;
            this.gvGLJ.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGLJ1,
            this.colGLJ2,
            this.colGLJ3,
            this.colGLJ4,
            this.colGLJ5,
            this.colGLJ6,
            this.colGLJRate,
            this.colGLJ8,
            this.colGLJ9,
            this.colGLJ10,
            this.colGLJ11,
            this.colGLJ12,
            this.colGLJ13,
            this.colGLJ14,
            this.colGLJ15});
            this.gvGLJ.GridControl = this.gcGLJ;
            this.gvGLJ.Name = "gvGLJ";
            this.gvGLJ.OptionsCustomization.AllowFilter = false;
            this.gvGLJ.OptionsCustomization.AllowSort = false;
            this.gvGLJ.OptionsView.ShowDetailButtons = false;
            this.gvGLJ.OptionsView.ShowGroupPanel = false;
            this.gvGLJ.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvGLJ_ShowingEditor);
            this.gvGLJ.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvGLJ_FocusedRowChanged);
            // 
            // colGLJ1
            // 
            this.colGLJ1.AppearanceHeader.Options.UseTextOptions = true;
            this.colGLJ1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGLJ1.Caption = "行号";
            this.colGLJ1.FieldName = "ROWNO";
            this.colGLJ1.Name = "colGLJ1";
            this.colGLJ1.Visible = true;
            this.colGLJ1.VisibleIndex = 0;
            // 
            // colGLJ2
            // 
            this.colGLJ2.AppearanceHeader.Options.UseTextOptions = true;
            this.colGLJ2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGLJ2.Caption = "类别";
            this.colGLJ2.FieldName = "LOCTYPE";
            this.colGLJ2.Name = "colGLJ2";
            this.colGLJ2.Visible = true;
            this.colGLJ2.VisibleIndex = 1;
            // 
            // colGLJ3
            // 
            this.colGLJ3.AppearanceHeader.Options.UseTextOptions = true;
            this.colGLJ3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGLJ3.Caption = "内容";
            this.colGLJ3.FieldName = "LOCTEXT";
            this.colGLJ3.Name = "colGLJ3";
            this.colGLJ3.Visible = true;
            this.colGLJ3.VisibleIndex = 2;
            this.colGLJ3.Width = 120;
            // 
            // colGLJ4
            // 
            this.colGLJ4.AppearanceHeader.Options.UseTextOptions = true;
            this.colGLJ4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGLJ4.Caption = "编码";
            this.colGLJ4.FieldName = "CODE";
            this.colGLJ4.Name = "colGLJ4";
            this.colGLJ4.Visible = true;
            this.colGLJ4.VisibleIndex = 3;
            this.colGLJ4.Width = 90;
            // 
            // colGLJ5
            // 
            this.colGLJ5.AppearanceHeader.Options.UseTextOptions = true;
            this.colGLJ5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGLJ5.Caption = "负项";
            this.colGLJ5.FieldName = "NEGATIVE";
            this.colGLJ5.Name = "colGLJ5";
            this.colGLJ5.Visible = true;
            this.colGLJ5.VisibleIndex = 4;
            this.colGLJ5.Width = 65;
            // 
            // colGLJ6
            // 
            this.colGLJ6.AppearanceHeader.Options.UseTextOptions = true;
            this.colGLJ6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGLJ6.Caption = "数量";
            this.colGLJ6.FieldName = "QUANTITY";
            this.colGLJ6.Name = "colGLJ6";
            this.colGLJ6.Visible = true;
            this.colGLJ6.VisibleIndex = 5;
            // 
            // colGLJRate
            // 
            this.colGLJRate.AppearanceHeader.Options.UseTextOptions = true;
            this.colGLJRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGLJRate.Caption = "调整系数";
            this.colGLJRate.FieldName = "ADJUSTPRICE";
            this.colGLJRate.Name = "colGLJRate";
            this.colGLJRate.Visible = true;
            this.colGLJRate.VisibleIndex = 6;
            // 
            // colGLJ8
            // 
            this.colGLJ8.AppearanceHeader.Options.UseTextOptions = true;
            this.colGLJ8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGLJ8.Caption = "单价";
            this.colGLJ8.FieldName = "UNITPRICE";
            this.colGLJ8.Name = "colGLJ8";
            this.colGLJ8.Visible = true;
            this.colGLJ8.VisibleIndex = 7;
            // 
            // colGLJ9
            // 
            this.colGLJ9.AppearanceHeader.Options.UseTextOptions = true;
            this.colGLJ9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGLJ9.Caption = "合价";
            this.colGLJ9.FieldName = "PRICE";
            this.colGLJ9.Name = "colGLJ9";
            this.colGLJ9.Visible = true;
            this.colGLJ9.VisibleIndex = 8;
            // 
            // colGLJ10
            // 
            this.colGLJ10.Caption = "品牌";
            this.colGLJ10.Name = "品牌";
            this.colGLJ10.Visible = true;
            this.colGLJ10.VisibleIndex = 9;
            // 
            // colGLJ11
            // 
            this.colGLJ11.Caption = "产地";
            this.colGLJ11.Name = "产地";
            this.colGLJ11.Visible = true;
            this.colGLJ11.VisibleIndex = 10;
            // 
            // colGLJ12
            // 
            this.colGLJ12.Caption = "供应商";
            this.colGLJ12.Name = "供应商";
            this.colGLJ12.Visible = true;
            this.colGLJ12.VisibleIndex = 11;
            // 
            // colGLJ13
            // 
            this.colGLJ13.Caption = "暂估价";
            this.colGLJ13.Name = "暂估价";
            this.colGLJ13.Visible = true;
            this.colGLJ13.VisibleIndex = 12;
            // 
            // colGLJ14
            // 
            this.colGLJ14.Caption = "税率";
            this.colGLJ14.Name = "税率";
            this.colGLJ14.Visible = true;
            this.colGLJ14.VisibleIndex = 13;
            // 
            // colGLJ15
            // 
            this.colGLJ15.Caption = "说明";
            this.colGLJ15.Name = "说明";
            this.colGLJ15.Visible = true;
            this.colGLJ15.VisibleIndex = 14;
            // 
            // splitterControl3
            // 
            this.splitterControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterControl3.Location = new System.Drawing.Point(578, 3);
            this.splitterControl3.Name = "splitterControl3";
            this.splitterControl3.Size = new System.Drawing.Size(5, 154);
            this.splitterControl3.TabIndex = 4;
            this.splitterControl3.TabStop = false;
            // 
            // gcECFX
            // 
            this.gcECFX.Dock = System.Windows.Forms.DockStyle.Right;
            this.gcECFX.ExternalRepository = this.persistentRepository1;
            this.gcECFX.Location = new System.Drawing.Point(583, 3);
            this.gcECFX.MainView = this.gvECFX;
            this.gcECFX.Name = "gcECFX";
            this.gcECFX.Size = new System.Drawing.Size(404, 154);
            this.gcECFX.TabIndex = 3;
            this.gcECFX.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvECFX});
            // 
            // gvECFX
            // 
            this.gvECFX.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.gvECFX.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gvECFX.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvECFX.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvECFX.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gvECFX.Appearance.OddRow.Options.UseForeColor = true;
            this.gvECFX.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colECFX1,
            this.colECFX2,
            this.colECFX3,
            this.colECFX4,
            this.colECFX5,
            this.colECFX6,
            this.gridColumn35,
            this.colECFX8,
            this.colECFX9,
            this.colECFX10,
            this.colECFX11,
            this.colECFX12,
            this.colECFX13,
            this.colECFX14,
            this.colECFX15});
            this.gvECFX.GridControl = this.gcECFX;
            this.gvECFX.Name = "gvECFX";
            this.gvECFX.OptionsCustomization.AllowFilter = false;
            this.gvECFX.OptionsCustomization.AllowSort = false;
            this.gvECFX.OptionsView.ShowDetailButtons = false;
            this.gvECFX.OptionsView.ShowGroupPanel = false;
            // 
            // colECFX1
            // 
            this.colECFX1.AppearanceHeader.Options.UseTextOptions = true;
            this.colECFX1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colECFX1.Caption = "行号";
            this.colECFX1.FieldName = "ROWNO";
            this.colECFX1.Name = "colECFX1";
            this.colECFX1.Visible = true;
            this.colECFX1.VisibleIndex = 0;
            // 
            // colECFX2
            // 
            this.colECFX2.AppearanceHeader.Options.UseTextOptions = true;
            this.colECFX2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colECFX2.Caption = "类别";
            this.colECFX2.FieldName = "LOCTYPE";
            this.colECFX2.Name = "colECFX2";
            this.colECFX2.Visible = true;
            this.colECFX2.VisibleIndex = 1;
            // 
            // colECFX3
            // 
            this.colECFX3.AppearanceHeader.Options.UseTextOptions = true;
            this.colECFX3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colECFX3.Caption = "内容";
            this.colECFX3.FieldName = "LOCTEXT";
            this.colECFX3.Name = "colECFX3";
            this.colECFX3.Visible = true;
            this.colECFX3.VisibleIndex = 2;
            this.colECFX3.Width = 120;
            // 
            // colECFX4
            // 
            this.colECFX4.AppearanceHeader.Options.UseTextOptions = true;
            this.colECFX4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colECFX4.Caption = "编码";
            this.colECFX4.FieldName = "CODE";
            this.colECFX4.Name = "colECFX4";
            this.colECFX4.Visible = true;
            this.colECFX4.VisibleIndex = 3;
            this.colECFX4.Width = 90;
            // 
            // colECFX5
            // 
            this.colECFX5.AppearanceHeader.Options.UseTextOptions = true;
            this.colECFX5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colECFX5.Caption = "负项";
            this.colECFX5.FieldName = "NEGATIVE";
            this.colECFX5.Name = "colECFX5";
            this.colECFX5.Visible = true;
            this.colECFX5.VisibleIndex = 4;
            this.colECFX5.Width = 65;
            // 
            // colECFX6
            // 
            this.colECFX6.AppearanceHeader.Options.UseTextOptions = true;
            this.colECFX6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colECFX6.Caption = "数量";
            this.colECFX6.FieldName = "QUANTITY";
            this.colECFX6.Name = "colECFX6";
            this.colECFX6.Visible = true;
            this.colECFX6.VisibleIndex = 5;
            // 
            // gridColumn35
            // 
            this.gridColumn35.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn35.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn35.Caption = "调整系数";
            this.gridColumn35.FieldName = "ADJUSTPRICE";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.Visible = true;
            this.gridColumn35.VisibleIndex = 6;
            // 
            // colECFX8
            // 
            this.colECFX8.AppearanceHeader.Options.UseTextOptions = true;
            this.colECFX8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colECFX8.Caption = "单价";
            this.colECFX8.FieldName = "UNITPRICE";
            this.colECFX8.Name = "colECFX8";
            this.colECFX8.Visible = true;
            this.colECFX8.VisibleIndex = 7;
            // 
            // colECFX9
            // 
            this.colECFX9.AppearanceHeader.Options.UseTextOptions = true;
            this.colECFX9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colECFX9.Caption = "合价";
            this.colECFX9.FieldName = "PRICE";
            this.colECFX9.Name = "colECFX9";
            this.colECFX9.Visible = true;
            this.colECFX9.VisibleIndex = 8;
            // 
            // colECFX10
            // 
            this.colECFX10.Caption = "品牌";
            this.colECFX10.Name = "colECFX10";
            this.colECFX10.Visible = true;
            this.colECFX10.VisibleIndex = 9;
            // 
            // colECFX11
            // 
            this.colECFX11.Caption = "产地";
            this.colECFX11.Name = "colECFX11";
            this.colECFX11.Visible = true;
            this.colECFX11.VisibleIndex = 10;
            // 
            // colECFX12
            // 
            this.colECFX12.Caption = "供应商";
            this.colECFX12.Name = "colECFX12";
            this.colECFX12.Visible = true;
            this.colECFX12.VisibleIndex = 11;
            // 
            // colECFX13
            // 
            this.colECFX13.Caption = "暂估价";
            this.colECFX13.Name = "colECFX13";
            this.colECFX13.Visible = true;
            this.colECFX13.VisibleIndex = 12;
            // 
            // colECFX14
            // 
            this.colECFX14.Caption = "税率";
            this.colECFX14.Name = "colECFX14";
            this.colECFX14.Visible = true;
            this.colECFX14.VisibleIndex = 13;
            // 
            // colECFX15
            // 
            this.colECFX15.Caption = "说明";
            this.colECFX15.Name = "colECFX15";
            this.colECFX15.Visible = true;
            this.colECFX15.VisibleIndex = 14;
            // 
            // tabPageDe
            // 
            this.tabPageDe.Controls.Add(this.gcDe);
            this.tabPageDe.Location = new System.Drawing.Point(4, 22);
            this.tabPageDe.Name = "tabPageDe";
            this.tabPageDe.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDe.Size = new System.Drawing.Size(990, 160);
            this.tabPageDe.TabIndex = 1;
            this.tabPageDe.Text = "定额";
            this.tabPageDe.UseVisualStyleBackColor = true;
            // 
            // gcDe
            // 
            this.gcDe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDe.ExternalRepository = this.persistentRepository1;
            this.gcDe.Location = new System.Drawing.Point(3, 3);
            this.gcDe.MainView = this.gvDe;
            this.gcDe.Name = "gcDe";
            this.gcDe.Size = new System.Drawing.Size(984, 154);
            this.gcDe.TabIndex = 3;
            this.gcDe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDe});
            // 
            // gvDe
            // 
            this.gvDe.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.gvDe.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.gvDe.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvDe.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvDe.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.gvDe.Appearance.OddRow.Options.UseForeColor = true;
            this.gvDe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDe1,
            this.colDe2,
            this.colDe3,
            this.colDe4,
            this.colDe5,
            this.colDe6,
            this.gridColumn7,
            this.colDe8,
            this.colDe9,
            this.colDe10,
            this.colDe11,
            this.colDe12,
            this.colDe13,
            this.colDe14,
            this.colDe15,
            this.colDe16,
            this.colDe17,
            this.colDe18});
            this.gvDe.GridControl = this.gcDe;
            this.gvDe.Name = "gvDe";
            this.gvDe.OptionsCustomization.AllowFilter = false;
            this.gvDe.OptionsCustomization.AllowSort = false;
            this.gvDe.OptionsView.ShowDetailButtons = false;
            this.gvDe.OptionsView.ShowGroupPanel = false;
            this.gvDe.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvDe_ShowingEditor);
            // 
            // colDe1
            // 
            this.colDe1.AppearanceHeader.Options.UseTextOptions = true;
            this.colDe1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDe1.Caption = "行号";
            this.colDe1.FieldName = "ROWNO";
            this.colDe1.Name = "colDe1";
            this.colDe1.Visible = true;
            this.colDe1.VisibleIndex = 0;
            // 
            // colDe2
            // 
            this.colDe2.AppearanceHeader.Options.UseTextOptions = true;
            this.colDe2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDe2.Caption = "类别";
            this.colDe2.FieldName = "LOCTYPE";
            this.colDe2.Name = "colDe2";
            this.colDe2.Visible = true;
            this.colDe2.VisibleIndex = 1;
            // 
            // colDe3
            // 
            this.colDe3.AppearanceHeader.Options.UseTextOptions = true;
            this.colDe3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDe3.Caption = "内容";
            this.colDe3.FieldName = "LOCTEXT";
            this.colDe3.Name = "colDe3";
            this.colDe3.Visible = true;
            this.colDe3.VisibleIndex = 2;
            this.colDe3.Width = 120;
            // 
            // colDe4
            // 
            this.colDe4.AppearanceHeader.Options.UseTextOptions = true;
            this.colDe4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDe4.Caption = "编码";
            this.colDe4.FieldName = "CODE";
            this.colDe4.Name = "colDe4";
            this.colDe4.Visible = true;
            this.colDe4.VisibleIndex = 3;
            this.colDe4.Width = 90;
            // 
            // colDe5
            // 
            this.colDe5.AppearanceHeader.Options.UseTextOptions = true;
            this.colDe5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDe5.Caption = "负项";
            this.colDe5.FieldName = "NEGATIVE";
            this.colDe5.Name = "colDe5";
            this.colDe5.Visible = true;
            this.colDe5.VisibleIndex = 4;
            this.colDe5.Width = 65;
            // 
            // colDe6
            // 
            this.colDe6.AppearanceHeader.Options.UseTextOptions = true;
            this.colDe6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDe6.Caption = "数量";
            this.colDe6.FieldName = "QUANTITY";
            this.colDe6.Name = "colDe6";
            this.colDe6.Visible = true;
            this.colDe6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "调整系数";
            this.gridColumn7.FieldName = "ADJUSTPRICE";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            // 
            // colDe8
            // 
            this.colDe8.AppearanceHeader.Options.UseTextOptions = true;
            this.colDe8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDe8.Caption = "单价";
            this.colDe8.FieldName = "UNITPRICE";
            this.colDe8.Name = "colDe8";
            this.colDe8.Visible = true;
            this.colDe8.VisibleIndex = 7;
            // 
            // colDe9
            // 
            this.colDe9.AppearanceHeader.Options.UseTextOptions = true;
            this.colDe9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDe9.Caption = "合价";
            this.colDe9.FieldName = "PRICE";
            this.colDe9.Name = "colDe9";
            this.colDe9.Visible = true;
            this.colDe9.VisibleIndex = 8;
            // 
            // colDe10
            // 
            this.colDe10.Caption = "人工费";
            this.colDe10.Name = "人工费";
            this.colDe10.Visible = true;
            this.colDe10.VisibleIndex = 9;
            // 
            // colDe11
            // 
            this.colDe11.Caption = "材料费";
            this.colDe11.Name = "材料费";
            this.colDe11.Visible = true;
            this.colDe11.VisibleIndex = 10;
            // 
            // colDe12
            // 
            this.colDe12.Caption = "机械费";
            this.colDe12.Name = "机械费";
            this.colDe12.Visible = true;
            this.colDe12.VisibleIndex = 11;
            // 
            // colDe13
            // 
            this.colDe13.Caption = "管理费";
            this.colDe13.Name = "管理费";
            this.colDe13.Visible = true;
            this.colDe13.VisibleIndex = 12;
            // 
            // colDe14
            // 
            this.colDe14.Caption = "利润";
            this.colDe14.Name = "利润";
            this.colDe14.Visible = true;
            this.colDe14.VisibleIndex = 13;
            // 
            // colDe15
            // 
            this.colDe15.Caption = "风险费";
            this.colDe15.Name = "风险费";
            this.colDe15.Visible = true;
            this.colDe15.VisibleIndex = 14;
            // 
            // colDe16
            // 
            this.colDe16.Caption = "主材费";
            this.colDe16.Name = "主材费";
            this.colDe16.Visible = true;
            this.colDe16.VisibleIndex = 15;
            // 
            // colDe17
            // 
            this.colDe17.Caption = "设备费";
            this.colDe17.Name = "设备费";
            this.colDe17.Visible = true;
            this.colDe17.VisibleIndex = 16;
            // 
            // colDe18
            // 
            this.colDe18.Caption = "其他费用";
            this.colDe18.Name = "其他费用";
            this.colDe18.Visible = true;
            this.colDe18.VisibleIndex = 17;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4,
            this.menuItem5,
            this.menuItem6});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "插入";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "删除";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "-";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "上移";
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 4;
            this.menuItem5.Text = "下移";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 5;
            this.menuItem6.Text = "展开全部";
            // 
            // UC_Fbfx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcBill);
            this.Controls.Add(this.panelControl1);
            this.Name = "UC_Fbfx";
            this.Size = new System.Drawing.Size(1219, 614);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcBill)).EndInit();
            this.tcBill.ResumeLayout(false);
            this.tpBill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlZJCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTzNr)).EndInit();
            this.gcTzNr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGZNR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGZNR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcXMTZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvXMTZ)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            this.pnlGLJ.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageGLJ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGLJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGLJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcECFX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvECFX)).EndInit();
            this.tabPageDe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDe)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public UC_Fbfx()
        {
            // The tables are created before InitializeComponent, so UI_Clear and Element2Data
            // already have non-null tables to clear even before InitUI_Bill has ever run.
            m_pdxml = new System.Xml.XmlDocument();
            dtBill = new System.Data.DataTable();
            dtDataNodeGLJ = new System.Data.DataTable();
            dtDataNodeDe = new System.Data.DataTable();
            dtDataNodeXMTZ = new System.Data.DataTable();
            dtDataNodeGZNR = new System.Data.DataTable();
            dtDataNodeECFX = new System.Data.DataTable();
            // This wires every event handler, so no tree or grid event can reach the handlers
            // before the fields above exist.
            InitializeComponent();
        }
        /// <summary>
        /// 目录树
        /// </summary>
        public System.Windows.Forms.TreeView TvBill
        {
            // Read-only access to the directory tree, so a host can fill its nodes; the selection
            // handlers below read BidderPrjDataNode objects from each node's Tag.
            get { return tvBill; }
        }
        /// <summary>
        /// 类似加载文件
        /// </summary>
        /// <param name="pdxml">文档对象</param>
        public virtual void InitUI_Bill(System.Xml.XmlDocument pdxml, bool isDlbj = false)
        {
            // A fresh table is built on each call and rebound to tlBill, so a repeated
            // initialisation starts with no rows. The column names here are the ones AddBillRow
            // writes and tlBill's column FieldNames read.
            dtBill = new System.Data.DataTable();
            dtBill.Columns.Add(new System.Data.DataColumn("ZJID", System.Type.GetType("System.String")));
            dtBill.Columns.Add(new System.Data.DataColumn("PARENTGUID", System.Type.GetType("System.String")));
            dtBill.Columns.Add(new System.Data.DataColumn("LOCTYPE", System.Type.GetType("System.String")));
            dtBill.Columns.Add(new System.Data.DataColumn("LOCTEXT", System.Type.GetType("System.String")));
            dtBill.Columns.Add(new System.Data.DataColumn("NEGATIVE", System.Type.GetType("System.String")));
            // QUANTITY, UNITPRICE and PRICE are decimal columns. AddBillRow stores text into them,
            // and the DataRow converts that text, so the XML must hold numbers or empty text.
            dtBill.Columns.Add(new System.Data.DataColumn("QUANTITY", System.Type.GetType("System.Decimal")));
            dtBill.Columns.Add(new System.Data.DataColumn("UNITPRICE", System.Type.GetType("System.Decimal")));
            dtBill.Columns.Add(new System.Data.DataColumn("PRICE", System.Type.GetType("System.Decimal")));
            dtBill.Columns.Add(new System.Data.DataColumn("BASEUNIT", System.Type.GetType("System.String")));
            dtBill.Columns.Add(new System.Data.DataColumn("DATA", System.Type.GetType("System.String")));
            dtBill.Columns.Add(new System.Data.DataColumn("NAME", System.Type.GetType("System.String")));
            dtBill.Columns.Add(new System.Data.DataColumn("XMLTEXT", System.Type.GetType("System.String")));
            // This must be set before the tree selection below, because selecting a node runs
            // tvBill_AfterSelect and then BuildData, which returns at once while isInited is
            // false.
            this.isInited = true;
            this.tlBill.DataMember = "";
            this.tlBill.DataSource = this.dtBill;
            // In the standalone-quote mode the tree selection is skipped, so no data file is
            // loaded and LoadDlbj fills the table itself.
            if (!isDlbj)
            {
                // This needs at least one root node. Setting SelectedNode goes through
                // tvBill_BeforeSelect, which moves the selection down to the first leaf, and that
                // leaf's AfterSelect loads the data.
                this.tvBill.Nodes[0].Expand();
                this.tvBill.SelectedNode = this.tvBill.Nodes[0];
                this.tlBill.ExpandAll();
            }
            m_pdxml = pdxml;
        }
        /// <summary>
        /// 界面清除，用于切换目录树时使用
        /// </summary>
        public virtual void UI_Clear()
        {
            // The tree nodes are passed on with 0 before the bill table is emptied.
            Bid.Common.Helper.ConvertType.prepareNode(tvBill.Nodes, 0);
            dtBill.Clear();
            // An empty string makes Element2Data hide every column of a grid and unbind it, which
            // leaves the four detail grids blank.
            Element2Data(gvDe, dtDataNodeDe, "");
            Element2Data(gvGLJ, dtDataNodeGLJ, "");
            Element2Data(gvXMTZ, dtDataNodeXMTZ, "");
            Element2Data(gvGZNR, dtDataNodeGZNR, "");
        }

        /// <summary>
        /// 节点选中后发生的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void tvBill_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node == null)
                return;

            // Nodes without a Tag carry no BidderPrjDataNode, and the Get helpers cast that Tag,
            // so such nodes load nothing.
            if (e.Node.Tag == null)
                return;
            BuildData();
            // The new rows are expanded at once so that nested bill rows are visible without
            // clicking.
            tlBill.ExpandAll();
        }

        /// <summary>
        /// Shows standalone-quote items taken from an XML string instead of from a file chosen in
        /// the tree. Passing true to InitUI_Bill skips the tree selection, and the tree panel is
        /// then hidden.
        /// </summary>
        public void LoadDlbj(System.Xml.XmlDocument pdxml, string xml)
        {
            this.InitUI_Bill(pdxml, true);
            panelControl1.Visible = false;
            // This clears dtBill and the detail grids that InitUI_Bill does not touch, so rows
            // from an earlier load do not stay on screen.
            UI_Clear();
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // With no resolver, external DTDs or entities referenced by the string are not fetched
            // while it is parsed.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            System.Xml.XmlElement root = doc.DocumentElement;
            System.Xml.XmlNodeList childNodes = root.ChildNodes;
            foreach (System.Xml.XmlElement element in childNodes)
            {
                // Only direct children of the root named 独立报价项目 become rows, one row each, and all
                // of them are top-level because an empty parent code is passed.
                if (element.Name.ToString() == "独立报价项目")
                {
                    AddBillRow(element.ChildNodes, "");
                }
            }
        }
        /// <summary>
        /// 组装数据
        /// </summary>
        protected override void BuildData()
        {
            // This guard stops loading until InitUI_Bill has created and bound dtBill.
            if (!this.isInited)
                return;
            // Rows are cleared first, so selecting another leaf replaces the bill list instead of
            // appending to it.
            dtBill.Clear();
            if (tvBill.SelectedNode != null)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                // The file path is the shared destination folder joined with the DataFileName of
                // the selected node, and it is read again from disk on every selection.
                doc.Load(System.IO.Path.Combine(Bid.Bidder.FileHelper.BidderFileOpr.dstPath, GetDataFileName()));
                System.Xml.XmlElement root = doc.DocumentElement;
                System.Xml.XmlNodeList childNodes = root.ChildNodes;
                foreach (System.Xml.XmlElement element in childNodes)
                {
                    // Each direct child of the root named 清单项目 becomes one top-level row. Other
                    // children are ignored.
                    if (element.Name.ToString() == "清单项目")
                    {
                        AddBillRow(element.ChildNodes, "");
                    }
                }
            }
        }

        /// <summary>
        /// Builds one dtBill row from the child elements of a single bill element, matched by their
        /// element names. When a name occurs more than once, the last value wins for plain fields,
        /// while 项目特征 and 工作内容 accumulate.
        /// </summary>
        private void AddBillRow(System.Xml.XmlNodeList nodes, string parentCode)
        {
            string value = "";
            string outerXml = "";
            // Any column that no child element fills stays DBNull.
            System.Data.DataRow row = this.dtBill.NewRow();
            foreach (System.Xml.XmlElement node in nodes)
            {
                value = node.InnerText;
                outerXml = node.OuterXml;
                if (node.Name.ToString() == "序号")
                    row["ZJID"] = value;
                if (node.Name.ToString() == "项目类型")
                    row["LOCTYPE"] = value;
                if (node.Name.ToString() == "项目编码名称")
                    row["LOCTEXT"] = value;
                if (node.Name.ToString() == "是否负值")
                    row["NEGATIVE"] = value;
                if (node.Name.ToString() == "工程量")
                    row["QUANTITY"] = value == "" ? (object)System.DBNull.Value : value;
                if (node.Name.ToString() == "综合单价")
                    row["UNITPRICE"] = value == "" ? (object)System.DBNull.Value : value;
                if (node.Name.ToString() == "合价")
                    row["PRICE"] = value == "" ? (object)System.DBNull.Value : value;
                if (node.Name.ToString() == "计量单位")
                    row["BASEUNIT"] = value;
                // The whole element is appended, tags included. The first append adds the XML to
                // DBNull, which reads as an empty string, so the result is just that element's
                // XML.
                if (node.Name.ToString() == "项目特征")
                    row["DATA"] += outerXml;
                if (node.Name.ToString() == "工作内容")
                    row["NAME"] += outerXml;
                // The complete 组价内容 element is kept as XML text, and tlBill_FocusedNodeChanged
                // parses it again later to find the 定额 and 工料机 parts.
                if (node.Name.ToString() == "组价内容")
                    row["XMLTEXT"] = outerXml;
            }
            row["PARENTGUID"] = parentCode;
            // Wrapping gives Element2Data a single root to parse. For example, two 项目特征 elements
            // become <DATA><项目特征>…</项目特征><项目特征>…</项目特征></DATA>, which gives two grid rows whose
            // columns come from the children of the first element. With no 项目特征 the result is
            // <DATA></DATA>, and that shows an empty grid.
            row["DATA"] = "<DATA>" + row["DATA"].ToString() + "</DATA>";
            row["NAME"] = "<NAME>" + row["NAME"].ToString() + "</NAME>";
            this.dtBill.Rows.Add(row);
        }
        /// <summary>
        /// 控制特征内容面板是否可见
        /// </summary>
        /// <param name="visible">是否可见</param>
        protected void SetTzNrData(bool visible, string value)
        {
            // Shows or hides the group box that holds the feature grid and the work-content grid.
            gcTzNr.Visible = visible;
        }
        /// <summary>
        /// 属性表格焦点改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void tlBill_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // The focused node can be null, for example while the table is being cleared, and in
            // that case the detail grids keep their current content.
            if (e.Node != null)
            {
                // This cast relies on tlBill being bound to a DataTable, which InitUI_Bill
                // guarantees, so that each node's record is a DataRowView over dtBill.
                System.Data.DataRowView dataRow = (System.Data.DataRowView)tlBill.GetDataRecordByNode(e.Node);
                Element2Data(this.gvXMTZ, this.dtDataNodeXMTZ, dataRow["DATA"].ToString());
                Element2Data(this.gvGZNR, this.dtDataNodeGZNR, dataRow["NAME"].ToString());
                // The feature and work-content panel starts hidden in the designer and appears the
                // first time a bill row is focused.
                this.SetTzNrData(true, "");
                string processXml = "";
                string gljXml = "";
                // Rows without 组价内容 leave both fragments empty, so the 定额 and 工料机 grids are
                // cleared rather than left showing the previous row.
                if (dataRow["XMLTEXT"].ToString() != "")
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.LoadXml(dataRow["XMLTEXT"].ToString());
                    System.Xml.XmlElement root = doc.DocumentElement;
                    foreach (System.Xml.XmlElement element in root.ChildNodes)
                    {
                        // When 组价内容 has more than one 定额 or 工料机 child, the last one is the one
                        // shown.
                        if (element.Name.ToString() == "定额")
                        {
                            processXml = element.OuterXml;
                        }
                        if (element.Name.ToString() == "工料机")
                        {
                            gljXml = element.OuterXml;
                        }
                    }
                }
                Element2Data(this.gvDe, this.dtDataNodeDe, processXml);
                Element2Data(this.gvGLJ, this.dtDataNodeGLJ, gljXml);
            }
        }

        /// <summary>
        /// Rebuilds a grid from an XML fragment in which each child of the root is a row and each
        /// child of a row is a string column. Column names and order come from the first row only,
        /// so every later row must use names that also appear there, or the assignment into the row
        /// throws. Existing grid columns are reused by position and more are added when the
        /// fragment is wider.
        /// </summary>
        public void Element2Data(DevExpress.XtraGrid.Views.Grid.GridView gv, System.Data.DataTable dt, string xml)
        {
            // Only the caller's table is cleared. Reassigning the parameter does not change the
            // caller's field, so the table built below is bound to the grid and is not stored back
            // into the field.
            dt.Clear();
            dt = null;
            // All columns are hidden first, so columns left over from a wider earlier fragment
            // stay out of view.
            for (int i = gv.Columns.Count - 1; i >= 0; i--)
            {
                gv.Columns[i].Visible = false;
            }
            if (xml == "")
            {
                gv.GridControl.DataSource = dt;
                return;
            }
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            System.Xml.XmlElement root = doc.DocumentElement;
            // A root with no children, such as <DATA></DATA>, unbinds the grid with all columns
            // hidden.
            if (!root.HasChildNodes)
            {
                gv.GridControl.DataSource = dt;
                return;
            }
            // The table takes its name from the first row element, for example 项目特征 for a wrapped
            // DATA fragment.
            dt = new System.Data.DataTable(root.FirstChild.Name);
            int index = 0;
            foreach (System.Xml.XmlElement node in root.FirstChild.ChildNodes)
            {
                // 二次分析 children are nested lists and not scalar values, so they get no visible
                // column.
                if (node.Name.ToString() == "二次分析")
                    continue;
                if (index >= gv.Columns.Count)
                    gv.Columns.Add();
                gv.Columns[index].Caption = node.Name.ToString();
                gv.Columns[index].FieldName = node.Name.ToString();
                gv.Columns[index].Visible = true;
                System.Data.DataColumn dc = new System.Data.DataColumn(node.Name.ToString(), System.Type.GetType("System.String"));
                dt.Columns.Add(dc);
                index++;
            }
            // Only 工料机 fragments get an extra hidden 二次分析 column, which gvGLJ_FocusedRowChanged
            // reads to fill the analysis grid.
            if (root.Name == "工料机")
            {
                System.Data.DataColumn ecfxColumn = new System.Data.DataColumn("二次分析", System.Type.GetType("System.String"));
                dt.Columns.Add(ecfxColumn);
                if (index >= gv.Columns.Count)
                    gv.Columns.Add();
                gv.Columns[index].Caption = "二次分析";
                gv.Columns[index].FieldName = "二次分析";
                gv.Columns[index].Visible = false;
            }
            foreach (System.Xml.XmlElement rowElement in root.ChildNodes)
            {
                string ecfxXml = "";
                System.Data.DataRow row = dt.NewRow();
                foreach (System.Xml.XmlElement node in rowElement.ChildNodes)
                {
                    if (node.Name == "二次分析")
                    {
                        // Several 二次分析 children of the same row are concatenated here.
                        ecfxXml += node.OuterXml;
                    }
                    else
                    {
                        row[node.Name] = node.InnerText;
                    }
                }
                if (root.Name == "工料机")
                {
                    if (!string.IsNullOrEmpty(ecfxXml))
                    {
                        // The concatenated elements are given one root, so Element2Data can parse
                        // them again: two entries become
                        // <二次分析列表><二次分析>…</二次分析><二次分析>…</二次分析></二次分析列表>, that is, two analysis
                        // rows.
                        ecfxXml = "<二次分析列表>" + ecfxXml + "</二次分析列表>";
                    }
                    // Rows with no analysis keep an empty string, which makes the focus handler
                    // hide the analysis grid.
                    row["二次分析"] = ecfxXml;
                }
                dt.Rows.Add(row);
            }
            gv.GridControl.DataSource = dt;
        }
        /// <summary>
        /// tlBill单元格绘制事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlBill_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Selected cells are repainted with white text on a blue background; all other cells
            // keep the default look.
            if (e.Node.Selected)
            {
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(0,
                    153, 204);
                e.Appearance.ForeColor = System.Drawing.Color.White;
            }
        }
        /// <summary>
        /// tlBill编辑事件，不可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlBill_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling every editor keeps the bill tree read-only; the ShowingEditor handlers
            // below do the same for the other grids.
            e.Cancel = true;
        }
        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void tvBill_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Only leaf nodes can be selected. Choosing a folder expands it and moves the
            // selection to its first child, and that selection raises this event again, so for a
            // chain A > B > C a click on A ends with C selected and loaded.
            if (e.Node.Nodes.Count > 0)
            {
                e.Node.Expand();
                e.Cancel = true;
                tvBill.SelectedNode = e.Node.Nodes[0];
            }
        }
        /// <summary>
        /// 目录树绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvBill_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            System.Drawing.Color foreColor, backColor;
            // Selected is tested before Hot, so a selected node that the mouse is over keeps the
            // selection colours.
            if ((e.State & System.Windows.Forms.TreeNodeStates.Selected) > 0)
            {
                foreColor = System.Drawing.Color.White;
                backColor = System.Drawing.Color.FromArgb(51, 153, 255);
            }
            else if ((e.State & System.Windows.Forms.TreeNodeStates.Hot) > 0)
            {
                foreColor = System.Drawing.Color.Lime;
                backColor = System.Drawing.Color.Gray;
            }
            else
            {
                foreColor = tvBill.ForeColor;
                backColor = tvBill.BackColor;
            };
            // The fill runs from the node's left edge to the full control width, so the highlight
            // spans the whole row and not only the text.
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), new System.Drawing.Rectangle(e.Bounds.Location, new System.Drawing.Size(tvBill.Width - e.Bounds.X, e.Bounds.Height)));
            // The text is drawn 3 pixels lower than the top of the node bounds.
            e.Graphics.DrawString(e.Node.Text, tvBill.Font, new System.Drawing.SolidBrush(foreColor), (float)e.Bounds.X, (float)e.Bounds.Y + 3);
        }
        /// <summary>
        /// 获取父编码
        /// </summary>
        /// <returns>父编码</returns>
        private string GetParentCode()
        {
            // Returns the ParentCode of the selected node only when it is a PEngNode, and
            // otherwise returns an empty string. The node's Tag has to be a BidderPrjDataNode for
            // the cast to succeed.
            if (tvBill.SelectedNode != null)
            {
                if (((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType == Bid.Bidder.Data.BidderPrjDataType.PEngNode)
                    return ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).ParentCode;
                else
                    return "";
            }
            return "";
        }

        /// <summary>
        /// 获取父编码
        /// </summary>
        /// <returns>父编码</returns>
        private string GetSelectedParentCode()
        {
            // Same logic as GetParentCode: ParentCode for a selected PEngNode, and an empty string
            // in every other case.
            if (tvBill.SelectedNode != null)
            {
                if (((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType == Bid.Bidder.Data.BidderPrjDataType.PEngNode)
                    return ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).ParentCode;
                else
                    return "";
            }
            return "";
        }

        /// <summary>
        /// 获取数据文件名
        /// </summary>
        /// <returns>数据文件名</returns>
        private string GetDataFileName()
        {
            // Returns the data file name that BuildData joins to the destination folder. A
            // selection that is not a PEngNode, or no selection at all, gives an empty string.
            if (tvBill.SelectedNode != null)
            {
                if (((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType == Bid.Bidder.Data.BidderPrjDataType.PEngNode)
                    return ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).DataFileName;
                else
                    return "";
            }
            return "";
        }
        /// <summary>
        /// 网格编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvDe_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The 定额 grid is display-only.
            e.Cancel = true;
        }
        /// <summary>
        /// 网格编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvGLJ_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The 工料机 grid is display-only; its focused row still drives the analysis grid.
            e.Cancel = true;
        }
        /// <summary>
        /// 网格编辑事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvGZNR_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The work-content grid is display-only.
            e.Cancel = true;
        }
        /// <summary>
        /// 网格编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvXMTZ_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The feature grid is display-only.
            e.Cancel = true;
        }
        /// <summary>
        /// 网格编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlZJCS_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The tlZJCS tree is display-only.
            e.Cancel = true;
        }
        /// <summary>
        /// Fills the analysis grid from the hidden 二次分析 column of the focused 工料机 row, and shows
        /// the grid and its splitter only when that row has analysis XML.
        /// </summary>
        private void gvGLJ_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles, such as the group or new-item rows or no focused row at all, are
            // skipped, so the analysis grid keeps its last content.
            if (e.FocusedRowHandle >= 0)
            {
                System.Data.DataRow row = gvGLJ.GetDataRow(e.FocusedRowHandle);
                string ecfxXml = row["二次分析"].ToString();
                if (string.IsNullOrEmpty(ecfxXml))
                {
                    gcECFX.Visible = false;
                    splitterControl3.Visible = false;
                }
                else
                {
                    splitterControl3.Visible = true;
                    gcECFX.Visible = true;
                }
                // An empty string clears the analysis grid, while a non-empty value is the
                // <二次分析列表> wrapper, which gives one grid row for each 二次分析 entry.
                Element2Data(gvECFX, this.dtDataNodeECFX, ecfxXml);
            }
        }
    }
}
