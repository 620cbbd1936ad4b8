/*
 * Builds a DataSet for a bill document. It has a property table, PageData, HeadData and BillData
 * tables, and nine per-bill child tables, each linked to BillData through BillId. The constructor
 * creates every table and then attaches three event handlers. One recomputes an AmountData row's
 * AmountSum and its bill's Amount; one refreshes subtotals along a header tree built from HeadData
 * levels; one renumbers the page and raises the BillInfo callbacks when a bill's level or name
 * changes. The m_bBillChanging and m_bUpdateHeadSum flags gate those handlers, so bulk edits
 * switch bUpdateBillTable off and back on to run one full refresh. Static helpers copy bill rows
 * with their children, total pages and parts, derive page footers, and move the data as DiffGram
 * XML, optionally compressed.
 */
using System;
using System.Data;
using System.Xml;
using System.ComponentModel;
using System.Collections;
using System.Runtime.Serialization;
using System.Drawing;
using Bid.Common.Helper;
using Bid.Utils;

namespace Bid.Common.Data
{
    /// <summary>
    /// 预算书数据集
    /// </summary>
    [Serializable]
    [DesignerCategory("Code")]
    public class BillData : DataSet
    {
        //页模板
        public const int cst_PageSize = 30;

        //工程量表//

        //表
        public const string YssTable_TABLE = "YssTable";
        //字段定义//
        public const string YssID_FIELd = "YssID";
        /// <summary>
        /// These constants are the literal column names stored in the tables and in the written
        /// XML, so changing a value breaks matching with XML saved under the old name. Some code
        /// below uses the literal text directly, such as "BillFileVersion", "PageId" or "BillName",
        /// and would have to change with it.
        /// </summary>
        public const string YssParentID_FIELd = "YssParentID";
        public const string YssRowNum_FIELD = "YssRowNum";
        public const string YssCode_FIELD = "YssCode";
        public const string YssName_FIELD = "YssName";
        public const string YssSpecName_FIELD = "YssSpecName";
        public const string YssUnits_FIELD = "YssUnits";
        public const string YssAmount_FIELD = "YssAmount";
        public const string YssPrice_FIELD = "YssPrice";
        public const string YssTotal_FIELD = "YssTotal";
        public const string YssAttrib_FIELD = "YssAttrib";
        //
        //与清单主表关联
        public const string BillYss_Relation = "BillYssRelation";

        //定额表//////

        //表

        public const string BillDE_TABLE = "BillDe";
        //字段定义//
        public const string BillDEID_FIELD = "BillDeID";
        public const string BillDECode_FIELD = "BillDeCode";
        public const string BillDEName_FIELD = "BillDeName";
        public const string BillDEUnit_FIELD = "BillDeUnit";
        public const string BillDEAmount_FIELD = "BillDeAmount";
        public const string BillDEPrice_FIELD = "BillDePrice";
        public const string BillDETotal_FIELD = "BillDeTotal";
        public const string BillDERGF_FIELD = "BillDeRGF";
        public const string BillDECLF_FIELD = "BillDeCLF";
        public const string BillDEJXF_FIELD = "BillDeJXF";
        public const string BillDEGLF_FIELD = "BillDeGLF";
        public const string BillDELR_FIELD = "BillDeLR";
        public const string BillDEFXF_FIELD = "BillDeFXF";
        //
        //与清单主表关联
        public const string BillDE_Relation = "BillDeRelation";

        //工料机表//////

        //表
        public const string BillRCJ_TABLE = "BillRCJ";
        public const string BillRCJZB_TABLE = "BillRCJZB";
        //字段定义//
        public const string BillRCJID_FIELd = "BillRCJID";
        public const string BillRCJCode_FIELD = "BillRCJCode";
        public const string BillRCJName_FIELD = "BillRCJName";
        public const string BillRCJSpecName_FIELD = "BillRCJSpecName";
        public const string BillRCJUnits_FIELD = "BillRCJUnits";
        public const string BillRCJAmount_FIELD = "BillRCJAmount";
        public const string BillRCJPrice_FIELD = "BillRCJPrice";
        public const string BillRCJZbrPrice_FIELD = "BillRCJZbrPrice";
        public const string BillRCJZbrAmount_FIELD = "BillRCJZbrAmount";
        public const string BillRCJTotal_FIELD = "BillRCJTotal";
        public const string BillRCJAttrib_FIELD = "BillRCJAttrib";
        public const string BillRCJFBType_FIELD = "BillRCJFBType";
        public const string BillRCJFBPerson_FIELD = "BillRCJFBPerson";
        public const string BillRCJSHAddr_FIELD = "BillRCJSHAddr";
        public const string BillRCJSHMode_FIELD = "BillRCJSHMode";
        public const string BillRCJbMajor_FIELD = "BillRCJbMajor";
        /// <summary>
        /// BillRCJbZC_FIELD and the two BasicList constants map to column names without the BillRCJ
        /// prefix, unlike their neighbours. The init methods and DeepCopyBillData reach these
        /// columns only through the constants.
        /// </summary>
        public const string BillRCJbZC_FIELD = "bZC";
        public const string BillRCJBasicListID_FIELD = "BasicListID";
        public const string BillRCJBasicListFXID_FIELD = "BasicListFXID";
         //自动装入招标人计算得到的值
        public const string bZbrAdd_FIELD = "bZbrAdd";
        //启用定额级的材料定价
        public const string bFixedPrice_FIELD = "bFixedPrice";

        //与清单主表关联
        public const string BillRCJ_Relation = "BillRCJRelation";
        //与招标人工料机表关联
        public const string BillRCJZB_Relation = "BillRCJZBRelation";

        //费用行表///

        //表
        public const string BillFee_TABLE = "BillFee";
        //字段定义//
        public const string BillFeeID_FIELd = "BillFeeID";
        public const string BillFeeCode_FIELD = "BillFeeCode";
        public const string BillFeeName_FIELD = "BillFeeName";
        public const string BillFeeFormula_FIELD = "BillFeeFormula";
        public const string BillFeePrice_FIELD = "BillFeePrice";
        public const string BillFeeAttrib_FIELD = "BillFeeAttrib";
        //
        //与清单主表关联
        public const string BillFee_Relation = "BillFeeRelation";

        //预算书属性表

        public const string BillDataProperty_TABLE = "BillDataProperty";
        //字段定义//
        public const string BillCode_FIELD = "BillCode";
        /// <summary>
        /// IsDistributed switches UpdateBillIdx from numbers to letters. It also makes BillName
        /// changes update BillOriginName and PagePartName, and CheckBillHeader skips distributed
        /// bills entirely.
        /// </summary>
        public const string IsDistributed_FIELD = "IsDistributed";
        public const string BillFileName_FIELD = "BillFileName";
        public const string BillFileVersion_FIELD = "BillFileVersion";
        public const string BillMemo_FIELD = "BillMemo";
        public const string PageSize_FIELD = "PageSize";

        //页数据表//

        public const string PageData_TABLE = "PageData";
        //字段定义//
        public const string PageID_FIELD = "PageId";
        public const string PageCode_FIELD = "PageCode";
        public const string PageSum_FIELD = "PageSum";
        public const string PageHeader_FIELD = "PageHeader";
        public const string PageFooter_FIELD = "PageFooter";
        public const string PageBillName_FIELD = "PageBillName";
        public const string PageBillCode_FIELD = "PageBillCode";
        public const string PagePartName_FIELD = "PagePartName";
        public const string bBidAdd_FIELD = "bBidAdd";

        //清单数据表//

        public const string BillData_TABLE = "BillData";
        //字段定义//
        public const string BillID_FIELD = "BillId";
        public const string BillOriginID_FIELD = "BillOriginId";
        public const string Idx_FIELD = "Idx";
        public const string BillIdx_FIELD = "BillIdx";
        public const string OrderCode_FIELD = "OrderCode";
        public const string Code_FIELD = "Code";
        public const string OriginCode_FIELD = "OriginCode";
        public const string BillName_FIELD = "BillName";
        public const string BillOriginName_FIELD = "BillOriginName";
        public const string BillCharacter_FIELD = "BillCharacter";
        public const string BillDescription_FIELD = "BillDescription";
        /// <summary>
        /// Despite its name, Units_FIELD is the column the rules read as a row's level. A value
        /// equal to a HeadData HeadID marks a header row at that level, any other non-empty value
        /// marks a numbered item, and an empty value marks a blank row.
        /// </summary>
        public const string Units_FIELD = "Units";
        public const string ZbrAmount_FIELD = "ZbrAmount";
        public const string Amount_FIELD = "Amount";
        public const string BillWorkInfo_FIELD = "BillWorkInfo";
        public const string Price_FIELD = "Price";
        public const string RealPrice_FIELD = "RealPrice";
        public const string MMatPrice_FIELD = "MMatPrice";
        public const string MMatAmount_FIELD = "MMatAmount";
        public const string GLF_FIELD = "GLF";
        public const string LR_FIELD = "LR";
        public const string SJ_FIELD = "SJ";
        public const string UFPrice_FIELD = "UFPrice";
        public const string MarkUp_FIELD = "MarkUp";
        public const string Total_FIELD = "Total";
        /// <summary>
        /// MajorRCJ_FIELD maps to the bill column named BillMRCJ. The MajorRCJInfoData child table
        /// is separate from it and is reached through BillMajorRCJ_Relation.
        /// </summary>
        public const string MajorRCJ_FIELD = "BillMRCJ";
        public const string OriginMajorRCJ_FIELD = "BillOriginMRCJ";
        public const string Rules_FIELD = "Rules";
        public const string bFx_FIELD = "bFx";
        public const string bNeedFx_FIELD = "bNeedFx";
        public const string BillAttrib_FIELD = "BillAttrib";
        public const string FBType_FIELD = "FBType";
        public const string FBPerson_FIELD = "FBPerson";
        public const string BudgetNodeID_FIELD = "BudgetNodeID";
        public const string ParentID_FIELD = "ParentID";
        public const string IdxCode_FIELD = "IdxCode";
        public const string Type_FIELD = "Type";
        public const string FullBillName_FIELD = "FullBillName";
        public const string RGF_FIELD = "RGF";
        public const string CLF_FIELD = "CLF";
        public const string JXF_FIELD = "JXF";
        public const string PrintFx_FIELD = "PrintFx";
        public const string SelPrint_FIELD = "SelPrint";
        public const string SGMethod_FIELD = "SGMethod";
        public const string PersonPrice_FIELD = "PersonPrice";
        public const string GLFRate_FIELD = "GLFRate";
        public const string LRRate_FIELD = "LRRate";

        //清单默认名称
        public const string HNTMB_ATTRIB = "模";
        public const string JSJ_ATTRIB = "脚";

        //工程量数据表//

        public const string AmountData_TABLE = "AmountData";
        //字段定义//
        public const string AmountID_FIELD = "AmountId";
        public const string PicCode_FIELD = "PicCode";
        public const string Factor_FIELD = "Factor";
        public const string Length_FIELD = "Length";
        public const string Width_FIELD = "Width";
        public const string Height_FIELD = "Height";
        public const string Negative_FIELD = "Negative";
        public const string AmountSum_FIELD = "AmountSum";

        //项目特征数据表//

        public const string CharacterData_TABLE = "CharacterData";
        //字段定义//
        public const string CharacterId_FIELD = "CharacterId";
        public const string CharacterName_FIELD = "CharacterName";
        public const string CharacterValue_FIELD = "CharacterValue";

        //工作内容数据表//

        public const string WorkInfo_TABLE = "WorkInfoData";
        //字段定义//
        public const string WorkInfoID_FIELD = "WorkInfoID";
        public const string WrokContent_FIELD = "WorkContent";
        public const string WorkDescription_FIELD = "WorkDescription";

        //主要材料和工程设备表//

        public const string MajorRCJInfo_TABLE = "MajorRCJInfoData";
        //字段定义//
        public const string MajorRCJInfoID_FIELD = "MajorRCJInfoID";
        public const string MajorRCJCode_FIELD = "MajorRCJCode";
        public const string MajorRCJName_FIELD = "MajorRCJName";
        public const string MajorRCJDescription_FIELD = "MajorRCJDescription";
        public const string MajorRCJUnits_FIELD = "MajorRCJUnits";
        public const string bDZCL_FIELD = "bDZCL";
        public const string MajorRCJAttrib_FIELD = "MajorRCJAttrib";
        public const string MajorRCJFBType_FIELD = "MajorRCJFBType";
        public const string MajorRCJFBPerson_FIELD = "MajorRCJFBPerson";
        public const string MajorRCJSHAddr_FIELD = "MajorRCJSHAddr";
        public const string MajorRCJSHMode_FIELD = "MajorRCJSHMode";

        //页头数据表//

        public const string HeadData_TABLE = "HeadData";
        //字段定义//
        public const string HeadID_FIELD = "HeadID";
        public const string HeadName_FIELD = "HeadName";
        public const string FontName_FIELD = "FontName";
        public const string FontSize_FIELD = "FontSize";
        public const string Bold_FIELD = "Bold";
        public const string Italic_FIELD = "Italic";
        public const string Underline_FIELD = "Underline";
        public const string FontColor_FIELD = "FontColor";
        public const string BackColor_FIELD = "BackColor";
        public const string Align_FIELD = "Align";

        /// <summary>
        /// This is the OrderCode default for new bill rows, so unordered rows sort after every row
        /// given an explicit position. RowOrderComparer breaks ties between two such rows by
        /// BillId.
        /// </summary>
        public const int cst_MaxOrderCode = 999999; //排序码的最大值(未排序)//

        //数据表关联//

        //清单主表与页数据表关联
        public const string PageBill_Relation = "PageBillRelation";
        //清单主表与工程量表关联
        public const string BillAmount_Relation = "BillAmountRelation";
        //清单主表与项目特征表关联
        public const string BillCharacter_Relation = "BillCharacterRelation";
        //清单主表与工作内容表关联
        public const string BillWorkInfo_Relation = "BillWorkInfoRelation";
        //清单主表与主材表关联
        public const string BillMajorRCJ_Relation = "BillMajorRCJRelation";

