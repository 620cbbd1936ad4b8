using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Bid.Bidder.Data;
using Bid.Bidder.FileHelper;
using Bid.Common.Helper;

namespace Bid.Bidder.UC
{
    /// <summary>
    /// 税金：左侧工程树，右侧所选单位工程的税金项目(与规费页面相同，取费用节点下的“税金”)
    /// </summary>
    public class UC_Taxes : UC_Base
    {
        private TreeView tvSJ;
        private DataGridView dgvSJ;
        private XmlDocument M_xmlDoc;
        private DataTable m_dtData = new DataTable();
        private bool m_iShow = false;

        public UC_Taxes()
        {
            tvSJ = new TreeView();
            tvSJ.Dock = DockStyle.Left;
            tvSJ.Width = 215;
            tvSJ.HideSelection = false;
            tvSJ.AfterSelect += new TreeViewEventHandler(tvSJ_AfterSelect);
            dgvSJ = new DataGridView();
            dgvSJ.Dock = DockStyle.Fill;
            dgvSJ.ReadOnly = true;
            dgvSJ.AllowUserToAddRows = false;
            dgvSJ.RowHeadersWidth = 24;
            this.Controls.Add(dgvSJ);
            this.Controls.Add(new Splitter());
            this.Controls.Add(tvSJ);
            SetStyle_BorderStyle();
        }

        /// <summary>
        /// 返回树
        /// </summary>
        public TreeView TvSJ
        {
            get { return this.tvSJ; }
        }

        public void InitUI_SJ(XmlDocument pdxml)
        {
            M_xmlDoc = pdxml;
            m_iShow = true;
            if (tvSJ.Nodes.Count > 0)
            {
                tvSJ.Nodes[0].Expand();
                tvSJ.SelectedNode = tvSJ.Nodes[0];
            }
            BuildData();
        }

        public void UI_Clear()
        {
            ConvertType.prepareNode(tvSJ.Nodes, 0);
            m_dtData.Clear();
        }

        private void tvSJ_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BuildData();
        }

        protected override void BuildData()
        {
            if (!m_iShow || M_xmlDoc == null || tvSJ.SelectedNode == null || tvSJ.SelectedNode.Tag == null)
                return;
            BidderPrjDataNode node = (BidderPrjDataNode)tvSJ.SelectedNode.Tag;
            string dieCode = node.NodeType == BidderPrjDataType.UnitNode ? node.ParentCode : node.NodeType == BidderPrjDataType.SingleNode ? node.Code : "";
            string unitCode = node.NodeType == BidderPrjDataType.UnitNode ? node.Code : "";
            string xml = BidderFileOpr.GetChildNode(M_xmlDoc, dieCode, unitCode, "", EnumClass.TVDataType.FeeRate);
            m_dtData = new DataTable();
            if (xml != "")
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                m_dtData = UC_Gcsb.ToTable(doc.DocumentElement.ChildNodes, "税金");
            }
            dgvSJ.DataSource = m_dtData;
        }
    }
}
