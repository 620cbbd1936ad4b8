/*
 * Carries to event handlers the form a dictionary came from and a DataSet of its information; both
 * are set once in the constructor and exposed read-only.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// DictionaryEventArgs
	/// </summary>
	public class DictionaryEventArgs : EventArgs
	{
		private Form mi_Target;
		private DataSet mi_DsInfo;

		/// <summary>
		/// 字典所出自的窗体
		/// </summary>
		public Form Target
		{
			get{return this.mi_Target;}
		}

		/// <summary>
		/// DataSet
		/// </summary>
		public DataSet dsInfo
		{
			get{return this.mi_DsInfo;}
		}

		/// <summary>
		/// DictionaryEventArgs
		/// </summary>
		public DictionaryEventArgs(Form target, DataSet dsinfo)
		{
			this.mi_Target = target;
			this.mi_DsInfo = dsinfo;
		}
	}
}