        public const string BillPrice_TABLE = "BillPrice";
        public const string BillPC_TABLE = "BillPc";

        //数据集数据动作相关//

        int m_BeginCount; //数据集数据动作触发
        /// <summary>
        /// Maps each HeadData HeadID text to its row position. GetHeadIdx fills it lazily on its
        /// first call.
        /// </summary>
        Hashtable m_HeadIdxCaches;
        /// <summary>
        /// These callbacks are invoked by the Units and BillName rule and by the bUpdateBillTable
        /// setter. Each is checked for null before the call, so any of them can be left unset.
        /// </summary>
        public BillInfoChangedEventHandler BillInfoChanged;
        public BillInfoAddNodeEventHandler BillInfoAddNode;
        public BillInfoRemoveNodeEventHandler BillInfoRemoveNode;
        /// <summary>
        /// This flag gates the header-tree subtotal pass and the PageSum total written by
        /// UpdateBillIdx. Both flags start true in each constructor.
        /// </summary>
        private bool m_bUpdateHeadSum;
        /// <summary>
        /// While this flag is false, the BillTable RowChanged and ColumnChanging rules return
        /// immediately without doing anything.
        /// </summary>
        private bool m_bBillChanging; //表清单的变化是否提示更新其它相应表.


        //账单格式版本//

        /// <summary>
        /// 取得账单格式版本.
        /// </summary>
        public int FileVersion
        {
            // The version is read from property row 0, and 0 is reported when no row exists. A
            // newly created row reports 2 because the BillFileVersion column defaults to 2, which
            // is the threshold UpdateFormat tests.
            get
            {
                if (BillDataProperty.Rows.Count > 0)
                    return ConvertType.Convert2Int(BillDataProperty.Rows[0]["BillFileVersion"]);
                else
                    return 0;
            }
            // The setter creates the property row when it is missing, so the version can be set
            // before any data is loaded.
            set
            {
                if (BillDataProperty.Rows.Count == 0)
                    BillDataProperty.Rows.Add(BillDataProperty.NewRow());

                BillDataProperty.Rows[0]["BillFileVersion"] = value;
            }
        }

        //数据规则相关//

        //撤消相应的规则级联动作
        public void DisconnectRules()
        {
            //规则数据集事件
            //规则三
            AmountTable.RowChanged -= new DataRowChangeEventHandler(TableAmountRowChanged);
            //规则六
            BillTable.ColumnChanging -= new DataColumnChangeEventHandler(BillTable_ColumnChanging);
            // Delegates built from the same instance method compare equal, so these removals
            // detach exactly what ConnectRules attached. Removing a handler that is not attached
            // does nothing, so calling this twice is harmless.
            BillTable.RowChanged -= new DataRowChangeEventHandler(BillTable_RowChanged);
        }

        //规则三：工程量表更新节点工程量
        public void TableAmountRowChanged(object sender, DataRowChangeEventArgs e)
        {
            #region//工程量明细公式结果计算//

            // Rule three: every committed AmountData row recomputes its own AmountSum and then
            // sets the owning bill's Amount to the total of its amount rows. v holds this row's
            // new value and S accumulates the bill total.
            double S = 0;
            double v = 0;
            DataRow nr = e.Row;

            if (e.Row == null)
            {
                return;
            }

            // Current values of a row marked deleted cannot be read and would throw, so such rows
            // are skipped.
            if (e.Row.RowState == DataRowState.Deleted)
            {
                return;
            }
            // The handler detaches itself before writing AmountSum, because that write raises
            // RowChanged on this table again and would re-enter here. The finally block
            // re-attaches it even when building or parsing the formula fails.
            nr.Table.RowChanged -= new DataRowChangeEventHandler(TableAmountRowChanged);

            try
            {
                // The text passed to Libs.ParseStr has "pi" replaced by Math.PI. With a positive
                // Factor it encodes Factor*Length*Width*Height, where a non-positive Width counts
                // as 1; otherwise it encodes Length*1*1*Height. For example, Factor 2, Length 3,
                // Width 4 and Height 5 encode 2*3*4*5 = 120, and Factor 0, Length 3 and Height 5
                // encode 3*1*1*5 = 15.
                v = Libs.ParseStr(String.Format("if({0}>0,{0},{1})*if({0}>0,{1},1)*if({0}>0,if({2}>0,{2},1),1)*{3}",
                    e.Row["Factor"], e.Row["Length"], e.Row["Width"], e.Row["Height"]).Replace("pi", Math.PI.ToString()));

                // A row flagged Negative enters the bill total with its sign flipped, so 120
                // becomes -120.
                if ((bool)e.Row["Negative"])
                {
                    v = -v;
                }

                nr["AmountSum"] = v;
            }
            catch
            {

            }
            finally
            {
                nr.Table.RowChanged += new DataRowChangeEventHandler(TableAmountRowChanged);
            }

            #endregion

            #region //清单工程量计算//
            try
            {
                // The second half finds the owning bill through BillAmountRelation and rewrites
                // its Amount. Any exception in this half is swallowed by the outer catch.
                nr = e.Row.GetParentRow("BillAmountRelation");
                // The Amount write is wrapped in an edit, and EndEdit in the finally block commits
                // it. That commit raises the bill table's RowChanged event, so rule four then
                // refreshes the subtotals.
                nr.BeginEdit();

                try
                {
                    S = 0;
                    foreach (DataRow r in nr.GetChildRows("BillAmountRelation"))
                    {

                        // The row being handled contributes v instead of its stored AmountSum, and
                        // v is still 0 if the formula failed. For example, siblings holding 10 and
                        // null plus this row at 120 give an Amount of 130.
                        if (e.Row != r)
                        {
                            S += r.IsNull("AmountSum") ? 0 : (double)r["AmountSum"];
                        }
                        else
                        {
                            S += v;
                        }
                    }

                    nr["Amount"] = S;
                }
                finally
                {
                    nr.EndEdit();
                }
            }
            catch
            {
            }

            #endregion
        }

        //允许清单变化时更新其它相应表
        public void EnableUpdateBillTable()
        {
            // Unlike the bUpdateBillTable setter, this only sets the flag. It runs no subtotal
            // pass and no renumbering, and makes no BillInfoChanged call.
            m_bBillChanging = true;
        }

        //更新清单序号
        public void UpdateBillIdx(DataRow pRow)
        {
            // Numbers the bill rows of one page. The counter starts at 65, the character code of
            // 'A', for distributed bills and at 1 otherwise.
            int n = 65;
            if (!IsDistributed)
            {
                n = 1;
            }
            double sum = 0;

            // The child rows are copied into an ArrayList so they can be sorted with
            // RowOrderComparer: first by OrderCode, then by BillId for rows still at
            // cst_MaxOrderCode.
            ArrayList ar = new ArrayList();
            ar.AddRange(pRow.GetChildRows(PageBill_Relation));

            //清单按序号排序后更新序号.
            ar.Sort(new RowOrderComparer());

            foreach (DataRow r in ar)
            {
                // Every row's Idx is cleared first, so header rows and rows with an empty Units
                // value end up without a number.
                r[Idx_FIELD] = "";

                if (r[Units_FIELD].ToString() == "")
                    continue;

                string hdIdx = r[Units_FIELD].ToString();
                // Only rows whose Units value is not a HeadData ID receive a number. Header rows
                // stay blank and do not advance the counter.
                if (GetHeadIdx(hdIdx) == -1)
                {
                    if (IsDistributed)
                    {
                        // Distributed numbering stores one letter and wraps from 'Z' (90) back to
                        // 'A', so the 27th numbered row on a page is 'A' again.
                        r[Idx_FIELD] = (char)n;
                        if (n == 90)
                        {
                            n = 65;
                        }
                        else
                        {
                            n++;
                        }
                    }
                    else
                    {
                        //不分布
                        r[Idx_FIELD] = (n).ToString();
                        n = n + 1;
                    }

                    // The Total of each numbered row is added to the running page sum while
                    // m_bUpdateHeadSum is on. Header rows are not added.
                    if (m_bUpdateHeadSum)
                    {
                        sum = sum + ConvertType.Convert2Double(r["Total"]);

                    }
                }
            }

            #region//更新统计值//

            if (m_bUpdateHeadSum)
            {
                // The page's PageSum is overwritten with that sum; for example, numbered rows
                // totalling 40 and 60 set it to 100. SumPageTotals, GetPartSum and GetPartBidSum
                // later read these values.
                pRow[PageSum_FIELD] = sum;
            }

            #endregion

            ar.Clear();
        }

        //更新小计合计


        private Data.Rules.BillStructNode FindParentNode(int minidx, Hashtable lstNode)
        {
            //先确定比本级小的上级
            Data.Rules.BillStructNode r = null;


            // Searches for the nearest shallower level that currently holds a node, starting one
            // level above minidx. A key that was never set reads as null from the Hashtable. Both
            // tree builders keep the root at level 0 and never clear it, so the search ends at the
            // root at the latest. For example, with levels 1 and 2 set and level 3 cleared, minidx
            // 4 returns the level 2 node.
            int uidx = minidx - 1;
            while (r == null)
            {
                if (lstNode[uidx] != null)
                {
                    r = (Data.Rules.BillStructNode)lstNode[uidx];
                    break;
                }
                else
                {
                    uidx--;
                }

                if (uidx < 0)
                    break;
            }

            return r;
        }

        private Data.Rules.BillStructNode BuildStructTree(DataTable dt)
        {

            // Builds a tree over the bill rows in OrderCode order. Rows whose Units value is a
            // HeadData ID become header nodes at level GetHeadIdx+1, and every other row becomes a
            // leaf under the last header seen. ht maps each level to the most recent header at
            // that level, with the root at 0. Every node is flagged bUpdate.
            Data.Rules.BillStructNode root = new Data.Rules.BillStructNode(null);
            root.bUpdate = true;

            Hashtable ht = new Hashtable();
            ht.Add(0, root);

            Data.Rules.BillStructNode pNode = root;
            // Select with an empty filter returns current rows only, sorted by OrderCode, so the
            // tree follows display order rather than insertion order.
            DataRow[] rows = dt.Select("", OrderCode_FIELD);//首级清单序号为空.//
            foreach (DataRow row in rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;

                string code;
                code = row[Units_FIELD].ToString();//当前序号//

                Data.Rules.BillStructNode bill2 = new Data.Rules.BillStructNode(row);
                bill2.bUpdate = true;
                // GetHeadIdx returns -1 for non-header values, so tlvl is 0 exactly for leaf rows.
                // For example, with HeadIDs "1" to "4", Units "2" gives tlvl 2, while an empty or
                // other text gives 0.
                int tlvl = GetHeadIdx(code) + 1;
                if (tlvl != 0)
                {
                    Data.Rules.BillStructNode node = FindParentNode(tlvl, ht);
                    if (node != null)
                    {
                        node.AddSubNode(bill2);

                        pNode = bill2;

                        // After a header is placed, deeper levels are reset to null so that a
                        // later deeper header attaches here and not to a node from an earlier
                        // branch. For example, headers at levels 1, 2 and 3 followed by a new
                        // level 2 header clear level 3, so the next level 3 header hangs under the
                        // new level 2.
                        ht[tlvl] = bill2;

                        int i = tlvl + 1;
                        while (i < ht.Count)
                        {
                            ht[i] = null;
                            i++;
                        }
                    }
                }
                else
                {
                    //清单//
                    if (pNode != null)
                    {
                        // A leaf attaches to pNode, which is the most recent header, or to the
                        // root when no header has appeared yet.
                        pNode.AddSubNode(bill2);
                    }
                }
            }

            ht.Clear();

            return root;
        }

        private void PruneNodes(Data.Rules.BillStructNode node)
        {
            // Walks the children backwards. Each child not flagged bUpdate has Clear called on it
            // and is not descended into; flagged children are visited recursively.
            for (int n = node.Count - 1; n >= 0; n--)
            {
                if (!node[n].bUpdate)
                {
                    node[n].Clear();
                }
                else
                    PruneNodes(node[n]);
            }
        }


        private Bid.Common.Data.Rules.BillStructNode BuildStructTreeForRow(DataTable bt, DataRow pRow)
        {
            // Builds the same level tree as BuildStructTree but flags bUpdate only on three
            // things: the root, pRow's node, and the headers open when pRow is reached. PruneNodes
            // then calls Clear on every unflagged child below the flagged path. The single-row
            // UpdateHeaderSum overload uses this tree.
            Bid.Common.Data.Rules.BillStructNode root = new Bid.Common.Data.Rules.BillStructNode(null);
            Hashtable tp = new Hashtable();
            tp.Add(0, root);

            Bid.Common.Data.Rules.BillStructNode pNode = root;
            DataRow[] rows = bt.Select("", OrderCode_FIELD);//首级清单序号为空.//
            foreach (DataRow r in rows)
            {
                if (r.RowState == DataRowState.Deleted)
                    continue;

                string BillCode;
                Bid.Common.Data.Rules.BillStructNode node;

                BillCode = r[Units_FIELD].ToString();//当前序号//

                node = new Bid.Common.Data.Rules.BillStructNode(r);

                int tlvl = GetHeadIdx(BillCode) + 1;
                if (tlvl != 0)
                {
                    Bid.Common.Data.Rules.BillStructNode parentNode = FindParentNode(tlvl, tp);
                    if (parentNode != null)
                    {
                        parentNode.AddSubNode(node);

                        pNode = node;

                        tp[tlvl] = node;

                        int i = tlvl + 1;
                        while (i < tp.Count)
                        {
                            tp[i] = null;
                            i++;
                        }
                    }
                }
                else
                {
                    //清单//
                    if (pNode != null)
                    {
                        pNode.AddSubNode(node);
                    }

                    // Flags are set only when pRow is a leaf row. When pRow is itself a header
                    // row, only the root ends up flagged.
                    if (r == pRow)
                    {
                        node.bUpdate = true;
                        // tp holds the current header at each level, so indexes 0 to 4 cover the
                        // root plus four header levels, matching the four HeadData rows
                        // InitNewBill creates. Levels never set read as null and are skipped.
                        for (int i = 0; i < 5; i++)
                        {
                            Data.Rules.BillStructNode pn = (Data.Rules.BillStructNode)tp[i];
                            if (pn != null)
                                pn.bUpdate = true;
                        }

                    }
                }
            }
            tp.Clear();
            // The root is flagged after the loop so that pruning always starts from a flagged
            // node.
            root.bUpdate = true;
            PruneNodes(root);
            return root;
        }

