/*
 * Static helpers with no shared state. Tolerant converters turn DataRow values into double, int,
 * bool or any type, falling back to a default on DBNull or failure. CastToLarge writes a money
 * amount in Chinese capital numerals. Tree helpers resize, deep-copy and search WinForms
 * TreeNodeCollections. Other helpers scan a table for a row, format fee text, derive parent row
 * numbers and index codes, and map single-letter codes to labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Bid.Common.Helper
{
    public class ConvertType
    {
        /// <summary>
        /// 转换成double
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static double Convert2Double(object o)
        {
            // DBNull gives 0. Anything else is parsed from its ToString text in the current
            // culture, and any exception, including from a null argument, leaves 0. For example
            // "12.5" gives 12.5 and "abc" gives 0.
            double ret = 0;
            if (o != DBNull.Value)
            {
                try
                {
                    ret = double.Parse(o.ToString());
                }
                catch { }
            }
            return ret;
        }

        /// <summary>
        /// 转换成int32
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static int Convert2Int(object o)
        {
            int ret = 0;
            if (o != DBNull.Value)
            {
                try
                {
                    // int.Parse rejects fractions. A boxed 3.0 prints as "3" and gives 3, while
                    // 2.5 prints as "2.5", fails, and gives 0.
                    ret = int.Parse(o.ToString());
                }
                catch { }
            }
            return ret;
        }

        public static bool Convert2bool(object o)
        {
            bool ret = false;
            if (o != DBNull.Value)
            {
                try
                {
                    // The unboxing cast works only for a boxed bool. A string "true", an int 1 or
                    // null throws inside the try, and false is returned.
                    ret = (bool)o;
                }
                catch { }
            }
            return ret;
        }
        public static bool Convert2bool(object o, bool DefaultValue)
        {
            // Same as the overload above, but DBNull and failed casts return the caller's
            // DefaultValue.
            bool ret = DefaultValue;
            if (o != DBNull.Value)
            {
                try
                {
                    ret = (bool)o;
                }
                catch { }
            }
            return ret;
        }

        /// <summary>
        /// 大写数字金额转换
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public static string CastToLarge(double m)
        {
            string p, r, Num, cC, strDW;
            int n;
            char[] c, s1, e;
            p = "";
            if (m < 0)
            {
                m = System.Math.Abs(m);
                p = "负";
            }
            // Works in whole fen: the amount times 100 is formatted with no decimals, so each
            // digit lines up with one unit character. The last unit is 分.
            Num = string.Format("{0:0}", m * 100);
            cC = "零壹贰叁肆伍陆柒捌玖";
            strDW = "仟佰拾亿仟佰拾万仟佰拾元角分";
            n = Num.Length;
            // strDW has 14 units, so any amount whose fen count needs more than 14 digits returns
            // a fixed message instead of numerals.
            if (n > strDW.Length)
            {
                return "金额过大，无法转换！";
            }
            else
            {
                // Keeps the last n units, pairing the first digit with the highest unit needed.
                // For 1005.3, Num is "100530" and the units become 仟佰拾元角分.
                strDW = strDW.Substring(strDW.Length - n, n);
                c = cC.ToCharArray();
                s1 = strDW.ToCharArray();
                e = Num.ToCharArray();
                string s, t;
                int g = 0;
                for (int i = 0; i < e.Length; i++)
                {
                    char ct = e[i];
                    // Subtracting the code of '0' turns the digit character into its value, which
                    // indexes cC.
                    int time = System.Convert.ToInt16(ct) - System.Convert.ToInt16('0');
                    if (time != 0)
                    {
                        s = c[time].ToString(); t = s1[i].ToString();
                    }
                    else
                    {
                        // g counts zero digits since the start or since the last zero that fell on
                        // a 亿, 万 or 元 place. A zero writes 零 only when g is 0, when it sits on the
                        // 仟 just below 亿 or 万, or when it sits on 角. A zero on a 亿, 万 or 元 place
                        // writes that unit and resets g, and a zero in the last place writes 整.
                        // For 1005.3 the loop builds 壹仟零伍元叁角整.
                        if ((g == 0 || (i + 1) == (n - 9) || (i + 1) == (n - 5) || (i + 1) == (n - 1)))
                        {
                            s = "零";
                        }
                        else
                        {
                            s = "";
                        }
                        g = g + 1;
                        t = "";
                        if ((i + 1) == (n - 10))
                        {
                            t = "亿"; g = 0;
                        }
                        if ((i + 1) == (n - 6))
                        {
                            t = "万"; g = 0;
                        }
                        if ((i + 1) == (n - 2))
                        {
                            t = "元"; g = 0;
                        }
                        if ((i + 1) == n)
                        {
                            t = "整";
                        }
                    }
                    p = p + s + t;
                }
            }

            // The replacements fold leftover zeros into the following unit. For 100, the loop
            // gives 壹佰零元零整: 零元 becomes 元 and then 零整 becomes 整, giving 壹佰元整.
            p = p.Replace("零拾", "零");
            p = p.Replace("零佰", "零");
            p = p.Replace("零元", "元");
            p = p.Replace("零万", "万");
            p = p.Replace("零亿", "亿");
            p = p.Replace("零分", "整");
            p = p.Replace("零整", "整");
            p = p.Replace("零仟", "零");
            p = p.Replace("零角", "零");
            return p;
        }

        /// <summary>
        /// 把所有子节点删除/增加到指定的节点数
        /// </summary>
        /// <param name="tnc">parentnode.Nodes</param>
        /// <param name="count">parent.Nodes.Count</param>
        public static void prepareNode(TreeNodeCollection tnc, int count)
        {
            //去尾
            for (int i = tnc.Count - 1; i >= count; i--)
            {
                // Removes from the end down to count nodes. A count of 0 or less clears the
                // collection.
                tnc.RemoveAt(i);
            }
            //添补首
            for (int i = tnc.Count; i <= count - 1; i++)
            {
                // Pads with blank nodes so the collection ends with exactly count nodes. Existing
                // nodes below that count keep their children.
                tnc.Add("");
            }
        }

        /// <summary>
        /// 复制节点树
        /// </summary>
        /// <param name="srcTnc">源树</param>
        /// <param name="dstTnc">目的树</param>
        public static void CopyTreeNodeCollection(TreeNodeCollection srcTnc, TreeNodeCollection dstTnc)
        {
            //确保dst有一样多的节点
            prepareNode(dstTnc, srcTnc.Count);
            for (int c = 0; c < srcTnc.Count; c++)
            {
                // Destination nodes are reused, so only Text, Tag and the two image indexes are
                // overwritten. The recursion then makes every level's child count match the
                // source.
                dstTnc[c].Text = srcTnc[c].Text;
                dstTnc[c].Tag = srcTnc[c].Tag;
                dstTnc[c].ImageIndex = srcTnc[c].ImageIndex;
                dstTnc[c].SelectedImageIndex = srcTnc[c].SelectedImageIndex;
                CopyTreeNodeCollection(srcTnc[c].Nodes, dstTnc[c].Nodes);
            }
        }

        /// <summary>
        /// 使用Tag对比查找直属子节点
        /// 返回子节点
        /// </summary>
        /// <param name="tnc"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static TreeNode FindSubNode(TreeNodeCollection tnc, Object tag)
        {
            foreach (TreeNode tn in tnc)
            {
                // Only direct children are searched, and Tags are compared by their ToString text,
                // so an int 5 matches a string "5". The first match wins. If none matches, null is
                // returned.
                if (tn.Tag.ToString() == tag.ToString())
                    return tn;
            }
            return null;
        }

        /// <summary>
        /// 使用ID对比查找行
        /// 返回row
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="FieldName"></param>
        /// <param name="fieldValue"></param>
        /// <returns></returns>
        public static DataRow FindRowByID(DataTable tb, string FieldName, object fieldValue)
        {
            foreach (DataRow row in tb.Rows)
            {
                // This is a linear scan comparing text forms. The first matching row is returned,
                // or null if none matches.
                if (row[FieldName].ToString() == fieldValue.ToString())
                    return row;
            }
            return null;
        }

        public static string FormatFee(object sender, object fee)
        {
            // Produces two lines: the sender's text, then 金额 with the fee value.
            return string.Format("fee:{0}\n金额:{1}", sender, fee);
        }

        public static string FormatFee3(object sender, object fee, object zbrfee, object bidfee)
        {
            return string.Format("fee:{0}\n金额:{1}\n职业保险:{2}\n培训费:{3}", sender, fee, zbrfee, bidfee);
        }
        /// <summary>
        /// 获取父行号（行号）
        /// </summary>
        /// <param name="rownum"></param>
        /// <returns></returns>
        /// <remarks>返回父级行号</remarks>
        public static string GetParentRowNum(string rownum)
        {
            string[] nums;
            string ret;
            nums = rownum.Split('.');
            ret = "";
            // Drops the last dot-separated segment and rejoins the rest, so "1.2.3" gives "1.2". A
            // number with no dot gives "".
            for (int i = 0; i < nums.Length - 1; i++)
            {
                if (ret != "") { ret += "."; }
                ret += nums[i];
            }
            return ret;
        }

        public static string GetParentIdxCode(string IdxCode)
        { 
            // Removes the last three characters of the trimmed code, so "001002" gives "001". A
            // code shorter than three characters makes Remove throw.
            string s = IdxCode.Trim().Remove(IdxCode.Trim().Length - 3, 3);
            return s;
        }

        public static T ConvertDef<T>(object value)
        {
            try
            {
                // Conversion uses the invariant culture, so "1.5" becomes 1.5 whatever the machine
                // locale is. Any failure, such as null to a value type or "abc" to int, returns
                // default(T).
                return (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// 转换工料机字段自
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertGLJ2Chs(string value)
        {
            // Matching is case-sensitive. Any other code, including null, returns "".
            switch (value)
            {
                case "i":
                    return "合理";

                case "h":
                    return "高";

                case "l":
                    return "低";

                case "o":
                    return "其他";
                case "f":
                    return "封样";

                case "e":
                    return "备案";
            }

            return "";
        }
    }
}
