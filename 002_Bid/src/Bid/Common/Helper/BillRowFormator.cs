/*
 * Splits a bill row's source text, its description child rows and its feature child rows into
 * pieces of limited width, then lays those pieces out across several rows of the same table.
 * do_Format drives the whole process. It calls prepareStringList, which fills three lists through
 * SplitString. It then makes as many rows as the longest list holds. The first row copies every
 * value of the original row, and the rows after it carry only the three text columns. The new rows
 * are returned from NewRow and are not added to the table here.
 */
using System;
using System.Data;
using System.Collections;

namespace Bid.Common.Helper
{
    public class BillRowFormator
    {
        private DataRow _BillRow;
        private DataTable _BillTable;
        private ArrayList _ShortStringList;
        private ArrayList _LongStringList;
        private ArrayList _FeatureStringList;
        public BillRowFormator(DataTable BillTable, DataRow billRow)
            : base()
        {
            _ShortStringList = new ArrayList();
            _LongStringList = new ArrayList();
            _FeatureStringList = new ArrayList();
            _BillTable = BillTable;
            _BillRow = billRow;
        }
        /// <summary>
        /// Width is counted in units: a character above 0x80 counts 2 and any other counts 1.
        /// Example with charCount 20: "ABC" plus ten wide characters reaches 3+2*8=19 and then 21,
        /// so "ABC" with eight wide characters is one piece and the next piece starts at the ninth.
        /// Each '\n' always starts a new piece, and empty lines add nothing.
        /// </summary>
        protected void SplitString(ArrayList ar, string s, int charCount)
        {
            string[] l = s.Split('\n');
            foreach (string r in l)
            {
                string rr = r;
                string str2 = "";
                int num = 0;
                foreach (char ch in rr.ToCharArray(0, rr.Length))
                {
                    int num2 = ch;
                    int num3 = 0;
                    if (num2 > 0x80)
                    {
                        num3 = 2;
                    }
                    else
                    {
                        num3 = 1;
                    }
                    num += num3;
                    if (num <= charCount)
                    {
                        str2 = str2 + ch;
                    }
                    else
                    {
                        // If the very first character of a line is already wider than charCount,
                        // an empty string is added here before that character.
                        ar.Add(str2);
                        str2 = ch.ToString();
                        // The new piece already holds the character that overflowed, so its width
                        // starts at that character's width.
                        num = num3;
                    }
                }
                if (str2 != "")
                {
                    ar.Add(str2);
                }
            }
        }

        /// <summary>
        /// The lists are never cleared, so calling this again appends more pieces to what is
        /// already there.
        /// </summary>
        protected void prepareStringList(int charCount)
        {
            DataRow r = _BillRow;
            string s = r[BillTable.Columns.SourceText].ToString();
            SplitString(_ShortStringList, s, charCount);
            string str = "";
            foreach (DataRow childRow in r.GetChildRows(BillTable.Relations.Desc))
            {
                // The separator is added whenever text already exists, even if this child then
                // contributes nothing because its Unit is empty.
                if (str != "") str += "/";
                string temp = childRow[BillTable.Columns.Unit].ToString();
                if (temp != "")
                {
                    str = str + childRow[BillTable.Columns.Info].ToString() + "/单位:" + temp;
                 }
            }
            if ("" != str.Trim())
            {
                SplitString(_LongStringList, str, charCount);
            }
            {
                string str2 = "";
                // For features, the info is always appended, and the Engine value is appended as
                // the unit only when it is non-empty.
                foreach (DataRow childRow in r.GetChildRows(BillTable.Relations.Feature))
                {
                    if (str2 != "") str2 += "/";
                    string temp = childRow[BillTable.Columns.Engine].ToString();
                    str2 += childRow[BillTable.Columns.FeatureInfo].ToString();
                    if (temp != "")
                    {
                        str2 = str2 + "/单位:" + temp;
                    }

                }
                if ("" != str2.Trim())
                    SplitString(_FeatureStringList, str2, charCount);

            }

        }

        /// <summary>
        /// Returns the number of output rows, which is the length of the longest list. It is 0 when
        /// all three lists are empty.
        /// </summary>
        private int getArraySize()
        {
            int num = 0;
            if ((this._ShortStringList != null))
            {
                num = this._ShortStringList.Count;
            }
            if (((this._LongStringList != null) && (this._LongStringList.Count > num)))
            {
                num = this._LongStringList.Count;
            }
            if (((this._FeatureStringList != null) && (this._FeatureStringList.Count > num)))
            {
                num = this._FeatureStringList.Count;
            }
            return num;
        }


        /// <summary>
        /// Indexes past the end give an empty string, so a shorter list leaves blank cells in the
        /// trailing rows.
        /// </summary>
        private string getShortString(int index)
        {
            if (this._ShortStringList.Count > index)
            {
                return this._ShortStringList[index].ToString();
            }
            return "";
        }

        private string getLongString(int index)
        {
            if (this._LongStringList.Count > index)
            {
                return this._LongStringList[index].ToString();
            }
            return "";
        }
        private string getFeatureString(int index)
        {
            if (this._FeatureStringList.Count > index)
            {
                return this._FeatureStringList[index].ToString();
            }
            return "";
        }

        public DataRow[] do_Format()
        {
            this.prepareStringList(20);//每行显示20个字符
            ArrayList list = new ArrayList();
            DataRow item = this._BillTable.NewRow();
            // Copies all columns first, and then the three text columns are overwritten with their
            // first pieces.
            item.ItemArray = this._BillRow.ItemArray;
            list.Add(item);
            item[BillTable.Columns.SourceText] = this.getShortString(0);
            item[BillTable.Columns.Info2] = this.getLongString(0);
            item[BillTable.Columns.FeatureInfo2] = this.getFeatureString(0);
            // When the lists are empty or hold only one piece each, this loop does not run and a
            // single row is returned.
            for (int i = 1; i < this.getArraySize(); i++)
            {
                DataRow row3 = this._BillTable.NewRow();
                list.Add(row3);
                row3[BillTable.Columns.SourceText] = this.getShortString(i);
                row3[BillTable.Columns.Info2] = this.getLongString(i);
                row3[BillTable.Columns.FeatureInfo2] = this.getFeatureString(i);
            }
            DataRow[] rowArray = new DataRow[list.Count];
            for (int j = 0; j < list.Count; j++)
            {
                rowArray[j] = (DataRow)list[j];
            }
            return rowArray;
        }
    }
}
