/*
 * Defines an internal DataSet named "MessageJSFDData" with a parent table "MessageBill" and a
 * child table "MessageJSFD". The two are linked by BillDataID through a nested relation. The
 * default constructor runs InitClass, which creates the bill table first because the relation set
 * up at the end of InitMessageJSFDTable fetches both tables by name. GetFirstTable and
 * GetSecondTable return the tables by name. The deserialization constructor takes its schema from
 * the stream instead.
 */
using System;
using System.Data;

namespace FeeDataSets
{
    using System.Runtime.Serialization;
    using System.ComponentModel;
    
    [Serializable()]
    [DesignerCategoryAttribute("code")]
	internal class FeeRelationDataSet : DataSet {

		/// <summary>
		/// MessageBill is the parent table. Its BillDataID has no default and is the key column of
		/// the relation.
		/// </summary>
		private void InitMessageBillTable() {
			System.Data.DataTable billTable;
			System.Data.DataColumnCollection columns;
			System.Data.DataColumn dataColumn1;

            billTable = new System.Data.DataTable("MessageBill");
            columns = billTable.Columns;            
            dataColumn1 = columns.Add("BillDataID", typeof(int));
			            
			dataColumn1 = columns.Add("BillAttrib", typeof(double));
			dataColumn1.DefaultValue = 0;
			
			dataColumn1 = columns.Add("BillRowNumType", typeof(int));
			dataColumn1.DefaultValue = 0;
			
			dataColumn1 = columns.Add("BillRowNum", typeof(string));
			dataColumn1.DefaultValue = "";
            
            this.Tables.Add(billTable);
        }

		private void InitMessageJSFDTable() {
			System.Data.DataTable jsfdTable;
			System.Data.DataColumnCollection columns;
			System.Data.DataColumn dataColumn1;

            jsfdTable = new System.Data.DataTable("MessageJSFD");
            columns = jsfdTable.Columns; 
            
            // The child BillDataID must have the same int type as the parent column, because
            // Relations.Add rejects columns of different data types.
            dataColumn1 = columns.Add("BillDataID", typeof(int));
			
			dataColumn1 = columns.Add("MessageJSFDName", typeof(string));
			dataColumn1.DefaultValue = "";
			
			dataColumn1 = columns.Add("MessageJSFDTotal", typeof(double));
			dataColumn1.DefaultValue = 0;
			
			dataColumn1 = columns.Add("MessageJSFDRate", typeof(double));
			dataColumn1.DefaultValue = 0;
			
			dataColumn1 = columns.Add("MessageJSFDAmount", typeof(double));
			dataColumn1.DefaultValue = 0;
			
			dataColumn1 = columns.Add("MessageJSFDPrice", typeof(double));
			dataColumn1.DefaultValue = 0;
			
			dataColumn1 = columns.Add("MessageJSFDRemark", typeof(double));
			dataColumn1.DefaultValue = 0;
			            
            this.Tables.Add(jsfdTable);
		
				// The relation is built only after jsfdTable has been added. GetSecondTable looks
				// the table up by name and would return null before that.
				System.Data.DataColumn parentColumn;
				System.Data.DataColumn childColumn;
				parentColumn = this.GetFirstTable().Columns["BillDataID"];
				childColumn = this.GetSecondTable().Columns["BillDataID"];
				// This Add overload also creates a unique constraint on MessageBill.BillDataID and
				// a foreign key on MessageJSFD.BillDataID. Duplicate bill ids therefore throw, and
				// a child row's id must exist in MessageBill. Nested makes WriteXml place child
				// rows inside their parent row's element.
				base.Relations.Add("MessageBillJSFDRelation", parentColumn, childColumn).Nested = true;
		}

		public FeeRelationDataSet() {
            this.InitClass();
        }
        
		public FeeRelationDataSet(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }

		private void InitClass() {
            // DataSetName becomes the root element name when the set is written as XML.
            this.DataSetName = "MessageJSFDData";
			this.InitMessageBillTable();
			this.InitMessageJSFDTable();
        }
	

		public DataTable GetFirstTable() {
			return this.Tables["MessageBill"];
		}

		public DataTable GetSecondTable() {
			return this.Tables["MessageJSFD"];
		}
    }
}
