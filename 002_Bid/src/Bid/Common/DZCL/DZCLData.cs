/*
 * Keeps a one-table DataSet of material entries (code, name, spec, units, price, attribute,
 * fixed-price flag) that is loaded from and saved to an XML DiffGram file next to the executable.
 * GetInstance returns one shared instance, built on the first call; its constructor creates the
 * schema and then reads the file. Add looks up an entry by code, name, spec and units, inserts it
 * if it is absent, sets its price, and rewrites the whole file on every call.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Bid.Common.DZCL
{
	public class DZCLData : System.Data.DataSet
	{
		public const string DZCL_TABLE = "DZCL";

		public const string Code_FIELD = "Code";
		public const string Name_FIELD = "Name";
		public const string SpecName_FIELD = "SpecName";
		public const string Units_FIELD = "Units";
		public const string Price_FIELD = "Price";
		public const string Attrib_FIELD = "Attrib";
        public const string bFixedPrice_FIELD = "bFixedPrice";

		static private DZCLData m_dlgInstance = null;

		/// <summary>
		/// The schema must exist before LoadData runs, because DiffGram reading fills existing
		/// tables and does not infer them.
		/// </summary>
		public DZCLData()
		{
			InitializeStructure();
			LoadData();
		}

		private void InitializeStructure()
		{
			DZCLTableStructure();
		}

		private void DZCLTableStructure()
		{
            DataTable t_DZCL = new DataTable(DZCL_TABLE);
			DataColumnCollection cols;
			DataColumn col;

			cols = t_DZCL.Columns;
            col = cols.Add(DZCLData.Code_FIELD, typeof(System.String)); col.DefaultValue = "";
            col = cols.Add(DZCLData.Name_FIELD, typeof(System.String)); col.DefaultValue = "";
			col = cols.Add(DZCLData.SpecName_FIELD, typeof(System.String)); col.DefaultValue = "";
            col = cols.Add(DZCLData.Units_FIELD, typeof(System.String)); col.DefaultValue = "";
            col = cols.Add(DZCLData.Price_FIELD, typeof(System.Double)); col.DefaultValue = 0;
			col = cols.Add(DZCLData.Attrib_FIELD, typeof(System.String)); col.DefaultValue = "";
            col = cols.Add(DZCLData.bFixedPrice_FIELD, typeof(System.Boolean)); col.DefaultValue = false;

            Tables.Add(t_DZCL);
		}

        public DataTable DZCLTable
        {
            get
            {
                return Tables[DZCL_TABLE];
            }
        }

		/// <summary>
		/// Clear drops the rows but keeps the columns. If the file is missing or cannot be read,
		/// the exception is swallowed, the table stays empty and the method still returns true;
		/// EndInit runs either way.
		/// </summary>
		public bool LoadData()
		{
			string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "约束清单工料机.xml");
			this.Clear();
			this.BeginInit();
			try
			{
				try
				{
					this.ReadXml(fileName, XmlReadMode.DiffGram);
				}
				catch
				{}
			}
			finally
			{ this.EndInit();}

			return true;
		}

		public bool SaveData()
		{
            string fileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "约束清单工料机.xml");
            this.WriteXml(fileName, XmlWriteMode.DiffGram);
			return true;
		}

		private static string EscapeFilterValue(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		/// <summary>
		/// Each key value has its quotes doubled for the filter, so a name O'Neil is matched as
		/// 'O''Neil'. The first matching row is reused and only its price changes; Attrib and
		/// bFixedPrice are written only when a new row is created. AcceptChanges marks every row
		/// unchanged before the file is written.
		/// </summary>
		public void Add(RCJInfoParam mi)
		{
			string selectExpr = "{0} = '{1}' and {2} = '{3}' and {4} = '{5}' and {6} = '{7}'";
            string strFilter = string.Format(selectExpr, Code_FIELD, EscapeFilterValue(mi.code), Name_FIELD, EscapeFilterValue(mi.sName), SpecName_FIELD, EscapeFilterValue(mi.specname), Units_FIELD, EscapeFilterValue(mi.units));

			DataRow r = null;
            DataRow[] rows = DZCLTable.Select(strFilter, "");
			if (rows != null && rows.Length > 0)
			{
				r = rows[0];
			}
			else
			{
				r = DZCLTable.NewRow();
                r[Code_FIELD] = mi.code;
                r[Name_FIELD] = mi.sName;
                r[SpecName_FIELD] = mi.specname;
                r[Units_FIELD] = mi.units;
				r[Attrib_FIELD] = mi.attrib;
                r[bFixedPrice_FIELD] = mi.bFixedPrice;
                DZCLTable.Rows.Add(r);
            }

			r[Price_FIELD] = mi.price;
            DZCLTable.AcceptChanges();
			this.SaveData();
		}

		/// <summary>
		/// The instance is created on the first call, and later calls return the same object, so
		/// every caller shares its rows.
		/// </summary>
		static public DZCLData GetInstance()
		{
			if (m_dlgInstance == null)
			{
				m_dlgInstance = new DZCLData();
			}
			return m_dlgInstance;
		}
	}
}
