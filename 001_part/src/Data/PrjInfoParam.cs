/*
 * Holds plain data for a bidder workbench: a value struct of one project's descriptive fields, an
 * enum of self-check node kinds, and an enum of hash algorithm codes.
 */
namespace Bid.Bidder.Data
{
    /// <summary>
    /// 工作台工程信息
    /// </summary>
    public struct PrjInfoParam
    {
        /// <summary>
        /// As a struct field, this defaults to 0 and strings to null until assigned.
        /// </summary>
        public int prjid;
        public string prjCode;
        public string prjName;
        public string prjAddr;
        public string prjContact;
        public double prjArea;
        public string prjInvestor;
        public string prjCorporate;
        public string prjWriteUnit;
        public string prjWriter;
        public string prjWriteDate;
        public string prjBDH;                           //标段号
        public string prjZBFW;                           //招标范围
        public string prjMemo;                           //备注
        public int prjMethodMode;                       //计价方式
        public string prjPactMode;                      //合同工程类型
    }

    /// <summary>
    /// 自检节点类型
    /// </summary>
    public enum BidderPrjDataType
    {
        /// <summary>
        /// None is value 0, the enum's default.
        /// </summary>
        None,
        Project,
        SingleNode,
        UnitNode,
        PEngNode
    }

    /// <summary>
    /// 哈希算法类型
    /// </summary>
    public enum HashType
    {
        /// <summary>
        /// Numbering starts at 1, so default(HashType) matches no named member.
        /// </summary>
        SHA256 = 1,
        MD5 = 2,
        SHA1 = 3
    }
}
