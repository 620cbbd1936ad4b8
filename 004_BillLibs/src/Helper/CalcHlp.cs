/*
 * Static rounding helpers for bill arithmetic. The four operations compute the plain double result
 * and pass it through MyRound. The Multi and Dot methods round by formatting to a fixed number of
 * decimals and parsing the text back, and the Multi variants do the product in decimal.
 */
using System;

namespace Bid.Common.Helper
{
    public class CalcHlp
    {
        public CalcHlp()
        {
        }

        /// <summary>
        /// 加法，用来保证计算的精度，但这种方法会降低计算速度
        /// </summary>
        public static double MyPlus(double a, double b, int precision = 0)
        {
            return MyRound(a+b, precision);
        }

        /// <summary>
        /// 减法，用来保证计算的精度，但这种方法会降低计算速度
        /// </summary>
        public static double MyMinus(double a, double b, int precision = 0)
        {
            return MyRound(a - b, precision);
        }

        /// <summary>
        /// 乘法，用来保证计算的精度，但这种方法会降低计算速度
        /// </summary>
        public static double MyMulti(double a, double b, int precision = 0)
        {
            return MyRound(a*b, precision);
        }

        /// <summary>
        /// 除法，用来保证计算的精度，但这种方法会降低计算速度
        /// </summary>
        public static double MyDiv(double a, double b, int precision = 0)
        {
            // A zero divisor gives 0 rather than infinity or NaN, so the result looks the same as
            // a genuine zero quotient.
            if (b == 0) return 0;
            return MyRound(a/b, precision);
        }

        /// <summary>
        /// 四舍五入，来保证精度
        /// </summary>
        public static double MyRound(double a, int precision = 0)
        {
            // Zero or negative precision returns the value untouched. For precision 2 the loop
            // builds "{0:0.##}", so 3.14159 formats as "3.14" and parses back to 3.14, while 2.5
            // stays 2.5 because # drops trailing zeros.
            if (precision > 0)
            {
                string formatStr = "{0:0.";
                for (int i = 0; i <= (precision -1); i++)
                {
                    formatStr += "#";
                }
                formatStr += "}";
                return double.Parse(string.Format(formatStr, a));
            }
            else
            {
                return a;
            }
        }

        public static decimal Multi3(double a, double b)
        {
            // Each operand is rounded to three decimals through F3 text before the decimal
            // product, and the product is cut to two decimals. For example, 1.5 times 2.125 is
            // 3.1875, which F2 prints as 3.19.
            decimal aa = decimal.Parse(String.Format("{0:F3}", a));
            decimal bb = decimal.Parse(String.Format("{0:F3}", b));
            decimal cc = aa*bb;
            return decimal.Parse(String.Format("{0:F2}", cc));
        }

        public static decimal Multi32(double a, double b)
        {
            decimal aa = decimal.Parse(String.Format("{0:F3}", a));
            // Same as Multi3, except the second operand keeps only two decimals.
            decimal bb = decimal.Parse(String.Format("{0:F2}", b));
            decimal cc = aa*bb;
            return decimal.Parse(String.Format("{0:F2}", cc));
        }

        public static decimal Multi36(double a, double b)
        {
            decimal aa = decimal.Parse(String.Format("{0:F3}", a));
            // The second operand keeps six decimals here; the result is still two.
            decimal bb = decimal.Parse(String.Format("{0:F6}", b));
            decimal cc = aa*bb;
            return decimal.Parse(String.Format("{0:F2}", cc));
        }

        public static double Dot3(double d)
        {
            return double.Parse(String.Format("{0:F3}", d));
        }

        public static double Dot2(double d)
        {
            return double.Parse(String.Format("{0:F2}", d));
        }
    }
}
