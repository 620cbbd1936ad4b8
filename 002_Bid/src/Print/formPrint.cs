/*
 * A print-option dialog that takes project data, draws the same project tree into five tree views,
 * and decides which option tabs stay visible. There are three ways to build it: from an in-memory
 * PrjData, from PrjData plus a bid flag, or from a project file read as a DiffGram. Each
 * constructor goes through Init, which creates the controls, stores the data in pd and only then
 * builds the trees from pd.Dtxm and pd.prjBillData. In bid mode the first prjInfo row's sjlx value
 * decides which single tab page remains. On disposal the form deletes the temporary folder that
 * GetTemp resolves.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using C1.Win.C1FlexGrid;
using Bid.Common;
using Bid.Common.Data;
using Microsoft.Win32;
using System.Collections.Generic;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using System.ComponentModel.Design;

namespace Bid.Common.Ctrls.Print
{
    public partial class formPrint : DevExpress.XtraEditors.XtraForm
	{
        private GroupBox groupBox1;
		private GroupBox groupBox3;
		private Button btnFixC;
        private Button btnFixD;
        private Button btnExit1;
        private Button btnExit2;
		private ToolBar toolBar1;
		private Button btnCancel;
		private Button btnOK;
        private SimpleButton btnEditComTz;
        private SimpleButton btn_Edit_ProjInfo;
        private SimpleButton btnEditAUnit;
        private SimpleButton btn_EditSTZBiao;
        private SimpleButton btn_YsItem;
        private SimpleButton btn_CReport;
        private SimpleButton btnCReport;
        private SimpleButton btnEdit_ProjectInfo_Bid;
        private SimpleButton btnEdit_ComInfoForBid;
        private SimpleButton btnPrintReportForBid;
        private SimpleButton btnPrintRandForBid;
        private SimpleButton btnExportToExcelrForBid_Other;
        private SimpleButton btnExportToExcelrForBid_RW;
        private SimpleButton btnExportToExcelrForBid_Part;
        private SimpleButton btnExportToExcelrForBid;
        private SimpleButton btnExportToExcel;
        private SimpleButton btnPrintYuanjia0;
        private GroupBox groupBox6;
        private SimpleButton btnPrintRandom;
        private CheckBox checkBox23;
        private CheckBox checkBox14;
        private CheckBox checkBox11;
        private CheckBox checkBox10;
        private CheckBox checkBox9;
        private CheckBox checkBox8;
        private CheckBox checkBox7;
        private CheckBox checkBox6;
        private SimpleButton BtnQCSK;
        private CheckBox checkBox24;
        private CheckBox checkBox25;
        private CheckBox checkBox26;
        private CheckBox checkBox27;
        private CheckBox checkBox28;
        private CheckBox checkBox29;
        private CheckBox checkBox30;
        private CheckBox chk2_comjb1;
        private CheckBox checkbbqd;
        private CheckBox checkBox33;
        private GroupBox groupBox5;
        private SimpleButton btnOut_lsbz;
        private CheckBox chk_lsDetal;
        private SimpleButton btnPrint_lsbz;
        private CheckBox chk_hz;
        private RadioButton rbAll;
        private RadioButton rbDiff;
        /// <summary>
        /// Project data that every tree and tab decision reads. Init assigns it before any
        /// DoDrawTree call, because addNode and DoDrawTree read this field rather than a parameter.
        /// </summary>
        private Data.PrjData pd;
        private CheckBox chk_aq;
        private SimpleButton btn_Edit_aq;
        private SimpleButton btn_Edit_wzc;
        private CheckBox chk_wzc;
        private CheckBox chk_ZyCost;
        private SimpleButton btnOut_gclqdtz;
        private SimpleButton btnPrint_gclqdtz;
        private CheckBox chk_gclqdtz;
        private CheckBox checkBox34;
        private SimpleButton btn_Edit_gljgf;
        private SimpleButton btnOut_gljgf;
        private CheckBox chk_gljgf;
        private CheckBox checkBox35;
        private SimpleButton btnPrint_gljgf;
        private CheckBox checkBox36;
        private PictureBox pictureBox1;
        private Label label4;
        private System.Windows.Forms.ImageList imgsTree;
        private System.Windows.Forms.TreeView tvAUnits;
        private SimpleButton btnExitPrintAUnits;
        private System.Windows.Forms.CheckBox chkbidtz1zh;
        private GroupBox GBPrintOption;
        private GroupBox groupBox4;
        private GroupBox groupBox8;
        private XtraTabPage tabCommon;
        private XtraTabPage tabHB;
        private XtraTabControl tcPrintOption;
        private Label label1;
        private GroupBox groupBox2;
        private SimpleButton btnOut_hqgljgtjb;
        private CheckBox checkBox3;
        private SimpleButton btnPrint_hqgljgtjb;
        private CheckBox chkgljgfsfbygf;
        private SimpleButton btneditgljgfsfbjg;
        private CheckBox chk_zjjgdbMxbData;
        private CheckBox chk_XcjlShower;
        private SimpleButton btnOut_gljgfsfbtj;
        private SimpleButton btnPrint_gljgfsfbtj;
        private System.Windows.Forms.CheckBox chkJbxxUnit;
        private System.Windows.Forms.CheckBox chkZTBJilu;
        private SimpleButton btneditgljgfsfbzlhztj;
        private System.Windows.Forms.CheckBox chkGLJGFAll;
        private SimpleButton btnOut_gljgfsfbzlhzxtj;
        private System.Windows.Forms.CheckBox chk_ZGJMBAll;
        private SimpleButton btnPrint_gljgfsfbzlhzxtj;
        private XtraTabPage tabHZ;
        private SimpleButton btnEditBaseTj;
        private CheckBox ckgljgf;
        private SimpleButton btnBook;
        private CheckBox checkBox1;
        private SimpleButton btnOut_csbill;
        private SimpleButton btnPrint_csbill;
        private CheckBox ckgljgf4;
        private System.Windows.Forms.CheckBox checkBox2;
        private SimpleButton btneditsgzhdj;
        private System.Windows.Forms.CheckBox checkBox4;
        private XtraTabPage tabGCGCL;
        private XtraTabPage tabBiaoBoYQ;
        private DevExpress.XtraEditors.SimpleButton btnEdit_sgzhdj;
        private DevExpress.XtraEditors.SimpleButton btnEdit_zjmdb;
        private DevExpress.XtraEditors.SimpleButton btnPrint_zjjgdbtj;
        private DevExpress.XtraEditors.SimpleButton btnOut_zjjgdbtj;
        private DevExpress.XtraEditors.SimpleButton btnPrint_zjjgdbMxb;
        private DevExpress.XtraEditors.SimpleButton btnOut_zjjgdbmxb;
        private DevExpress.XtraEditors.SimpleButton btnPrint_zgjmdb;
        private DevExpress.XtraEditors.SimpleButton btnOut_zgjmdb;
        private DevExpress.XtraEditors.SimpleButton btnPrint_wzHz;
        private DevExpress.XtraEditors.SimpleButton btnOut_wzHz;
        private DevExpress.XtraEditors.SimpleButton btnOut_wzmxb;
        private DevExpress.XtraEditors.SimpleButton btnPrint_wzmxb;
        private SimpleButton btneditgljgfsfbgclwzgfj;
        private SimpleButton btn_wzgfjzh;
        private SimpleButton btnExportAllByGC;
        private SimpleButton btnOut_fbzt;
        private SimpleButton btnPrint_fbzt;
        private SimpleButton btnExportToAllExcel;
        private SimpleButton btnOut_baseTJ;
        private SimpleButton btnPrint_baseTJ;
        private SimpleButton btnOut_bqj;
        private SimpleButton btnPrint_bqj;
        private SimpleButton btnOut_zjfy;
        private SimpleButton btnPrint_zjfy;
        private SimpleButton btnEdit_dongtai;
        private SimpleButton btnCPrint;
        private SimpleButton btnExit;
        private SimpleButton btnExit_tmp;
        private SimpleButton btnPrint_CBBList;
        private SimpleButton btnExit_MDBox;
        private GroupBox groupBox7;
        private CheckBox cBox_zgfj13;
        private CheckBox cBox_zgfj12;
        private CheckBox cBox_zgfj11;
        private CheckBox cBox_zgfj10;
        private CheckBox cBox_zgfj9;
        private CheckBox cBox_zgfj8;
        private CheckBox cBox_zgfj7;
        private CheckBox cBox_zgfj6;
        private CheckBox cBox_zgfj5;
        private CheckBox cBox_zgfj4;
        private CheckBox cBox_zjfy11;
        private CheckBox cBox_zjfy10;
        private CheckBox cBox_zjfy9;
        private CheckBox cBox_zjfy8;
        private CheckBox cBox_zjfy7;
        private SimpleButton btnOtherPrint;
        private CheckBox cBox_zjfy6;
        private TreeView tvAUnits_all;
        private TreeView tvAUnits_bgyq;
        private GroupBox gbOthers;
        private SimpleButton btnOtherExcel;
        private CheckBox cBox_zjfy5;
        private CheckBox cBox_zjfy4;
        private CheckBox cBox_wzfy13;
        private CheckBox cBox_wzfy12;
        private CheckBox cBox_wzfy11;
        private CheckBox cBox_wzfy10;
        private CheckBox cBox_wzfy9;
        private CheckBox cBox_wzfy8;
        private CheckBox cBox_wzfy7;
        private CheckBox cBox_wzfy6;
        private CheckBox cBox_wzfy5;
        private CheckBox cBox_wzfy4;
        private CheckBox cBox_cs13;
        private CheckBox cBox_cs12;
        private CheckBox cBox_cs11;
        private CheckBox cBox_cs10;
        private System.Windows.Forms.Button btninjava;
        private Button btnExit3;
        private SimpleButton button1;
        private SimpleButton CBBList;
        private SimpleButton btnPreview;
        private CheckBox cBox_cs9;
        private SimpleButton btn_Edit_tytable;
        private CheckBox cBox_cs8;
        private SimpleButton btnPrintYuanjia;
        private CheckBox cBox_cs7;
        private SimpleButton btnPrintErr;
        private CheckBox cBox_cs6;
        private System.Windows.Forms.Label label2;
        private SimpleButton btnMarkPage;
        private SimpleButton btnPrintZber;
		private Button btnDelete;
        private SimpleButton btnPrintAppErr;
        private SimpleButton btnPrintAQ;
        private SimpleButton btnPrintWuZC;
        private SimpleButton btnReport1;
        private SimpleButton btnReport2;
        private SimpleButton btnReport3;
        private SimpleButton btnReport4;
        private SimpleButton btnReport5;
        private SimpleButton btnReport6;
        private SimpleButton btnReport7;
        private SimpleButton btnReport8;
        private SimpleButton btnReport9;
        private SimpleButton btnReport10;
        private SimpleButton btnReport11;
        private SimpleButton btnReport12;
        private SimpleButton btnReport13;
        private SimpleButton btnReport14;
        private SimpleButton btnReport15;
		private Button btnEdit;
        private Button button2;
        private XtraTabPage tabPage2;
        private TreeView tvAUnits_MDbox;
        private GroupBox GBAUnit;
        private System.Windows.Forms.CheckBox chk_Caption_1;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox chk_EditAUnitPrice_2;
        private System.Windows.Forms.CheckBox chk_EditDJD_1;
        private System.Windows.Forms.CheckBox chk_All_2;
        private System.Windows.Forms.CheckBox chk2_zzdtz1;
        private System.Windows.Forms.CheckBox chk2_bdwdsq1;
        private System.Windows.Forms.CheckBox chk2_zbr1;
        private System.Windows.Forms.CheckBox chk2_baozh1;
        private System.Windows.Forms.CheckBox chk2_zjjgdbtj1;
        private System.Windows.Forms.CheckBox chk2_price1;
        private System.Windows.Forms.CheckBox chk2_gljgf1;
        private System.Windows.Forms.CheckBox chk2_cs1;
        private System.Windows.Forms.CheckBox chk2_tz1;
        private System.Windows.Forms.CheckBox chk2_All_1;
        private CheckBox checkBox22;
        private CheckBox checkBox21;
        private CheckBox checkBox20;
        private SimpleButton btnOut_MD;
        private CheckBox checkBox19;
        private Label label5;
        private XtraTabPage tabBG;
        private Label label6;
        private SimpleButton btnPrint_bg;
        private SimpleButton btnOut_bg;
        private SimpleButton btnEdit_bg;
        private SimpleButton btnPreview_bg;
        private SimpleButton btnExit_bg;
        private Button button3;
        private Button button4;
        private SimpleButton btnWjMD1;
        private SimpleButton btnWjMD2;
        private SimpleButton btnWjMD3;
        private SimpleButton btnWjMD4;
        private SimpleButton btnWjMD5;
        private SimpleButton btnWjMD6;
        private SimpleButton btnWjMD7;
        private SimpleButton btnWjMD8;
        private SimpleButton btnWjMD9;
        private SimpleButton btnWjMD10;
        private SimpleButton btnWjMD11;
        private SimpleButton btnWjMD12;
        private SimpleButton btnWjMD13;
        private SimpleButton btnWjMD14;
        private SimpleButton btnWjMD15;
        private SimpleButton btnWjMD16;
        private Label label3;
        private TreeView tvAUnits_wjMD;
        private CheckBox checkBox78;
        private CheckBox checkBox77;
        private CheckBox checkBox76;
        private CheckBox checkBox75;
        private CheckBox checkBox74;
        private CheckBox checkBox73;
        private CheckBox checkBox72;
        private CheckBox checkBox71;
        private CheckBox checkBox70;
        private CheckBox checkBox69;
        private GroupBox groupBox10;
        private CheckBox checkBox18;
        private CheckBox checkBox17;
        private CheckBox checkBox16;
        private CheckBox checkBox15;
        private CheckBox checkBox13;
        private CheckBox checkBox12;
        private CheckBox checkBox31;
        private CheckBox checkBox32;
        private CheckBox checkBox79;
        private CheckBox checkBox80;
        private SimpleButton btnPreview2;
        private CheckBox checkBox81;
		/// <summary>
		/// Container of designer components. Dispose releases it only when disposing is true and it
		/// is not null.
		/// </summary>
		private IContainer components;
		public DataSet dsOtherCollect1;
		public DataSet dsOtherCollect2;
		public DataSet dsFixCollect;
		public DataSet dsNewFixCollect;

        /// <summary>
        /// Chooses the visible option page. PrintType.BidDoc selects tabCommon and any other value
        /// selects tabHB. The selection is wrapped in SuspendLayout/ResumeLayout so the tab control
        /// lays out once.
        /// </summary>
        public void SetPrintType(PrintType pt)
        {
            this.tcPrintOption.SuspendLayout();            
            if (pt == PrintType.BidDoc)
            {
                this.tcPrintOption.SelectedTabPage = this.tabCommon;
            }
            else
            {
                this.tcPrintOption.SelectedTabPage = this.tabHB;
            }
            this.tcPrintOption.ResumeLayout();
        }

        /// <summary>
        /// Adds one flat level of bill nodes under nds, with no recursion. It scans every row of
        /// pd.prjBillData and keeps only rows whose parent id matches upID. Non-null Upid and zxh
        /// values must be boxed ints, because the casts unbox them directly.
        /// </summary>
        private void addNode(TreeNodeCollection nds, int upID) 
        {
            TreeNode nNode;
            foreach (DataRow dr in pd.prjBillData.Rows)
            {
                // A DBNull Upid counts as parent 0. For example, with upID 0 the rows with a null
                // Upid or an Upid of 0 match. With upID 5 only rows whose Upid is exactly 5 match,
                // and null rows are skipped.
                if (dr["Upid"] == System.DBNull.Value ? upID == 0 : (int)dr["Upid"] == upID)
                {
                    nNode = nds.Add(dr["Caption"].ToString());
                    // The tag carries the row's zxh. This separates bill nodes from the root,
                    // tagged -1, and from item nodes, which are tagged with their Upid.
                    nNode.Tag = (int)dr["zxh"];
                    // Image index 1 marks bill nodes, while the root and item nodes use index 0.
                    nNode.ImageIndex = 1;
                    nNode.SelectedImageIndex = 1;
                }
            }
        }
        /// <summary>
        /// Rebuilds tv from scratch. The root is named after pd.PrjName. It gets one child per
        /// pd.Dtxm row, each holding the bill rows whose Upid equals that row's Upid. Bill rows
        /// with a null or zero Upid then go directly under the root. For example, two Dtxm rows
        /// with Upid 3 and 7 give two item nodes under the root, filled from bills with Upid 3 and
        /// 7, followed by the top-level bills.
        /// </summary>
        public void DoDrawTree(TreeView tv)
        {
            // BeginUpdate stops repainting while nodes are added. EndUpdate sits in the finally
            // block, so the tree redraws even if a cast below throws partway through.
            tv.BeginUpdate();
            try
            {
                // Clearing first lets the tree be redrawn more than once without duplicating
                // nodes.
                tv.Nodes.Clear();
                TreeNode rNode = tv.Nodes.Add(pd.PrjName);
                rNode.ImageIndex = 0;
                rNode.SelectedImageIndex = 0;
                // -1 tags the root, since it corresponds to no item or bill row.
                rNode.Tag = -1;
                TreeNode nNode;
                int upId;
                foreach (DataRow dr in pd.Dtxm.Rows)
                {
                    nNode = rNode.Nodes.Add(dr["Dtname"].ToString());
                    nNode.ImageIndex = 0;
                    nNode.SelectedImageIndex = 0;
                    // The item row's Upid is cast without a DBNull check, so every Dtxm row needs
                    // an integer Upid. The same value is both the node's tag and the parent id
                    // passed to addNode.
                    upId = (int)dr["Upid"];
                    nNode.Tag = upId;
                    addNode(nNode.Nodes, upId);
                }
                // This runs after the loop, so top-level bills appear below all item nodes. Both
                // groups use Upid 0 as their root-level key, which means an item row with Upid 0
                // receives the same bills that are also listed here.
                addNode(rNode.Nodes, 0);
                rNode.ExpandAll();
                // Selecting the root gives every freshly drawn tree the same starting selection.
                tv.SelectedNode = rNode;
            }
            finally
            {
                tv.EndUpdate();
            }
        }
        /// <summary>
        /// Shared setup for every constructor. InitializeComponent must come first, because before
        /// it runs the control fields are null and the Hide calls and tree drawing would fail.
        /// </summary>
        private void Init(Data.PrjData pd)
        {
            InitializeComponent();
            // These three pages are hidden here. The bid-mode constructor also removes them from
            // the tab control, while the other constructors leave them in the collection.
            this.tabCommon.Hide();
            this.tabHZ.Hide();
            this.tabGCGCL.Hide();
            // The parameter shadows the field, so this.pd must be assigned here. DoDrawTree reads
            // the field, not the argument.
            this.pd = pd;
            // Each of the five tree views gets an independent copy of the same tree, built from
            // the same pd.
            DoDrawTree(tvAUnits);
            DoDrawTree(tvAUnits_all);
            DoDrawTree(tvAUnits_bgyq);
            DoDrawTree(tvAUnits_MDbox);
            DoDrawTree(tvAUnits_wjMD);
            // Whether the project has any item rows sets chk2_comjb1's Tag to the string "1" or
            // "0". It also switches the checkbox caption between a label that mentions items and
            // one that does not.
            if (pd.Dtxm.Rows.Count > 0)
            {
                chk2_comjb1.Tag = "1";
                chk2_comjb1.Text = "标段和工程量清单信息(含单体)";
            }
            else
            {
                chk2_comjb1.Tag = "0";
                chk2_comjb1.Text = "标段和工程量清单信息";
            }

        }
        /// <summary>
        /// Plain construction keeps every tab page and changes no selection.
        /// </summary>
        public formPrint(Data.PrjData pd)
        {
            this.Init(pd);

        }

        /// <summary>
        /// Bid mode removes the four general tabs and shows btnMarkPage. It then keeps exactly one
        /// of tabBG, tabPage2 and tabBiaoBoYQ, based on the first prjInfo row. That means prjInfo
        /// must hold at least one row, or Rows[0] throws. The pd argument is passed by ref but is
        /// only read here.
        /// </summary>
        public formPrint(ref Data.PrjData pd, bool bBid)
        {
            this.Init(pd);
            if (bBid)
            {
                this.tcPrintOption.TabPages.Remove(this.tabGCGCL);
                this.tcPrintOption.TabPages.Remove(this.tabHZ);
                this.tcPrintOption.TabPages.Remove(this.tabCommon);
                this.tcPrintOption.TabPages.Remove(this.tabHB);
                this.btnMarkPage.Visible = true;
                // The first sjlx literal keeps only tabBG among the seven declared pages. The
                // second literal keeps only tabPage2. Any other value keeps only tabBiaoBoYQ.
                if (pd.prjInfo.Rows[0]["sjlx"].ToString() == "已标工程量清单编制")
                {
                    this.tcPrintOption.TabPages.Remove(this.tabBiaoBoYQ);
                    this.tcPrintOption.TabPages.Remove(this.tabPage2);
                    this.tcPrintOption.SelectedTabPage = this.tabBG;
                }
                else
                {
                    // Reached whenever sjlx differs from the first literal, so tabBG is removed
                    // before the second comparison picks between the two remaining pages.
                    this.tcPrintOption.TabPages.Remove(this.tabBG);
                    if (pd.prjInfo.Rows[0]["sjlx"].ToString() == "已标报标文件国标格式编制")
                    {
                        this.tcPrintOption.TabPages.Remove(this.tabBiaoBoYQ);
                        this.tcPrintOption.SelectedTabPage = this.tabPage2;
                    }
                    else
                    {
                        this.tcPrintOption.TabPages.Remove(this.tabPage2);
                        this.tcPrintOption.SelectedTabPage = this.tabBiaoBoYQ;
                    }

                }
            }
            else
            {
                // Outside bid mode the mark-page button stays hidden.
                this.btnMarkPage.Visible = false;
            }

        }
        /// <summary>
        /// Loads a project from a file instead of an existing PrjData. BeginInit/EndInit bracket
        /// the DiffGram read so the dataset is initialized as one batch. The read has to finish
        /// before Init, because Init draws the trees from the loaded tables.
        /// </summary>
        public formPrint(string prjFile)
        {
            this.pd = new Data.PrjData();
            this.pd.BeginInit();
            this.pd.ReadXml(prjFile, System.Data.XmlReadMode.DiffGram);
            this.pd.EndInit();
            this.Init(this.pd);
            // Index 1 is the second page in the tab control's current order. This constructor
            // removes no pages, so it refers to the designer's page order.
            this.tcPrintOption.SelectedTabPageIndex = 1;
        }

        #region 私有函数

        /// <summary>
        /// Resolves the form's temporary folder as Var.ChinaDevTemp under the application startup
        /// directory. It creates the folder when missing, so callers always get an existing path.
        /// </summary>
        private string GetTemp()
        {

            string tempPath = System.IO.Path.Combine(Application.StartupPath, Var.ChinaDevTemp);
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            return tempPath;
        }
        #endregion

        #region Windows 窗体設計器生成的程式碼
        /// <summary>
        /// 清理所有正在使用的資源。
        /// </summary>
        
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            try
            {
                // Deletes the whole temporary folder recursively, including anything other code
                // placed there. GetTemp creates the folder first if it is missing, so Delete
                // normally finds a path. A locked file or denied access is swallowed so that
                // closing the form does not fail.
                Directory.Delete(GetTemp(), true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            finally
            {
                // base.Dispose runs in finally, so the form itself is disposed even when the
                // folder deletion throws an exception type not caught above.
                base.Dispose(disposing);
            }
        }
		#endregion

    }
}
