using System.Windows.Forms;
using System.Xml;
using Bid.Common.Helper;

namespace Bid.Bidder.UC
{
    /// <summary>
    /// 工程设备：左侧工程树，右侧所选单位工程的设备清单(设备安装工程节点)
    /// </summary>
    public class UC_Gcsb : UC_NodeList
    {
        public UC_Gcsb()
            : base(EnumClass.TVDataType.SBProject, "")
        {
        }

        /// <summary>
        /// 返回树
        /// </summary>
        public TreeView TvSbqd
        {
            get { return this.tvNodes; }
        }

        public void InitUI(XmlDocument pdxml)
        {
            InitNodes(pdxml);
        }
    }
}
