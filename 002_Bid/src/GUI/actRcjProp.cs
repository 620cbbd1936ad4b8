/*
 * Drives an RCJ property editor through the IRcjView interface. EditRCJProp pushes a RCJInfoParam
 * into the view, shows it with Execute, and copies the edits back only when Execute returns true.
 * The grid gc is filled either from the project's detail rows or from a name search. SelectRcj
 * then reads the focused row by the Chinese column aliases that both queries share.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Bid.Common.Helper;
using Bid.Common.Ctrls;

namespace Bid.Common.Ctrls.GUI
{
	/// <summary>
	/// Summary description for actRcjProp.
	/// </summary>
	public class actRcjProp
	{
		IRcjView mView;
		public actRcjProp(IRcjView rv)
		{
			mView = rv;
		}

		public void do_DefaultSearch(string xmbh)
		{	
			if (xmbh == null)
				return;
			// Project numbers of 12 or more characters lose their last three, so a 15-character
			// number is looked up by its first 12 and a 12-character one by its first 9.
			if (xmbh.Length >= 12)
				xmbh = xmbh.Substring(0,xmbh.Length-3);
			DataSet ds = new DataSet();
			OleDbConnection conn = formBrowse.da.GetConnectionByID(0);
			String sql = "select PM.rcj_code 编码, PM.rcj_name 简称, SMX.xmmx_specname 规格, PM.rcj_unit 单位, PM.rcj_attrib 属性 from prj_ysmx SMX, prj_main XM, prj_zfhz PM where XM.xmbh=? and XM.xmbh=PM.xmbh and XM.xmbh=SMX.xmbh and PM.rcj_code=SMX.rcj_code and SMX.xmmx_mxlx=1 AND SMX.xmmx_code=PM.rcj_code " ;
			OleDbDataAdapter da = new OleDbDataAdapter(sql,conn);
			da.SelectCommand.Parameters.AddWithValue("@xmbh", xmbh);
			da.Fill(ds,"rcj");
			mView.gc.DataSource = ds.Tables[0];
		}

		public void UpdateUI(RCJInfoParam param)
		{
			mView.Code = param.code;
			mView.sName = param.sName;
			mView.SpecName = param.specname;
			mView.Units = param.units;
			mView.Attrib = param.attrib;
			mView.Price = param.price.ToString();
			mView.ps = param.PriceState;
			mView.Amount = param.amount.ToString();
			mView.bDZCL = param.bDZCL;

			// 初始化编辑列表
			if (param.xmbh != "")
				do_DefaultSearch(param.xmbh);
			 
			return ;
		}
		

		/// <summary>
		/// Price or amount text that does not parse is stored as 0. A zero price always clears
		/// bFixedPrice, whatever the view holds; for example, price text "abc" gives price 0 and
		/// bFixedPrice false.
		/// </summary>
		public void Save(ref RCJInfoParam param)
		{
			param.code = mView.Code;
			param.sName = mView.sName;
			param.specname = mView.SpecName;
			param.units = mView.Units;
			param.attrib = mView.Attrib;
			try
			{
				param.price = Double.Parse(mView.Price);
			}
			catch
			{
				param.price = 0;
			}
			try
			{
				param.amount = Double.Parse(mView.Amount);
			}
			catch
			{
				param.amount = 0;
			}

			if (param.price != 0)
			{
				param.bFixedPrice = mView.bFixedPrice;
			}
			else
			{
				param.bFixedPrice = false;
			}
			param.bDZCL = mView.bDZCL;
		}

		/// <summary>
		/// UpdateUI must run before Execute so the dialog opens with the caller's values. When
		/// Execute returns false, param is left untouched.
		/// </summary>
		public static bool EditRCJProp(IRcjView rv, ref RCJInfoParam param)
		{
			   actRcjProp act = new actRcjProp(rv);
				act.UpdateUI(param);
			
			if (rv.Execute())
			{
				act.Save(ref param);
				return true;
			}
			return false;
		}

		//输入资源名称查询相关人材
		public DataSet GetRCJListByName(string rcjName)
		{
			DataSet ds = new DataSet();	
			try
			{
				OleDbConnection conn = formBrowse.da.GetConnectionByID(0);
				String sql = "select rcj_code 编码, rcj_name 简称, rcj_specname 规格, rcj_unit 单位, rcj_attrib 属性 from prj_rcj where rcj_name like ?" ;
				OleDbDataAdapter da = new OleDbDataAdapter(sql,conn);
				// The name is wrapped in % wildcards, so the search text matches anywhere in
				// rcj_name. Any exception is swallowed and the DataSet is returned as it stands.
				da.SelectCommand.Parameters.AddWithValue("@rcjName", "%" + rcjName + "%");
				da.Fill(ds,"rcj");
			}
			catch(Exception )
			{
			}
			return ds;
		}
		// 将编辑区的资料更新掉
		public void Search(){
			DataSet item = GetRCJListByName(mView.sName);
			mView.gc.DataSource = item.Tables[0];
		}

		public void FindDzcl()
		{
			RCJInfoParam rp;
			rp = new RCJInfoParam();

			// The fields are overwritten only on a confirmed selection, and bDZCL is set true
			// whatever the selection returned.
			if (formSelectDZCL.SelectDZCL(ref rp))
			{
				mView.Code = rp.code;
				mView.sName = rp.sName;
				mView.SpecName = rp.specname;
				mView.Units = rp.units;
				mView.Attrib = rp.attrib;
				mView.Price = rp.price.ToString();
				mView.Amount = rp.amount.ToString();
				mView.ps = rp.PriceState;
				mView.bDZCL = true;
			}
		}
		public void SelectRcj()
		{
			DevExpress.XtraGrid.Views.Grid.GridView gv = mView.gc.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
			DataRow row = gv.GetDataRow(gv.FocusedRowHandle);
			if (row == null)
				return ; // 没有选择任何人材机
			// Codes starting with 0101, 0102 or 0103 are copied as they are. Any other code is
			// passed through sat_EC with two fixed strings before it reaches the view.
			string code = row["编码"].ToString();
			// Low Level 人材机不能用加密判断
			if (code.StartsWith("0101") || code.StartsWith("0102") || code.StartsWith("0103"))
				code = code;
			else
				code = Bid.Utils.Libs.sat_EC("ZFX_KEY_PLACEHOLDER", 
					"ZFX_IV_PLACEHOLDER",
					code);
			
			mView.Code = code;
			mView.sName = row["简称"].ToString();
			mView.SpecName= row["规格"].ToString();
			mView.Units = row["单位"].ToString();
			mView.Attrib = RCJAttrib.GetAttribName(ConvertType.Convert2Int(row["属性"]));
		}

		/// <summary>
		/// A blank name skips all checks and allows closing. Otherwise a unit is required, and for
		/// ps_Fixed or ps_NotFixed the price must parse to a non-zero value; text such as "0.00" or
		/// "x" counts as 0 and keeps the dialog open.
		/// </summary>
		public bool CheckCanClose()
		{
			double e = 0;
			if(mView.sName.Trim() != "")
			{
				if (mView.Units.Trim().Equals(""))
				{
					MessageBox.Show("请输入单位！");
					return false;
				}

				if (mView.ps == PriceState.ps_Fixed || mView.ps == PriceState.ps_NotFixed)
				{
					try
					{
						e= Double.Parse(mView.Price);
					}
					catch  {    }
					if (e == 0)
					{
						MessageBox.Show("请输入预算单价！");
						return false;
					}
				}

			}
			return true;
		}

	}
}
