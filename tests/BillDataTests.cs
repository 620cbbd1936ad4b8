using System.Data;
using Bid.Common.Data;
using Bid.Common.Helper;
using Xunit;

namespace Bid.Tests
{
    public class BillDataTests
    {
        //新建一页清单，加入一条清单行
        internal static DataRow NewBill(string code, string name)
        {
            BillData bd = new BillData();
            bd.InitNewBill(30);
            DataRow r = bd.BillTable.NewRow();
            r[BillData.PageID_FIELD] = bd.PageTable.Rows[0][BillData.PageID_FIELD];
            r[BillData.Code_FIELD] = code;
            r[BillData.BillName_FIELD] = name;
            bd.BillTable.Rows.Add(r);
            return r;
        }

        [Fact]
        public void ZipXmlData_RoundTripKeepsBills()
        {
            BillData bd = (BillData)NewBill("010101001001", "平整场地").Table.DataSet;

            BillData copy = new BillData();
            copy.ZipXmlData = bd.ZipXmlData;

            DataRow[] rows = copy.BillTable.Select("Code='010101001001'");
            Assert.Equal("平整场地", rows[0][BillData.BillName_FIELD]);
            Assert.Equal(bd.BillTable.Rows.Count, copy.BillTable.Rows.Count);
        }
    }
}