        public void UpdateHeaderSum(DataTable bt)
        {
            // Rebuilds the tree over the whole table, runs UpdateSum on it and disposes it.
            // FullReCalc and the bUpdateBillTable setter use this for full refreshes.
            Bid.Common.Data.Rules.BillStructNode root = BuildStructTree(bt);
            root.UpdateSum();
            root.Dispose();
        }

        public virtual void UpdateHeaderSum(DataTable bt, DataRow dr)
        {
            // This overload is virtual so that a derived set can replace the single-row refresh
            // called by both BillTable rules.
            Bid.Common.Data.Rules.BillStructNode root = BuildStructTreeForRow(bt, dr);
            root.UpdateSum();
            root.Dispose();
        }

        //级别列改变时更新链表.
        private void BillTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Rule six reacts only to the Units and BillName columns, and only while
            // m_bBillChanging is true. During ColumnChanging the row still holds its old value, so
            // the handler writes the proposed value itself before running the refreshes that read
            // it.
            if (!m_bBillChanging)
                return;

            if (e.Column.ColumnName == Units_FIELD)
            {
                DataRow nr = e.Row;
                string oldV = e.Row[Units_FIELD].ToString();
                string newV = e.ProposedValue.ToString();
                // Rows that belong to no page are ignored, because numbering and PageSum are
                // computed per page.
                DataRow pRow = e.Row.GetParentRow(PageBill_Relation);
                if (pRow == null)
                    return;

                // Three cases trigger work: idxChanged compares header levels, while nodeAdded and
                // nodeRemoved compare emptiness. With HeadIDs "1" to "4": "1" to "2" changes the
                // level, "" to "m" adds a node, "m" to "" removes one, and "m" to "n" does
                // nothing.
                bool idxChanged = (GetHeadIdx(oldV) != GetHeadIdx(newV));
                bool nodeAdded = (oldV == "" && newV != "");
                bool nodeRemoved = (oldV != "" && newV == "");

                if (idxChanged || nodeAdded || nodeRemoved)
                {
                    // The handler detaches itself because the assignment below raises
                    // ColumnChanging again for this same column.
                    nr.Table.ColumnChanging -= new DataColumnChangeEventHandler(BillTable_ColumnChanging);
                    try
                    {
                        // Writing newV now means that UpdateHeaderSum and UpdateBillIdx see the
                        // new level instead of the old one.
                        e.Row[Units_FIELD] = newV;
                        if (m_bUpdateHeadSum)
                        {
                            UpdateHeaderSum(nr.Table, nr);
                        }

                        UpdateBillIdx(pRow);

                        //级别变化
                        if (BillInfoChanged != null && idxChanged != false)
                        {
                            // A level change wins over add or remove. Going from "" to "2" is both
                            // an add and a level change, so it reports BillInfoChanged with true
                            // and -1 rather than calling BillInfoAddNode.
                            BillInfoChanged(this, true, -1, "");
                        }
                        else if (nodeAdded && BillInfoAddNode != null)
                        {
                            // The add and remove callbacks receive the row's BillId; the add
                            // callback also receives the current BillName.
                            BillInfoAddNode(this, (int)nr["BillId"], nr["BillName"].ToString());
                        }
                        else if (nodeRemoved && BillInfoRemoveNode != null)
                        {
                            BillInfoRemoveNode(this, (int)nr["BillId"]);
                        }
                    }
                    finally
                    {
                        nr.Table.ColumnChanging += new DataColumnChangeEventHandler(BillTable_ColumnChanging);
                    }
                }
            }

            //项目名称变化
            if (e.Column.ColumnName == "BillName")
            {
                // Only a real rename is handled, and the new name is written immediately for the
                // same reason as in the Units branch.
                DataRow nr = e.Row;
                string oldV = e.Row["BillName"].ToString();
                string newV = e.ProposedValue.ToString();
                if (oldV != newV)
                {
                    nr.Table.ColumnChanging -= new DataColumnChangeEventHandler(BillTable_ColumnChanging);
                    try
                    {
                        e.Row["BillName"] = newV;

                        // code is the trimmed Units value. It decides both the marker check and
                        // whether a callback fires.
                        string code = nr[Units_FIELD].ToString().Trim();
                        if (IsDistributed)
                        {
                            // In distributed mode, BillOriginName follows every rename. If the row
                            // carries the HNTMB_ATTRIB marker, its page's PagePartName takes the
                            // new name as well.
                            e.Row[BillOriginName_FIELD] = newV;
                            if (code == HNTMB_ATTRIB)
                            {
                                DataRow pRow = nr.GetParentRow(PageBill_Relation);
                                if (pRow != null)
                                {
                                    pRow[PagePartName_FIELD] = newV;
                                }
                            }
                        }

                        // Rows with an empty Units value are renamed without a callback. All other
                        // rows report BillInfoChanged with false, their BillId and the new name.
                        if (BillInfoChanged != null && code != "")
                        {
                            BillInfoChanged(this, false, (int)nr["BillId"], nr["BillName"].ToString());
                        }
                    }
                    finally
                    {
                        nr.Table.ColumnChanging += new DataColumnChangeEventHandler(BillTable_ColumnChanging);
                    }
                }
            }
        }

        public bool bUpdateHeadSum
        {
            // Turning this off skips both the header tree pass and the PageSum updates in the
            // rules. Turning it back on recalculates nothing by itself.
            get
            {
                return m_bUpdateHeadSum;
            }
            set
            {
                m_bUpdateHeadSum = value;
            }
        }

        private bool IsBidRowMatch(bool b, object o)
        {
            // b selects pages by their bBidAdd flag. True matches pages where the flag is null or
            // false; false matches pages where it is true.
            if (b)
            {
                //招标
                if (o == System.DBNull.Value || ((bool)o != true))
                    return true;
            }
            else
            {
                //清标
                if (o != System.DBNull.Value && ((bool)o == true))
                    return true;
            }

            return false;
        }

        private double SumPageTotals(bool b)
        {
            // Adds up PageSum over the matching pages, using the values UpdateBillIdx last wrote.
            double s = 0;
            foreach (DataRow r in PageTable.Rows)
            {
                if (IsBidRowMatch(b, r["bBidAdd"]))
                {
                    s += (double)r[PageSum_FIELD];
                }
            }
            return s;
        }

        /// <summary>
        /// 招标人增加部分合计
        /// </summary>
        public double BillZbrSum
        {
            get
            {
                // BillZbrSum totals the pages not flagged bBidAdd and BillBidSum totals the
                // flagged ones. Every page falls into exactly one of the two.
                return SumPageTotals(true);
            }
        }

        /// <summary>
        /// 以标代招部分合计
        /// </summary>
        public double BillBidSum
        {
            get
            {
                return SumPageTotals(false);
            }
        }

        public bool bUpdateBillTable
        {
            // Typical use is to set this false, make bulk edits without the rules firing, then set
            // it true. Only the false-to-true transition does work: a full header pass when
            // m_bUpdateHeadSum is on, renumbering of every page, and one BillInfoChanged(true, -1,
            // "") call. Assigning the current value again does nothing.
            get
            {
                return m_bBillChanging;
            }
            set
            {
                if (m_bBillChanging != value)
                {
                    m_bBillChanging = value;

                    if (value)
                    {
                        //批量更新模式

                        if (m_bUpdateHeadSum)
                        {
                            UpdateHeaderSum(BillTable);
                        }
                        foreach(DataRow r in PageTable.Rows)
                        {
                            UpdateBillIdx(r);
                        }
                        if (BillInfoChanged!=null)
                        {
                            BillInfoChanged(this, true, -1, "");
                        }
                    }
                }
            }
        }

        //规则三结束//

        //规则四：清单节点变化引发清单汇总表变化//
        private void BillTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Rule four: while enabled, a committed change to a bill row refreshes the subtotals
            // along that row's branch.
            if (!m_bBillChanging)
                return;

            // As in the Units rule, rows that belong to no page are skipped.
            DataRow pRow = e.Row.GetParentRow(PageBill_Relation);
            if (pRow == null)
                return;

