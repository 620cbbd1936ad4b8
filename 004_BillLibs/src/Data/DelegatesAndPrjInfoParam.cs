/*
 * Declares callback signatures for finding a CalcItem's parent or children and saving it, and
 * handler signatures for bill add, remove and change notifications keyed by bill ID. It also
 * defines a value-type record of project fields.
 */
using System;
using System.Collections.Generic;


namespace Bid.Common.Data
{
    public delegate CalcItem GetParentHandle(CalcItem item);
    public delegate List<CalcItem> GetChildsHandle(CalcItem item);
    public delegate bool SaveCalcItemHandle(CalcItem item);
    public delegate void BillInfoRemoveNodeEventHandler(object sender,int BillID);
    public delegate void BillInfoChangedEventHandler(object sender, bool bUpdateAll, int BillID, string billName);
    public delegate void BillInfoAddNodeEventHandler(object sender, int BillID, string billName);
    /// <summary>
    /// Being a struct, it is copied on assignment and when passed by value, so edits made to a copy
    /// never reach the caller's instance.
    /// </summary>
    public struct PrjInfoParam
    {
        public int prjid;
        public string prjCode;
        public string prjName;
        public string prjAddr;
        public string prjContact;
        public Double prjArea;
        public string prjInvestor;
        public string prjCorporate;
        public string prjWriteUnit;
        public string prjWriter;
        public string prjWriteDate;
        public string prjBDH;
        public string prjZBFW;
        public string prjMemo;
        public int prjMethodMode;
        public string prjPactMode;

    }

}
