/*
 * Declares two delegate signatures that take a sender and a DataRow; one returns a bool for
 * read-only checks, the other returns nothing.
 */
using System.Data;
using System.Windows.Forms;
using Bid.Common;
using Bid.Common.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace Bid.Common.Ctrls.Components
{
    public delegate bool CheckReadOnlyHandler(object sender, DataRow dr);
	public delegate void DataRowEventHandler(object sender, DataRow dr);
}
