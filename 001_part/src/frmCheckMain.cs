/*
 * Main window of the bill checking tool. On construction and on each open it runs the check in
 * frmBillFileCheck, shows that check's messages on the first tab, and takes the project data, XML
 * document and bill type that the check leaves in frmBillFileCheck's static fields. A null
 * document means the check failed, so the trees and panes stay empty. Otherwise DoDrawTree builds
 * one tree per pane from m_pd, and _Init_All hands doc to the user controls. The equipment tab is
 * shown only for the SheBei bill type.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Bid.Bidder.Data;

namespace Bid.Bidder
{
    /// <summary>
    /// frmCheckMain 的摘要说明。
    /// </summary>
    public partial class frmCheckMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// These three start with defaults but are replaced by DrawControl_All after each check.
        /// Every tree and pane reads them afterwards.
        /// </summary>
        private Bid.Bidder.Data.BidderPrjData m_pd = new Bid.Bidder.Data.BidderPrjData();
        private System.Xml.XmlDocument        doc  = new XmlDocument();
        private Bid.Common.Helper.QDType      qdType = Bid.Common.Helper.QDType.QingDan;
        public Bid.Bidder.Data.BidderPrjDataStruct m_bps   = new Bid.Bidder.Data.BidderPrjDataStruct();
        public Bid.Bidder.Data.BidderPrjDataStruct m_bpsCs = new Bid.Bidder.Data.BidderPrjDataStruct();
        /// <summary>
        /// Shared message buffer. It is emptied before each check and then holds the text shown on
        /// the validation tab.
        /// </summary>
        public System.Text.StringBuilder sb = new System.Text.StringBuilder();

        public frmCheckMain()
        {
            InitializeComponent();
            DrawControl_All();
            // When the first check fails, the form opens with only the messages and no pane data.
            if (this.doc == null)
            {
                return;
            }
            _Init_All();
        }

        private string _CurrentFileName;
        /// <summary>
        /// 当前打开的文件名
        /// </summary>
        public string CurrentFileName
        {
            get { return _CurrentFileName; }
            // Both branches give the same title: the tool name followed by the application's
            // product version. The stored name does not appear in it.
            set
            {
                _CurrentFileName = value;
                if(value!="")
                {
                    this.Text = "工程量清单文件校验综合解析工具 version" + Application.ProductVersion;
                }
                else
                {
                    this.Text = "工程量清单文件校验综合解析工具 version" + Application.ProductVersion;
                }
            }
        }
        /// <summary>
        /// 单击菜单中“打开文件”，打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmi_OpenFile_Click(object sender, System.EventArgs e)
        {
            // Switches to the validation tab so the new check's messages are visible, even if it
            // fails.
            this.tabControl1.SelectedIndex = 0;

            // Empties the panes first, so a failed check leaves no data from the previous file on
            // screen.
            UI_Clear();

            //绘制控件
            DrawControl_All();
            if (this.doc == null)
            {
                return;
            }
            _Init_All();
        }

        /// <summary>
        /// 绘制所有控件
        /// </summary>
        private void DrawControl_All()
        {
            this.CurrentFileName = "";
            this.tbx_VALIDATE_INFORMATION_Msg.Text = "";
            sb.Append("正在校验,请稍候...");
            sb.Length = 0;
            // The check writes its messages into sb, and they are copied to the text box. The form
            // then pulls the check's results from frmBillFileCheck's static members, so this call
            // must come before those three assignments.
            Bid.Bidder.GUI.frmBillFileCheck.BillFileCheck(sb);
            this.tbx_VALIDATE_INFORMATION_Msg.Text = sb.ToString();
            m_pd = Bid.Bidder.GUI.frmBillFileCheck.m_pd;
            doc = Bid.Bidder.GUI.frmBillFileCheck.doc;
            qdType = Bid.Bidder.GUI.frmBillFileCheck.qdType;
            #region
            if (this.doc == null) // 文件的校验未通过
            {
                return;
            }
            // Every tree is built from the same m_pd. Only the data type passed in decides what
            // each one shows. The fee and tax trees both use Other.
            DoDrawTree(this.uC_Fbfx_1.TvBill, Bid.Common.Helper.EnumClass.TVDataType.BidderFileCheck);
            DoDrawTree(this.uC_Csxm_SBGL_TvBill.TvBill, Bid.Common.Helper.EnumClass.TVDataType.Csxm);
            DoDrawTree(this.uC_Qtxm_SBGL_TvBill.TvOther, Bid.Common.Helper.EnumClass.TVDataType.Qtxm);
            DoDrawTree(this.uC_Gfdj_SBGL_TvBill.TvGF, Bid.Common.Helper.EnumClass.TVDataType.Other);
            DoDrawTree(this.uC_SJ_SBGL_TvBill.TvSJ, Bid.Common.Helper.EnumClass.TVDataType.Other);
            DoDrawTree(this.uC_Gcsb_TvSbqd.TvSbqd, Bid.Common.Helper.EnumClass.TVDataType.Sblx);
            #endregion
        }
        public void DoDrawNodes(TreeNode p, BidderPrjDataNode pn, Bid.Common.Helper.EnumClass.TVDataType m_dt)
        {
            // Depth-first and recursive. Each child becomes a tree node titled with its Name and
            // tagged with its data node, and its own children are added before the next sibling.
            foreach (BidderPrjDataNode pp1 in pn.Nodes)
            {
                TreeNode n1 = null;
                n1 = p.Nodes.Add(pp1.Name);
                n1.ImageIndex = getImageIndex(m_dt, pp1);
                n1.SelectedImageIndex = getImageIndex(m_dt, pp1);
                string xm_code = pp1.Code;
                n1.Tag = pp1;
                DoDrawNodes(n1, pp1, m_dt);
            }
        }
        private void UI_Clear()
        {
            // Called before a new check so that no pane keeps the previous file's contents.
            this.uC_ProjectOverview1.UI_Clear();
            this.uC_ProjectCost1.UI_Clear();
            this.uC_Fbfx_1.UI_Clear();
            this.uC_Csxm_SBGL_TvBill.UI_Clear();
            this.uC_Qtxm_SBGL_TvBill.UI_Clear();
            this.uC_Gfdj_SBGL_TvBill.UI_Clear();
            this.uC_SJ_SBGL_TvBill.UI_Clear();
        }
        #region DoDrawTree
        public void DoDrawTree(System.Windows.Forms.TreeView m_tv, Bid.Common.Helper.EnumClass.TVDataType m_dt)
        {
            // The tree is assembled in a detached TreeView and then copied into the visible one in
            // a single update, so the visible control redraws once.
            TreeView tv = new TreeView();
            Bid.Bidder.Data.BidderPrjDataStruct bps = new BidderPrjDataStruct();
            // A new structure is built on each call, so the trees share no nodes with each other.
            bps.BuildTree(this.m_pd, m_dt);
            tv.BeginUpdate();
            try
            {
                tv.Nodes.Clear();
                TreeNode rootNew = tv.Nodes.Add(bps.RootNode.Name);
                rootNew.ImageIndex = getImageIndex(m_dt, bps.RootNode);
                rootNew.SelectedImageIndex = getImageIndex(m_dt, bps.RootNode);
                // The root is tagged with its data node like every other node, so code reading a
                // node's Tag works the same for the root.
                rootNew.Tag = bps.RootNode;
                this.DoDrawNodes(rootNew, bps.RootNode, m_dt);
            }
            finally
            {
                tv.EndUpdate();
            }
            m_tv.BeginUpdate();
            try
            {
                Bid.Common.Helper.ConvertType.CopyTreeNodeCollection(tv.Nodes, m_tv.Nodes);
            }
            finally
            {
                m_tv.EndUpdate();
                // Runs in finally, so the target is expanded and its first root selected even if
                // the copy throws partway.
                m_tv.ExpandAll();
                if (m_tv.Nodes.Count > 0)
                {
                    m_tv.SelectedNode = m_tv.Nodes[0];
                }
            }

        }
        #endregion
        /// <summary>
        /// 取得图片索引
        /// </summary>
        /// <param name="m_dt">操作的类型</param>
        /// <param name="pn">当前的节点</param>
        /// <returns></returns>
        private int getImageIndex(Bid.Common.Helper.EnumClass.TVDataType m_dt, BidderPrjDataNode pn)
        {

            int i = 0;
            // Err nodes always get image 1. Other types get 0 for a node with children and 1 for a
            // leaf. For example, a section with items shows image 0 and each item shows image 1.
            if (m_dt == Bid.Common.Helper.EnumClass.TVDataType.Err)
            {
                i = 1;
            }
            else
            {
                if (BidderPrjDataStruct.GetHasChild(pn))
                {
                    i = 0;
                }
                else
                {
                    i = 1;
                }
            }
            return i;
        }

        /// <summary>
        /// 初始化各页面信息
        /// </summary>
        private void _Init_All()
        {
            _Update_PrjBidderInfo();
            _Init_PrjCost();
            _Init_SbglCp();
            _Init_SbglQt();
            _Init_QtClCp();
            _Init_GFSJ();
            // Clearing Parent removes the equipment tab from the tab control, and assigning it
            // back re-adds the tab. The tab is therefore hidden for any bill type other than
            // SheBei.
            if (this.qdType == Bid.Common.Helper.QDType.SheBei)
            {
                this.tabPage_GCSB_SBQD.Parent = this.tabControl1;
            }
            else
            {
                this.tabPage_GCSB_SBQD.Parent = null;
            }
            // The equipment control gets the document whether or not its tab is currently shown.
            this.uC_Gcsb_TvSbqd.InitUI(this.doc);
        }

        /// <summary>
        /// 数字签名
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        private void 全屏校验程序ToolStripMenuItem_Click(object e, System.EventArgs i)
        {
            // Signing goes ahead only when boolError is true. Any other state gets the notice that
            // the file is not open or did not pass the check.
            if (Bid.Bidder.GUI.frmBillFileCheck.boolError == false)
            {
                MessageBox.Show("当前文件未打开或文件未通过校验,无法进行签名操作!", "提示信息",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            // The signing dialog gets the bill type from the last check and is shown modally.
            Bid.Bidder.GUI.frmFileSigning frm = new GUI.frmFileSigning(qdType);
            frm.ShowDialog();
        }
        private void _Update_PrjBidderInfo()
        {
            // The overview pane also gets the check type that frmBillFileCheck holds from the last
            // check.
            this.uC_ProjectOverview1.Update_PrjBidderInfo(this.m_pd,
                Bid.Bidder.GUI.frmBillFileCheck.checkType);
        }
        private void _Init_PrjCost()
        {
            this.uC_ProjectCost1.Init_PrjCost(this.doc, this.qdType);
        }
        private void _Init_SbglCp()
        {
            // The false argument is passed the same way to the sub-item and measures panes.
            uC_Fbfx_1.InitUI_Bill(this.doc, false);
        }
        private void _Init_SbglQt()
        {
            uC_Csxm_SBGL_TvBill.InitUI_Bill(this.doc, false);
        }
        private void _Init_QtClCp()
        {
            uC_Qtxm_SBGL_TvBill.InitUI_Other(this.doc);
        }
        private void _Init_GFSJ()
        {
            uC_Gfdj_SBGL_TvBill.InitUI_GF(this.doc);
            uC_SJ_SBGL_TvBill.InitUI_SJ(this.doc);
        }
       
        /// <summary>
        /// 编辑文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmi_EditFile_Click(object sender, System.EventArgs e)
        {
            string msg = "请在下界面表格析取完毕后,单击工具条'保存'按钮,进行析取文件的保存 ";
            // Opens the extraction form modally, titled 析取文件, with a message telling the user to
            // save through its toolbar once the extraction finishes.
            Bid.Bidder.GUI.formPrjBidMemo frm = new Bid.Bidder.GUI.formPrjBidMemo("析取文件", msg);
            frm.ShowDialog();
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="e"></param>
        /// <param name="i"></param>
        private void tsmi_Close_Click(object e, System.EventArgs i)
        {
            // Closing this form ends the checking session.
            this.Close();
        }
    }
}
