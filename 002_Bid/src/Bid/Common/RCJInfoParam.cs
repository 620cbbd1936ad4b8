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
            sName = dr[BillData.MajorRCJ_FIELD].ToString();
            price = ConvertType.Convert2Double(dr[BillData.MMatPrice_FIELD]);
            amount = ConvertType.Convert2Double(dr[BillData.MMatAmount_FIELD]);
            bFixedPrice = ConvertType.Convert2bool(dr[BillData.bFixedPrice_FIELD]);
            xmbh = dr[BillData.Code_FIELD].ToString();
            
            this.code = "";
            this.specname = "";
            this.units = "";
            this.attrib = "";
            this.bDZCL = false;

            //查找子记录
            DataRow[] Rows = dr.GetChildRows(BillData.BillMajorRCJ_Relation);
            if (Rows != null && Rows.Length > 0)
            {
                DataRow drRCJ = Rows[0];
                this.code = drRCJ[BillData.MajorRCJCode_FIELD].ToString();
                this.sName = drRCJ[BillData.MajorRCJName_FIELD].ToString();
                this.specname = drRCJ[BillData.MajorRCJDescription_FIELD].ToString();
                this.units = drRCJ[BillData.MajorRCJUnits_FIELD].ToString();
                this.attrib = drRCJ[BillData.MajorRCJAttrib_FIELD].ToString();
                this.bDZCL = ConvertType.Convert2bool(drRCJ[BillData.bDZCL_FIELD]);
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
            DataRow []Rows=dr.GetChildRows(BillData.BillMajorRCJ_Relation);

            string sOneHead=sName.Trim();
            dr[BillData.MajorRCJ_FIELD] = sOneHead+ " " + specname;
            dr[BillData.MMatPrice_FIELD] = price;
            dr[BillData.MMatAmount_FIELD] = amount;
            dr[BillData.bFixedPrice_FIELD] = bFixedPrice;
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
                wzbqdr[BillData.BillID_FIELD] = dr[BillData.BillID_FIELD];
                wzbqdr[BillData.MajorRCJCode_FIELD] = code;
                wzbqdr[BillData.MajorRCJName_FIELD] = sOneHead;
                wzbqdr[BillData.MajorRCJDescription_FIELD] = specname;
                wzbqdr[BillData.MajorRCJUnits_FIELD] = units;
                wzbqdr[BillData.MajorRCJAttrib_FIELD] = attrib;
                wzbqdr[BillData.Price_FIELD] = price;
                wzbqdr[BillData.Amount_FIELD] = amount;
                wzbqdr[BillData.bFixedPrice_FIELD] = bFixedPrice;
                wzbqdr[BillData.bDZCL_FIELD] = bDZCL;

                if (bDZCL)
                {
                    //调差材料，需将信息保存在调差信息表中
                    SaveToDZCL();
                }

            }
            
            
        }
    }
}
