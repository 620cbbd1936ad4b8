using System.Windows.Forms;
using System.Xml;
using Bid.Common.Helper;

namespace Bid.Bidder.UC
{
    /// <summary>
    /// 税金：左侧工程树，右侧所选单位工程的税金项目(与规费页面相同，取费用节点下的“税金”)
    /// </summary>
    public class UC_Taxes : UC_NodeList
    {
        public UC_Taxes()
            : base(EnumClass.TVDataType.FeeRate, "税金")
        {
        }

        /// <summary>
        /// 返回树
        /// </summary>
        public TreeView TvSJ
        {
            get { return this.tvNodes; }
        }

        public void InitUI_SJ(XmlDocument pdxml)
        {
            InitNodes(pdxml);
        }
    }
}
