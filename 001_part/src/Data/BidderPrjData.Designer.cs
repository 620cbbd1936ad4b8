namespace Bid.Bidder.Data
{
    using System;
    using System.Data;
    using System.Xml;
    using System.Runtime.Serialization;
    using System.IO;
    using Bid.Bidder;

    
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    public class BidderPrjData : DataSet
    {
        /// <summary>
        /// The name of the table <keyword>FileInfo</keyword>.
        /// </summary>
        public const string FileInfo_TABLE = "FileInfo";
       
        /// <summary>
        /// The name of the column <keyword>FileType</keyword>.
        /// </summary>
        public const string FileType_FIELD = "FileType";
       
        /// <summary>
        /// The name of the column <keyword>FileVersion</keyword>.
        /// </summary>
        public const string FileVersion_FIELD = "FileVersion";

        /// <summary>
        /// The name of the table <keyword>项目基本信息</keyword>.
        /// </summary>
        public const string PrjInfo_TABLE = "项目基本信息";
       
        /// <summary>
        /// The name of the column <keyword>PrjID</keyword>.
        /// </summary>
        public const string PrjID_FIELD = "PrjID";
       
        /// <summary>
        /// The name of the column <keyword>工程报建号</keyword>.
        /// </summary>
        public const string PrjCode_FIELD = "工程报建号";
       
        /// <summary>
        /// The name of the column <keyword>工程名称</keyword>.
        /// </summary>
        public const string PrjName_FIELD = "工程名称";
       
        /// <summary>
        /// The name of the column <keyword>标段号</keyword>.
        /// </summary>
        public const string PrjBDH_FIELD = "标段号";

        /// <summary>
        /// The name of the table <keyword>招标清单编制信息</keyword>.
        /// </summary>
        public const string ZbInfo_TABLE = "招标清单编制信息";
       
        /// <summary>
        /// The name of the column <keyword>ZbID</keyword>.
        /// </summary>
        public const string ZbID_FIELD = "ZbID";
       
        /// <summary>
        /// The name of the column <keyword>招标-招标人</keyword>.
        /// </summary>
        public const string ZbInvestor_FIELD = "招标-招标人";
       
        /// <summary>
        /// The name of the column <keyword>招标-招标人法定代表人或其授权人</keyword>.
        /// </summary>
        public const string ZbCorporate_FIELD = "招标-招标人法定代表人或其授权人";
       
        /// <summary>
        /// The name of the column <keyword>招标-工程造价咨询企业或招标代理机构</keyword>.
        /// </summary>
        public const string ZbWriteUnit_FIELD = "招标-工程造价咨询企业或招标代理机构";
       
        /// <summary>
        /// The name of the column <keyword>招标-工程造价咨询企业或招标代理机构法定代表人或其授权人</keyword>.
        /// </summary>
        public const string ZbWriteManager_FIELD = "招标-工程造价咨询企业或招标代理机构法定代表人或其授权人";
       
        /// <summary>
        /// The name of the column <keyword>招标-编制人</keyword>.
        /// </summary>
        public const string ZbWriter_FIELD = "招标-编制人";
       
        /// <summary>
        /// The name of the column <keyword>招标-编制时间</keyword>.
        /// </summary>
        public const string ZbWriteDate_FIELD = "招标-编制时间";
       
        /// <summary>
        /// The name of the column <keyword>招标-复核人</keyword>.
        /// </summary>
        public const string ZbChecker_FIELD = "招标-复核人";
       
        /// <summary>
        /// The name of the column <keyword>招标-复核时间</keyword>.
        /// </summary>
        public const string ZbCheckDate_FIELD = "招标-复核时间";
       
        /// <summary>
        /// The name of the column <keyword>招标-招标范围</keyword>.
        /// </summary>
        public const string ZbZBFW_FIELD = "招标-招标范围";
       
        /// <summary>
        /// The name of the column <keyword>招标-总说明</keyword>.
        /// </summary>
        public const string ZbMemo_FIELD = "招标-总说明";
       
        /// <summary>
        /// The name of the column <keyword>文件创建时间</keyword>.
        /// </summary>
        public const string ZbFileDate_FIELD = "文件创建时间";
       
        /// <summary>
        /// The name of the column <keyword>CPU序列号</keyword>.
        /// </summary>
        public const string ZbCPU_FIELD = "CPU序列号";
       
        /// <summary>
        /// The name of the column <keyword>硬盘序列号</keyword>.
        /// </summary>
        public const string ZbHDD_FIELD = "硬盘序列号";
       
        /// <summary>
        /// The name of the column <keyword>网卡MAC地址</keyword>.
        /// </summary>
        public const string ZbMAC_FIELD = "网卡MAC地址";
       
        /// <summary>
        /// The name of the column <keyword>创建文件的软件厂商</keyword>.
        /// </summary>
        public const string ZbBidSoft_FIELD = "创建文件的软件厂商";

        /// <summary>
        /// The name of the table <keyword>投标清单编制信息</keyword>.
        /// </summary>
        public const string TbInfo_TABLE = "投标清单编制信息";
       
        /// <summary>
        /// The name of the column <keyword>TbID</keyword>.
        /// </summary>
        public const string TbID_FIELD = "TbID";
       
        /// <summary>
        /// The name of the column <keyword>投标人</keyword>.
        /// </summary>
        public const string TbBidder_FIELD = "投标人";
       
        /// <summary>
        /// The name of the column <keyword>投标-投标人法定代表人或其授权人</keyword>.
        /// </summary>
        public const string TbCorporate_FIELD = "投标-投标人法定代表人或其授权人";
       
        /// <summary>
        /// The name of the column <keyword>投标-编制人</keyword>.
        /// </summary>
        public const string TbWriter_FIELD = "投标-编制人";
       
        /// <summary>
        /// The name of the column <keyword>投标-编制时间</keyword>.
        /// </summary>
        public const string TbWriteDate_FIELD = "投标-编制时间";
       
        /// <summary>
        /// The name of the column <keyword>投标-投标总价</keyword>.
        /// </summary>
        public const string TbTotal_FIELD = "投标-投标总价";
       
        /// <summary>
        /// The name of the column <keyword>投标-投标总价大写</keyword>.
        /// </summary>
        public const string TbCTotal_FIELD = "投标-投标总价大写";
       
        /// <summary>
        /// The name of the column <keyword>投标-总说明</keyword>.
        /// </summary>
        public const string TbMemo_FIELD = "投标-总说明";
       
        /// <summary>
        /// The name of the column <keyword>项目经理</keyword>.
        /// </summary>
        public const string TbXmjl_FIELD = "项目经理";
       
        /// <summary>
        /// The name of the column <keyword>项目经理身份证号</keyword>.
        /// </summary>
        public const string TbXmjlSfzh_FIELD = "项目经理身份证号";
       
        /// <summary>
        /// The name of the column <keyword>项目经理手机号</keyword>.
        /// </summary>
        public const string TbXmjlSjh_FIELD = "项目经理手机号";
       
        /// <summary>
        /// The name of the column <keyword>工期-日历天</keyword>.
        /// </summary>
        public const string TbGq_FIELD = "工期-日历天";
       
        /// <summary>
        /// The name of the column <keyword>自报质量</keyword>.
        /// </summary>
        public const string TbZbzl_FIELD = "自报质量";
       
        /// <summary>
        /// The name of the column <keyword>文件创建时间</keyword>.
        /// </summary>
        public const string TbFileDate_FIELD = "文件创建时间";
       
        /// <summary>
        /// The name of the column <keyword>CPU序列号</keyword>.
        /// </summary>
        public const string TbCPU_FIELD = "CPU序列号";
       
        /// <summary>
        /// The name of the column <keyword>硬盘序列号</keyword>.
        /// </summary>
        public const string TbHDD_FIELD = "硬盘序列号";
       
        /// <summary>
        /// The name of the column <keyword>网卡MAC地址</keyword>.
        /// </summary>
        public const string TbMAC_FIELD = "网卡MAC地址";
       
        /// <summary>
        /// The name of the column <keyword>创建文件的软件厂商</keyword>.
        /// </summary>
        public const string TbBidSoft_FIELD = "创建文件的软件厂商";

        /// <summary>
        /// The name of the table <keyword>最高投标限价清单编制信息</keyword>.
        /// </summary>
        public const string ZgxjInfo_TABLE = "最高投标限价清单编制信息";
       
        /// <summary>
        /// The name of the column <keyword>ZgxjID</keyword>.
        /// </summary>
        public const string ZgxjID_FIELD = "ZgxjID";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-招标人</keyword>.
        /// </summary>
        public const string ZgxjTender_FIELD = "最高投标限价-招标人";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-招标人-法定代表人或其授权人</keyword>.
        /// </summary>
        public const string ZgxjFddbr_FIELD = "最高投标限价-招标人-法定代表人或其授权人";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-工程造价咨询企业或招标代理机构</keyword>.
        /// </summary>
        public const string ZgxjZjzxqy_FIELD = "最高投标限价-工程造价咨询企业或招标代理机构";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-工程造价咨询企业或招标代理机构-法定代表人或其授权人</keyword>.
        /// </summary>
        public const string ZgxjZjzxqyFddbr_FIELD = "最高投标限价-工程造价咨询企业或招标代理机构-法定代表人或其授权人";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-编制人</keyword>.
        /// </summary>
        public const string ZgxjBzr_FIELD = "最高投标限价-编制人";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-编制时间</keyword>.
        /// </summary>
        public const string ZgxjBzsj_FIELD = "最高投标限价-编制时间";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-复核人</keyword>.
        /// </summary>
        public const string ZgxjFhr_FIELD = "最高投标限价-复核人";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-复核时间</keyword>.
        /// </summary>
        public const string ZgxjFhsj_FIELD = "最高投标限价-复核时间";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-最高投标限价</keyword>.
        /// </summary>
        public const string ZgxjTotal_FIELD = "最高投标限价-最高投标限价";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-最高投标限价大写</keyword>.
        /// </summary>
        public const string ZgxjCTotal_FIELD = "最高投标限价-最高投标限价大写";
       
        /// <summary>
        /// The name of the column <keyword>最高投标限价-总说明</keyword>.
        /// </summary>
        public const string ZgxjMemo_FIELD = "最高投标限价-总说明";

        /// <summary>
        /// The name of the table <keyword>工程量清单</keyword>.
        /// </summary>
        public const string RootNode_TABLE = "工程量清单";
       
        /// <summary>
        /// The name of the column <keyword>ID</keyword>.
        /// </summary>
        public const string RnID_FIELD = "ID";
       
        /// <summary>
        /// The name of the column <keyword>总合计</keyword>.
        /// </summary>
        public const string RnTotal_FIELD = "总合计";
       
        /// <summary>
        /// The name of the column <keyword>分部分项合计</keyword>.
        /// </summary>
        public const string RnBillTotal_FIELD = "分部分项合计";
       
        /// <summary>
        /// The name of the column <keyword>措施项目合计</keyword>.
        /// </summary>
        public const string RnMetodTotal_FIELD = "措施项目合计";
       
        /// <summary>
        /// The name of the column <keyword>其他项目合计</keyword>.
        /// </summary>
        public const string RnOtherTotal_FIELD = "其他项目合计";
       
        /// <summary>
        /// The name of the column <keyword>规费项目合计</keyword>.
        /// </summary>
        public const string RnGFTotal_FIELD = "规费项目合计";
       
        /// <summary>
        /// The name of the column <keyword>税金项目合计</keyword>.
        /// </summary>
        public const string RnSJTotal_FIELD = "税金项目合计";

        /// <summary>
        /// The name of the table <keyword>单项工程</keyword>.
        /// </summary>
        public const string SingleNode_TABLE = "单项工程";
       
        /// <summary>
        /// The name of the column <keyword>ID</keyword>.
        /// </summary>
        public const string SnID_FIELD = "ID";
       
        /// <summary>
        /// The name of the column <keyword>单项工程序号</keyword>.
        /// </summary>
        public const string SnCode_FIELD = "单项工程序号";
       
        /// <summary>
        /// The name of the column <keyword>序号GUID</keyword>.
        /// </summary>
        public const string SnGUID_FIELD = "序号GUID";
       
        /// <summary>
        /// The name of the column <keyword>单项工程名称</keyword>.
        /// </summary>
        public const string SnName_FIELD = "单项工程名称";

        /// <summary>
        /// The name of the table <keyword>单位工程</keyword>.
        /// </summary>
        public const string UnitNode_TABLE = "单位工程";
       
        /// <summary>
        /// The name of the column <keyword>ID</keyword>.
        /// </summary>
        public const string UnID_FIELD = "ID";
       
        /// <summary>
        /// The name of the column <keyword>单项工程序号</keyword>.
        /// </summary>
        public const string UnSingleCode_FIELD = "单项工程序号";
       
        /// <summary>
        /// The name of the column <keyword>单位工程序号</keyword>.
        /// </summary>
        public const string UnCode_FIELD = "单位工程序号";
       
        /// <summary>
        /// The name of the column <keyword>序号GUID</keyword>.
        /// </summary>
        public const string UnGUID_FIELD = "序号GUID";
       
        /// <summary>
        /// The name of the column <keyword>单位工程名称</keyword>.
        /// </summary>
        public const string UnName_FIELD = "单位工程名称";

        /// <summary>
        /// The name of the table <keyword>分部分项专业工程清单</keyword>.
        /// </summary>
        public const string PEngNode_TABLE = "分部分项专业工程清单";
       
        /// <summary>
        /// The name of the column <keyword>ID</keyword>.
        /// </summary>
        public const string PnID_FIELD = "ID";
       
        /// <summary>
        /// The name of the column <keyword>单项工程序号</keyword>.
        /// </summary>
        public const string PnSingleCode_FIELD = "单项工程序号";
       
        /// <summary>
        /// The name of the column <keyword>单位工程序号</keyword>.
        /// </summary>
        public const string PnUnitCode_FIELD = "单位工程序号";
       
        /// <summary>
        /// The name of the column <keyword>清单序号</keyword>.
        /// </summary>
        public const string PnCode_FIELD = "清单序号";
       
        /// <summary>
        /// The name of the column <keyword>序号GUID</keyword>.
        /// </summary>
        public const string PnGUID_FIELD = "序号GUID";
       
        /// <summary>
        /// The name of the column <keyword>清单名称</keyword>.
        /// </summary>
        public const string PnName_FIELD = "清单名称";
       
        /// <summary>
        /// The name of the column <keyword>专业类别</keyword>.
        /// </summary>
        public const string PnType_FIELD = "专业类别";

        /// <summary>
        /// The name of the table <keyword>单价措施项目专业工程清单</keyword>.
        /// </summary>
        public const string CsPEngNode_TABLE = "单价措施项目专业工程清单";
        
        public const string PrjGFCostTypeValue = "4";
        public const string PrjSJCostTypeValue = "5";
        public const string PrjZGJCostTypeValue = "6";
        public const string PrjAQWMSGCostTypeValue = "7";
        public const string PrjCLZGJCostTypeValue = "8";
        

        #region 
        private void InitClass()
        {
            DataColumn dc;
            DataTable tb;
            DataColumnCollection collection;
            
            #region FileInfo
            tb = new DataTable(FileInfo_TABLE);
            collection = tb.Columns;
            dc = collection.Add(FileType_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(FileVersion_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            this.Tables.Add(tb);
            
            tb.Rows.Add(tb.NewRow());
            #endregion

            #region PrjInfo
            tb = new DataTable(PrjInfo_TABLE);
            collection = tb.Columns;
            dc = collection.Add(PrjID_FIELD, typeof(System.Int32));
            dc.AutoIncrement = true;
            dc = collection.Add(PrjCode_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(PrjName_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(PrjBDH_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            this.Tables.Add(tb);
            #endregion

            #region ZbInfo
            tb = new DataTable(ZbInfo_TABLE);
            collection = tb.Columns;
            dc = collection.Add(ZbID_FIELD, typeof(System.Int32));
            dc.AutoIncrement = true;
            dc = collection.Add(ZbInvestor_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbCorporate_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbWriteUnit_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbWriteManager_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbWriter_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbWriteDate_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbChecker_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbCheckDate_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbZBFW_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbMemo_FIELD, typeof(System.String));
            dc.DefaultValue = "";

            dc = collection.Add(ZbFileDate_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbCPU_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbMAC_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbBidSoft_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            this.Tables.Add(tb);
            #endregion

            #region TbInfo
            tb = new DataTable(TbInfo_TABLE);
            collection = tb.Columns;
            dc = collection.Add(TbID_FIELD, typeof(System.Int32));
            dc.AutoIncrement = true;
            dc = collection.Add(TbBidder_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbCorporate_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbWriter_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbWriteDate_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbTotal_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbCTotal_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbMemo_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbXmjl_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbXmjlSfzh_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbXmjlSjh_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbGq_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbZbzl_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbFileDate_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbCPU_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbMAC_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(TbBidSoft_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            this.Tables.Add(tb);
            #endregion

            #region ZgxjInfo
            tb = new DataTable(ZgxjInfo_TABLE);
            collection = tb.Columns;
            dc = collection.Add(ZgxjID_FIELD, typeof(System.Int32));
            dc.AutoIncrement = true;
            dc = collection.Add(ZgxjTender_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZgxjFddbr_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZgxjZjzxqy_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZgxjZjzxqyFddbr_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZgxjBzr_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZgxjBzsj_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZgxjFhr_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZgxjFhsj_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZgxjTotal_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZgxjCTotal_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZgxjMemo_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbFileDate_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbCPU_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbMAC_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(ZbBidSoft_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            this.Tables.Add(tb);
            #endregion

            #region rootNode
            tb = new DataTable(RootNode_TABLE);
            collection = tb.Columns;
            dc = collection.Add(RnID_FIELD, typeof(System.Int32));
            dc.AutoIncrement = true;
            dc = collection.Add(RnTotal_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(RnBillTotal_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(RnMetodTotal_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(RnOtherTotal_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(RnGFTotal_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(RnSJTotal_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            this.Tables.Add(tb);
            #endregion
            #region singleNode
            tb = new DataTable(SingleNode_TABLE);
            collection = tb.Columns;
            dc = collection.Add(SnID_FIELD, typeof(System.Int32));
            dc.AutoIncrement = true;
            dc = collection.Add(SnCode_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(SnGUID_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(SnName_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            this.Tables.Add(tb);
            #endregion

            #region unitNode
            tb = new DataTable(UnitNode_TABLE);
            collection = tb.Columns;
            dc = collection.Add(UnID_FIELD, typeof(System.Int32));
            dc.AutoIncrement = true;
            dc = collection.Add(UnSingleCode_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(UnCode_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(UnGUID_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(UnName_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            this.Tables.Add(tb);
            #endregion

            #region pEngNode
            tb = new DataTable(PEngNode_TABLE);
            collection = tb.Columns;
            dc = collection.Add(PnID_FIELD, typeof(System.Int32));
            dc.AutoIncrement = true;
            dc = collection.Add(PnSingleCode_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(PnUnitCode_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(PnCode_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(PnName_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(PnType_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            this.Tables.Add(tb);
            #endregion

            #region CsPEngNode
            tb = new DataTable(CsPEngNode_TABLE);
            collection = tb.Columns;
            dc = collection.Add(PnID_FIELD, typeof(System.Int32));
            dc.AutoIncrement = true;
            dc = collection.Add(PnSingleCode_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(PnUnitCode_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(PnCode_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(PnName_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            dc = collection.Add(PnType_FIELD, typeof(System.String));
            dc.DefaultValue = "";
            this.Tables.Add(tb);
            #endregion 

        }
        #endregion

        #region 
        public System.Data.DataTable FileInfoTable
        {
            get { return Tables[FileInfo_TABLE]; }
        }

        public System.Data.DataTable PrjInfoTable
        {
            get { return Tables[PrjInfo_TABLE]; }
        }
        
        public System.Data.DataTable ZbInfoTable
        {
            get { return Tables[ZbInfo_TABLE]; }
        }

        public System.Data.DataTable TbInfoTable
        {
            get { return Tables[TbInfo_TABLE]; }
        }

        public System.Data.DataTable ZgxjInfoTable
        {
            get { return Tables[ZgxjInfo_TABLE]; }
        }

        public System.Data.DataTable RootNodeTable
        {
            get { return Tables[RootNode_TABLE]; }
        }

        public System.Data.DataTable SingleNodeTable
        {
            get { return Tables[SingleNode_TABLE]; }
        }

        public System.Data.DataTable UnitNodeTable
        {
            get { return Tables[UnitNode_TABLE]; }
        }

        public System.Data.DataTable PEngNodeTable
        {
            get { return Tables[PEngNode_TABLE]; }
        }

        public System.Data.DataTable CsPEngNodeTable
        {
            get { return Tables[CsPEngNode_TABLE]; }
        }
        #endregion

        #region
        public BidderPrjData() {
            this.InitClass();
        }

        public BidderPrjData(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }

        /// <summary>
        /// 更新项目ID的值
        /// 说明：项目信息的ID值自动递增，为保持项目文件中各表项目ID值一致，导入时需更新项目ID
        /// </summary>
        /// <param name="NewID">项目ID的新值</param>
        public void UpdatePrjID(int NewID)
        {
            foreach (DataTable tb in this.Tables)
            {
                if (tb.Columns.IndexOf(PrjID_FIELD) != -1)
                {
                    foreach (DataRow dr in tb.Rows)
                    {
                        dr[PrjID_FIELD] = NewID;
                    }
                }
            }
        }

        public string XmlData
        {
            get
            {
                StringWriter strWriter = new StringWriter();
                base.WriteXml(strWriter, XmlWriteMode.DiffGram);
                string data = strWriter.ToString();
                strWriter.Close();
                return data;
            }
            set
            {
                this.BeginInit();

                try
                {
                    this.Clear();

                    if (value != "")
                    {
                        StringReader strReader = new StringReader(value);
                        try
                        {
                            this.ReadPrjXML(value);
                        }
                        catch (Exception)
                        {
                            strReader.Close();
                            throw;
                        }
                        strReader.Close();
                    }
                }
                finally
                {
                    this.EndInit();
                }
            }
        }

        public void ReadPrjXML(string xmlFilePath)
        {
            if (string.IsNullOrEmpty(xmlFilePath))
            {
                return;
            }
            string fileName = xmlFilePath;
            StringReader strReader = null;
            XmlTextReader xtReader = null;
            try
            {
                XmlDocument oDoc = new XmlDocument();
                oDoc.XmlResolver = null;
                oDoc.Load(fileName);
                DataSet ld = new DataSet();
                strReader = new StringReader(oDoc.InnerXml);
                xtReader = new XmlTextReader(strReader);
                xtReader.XmlResolver = null;
                this.ReadXml(xtReader, XmlReadMode.ReadSchema);

            }
            catch (Exception e)
            {
                ;
                throw e;
            }
            finally
            {
                if (xtReader != null)
                {
                    xtReader.Close();
                    strReader.Close();
                    strReader.Dispose();
                }
            }
        }

        #endregion
    }
}
