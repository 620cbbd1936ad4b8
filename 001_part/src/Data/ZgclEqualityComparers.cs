/*
 * Three equality comparers for Zgcl records, each matching on a different set of fields. Equals
 * compares the chosen fields with ==, and GetHashCode is taken from the object's ToString text
 * rather than from those fields.
 */
using System.Collections.Generic;
using Bid.Common.Helper;
using Bid.Bidder.Data;
using Bid.Bidder.FileHelper;
namespace Bid.Bidder.Data
{
    public class ZgclListEquality : IEqualityComparer<Zgcl>
    {
        #region IEqualityComparer<Zgcl> 成员

        /// <summary>
        /// Two records match only when the bill GUID, bill index, name, bill code, spec, unit,
        /// price and amount all agree; both arguments must be non-null because their members are
        /// read directly.
        /// </summary>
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
            // A null record hashes to 0, so the ToString call below is never made on null.
            if (obj == null)
            {
                return 0;
            }
            return obj.ToString().GetHashCode();
        }

        #endregion
    }
}
namespace Bid.Bidder.Data
{
    /// <summary>
    /// 暂估材料比较：清单、材料及暂估单价相同
    /// </summary>
    public class ZgclEquality : IEqualityComparer<Zgcl>
    {
        /// <summary>
        /// Matches on bill, name, spec, unit and the provisional price ZGPrice, leaving out
        /// BillCode, RCJPrice and RCJAmount.
        /// </summary>
        public bool Equals(Zgcl x, Zgcl y)
        {
            return (x.BillGuid == y.BillGuid &&
                    x.BillIdx == y.BillIdx &&
                    x.RCJName == y.RCJName &&
                    x.RCJSpec == y.RCJSpec &&
                    x.RCJUnit == y.RCJUnit &&
                    x.ZGPrice == y.ZGPrice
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
    }

    /// <summary>
    /// 工料机比较：清单及材料相同(单价由投标人报)
    /// </summary>
    public class GLJEquality : IEqualityComparer<Zgcl>
    {
        /// <summary>
        /// Matches on bill and material identity, including RCJCode, with no price field at all.
        /// </summary>
        public bool Equals(Zgcl x, Zgcl y)
        {
            return (x.BillGuid == y.BillGuid &&
                    x.BillIdx == y.BillIdx &&
                    x.RCJCode == y.RCJCode &&
                    x.RCJName == y.RCJName &&
                    x.RCJSpec == y.RCJSpec &&
                    x.RCJUnit == y.RCJUnit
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
    }
}
