/*
 * Shows project cost entries from an XML document as read-only Name and Total rows in a tree list.
 * Init_PrjCost must run first: it stores the document and list type, binds a fresh two-column
 * table, and fills it through BuildData. BuildData picks one element by list type and turns each
 * of its attributes into a row. UI_Clear empties the rows but keeps the binding.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Bid.Common.Helper;
using DevExpress.Utils;

namespace Bid.Bidder.UC
{
    public partial class UC_ProjectCost : UC_Base
    {
        /// <summary>
        /// These empty defaults let UI_Clear run before Init_PrjCost without a null table.
        /// </summary>
        private XmlDocument prjDocument = new XmlDocument();
        private DataTable mydt = new DataTable();
        /// <summary>
        /// 工程量清单类型：1：普通量清单；2：合并量清单
        /// </summary>
        private QDType quanType;

        public UC_ProjectCost()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化工程费用
        /// </summary>
        /// <param name="pdxml">Xml</param>
        public void Init_PrjCost(XmlDocument pdxml, QDType qdType)
        {
            prjDocument = pdxml;
            quanType = qdType;
            //绑定treeListHandle
            mydt = new DataTable();
            // Both columns are strings, so totals show exactly as written in the XML, with no
            // numeric formatting.
            mydt.Columns.Add(new DataColumn("Name", Type.GetType("System.String")));
            mydt.Columns.Add(new DataColumn("Total", Type.GetType("System.String")));

            // The table is bound before it is filled, so rows added later appear through the
            // binding.
            tlNodeSum.DataSource = mydt;
            // An empty document has no DocumentElement, so BuildData is skipped and the table
            // stays empty.
            if (prjDocument.HasChildNodes)
            {
                BuildData();
            }
        }

        public void UI_Clear()
        {
            mydt.Clear();
        }

        /// <summary>
        /// 构造表格数据
        /// </summary>
        protected override void BuildData()
        {
            // Clearing first stops repeated calls from duplicating rows.
            mydt.Clear();
            DataRow row;
            //获取工程总造价节点
            XmlElement xmlel = this.prjDocument.DocumentElement;
            XmlNodeList xmlList = xmlel.ChildNodes;

            XmlNode selectXmlNodes = null;
            // Any other list type leaves the node null, so no rows are added.
            if (this.quanType == QDType.ZXG_QD)
            {
                // The XPath is absolute, so the root element must be named Info.
                selectXmlNodes = xmlel.SelectSingleNode("/Info/Column_Project");
            }
            else if (this.quanType == QDType.HBQD)
            {
                selectXmlNodes = xmlel.SelectSingleNode("/Info/Column_COLUMNPROJECT");
            }
            if (selectXmlNodes != null)
            {
                // For example, an element with A="100" and B="20" yields two rows, A/100 and B/20,
                // in attribute order.
                foreach (XmlAttribute xmlq in selectXmlNodes.Attributes)
                {
                    row = mydt.NewRow();
                    row["Name"] = xmlq.Name.ToString();
                    row["Total"] = xmlq.Value.ToString();
                    mydt.Rows.Add(row);
                }
            }
        }

        private void tlNodeSum_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Every editor open is cancelled, so no cell can be edited at all.
            e.Cancel = true;
        }

    }
}
