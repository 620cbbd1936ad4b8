/*
 * Defines a DataSet with one table, "DeRCJ", whose columns and captions are built in code, plus
 * string constants naming the table and columns. The default constructor builds the schema. The
 * deserialization constructor leaves the schema and rows to the base DataSet. The DeRCJ property
 * looks the table up by name. XmlData exchanges the whole set as a DiffGram string: the getter
 * writes it, and the setter clears the rows and reads a string back into the existing schema.
 */
namespace Bid.Common.Data {
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.IO;
    using System.ComponentModel;
    
    
    /// <summary>
    /// DesignerCategory("code") makes Visual Studio open the class as code rather than in the
    /// component designer. Serializable lets the set take part in runtime serialization together
    /// with the SerializationInfo constructor below.
    /// </summary>
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    public class BillDeRCJData : DataSet {
        
        /// <summary>
        /// The table name here is the same literal that InitDeRCJTable gives the table and that the
        /// DeRCJ property looks up.
        /// </summary>
        public const string DeRCJ_TABLE = "DeRCJ";
        
        public const string DeRCJ_Relation = "DeRCJRelation";
        
        public const string DTXMID_FIELD = "DTXMID";
        
        public const string BillDataID_FIELD = "BillDataID";
        
        public const string BillID_FIELD = "BillID";
        
        public const string MethodID_FIELD = "MethodID";
        
        public const string DeID_FIELD = "DeID";
        
        public const string DeRCJID_FIELD = "DeRCJID";
        
        public const string DeRCJCode_FIELD = "DeRCJCode";
        
        public const string DeRCJName_FIELD = "DeRCJName";
        
        public const string DeRCJSpecName_FIELD = "DeRCJSpecName";
        
        public const string DeRCJUnits_FIELD = "DeRCJUnits";
        
        public const string DeRCJAmount_FIELD = "DeRCJAmount";
        
        public const string DeRCJDeAmount_FIELD = "DeRCJDeAmount";
        
        public const string DeRCJCoeff_FIELD = "DeRCJCoeff";
        
        public const string DeRCJPrice_FIELD = "DeRCJPrice";
        
        public const string DeRCJTotal_FIELD = "DeRCJTotal";
        
        public const string DeRCJDeTotal_FIELD = "DeRCJDeTotal";
        
        public const string DeRCJAttrib_FIELD = "DeRCJAttrib";
        
        public const string DeRCJMajor_FIELD = "DeRCJMajor";
        
        public const string DeRCJTag_FIELD = "DeRCJTag";
        
        public const string DeRCJRGF_FIELD = "DeRCJRGF";
        
        public const string DeRCJCLF_FIELD = "DeRCJCLF";
        
        public const string DeRCJJXF_FIELD = "DeRCJJXF";
        
        public const string DeRCJSBF_FIELD = "DeRCJSBF";
        
        public const string DeRCJZCF_FIELD = "DeRCJZCF";
		
		public const string DeRCJAdjustPrice_FIELD = "DeRCJAdjustPrice";
		
		public const string DeRCJZbAttrib_FIELD = "DeRCJZbAttrib";
        
        /// <summary>
        /// Builds the DeRCJ table column by column, reusing one DataColumn variable. Captions are
        /// display text only. A column without a DefaultValue holds DBNull in a new row until it is
        /// assigned.
        /// </summary>
        private void InitDeRCJTable() {
			System.Data.DataTable dataTable1;
			System.Data.DataColumnCollection columns;
			System.Data.DataColumn dataColumn1;

            dataTable1 = new System.Data.DataTable("DeRCJ");
            columns = dataTable1.Columns;
            
            // The first five id columns have no default, so a new row holds DBNull in them until
            // the caller fills them in.
            dataColumn1 = columns.Add("DTXMID", typeof(int));
            dataColumn1.Caption = "DTXMID";
			
            dataColumn1 = columns.Add("BillDataID", typeof(int));
            dataColumn1.Caption = "BillDataID";
            
            dataColumn1 = columns.Add("BillID", typeof(int));
            dataColumn1.Caption = "清单ID";
            
            dataColumn1 = columns.Add("MethodID", typeof(string));
            dataColumn1.Caption = "计价方法";
                        
            dataColumn1 = columns.Add("DeID", typeof(int));
            dataColumn1.Caption = "定额ID";
            
			dataColumn1 = columns.Add("DeRCJID", typeof(int));
            dataColumn1.Caption = "DeRCJID";
            // With the default seed 0 and step 1, rows added to an empty table get DeRCJID 0, 1, 2
            // and so on, unless a value is assigned explicitly.
            dataColumn1.AutoIncrement = true;
            
            dataColumn1 = columns.Add("DeRCJCode", typeof(string));
            dataColumn1.Caption = "编码";
            // An empty-string default means a freshly added row reads "" here rather than DBNull.
            dataColumn1.DefaultValue = "";
            
            dataColumn1 = columns.Add("DeRCJName", typeof(string));
            dataColumn1.Caption = "名称";
            dataColumn1.DefaultValue = "";
            
            dataColumn1 = columns.Add("DeRCJSpecName", typeof(string));
            dataColumn1.Caption = "规格/名称";
            dataColumn1.DefaultValue = "";
            
            dataColumn1 = columns.Add("DeRCJUnits", typeof(string));
            dataColumn1.Caption = "单位";
            dataColumn1.DefaultValue = "";
            
            dataColumn1 = columns.Add("DeRCJAmount", typeof(double));
            dataColumn1.Caption = "数量";
            // Numeric columns default to 0, so an untouched new row reads 0 in its amount, price
            // and fee fields instead of DBNull.
            dataColumn1.DefaultValue = 0;
            
            dataColumn1 = columns.Add("DeRCJDeAmount", typeof(double));
            dataColumn1.Caption = "定额数量";
            dataColumn1.DefaultValue = 0;
            
            dataColumn1 = columns.Add("DeRCJCoeff", typeof(double));
            dataColumn1.Caption = "调量系数";
            dataColumn1.DefaultValue = 0;
            
            dataColumn1 = columns.Add("DeRCJPrice", typeof(double));
            dataColumn1.Caption = "合价";
            dataColumn1.DefaultValue = 0;
            
            dataColumn1 = columns.Add("DeRCJTotal", typeof(double));
            dataColumn1.Caption = "合价";
            dataColumn1.DefaultValue = 0;
            
            dataColumn1 = columns.Add("DeRCJDeTotal", typeof(double));
            dataColumn1.Caption = "合价";
            dataColumn1.DefaultValue = 0;
                      
            dataColumn1 = columns.Add("DeRCJAttrib", typeof(string));
            dataColumn1.Caption = "性质";            
            dataColumn1.DefaultValue = "";
            
            // DeRCJMajor has no default and is DBNull until set. ConvertType.Convert2bool maps
            // that DBNull to false.
            dataColumn1 = columns.Add("DeRCJMajor", typeof(bool));
            dataColumn1.Caption = "主材";
            
            dataColumn1 = columns.Add("DeRCJTag", typeof(string));
            dataColumn1.Caption = "Tag";
            dataColumn1.DefaultValue = 0;
            
            dataColumn1 = columns.Add("DeRCJRGF", typeof(double));
            dataColumn1.Caption = "人工费";
            dataColumn1.DefaultValue = 0;
            
            dataColumn1 = columns.Add("DeRCJCLF", typeof(double));
            dataColumn1.Caption = "材料费";
            dataColumn1.DefaultValue = 0;            
            
            dataColumn1 = columns.Add("DeRCJJXF", typeof(double));
            dataColumn1.Caption = "机械费";
            dataColumn1.DefaultValue = 0;
            
            dataColumn1 = columns.Add("DeRCJSBF", typeof(double));
            dataColumn1.Caption = "设备费";
            dataColumn1.DefaultValue = 0;
            
            dataColumn1 = columns.Add("DeRCJZCF", typeof(double));
            dataColumn1.Caption = "暂不计费";
            dataColumn1.DefaultValue = 0;
            dataColumn1.DefaultValue = false;
			
			dataColumn1 = columns.Add("mDeRCJAdjustPrice", typeof(bool));
            dataColumn1.Caption = "市场价";
            dataColumn1.DefaultValue = false;
			
			dataColumn1 = columns.Add("mDeRCJZbAttrib", typeof(int));
            dataColumn1.Caption = "招标性质";
            dataColumn1.DefaultValue = 0;            

            
            // The table joins the set only after all its columns are defined.
            this.Tables.Add(dataTable1);
        }
        
        public BillDeRCJData() {
            // The schema is created only on this path. Deserialization takes its tables from the
            // stream instead.
            this.InitDeRCJTable();
        }
        
        /// <summary>
        /// The base constructor restores tables and rows from the serialized data. InitDeRCJTable
        /// is not called, so the DeRCJ table exists only if the stream carried it.
        /// </summary>
        public BillDeRCJData(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }
        
        /// <summary>
        /// The name lookup on Tables returns null when no table called "DeRCJ" is present.
        /// </summary>
        public DataTable DeRCJ {
            get {
                return base.Tables["DeRCJ"];
            }
        }
        
        public string XmlData {
            get {
                // A DiffGram holds current and original row versions and row states but no schema,
                // so whoever reads it needs a set that already has the DeRCJ table.
                System.IO.StringWriter strw = new System.IO.StringWriter();
                this.WriteXml(strw, XmlWriteMode.DiffGram);
                return strw.ToString();
            }
            set {
                // Clear drops the rows but keeps the columns. ReadXml in DiffGram mode needs those
                // columns to map the incoming rows.
                this.Clear();
                this.BeginInit();
                try {
                    // An empty string leaves the set with no rows, so assigning "" resets the
                    // data.
                    if (value != "") {
                        System.IO.StringReader strm = new System.IO.StringReader(value);
                        this.ReadXml(strm, XmlReadMode.DiffGram);
                    }
                }
                finally {
                    // EndInit sits in finally, so the set leaves its initialization state even
                    // when ReadXml throws.
                    this.EndInit();
                }
            }
        }
    }
}
