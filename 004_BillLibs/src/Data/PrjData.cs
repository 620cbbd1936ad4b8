using System;
using System.Data;
using System.ComponentModel;

namespace Bid.Common.Data
{
    /// <summary>
    /// 项目数据集：单体项目(Dtxm)及其下的清单表(prjBillData)
    /// </summary>
    [Serializable]
    [DesignerCategory("Code")]
    public class PrjData : DataSet
    {
        public const string Dtxm_TABLE = "Dtxm";
        public const string PrjBillData_TABLE = "prjBillData";

        private string m_PrjName = "";

        public PrjData()
        {
            DataSetName = "PrjData";

            DataTable tb = Tables.Add(Dtxm_TABLE);
            tb.Columns.Add("ParentID", typeof(int));
            tb.Columns.Add("Caption", typeof(string));

            tb = Tables.Add(PrjBillData_TABLE);
            tb.Columns.Add("BillID", typeof(int));
            tb.Columns.Add("BillName", typeof(string));
            tb.Columns.Add("PARENTID", typeof(int));
        }

        //项目名称
        public string PrjName
        {
            get { return m_PrjName; }
            set { m_PrjName = value; }
        }

        public DataTable Dtxm
        {
            get { return Tables[Dtxm_TABLE]; }
        }

        public DataTable prjBillData
        {
            get { return Tables[PrjBillData_TABLE]; }
        }
    }
}
