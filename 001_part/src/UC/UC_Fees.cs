/*
 * Shows a fee breakdown for the project node picked in the left tree, in a TreeList bound to a
 * DataTable on the right. InitUI_GF rebuilds the table, stores the project XML and selects the
 * first tree node. Selecting a node leads to BuildData, which asks BidderFileOpr for the node's
 * fee-rate XML and walks its nested "保证金" elements into rows. Each row keeps its own code in
 * fycode and its parent's code in parentid. The grid cannot be edited, and both the tree and the
 * grid colour their selected items themselves.
 */
using System;
using Bid.Bidder.FileHelper;
using System.Xml;
using Bid.Bidder.Data;
using Bid.Common.Helper;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Bid.Bidder.UC
{
    public partial class UC_Fees : UC_Base
    {
        /// <summary>
        /// Set by InitUI_GF and read by BuildData, so InitUI_GF has to run before any data can be
        /// built.
        /// </summary>
        private XmlDocument M_xmlDoc;
        /// <summary>
        /// Filled only by rd_SetData; InitUI_GF replaces it and UI_Clear empties it.
        /// </summary>
        private DataTable m_dtData = new DataTable();
        //控制显示，防止点击树出现的临时显示
        private bool m_iShow = false;
        


        #region 构造函数


        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Fees()
        {
            InitializeComponent();
        }


        #endregion




        #region 公共属性

        /// <summary>
        /// 返回树
        /// </summary>
        public TreeView TvGF
        {
            // Node Tags are cast to BidderPrjDataNode by DieCode and UnitCode, so callers filling
            // this tree must tag their nodes with that type.
            get { return this.TvClTree; }
        }

        #endregion


        #region 公共函数

        /// <summary>
        /// 重置窗口
        /// </summary>
        /// <param name="pdxml"></param>
        public void InitUI_GF(System.Xml.XmlDocument pdxml)
        {
            //清空数据
            m_dtData = new DataTable();
            m_dtData.Columns.Add(new DataColumn("fycode", System.Type.GetType("System.String")));
            m_dtData.Columns.Add(new DataColumn("parentid", System.Type.GetType("System.String")));
            m_dtData.Columns.Add(new DataColumn("fyname", System.Type.GetType("System.String")));
            m_dtData.Columns.Add(new DataColumn("fyspec", System.Type.GetType("System.String")));
            m_dtData.Columns.Add(new DataColumn("fyunit", System.Type.GetType("System.String")));
            m_dtData.Columns.Add(new DataColumn("fyprice", System.Type.GetType("System.Decimal")));
            // fyrate and fyamount are Decimal columns, so the XML text that rd_SetData assigns to
            // them is converted on assignment and must be numeric or DBNull.
            m_dtData.Columns.Add(new DataColumn("fyrate", System.Type.GetType("System.Decimal")));
            m_dtData.Columns.Add(new DataColumn("fyamount", System.Type.GetType("System.Decimal")));
            //显示
            m_iShow = true;
            
            //树绑定数据
            this.tlFeesMX.DataMember = "";
            this.tlFeesMX.DataSource = m_dtData;
            // m_iShow is set before the first node is selected below, so the selection's
            // AfterSelect handler is not stopped by BuildData's guard.
            TvGF.Nodes[0].Expand();
            //整体赋值，包含各种信息
            M_xmlDoc = pdxml;
            //初始选中
            TvGF.SelectedNode = TvGF.Nodes[0];
        }

        /// <summary>
        /// 清空窗口
        /// </summary>
        public void UI_Clear()
        {
            //清空数据
            ConvertType.prepareNode(TvGF.Nodes, 0);
            // Clear removes the rows but keeps the columns, so the table stays bound and ready for
            // the next BuildData.
            m_dtData.Clear();
        }

        #endregion



        #region 事件函数

        /// <summary>
        /// 选择事件 MGGS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvClTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            //获取节点Tag
            if (e.Node.Tag == null)
            {
                // Nodes without a Tag are skipped because DieCode and UnitCode cast the Tag.
                return;
            }

            // BuildData empties the table and refills it; ExpandAll then opens every level of the
            // rebuilt hierarchy.
            BuildData();
            //变化后显示不正确
            this.tlFeesMX.ExpandAll();
        }

        /// <summary>
        /// 明细点击事件 MGGS
        /// </summary>
        /// <param name="node"></param>
        /// <param name="colid"></param>
        /// <returns></returns>
        private bool UC_Fees_OnNodeClick(DevExpress.XtraTreeList.Nodes.TreeListNode node, string colid,string bfeeflag)
        {
            // Returns true whatever its arguments are.
            return true;
        }

        /// <summary>
        /// 获取工程项目树当前节点编号
        /// </summary>
        private string DieCode
        {
            get
            {
                if (TvClTree.SelectedNode != null)
                {
                    // A single node returns its own Code and a unit node returns its ParentCode,
                    // so either kind resolves to the same parent code; any other node type gives
                    // "".
                    if (((BidderPrjDataNode)(TvClTree.SelectedNode.Tag)).NodeType == BidderPrjDataType.SingleNode)
                        return (((BidderPrjDataNode)(TvClTree.SelectedNode.Tag)).Code);
                    else if (((BidderPrjDataNode)(TvClTree.SelectedNode.Tag)).NodeType == BidderPrjDataType.UnitNode)
                        return (((BidderPrjDataNode)(TvClTree.SelectedNode.Tag)).ParentCode);
                    else
                        return ("");
                }
                else
                    return ("");
            }
        }

        /// <summary>
        /// 获取工程项目树当前节点编号
        /// </summary>
        private string UnitCode
        {
            get
            {
                if (TvClTree.SelectedNode != null)
                {
                    // Only a unit node yields a code; a single node gives "", so BuildData then
                    // queries by DieCode alone.
                    if (((BidderPrjDataNode)(TvClTree.SelectedNode.Tag)).NodeType == BidderPrjDataType.UnitNode)
                        return (((BidderPrjDataNode)(TvClTree.SelectedNode.Tag)).Code);
                    else
                        return ("");
                }
                else
                    return ("");
            }
        }
        
        /// <summary>
        /// 选择事件 DDGS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TvClTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // A node with children cannot stay selected: it expands, cancels, and selects its
            // first child. That selection raises BeforeSelect again, so the chain goes down until
            // it reaches a leaf.
            if (e.Node.Nodes.Count > 0)
            {
                e.Node.Expand();
                //非明细节点改为选中第一个子节点
                e.Cancel = true;
                TvClTree.SelectedNode = e.Node.Nodes[0];
            }
        }

        /// <summary>
        /// 构建数据源
        /// </summary>
        protected override void BuildData()
        {
            // Skipped until InitUI_GF has run, since M_xmlDoc is not set before that.
            if (!m_iShow)
            {
                return;
            }
            //初始清空数据
            m_dtData.Clear();
            if (TvClTree.SelectedNode != null)
            {
                //读取节点信息===========
                XmlDocument xmlNodeDoc = new XmlDocument();

                // GetChildNode returns XML text for the die and unit codes with the FeeRate data
                // type; LoadXml throws if that text is not well-formed.
                xmlNodeDoc.LoadXml(BidderFileOpr.GetChildNode(M_xmlDoc, DieCode, UnitCode, "",
                            Common.Helper.EnumClass.TVDataType.FeeRate));
                XmlElement _elm = xmlNodeDoc.DocumentElement;
                System.Xml.XmlNodeList nodes = _elm.ChildNodes;
                // foreach casts each child to XmlElement, so every child of the root must be an
                // element.
                foreach (System.Xml.XmlElement nodedess in nodes)
                {
                    if (nodedess.Name.ToString() == "保证金")
                    {
                        // A top-level "保证金" element becomes a root row, with an empty parent code.
                        rd_SetData(nodedess.ChildNodes,"");
                    }
                }
            }
        }

        /// <summary>
        /// 递归读取节点
        /// </summary>
        /// <param name="xmlnodeList"></param>
        private void rd_SetData(System.Xml.XmlNodeList xmlnodeList,string fycode)
        {
            string getValue = "";
            string p_flycode =  "";
          
            // Each call builds one row from the child elements of a single "保证金". A nested "保证金"
            // recurses with the fycode read so far, so "费用" must come before it in the element
            // order. Otherwise the child row gets "" as its parentid.
            DataRow dtRow = m_dtData.NewRow();
            foreach (System.Xml.XmlElement nodedess in xmlnodeList)
            {
                getValue = nodedess.InnerText;
                if (nodedess.Name.ToString() == "费用")
                {
                    dtRow["fycode"] = getValue;
                    p_flycode = getValue;
                }
                if (nodedess.Name.ToString() == "费用名称")
                {
                    dtRow["fyname"] =getValue;
                }
                if (nodedess.Name.ToString() == "计算基础")
                {
                    dtRow["fyspec"] = getValue;
                }
                if (nodedess.Name.ToString() == "公式")
                {
                    dtRow["fyunit"] = getValue;
                }
                if (nodedess.Name.ToString() == "费率(%)")
                {
                    // Empty text becomes DBNull, because "" cannot be converted for the Decimal
                    // column.
                    dtRow["fyrate"] = string.IsNullOrEmpty(getValue) ? (object)DBNull.Value : getValue;
                }
                if (nodedess.Name.ToString() == "金额")
                {
                    dtRow["fyamount"] = string.IsNullOrEmpty(getValue) ? (object)DBNull.Value : getValue;
                }
                //根据递归读全部节点信息
                if (nodedess.Name.ToString() == "保证金")
                {
                    // Example: under a "保证金" whose 费用 is "A", a nested "保证金" whose 费用 is "A1"
                    // becomes a row with fycode "A1" and parentid "A".
                    rd_SetData(nodedess.ChildNodes, p_flycode);
                }
                
            }
            //构造父节点编号
            dtRow["parentid"] = fycode;
            // The row is added only after its nested elements have been read, so child rows come
            // before their parent in the table.
            m_dtData.Rows.Add(dtRow);
            
        }

        #endregion

        /// <summary>
        /// 明细点击时不显示编辑框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlFeesMX_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every edit is cancelled, so the grid is read-only and the spin editor on the rate
            // column never opens.
            e.Cancel = true;
        }

        /// <summary>
        /// 设置焦点显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TlFeesMX_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Node.Selected == true)
            {
                // A selected grid node is drawn in blue with white text on every cell.
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 153, 204);
                e.Appearance.ForeColor = System.Drawing.Color.White;
            }
        }

        private void TvClTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            Color nodeForeColor, nodeBackColor;
            //节点被选中

            if ((e.State & TreeNodeStates.Selected) > 0)
            {
                nodeForeColor = Color.White;
                // A selected node has white text on blue, a hovered node has lime text on gray,
                // and any other node uses the tree's own colours.
                nodeBackColor = Color.FromArgb(51, 153, 255);
            }
            //鼠标悬停
            else if ((e.State & TreeNodeStates.Hot) > 0)
            {
                nodeForeColor = Color.Lime;
                nodeBackColor = Color.Gray;
            }

            else
            {
                nodeForeColor = TvClTree.ForeColor;
                // The background is filled from the node's left edge to the tree's right edge, and
                // the text is drawn 3 pixels below the top of the node's bounds.
                nodeBackColor = TvClTree.BackColor;
            }





            //画背景
            e.Graphics.FillRectangle(new SolidBrush(nodeBackColor),
                new Rectangle(e.Bounds.Location, new Size(TvClTree.Width - e.Bounds.X, e.Bounds.Height)));

            //画文字
            e.Graphics.DrawString(e.Node.Text, TvClTree.Font,
                new SolidBrush(nodeForeColor), e.Bounds.X, e.Bounds.Y + 3);
        }
    }
}
