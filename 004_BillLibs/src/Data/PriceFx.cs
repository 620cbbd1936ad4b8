/*
 * Holds one priced line item with its quantity, unit, unit price, total and adjustment amounts,
 * plus a list of nested items of the same type. Nothing here computes any value; every member is
 * plain settable data.
 */
using System;
using System.Collections.Generic;

namespace Bid.Common.Data
{
    public class PriceFx
    {
        /// <summary>
        /// Nested items of the same type, so entries can form a tree; the field is null until a
        /// caller assigns a list.
        /// </summary>
        public List<PriceFx> PriceFxs;
        public int Type { get; set; }
        public int SubType { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string SpecName { get; set; }
        public string Unit { get; set; }
        public double Amount { get; set; }
        public double Price { get; set; }   //單價
        /// <summary>
        /// Stored as given, not computed from Amount and Price.
        /// </summary>
        public double Total { get; set; }   //合價
        public double Discount { get; set; }
        public double Surcharge { get; set; }
        public double Markup { get; set; }
        public double Allowance { get; set; }
        public double Freight { get; set; }
        public double Insurance { get; set; }
        public double Rebate { get; set; }
        public double Tax { get; set; }
        public bool Major { get; set; }
        public string Tag { get; set; }
    }
}