            if (e.Row.RowState == DataRowState.Deleted)
                return;
            // The page row stays in an edit for the whole refresh, so any change made to it is
            // committed once, by EndEdit in the finally block.
            pRow.BeginEdit();
            DataRow nr = e.Row;
            // Detaching prevents re-entry, because writes to bill rows during the refresh would
            // raise RowChanged on this table again.
            nr.Table.RowChanged -= new DataRowChangeEventHandler(BillTable_RowChanged);
            try
            {
                if (m_bUpdateHeadSum)
                {
                    UpdateHeaderSum(nr.Table, nr);
                }
            }
            finally
            {
                nr.Table.RowChanged += new DataRowChangeEventHandler(BillTable_RowChanged);
                pRow.EndEdit();
            }
        }

        //规则四：清单节点变化引发清单汇总表变化结束//

        //数据集数据动作方法//
        public void BeginUpdate()
        {
            // BeginUpdate and EndUpdate nest. Each BeginUpdate increments the counter, and ReCalc
            // runs only when EndUpdate brings it back to 0, so Begin, Begin, End, End runs ReCalc
            // once.
            this.m_BeginCount++;
        }

        public void EndUpdate()
        {
            this.m_BeginCount--;
            if (this.m_BeginCount == 0)
            {
                ReCalc();
            }
        }

        //数据集初始化//

        #region //数据集结构构造方法

        private void InitTables()
        {
            // Order matters here. PageData must exist before BillData, because InitBillData
            // relates BillData to PageTable. BillData must exist before the child tables, whose
            // relations use BillTable.BillId. ConnectRules runs last so that the handlers find
            // every table.
            InitBillDataProperty();
            InitPageData();
            InitHeadData();
            InitBillData();
            InitAmountData();
            InitCharacterData();
            InitWorkInfoData();
            InitMajorRcjInfoData();
            InitYssTable();
            InitBillDe();
            InitBillRCJ();
            InitBillRCJZB();
            InitBillFee();

            ConnectRules();
        }

        #region//表结构构造方法内部所调用的方法//

        private void InitYssTable()
        {
            /// <summary>
            /// 工程量子目表*
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            // Each Init method builds one table column by column. AutoIncrement id columns count
            // from 0 in steps of 1, the ADO.NET defaults, because no seed or step is set.
            tempTable = new DataTable(YssTable_TABLE);
            Columns = tempTable.Columns;

            tempColumn = Columns.Add(BillID_FIELD, typeof(int));
            tempColumn.Caption = "清单编号";

            tempColumn = Columns.Add(YssID_FIELd, typeof(int));
            tempColumn.Caption = "子目编号";
            tempColumn.AutoIncrement = true;

            tempColumn = Columns.Add(YssParentID_FIELd, typeof(int));
            tempColumn.Caption = "父子目编号";

            tempColumn = Columns.Add(YssRowNum_FIELD, typeof(string));
            tempColumn.Caption = "清单行号";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(YssCode_FIELD, typeof(string));
            tempColumn.Caption = "编码";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(YssName_FIELD, typeof(string));
            tempColumn.Caption = "工程量子目名称";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(YssSpecName_FIELD, typeof(string));
            tempColumn.Caption = "规格名称";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(YssUnits_FIELD, typeof(string));
            tempColumn.Caption = "单位";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(YssAmount_FIELD, typeof(Double));
            tempColumn.Caption = "工程量";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(YssPrice_FIELD, typeof(double));
            tempColumn.Caption = "综合单价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(YssTotal_FIELD, typeof(double));
            tempColumn.Caption = "合价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(YssAttrib_FIELD, typeof(short));
            tempColumn.Caption = "属性特征字";
            tempColumn.DefaultValue = 0;

            // The table joins the set before its relation is created, because both columns of a
            // relation must belong to tables in the same DataSet.
            Tables.Add(tempTable);

            //工程量子目表与清单主表关联//
            DataColumn parCol = BillTable.Columns[BillID_FIELD];
            DataColumn cldCol = YssTable.Columns[BillID_FIELD];


            // Adding a relation by name and two columns also creates a unique constraint on
            // BillTable.BillId and a foreign key on the child column. A child row must then name
            // an existing bill, and deleting a bill cascades to its children. Nested makes
            // WriteXml place child rows inside their bill element.
            DataRelation dr = Relations.Add(BillYss_Relation, parCol, cldCol);
            dr.Nested = true;
        }

        public DataTable YssTable
        {
            get
            {
                // Every table accessor looks its table up by name on each call and returns null
                // when no table of that name is in the set.
                return Tables[YssTable_TABLE];
            }
        }

        private void InitBillDe()
        {
            /// <summary>
            /// 定额表
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            tempTable = new DataTable(BillDE_TABLE);
            Columns = tempTable.Columns;

            tempColumn = Columns.Add(BillID_FIELD, typeof(int));
            tempColumn.Caption = "清单编号";

            tempColumn = Columns.Add(BillDEID_FIELD, typeof(int));
            tempColumn.Caption = "定额行号";
            // BillDeID is AutoIncrement, yet DeepCopyBillData writes the source BillDeID into
            // copies explicitly.
            tempColumn.AutoIncrement = true;

            tempColumn = Columns.Add(BillDECode_FIELD, typeof(string));
            tempColumn.Caption = "编码";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillDEName_FIELD, typeof(string));
            tempColumn.Caption = "名称";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillDEUnit_FIELD, typeof(string));
            tempColumn.Caption = "单位";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillDEAmount_FIELD, typeof(double));
            tempColumn.Caption = "定额含量";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillDEPrice_FIELD, typeof(double));
            tempColumn.Caption = "定额单价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillDETotal_FIELD, typeof(double));
            tempColumn.Caption = "定额合价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillDERGF_FIELD, typeof(double));
            tempColumn.Caption = "定额人工费";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillDECLF_FIELD, typeof(double));
            tempColumn.Caption = "定额材料费";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillDEJXF_FIELD, typeof(double));
            tempColumn.Caption = "定额机械费";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillDEGLF_FIELD, typeof(double));
            tempColumn.Caption = "定额管理费";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillDELR_FIELD, typeof(double));
            tempColumn.Caption = "定额利润";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillDEFXF_FIELD, typeof(double));
            tempColumn.Caption = "其他费用";
            tempColumn.DefaultValue = 0;

            Tables.Add(tempTable);

            //回主表
            DataColumn parCol = this.BillTable.Columns[BillID_FIELD];
            DataColumn cldCol = this.BillDe.Columns[BillID_FIELD];

            DataRelation dr = Relations.Add(BillDE_Relation, parCol, cldCol);
            dr.Nested = true;


        }

        public DataTable BillDe
        {
            get
            {
                return Tables[BillDE_TABLE];
            }
        }


        private void InitBillRCJ()
        {
            /// <summary>
            /// 清单工料机表
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            tempTable = new DataTable(BillRCJ_TABLE);
            Columns = tempTable.Columns;

            tempColumn = Columns.Add(BillID_FIELD, typeof(int));
            tempColumn.Caption = "清单编号";

            tempColumn = Columns.Add(BillRCJID_FIELd, typeof(int));
            tempColumn.Caption = "工料机行号";
            tempColumn.AutoIncrement = true;

            tempColumn = Columns.Add(BillRCJCode_FIELD, typeof(string));
            tempColumn.Caption = "编码";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJName_FIELD, typeof(string));
            tempColumn.Caption = "名称";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJSpecName_FIELD, typeof(string));
            tempColumn.Caption = "规格名称";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJUnits_FIELD, typeof(string));
            tempColumn.Caption = "单位";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJAmount_FIELD, typeof(double));
            tempColumn.Caption = "工料机含量";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillRCJPrice_FIELD, typeof(double));
            tempColumn.Caption = "工料机单价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillRCJZbrPrice_FIELD, typeof(double));
            tempColumn.Caption = "工料机单价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillRCJZbrAmount_FIELD, typeof(double));
            tempColumn.Caption = "招标人含量";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillRCJFBType_FIELD, typeof(string));
            tempColumn.Caption = "发包类型";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJFBPerson_FIELD, typeof(string));
            tempColumn.Caption = "发包人";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJSHAddr_FIELD, typeof(string));
            tempColumn.Caption = "送货地点";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJSHMode_FIELD, typeof(string));
            tempColumn.Caption = "送货方式";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJTotal_FIELD, typeof(double));
            tempColumn.Caption = "工料机合价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillRCJAttrib_FIELD, typeof(string));
            tempColumn.Caption = "属性位";
            tempColumn.DefaultValue = "";

            // Two boolean flags, BillRCJbMajor and bZC, both default to false. GetBillFxTotal
            // filters on BillRCJbMajor only.
            tempColumn = Columns.Add(BillRCJbMajor_FIELD, typeof(bool));
            tempColumn.Caption = "是否是主材";
            tempColumn.DefaultValue = false;

            tempColumn = Columns.Add(bZbrAdd_FIELD, typeof(bool));
            tempColumn.Caption = "招标人增加";
            tempColumn.DefaultValue = false;

            tempColumn = Columns.Add(bFixedPrice_FIELD, typeof(bool));
            tempColumn.Caption = "启用定额级的材料定价";
            tempColumn.DefaultValue = false;

            tempColumn = Columns.Add(BillRCJbZC_FIELD, typeof(bool));
            tempColumn.Caption = "主材";
            tempColumn.DefaultValue = false;

            tempColumn = Columns.Add(BillRCJBasicListID_FIELD, typeof(string));
            tempColumn.Caption = "基础清单编号";
            tempColumn.DefaultValue = "";

            Tables.Add(tempTable);

            //主表到工料机表的关联
            DataColumn parCol = this.BillTable.Columns[BillID_FIELD];
            DataColumn cldCol = this.BillRCJ.Columns[BillID_FIELD];

            DataRelation dr = Relations.Add(BillRCJ_Relation, parCol, cldCol);
            dr.Nested = true;
        }

        public DataTable BillRCJ
        {
            get
            {
                return Tables[BillRCJ_TABLE];
            }
        }

        private void InitBillRCJZB()
        {
            /// <summary>
            /// 招标人清单工料机表
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            // BillRCJZB reuses the BillRCJ column-name constants with a smaller set of columns.
            // DeepCopyBillData copies each of the two tables with its own field list.
            tempTable = new DataTable(BillRCJZB_TABLE);
            Columns = tempTable.Columns;

            tempColumn = Columns.Add(BillID_FIELD, typeof(int));
            tempColumn.Caption = "清单编号";

            tempColumn = Columns.Add(BillRCJID_FIELd, typeof(int));
            tempColumn.Caption = "工料机行号";
            tempColumn.AutoIncrement = true;

            tempColumn = Columns.Add(BillRCJCode_FIELD, typeof(string));
            tempColumn.Caption = "编码";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJName_FIELD, typeof(string));
            tempColumn.Caption = "名称";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJSpecName_FIELD, typeof(string));
            tempColumn.Caption = "规格名称";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJUnits_FIELD, typeof(string));
            tempColumn.Caption = "单位";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJAmount_FIELD, typeof(double));
            tempColumn.Caption = "工料机含量";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillRCJAttrib_FIELD, typeof(string));
            tempColumn.Caption = "属性位";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJPrice_FIELD, typeof(double));
            tempColumn.Caption = "工料机单价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillRCJTotal_FIELD, typeof(double));
            tempColumn.Caption = "工料机合价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillRCJBasicListID_FIELD, typeof(string));
            tempColumn.Caption = "基础清单编号";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillRCJBasicListFXID_FIELD, typeof(string));
            tempColumn.Caption = "基础清单编号";
            tempColumn.DefaultValue = "";

            Tables.Add(tempTable);

            //主表到招标人工料机表的关联
            DataColumn parCol = this.BillTable.Columns[BillID_FIELD];
            DataColumn cldCol = this.BillRCJZB.Columns[BillID_FIELD];

            DataRelation dr = Relations.Add(BillRCJZB_Relation, parCol, cldCol);
            dr.Nested = true;
        }



        public DataTable BillRCJZB
        {
            get
            {
                return Tables[BillRCJZB_TABLE];
            }
        }

        private void InitBillFee()
        {
            /// <summary>
            /// 费用行表*
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;



            tempTable = new DataTable(BillFee_TABLE);
            Columns = tempTable.Columns;

            tempColumn = Columns.Add(BillID_FIELD, typeof(int));
            tempColumn.Caption = "清单编号";

            tempColumn = Columns.Add(BillFeeID_FIELd, typeof(int));
            tempColumn.Caption = "费用行号";
            tempColumn.AutoIncrement = true;

            tempColumn = Columns.Add(BillFeeCode_FIELD, typeof(string));
            tempColumn.Caption = "编码";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillFeeName_FIELD, typeof(string));
            tempColumn.Caption = "名称";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillFeeFormula_FIELD, typeof(string));
            tempColumn.Caption = "公式";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(BillFeePrice_FIELD, typeof(Double));
            tempColumn.Caption = "取值";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillFeeAttrib_FIELD, typeof(short));
            tempColumn.Caption = "属性特征字";
            tempColumn.DefaultValue = 0;

            Tables.Add(tempTable);

            //回主表
            DataColumn parCol = this.BillTable.Columns[BillID_FIELD];
            DataColumn cldCol = this.BillFee.Columns[BillID_FIELD];

            DataRelation dr = Relations.Add(BillFee_Relation, parCol, cldCol);
            dr.Nested = true;


        }

        public DataTable BillFee
        {
            get
            {
                return Tables[BillFee_TABLE];
            }
        }


        private void InitBillDataProperty()
        {
            /// <summary>
            /// 清单文件属性表
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            // The property table is used as a single row, row 0, read by FileVersion, PageSize,
            // BillCode, BillMemo, IsDistributed and BillFileName. The constructor adds that row,
            // and each setter re-adds it when missing.
            tempTable = new DataTable(BillDataProperty_TABLE);
            Columns = tempTable.Columns;

            tempColumn = Columns.Add(BillFileName_FIELD, typeof(string));
            tempColumn.Caption = "文件名称";

            tempColumn = Columns.Add(BillCode_FIELD, typeof(string));
            tempColumn.Caption = "编号";

            // PageSize has no default, so the PageSize getter's int cast fails until a value is
            // set. The constructor sets cst_PageSize right after adding the row.
            tempColumn = Columns.Add(PageSize_FIELD, typeof(int));
            tempColumn.Caption = "页大小";

            tempColumn = Columns.Add(IsDistributed_FIELD, typeof(bool));
            tempColumn.Caption = "分布标志";
            tempColumn.DefaultValue = false;

            // The default of 2 makes every newly created property row report version 2 through
            // FileVersion.
            tempColumn = Columns.Add(BillFileVersion_FIELD, typeof(int));
            tempColumn.Caption = "文件格版本";
            tempColumn.DefaultValue = 2;

            tempColumn = Columns.Add(BillMemo_FIELD, typeof(string));
            tempColumn.Caption = "备注";
            tempColumn.DefaultValue = "";

            Tables.Add(tempTable);
        }

        #endregion

        private void InitPageData()
        {
            /// <summary>
            /// 页数据表
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            tempTable = new DataTable(PageData_TABLE);
            Columns = tempTable.Columns;

            // PageId is AutoIncrement, so NewPage can read the id of a row it has just created.
            tempColumn = Columns.Add(PageID_FIELD, typeof(int));
            tempColumn.AutoIncrement = true;
            tempColumn.Caption = "页编号";

            tempColumn = Columns.Add(PageCode_FIELD, typeof(string));
            tempColumn.Caption = "编码";
            tempColumn.DefaultValue = "";

            // PageSum starts at 0 and is overwritten by UpdateBillIdx whenever m_bUpdateHeadSum is
            // on.
            tempColumn = Columns.Add(PageSum_FIELD, typeof(double));
            tempColumn.Caption = "页小计";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(PageHeader_FIELD, typeof(string));
            tempColumn.Caption = "页首";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(PageFooter_FIELD, typeof(string));
            tempColumn.Caption = "页尾";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(PageBillName_FIELD, typeof(string));
            tempColumn.Caption = "项目名称";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(PageBillCode_FIELD, typeof(string));
            tempColumn.Caption = "单位工程编号";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(PagePartName_FIELD, typeof(string));
            tempColumn.Caption = "分部工程名称";
            tempColumn.DefaultValue = "";

            // bBidAdd splits pages between BillZbrSum and BillBidSum, and GetPartBidSum counts
            // only pages where it is true.
            tempColumn = Columns.Add(bBidAdd_FIELD, typeof(bool));
            //不输出到其它账表
            tempColumn.Caption = "已被竞标人增加";
            tempColumn.DefaultValue = false;

            Tables.Add(tempTable);
        }


        private void InitBillData()
        {
            /// <summary>
            /// 清单数据表*
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            tempTable = new DataTable(BillData_TABLE);
            Columns = tempTable.Columns;
            // BillId is AutoIncrement and is the parent key of every per-bill relation.
            tempColumn = Columns.Add(BillID_FIELD, typeof(int));
            tempColumn.Caption = "清单编号";
            tempColumn.AutoIncrement = true;

            tempColumn = Columns.Add(PageID_FIELD, typeof(int));
            tempColumn.Caption = "页编号";

            tempColumn = Columns.Add(BillOriginID_FIELD, typeof(int));
            tempColumn.Caption = "原清单编号";
            tempColumn.DefaultValue = -1;

            tempColumn = Columns.Add(Idx_FIELD, typeof(string));
            tempColumn.Caption = "序号";

            tempColumn = Columns.Add(BillIdx_FIELD, typeof(int));
            tempColumn.Caption = "自重排序号";
            tempColumn.DefaultValue = -1;

            // OrderCode defaults to cst_MaxOrderCode, so a new row sorts to the end of its page
            // until it is given a position.
            tempColumn = Columns.Add(OrderCode_FIELD, typeof(int));
            tempColumn.Caption = "排序码";
            tempColumn.DefaultValue = cst_MaxOrderCode;

            tempColumn = Columns.Add(Code_FIELD, typeof(string));
            tempColumn.Caption = "编码";

            tempColumn = Columns.Add(OriginCode_FIELD, typeof(string));
            tempColumn.Caption = "原编码";

            tempColumn = Columns.Add(BillName_FIELD, typeof(string));
            tempColumn.Caption = "名称";

            tempColumn = Columns.Add(BillOriginName_FIELD, typeof(string));
            tempColumn.Caption = "原名称";

            tempColumn = Columns.Add(BillDescription_FIELD, typeof(string));
            tempColumn.Caption = "描述";

            tempColumn = Columns.Add(BillCharacter_FIELD, typeof(string));
            tempColumn.Caption = "项目特征";

            tempColumn = Columns.Add(Units_FIELD, typeof(string));
            tempColumn.Caption = "单位";

            tempColumn = Columns.Add(Amount_FIELD, typeof(double));
            tempColumn.Caption = "投标清单工程量";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(ZbrAmount_FIELD, typeof(double));
            tempColumn.Caption = "工程量";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(BillWorkInfo_FIELD, typeof(string));
            tempColumn.Caption = "工作内容";

            tempColumn = Columns.Add(Price_FIELD, typeof(double));
            tempColumn.Caption = "不含税综合单价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(MMatPrice_FIELD, typeof(double));
            tempColumn.Caption = "定额主材单价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(MMatAmount_FIELD, typeof(double));
            tempColumn.Caption = "定额主材数量";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(RGF_FIELD, typeof(double));
            tempColumn.Caption = "人工费";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(CLF_FIELD, typeof(double));
            tempColumn.Caption = "材料费";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(JXF_FIELD, typeof(double));
            tempColumn.Caption = "机械费";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(GLF_FIELD, typeof(double));
            tempColumn.Caption = "管理费";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(LR_FIELD, typeof(double));
            tempColumn.Caption = "利润";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(SJ_FIELD, typeof(double));
            tempColumn.Caption = "税金";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(UFPrice_FIELD, typeof(double));
            tempColumn.Caption = "不平衡报价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(MarkUp_FIELD, typeof(double));
            tempColumn.Caption = "报价(不含税)";
            tempColumn.DefaultValue = 0;

            // Unlike most neighbouring number columns, Total has no default, so a new row's Total
            // stays null until something sets it.
            tempColumn = Columns.Add(Total_FIELD, typeof(double));
            tempColumn.Caption = "合价";

            tempColumn = Columns.Add(MajorRCJ_FIELD, typeof(string));
            tempColumn.Caption = "主材";

            tempColumn = Columns.Add(OriginMajorRCJ_FIELD, typeof(string));
            tempColumn.Caption = "原主材";

            tempColumn = Columns.Add(Rules_FIELD, typeof(string));
            tempColumn.Caption = "规则";

            tempColumn = Columns.Add(bFx_FIELD, typeof(bool));
            tempColumn.Caption = "操作员分析";
            tempColumn.DefaultValue = false;

            // bNeedFx defaults to true. ConvertbNeedFx fills nulls in older data from bFx, and
            // DeepCopyBillData forces it to true on copies.
            tempColumn = Columns.Add(bNeedFx_FIELD, typeof(bool));
            tempColumn.Caption = "需要分析";
            tempColumn.DefaultValue = true;

            tempColumn = Columns.Add(BillAttrib_FIELD, typeof(string));
            tempColumn.Caption = "属性特征字";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(bFixedPrice_FIELD, typeof(bool));
            tempColumn.Caption = "启用定额级的材料定价";
            tempColumn.DefaultValue = false;

            tempColumn = Columns.Add(BudgetNodeID_FIELD, typeof(string));
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(FBType_FIELD, typeof(string));
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(FBPerson_FIELD, typeof(string));
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(IdxCode_FIELD, typeof(string));
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(FullBillName_FIELD, typeof(string));
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(PrintFx_FIELD, typeof(bool));
            tempColumn.DefaultValue = false;

            tempColumn = Columns.Add(SelPrint_FIELD, typeof(bool));
            tempColumn.DefaultValue = false;

            tempColumn = Columns.Add(SGMethod_FIELD, typeof(string));
            tempColumn.Caption = "施工办法";

            tempColumn = Columns.Add(PersonPrice_FIELD, typeof(Double));
            tempColumn.Caption = "人工单价";

            tempColumn = Columns.Add(GLFRate_FIELD, typeof(Double));
            tempColumn.Caption = "管理费";

            tempColumn = Columns.Add(LRRate_FIELD, typeof(Double));
            tempColumn.Caption = "利润";

            Tables.Add(tempTable);
            // The default view sorts by OrderCode, the same order the tree builders get from
            // Select.
            tempTable.DefaultView.Sort = OrderCode_FIELD;

            //父表为PageID
            DataColumn parCol = PageTable.Columns[PageID_FIELD];
            DataColumn cldCol = BillTable.Columns[PageID_FIELD];

            DataRelation dr = Relations.Add(PageBill_Relation, parCol, cldCol);
            // This relation makes PageData the parent of bill rows. UpdateBillIdx and both bill
            // rules follow it to find a page's rows or a row's page. With Nested set, bill rows
            // are written inside their page element.
            dr.Nested = true;
        }

        private void InitAmountData()
        {
            /// <summary>
            /// 工程量数据表*
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            tempTable = new DataTable(AmountData_TABLE);
            Columns = tempTable.Columns;

            tempColumn = Columns.Add(AmountID_FIELD, typeof(int));
            tempColumn.Caption = "工程量编号";
            tempColumn.AutoIncrement = true;

            tempColumn = Columns.Add(BillID_FIELD, typeof(int));
            tempColumn.Caption = "清单编号";

            tempColumn = Columns.Add(PicCode_FIELD, typeof(string));
            tempColumn.Caption = "工程量图标编码";

            // Factor, Length, Width and Height are text columns because rule three splices their
            // values into a formula string, where "pi" is replaced by its value.
            tempColumn = Columns.Add(Factor_FIELD, typeof(string));
            tempColumn.Caption = "系数";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(Length_FIELD, typeof(string));
            tempColumn.Caption = "长";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(Width_FIELD, typeof(string));
            tempColumn.Caption = "宽/直径";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(Height_FIELD, typeof(string));
            tempColumn.Caption = "高/厚度";
            tempColumn.DefaultValue = "";

            tempColumn = Columns.Add(Negative_FIELD, typeof(bool));
            tempColumn.Caption = "是否扣减";
            tempColumn.DefaultValue = false;

            // AmountSum has no default. Rule three writes it and counts a null as 0 when summing a
            // bill's amounts.
            tempColumn = Columns.Add(AmountSum_FIELD, typeof(double));
            tempColumn.Caption = "合计";

            Tables.Add(tempTable);

            //与清单工程量关联
            DataColumn parCol = (BillTable.Columns[BillID_FIELD]);
            DataColumn cldCol = AmountTable.Columns[BillID_FIELD];

            DataRelation dr = Relations.Add(BillAmount_Relation, parCol, cldCol);
            dr.Nested = true;
        }

        private void InitCharacterData()
        {
            /// <summary>
            /// 项目特征数据表*
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            tempTable = new DataTable(CharacterData_TABLE);
            Columns = tempTable.Columns;

            tempColumn = Columns.Add(CharacterId_FIELD, typeof(int));
            tempColumn.Caption = "特征编号";
            tempColumn.AutoIncrement = true;

            tempColumn = Columns.Add(BillID_FIELD, typeof(int));
            tempColumn.Caption = "清单编号";

            // Name and value pairs from this table feed GetBillDescription, which formats each
            // pair through JoinDescription.
            tempColumn = Columns.Add(CharacterName_FIELD, typeof(string));
            tempColumn.Caption = "特征名称";

            tempColumn = Columns.Add(CharacterValue_FIELD, typeof(string));
            tempColumn.Caption = "特征值";

            Tables.Add(tempTable);

            //与清单特征关联
            DataColumn parCol = BillTable.Columns[BillID_FIELD];
            DataColumn cldCol = CharacterTable.Columns[BillID_FIELD];

            DataRelation dr = Relations.Add(BillCharacter_Relation, parCol, cldCol);
            dr.Nested = true;
        }

        private void InitWorkInfoData()
        {
            /// <summary>
            /// 工作内容*
            /// </summary>

            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            tempTable = new DataTable(WorkInfo_TABLE);
            Columns = tempTable.Columns;

            tempColumn = Columns.Add(WorkInfoID_FIELD, typeof(int));
            tempColumn.Caption = "工作内容编号";
            tempColumn.AutoIncrement = true;

            tempColumn = Columns.Add(BillID_FIELD, typeof(int));
            tempColumn.Caption = "清单编号";

            // WrokContent_FIELD maps to the column named WorkContent.
            tempColumn = Columns.Add(WrokContent_FIELD, typeof(string));
            tempColumn.Caption = "工作内容";

            tempColumn = Columns.Add(WorkDescription_FIELD, typeof(string));
            tempColumn.Caption = "工作内容描述";

            Tables.Add(tempTable);

            //与清单工作内容关联
            DataColumn parCol = BillTable.Columns[BillID_FIELD];
            DataColumn cldCol = WorkInfoTable.Columns[BillID_FIELD];

            DataRelation dr = Relations.Add(BillWorkInfo_Relation, parCol, cldCol);
            dr.Nested = true;
        }

        private void InitMajorRcjInfoData()
        {
            /// <summary>
            /// 工料机*
            /// </summary>

            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            tempTable = new DataTable(MajorRCJInfo_TABLE);
            Columns = tempTable.Columns;

            tempColumn = Columns.Add(MajorRCJInfoID_FIELD, typeof(int));
            tempColumn.Caption = "工料机编号";
            tempColumn.AutoIncrement = true;

            tempColumn = Columns.Add(BillID_FIELD, typeof(int));
            tempColumn.Caption = "清单编号";

            tempColumn = Columns.Add(MajorRCJCode_FIELD, typeof(string));
            tempColumn.Caption = "工料机编码";

            tempColumn = Columns.Add(MajorRCJName_FIELD, typeof(string));
            tempColumn.Caption = "工料机规格名称";

            tempColumn = Columns.Add(MajorRCJDescription_FIELD, typeof(string));
            tempColumn.Caption = "工料机描述";

            tempColumn = Columns.Add(MajorRCJUnits_FIELD, typeof(string));
            tempColumn.Caption = "单位";

            // Price and Amount reuse the bill table's column-name constants, so the same names
            // appear in both tables.
            tempColumn = Columns.Add(Price_FIELD, typeof(double));
            tempColumn.Caption = "单价";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(Amount_FIELD, typeof(double));
            tempColumn.Caption = "数量";
            tempColumn.DefaultValue = 0;

            tempColumn = Columns.Add(MajorRCJFBType_FIELD, typeof(string));
            tempColumn.Caption = "发包类型";

            tempColumn = Columns.Add(MajorRCJFBPerson_FIELD, typeof(string));
            tempColumn.Caption = "发包人";

            tempColumn = Columns.Add(MajorRCJSHAddr_FIELD, typeof(string));
            tempColumn.Caption = "送货地点";

            tempColumn = Columns.Add(MajorRCJSHMode_FIELD, typeof(string));
            tempColumn.Caption = "送货方式";

            tempColumn = Columns.Add(bFixedPrice_FIELD, typeof(bool));
            tempColumn.Caption = "启用定额级的材料定价";
            tempColumn.DefaultValue = false;

            tempColumn = Columns.Add(bDZCL_FIELD, typeof(bool));
            tempColumn.Caption = "是否将该GLJ设为暂估材料";
            tempColumn.DefaultValue = false;

            tempColumn = Columns.Add(MajorRCJAttrib_FIELD, typeof(string));
            tempColumn.Caption = "属性位";

            tempColumn = Columns.Add(BillRCJBasicListID_FIELD, typeof(string));
            tempColumn.Caption = "基础清单编号";
            tempColumn.DefaultValue = "";

            Tables.Add(tempTable);

            //与清单主材关联
            DataColumn parCol = BillTable.Columns[BillID_FIELD];
            DataColumn cldCol = MajorRCJTable.Columns[BillID_FIELD];

            DataRelation dr = Relations.Add(BillMajorRCJ_Relation, parCol, cldCol);
            dr.Nested = true;
        }


        private void InitHeadData()
        {
            /// <summary>
            /// 页头数据表
            /// </summary>
            DataTable tempTable = null;//大小写注意//
            DataColumnCollection Columns = null;
            DataColumn tempColumn = null;

            tempTable = new DataTable(HeadData_TABLE);
            Columns = tempTable.Columns;

            // HeadID is required and unique. GetHeadIdx adds each HeadID to a Hashtable with Add,
            // which would throw on a duplicate key.
            tempColumn = Columns.Add(HeadID_FIELD, typeof(string));
            tempColumn.Caption = "页头编号";
            tempColumn.AllowDBNull = false;
            tempColumn.Unique = true;

            tempColumn = Columns.Add(HeadName_FIELD, typeof(string));
            tempColumn.Caption = "名称";
            tempColumn.AllowDBNull = false;

            tempColumn = Columns.Add(FontName_FIELD, typeof(string));
            tempColumn.Caption = "字体";
            tempColumn.DefaultValue = "宋体";

            tempColumn = Columns.Add(FontSize_FIELD, typeof(Single));
            tempColumn.DefaultValue = 9;
            tempColumn.Caption = "字体大小";

            tempColumn = Columns.Add(Bold_FIELD, typeof(bool));
            tempColumn.DefaultValue = false;
            tempColumn.Caption = "粗体";

            tempColumn = Columns.Add(Italic_FIELD, typeof(bool));
            tempColumn.Caption = "斜体";
            tempColumn.DefaultValue = false;

            tempColumn = Columns.Add(Underline_FIELD, typeof(bool));
            tempColumn.Caption = "下划线";
            tempColumn.DefaultValue = false;

            // Main clears these Color defaults before writing the schema file.
            tempColumn = Columns.Add(FontColor_FIELD, typeof(Color));
            tempColumn.Caption = "字体颜色";
            tempColumn.DefaultValue = Color.Black;

            tempColumn = Columns.Add(BackColor_FIELD, typeof(Color));
            tempColumn.Caption = "背景颜色";
            tempColumn.DefaultValue = Color.White;

            tempColumn = Columns.Add(Align_FIELD, typeof(StringAlignment));
            tempColumn.Caption = "对齐方式";
            tempColumn.DefaultValue = StringAlignment.Center;

            Tables.Add(tempTable);
        }

        #endregion


        #region//数据规则构造//

        //总的规则连接函数
        public virtual void ConnectRules()
        {
            //配置规则事件
            //规则三
            this.AmountTable.RowChanged += new DataRowChangeEventHandler(TableAmountRowChanged);
            //规则四
            this.BillTable.RowChanged += new DataRowChangeEventHandler(BillTable_RowChanged);
            //规则六
            this.BillTable.ColumnChanging += new DataColumnChangeEventHandler(BillTable_ColumnChanging);
        }

        #endregion

        //构造方法//

        ~BillData()
        {
            this.Clear();
        }

        public BillData()
        {
            // Setup order: both rule flags on, then tables and handlers, then the property row
            // with IsDistributed false and PageSize 30. No page or HeadData rows exist until
            // InitNewBill or loaded data adds them.
            m_bUpdateHeadSum = true;
            m_bBillChanging = true;

            InitTables();

            this.BillDataProperty.Rows.Add(this.BillDataProperty.NewRow());
            this.BillDataProperty.Rows[0]["IsDistributed"] = false;
            this.PageSize = cst_PageSize;

            // DataSetName becomes the root element name in written XML.
            base.DataSetName = "BillData";
        }

        //数据集初始化//

        public BillData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base constructor restores the tables from serialized data. Only the two flags
            // are set here and ConnectRules is not called, so this path attaches no rule handlers.
            m_bUpdateHeadSum = true;
            m_bBillChanging = true;
        }



        //数据只读属性定义//

        //账表头上的数据
        public DataTable PageTable
        {
            get
            {
                return Tables["PageData"];
            }
        }

        //账表数据
        public DataTable BillTable
        {
            get
            {
                return Tables[BillData_TABLE];
            }
        }

        public DataTable AmountTable
        {
            get
            {
                return Tables[AmountData_TABLE];
            }
        }

        public DataTable CharacterTable
        {
            get
            {
                return Tables[CharacterData_TABLE];
            }
        }

        public DataTable WorkInfoTable
        {
            get
            {
                return Tables[WorkInfo_TABLE];
            }
        }

        public DataTable MajorRCJTable
        {
            get
            {
                return Tables[MajorRCJInfo_TABLE];
            }
        }

        public DataTable HeadTable
        {
            get
            {
                return Tables[HeadData_TABLE];
            }
        }

        public int PageCount
        {
            get
            {
                // Integer division counts full pages only; for example, 65 bill rows with PageSize
                // 30 give 2.
                return this.BillTable.Rows.Count / this.PageSize;
            }
        }

        public DataTable BillDataProperty
        {
            get
            {
                return Tables[BillDataProperty_TABLE];
            }
        }

        public int PageSize
        {
            get
            {
                // Reads row 0 directly, so the property row must exist and PageSize must be
                // non-null.
                return (int)this.BillDataProperty.Rows[0]["PageSize"];
            }
            set
            {
                if (this.BillDataProperty.Rows.Count < 1)
                {
                    this.BillDataProperty.Rows.Add(this.BillDataProperty.NewRow());
                }

                this.BillDataProperty.Rows[0]["PageSize"] = value;

            }
        }

        public string BillCode
        {
            get
            {
                string ret = this.BillDataProperty.Rows[0]["BillCode"].ToString();
                return ret;
            }
            set
            {
                if (this.BillDataProperty.Rows.Count < 1)
                {
                    this.BillDataProperty.Rows.Add(this.BillDataProperty.NewRow());
                }

                this.BillDataProperty.Rows[0]["BillCode"] = value;
            }
        }

        public string BillMemo
        {
            get
            {
                // Any failure, such as a missing row or a null memo that cannot be cast to string,
                // returns empty text.
                try
                {
                    return (string)(BillDataProperty.Rows[0]["BillMemo"]);
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                if (this.BillDataProperty.Rows.Count < 1)
                {
                    this.BillDataProperty.Rows.Add(this.BillDataProperty.NewRow());
                }

                this.BillDataProperty.Rows[0]["BillMemo"] = value;
            }
        }

        public bool IsDistributed
        {
            get
            {
                // A failed read counts as not distributed, so numbering and the BillName rule take
                // their non-distributed paths.
                try
                {
                    return (bool)this.BillDataProperty.Rows[0]["IsDistributed"];
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                if (this.BillDataProperty.Rows.Count < 1)
                {
                    this.BillDataProperty.Rows.Add(this.BillDataProperty.NewRow());
                }
                this.BillDataProperty.Rows[0]["IsDistributed"] = value;
            }
        }

        public string BillFileName
        {
            get
            {
                return BillDataProperty.Rows[0]["BillFileName"].ToString();
            }
            set
            {
                if (this.BillDataProperty.Rows.Count < 1)
                {
                    this.BillDataProperty.Rows.Add(this.BillDataProperty.NewRow());
                }

                //有修改才做

                if (BillFileName != value)
                {
                    // Only a changed name is written. Rows matched by the filter below that hold
                    // the HNTMB_ATTRIB marker in Units take the new name as BillName, and that
                    // write runs the BillName rule.
                    BillDataProperty.Rows[0]["BillFileName"] = value;

                    DataRow[] rs = BillTable.Select("BillID is NULL ", "");
                    foreach (DataRow r in rs)
                    {
                        if (r.RowState != DataRowState.Deleted && r[Units_FIELD].ToString() == HNTMB_ATTRIB)
                        {
                            r[BillName_FIELD] = value;

                        }
                    }
                }
            }
        }

        #region//计算表单合计值//

        private static string JoinDescription(string topName, string name)
        {
            // Returns topName alone when name is empty. Otherwise it appends "--->" and then each
            // line of name prefixed by "-", so "A" with "x\ny" gives "A--->-x-y".
            string ret = topName;
            if (name != "")
            {
                ret += "--->";
                foreach (string tstr in name.Split('\n'))
                {
                    ret = ret + "-" + tstr;
                }

            }
            return ret;
        }

        public double GetPartSum(string partName, string partFooter)
        {
            // Sums PageSum over the pages of one part. A page matches when two conditions hold:
            // its PagePartName, with the fixed prefix removed, equals partName, and its PageFooter
            // without the last '/' segment equals partFooter.
            double S = 0;
            foreach (DataRow r in PageTable.Rows)
            {

                string partF = r[PageFooter_FIELD].ToString();
                string[] ss = partF.Split('/');
                partF = "";
                // Rejoining all pieces but the last keeps inner separators: "a/b/5-" gives "a/b"
                // and "3#2/5-" gives "3#2", while a footer without '/' gives empty text.
                for (int i = 0; i < ss.Length - 1; i++)
                {
                    if (partF != "")
                    {
                        partF += "/";
                    }
                    partF += ss[i];
                }

                if (partName == r["PagePartName"].ToString().Replace("分部工程：", "") && partF == partFooter)
                {
                    S += (double)r[PageSum_FIELD];
                }
            }
            return S;
        }

        public string[] GetPartNames()
        {
            // Collects distinct PagePartName values in the order pages are first seen. Comparison
            // is exact text, so the prefix stays on each name.
            ArrayList a = new ArrayList();
            string s = "";
            foreach (DataRow r in PageTable.Rows)
            {
                s = r["PagePartName"].ToString();
                if (a.IndexOf(s) == -1)
                {
                    a.Add(s);
                }
            }

            string[] ss = new string[a.Count];
            for (int i = 0; i < a.Count; i++)
            {
                ss[i] = a[i].ToString();
            }
            return ss;
        }

        public static string GetBillDescription(DataRow billrow)
        {
            // Joins characteristic entries first and work-content entries after them, separated by
            // "、". For example, a characteristic "A"/"x" and a work item "B" with no description
            // give "A--->-x、B".
            string ret = "";
            foreach (DataRow r in billrow.GetChildRows(BillCharacter_Relation))
            {
                if (ret != "")
                {
                    ret += "、";
                }
                ret += JoinDescription(r[CharacterName_FIELD].ToString(), r[CharacterValue_FIELD].ToString());
            }
            foreach (DataRow r1 in billrow.GetChildRows(BillWorkInfo_Relation))
            {
                if (ret != "")
                {
                    ret += "、";
                }
                ret += JoinDescription(r1[WrokContent_FIELD].ToString(), r1[WorkDescription_FIELD].ToString());
            }


            return ret;

        }

        public double GetPartBidSum(string partName, string partFooter)
        {
            // Like GetPartSum, but only pages flagged bBidAdd count, and the footer is matched by
            // prefix: its first partFooter.Length+1 characters must equal partFooter plus '/'.
            // Thus "3#2" matches "3#2/5-". A shorter footer makes Substring throw, which ends the
            // loop and returns the sum so far.
            double S = 0;
            try
            {
                foreach (DataRow r in PageTable.Rows)
                {
                    if (r["PagePartName"].ToString().Replace("分部工程：", "") == partName &&
                        r[PageFooter_FIELD].ToString().Substring(0, partFooter.Length + 1) == partFooter + "/")
                    {
                        if ((bool)r["bBidAdd"])
                            S += (double)r[PageSum_FIELD];
                    }
                }
            }
            catch
            {

            }
            return S;
        }

        #endregion

        public static void MoveMBJSJ(BillData srcbd, BillData dstbd)
        {
            //删除目标数据中的模板和脚手架
            foreach (DataRow r in dstbd.BillTable.Select("", ""))
            {
                // Target rows whose BillAttrib contains K or H are deleted first. Select returns a
                // separate array, so deleting rows while looping over it does not disturb the
                // iteration.
                string s = r[BillAttrib_FIELD].ToString();
                if (IsMb(s) || IsJsj(s))
                {
                    r.Delete();
                }
            }

            //将源数据中的模板和脚手架移动到dstbd中

            DataRow drm = dstbd.BillTable.NewRow();
            // A row carrying the HNTMB_ATTRIB marker and attribute K is added ahead of the moved K
            // rows, and a second one with attribute H ahead of the H rows.
            drm[BillName_FIELD] = "措施清单项目";
            drm[Units_FIELD] = HNTMB_ATTRIB;
            drm[BillAttrib_FIELD] = "K";
            dstbd.BillTable.Rows.Add(drm);

            // dr is a blank row that is never added to the source table. It serves only as the
            // empty source copied over each moved row.
            DataRow dr = srcbd.BillTable.NewRow();

            foreach (DataRow r in srcbd.BillTable.Select("", ""))
            {
                string s = r[BillAttrib_FIELD].ToString();
                if (IsMb(s))
                {
                    DataRow r2;
                    r2 = dstbd.BillTable.NewRow();
                    // r2 is added before copying so that, under the BillId foreign key, the child
                    // rows DeepCopyBillData creates refer to a bill already in the target table.
                    dstbd.BillTable.Rows.Add(r2);

                    DeepCopyBillData(r, r2);
                    // Copying onto the source row deletes that row's existing child rows first,
                    // and then the source row itself is deleted.
                    DeepCopyBillData(dr, r);
                    r.Delete();
                }

            }

            drm = dstbd.BillTable.NewRow();
            drm[BillName_FIELD] = "安全文明施工费";
            drm[Units_FIELD] = HNTMB_ATTRIB;
            drm[BillAttrib_FIELD] = "H";
            dstbd.BillTable.Rows.Add(drm);

            foreach (DataRow r in srcbd.BillTable.Select("", ""))
            {
                string s = r[BillAttrib_FIELD].ToString();
                if (IsJsj(s))
                {
                    DataRow r2;
                    r2 = dstbd.BillTable.NewRow();
                    dstbd.BillTable.Rows.Add(r2);
                    DeepCopyBillData(r, r2);
                    DeepCopyBillData(dr, r);
                    r.Delete();
                }
            }

        }


        //重新计算合计值
        public void ReCalc()
        {
            // Runs an empty BeginEdit and EndEdit on every bill row and then on every page row.
            // EndUpdate calls this when the outermost update ends.
            foreach (DataRow r in BillTable.Rows)
            {
                r.BeginEdit();
                r.EndEdit();
            }

            foreach (DataRow r in PageTable.Rows)
            {
                r.BeginEdit();
                r.EndEdit();
            }


        }

        private static XmlReader CreateSafeReader(System.IO.TextReader reader)
        {
            // Readers built here reject any DTD with an XmlException and have no resolver, so no
            // external entity or document is fetched during ReadXml.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return XmlReader.Create(reader, settings);
        }

        public void LoadFromZipString(string data)
        {
            // All rows are cleared first, so empty input leaves an empty set. Otherwise the text
            // is decompressed by Libs.do_UnZipStr and read as a DiffGram, which restores saved row
            // states and original values. EndInit runs even if reading throws.
            this.Clear();
            if (data != "")
            {

                BeginInit();
                try
                {
                    string s = Libs.do_UnZipStr(data);
                    if (s != "")
                    {
                        System.IO.StringReader sr = new System.IO.StringReader(s);
                        using (XmlReader xr = CreateSafeReader(sr))
                        {
                            ReadXml(xr, XmlReadMode.DiffGram);
                        }

                        sr.Close();
                        s = "";
                    }
                }
                finally
                {
                    EndInit();
                }
            }
        }

        public void InitNewBill(int pageSize)
        {
            // Creates four HeadData levels and one page. HeadIDs are "1" to "4", so GetHeadIdx
            // maps them to 0 to 3. Font sizes drop from 10 to 7, all bold, and the first two rows
            // get fixed names.
            this.PageSize = pageSize;

            DataRow dr = null;
            for (int i = 0; i < 4; i++)
            {
                dr = HeadTable.NewRow();

                string cur = "";
                cur = (i + 1).ToString();
                dr["HeadID"] = cur;
                int j = i + 1;
                if (1 == j)
                    dr["HeadName"] = "工程名称:";
                else if (2 == j)
                    dr["HeadName"] = "标段名称:";
                else
                    dr["HeadName"] = "第" + j.ToString() + "行:";

                dr["FontName"] = "宋体";
                dr["FontSize"] = 10 - i;
                dr["Bold"] = true;
                HeadTable.Rows.Add(dr);
            }
            // Head rows must exist before NewPage, because adding bill rows runs rule four. Its
            // first GetHeadIdx call fills the level cache from HeadTable as it stands at that
            // moment.
            NewPage();
        }

        //数据深度拷贝方法//

        public static void DeepCopyBillData(DataRow srcr, DataRow dstr)
        {
            // Copies a fixed list of bill columns from srcr to dstr, then replaces each of dstr's
            // child sets with copies of srcr's children. Unlisted columns, such as BillId, PageId,
            // OrderCode, Total, ZbrAmount, GLF, LR and SJ, keep dstr's values. The child rows are
            // created in dstr's own set, so srcr may belong to a different BillData.
            dstr[BillIdx_FIELD] = srcr[BillIdx_FIELD];
            dstr[Code_FIELD] = srcr[Code_FIELD];
            dstr[OriginCode_FIELD] = srcr[OriginCode_FIELD];
            dstr[BillName_FIELD] = srcr[BillName_FIELD];
            dstr[BillDescription_FIELD] = srcr[BillDescription_FIELD];
            dstr[Units_FIELD] = srcr[Units_FIELD];
            dstr[Amount_FIELD] = srcr[Amount_FIELD];
            dstr[Price_FIELD] = srcr[Price_FIELD];
            dstr[UFPrice_FIELD] = srcr[UFPrice_FIELD];
            dstr[MarkUp_FIELD] = srcr[MarkUp_FIELD];
            dstr[Rules_FIELD] = srcr[Rules_FIELD];
            dstr[BillCharacter_FIELD] = srcr[BillCharacter_FIELD];
            dstr[BillWorkInfo_FIELD] = srcr[BillWorkInfo_FIELD];
            dstr[MajorRCJ_FIELD] = srcr[MajorRCJ_FIELD];
            dstr[BillAttrib_FIELD] = srcr[BillAttrib_FIELD];
            dstr[MMatPrice_FIELD] = srcr[MMatPrice_FIELD];
            dstr[MMatAmount_FIELD] = srcr[MMatAmount_FIELD];
            dstr[bFixedPrice_FIELD] = srcr[bFixedPrice_FIELD];
            dstr[bFx_FIELD] = srcr[bFx_FIELD];
            dstr[BudgetNodeID_FIELD] = srcr[BudgetNodeID_FIELD];
            dstr[FBType_FIELD] = srcr[FBType_FIELD];
            dstr[FBPerson_FIELD] = srcr[FBPerson_FIELD];
            dstr[IdxCode_FIELD] = srcr[IdxCode_FIELD];
            dstr[FullBillName_FIELD] = srcr[FullBillName_FIELD];
            dstr[RGF_FIELD] = srcr[RGF_FIELD];
            dstr[CLF_FIELD] = srcr[CLF_FIELD];
            dstr[JXF_FIELD] = srcr[JXF_FIELD];
            dstr[PrintFx_FIELD] = srcr[PrintFx_FIELD];
            dstr[SelPrint_FIELD] = srcr[SelPrint_FIELD];
            dstr[SGMethod_FIELD] = srcr[SGMethod_FIELD];

            // A null bFx on the target becomes false, and bNeedFx is always set to true.
            if (dstr[bFx_FIELD] == System.DBNull.Value)
            {
                dstr[bFx_FIELD] = false;
            }

            dstr[bNeedFx_FIELD] = true;

            // Every copied child row is keyed to this BillId, so dstr must already hold one.
            int bid = (int)dstr[BillID_FIELD];

            DataSet ds = dstr.Table.DataSet;

            //工程量
            foreach (DataRow rArr in dstr.GetChildRows(BillAmount_Relation))
            {
                // dstr's existing children are deleted before copying, so repeating the copy does
                // not duplicate them.
                rArr.Delete();
            }
            // AmountSum is not copied. When rule three is connected on the target set, adding each
            // amount row recomputes its AmountSum and the bill's Amount.
            foreach (DataRow rArr in srcr.GetChildRows(BillAmount_Relation))
            {
                DataRow newRow = ds.Tables[AmountData_TABLE].NewRow();
                newRow[BillID_FIELD] = bid;
                newRow[PicCode_FIELD] = rArr[PicCode_FIELD];
                newRow[Factor_FIELD] = rArr[Factor_FIELD];
                newRow[Length_FIELD] = rArr[Length_FIELD];
                newRow[Width_FIELD] = rArr[Width_FIELD];
                newRow[Height_FIELD] = rArr[Height_FIELD];
                newRow[Negative_FIELD] = rArr[Negative_FIELD];
                ds.Tables[AmountData_TABLE].Rows.Add(newRow);
            }

            //项目特征
            foreach (DataRow charr in dstr.GetChildRows(BillCharacter_Relation))
            {
                charr.Delete();
            }
            foreach (DataRow charr in srcr.GetChildRows(BillCharacter_Relation))
            {
                DataRow newRow = ds.Tables[CharacterData_TABLE].NewRow();
                newRow[BillID_FIELD] = bid;
                newRow[CharacterName_FIELD] = charr[CharacterName_FIELD];
                newRow[CharacterValue_FIELD] = charr[CharacterValue_FIELD];
                ds.Tables[CharacterData_TABLE].Rows.Add(newRow);
            }

            //工作内容
            foreach (DataRow rArr in dstr.GetChildRows(BillWorkInfo_Relation))
            {
                rArr.Delete();
            }
            foreach (DataRow rArr in srcr.GetChildRows(BillWorkInfo_Relation))
            {
                DataRow newRow = ds.Tables[WorkInfo_TABLE].NewRow();
                newRow[BillID_FIELD] = bid;
                newRow[WrokContent_FIELD] = rArr[WrokContent_FIELD];
                newRow[WorkDescription_FIELD] = rArr[WorkDescription_FIELD];
                ds.Tables[WorkInfo_TABLE].Rows.Add(newRow);
            }

            //主要材料
            foreach (DataRow rArr in dstr.GetChildRows(BillMajorRCJ_Relation))
            {
                rArr.Delete();
            }
            foreach (DataRow rArr in srcr.GetChildRows(BillMajorRCJ_Relation))
            {
                DataRow newRow = ds.Tables[MajorRCJInfo_TABLE].NewRow();
                newRow[BillID_FIELD] = bid;
                newRow[MajorRCJAttrib_FIELD] = rArr[MajorRCJAttrib_FIELD];
                newRow[MajorRCJCode_FIELD] = rArr[MajorRCJCode_FIELD];
                newRow[MajorRCJName_FIELD] = rArr[MajorRCJName_FIELD];
                newRow[MajorRCJDescription_FIELD] = rArr[MajorRCJDescription_FIELD];
                newRow[bFixedPrice_FIELD] = rArr[bFixedPrice_FIELD];
                newRow[Price_FIELD] = rArr[Price_FIELD];
                newRow[Amount_FIELD] = rArr[Amount_FIELD];
                newRow[bDZCL_FIELD] = rArr[bDZCL_FIELD];
                newRow[MajorRCJUnits_FIELD] = rArr[MajorRCJUnits_FIELD];
                newRow[BillRCJBasicListID_FIELD] = rArr[BillRCJBasicListID_FIELD];
                ds.Tables[MajorRCJInfo_TABLE].Rows.Add(newRow);
            }

            //工料机
            foreach (DataRow rArr in dstr.GetChildRows(BillRCJ_Relation))
            {
                rArr.Delete();
            }
            foreach (DataRow rArr in srcr.GetChildRows(BillRCJ_Relation))
            {
                DataRow newRow = ds.Tables[BillRCJ_TABLE].NewRow();
                newRow[BillID_FIELD] = bid;
                newRow[BillRCJAttrib_FIELD] = rArr[BillRCJAttrib_FIELD];
                newRow[BillRCJCode_FIELD] = rArr[BillRCJCode_FIELD];
                newRow[BillRCJName_FIELD] = rArr[BillRCJName_FIELD];
                newRow[BillRCJSpecName_FIELD] = rArr[BillRCJSpecName_FIELD];
                newRow[bFixedPrice_FIELD] = rArr[bFixedPrice_FIELD];
                newRow[BillRCJZbrPrice_FIELD] = rArr[BillRCJZbrPrice_FIELD];
                newRow[BillRCJZbrAmount_FIELD] = rArr[BillRCJZbrAmount_FIELD];
                newRow[BillRCJFBType_FIELD] = rArr[BillRCJFBType_FIELD];
                newRow[BillRCJFBPerson_FIELD] = rArr[BillRCJFBPerson_FIELD];
                newRow[BillRCJSHAddr_FIELD] = rArr[BillRCJSHAddr_FIELD];
                newRow[BillRCJSHMode_FIELD] = rArr[BillRCJSHMode_FIELD];
                newRow[bZbrAdd_FIELD] = rArr[bZbrAdd_FIELD];
                newRow[BillRCJUnits_FIELD] = rArr[BillRCJUnits_FIELD];
                newRow[BillRCJbZC_FIELD] = rArr[BillRCJbZC_FIELD];
                newRow[BillRCJbMajor_FIELD] = rArr[BillRCJbMajor_FIELD];
                newRow[BillRCJBasicListID_FIELD] = rArr[BillRCJBasicListID_FIELD];
                ds.Tables[BillRCJ_TABLE].Rows.Add(newRow);
            }

            //定额
            foreach (DataRow rArr in dstr.GetChildRows(BillDE_Relation))
            {
                rArr.Delete();
            }
            foreach (DataRow rArr in srcr.GetChildRows(BillDE_Relation))
            {
                DataRow newRow = ds.Tables[BillDE_TABLE].NewRow();
                newRow[BillID_FIELD] = bid;
                // BillDeID is copied too, unlike the other child tables, whose ids come from
                // AutoIncrement.
                newRow[BillDEID_FIELD] = rArr[BillDEID_FIELD];
                newRow[BillDECode_FIELD] = rArr[BillDECode_FIELD];
                newRow[BillDEName_FIELD] = rArr[BillDEName_FIELD];
                newRow[BillDEUnit_FIELD] = rArr[BillDEUnit_FIELD];
                newRow[BillDEAmount_FIELD] = rArr[BillDEAmount_FIELD];
                newRow[BillDEPrice_FIELD] = rArr[BillDEPrice_FIELD];
                newRow[BillDETotal_FIELD] = rArr[BillDETotal_FIELD];
                newRow[BillDERGF_FIELD] = rArr[BillDERGF_FIELD];
                newRow[BillDECLF_FIELD] = rArr[BillDECLF_FIELD];
                newRow[BillDEJXF_FIELD] = rArr[BillDEJXF_FIELD];
                newRow[BillDEGLF_FIELD] = rArr[BillDEGLF_FIELD];
                newRow[BillDELR_FIELD] = rArr[BillDELR_FIELD];
                newRow[BillDEFXF_FIELD] = rArr[BillDEFXF_FIELD];
                ds.Tables[BillDE_TABLE].Rows.Add(newRow);
            }

            //招标人工料机
            foreach (DataRow rArr in dstr.GetChildRows(BillRCJZB_Relation))
            {
                rArr.Delete();
            }
            foreach (DataRow rArr in srcr.GetChildRows(BillRCJZB_Relation))
            {
                DataRow newRow = ds.Tables[BillRCJZB_TABLE].NewRow();
                newRow[BillID_FIELD] = bid;
                newRow[BillRCJAttrib_FIELD] = rArr[BillRCJAttrib_FIELD];
                newRow[BillRCJCode_FIELD] = rArr[BillRCJCode_FIELD];
                newRow[BillRCJName_FIELD] = rArr[BillRCJName_FIELD];
                newRow[BillRCJUnits_FIELD] = rArr[BillRCJUnits_FIELD];
                newRow[BillRCJSpecName_FIELD] = rArr[BillRCJSpecName_FIELD];
                newRow[BillRCJAmount_FIELD] = rArr[BillRCJAmount_FIELD];
                newRow[BillRCJPrice_FIELD] = rArr[BillRCJPrice_FIELD];
                newRow[BillRCJTotal_FIELD] = rArr[BillRCJTotal_FIELD];
                newRow[BillRCJBasicListID_FIELD] = rArr[BillRCJBasicListID_FIELD];
                newRow[BillRCJBasicListFXID_FIELD] = rArr[BillRCJBasicListFXID_FIELD];
                ds.Tables[BillRCJZB_TABLE].Rows.Add(newRow);
            }
        }

        //数据格式相关方法//

        public static bool IsMb(object o)
        {
            // IsMb and IsJsj look for a single letter anywhere in the attribute text, so "KH"
            // counts as both.
            string s;
            s = o.ToString();
            return s.IndexOf("K", 0, s.Length) >= 0;
        }

        public static bool IsJsj(object o)
        {
            string s;
            s = o.ToString();
            return s.IndexOf("H", 0, s.Length) >= 0;
        }

        public void NewPage()
        {
            // Adds one page and then PageSize bill rows bound to it through PageId, which is 30
            // rows at the default size. Only the first row gets BillFileName as its name and the
            // HNTMB_ATTRIB marker in Units.
            DataRow pageRow = PageTable.NewRow();
            PageTable.Rows.Add(pageRow);

            // The id was assigned by AutoIncrement when NewRow created the row, so it is available
            // here.
            int pageId = (int)pageRow["PageId"];
            for (int i = 0; i < PageSize; i++)
            {
                DataRow billRow = BillTable.NewRow();
                billRow["PageId"] = pageId;
                if (i == 0)
                {
                    billRow[BillName_FIELD] = BillFileName;
                    billRow[Units_FIELD] = HNTMB_ATTRIB;
                }
                BillTable.Rows.Add(billRow);
            }
        }

        //索引强制设定//

        public int GetHeadIdx(string HeadID)
        {
            #region //建索引//
            // Maps a HeadID to its HeadData row position, or returns -1. The cache is filled only
            // while the field is null, from the rows present at that time, so HeadData rows added
            // later are not found. Lookups lower-case the argument while stored keys keep their
            // text. After InitNewBill, "2" gives 1 and "" gives -1.
            if (m_HeadIdxCaches == null)
            {
                m_HeadIdxCaches = new Hashtable();
                int j = 0;
                foreach (DataRow r in HeadTable.Rows)
                {
                    m_HeadIdxCaches.Add(r[HeadID_FIELD].ToString(), j);
                    j++;
                }
            }

            if (HeadID != "" && m_HeadIdxCaches[HeadID.ToLower()] != null)
                return (int)m_HeadIdxCaches[HeadID.ToLower()];
            else
                return -1;
            #endregion

        }
        //以下用于计算
        /// <summary>
        /// 全部合计值
        /// </summary>
        public double BillSum
        {
            get
            {
                return BillPartSum;
            }
        }

        /// <summary>
        /// 清单中的汇总值//
        /// </summary>
        public double BillPartSum
        {
            get
            {
                // Sums Total over rows whose Code compares unequal to empty text. When no rows
                // match, Compute returns DBNull, the double cast throws, and 0 is returned.
                double BillTotal = 0;
                try
                {
                    BillTotal = (double)BillTable.Compute("SUM(Total)", "Code<>''");
                }
                catch
                {
                }

                return BillTotal;

            }
        }

        private double SafeToDouble(object o)
        {
            // Unboxing succeeds only for a boxed double, so a boxed int or a null yields 0.
            double ret = 0;
            try
            {
                ret = (double)o;
            }
            catch
            {
            }
            return ret;
        }

        public string ZipXmlData
        {
            get
            {
                // The getter compresses the DiffGram text from XmlData with Libs.do_ZipStr. The
                // setter clears the set and, for non-empty input, loads the decompressed text
                // through the XmlData setter.
                return Libs.do_ZipStr(this.XmlData);
            }
            set
            {
                this.Clear();
                if (value != "")
                {
                    string tstr = Libs.do_UnZipStr(value);
                    this.XmlData = tstr;
                }
            }
        }

        public static void ConvertbNeedFx(BillData bd)
        {
            // Fills every null bNeedFx from bFx and stamps the set as version 2, so UpdateFormat
            // will not convert it again.
            DataRow[] drs = bd.BillTable.Select("bNeedFx is null", "");
            foreach (DataRow r in drs)
                r["bNeedFx"] = r["bFx"];

            bd.FileVersion = 2;
        }

        public static void CheckBillHeader(BillData bd)
        {
            //分布模式下不检查//

            if (bd.IsDistributed)
            {
                return;
            }
            // Non-distributed bills need a row with the HNTMB_ATTRIB marker in Units. If none
            // exists and there is a page, one is inserted at position 0 on the first page, named
            // after BillFileName. Its OrderCode of -1 sorts it before every row with a
            // non-negative OrderCode.
            DataRow[] drs = bd.BillTable.Select(Units_FIELD + "='" + HNTMB_ATTRIB + "'", "");
            if (drs.Length == 0)
            {
                if (bd.PageTable.Rows.Count == 0)
                {
                    return;
                }
                int dclv = (int)bd.PageTable.Rows[0]["PageId"];

                DataRow dd = bd.BillTable.NewRow();
                dd[BillName_FIELD] = bd.BillFileName;
                dd[Units_FIELD] = HNTMB_ATTRIB;
                dd["PageId"] = dclv;
                dd["OrderCode"] = -1;

                bd.BillTable.Rows.InsertAt(dd, 0);
            }
        }

        public static void UpdateFormat(BillData bd)
        {
            // Only data reporting a version below 2 is converted; FileVersion reports 0 when no
            // property row exists.
            if (bd.FileVersion < 2)
                ConvertbNeedFx(bd);
        }

        public static void UpdateFormat(ref string data)
        {
            // Text without the BillFileVersion column name is treated as unversioned. It is loaded
            // into a temporary BillData, converted, and written back as DiffGram text.
            if (data.IndexOf("BillFileVersion") == -1)
            {
                BillData bd = new BillData();
                bd.XmlData = data;
                ConvertbNeedFx(bd);
                data = bd.XmlData;
                bd.Dispose();
            }
        }

        public string XmlData
        {
            get
            {
                // Writing as a DiffGram keeps each row's state and original values, so loading the
                // text back restores pending changes.
                using (System.IO.StringWriter ms = new System.IO.StringWriter())
                {
                    this.WriteXml(ms, XmlWriteMode.DiffGram);
                    return ms.ToString();
                }
            }
            set
            {
                // The setter clears rows first, so assigning empty text empties the set. Reading
                // happens between BeginInit and EndInit, and EndInit runs even if reading throws.
                this.Clear();
                BeginInit();
                try
                {
                    if (value != "")
                        using (System.IO.StringReader ms = new System.IO.StringReader(value))
                        using (XmlReader xr = CreateSafeReader(ms))
                        {
                            this.ReadXml(xr, XmlReadMode.DiffGram);

                        }
                }
                finally
                {
                    EndInit();
                }
            }
        }

        public void ClearMB()
        {
            // Deletes every row whose BillAttrib contains K. The loop runs backwards because
            // deleting a row that was added and never accepted removes it from Rows, which shifts
            // the indexes after it.
            for (int i = this.BillTable.Rows.Count - 1; i >= 0; i--)
            {
                DataRow r = this.BillTable.Rows[i];
                if (r.RowState != DataRowState.Deleted && BillData.IsMb(r[BillAttrib_FIELD]))
                {
                    r.Delete();
                }
            }
        }

        //静态方法


        public static double ConvertToDouble(object o)
        {
            // DBNull, and any value that is not a boxed double, give 0.
            if (o == System.DBNull.Value)
            {
                return 0d;
            }

            try
            {
                return (double)o;
            }
            catch
            {
                return 0d;
            }
        }

        public static double GetBillFxTotal(DataRow billrow)
        {
            // The row must belong to a BillData set, because that set is cast from its DataSet.
            // The result adds this bill's BillRCJTotal over rows with BillRCJbMajor false to GLF,
            // LR and SJ, each passed through CalcHlp.Dot2. For example, lines of 40 and 60 plus 8,
            // 5 and 3 give 116.
            int bid = (int)billrow["BillId"];

            BillData bd = (BillData)billrow.Table.DataSet;
            double S1 = ConvertToDouble(bd.BillRCJ.Compute("sum(" + BillRCJTotal_FIELD + ")", string.Format(BillRCJbMajor_FIELD + "=false and billid={0}", bid)));
            double S2 = CalcHlp.Dot2(ConvertToDouble(billrow[GLF_FIELD]));
            double S3 = CalcHlp.Dot2(ConvertToDouble(billrow[LR_FIELD]));
            double S4 = CalcHlp.Dot2(ConvertToDouble(billrow[SJ_FIELD]));


            return S1 + S2 + S3 + S4;
        }

        public static string NewPageFooter(BillData bd, string partName)
        {
            // Apostrophes in partName are doubled so the name stays a literal inside the Select
            // filter.
            string safePartName = partName == null ? "" : partName.Replace("'", "''");
            DataRow[] rs = bd.PageTable.Select("PagePartName='分部工程：" + safePartName + "' ", "");
            // When pages of this part exist, the result keeps footer text up to and including the
            // first '/', then appends the highest trailing number plus one and '-'. For example,
            // "2#1/3-" and "2#1/4-" give "2#1/5-". The prefix comes from the last page whose '/'
            // is not at position 0.
            if (rs != null && rs.Length > 0)
            {
                //当存在此分部时
                int m = 0;
                string mt = "";
                foreach (DataRow r in rs)
                {
                    string pc = r[PageFooter_FIELD].ToString();
                    int index = pc.IndexOf("/", 0, pc.Length);
                    if (index > 0)
                    {
                        string tmp = pc.Substring(index, pc.Length - index);
                        mt = pc.Substring(0, index + 1);
                        tmp = tmp.Replace("/", "");
                        tmp = tmp.Replace("-", "");
                        // int.Parse throws when the tail is not a number after '/' and '-' are
                        // removed.
                        int pm = int.Parse(tmp);
                        if (pm > m)
                            m = pm;
                    }
                }
                m++;
                return mt + m.ToString() + "-";
            }
            else
            {
                string s = "";
                int idx, idx2;
                string rep;
                int k;

                {
                    // For a new part, the highest number between '#' and '/' across all pages is
                    // raised by one. For example, "2#1/3-" yields prefix "2#" and number 1, giving
                    // "2#2@". Footers with no '/' after their '#', including "@" forms made here,
                    // are skipped, and with no usable footer the result is "1@".
                    int max = 0;
                    foreach (DataRow r in bd.PageTable.Rows)
                    {
                        string pc = r[PageFooter_FIELD].ToString();
                        idx = pc.IndexOf("/");
                        idx2 = pc.IndexOf("#");
                        if (idx <= idx2)
                            continue;
                        s = pc.Substring(0, idx2 + 1);
                        rep = pc.Substring(idx2 + 1, idx - idx2 - 1);
                        k = int.Parse(rep);
                        if (k > max)
                            max = k;
                    }
                    max++;
                    return s + max.ToString() + "@";
                }
            }
        }

        //输出数据集结构
        public static void Main()
        {
            // Writes this set's schema to BillData.xsd and a PrjData instance's schema to
            // PrjData.xsd, both in the working directory, after clearing the Color column
            // defaults.
            BillData bd = new BillData();
            //颜色列的默认值不能写入结构
            foreach (DataColumn col in bd.HeadTable.Columns)
                if (col.DataType == typeof(Color))
                    col.DefaultValue = DBNull.Value;
            bd.WriteXmlSchema("BillData.xsd");
            PrjData prj = new PrjData();
            prj.WriteXmlSchema("PrjData.xsd");
        }

        //全部重新计算工料机合价及清单单价
        public void FullReCalc()
        {
            // The first pass sets each BillRCJ total to CalcHlp.Multi36 of price and amount. The
            // second pass reprices bill rows from those totals, and the final step refreshes every
            // header subtotal.
            foreach (DataRow r in BillRCJ.Rows)
            {
                double price = ConvertType.Convert2Double(r[BillRCJPrice_FIELD]);
                double amount = ConvertType.Convert2Double(r[BillRCJAmount_FIELD]);
                double total = (double)CalcHlp.Multi36(price, amount);
                r[BillRCJTotal_FIELD] = total;
            }

            DataRow[] rows = BillTable.Select("", "");
            foreach (DataRow r in rows)
            {
                string code = r[Code_FIELD].ToString();
                // Rows whose Code Utils.IsEarthItem accepts only have bFx cleared; their Price is
                // kept.
                if (Bid.Common.Helper.Utils.IsEarthItem(code))
                {
                    r[bFx_FIELD] = false;
                }
                else
                {
                    int bid = (int)r[BillID_FIELD];
                    string filter = BillID_FIELD + "=" + bid.ToString();
                    // Count ignores null totals, so a row with no counted line and a null Price is
                    // left unchanged.
                    int count = ConvertType.Convert2Int(BillRCJ.Compute("Count(" + BillRCJTotal_FIELD + ")", filter));
                    if (count == 0 && r[Price_FIELD] == System.DBNull.Value)
                    {
                        continue;
                    }

                    double rcjSum = ConvertType.Convert2Double(BillRCJ.Compute("Sum(" + BillRCJTotal_FIELD + ")", filter));
                    // The price is replaced only when the lines sum to a non-zero value or bFx is
                    // set. For example, lines summing to 100 with GLF 8, LR 5 and SJ 3.5 give a
                    // Price of 116.5. Each Price write raises the bill table's events, so rule
                    // four runs once per row while it is enabled.
                    if (rcjSum != 0 || ConvertType.Convert2bool(r[bFx_FIELD]))
                    {
                        double glf = ConvertType.Convert2Double(r[GLF_FIELD]);
                        double lr = ConvertType.Convert2Double(r[LR_FIELD]);
                        double sj = ConvertType.Convert2Double(r[SJ_FIELD]);
                        r[Price_FIELD] = rcjSum + glf + lr + sj;
                    }
                }
            }
            UpdateHeaderSum(BillTable);
        }

        //重排模板行号
        public static void RefreshMBRowNum(DataTable tb, string prefix, out int idx)
        {
            // idx starts at 1 and advances for every current row the prefix filter selects,
            // whether or not that row is renumbered. On return it is one more than the rows seen:
            // three rows leave it at 4.
            idx = 1;
            foreach (DataRow r in tb.Select("" + prefix + ""))
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    if (r[""].ToString() != "")
                    {
                        r[""] = prefix + "#" + idx.ToString();
                    }
                    idx = idx + 1;
                }
            }
        }

        private static readonly string[] RowNumGroup1Codes = { "", "", "", "", "" };

        private static readonly string[] RowNumGroup2Codes =
        {
            "", "", "", "", "", "", "", "", "", "", "", "",
            "", "", "", "", "", "", "", "", "", "", "", ""
        };

        private static readonly string[] RowNumGroup3Codes = { "", "", "", "", "", "", "", "", "", "", "" };

        private static bool ContainsAnyCode(string billcode, string[] codes)
        {
            // Returns true as soon as any entry occurs anywhere inside billcode.
            foreach (string code in codes)
            {
                if (billcode.IndexOf(code) >= 0)
                    return true;
            }
            return false;
        }

        //按清单编码分类取得行号
        public static string GetRowNum(string billcode, string prefix, ref int idx1, ref int idx2, ref int idx3, ref int idx4)
        {
            // The groups are tried in order and the first match wins. Only that group's counter
            // advances, after its current value is used: with idx1 at 3 and a group-one match, the
            // number part is 3 and idx1 becomes 4.
            string ret = "";
            if (ContainsAnyCode(billcode, RowNumGroup1Codes))
            {
                ret = prefix + "" + Convert.ToString(idx1++);
            }
            else if (ContainsAnyCode(billcode, RowNumGroup2Codes))
            {
                ret = prefix + "" + Convert.ToString(idx2++);
            }
            else if (ContainsAnyCode(billcode, RowNumGroup3Codes))
            {
                ret = prefix + "" + Convert.ToString(idx3++);
            }
            else
            {
                ret = prefix + "" + Convert.ToString(idx4++);
            }
            return ret;
        }

        //清单行按排序码排序,未排序的按清单编号排序
        internal class RowOrderComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                // An OrderCode that cannot be read counts as 0. Two rows both at cst_MaxOrderCode
                // compare by BillId; all other pairs compare by OrderCode. So OrderCode 3, then
                // BillId 5 and BillId 7 both at 999999, sort as 3, 5, 7.
                DataRow r1 = x as DataRow;
                DataRow r2 = y as DataRow;
                int order1 = 0;
                try
                {
                    order1 = (int)r1[OrderCode_FIELD];
                }
                catch
                {
                }
                int order2 = 0;
                try
                {
                    order2 = (int)r2[OrderCode_FIELD];
                }
                catch
                {
                }
                if (order1 == cst_MaxOrderCode && order2 == cst_MaxOrderCode)
                {
                    return (int)r1[BillID_FIELD] - (int)r2[BillID_FIELD];
                }
                return order1 - order2;
            }
        }
    }
}
