using System.Collections.Generic;
using Bid.Common.Helper;
using Bid.Bidder.Data;
using Bid.Bidder.LibMCost;
using Bid.Bidder.Tender;
using Bid.Bidder.FileHelper;
namespace Bid.Bidder.Data
{
    public class ZgclListEquality : IEqualityComparer<Zgcl>
    {
        #region IEqualityComparer<Zgcl> 成员

        public bool Equals(Zgcl x, Zgcl y)
        {
            return (x.BillGuid == y.BillGuid &&
                    x.BillIdx == y.BillIdx &&
                    x.RCJName == y.RCJName &&
                    x.BillCode == y.BillCode &&
                    x.RCJSpec == y.RCJSpec &&
                    x.RCJUnit == y.RCJUnit &&
                    x.RCJPrice == y.RCJPrice &&
                    x.RCJAmount == y.RCJAmount
                    );
        }

        public int GetHashCode(Zgcl obj)
        {
            if (obj == null)
            {
                return 0;
            }
            return obj.ToString().GetHashCode();
        }

        #endregion
    }
}
