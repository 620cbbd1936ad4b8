using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Bid.Common.Ctrls.cw
{
	/// <summary>
	/// 常用值：每个特征或组价类别名称下的可选值，保存在程序目录的 常用值.xml
	/// </summary>
	[DesignerCategory("Code")]
	public class cwData : DataSet
	{
		public const string CW_TABLE = "CW";
		private static cwData m_Instance;

		public cwData()
		{
			DataTable t = Tables.Add(CW_TABLE);
			t.Columns.Add("Name", typeof(string));
			t.Columns.Add("Value", typeof(string));
		}

		public static cwData GetInstance()
		{
			if (m_Instance == null)
			{
				m_Instance = new cwData();
				if (File.Exists(FileName))
					m_Instance.ReadXml(FileName, XmlReadMode.DiffGram);
			}
			return m_Instance;
		}

		private static string FileName
		{
			get { return Path.Combine(Application.StartupPath, "常用值.xml"); }
		}

		public DataTable CWTable
		{
			get { return Tables[CW_TABLE]; }
		}

		//某名称下的值，没有时为空数组
		public string[] GetValues(string name)
		{
			ArrayList values = new ArrayList();
			foreach (DataRow r in CWTable.Select("Name = '" + name.Replace("'", "''") + "'"))
				values.Add(r["Value"].ToString());
			return (string[])values.ToArray(typeof(string));
		}

		public void SaveData()
		{
			WriteXml(FileName, XmlWriteMode.DiffGram);
		}

		//导入：加入文件中尚没有的名称和值
		public void MergeData(string fileName)
		{
			cwData other = new cwData();
			other.ReadXml(fileName, XmlReadMode.DiffGram);
			foreach (DataRow r in other.CWTable.Rows)
			{
				string name = r["Name"].ToString(), value = r["Value"].ToString();
				if (System.Array.IndexOf(GetValues(name), value) == -1)
					CWTable.Rows.Add(name, value);
			}
			CWTable.AcceptChanges();
		}
	}
}
