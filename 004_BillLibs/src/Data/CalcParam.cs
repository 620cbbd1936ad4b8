/*
 * Carries calculation settings: three precisions, two base choices and two rates, each a plain
 * property over a private field with no checks, so unset values stay at their zero defaults.
 */
using Bid.Common.Helper;

namespace Bid.Common.Data
{
    public class CalcParam
    {
        int amountPrecision;
        int pricePrecision;
        int totalPrecision;
        EnumClass.CalcBaseTypes glFeeBase;
        EnumClass.CalcBaseTypes lrBase;
        double feeGLRate;
        double lrRate;


        public int AmountPrecision { get => amountPrecision; set => amountPrecision = value; }
        public int PricePrecision { get => pricePrecision; set => pricePrecision = value; }
        public int TotalPrecision { get => totalPrecision; set => totalPrecision = value; }
        public EnumClass.CalcBaseTypes GlFeeBase { get => glFeeBase; set => glFeeBase = value; }
        public EnumClass.CalcBaseTypes LrBase { get => lrBase; set => lrBase = value; }
        /// <summary>
        /// GlRate reads and writes the feeGLRate field, and sits beside GlFeeBase as its matching
        /// rate.
        /// </summary>
        public double GlRate { get => feeGLRate; set => feeGLRate = value; }
        public double LrRate { get => lrRate; set => lrRate = value; }
    }
}
