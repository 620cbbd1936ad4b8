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
    /// 工程设备：左侧工程树，右侧所选单位工程的设备清单
    /// </summary>
    public class UC_Gcsb : UC_Base
    {
        private TreeView tvSbqd;
        private DataGridView dgvSbqd;
        private XmlDocument m_pdxml;
        private DataTable m_dtData = new DataTable();
        private bool m_iShow = false;

        public UC_Gcsb()
        {
            tvSbqd = new TreeView();
            tvSbqd.Dock = DockStyle.Left;
            tvSbqd.Width = 215;
            tvSbqd.HideSelection = false;
            tvSbqd.AfterSelect += new TreeViewEventHandler(tvSbqd_AfterSelect);
            dgvSbqd = new DataGridView();
            dgvSbqd.Dock = DockStyle.Fill;
            dgvSbqd.ReadOnly = true;
            dgvSbqd.AllowUserToAddRows = false;
            dgvSbqd.RowHeadersWidth = 24;
            this.Controls.Add(dgvSbqd);
            this.Controls.Add(new Splitter());
            this.Controls.Add(tvSbqd);
            SetStyle_BorderStyle();
        }

        /// <summary>
        /// 返回树
        /// </summary>
        public TreeView TvSbqd
        {
            get { return this.tvSbqd; }
        }

        public void InitUI(XmlDocument pdxml)
        {
            m_pdxml = pdxml;
            m_iShow = true;
            if (tvSbqd.Nodes.Count > 0)
            {
                tvSbqd.Nodes[0].Expand();
                tvSbqd.SelectedNode = tvSbqd.Nodes[0];
            }
            BuildData();
        }

        public void UI_Clear()
        {
            ConvertType.prepareNode(tvSbqd.Nodes, 0);
            m_dtData.Clear();
        }

        private void tvSbqd_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BuildData();
        }

        protected override void BuildData()
        {
            if (!m_iShow || m_pdxml == null || tvSbqd.SelectedNode == null || tvSbqd.SelectedNode.Tag == null)
                return;
            BidderPrjDataNode node = (BidderPrjDataNode)tvSbqd.SelectedNode.Tag;
            string dieCode = node.NodeType == BidderPrjDataType.UnitNode ? node.ParentCode : node.NodeType == BidderPrjDataType.SingleNode ? node.Code : "";
            string unitCode = node.NodeType == BidderPrjDataType.UnitNode ? node.Code : "";
            string xml = BidderFileOpr.GetChildNode(m_pdxml, dieCode, unitCode, "", EnumClass.TVDataType.SBProject);
            m_dtData = new DataTable();
            if (xml != "")
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                m_dtData = ToTable(doc.DocumentElement.ChildNodes, "");
            }
            dgvSbqd.DataSource = m_dtData;
        }

        /// <summary>
        /// 把节点列表转成表：每个元素一行，其子元素为列(只取名为 name 的元素，name 为空时取全部)
        /// </summary>
        internal static DataTable ToTable(XmlNodeList nodes, string name)
        {
            DataTable dt = new DataTable();
            foreach (XmlNode row in nodes)
            {
                if (row.NodeType != XmlNodeType.Element || (name != "" && row.Name != name))
                    continue;
                DataRow dr = dt.NewRow();
                foreach (XmlNode cell in row.ChildNodes)
                {
                    if (cell.NodeType != XmlNodeType.Element || cell.SelectSingleNode("*") != null)
                        continue;
                    if (!dt.Columns.Contains(cell.Name))
                        dt.Columns.Add(cell.Name, typeof(string));
                    dr[cell.Name] = cell.InnerText;
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
