using System;
using System.Collections.Generic;
using System.Data;

using DevExpress.XtraEditors;

using Bid.Common.DZCL;
using Bid.Common.Ctrls;
using Bid.Common.Data;
using Bid.Common.Helper;

namespace Bid.Common
{
	/// <summary>
	/// RCJInfoParam 的摘要说明。
	/// </summary>
	public struct RCJInfoParam
	{
        public string code;//定额材料编码
		public string sName;
        public string specname;
        public string units;
        public string attrib;
		public double price;
		public double amount;
		public bool bFixedPrice;

        public bool bDZCL; //是否需要计算调差
        public string xmbh;

        public RCJInfoParam(string AsName, double Aprice, double Aamount, bool AbFixedPrice)
        {
            sName = AsName;
            price = Aprice;
            amount = Aamount;
            bFixedPrice = AbFixedPrice;
            code = "";
            specname = "";
            units = "";
            attrib = "";

            bDZCL = false;
            xmbh = "";
        }

        public Bid.Common.Ctrls.PriceState PriceState
		{
			get
			{
				if( bFixedPrice )
					return PriceState.ps_Fixed;
				else if( price!=0 )
					return PriceState.ps_NotFixed;
				else
					return PriceState.ps_Needed;
			}
		}

        public RCJInfoParam(string Acode,string AsName, string AspecName,string Aunits, string Aattrib,  double Aprice, double Aamount, bool AbFixedPrice)
        {
            sName = AsName;
            price = Aprice;
            amount = Aamount;
            bFixedPrice = AbFixedPrice;

            code = Acode;
            specname = AspecName;
            units = Aunits;
            attrib = Aattrib;

            bDZCL = false;
            xmbh = "";
        }
        public RCJInfoParam(DataRow dr)
        {
            sName = dr["材料名称"].ToString();
            price = ConvertType.Convert2Double(dr["材料单价"]);
            amount = ConvertType.Convert2Double(dr["材料数量"]);
            bFixedPrice = ConvertType.Convert2bool(dr["定价"]);
            xmbh = dr["编码"].ToString();
            
            this.code = "";
            this.specname = "";
            this.units = "";
            this.attrib = "";
            this.bDZCL = false;

            //查找子记录
            DataRow[] Rows = dr.GetChildRows("RCJParentChild");
            if (Rows != null && Rows.Length > 0)
            {
                DataRow drRCJ = Rows[0];
                this.code = drRCJ["编号"].ToString();
                this.sName = drRCJ["名称"].ToString();
                this.specname = drRCJ["规格"].ToString();
                this.units = drRCJ["单位"].ToString();
                this.attrib = drRCJ["材料属性"].ToString();
                this.bDZCL = ConvertType.Convert2bool(drRCJ["需要调差"]);
            }
        }


        private void SaveToDZCL()
        {
            DZCLData dcData = DZCLData.GetInstance();
            dcData.Add(this);
            dcData.SaveData();
        }

        public void UpdateRow(DataRow dr)
        {
            if (dr == null)
            {
                return;
            }

            BillData bd = dr.Table.DataSet as BillData;
            
            //查找子记录
            DataRow []Rows=dr.GetChildRows("RCJParentChild");

            string sOneHead=sName.Trim();
            dr["材料名称"] = sOneHead+ " " + specname;
            dr["材料单价"] = price;
            dr["材料数量"] = amount;
            dr["定价"] = bFixedPrice;
            if (sOneHead == "")
            {
                foreach (DataRow childrow in Rows)
                {
                    bd.MajorRCJTable.Rows.Remove(childrow);
                }
            }
            else
            {
                DataRow wzbqdr = null;
                if (Rows.Length > 0)
                {
                    wzbqdr = Rows[0];
                }
                else 
                {
                    wzbqdr = bd.MajorRCJTable.NewRow();
                    bd.MajorRCJTable.Rows.Add(wzbqdr);
                }
                //保存在材料机械表中
                wzbqdr["BillRow"] = dr["BillRow"];
                wzbqdr["编号"] = code;
                wzbqdr["名称"] = sOneHead;
                wzbqdr["规格"] = specname;
                wzbqdr["单位"] = units;
                wzbqdr["材料属性"] = attrib;
                wzbqdr["基价"] = price;
                wzbqdr["实际数量"] = amount;
                wzbqdr["定价"] = bFixedPrice;
                wzbqdr["需要调差"] = bDZCL;

                if (bDZCL)
                {
                    //调差材料，需将信息保存在调差信息表中
                    SaveToDZCL();
                }

            }
            
            
        }
    }
}
