/*
 * Represents one node in a tree of cost items and computes its unit price and total from its own
 * fee components or from its children. The tree is reached only through the getParent, getChilds
 * and saveCalcItem callbacks, which the caller must assign before any calculation runs. ItemCalc
 * drives the work. CAll recomputes the subtree bottom-up. CSelf recomputes this node, saves it,
 * and if a setter flagged a change, asks the parent to roll up its children again, which repeats
 * up the chain. Roll-up sums children by SubType and then either copies the sums (Quota) or
 * divides them by this node's own quantity (all other types). Children tagged as percent items are
 * first repriced from their siblings' totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Bid.Common.Helper;

namespace Bid.Common.Data {
    /// <summary>
    /// 核心造价计算项，用于计算核心数据。
    /// </summary>
    public class CalcItem {
        /// <summary>
        /// Tag codes are found with string Contains, so one Tag may carry several codes.
        /// UpdatePercentPrices tests them in this order and stops at the first match.
        /// </summary>
        public const string TAG_Percent = "A09";
        public const string TAG_PercentRG = "A10";
        public const string TAG_PercentCL = "A11";
        public const string TAG_PercentJX = "A12";
        public const string TAG_PercentCLAll = "A13";

        #region 变量
        /// <summary>
        /// Holds precisions, overhead and profit rates and their bases for this item. Params
        /// returns this same instance, so caller changes apply directly.
        /// </summary>
        private CalcParam calcParam = new CalcParam();
        private double price = 0;
        /// <summary>
        /// Every multiplier field starts at 1, the neutral factor, so a multiplier that is never
        /// set leaves its product unchanged.
        /// </summary>
        private double priceRate = 1;
        private double amount = 0;
        private double amountRate = 1;
        private double totalFee = 0;
        private double rgf = 0;
        private double rgRate = 1;
        private double clf = 0;
        private double clRate = 1;
        private double jxf = 0;
        private double jxRate = 1;
        private double zcf = 0;
        private double zcRate = 1;
        private double sbf = 0;
        private double sbRate = 1;
        private double glFee = 0;
        private double lrFee = 0;
        private double qtFee = 0;
        /// <summary>
        /// Set only by CalcGljTotalAmount, and non-zero only for ManagementFee items that have a
        /// parent.
        /// </summary>
        private double gljTotalAmount = 0;
        private EnumClass.DataTypes itemType;
        /// <summary>
        /// 通用的回调函数。
        /// </summary>
        public GetParentHandle getParent;
        /// <summary>
        /// 通用的回调函数。
        /// </summary>
        public GetChildsHandle getChilds;
        /// <summary>
        /// 通用的回调函数。
        /// </summary>
        public SaveCalcItemHandle saveCalcItem;
        private string code;
        private string name;
        private string unit;
        private EnumClass.SubDataTypes subType;
        /// <summary>
        /// Raised by SetValue whenever a numeric value or the item type actually changes. ItemCalc
        /// in CSelf mode reads it to decide whether the parent must be recomputed.
        /// </summary>
        private bool modified = false;
        private string tag;
        /// <summary>
        /// ItemCalc returns at once while this is null, so a node without data is never calculated,
        /// saved or propagated.
        /// </summary>
        private object nodeData;
        #endregion

        #region 方法
        /// <summary>
        /// 初始化工程量清单费用计算项的新实例。
        /// </summary>
        public CalcItem() {
            // Any base other than RgfBase sends GlFee and LrFee down the baseValue branch of
            // CalcPriceAndTotal. These defaults therefore charge both on the summed components.
            calcParam.GlFeeBase = EnumClass.CalcBaseTypes.ZjfBase;
            calcParam.LrBase = EnumClass.CalcBaseTypes.ZjfBase;
        }

        /// <summary>
        /// The exact != comparison means assigning the value a field already holds leaves Modiftied
        /// untouched. Recomputing an unchanged item does not trigger parent recalculation.
        /// </summary>
        private void SetValue(ref double a, double b) {
            if (a != b) {
                Modiftied = true;
                a = b;
            }
        }

        private void SetValue(ref EnumClass.DataTypes a, EnumClass.DataTypes b) {
            if (a != b) {
                Modiftied = true;
                a = b;
            }
        }

        /// <summary>
        /// The arguments are (code to find, tag to search). A null tag matches nothing, so untagged
        /// items are never treated as percent items.
        /// </summary>
        private bool TagContains(string a, string b) {
            if (b == null) return false;
            return b.Contains(a);
        }

        private bool IsPercentTag(string a) {
            return TagContains(TAG_Percent, a) ||
                TagContains(TAG_PercentRG, a) ||
                TagContains(TAG_PercentCL, a) ||
                TagContains(TAG_PercentJX, a) ||
                TagContains(TAG_PercentCLAll, a);
        }

        /// <summary>
        /// Runs on every ItemType assignment. For Quota, Bill and every other type it resets the
        /// three precisions to 3/2/2. ManagementFee keeps whatever precision was already set.
        /// </summary>
        private void InitPrecision() {
            switch (ItemType) {
                case EnumClass.DataTypes.Quota:
                    calcParam.AmountPrecision = 3;
                    calcParam.PricePrecision = 2;
                    calcParam.TotalPrecision = 2;
                    break;
                case EnumClass.DataTypes.Bill:
                    calcParam.AmountPrecision = 3;
                    calcParam.PricePrecision = 2;
                    calcParam.TotalPrecision = 2;
                    break;
                case EnumClass.DataTypes.ManagementFee:
                    break;
                default: //材料人材机等都用此计算精度
                    calcParam.AmountPrecision = 3;
                    calcParam.PricePrecision = 2;
                    calcParam.TotalPrecision = 2;
                    break;
            }
        }

        /// <summary>
        /// Used only for ManagementFee items: their price is given, not built from components. For
        /// example, Price 12.5 and PriceRate 1 give 12.5, amount 4 and amountRate 1 give 4, and
        /// TotalFee becomes 50. The price field itself is not changed.
        /// </summary>
        private void CalcGljTotal() {
            this.TotalFee = CalcHlp.MyMulti(
                                    CalcHlp.MyMulti(this.Price, this.priceRate, this.calcParam.PricePrecision),
                                    CalcHlp.MyMulti(this.amount, this.amountRate, this.calcParam.AmountPrecision),
                                    this.calcParam.TotalPrecision);
        }

        /// <summary>
        /// Builds the unit price from the five components, each times its own rate. For example,
        /// with Rgf 10, Clf 20, the other components 0, all rates 1, GlRate 0.1, LrRate 0.05 and
        /// the default bases, baseValue is 30, GlFee is 3, LrFee is 1.5 and price is 34.5. Amount 2
        /// then gives TotalFee 69.
        /// </summary>
        private void CalcPriceAndTotal() {
            double baseValue = CalcHlp.MyMulti(Rgf, RgRate, calcParam.PricePrecision) +
                CalcHlp.MyMulti(Clf, ClRate, calcParam.PricePrecision) +
                CalcHlp.MyMulti(Jxf, JxRate, calcParam.PricePrecision) +
                CalcHlp.MyMulti(Zcf, ZcRate, calcParam.PricePrecision) +
                CalcHlp.MyMulti(Sbf, SbRate, calcParam.PricePrecision);
            // With RgfBase the raw Rgf is used, not Rgf times RgRate as in baseValue.
            if (calcParam.GlFeeBase == EnumClass.CalcBaseTypes.RgfBase) {
                GlFee = CalcHlp.MyMulti(Rgf, calcParam.GlRate, calcParam.PricePrecision);
            } else {
                GlFee = CalcHlp.MyMulti(baseValue, calcParam.GlRate, calcParam.PricePrecision);
            }
            if (calcParam.LrBase == EnumClass.CalcBaseTypes.RgfBase) {
                LrFee = CalcHlp.MyMulti(Rgf, calcParam.LrRate, calcParam.PricePrecision);
            } else {
                LrFee = CalcHlp.MyMulti(baseValue, calcParam.LrRate, calcParam.PricePrecision);
            }

            // QtFee enters the price rounded to price precision but without a component
            // multiplier; only PriceRate scales it.
            double qtfee = CalcHlp.MyRound(QtFee, calcParam.PricePrecision);
            // Writes the field directly instead of using Price. This bypasses the TemporaryWorks
            // redirection to QtFee and does not raise Modiftied for the price itself. The GlFee,
            // LrFee and TotalFee setters can still raise it.
            price = CalcHlp.MyMulti(
                                    baseValue + GlFee + LrFee + qtfee,
                                    PriceRate, calcParam.PricePrecision);

            // The quantity is rounded at AmountPrecision before it multiplies the price, so the
            // total uses the rounded quantity.
            double lrateAmount = CalcHlp.MyMulti(Amount, AmountRate, calcParam.AmountPrecision);
            TotalFee = CalcHlp.MyMulti(Price, lrateAmount, calcParam.TotalPrecision);
        }
        /// <summary>
        /// ManagementFee items keep their given price and only get a total. Every other type
        /// rebuilds its price from components first.
        /// </summary>
        private void CalcSelf() {
            if (this.ItemType == EnumClass.DataTypes.ManagementFee) {
                this.CalcGljTotal();
                return;
            }
            this.CalcPriceAndTotal();
        }
        /// <summary>
        /// Two passes. The first sums the rounded TotalFee of the non-percent siblings by SubType.
        /// The second sets each percent item's Price to one hundredth of the matching sum. For
        /// example, labor siblings totalling 300 and 200 give rgTotal 500, so an A10 item gets
        /// Price 5. With quantity 3 its total later becomes 15, which is 3 percent of 500.
        /// </summary>
        private void UpdatePercentPrices(List<CalcItem> items) {
            CalcItem item;
            double rgTotal = 0;
            double clTotal = 0;
            double jxTotal = 0;
            double zcTotal = 0;
            double sbTotal = 0;
            int i;
            for (i = 0; i < items.Count; i++) {
                item = items[i];
                // Percent items are left out so that no percent item's own total feeds the base it
                // is priced from.
                if (IsPercentTag(item.Tag)) continue;
                switch (item.SubType) {
                    case EnumClass.SubDataTypes.Labor:
                        rgTotal += CalcHlp.MyRound(item.TotalFee,
                            calcParam.TotalPrecision);
                        break;
                    case EnumClass.SubDataTypes.Material:
                        clTotal += CalcHlp.MyRound(item.TotalFee,
                            calcParam.TotalPrecision);
                        break;
                    case EnumClass.SubDataTypes.Machine:
                        jxTotal += CalcHlp.MyRound(item.TotalFee,
                            calcParam.TotalPrecision);
                        break;
                    case EnumClass.SubDataTypes.MainMaterial:
                        zcTotal += CalcHlp.MyRound(item.TotalFee,
                            calcParam.TotalPrecision);
                        break;
                    case EnumClass.SubDataTypes.Equipment:
                        sbTotal += CalcHlp.MyRound(item.TotalFee,
                            calcParam.TotalPrecision);
                        break;
                    default:
                        break;
                }
            }

            int j;
            for (j = 0; j < items.Count; j++) {
                item = items[j];
                // A09 picks the sum by the item's own SubType. Only Labor, Material and Machine
                // are priced; any other SubType leaves the price unchanged, and the continue still
                // skips the later tags.
                if (TagContains(TAG_Percent, item.Tag)) {
                    switch (item.SubType) {
                        case EnumClass.SubDataTypes.Labor:
                            item.Price = rgTotal / 100;
                            break;;
                        case EnumClass.SubDataTypes.Material:
                            item.Price = clTotal / 100;
                            break;
                        case EnumClass.SubDataTypes.Machine:
                            item.Price = jxTotal / 100;
                            break;
                        default:
                            break;
                    }
                    continue;
                }
                // The Price setter goes through SetValue, so a changed percent price raises
                // Modiftied. On a childless TemporaryWorks item it lands in QtFee instead.
                if (TagContains(TAG_PercentRG, item.Tag)) {
                    item.Price = rgTotal / 100;
                    continue;
                }
                if (TagContains(TAG_PercentCL, item.Tag)) {
                    item.Price = clTotal / 100;
                    continue;
                }
                if (TagContains(TAG_PercentJX, item.Tag)) {
                    item.Price = jxTotal / 100;
                    continue;
                }
                if (TagContains(TAG_PercentCLAll, item.Tag)) {
                    // A13 takes one hundredth of all five sums together.
                    item.Price = (rgTotal + clTotal + zcTotal + sbTotal + jxTotal) / 100;
                    continue;
                }
            }
        }

        /// <summary>
        /// Quota roll-up: each child's rounded TotalFee is added to the sum for its SubType. Unlike
        /// UpdatePercentPrices, percent-tagged children are included. Children of any other SubType
        /// add nothing.
        /// </summary>
        private void SumQuotaChildren(List<CalcItem> childs) {
            CalcItem child;
            double rgTotal = 0;
            double clTotal = 0;
            double jxTotal = 0;
            double zcTotal = 0;
            double sbTotal = 0;
            int i;
            for (i = 0; i < childs.Count; i++) {
                child = childs[i];
                switch (child.SubType) {
                    case EnumClass.SubDataTypes.Labor:
                        rgTotal += CalcHlp.MyRound(child.TotalFee,
                            calcParam.TotalPrecision);
                        break;
                    case EnumClass.SubDataTypes.Material:
                        clTotal += CalcHlp.MyRound(child.TotalFee,
                            calcParam.TotalPrecision);
                        break;
                    case EnumClass.SubDataTypes.Machine:
                        jxTotal += CalcHlp.MyRound(child.TotalFee,
                            calcParam.TotalPrecision);
                        break;
                    case EnumClass.SubDataTypes.MainMaterial:
                        zcTotal += CalcHlp.MyRound(child.TotalFee,
                            calcParam.TotalPrecision);
                        break;
                    case EnumClass.SubDataTypes.Equipment:
                        sbTotal += CalcHlp.MyRound(child.TotalFee,
                            calcParam.TotalPrecision);
                        break;
                    default:
                        break;
                }
            }

            // The sums are stored as they are, with no division by this quota's quantity. For
            // example, labor children of 40 and 60 make Rgf 100.
            this.Rgf = rgTotal;
            this.Clf = clTotal;
            this.Jxf = jxTotal;
            this.Zcf = zcTotal;
            this.Sbf = sbTotal;
        }

        /// <summary>
        /// Bill roll-up produces per-unit components. ManagementFee children add their rounded
        /// TotalFee by SubType. Every other child adds each component times its rate times its
        /// quantity, plus QtFee times quantity. Children's GlFee and LrFee are not summed; this
        /// item's own rates recompute them in CalcPriceAndTotal.
        /// </summary>
        private void SumBillChildren(List<CalcItem> childs) {
            CalcItem child;
            double rgTotal = 0;
            double clTotal = 0;
            double jxTotal = 0;
            double zcTotal = 0;
            double sbTotal = 0;
            double qtTotal = 0;
            int i;
            for (i = 0; i < childs.Count; i++) {
                child = childs[i];
                // Rounding here uses this item's precision, not the child's. ManagementFee
                // children add nothing to the QtFee total.
                if (child.ItemType == EnumClass.DataTypes.ManagementFee) {
                    switch (child.SubType) {
                        case EnumClass.SubDataTypes.Labor:
                            rgTotal += CalcHlp.MyRound(child.TotalFee,
                                calcParam.TotalPrecision);
                            break;
                        case EnumClass.SubDataTypes.Material:
                            clTotal += CalcHlp.MyRound(child.TotalFee,
                                calcParam.TotalPrecision);
                            break;
                        case EnumClass.SubDataTypes.Machine:
                            jxTotal += CalcHlp.MyRound(child.TotalFee,
                                calcParam.TotalPrecision);
                            break;
                        case EnumClass.SubDataTypes.MainMaterial:
                            zcTotal += CalcHlp.MyRound(child.TotalFee,
                                calcParam.TotalPrecision);
                            break;
                        case EnumClass.SubDataTypes.Equipment:
                            sbTotal += CalcHlp.MyRound(child.TotalFee,
                                calcParam.TotalPrecision);
                            break;
                        default:
                            break;
                    }
                } else {
                    // For example, a child with Rgf 10, RgRate 1, Amount 4 and AmountRate 1 adds
                    // 40 to rgTotal.
                    rgTotal += CalcHlp.MyMulti(
                                CalcHlp.MyMulti(child.Rgf, child.RgRate, this.calcParam.PricePrecision),
                                CalcHlp.MyMulti(child.Amount, child.AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.TotalPrecision);
                    clTotal += CalcHlp.MyMulti(
                                CalcHlp.MyMulti(child.Clf, child.ClRate, this.calcParam.PricePrecision),
                                CalcHlp.MyMulti(child.Amount, child.AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.TotalPrecision);
                    jxTotal += CalcHlp.MyMulti(
                                CalcHlp.MyMulti(child.Jxf, child.JxRate, this.calcParam.PricePrecision),
                                CalcHlp.MyMulti(child.Amount, child.AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.TotalPrecision);
                    zcTotal += CalcHlp.MyMulti(
                                CalcHlp.MyMulti(child.Zcf, child.ZcRate, this.calcParam.PricePrecision),
                                CalcHlp.MyMulti(child.Amount, child.AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.TotalPrecision);
                    sbTotal += CalcHlp.MyMulti(
                                CalcHlp.MyMulti(child.Sbf, child.SbRate, this.calcParam.PricePrecision),
                                CalcHlp.MyMulti(child.Amount, child.AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.TotalPrecision);
                    qtTotal += CalcHlp.MyMulti(
                                CalcHlp.MyRound(child.QtFee, calcParam.PricePrecision),
                                CalcHlp.MyMulti(child.Amount, child.AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.TotalPrecision);
                }
            }

            // Each sum is divided by this item's own quantity times AmountRate. Continuing the
            // example, an rgTotal of 40 on a bill with quantity 2 gives Rgf 20.
            this.Rgf = CalcHlp.MyDiv(rgTotal,
                                CalcHlp.MyMulti(Amount, AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.PricePrecision);
            this.Clf = CalcHlp.MyDiv(clTotal,
                                CalcHlp.MyMulti(Amount, AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.PricePrecision);
            this.Jxf = CalcHlp.MyDiv(jxTotal,
                                CalcHlp.MyMulti(Amount, AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.PricePrecision);
            this.Zcf = CalcHlp.MyDiv(zcTotal,
                                CalcHlp.MyMulti(Amount, AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.PricePrecision);
            this.Sbf = CalcHlp.MyDiv(sbTotal,
                                CalcHlp.MyMulti(Amount, AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.PricePrecision);
            // QtFee is assigned through its setter too, so any changed component raises Modiftied
            // before CalcSelf runs.
            this.QtFee = CalcHlp.MyDiv(qtTotal,
                                CalcHlp.MyMulti(Amount, AmountRate, this.calcParam.AmountPrecision),
                                this.calcParam.PricePrecision);
        }

        /// <summary>
        /// Needs getChilds and, when the argument is true, saveCalcItem. The argument chooses
        /// whether percent children are repriced and recomputed before the roll-up.
        /// </summary>
        private void CalcByChilds(bool a = false) {
            List<CalcItem> childs = getChilds(this);
            // Each child is recomputed with CalcSelf rather than ItemCalc. That way a child never
            // calls back into this parent while the parent is in the middle of its roll-up.
            if (a) { //直接修改子节点单价
                UpdatePercentPrices(childs);
                //重新计算子节点
                CalcItem item;
                for (int i = 0; i < childs.Count; i++) {
                    item = childs[i];
                    item.CalcSelf();
                    saveCalcItem(item);
                }
            }

            // Only Quota uses plain sums. Bill, ManagementFee, TemporaryWorks and every other type
            // go through the per-unit roll-up.
            if (ItemType == EnumClass.DataTypes.Quota) {
                SumQuotaChildren(childs);
            } else {
                SumBillChildren(childs);
            }
        }
        #endregion

        #region CalcItem体系公开方法
        /// <summary>
        /// 初始化费用计算项。
        /// </summary>
        /// <param name="ItemType">设置费用计算项类型。</param>
        /// <param name="FeeBase">设置费用计算基础。</param>
        /// <param name="FeeRate">设置费用比率。</param>
        /// <param name="Precision">设置计算精度</param>
        public void InitFeeCalcItem(EnumClass.DataTypes ItemType,
            double FeeBase, double FeeRate, int Precision = 2) {
            // ItemType is set before the precisions because its setter calls InitPrecision. For
            // types other than ManagementFee, that call would otherwise overwrite the Precision
            // passed in.
            this.ItemType = ItemType;
            // A quantity of 1 makes TotalFee equal the unit price.
            this.Amount = 1;
            // FeeBase is stored as QtFee and FeeRate as PriceRate. For a non-ManagementFee type,
            // FeeBase 1000, FeeRate 0.03 and no components or overhead give price 30. For a
            // ManagementFee type, CalcGljTotal ignores QtFee.
            this.QtFee = FeeBase;
            this.PriceRate = FeeRate;
            // AmountPrecision is left as InitPrecision set it.
            calcParam.PricePrecision = Precision;
            calcParam.TotalPrecision = Precision;
        }

        /// <summary>
        /// 根据不同的计算模式进行费用计算。
        /// </summary>
        /// <param name="Mode">计算模式。</param>
        public void ItemCalc(EnumClass.CalcMode Mode) {
            // Every mode depends on NodeData, so unbound nodes are skipped silently.
            if (NodeData == null) return;
            List<CalcItem> childs;
            int i;
            switch (Mode) {
                // Post-order: each child recomputes its whole subtree first. Then percent children
                // are repriced and the totals are rolled up, and finally this node computes
                // itself. A leaf just computes itself. A child flagged as modified also triggers
                // the parent's CChilds recomputation on the way.
                case EnumClass.CalcMode.CAll: //计算自己和所有子节点
                    childs = getChilds(this);
                    if (childs.Count == 0) {
                        this.ItemCalc(EnumClass.CalcMode.CSelf);
                        break;
                    }
                    for (i = 0; i < childs.Count; i++) {
                        childs[i].ItemCalc(EnumClass.CalcMode.CAll);
                    }
                    CalcByChilds(true);
                    this.ItemCalc(EnumClass.CalcMode.CSelf);
                    break;
                // CSelf is the only mode that saves this node. When Modiftied is set, the parent's
                // CChilds ends in the parent's own CSelf, so recalculation climbs until getParent
                // returns null.
                case EnumClass.CalcMode.CSelf:
                    CalcSelf();
                    saveCalcItem(this);

                    //如果自己被改变了
                    if (this.Modiftied) {
                        //获取该节点的父节点，进行父节点的重算
                        CalcItem chdParent = getParent(this);
                        if (chdParent == null) break;
                        chdParent.ItemCalc(EnumClass.CalcMode.CChilds);
                    }
                    break;
                // Rolls up children without repricing percent items or recomputing the children,
                // then computes and saves this node.
                case EnumClass.CalcMode.CChilds:
                    CalcByChilds(false);
                    this.ItemCalc(EnumClass.CalcMode.CSelf);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For a ManagementFee item with a parent, multiplies its own quantity times rate by the
        /// parent's quantity times rate. For example, 0.5 per unit under a parent quantity of 20
        /// gives 10. Every other case stores 0. The field is written directly, so Modiftied is not
        /// raised, but the item is always saved.
        /// </summary>
        private void CalcGljTotalAmount() {
            this.gljTotalAmount = 0;
            if (ItemType == EnumClass.DataTypes.ManagementFee) {
                CalcItem parent = getParent(this);
                if (parent != null)
                    this.gljTotalAmount = CalcHlp.MyMulti(
                                        CalcHlp.MyMulti(this.amount, this.amountRate, this.calcParam.AmountPrecision),
                                        CalcHlp.MyMulti(parent.amount, parent.amountRate, this.calcParam.AmountPrecision),
                                        this.calcParam.AmountPrecision);
            }
            saveCalcItem(this);
        }

        /// <summary>
        /// 当定额量单价修改后调用此操作，刷新定额子节点的所占定额量总金额。
        /// </summary>
        public void GLJAmountCalcByDE() {
            // Call this on the parent after its quantity changes. Each child reads this item's
            // amount and amountRate, and no prices or totals are recomputed.
            List<CalcItem> childs = getChilds(this);
            CalcItem child;
            for (int i = 0; i < childs.Count; i++) {
                child = childs[i];
                child.CalcGljTotalAmount();
            }
        }
        #endregion

        #region 属性列表
        /// <summary>
        /// 获取计算参数。
        /// </summary>
        public CalcParam Params {
            get { return calcParam; }
        }
        /// <summary>
        /// 获取或设置编码。
        /// </summary>
        public string Code {
            get { return code; }
            set { code = value; }
        }
        /// <summary>
        /// 获取或设置名称。
        /// </summary>
        public string Name {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 获取或设置单位。
        /// </summary>
        public string Unit {
            get { return unit; }
            set { unit = value; }
        }
        /// <summary>
        /// 获取或设置造价计算项类型。
        /// </summary>
        public Helper.EnumClass.DataTypes ItemType {
            // InitPrecision runs even when the value does not change, so reassigning the type
            // resets the precisions.
            get { return itemType; }
            set {
                SetValue(ref itemType, value);
                InitPrecision();
            }
        }
        /// <summary>
        /// 获取或设定造价计算项子类型
        /// </summary>
        public EnumClass.SubDataTypes SubType {
            get { return subType; }
            set { subType = value; }
        }
        /// <summary>
        /// 获取或设置内容是否被修改过。
        /// </summary>
        public bool Modiftied {
            get { return modified; }
            set { modified = value; }
        }
        /// <summary>
        /// 获取或设置价格。【赋值规则：如果类型为临时措施且无子节点则保存为其他费用】
        /// </summary>
        public double Price {
            // For a TemporaryWorks item with no children, an assigned price is stored as QtFee and
            // the price field is left alone. CalcPriceAndTotal then folds it into price through
            // the QtFee term. getChilds is called here only for TemporaryWorks items.
            get { return price; }
            set {
                if (itemType == EnumClass.DataTypes.TemporaryWorks && getChilds(this).Count == 0) {
                    SetValue(ref qtFee, value);
                } else {
                    SetValue(ref price, value);
                }
            }
        }
        /// <summary>
        /// 获取或设置价格乘数。
        /// </summary>
        public double PriceRate {
            get { return priceRate; }
            set {
                SetValue(ref priceRate, value);
            }
        }
        /// <summary>
        /// 获取或设置工程量。
        /// </summary>
        public double Amount {
            get { return amount; }
            set {
                SetValue(ref amount, value);
            }
        }
        /// <summary>
        /// 获取或设置工程量乘数。
        /// </summary>
        public double AmountRate {
            get { return amountRate; }
            set {
                SetValue(ref amountRate, value);
            }
        }
        /// <summary>
        /// 获取或设置总合价格。
        /// </summary>
        public double TotalFee {
            get { return totalFee; }
            set {
                SetValue(ref totalFee, value);
            }
        }
        /// <summary>
        /// 获取或设置人工费。
        /// </summary>
        public double Rgf {
            get { return rgf; }
            set {
                SetValue(ref rgf, value);
            }
        }
        /// <summary>
        /// 获取或设置人工费比例基数。
        /// </summary>
        public double RgRate {
            get { return rgRate; }
            set {
                SetValue(ref rgRate, value);
            }
        }
        /// <summary>
        /// 获取或设置材料费。
        /// </summary>
        public double Clf {
            get { return clf; }
            set {
                SetValue(ref clf, value);
            }
        }
        /// <summary>
        /// 获取或设置材料费比例基数。
        /// </summary>
        public double ClRate {
            get { return clRate; }
            set {
                SetValue(ref clRate, value);
            }
        }
        /// <summary>
        /// 获取或设置机械费。
        /// </summary>
        public double Jxf {
            get { return jxf; }
            set {
                SetValue(ref jxf, value);
            }
        }
        /// <summary>
        /// 获取或设置机械费比例基数。
        /// </summary>
        public double JxRate {
            get { return jxRate; }
            set {
                SetValue(ref jxRate, value);
            }
        }
        /// <summary>
        /// 获取或设置主材费。
        /// </summary>
        public double Zcf {
            get { return zcf; }
            set {
                SetValue(ref zcf, value);
            }
        }
        /// <summary>
        /// 获取或设置主材费比例基数。
        /// </summary>
        public double ZcRate {
            get { return zcRate; }
            set {
                SetValue(ref zcRate, value);
            }
        }
        /// <summary>
        /// 获取或设置设备费。
        /// </summary>
        public double Sbf {
            get { return sbf; }
            set {
                SetValue(ref sbf, value);
            }
        }
        /// <summary>
        /// 获取或设置设备费比例基数。
        /// </summary>
        public double SbRate {
            get { return sbRate; }
            set {
                SetValue(ref sbRate, value);
            }
        }
        /// <summary>
        /// 获取或设置管理费。
        /// </summary>
        public double GlFee {
            get { return glFee; }
            set {
                SetValue(ref glFee, value);
            }
        }
        /// <summary>
        /// 获取或设置利润。
        /// </summary>
        public double LrFee {
            get { return lrFee; }
            set {
                SetValue(ref lrFee, value);
            }
        }
        /// <summary>
        /// 获取或设置其他费用。
        /// </summary>
        public double QtFee {
            get { return qtFee; }
            set {
                SetValue(ref qtFee, value);
            }
        }
        /// <summary>
        /// 获取或设置标记。
        /// </summary>
        public string Tag {
            get { return tag; }
            set { tag = value; }
        }
        /// <summary>
        /// 获取或设置总合定额量。
        /// </summary>
        public double GLJTotalAmount {
            // Assigning through the setter raises Modiftied on change, unlike the direct write in
            // CalcGljTotalAmount.
            get { return gljTotalAmount; }
            set {
                SetValue(ref gljTotalAmount, value);
            }
        }
        /// <summary>
        /// 获取或设置用户数据。
        /// </summary>
        public object NodeData {
            get { return nodeData; }
            set { nodeData = value; }
        }
        #endregion
    }
}
