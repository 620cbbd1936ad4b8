/*
 * Loads a set of lookup tables from a password-protected Jet database and answers matching queries
 * over them, such as whether a bill is excluded, which condition applies to a characteristic, and
 * which characteristic row or material row fits. SpecialDataAccess opens the database file in its
 * constructor, and GetSpecialData fills a new SpecialData with one SELECT * per table. SpecialData
 * holds five typed tables, each built with a fixed schema by its own DataTable subclass. The
 * characteristic lookups first call FindPerfer to choose a ConditionID from ConditionGroup and
 * Condition. They then query the CharacterItem table with that ID.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// SpecialData
	/// </summary>
	public class SpecialData:DataSet
	{
		/// <summary>
		/// These are code prefixes. IsExcludeBill compares with StartsWith, so any code that begins
		/// with one of these entries counts as excluded.
		/// </summary>
		private string[] ExcludeCodeArray = {"B03020303","B03020402","B03030201","B03040101","B03040201","B03040601","B03040701"};

        /// <summary>
        /// SpecialData
        /// </summary>
		public SpecialData()
		{
			this.Tables.Add(new CharacterTable());
			this.Tables.Add(new ConditionTable());
			this.Tables.Add(new ConditionGroupTable());
			this.Tables.Add(new MatTable());
            this.Tables.Add(new AutoCheckTable());
		}
        /// <summary>
        /// Character
        /// </summary>
		public DataTable Character
		{
			// The table is named "CharacterItem", not "Character", so the lookup must use that
			// name.
			get {return this.Tables["CharacterItem"];}
		}

        /// <summary>
        /// Mat
        /// </summary>
        public DataTable Mat
        {
            get {return this.Tables["Mat"];}
        }

        /// <summary>
        /// Condition
        /// </summary>
        public DataTable Condition
        {
            get {return this.Tables["Condition"];}
        }

        /// <summary>
        /// ConditionGroup
        /// </summary>
        public DataTable ConditionGroup
        {
            get {return this.Tables["ConditionGroup"];}
        }

        /// <summary>
        /// AutoCheck
        /// </summary>
        public DataTable AutoCheck
        {
            get {return this.Tables["AutoCheck"];}
        }

		#region public

        /// <summary>
        /// 是不是不计算的工料机
        /// </summary>
        /// <param name="code"></param>
        /// <param name="billName"></param>
        /// <returns></returns>
        public bool IsExcludeBill(string code, string billName)
        {
            // The first check is a code-prefix match. The second is a substring test against
            // ExcludeBillName in every ConditionGroup row. The first hit returns true. The code
            // must be non-null, because StartsWith is called on it.
            foreach (String str in this.ExcludeCodeArray)
            {
                if (code.StartsWith(str))
                {
                    return true;
                }
            }
            foreach (DataRow row in ConditionGroup.Rows)
            {
                string excludeName = row["ExcludeBillName"].ToString();
                // Empty names are skipped because IndexOf("") returns 0, which would match every
                // bill name. A DBNull cell also reaches this test as an empty string through
                // ToString.
                if (excludeName.Length > 0 && billName.IndexOf(excludeName) != -1)
                {
                    return true;
                }
            }
            return false;
        }


		/// <summary>
		/// 是否已经建立及建立和属性相同的特征
		/// </summary>
		/// <param name="CharacterName"></param>
		public bool IsSpecialCharacter(string CharacterName)
		{
			// The match is an exact, case-sensitive string comparison against the Name column.
			foreach (DataRow row in this.ConditionGroup.Rows)
			{
                if (CharacterName == row["Name"].ToString())
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// This doubles single quotes so a value can sit inside a quoted DataTable.Select literal:
		/// O'Neil becomes O''Neil.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// The result is picked in three steps: a Condition row whose Value equals the caller's
		/// entry for the group key, then the row marked IsDefault, then 0. For example, with Name X
		/// mapped to group G1 and htCVS holding G1 → A, the Condition row with Key G1 and Value A
		/// supplies the ID.
		/// </summary>
		private int FindPerfer(string CharacterName, Hashtable htCVS)
		{
			int ConditionID = 0;

			DataRow[] aRow = this.ConditionGroup.Select(string.Format("{0}='{1}'", "Name", EscapeFilterValue(CharacterName)));
			if (aRow==null) return ConditionID;
			if (aRow.Length<=0) return ConditionID;
            // If several ConditionGroup rows share the name, only the first selected row's Value
            // is used as the group key.
            string ConditionGroupID = aRow[0]["Value"].ToString();

			aRow = this.Condition.Select(string.Format("{0}='{1}'","Key", EscapeFilterValue(ConditionGroupID)));
			if (aRow==null) return ConditionID;
			if (aRow.Length<=0) return ConditionID;

			// htCVS maps a group key to the caller's chosen value. Keys are compared through
			// ToString, so non-string keys still match.
			foreach (DictionaryEntry de in htCVS)
			{
				if (de.Key.ToString()== ConditionGroupID)
				{
					foreach (DataRow row in aRow)
					{
						if (de.Value.ToString() == row["Value"].ToString())
						{
							ConditionID = (int)row["ConditionID"]; 
							return ConditionID;
						}
					}
				}
			}

			// This fallback runs only when htCVS has no entry for the group, or its value matches
			// no Condition row.
			foreach (DataRow row in aRow)
			{
				if ((bool)row["IsDefault"])
				{
					ConditionID = (int)row["ConditionID"];
					return ConditionID;
				}
			}
			return ConditionID;
		}

        /// <summary>
        /// 取工料机对应行
        /// </summary>
        /// <param name="MatID"></param>
        /// <returns></returns>
        public DataRow FindMatRow(int MatID)
        {
            // MatID is numeric, so the filter value is unquoted, for example MatID=12.
            DataRow[] aRow = this.Mat.Select(string.Format("{0}={1}", "MatID", MatID));
            if (aRow != null && aRow.Length>0)
            {
                return aRow[0];
            }
            return null;
        }

        /// <summary>
        /// 按照特征属性名称查找默认工料机ID
        /// </summary>
        /// <param name="CharacterName"></param>
        /// <returns></returns>
        public int FindDefaultMatID(string CharacterName)
        {
            // The first row with an exactly matching Name wins. 0 means no group has that name.
            foreach (DataRow row in this.ConditionGroup.Rows)
			{
				if (row["Name"].ToString() == CharacterName)
				{
					return (int)row["DefaultMatID"];
				}
			}		

			return 0;
        }

        /// <summary>
        /// 查某个特征
        /// </summary>
        /// <param name="CharacterName"></param>
        /// <param name="CharacterValue"></param>
        /// <param name="htCVS"></param>
        /// <returns></returns>
        public DataRow FindCharacterRowEx(string CharacterName, string CharacterValue, Hashtable htCVS)
        {
            // Empty name or value returns null before any table is queried.
            if (CharacterName == "")
            {
                return null;
            }

            if (CharacterValue == "")
            {
                return null;
            }

            // In both branches below the filter ends up carrying the ConditionID that FindPerfer
            // returned. A 0 restricts the search to rows stored with ConditionID 0.
            int ConditionID = this.FindPerfer(CharacterName, htCVS);
            string qs = "";

            if (ConditionID == 0)
            {
                qs = string.Format("{0}='{1}' and {2}='{3}' and {4}={5}",
                    "Name", EscapeFilterValue(CharacterName),
                    "Value", EscapeFilterValue(CharacterValue),
                    "ConditionID", 0);
            }
            else
            {
                qs = string.Format("{0}='{1}' and {2}='{3}' and {4}={5}",
                    "Name", EscapeFilterValue(CharacterName),
                    "Value", EscapeFilterValue(CharacterValue),
                    "ConditionID", ConditionID);
            }

            // Select string comparisons follow the table's CaseSensitive setting, which is false
            // by default. The IndexOf test below then keeps only rows whose Value appears in
            // CharacterValue with the same case.
            DataRow[] aRow = this.Character.Select(qs);

            foreach (DataRow row in aRow)
            {
                if (CharacterValue.IndexOf(row["Value"].ToString()) != -1)
                {
                    return row;
                }
            }

            return null;
        }

        /// <summary>
        /// 按匹配度大小查某个特征
        /// </summary>
        /// <param name="CharacterName"></param>
        /// <param name="CharacterValue"></param>
        /// <param name="htCVS"></param>
        /// <returns></returns>
		public DataRow FindCharacterRow(string CharacterName, string CharacterValue, Hashtable htCVS)
		{
			if (CharacterName == "")
			{
				return null;
			}

			if (CharacterValue =="")
			{
				return null;
			}			

			// When no condition applies, this is 0, so only CharacterItem rows with ConditionID 0
			// can match. Unlike FindCharacterRowEx, the first selected row is returned without a
			// further test.
			int ConditionID = this.FindPerfer(CharacterName, htCVS);

			string qs = string.Format("{0}='{1}' and {2}='{3}' and {4}={5}",
				"Name", EscapeFilterValue(CharacterName), 
				"Value", EscapeFilterValue(CharacterValue),
				"ConditionID", ConditionID);
			
			DataRow[] aRow = this.Character.Select(qs);			
			if (aRow != null && aRow.Length>0)
			{
				return aRow[0];
			}

			return null;
		}
		#endregion
	}

	/// <summary>
	/// CharacterTable
	/// </summary>
	public class CharacterTable:DataTable
	{
		public const string ID = "ID";
		public const string Name = "Name";
		public const string Value = "Value";
		public const string ConditionID = "ConditionID";
		public const string MatID = "MatID";
		/// <summary>
		/// This constant hides the inherited DataTable.TableName property. The constructor
		/// therefore writes base.TableName, and callers holding a DataTable reference read the
		/// property.
		/// </summary>
		public const string TableName = "CharacterItem";

		public CharacterTable()
		{
			base.TableName = "CharacterItem";
			this.Columns.Add("ID", typeof(int));
			this.Columns.Add("Name", typeof(string));
			this.Columns.Add("Value", typeof(string));
			this.Columns.Add("ConditionID", typeof(int));
			this.Columns.Add("MatID", typeof(int));
		}  
	}

	/// <summary>
	/// ConditionTable
	/// </summary>
	public class ConditionTable:DataTable
	{
		public const string ConditionID = "ConditionID";
		public const string GroupName = "GroupName";
		public const string Key = "Key";
		public const string Value = "Value";
		public const string IsDefault = "IsDefault";
        public const string TableName = "Condition";

		public ConditionTable()
		{
			base.TableName = "Condition";
			this.Columns.Add("ConditionID", typeof(int));
			this.Columns.Add("GroupName", typeof(string));
			this.Columns.Add("Key", typeof(string));
			this.Columns.Add("Value", typeof(string));
			this.Columns.Add("IsDefault", typeof(bool));
		}
	}

	/// <summary>
	/// ConditionGroupTable
	/// </summary>
	public class ConditionGroupTable:DataTable
	{
		public const string ID = "ID";
		public const string Name = "Name";
		public const string Value = "Value";
		public const string DefaultMatID = "DefaultMatID";
        public const string TableName = "ConditionGroup";
        public const string ExcludeBillName = "ExcludeBillName";

		public ConditionGroupTable()
		{
			base.TableName = "ConditionGroup";
			this.Columns.Add("ID", typeof(int));
			this.Columns.Add("Name", typeof(string));
			this.Columns.Add("Value", typeof(string));
			this.Columns.Add("DefaultMatID", typeof(int));
            this.Columns.Add("ExcludeBillName", typeof(string));
		}
	}

	/// <summary>
	/// MatTable
	/// </summary>
	public class MatTable:DataTable
	{
		public const string MatID = "MatID";
		public const string Code = "Code";
		public const string Name = "Name";
		public const string SpecName = "SpecName";
		public const string Units = "Units";
        public const string AddType = "AddType";
		public const string TableName = "Mat";

		public MatTable()
		{
			base.TableName = "Mat";
			this.Columns.Add("MatID", typeof(int));
			this.Columns.Add("Code", typeof(string));
			this.Columns.Add("Name", typeof(string));
			this.Columns.Add("SpecName", typeof(string));
			this.Columns.Add("Units", typeof(string));
            this.Columns.Add("AddType", typeof(int));
		}
	}

    /// <summary>
    /// The table has only an integer ID and a Name. SpecialData exposes it through the AutoCheck
    /// property.
    /// </summary>
    public class AutoCheckTable : DataTable
    {
        /// <summary>
        /// ID
        /// </summary>
        public const string ID = "ID";
        /// <summary>
        /// Name
        /// </summary>
        public const string Name = "Name";
        public const string TableName = "AutoCheck";

        public AutoCheckTable()
        {
            base.TableName = "AutoCheck";
            this.Columns.Add("ID", typeof(int));
            this.Columns.Add("Name", typeof(string));
        }
    }

	/// <summary>
	/// SpecialDataAccess
	/// </summary>
	public class SpecialDataAccess
	{
		private OleDbConnection connection;
		public SpecialDataAccess()
		{
			// The database file is resolved from the parent of the startup folder: <root>\Bin
			// gives <root>\Data\SpecialData.D1Q.
			DirectoryInfo di = new DirectoryInfo(Application.StartupPath);
			string dataPath = System.IO.Path.Combine(di.Parent.FullName, "Data", "SpecialData.D1Q");
			// This uses the Jet 4.0 OLE DB provider, which requires a process that can load that
			// provider.
			string connectStr = "Provider=Microsoft.Jet.Oledb.4.0; Data Source=" + dataPath +";Jet OLEDB:Database Password=DATABASE_PASSWORD_PLACEHOLDER";
			this.connection = new OleDbConnection(connectStr);
			// The connection opens here and is reused by every FalshData call. Fill leaves an
			// already-open connection open.
			this.connection.Open();
		}

		/// <summary>
		/// It fills the given table from the query on the shared connection. Any exception is
		/// discarded, so a missing or unreadable table leaves the DataTable empty or partly filled
		/// instead of failing the load.
		/// </summary>
		private void FalshData(string SelectCmd, DataTable aDataTable)
		{
			try
			{
				using (OleDbDataAdapter da = new OleDbDataAdapter(SelectCmd, connection))
				{
					// Fill adds rows to the predefined columns. With the default
					// MissingSchemaAction, it also adds any extra source columns to the table.
					da.Fill(aDataTable);
				}
			}
			catch (Exception) {}
		}

		#region public
		/// <summary>
		/// GetSpecialData
		/// </summary>
		/// <returns></returns>
		public SpecialData GetSpecialData()
		{
			// Each call builds a fresh SpecialData, so callers do not share table state.
			SpecialData ds = new SpecialData();				
			
			string SelectCmd;

			// The table name comes from the DataTable-typed property, so this queries the database
			// table with the same name as the in-memory table, such as CharacterItem.
			SelectCmd = "SELECT * FROM " + ds.Character.TableName;
			this.FalshData(SelectCmd, ds.Character);

			SelectCmd = "SELECT * FROM " + ds.Condition.TableName;
			this.FalshData(SelectCmd, ds.Condition);

			SelectCmd = "SELECT * FROM " + ds.ConditionGroup.TableName;
			this.FalshData(SelectCmd, ds.ConditionGroup);

			SelectCmd = "SELECT * FROM " + ds.Mat.TableName;
			this.FalshData(SelectCmd, ds.Mat);

            SelectCmd = "SELECT * FROM " + ds.AutoCheck.TableName;
            this.FalshData(SelectCmd, ds.AutoCheck);

			return ds;
		}
		#endregion
	}
}
