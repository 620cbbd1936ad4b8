/*
 * Builds and refreshes the print-selection part of the print form. It can recompute a per-page
 * total from the project's bill files and save the result to the project file. It can also
 * re-apply a report selection to three trees of project nodes and enable only the check boxes and
 * buttons that fit the selected node's level. Link and button handlers let the user pick bills,
 * save them back, and preview a report file. Most handlers share the form's `pd` project data. The
 * level rule is the same everywhere: a node with no parent is the project, a node with ImageIndex
 * 0 is the middle level, and any other node is a unit project.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using Bid.Common.Print;
using Bid.Common;
using Bid.Common.Ctrls;
using Bid.Common.Print.ReportDesign;
using Bid.Common.Data;
using Bid.Utils;
using DevExpress.XtraEditors;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
namespace Bid.Common.Ctrls.Print
{
    public partial class formPrint : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Works on a copy of `pd`, so `pd` stays unchanged while the copy is rewritten and saved
        /// with the new "Hetong" totals. It returns true after writing; any exception passes to the
        /// caller after both data sets are disposed in the finally block.
        /// </summary>
        private bool CalFirstSum(TreeView tv)
        {
            PrjData TempDt=(PrjData)pd.Copy();
            BillData curData=new BillData();
            try
            {
                int iSubProject,iBill;
                // A value of -1 means the selected node gives no sub-project or bill code; the
                // branches below pick a filter for whichever codes are set.
                GetTreeNodeProject(tv, out iSubProject, out iBill);
                string sFilter = "";
                DataRow[] delRows;
                if (iSubProject != -1 || iBill != -1)
                {
                    if (iSubProject != -1 && iBill != -1)
                    {
                        sFilter = string.Format("", "SubProjectCode", iSubProject, "BillCode", iBill);
                    }
                    else if (iSubProject != -1)
                    {
                        sFilter = string.Format("", "SubProjectCode", iSubProject);
                    }
                    else
                    {
                        sFilter = string.Format("", "BillCode", iBill);
                    }
                    delRows = TempDt.prjBillData.Select(sFilter, "");
                }
                else
                {
                    delRows = TempDt.prjBillData.Select("", "");
                }
                // Rows picked by the Select call are removed from the copy, so only the bill rows
                // left in `TempDt` are recomputed and saved below.
                foreach (DataRow delRow in delRows)
                {
                    TempDt.prjBillData.Rows.Remove(delRow);
                }
                //清单，定额综合单价合同
                DataColumn dc = curData.PageTable.Columns.Add("Hetong", typeof(Double));
                dc.DefaultValue = 0;
                foreach (DataRow r in TempDt.prjBillData.Rows)
                {
                    // `curData` is reused for every bill row: each read replaces its XML content,
                    // and the recomputed content is stored back into that row's "XmlData" column.
                    curData.XmlData = Bid.Common.Helper.FileOpr.ReadBillData(Bid.Common.Helper.FileOpr.dstPath, r["SubProjectCode"].ToString(), r["BillCode"].ToString(), r["FileName"].ToString(), "");
                    foreach (DataRow curRow in curData.PageTable.Rows)
                    {
                        // Holds the running page total, summed over all of the page's detail rows.
                        Double dHeTong = 0;
                        DataRow[] qdRows = curRow.GetChildRows("Page_Detail");
                        foreach (DataRow qdRow in qdRows)
                        {
                            Double dProjSel=0;
                            try
                            {
                                // A quantity that cannot be converted (for example DBNull or text)
                                // is swallowed and counts as 0, so that detail row adds nothing.
                                dProjSel = Convert.ToDouble(qdRow["工程量"]);
                            }
                            catch
                            {
                            }
                            DataRow[] dfRows = qdRow.GetChildRows("Detail_Fee");
                            if(dfRows.Length>0)
                            {	

                                // Only the first "Detail_Fee" child row decides whether the detail
                                // uses a quota; any other fee rows are ignored here.
                                DataRow dfRow = dfRows[0];
                                string sIs03 = dfRow["IS定额"].ToString();
                                bool bIs03Set = Bid.Common.Helper.ConvertType.Convert2bool(qdRow["是否套定额"]);
                                bool IS03 = sIs03 == "0";
                                // Flag "1" means the detail row is marked as set to a quota.
                                // Otherwise "0" means the fee row's IS定额 is "0", and "2" covers
                                // every other value. Only flags "1" and "2" read a quota number,
                                // so flag "0" leaves `sheNum` empty and the detail row is skipped.
                                string sflag = bIs03Set ? "1" : IS03 ? "0" : "2";
                                string sheNum = "";
                                if (sflag == "1" || sflag == "2")
                                {
                                    sheNum = dfRow["Sel_定额编号"].ToString();
                                }

                                if (sheNum != "")
                                {
                                    Double dAmount = 0;
                                    Double dSumAmout = 0;
                                    foreach (DataRow dfCoefRow in qdRow.GetChildRows("DetailBase_fee_Coef"))
                                    {
                                        // Only coefficient rows carrying the same quota number as
                                        // the fee row count; a detail with several matching rows
                                        // adds one product per row.
                                        if (dfCoefRow["Sel_定额编号"].ToString() == sheNum)
                                        {
                                            try
                                            {
                                                dAmount = Convert.ToDouble(dfCoefRow["Amount"]);
                                            }
                                            catch
                                            { }
                                            // Conversion failures are swallowed the same way as
                                            // for Amount.
                                            try
                                            {
                                                dSumAmout = Convert.ToDouble(dfCoefRow["SumAmount"]);
                                            }
                                            catch
                                            { }
                                            // Example: Amount 2, SumAmount 3 and quantity 10 add 2
                                            // × 3 × 10 = 60 to the page total.
                                            dHeTong += (dAmount * dSumAmout * dProjSel);

                                        }
                                    }
                                }
                            }
                        }
                        curRow["Hetong"] = dHeTong;
                    }
                    // Stores the bill's updated XML, including the new totals, back into the
                    // copied row so it is part of the saved project data.
                    r["XmlData"] = curData.XmlData;
                }
                // The DiffGram mode saves the copy together with its row states.
                TempDt.WriteXml(GetCurPrjFile(), XmlWriteMode.DiffGram);
                return true;
            }
            finally
            {
                TempDt.Dispose();
                curData.Dispose();
            }
        }	
        /// <summary>
        /// The page selection is refreshed only when the dialog closes with OK; the dialog is
        /// disposed in either case.
        /// </summary>
        private void menuFirstSum_Click(object sender, System.EventArgs e)
        {
            formReportSelect frm = new formReportSelect(pd);
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                RefreshSelectedItem(frm.M_SelLst, frm.MDT_SelLst);
            }
            frm.Dispose();
        }
        
        /// <summary>
        /// Walks the three trees in order: `imMraTKUua`, then `oREPvWpb7n`, then `MQqPPkd8Il`. Each
        /// walk starts at the tree's TopNode, the first node shown in the view, and moves by
        /// NextVisibleNode, so it only reaches nodes that are displayed (not inside collapsed
        /// parents). For each node found in the lists, it selects the node, calls NodeSelected,
        /// then checks the set of boxes for that node's level.
        /// </summary>
        private void RefreshSelectedItem(ArrayList SelLst , ArrayList MDTSelLst)
        {
			TreeNode tn=imMraTKUua.TopNode;
			TreeNode tn1=MQqPPkd8Il.TopNode;
			TreeNode tn2=oREPvWpb7n.TopNode;
			while(tn!=null)
			{
				if(DataInTag(tn,SelLst,MDTSelLst))
				{
					imMraTKUua.SelectedNode=tn;
					NodeSelected();
					// The parent test comes first, so a root node whose ImageIndex is 0 still
					// counts as the project level.
					bool is0Level=tn.Parent==null;
					bool is1Level=tn.ImageIndex==0;
					//项目
					if(is0Level)
					{
						ChkSetCheck(hrKrgv1gDi);
						ChkSetCheck(KJKrDlCOND);
						ChkSetCheck(IVLrp6E5aC);
						ChkSetCheck(tGjr7TwEkt);
						ChkSetCheck(BaqrOJcB0S);
						ChkSetCheck(rmQrVXY0gj);
						ChkSetCheck(iHhr1OhkiI);
						ChkSetCheck(j6HrBhlgJP);
						ChkSetCheck(NnDr4LN8hF);
						ChkSetCheck(KUIrK6nIup);
						ChkSetCheck(Ch5rRIsGnv);
						ChkSetCheck(toUrfFgKBP);
						ChkSetCheck(rZ8rjdpjyC);
						ChkSetCheck(iaErWPQMFH);
						ChkSetCheck(zNxrY34O1M);
					}
					else if(is1Level)
					{
						ChkSetCheck(PfErA3Xl7V);
						ChkSetCheck(tGjr7TwEkt);
						ChkSetCheck(BaqrOJcB0S);
						ChkSetCheck(rmQrVXY0gj);
						ChkSetCheck(iHhr1OhkiI);
						ChkSetCheck(j6HrBhlgJP);
						ChkSetCheck(NnDr4LN8hF);
						ChkSetCheck(KUIrK6nIup);
						ChkSetCheck(Ch5rRIsGnv);
						ChkSetCheck(toUrfFgKBP);
						ChkSetCheck(rZ8rjdpjyC);
						ChkSetCheck(iaErWPQMFH);
					}
						//单位工程
					else
					{
						ChkSetCheck(W37rddHRFN);
						ChkSetCheck(tGjr7TwEkt);
						ChkSetCheck(BaqrOJcB0S);
						ChkSetCheck(rmQrVXY0gj);
						ChkSetCheck(iHhr1OhkiI);
						ChkSetCheck(iaErWPQMFH);
						ChkSetCheck(Ty8rLClaJq);
						ChkSetCheck(fj8red3t6K);
					}
				}
				tn=tn.NextVisibleNode;
			}
			// The second tree is walked before `MQqPPkd8Il`, so its NodeSelected and check calls
			// run in that order.
			while(tn2!=null)
			{
				if(DataInTag(tn2,SelLst,MDTSelLst))
				{
					oREPvWpb7n.SelectedNode=tn2;
					NodeSelected();
					bool is0Level=tn2.Parent==null;
					bool is1Level=tn2.ImageIndex==0;
					//项目
					if(is0Level)
					{
						ChkSetCheck(CMZtwoaqS2);
						ChkSetCheck(Eq6thHOCHs);
						ChkSetCheck(SfatxjiHp0);
						ChkSetCheck(tnCtM7sZk3);
						ChkSetCheck(nILt2JVFKK);
						ChkSetCheck(zdptrxCuvJ);
						ChkSetCheck(tbtto3KlGC);
						ChkSetCheck(NjmtSYjrXU);
						ChkSetCheck(SVQtabB0YD);
						ChkSetCheck(MRatICmoHT);
						ChkSetCheck(dFPtuqIhBx);
						ChkSetCheck(JsTtQWouto);
						ChkSetCheck(ABet8MgC57);
						ChkSetCheck(PcittQi2r4);
						ChkSetCheck(nI9tceqb1Z);
					}
					else if(is1Level)
					{
						ChkSetCheck(ROqtG6tZ9k);
						ChkSetCheck(tnCtM7sZk3);
						ChkSetCheck(nILt2JVFKK);
						ChkSetCheck(zdptrxCuvJ);
						ChkSetCheck(tbtto3KlGC);
						ChkSetCheck(NjmtSYjrXU);
						ChkSetCheck(SVQtabB0YD);
						ChkSetCheck(MRatICmoHT);
						ChkSetCheck(dFPtuqIhBx);
						ChkSetCheck(JsTtQWouto);
						ChkSetCheck(ABet8MgC57);
						ChkSetCheck(PcittQi2r4);
					}
						//单位工程
					else
					{
						ChkSetCheck(CHUt0VHb4l);
						ChkSetCheck(tnCtM7sZk3);
						ChkSetCheck(nILt2JVFKK);
						ChkSetCheck(zdptrxCuvJ);
						ChkSetCheck(tbtto3KlGC);
						ChkSetCheck(PcittQi2r4);
						ChkSetCheck(acRtPfW7Kv);
						ChkSetCheck(oPMtiXyFE7);
					}
				}
				tn2=tn2.NextVisibleNode;
			}
			while(tn1!=null)
			{
				if(DataInTag(tn1,SelLst,MDTSelLst))
				{
					MQqPPkd8Il.SelectedNode=tn1;
					NodeSelected();
					bool is0Level=tn1.Parent==null;
					bool is1Level=tn1.ImageIndex==0;
					//项目
					if(is0Level)
					{
						ChkSetCheck(MCBPu0CoaB);
						ChkSetCheck(GDqP1U29uq);
						ChkSetCheck(X1uPB1I5Jy);
						ChkSetCheck(MgiPKBa8CE);
						ChkSetCheck(yNjPOQnFax);
						ChkSetCheck(k3hPRttwX0);
						ChkSetCheck(QJpPQBJZC5);
						ChkSetCheck(i4qPf7TYbb);
						ChkSetCheck(W34PjKpqi6);
						ChkSetCheck(IjdPWWP4Ur);
						ChkSetCheck(uSDPLoTYyH);
						ChkSetCheck(r76PgUrYaZ);
						ChkSetCheck(I2xPoY58y0);
						ChkSetCheck(h4mPSgIqyQ);
						ChkSetCheck(diAPapCQlh);
					}
					else if(is1Level)
					{
						ChkSetCheck(yNjPOQnFax);
						ChkSetCheck(k3hPRttwX0);
						ChkSetCheck(QJpPQBJZC5);
						ChkSetCheck(i4qPf7TYbb);
						ChkSetCheck(W34PjKpqi6);
						ChkSetCheck(IjdPWWP4Ur);
						ChkSetCheck(uSDPLoTYyH);
						ChkSetCheck(r76PgUrYaZ);
					}
						//单位工程
					else
					{
						ChkSetCheck(I28P47BJp7);
						ChkSetCheck(yNjPOQnFax);
						ChkSetCheck(QJpPQBJZC5);
						ChkSetCheck(r76PgUrYaZ);
						ChkSetCheck(PWwPIFRfya);
						ChkSetCheck(Vk5P8yWGXB);
					}
				}
				tn1=tn1.NextVisibleNode;
			}
        }
        /// <summary>
        /// Project-level and middle-level nodes are matched against `MDTSelLst`, and unit-project
        /// nodes against `SelLst`. The node's Tag and each list item are unboxed as int, so a Tag
        /// or item that is not an int throws InvalidCastException. The method returns true at the
        /// first equal value and false for an empty list or no match.
        /// </summary>
        private bool DataInTag(TreeNode node , ArrayList SelLst , ArrayList  MDTSelLst)
        {
            bool res = false;
            bool  is0Level=node.Parent==null;
            bool  is1Level=node.ImageIndex==0;
            if(is0Level||is1Level)
            {
                for(int i=0; i<MDTSelLst.Count;i++)
                {
                    if((int)node.Tag == (int)MDTSelLst[i])
                    {
                        res = true;
                        return res;
                    }
                }
            }
            else
            {
                for(int i=0;i<SelLst.Count;i++)
                {
                    if((int)node.Tag == (int)SelLst[i])
                    {
                        res = true;
                        return res;
                    }
                }
            }
            return res;
        }
        private void linkLabel2_LinkClicked(object sender, System.EventArgs e)
        {
            int iSubProject,iBill;
            // Codes come from the node selected in `imMraTKUua`; -1 in both means no usable node,
            // so nothing happens.
            GetTreeNodeProject(imMraTKUua, out iSubProject, out iBill);

            if (iSubProject != -1 || iBill!=-1)
            {
                foreach (DataRow  r in pd.prjBillData.Rows)
                {
                    // Only rows whose BillCode equals the selected bill code are opened, so
                    // nothing matches when the node gives only a sub-project code (`iBill` = -1).
                    if (iSubProject == -1 || iBill != -1)
                    {
                        if ( (int)r["BillCode"] == iBill )
                        {
                            BillData curData = new BillData();
                            curData.XmlData = Bid.Common.Helper.FileOpr.ReadBillData(Bid.Common.Helper.FileOpr.dstPath, r["SubProjectCode"].ToString(), r["BillCode"].ToString(), r["FileName"].ToString(), "");
                            // The bill is written back and previewed only when the selection
                            // dialog returns true.
                            if( formBillSelect.ShowSelectBill(ref curData) )
                            {
                                Bid.Common.Helper.FileOpr.WriteBillData(Bid.Common.Helper.FileOpr.dstPath, curData.XmlData, r["SubProjectCode"].ToString(), r["BillCode"].ToString(), r["FileName"].ToString(), "");
                                curData.Dispose();
                                string sTag = "";
                                string sFile = "";
                                bool bCheck = false;
                                // Only the file name from ChkVaild is used: the tag it returns is
                                // replaced by the fixed "ZBiao", and preview runs only when
                                // ChkVaild returns true.
                                bCheck = ChkVaild(Ty8rLClaJq,out sTag, out sFile);
                                sTag = "ZBiao";
                                if (bCheck) Libs.Preview(Handle, Application.StartupPath, sFile, sTag);
                            }
                        }
                    }

                }
            }
        }

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            // NodeSelected runs first so the preview uses the state for the current tree
            // selection.
            NodeSelected();
            string sTag ="";
            string sFile="";
            bool bCheck = false;
            bCheck = ChkVaild(Ty8rLClaJq,out sTag, out sFile);
            sTag = "ZBiao";
            if (bCheck) Libs.Preview(Handle, Application.StartupPath, sFile, sTag);
        }

		/// <summary>
		/// 预览或打印按钮点击处理
		/// </summary>
		private void ButtonClick_PreviewPrint(object sender,System.EventArgs e)
		{
			// The button's Tag must be set: its text names the check box "chkf" + Tag in panel
			// `ARPPtBWwMG`. The first such check box is passed to ChkNodeChanged; with no match
			// nothing happens.
			SimpleButton curBtn = (SimpleButton)sender;
			string tagName = curBtn.Tag.ToString();
			foreach(Control c in ARPPtBWwMG.Controls)
			{
				if(c is CheckBox && c.Name=="chkf"+tagName)
				{
					ChkNodeChanged((CheckBox)c);
					break;
				}
			}
		}

        private void lnkBidInfo_LinkClicked(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Every check box in `ARPPtBWwMG` is re-enabled first, so boxes disabled for the previous
        /// node do not stay disabled. Then only the boxes that do not apply to this node's level
        /// are turned off.
        /// </summary>
        private void treeSel3_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if(e.Node==null) return;
            foreach(Control c in ARPPtBWwMG.Controls)
            {
                if(c is CheckBox)	c.Enabled = true;
            }
            bool is0Level=e.Node.Parent==null;
            bool is1Level=e.Node.ImageIndex==0;
            //项目
            if(is0Level)
            {
                I28P47BJp7.Enabled = false;
                PWwPIFRfya.Enabled = false;
                Vk5P8yWGXB.Enabled = false;
            }
            else if(is1Level)
            {
                MCBPu0CoaB.Enabled = false;
                GDqP1U29uq.Enabled = false;
                X1uPB1I5Jy.Enabled = false;
                I28P47BJp7.Enabled = false;
                MgiPKBa8CE.Enabled = false;
                I2xPoY58y0.Enabled = false;
                h4mPSgIqyQ.Enabled = false;
                diAPapCQlh.Enabled = false;
                PWwPIFRfya.Enabled = false;
                Vk5P8yWGXB.Enabled = false;
            }
                //单位工程
            else
            {
                MCBPu0CoaB.Enabled = false;
                GDqP1U29uq.Enabled = false;
                X1uPB1I5Jy.Enabled = false;
                MgiPKBa8CE.Enabled = false;
                k3hPRttwX0.Enabled = false;
                i4qPf7TYbb.Enabled = false;
                W34PjKpqi6.Enabled = false;
                IjdPWWP4Ur.Enabled = false;
                uSDPLoTYyH.Enabled = false;
                I2xPoY58y0.Enabled = false;
                h4mPSgIqyQ.Enabled = false;
                diAPapCQlh.Enabled = false;
            }
            // Each button in the panel copies the Enabled state of its check box "chkf" + Tag. A
            // button with no such check box keeps its state, and a button with a null Tag throws.
            foreach(Control c in ARPPtBWwMG.Controls)
            {
                if(c is SimpleButton)
                {
                    string tag = c.Tag.ToString();
                    foreach(Control c1 in ARPPtBWwMG.Controls)
                    {
                        if((c1 is CheckBox)&&(c1.Name=="chkf"+tag))
                        {
                            c.Enabled = c1.Enabled;
                            break;
                        }
                    }
                }
            }
        }

        private void btnSelALL_Click(object sender, System.EventArgs e)
        {
            // The all and none buttons set every check box of one panel: `ARPPtBWwMG` here,
            // `WuSt6Z2kCf` below.
            SelALLChk(ARPPtBWwMG, true);
        }

        private void btnSelNone_Click(object sender, System.EventArgs e)
        {
            SelALLChk(ARPPtBWwMG, false);
        }

        private void btnALLSelDoc_Click(object sender, System.EventArgs e)
        {
            SelALLChk(WuSt6Z2kCf, true);
        }

        private void btnSelNoDoc_Click(object sender, System.EventArgs e)
        {
            SelALLChk(WuSt6Z2kCf, false);
        }
        /// <summary>
        /// Same steps as treeSel3_AfterSelect, but for panel `WuSt6Z2kCf`, and buttons are matched
        /// to check boxes named "chk" + Tag (no "f").
        /// </summary>
        private void treeV2_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if(e.Node==null) return;
            foreach(Control c in WuSt6Z2kCf.Controls)
            {
                if(c is CheckBox)	c.Enabled = true;
            }
            bool is0Level=e.Node.Parent==null;
            bool is1Level=e.Node.ImageIndex==0;
            //项目
            if(is0Level)
            {
                // At the project level this box is enabled only when `pd.Dtxm` has no rows.
                ROqtG6tZ9k.Enabled = (pd.Dtxm.Rows.Count==0);
                CHUt0VHb4l.Enabled = false;
                acRtPfW7Kv.Enabled = false;
                oPMtiXyFE7.Enabled = false;
            }
            else if(is1Level)
            {
                CHUt0VHb4l.Enabled = false;
                acRtPfW7Kv.Enabled = false;
                CMZtwoaqS2.Enabled = false;
                Eq6thHOCHs.Enabled = false;
                SfatxjiHp0.Enabled = false;
                nI9tceqb1Z.Enabled = false;
                NtpPzWBM3L.Enabled = false;
                ktCtLiod1v.Enabled = false;
            }
                //单位工程
            else
            {
                ROqtG6tZ9k.Enabled = false;
                NjmtSYjrXU.Enabled = false;
                SVQtabB0YD.Enabled = false;
                dFPtuqIhBx.Enabled = false;
                JsTtQWouto.Enabled = false;
                ABet8MgC57.Enabled = false;
                CMZtwoaqS2.Enabled = false;
                Eq6thHOCHs.Enabled = false;
                SfatxjiHp0.Enabled = false;
                nI9tceqb1Z.Enabled = false;
                NtpPzWBM3L.Enabled = false;
                ktCtLiod1v.Enabled = false;
            }
            foreach(Control c in WuSt6Z2kCf.Controls)
            {
                if(c is SimpleButton)
                {
                    string tag = c.Tag.ToString();
                    foreach(Control c1 in WuSt6Z2kCf.Controls)
                    {
                        if((c1 is CheckBox)&&(c1.Name=="chk"+tag))
                        {
                            c.Enabled = c1.Enabled;
                            break;
                        }
                    }
                }
            }
        }

        private void linkLabel_SelSubject_LinkClicked(object sender, System.EventArgs e)
        {
            int iSubProject,iBill;
            // Same steps as linkLabel2_LinkClicked, but the node comes from `oREPvWpb7n`, the file
            // name from the `acRtPfW7Kv` check, and the preview tag is "ZonHe".
            GetTreeNodeProject(oREPvWpb7n, out iSubProject, out iBill);

            if (iSubProject != -1 || iBill!=-1)
            {
                foreach (DataRow  r in pd.prjBillData.Rows)
                {
                    if (iSubProject == -1 || iBill != -1)
                    {
                        // As in linkLabel2_LinkClicked, a node that gives no bill code (`iBill` =
                        // -1) matches no row.
                        if ( (int)r["BillCode"] == iBill )
                        {
                            BillData curData = new BillData();
                            curData.XmlData = Bid.Common.Helper.FileOpr.ReadBillData(Bid.Common.Helper.FileOpr.dstPath, r["SubProjectCode"].ToString(), r["BillCode"].ToString(), r["FileName"].ToString(), "");
                            if( formBillSelect.ShowSelectBill(ref curData) )
                            {
                                Bid.Common.Helper.FileOpr.WriteBillData(Bid.Common.Helper.FileOpr.dstPath, curData.XmlData, r["SubProjectCode"].ToString(), r["BillCode"].ToString(), r["FileName"].ToString(), "");
                                curData.Dispose();
                                string sTag = "";
                                string sFile = "";
                                bool bCheck = false;
                                bCheck = ChkVaild(acRtPfW7Kv,out sTag, out sFile);
                                sTag = "ZonHe";
                                if (bCheck) Libs.Preview(Handle, Application.StartupPath, sFile, sTag);
                            }
                        }
                    }
                }
            }
        }

	}
}
