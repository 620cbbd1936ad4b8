/*
 * Shows bid-project data in a view driven by a tree: selecting a leaf saves the previous selection
 * and reloads one of two tables from XML. A node titled "工作内容" fills dtGzOutRow, shown in tlZJCS,
 * by flattening nested gzglid/idGroup elements into rows linked through GUID and PARENTGUID. A
 * PEngNode instead fills dtGzGL, shown in tlBill, from the GzglGzxx_Struc elements of its data
 * file. InitUI_Bill must run first: it defines and binds both tables, stores the project XML and
 * sets IsBinded, which BuildData checks before doing anything. The selected node's Tag, cast to
 * BidderPrjDataNode, supplies the codes and file names used to find the XML.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace Bid.Bidder.UC
{
    public class UC_Csxm : Bid.Bidder.UC.UC_Fbfx
    {
        /// <summary>
        /// Rows for the "工作内容" view, bound to tlZJCS; nesting is expressed by each row's PARENTGUID
        /// matching another row's GUID.
        /// </summary>
        DataTable dtGzOutRow;

        /// <summary>
        /// One row per GzglGzxx_Struc element of the selected PEngNode's data file, bound to
        /// tlBill.
        /// </summary>
        DataTable dtGzGL;

        /// <summary>
        /// Stays false until InitUI_Bill has bound the tables; BuildData returns at once while it
        /// is false, so selection events raised earlier load nothing.
        /// </summary>
        bool IsBinded = false;

        private System.ComponentModel.IContainer components;

        public UC_Csxm()
        {
            InitializeComponent();

            // Both tables are created empty here so UI_Clear and BuildData find non-null tables
            // even before InitUI_Bill gives them columns.
            dtGzOutRow = new DataTable();

            dtGzGL = new DataTable();

            SetStyle_BorderStyle();
        }

        /// <summary>
        /// Replaces both tables with freshly defined schemas, dropping any earlier rows, then binds
        /// them and selects the first tree node, which runs BuildData through the selection
        /// handlers. pdxml is the project XML that BuildData queries for the work-content view.
        /// </summary>
        public override void InitUI_Bill(System.Xml.XmlDocument pdxml, Boolean isDlbj = false)
        {

            #region 工作内容

            dtGzOutRow = new DataTable();

            dtGzOutRow.Columns.Add(new DataColumn("ZJID", System.Type.GetType("System.String")));

            dtGzOutRow.Columns.Add(new DataColumn("GUID", System.Type.GetType("System.String")));

            dtGzOutRow.Columns.Add(new DataColumn("PARENTGUID", System.Type.GetType("System.String")));

            dtGzOutRow.Columns.Add(new DataColumn("LOCTYPE", System.Type.GetType("System.String")));

            dtGzOutRow.Columns.Add(new DataColumn("LOCTEXT", System.Type.GetType("System.String")));

            dtGzOutRow.Columns.Add(new DataColumn("NEGATIVE", System.Type.GetType("System.String")));

            dtGzOutRow.Columns.Add(new DataColumn("UNITTYPE", System.Type.GetType("System.String")));

            // ADJUSTPRICE and PRICE are decimal, so the text Element_gzOutRow assigns to them is
            // converted by the DataRow and must be numeric.
            dtGzOutRow.Columns.Add(new DataColumn("ADJUSTPRICE", System.Type.GetType("System.Decimal")));

            dtGzOutRow.Columns.Add(new DataColumn("PRICE", System.Type.GetType("System.Decimal")));

            dtGzOutRow.Columns.Add(new DataColumn("NAME", System.Type.GetType("System.String")));

            dtGzOutRow.Columns.Add(new DataColumn("REMARK", System.Type.GetType("System.String")));

            #endregion

            #region 构件

            dtGzGL = new DataTable();

            dtGzGL.Columns.Add(new DataColumn("ZJID", System.Type.GetType("System.String")));

            dtGzGL.Columns.Add(new DataColumn("GUID", System.Type.GetType("System.String")));

            dtGzGL.Columns.Add(new DataColumn("PARENTGUID", System.Type.GetType("System.String")));

            dtGzGL.Columns.Add(new DataColumn("LOCTYPE", System.Type.GetType("System.String")));

            dtGzGL.Columns.Add(new DataColumn("LOCTEXT", System.Type.GetType("System.String")));

            dtGzGL.Columns.Add(new DataColumn("NEGATIVE", System.Type.GetType("System.String")));

            // QUANTITY, UNITPRICE and PRICE are decimal; Element2Data_GL stores DBNull for empty
            // text because an empty string cannot be converted to decimal.
            dtGzGL.Columns.Add(new DataColumn("QUANTITY", System.Type.GetType("System.Decimal")));

            dtGzGL.Columns.Add(new DataColumn("UNITPRICE", System.Type.GetType("System.Decimal")));

            dtGzGL.Columns.Add(new DataColumn("PRICE", System.Type.GetType("System.Decimal")));

            dtGzGL.Columns.Add(new DataColumn("BASEUNIT", System.Type.GetType("System.String")));

            dtGzGL.Columns.Add(new DataColumn("DATA", System.Type.GetType("System.String")));

            dtGzGL.Columns.Add(new DataColumn("NAME", System.Type.GetType("System.String")));

            dtGzGL.Columns.Add(new DataColumn("XMLTEXT", System.Type.GetType("System.String")));

            #endregion

            // Set before binding and before selecting a node, since that selection raises the
            // handlers that call BuildData, which would otherwise return without loading.
            IsBinded = true;

            tlZJCS.DataSource = dtGzOutRow;

            // DataMember is cleared so tlBill binds to the DataTable itself.
            tlBill.DataMember = "";

            tlBill.DataSource = dtGzGL;

            // m_pdxml must be stored before the selection below, because BuildData reads it when
            // the work-content node becomes selected.
            m_pdxml = pdxml;
            if (tvBill.Nodes.Count > 0)
            {
                tvBill.Nodes[0].Expand();
                // Selecting the root goes through tvBill_BeforeSelect, which moves the selection
                // down to the first leaf beneath it.
                tvBill.SelectedNode = tvBill.Nodes[0];

            }
        }

        /// <summary>
        /// Resets the tree nodes through prepareNode, empties the work-content table and switches
        /// back to the tlZJCS view; dtGzGL keeps its rows until BuildData next handles a node of
        /// another kind.
        /// </summary>
        public override void UI_Clear()
        {
            Bid.Common.Helper.ConvertType.prepareNode(tvBill.Nodes, 0);
            dtGzOutRow.Clear();

            VisibleTreelist(true);
        }
        /// <summary>
        /// Rebuilds data for the current selection. A node titled exactly "工作内容" takes the
        /// work-content path; any other node switches to the tlBill view and reloads dtGzGL only if
        /// its Tag is a PEngNode.
        /// </summary>
        protected override void BuildData()
        {
            if (!IsBinded)
            {
                return;
            }

            // Emptied on every call in both branches, so the work-content table never keeps rows
            // from an earlier selection.
            dtGzOutRow.Clear();

            if (tvBill.SelectedNode != null)
            {
                if (tvBill.SelectedNode.Text == "工作内容")
                {
                    VisibleTreelist(true);

                    XmlDocument xml_gzlist = new XmlDocument();

                    // GetChildNode returns XML text for the selected node's code and parent code;
                    // each child of its root becomes one top-level row.
                    xml_gzlist.LoadXml(Bid.Bidder.FileHelper.BidderFileOpr.GetChildNode(m_pdxml, GetCode(), GetParentCode(), "", Bid.Common.Helper.EnumClass.TVDataType.SingleProject));

                    XmlElement root = xml_gzlist.DocumentElement;

                    XmlNodeList gz_outrow_list = root.ChildNodes;

                    int i = 0;

                    // Each root child must be an element, because foreach casts every child node
                    // to XmlElement; a comment or text node would throw InvalidCastException.
                    foreach (XmlElement gz_outrow in gz_outrow_list)
                    {
                        i++;

                        // Top-level row: empty ZJID and LOCTYPE, LOCTEXT set to the element's tag
                        // name, PARENTGUID left null, and a fresh GUID that the rows nested under
                        // it point to.
                        DataRow drow_in = dtGzOutRow.NewRow();

                        drow_in["ZJID"] = "";

                        drow_in["GUID"] = Guid.NewGuid().ToString();

                        drow_in["LOCTYPE"] = "";

                        drow_in["LOCTEXT"] = gz_outrow.Name.ToString();

                        dtGzOutRow.Rows.Add(drow_in);

                        foreach (XmlElement gz_child in gz_outrow.ChildNodes)
                        {
                            // Only gzglid and idGroup children are descended into; other children
                            // of a top-level element are ignored.
                            if (gz_child.Name.ToString() == "gzglid" || gz_child.Name.ToString() == "idGroup")
                            {
                                Element_gzOutRow(gz_child.ChildNodes, drow_in["GUID"].ToString());
                            }
                        }

                    }
                }
                else
                {
                    VisibleTreelist(false);
                    // Cleared before the node-type check, so a selection that is not a PEngNode
                    // leaves tlBill empty.
                    dtGzGL.Clear();

                    // The Tag must be a BidderPrjDataNode, or the cast throws.
                    if (tvBill.SelectedNode != null && ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType
                            == Bid.Bidder.Data.BidderPrjDataType.PEngNode)
                    {
                        XmlDocument xmlDoc = new XmlDocument();

                        // The file path is dstPath combined with the node's DataFileName.
                        xmlDoc.Load(System.IO.Path.Combine(Bid.Bidder.FileHelper.BidderFileOpr.dstPath, XMLDataFile_Eng_FileName));


                        XmlElement root = xmlDoc.DocumentElement;

                        XmlNodeList gz_outrow_list = root.ChildNodes;


                        foreach (XmlElement gz_outrow in gz_outrow_list)
                        {
                            if (gz_outrow.Name.ToString() == "GzglGzxx_Struc")
                            {
                                // Each GzglGzxx_Struc element yields one dtGzGL row with an empty
                                // PARENTGUID; other root children are skipped.
                                Element2Data_GL(gz_outrow.ChildNodes, "");
                            }
                        }

                    }
                }

                // Both lists are expanded regardless of which one is visible.
                tlZJCS.ExpandAll();

                tlBill.ExpandAll();
            }
        }

        /// <summary>
        /// Builds one dtGzGL row from the child elements in nodelist, matched by tag name. Simple
        /// fields take the inner text, with later duplicates overwriting earlier ones. Gzgcfl and
        /// Gzspq elements are appended as whole XML, and the Gzglz element's XML goes to XMLTEXT.
        /// The row is added even when no child matched.
        /// </summary>
        private void Element2Data_GL(XmlNodeList nodelist, string PARENTGUID)
        {

            string InnerText = "";
            string OuterXml = "";

            DataRow drow_gzGL = dtGzGL.NewRow();

            foreach (XmlElement node in nodelist)
            {
                InnerText = node.InnerText;
                OuterXml = node.OuterXml;

                #region 赋值

                if (node.Name.ToString() == "ID")
                {
                    drow_gzGL["ZJID"] = InnerText;
                }

                if (node.Name.ToString() == "LOCTYPE")
                {
                    drow_gzGL["LOCTYPE"] = InnerText;
                }

                if (node.Name.ToString() == "LOCTEXT")
                {
                    drow_gzGL["LOCTEXT"] = InnerText;
                }

                if (node.Name.ToString() == "NEGATIVE")
                {
                    drow_gzGL["NEGATIVE"] = InnerText;
                }

                if (node.Name.ToString() == "QUANTITY")
                {
                    // Empty text becomes DBNull, since "" cannot convert to the decimal column;
                    // any other text must be numeric.
                    drow_gzGL["QUANTITY"] = InnerText == "" ? (object)DBNull.Value : InnerText;
                }

                if (node.Name.ToString() == "UNITPRICE")
                {
                    drow_gzGL["UNITPRICE"] = InnerText == "" ? (object)DBNull.Value : InnerText;
                }

                if (node.Name.ToString() == "PRICE")
                {
                    drow_gzGL["PRICE"] = InnerText == "" ? (object)DBNull.Value : InnerText;
                }

                if (node.Name.ToString() == "BASEUNIT")
                {
                    drow_gzGL["BASEUNIT"] = InnerText;
                }

                if (node.Name.ToString() == "Gzgcfl")
                {
                    // DATA starts as DBNull, whose ToString is empty, so the first Gzgcfl starts
                    // the string and later ones are appended in document order.
                    drow_gzGL["DATA"] = drow_gzGL["DATA"].ToString() + OuterXml;
                }

                if (node.Name.ToString() == "Gzspq")
                {
                    drow_gzGL["NAME"] = drow_gzGL["NAME"].ToString() + OuterXml;
                }

                if (node.Name.ToString() == "Gzglz")
                {
                    drow_gzGL["XMLTEXT"] = OuterXml;
                }


                #endregion
            }

            drow_gzGL["PARENTGUID"] = PARENTGUID;

            // Example: children <Gzgcfl>a</Gzgcfl><Gzgcfl>b</Gzgcfl> give DATA
            // "<DATA><Gzgcfl>a</Gzgcfl><Gzgcfl>b</Gzgcfl></DATA>"; with none it is
            // "<DATA></DATA>". NAME is wrapped the same way around the Gzspq elements.
            drow_gzGL["DATA"] = "<DATA>" + drow_gzGL["DATA"].ToString() + "</DATA>";

            drow_gzGL["NAME"] = "<NAME>" + drow_gzGL["NAME"].ToString() + "</NAME>";

            dtGzGL.Rows.Add(drow_gzGL);

        }

        /// <summary>
        /// true shows only tlZJCS. false shows tlBill together with pnlButtom and gcTzNr, and calls
        /// Element2Data on each of the four grids with an empty argument.
        /// </summary>
        private void VisibleTreelist(bool isBZ)
        {
            if (isBZ)
            {
                this.tlZJCS.Visible = true;
                this.tlBill.Visible = false;
                this.pnlButtom.Visible = false;
                this.gcTzNr.Visible = false;
            }
            else
            {
                this.tlZJCS.Visible = false;
                this.tlBill.Visible = true;
                this.pnlButtom.Visible = true;
                this.gcTzNr.Visible = true;

                Element2Data(gvDe, dtDataNodeDe, "");
                Element2Data(gvGLJ, dtDataNodeGLJ, "");
                Element2Data(gvXMTZ, dtDataNodeXMTZ, "");
                Element2Data(gvGZNR, dtDataNodeGZNR, "");
            }
        }

        /// <summary>
        /// Builds one dtGzOutRow row from the children of a gzglid or idGroup element and recurses
        /// into nested gzglid/idGroup children. Each such element therefore becomes one row whose
        /// PARENTGUID is the GUID of the enclosing element's row. A row gets a GUID only when it
        /// has a gzglz child.
        /// </summary>
        private void Element_gzOutRow(XmlNodeList nodelist, string PARENTGUID)
        {
            string InnerText = "";
            string PNODEID = "";

            bool flag_HasRow = false;

            // The row is created up front but added only once: either just before the first nested
            // group or after the loop.
            DataRow drow = dtGzOutRow.NewRow();

            foreach (XmlElement node in nodelist)
            {
                InnerText = node.InnerText;

                #region 赋值

                if (node.Name.ToString() == "gzglz")
                {
                    drow["ZJID"] = InnerText;
                    // The GUID is created here, so nested rows get a parent id only if gzglz comes
                    // before the nested gzglid/idGroup element; otherwise PNODEID is still empty
                    // when the recursion runs.
                    drow["GUID"] = Guid.NewGuid().ToString();
                    PNODEID = drow["GUID"].ToString();
                }

                if (node.Name.ToString() == "loctype")
                {
                    drow["LOCTYPE"] = InnerText;
                }

                if (node.Name.ToString() == "loctext")
                {
                    drow["LOCTEXT"] = InnerText;
                }

                if (node.Name.ToString() == "negative")
                {
                    drow["NEGATIVE"] = InnerText;
                }

                if (node.Name.ToString() == "unittype")
                {
                    drow["UNITTYPE"] = InnerText;
                }

                if (node.Name.ToString() == "adjustprice")
                {
                    // The column is decimal, so this text must be numeric.
                    drow["ADJUSTPRICE"] = InnerText;
                }

                if (node.Name.ToString() == "price")
                {
                    drow["PRICE"] = InnerText;
                }

                if (node.Name.ToString() == "name")
                {
                    drow["NAME"] = InnerText;
                }

                if (node.Name.ToString() == "remark")
                {
                    drow["REMARK"] = InnerText;
                }

                if (node.Name.ToString() == "gzglid" ||
                    node.Name.ToString() == "idGroup")
                {
                    // Adding the row before recursing keeps each parent ahead of its children in
                    // the table; flag_HasRow stops a second nested group from adding the row
                    // again.
                    if (!flag_HasRow)
                    {
                        drow["PARENTGUID"] = PARENTGUID;
                        dtGzOutRow.Rows.Add(drow);
                        flag_HasRow = true;
                    }

                    Element_gzOutRow(node.ChildNodes, PNODEID);
                }

                #endregion
            }

            // Rows without a nested group are added here, after all their fields are filled.
            if (!flag_HasRow)
            {
                drow["PARENTGUID"] = PARENTGUID;

                dtGzOutRow.Rows.Add(drow);
            }
        }

        /// <summary>
        /// Returns the code used to look up the work-content XML. A SingleNode gives its Code, a
        /// UnitNode its ParentCode, and a PEngNode the part of DataFileName before the first
        /// underscore; anything else gives "".
        /// </summary>
        private string GetCode()
        {
            if (tvBill.SelectedNode != null)
            {
                if (((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType
                        == Bid.Bidder.Data.BidderPrjDataType.SingleNode)
                {
                    return ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).Code;
                }
                else if (((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType
                        == Bid.Bidder.Data.BidderPrjDataType.UnitNode)
                {
                    return ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).ParentCode;

                }
                else if (((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType
                == Bid.Bidder.Data.BidderPrjDataType.PEngNode)
                {
                    string fileName = ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).DataFileName;

                    // Example: "A12_gz.xml" gives "A12". A name without an underscore makes
                    // IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                    return fileName.Substring(0, fileName.IndexOf("_"));
                }
                else
                {
                    return "";
                }


            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The data file name BuildData loads for a PEngNode; "" for any other node or when nothing
        /// is selected.
        /// </summary>
        private string XMLDataFile_Eng_FileName
        {
            get
            {
                if (tvBill.SelectedNode != null)
                {
                    if (((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType
                == Bid.Bidder.Data.BidderPrjDataType.PEngNode)
                    {
                        return ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).DataFileName;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Second key passed to GetChildNode. A PEngNode gives its ParentCode and a UnitNode its
        /// own Code, the reverse of the field GetCode takes for a UnitNode.
        /// </summary>
        private string GetParentCode()
        {
            if (tvBill.SelectedNode != null)
            {
                if (((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType
                        == Bid.Bidder.Data.BidderPrjDataType.PEngNode)
                {
                    return ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).ParentCode;

                }
                else if (((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType
                        == Bid.Bidder.Data.BidderPrjDataType.UnitNode)
                {
                    return ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).Code;
                }
                else
                {
                    return "";
                }


            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns Code only for a PEngNode, and "" otherwise.
        /// </summary>
        private string GetPEngCode()
        {
            if (tvBill.SelectedNode != null)
            {
                if (((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).NodeType
                        == Bid.Bidder.Data.BidderPrjDataType.PEngNode)
                {
                    return ((Bid.Bidder.Data.BidderPrjDataNode)tvBill.SelectedNode.Tag).Code;
                }
                else
                {
                    return "";
                }


            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Nodes with children cannot be selected: the selection is cancelled, the node expanded
        /// and the selection moved to its first child. That raises this handler again, repeating
        /// until a leaf is reached. Before a leaf replaces an existing selection, Save runs for the
        /// current one.
        /// </summary>
        public override void tvBill_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                e.Node.Expand();

                e.Cancel = true;

                tvBill.SelectedNode = e.Node.Nodes[0];
            }
            else
            {
                if (tvBill.SelectedNode != null)
                {
                    // Save runs while tvBill.SelectedNode still refers to the old node, because
                    // the new one is not selected yet.
                    Save();
                }
            }
        }
        /// <summary>
        /// Reloads the data for the newly selected node; BuildData itself checks IsBinded.
        /// </summary>
        protected override void tvBill_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null)
            {
                BuildData();
            }
        }


        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">为true则释放托管资源和非托管资源;为false则仅释放非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that resizes and repositions controls inherited from UC_Fbfx. It also
        /// sets header alignment and disables sorting on tlcAmount, tlcPrice and tlcTotal. Each
        /// BeginInit and SuspendLayout is paired with an EndInit or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcBill)).BeginInit();
            this.pnlButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTzNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataNodeGLJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataNodeDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataNodeXMTZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataNodeGZNR)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Size = new System.Drawing.Size(215, 426);
            // 
            // tcBill
            // 
            this.tcBill.Size = new System.Drawing.Size(676, 426);
            // 
            // tvBill
            // 
            this.tvBill.LineColor = System.Drawing.Color.Black;
            this.tvBill.Size = new System.Drawing.Size(211, 422);
            // 
            // pnlButtom
            // 
            this.pnlButtom.Location = new System.Drawing.Point(0, 234);
            this.pnlButtom.Size = new System.Drawing.Size(670, 186);
            // 
            // tlcAmount
            // 
            this.tlcAmount.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcAmount.OptionsColumn.AllowSort = false;
            // 
            // tlcPrice
            // 
            this.tlcPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcPrice.OptionsColumn.AllowSort = false;
            // 
            // tlcTotal
            // 
            this.tlcTotal.AppearanceHeader.Options.UseTextOptions = true;
            this.tlcTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlcTotal.OptionsColumn.AllowSort = false;
            // 
            // gcTzNr
            // 
            this.gcTzNr.Location = new System.Drawing.Point(425, 2);
            this.gcTzNr.Size = new System.Drawing.Size(243, 225);
            // 
            // panelControl2
            // 
            this.panelControl2.Size = new System.Drawing.Size(670, 229);
            // 
            // pnlGLJ
            // 
            this.pnlGLJ.Size = new System.Drawing.Size(670, 186);
            // 
            // UC_Csxm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_Csxm";
            this.Size = new System.Drawing.Size(891, 426);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcBill)).EndInit();
            this.pnlButtom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTzNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtDataNodeGLJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataNodeDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataNodeXMTZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDataNodeGZNR)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
