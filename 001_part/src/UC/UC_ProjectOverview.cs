using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bid.Bidder.Data;

namespace Bid.Bidder.UC
{
    /// <summary>
    /// 项目信息：工程基本信息，以及招标(标底)或投标的编制信息
    /// </summary>
    public class UC_ProjectOverview : UC_Base
    {
        private ListView lvInfo;

        public UC_ProjectOverview()
        {
            lvInfo = new ListView();
            lvInfo.Dock = DockStyle.Fill;
            lvInfo.View = View.Details;
            lvInfo.FullRowSelect = true;
            lvInfo.GridLines = true;
            lvInfo.Font = new Font("宋体", 10.5F);
            lvInfo.Columns.Add("项目", 280);
            lvInfo.Columns.Add("内容", 480);
            this.Controls.Add(lvInfo);
        }

        /// <summary>
        /// 显示项目信息
        /// </summary>
        /// <param name="pd">项目数据</param>
        /// <param name="checkType">0：标底清单；1：投标报价；2：投标汇总</param>
        public void Update_PrjBidderInfo(BidderPrjData pd, int checkType)
        {
            UI_Clear();
            AddTable(pd.PrjInfoTable);
            AddTable(checkType == 0 ? pd.ZbInfoTable : pd.TbInfoTable);
        }

        public void UI_Clear()
        {
            lvInfo.Items.Clear();
            lvInfo.Groups.Clear();
        }

        //表的第一行按列显示
        private void AddTable(DataTable tb)
        {
            if (tb == null || tb.Rows.Count == 0)
                return;
            ListViewGroup group = lvInfo.Groups.Add(tb.TableName, tb.TableName);
            DataRow dr = tb.Rows[0];
            foreach (DataColumn col in tb.Columns)
            {
                if (col.AutoIncrement)
                    continue;
                ListViewItem item = new ListViewItem(new string[] { col.ColumnName, dr[col].ToString() }, group);
                lvInfo.Items.Add(item);
            }
        }
    }
}
