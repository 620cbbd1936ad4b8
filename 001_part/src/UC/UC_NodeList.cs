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
    /// 左侧工程树、右侧表格的页面：表格显示所选节点下某类数据的各元素(工程设备、税金)
    /// </summary>
    public class UC_NodeList : UC_Base
    {
        protected TreeView tvNodes;
        private DataGridView dgvRows;
        private XmlDocument m_pdxml;
        private DataTable m_dtData = new DataTable();
        private bool m_iShow = false;
        private readonly EnumClass.TVDataType m_DataType;
        private readonly string m_RowName;

        /// <param name="dataType">节点数据类型</param>
        /// <param name="rowName">作为行的元素名，为空时取全部子元素</param>
        protected UC_NodeList(EnumClass.TVDataType dataType, string rowName)
        {
            m_DataType = dataType;
            m_RowName = rowName;
            tvNodes = new TreeView();
            tvNodes.Dock = DockStyle.Left;
            tvNodes.Width = 215;
            tvNodes.HideSelection = false;
            tvNodes.AfterSelect += new TreeViewEventHandler(tvNodes_AfterSelect);
            dgvRows = new DataGridView();
            dgvRows.Dock = DockStyle.Fill;
            dgvRows.ReadOnly = true;
            dgvRows.AllowUserToAddRows = false;
            dgvRows.RowHeadersWidth = 24;
            this.Controls.Add(dgvRows);
            this.Controls.Add(new Splitter());
            this.Controls.Add(tvNodes);
            SetStyle_BorderStyle();
        }

        protected void InitNodes(XmlDocument pdxml)
        {
            m_pdxml = pdxml;
            m_iShow = true;
            if (tvNodes.Nodes.Count > 0)
            {
                tvNodes.Nodes[0].Expand();
                tvNodes.SelectedNode = tvNodes.Nodes[0];
            }
            BuildData();
        }

        public void UI_Clear()
        {
            ConvertType.prepareNode(tvNodes.Nodes, 0);
            m_dtData.Clear();
        }

        private void tvNodes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BuildData();
        }

        protected override void BuildData()
        {
            //没有校验通过的数据时不生成行
            if (!m_iShow || m_pdxml == null || m_pdxml.DocumentElement == null || tvNodes.SelectedNode == null || tvNodes.SelectedNode.Tag == null)
                return;
            BidderPrjDataNode node = (BidderPrjDataNode)tvNodes.SelectedNode.Tag;
            string dieCode = node.NodeType == BidderPrjDataType.UnitNode ? node.ParentCode : node.NodeType == BidderPrjDataType.SingleNode ? node.Code : "";
            string unitCode = node.NodeType == BidderPrjDataType.UnitNode ? node.Code : "";
            string xml = BidderFileOpr.GetChildNode(m_pdxml, dieCode, unitCode, "", m_DataType);
            m_dtData = new DataTable();
            if (xml != "")
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                m_dtData = ToTable(doc.DocumentElement.ChildNodes, m_RowName);
            }
            dgvRows.DataSource = m_dtData;
        }

        /// <summary>
        /// 把节点列表转成表：每个元素一行，其子元素为列(只取名为 name 的元素，name 为空时取全部)
        /// </summary>
        private static DataTable ToTable(XmlNodeList nodes, string name)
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
