/*
 * Prepares the data file behind each print-preview report on the print form, then opens the
 * preview. PreviewReport asks PrepareReport to act on the checkbox that stands for the report.
 * PrepareReport filters a copy of the project dataset pd, by the Dtxm or bill selected in one of
 * several tree views or in a selection dialog, and writes it as an XML DiffGram. The file usually
 * goes to the shared TempDataFile path, though some branches switch to a per-Dtxm file.
 * Libs.Preview then gets that path and the report name. Helpers at the top walk control trees to
 * tick or clear groups of checkboxes.
 */
namespace Bid.Common.Ctrls.Print
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing.Printing;
    using Bid.Common.Ctrls;
    using Bid.Common.Data;
    using Bid.Common.Helper;
    using Bid.Utils;
    using C1.Win.C1FlexGrid;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using System.Windows.Forms;
    using System.IO;

    public partial class formPrint : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Walks the control tree depth-first in each container's Controls order and appends every
        /// enabled CheckBox to list. It does not descend into an enabled CheckBox. Disabled
        /// checkboxes and other controls are searched for nested controls instead.
        /// </summary>
        private void CollectCheckBoxes(Control parent, ArrayList list)
        {
            for (Int32 index = 0; index < parent.Controls.Count; index++)
            {
                // The Enabled test means greyed-out report boxes are never collected, so they
                // cannot be picked up by whatever acts on the list.
                if (parent.Controls[index] is CheckBox && ((CheckBox)parent.Controls[index]).Enabled)
                {
                    list.Add(parent.Controls[index]);
                    continue;
                }
                // Recursion handles group boxes and panels nested at any depth; a control with no
                // children simply ends the recursion.
                this.CollectCheckBoxes(parent.Controls[index], list);
            }
        }
        /// <summary>
        /// Uses the same depth-first walk as CollectCheckBoxes, but sets Checked on each enabled
        /// CheckBox found instead of collecting it. Disabled boxes keep their current state.
        /// </summary>
        private void SetCheckBoxes(Control parent, bool isChecked)
        {
            for (Int32 index = 0; index < parent.Controls.Count; index++)
            {
                if (parent.Controls[index] is CheckBox && ((CheckBox)parent.Controls[index]).Enabled)
                {
                    ((CheckBox)parent.Controls[index]).Checked = isChecked;
                    continue;
                }
                this.SetCheckBoxes(parent.Controls[index], isChecked);
            }
        }
        /// <summary>
        /// The four click handlers below tick or clear every enabled checkbox under one of two
        /// container controls. Each handler sets one whole group at once.
        /// </summary>
        private void SelectAllFirstGroup_Click(Object sender, EventArgs args)
        {
            this.SetCheckBoxes(whcMGVGou3, true);
        }
        private void ClearFirstGroup_Click(Object sender, EventArgs args)
        {
            this.SetCheckBoxes(whcMGVGou3, false);
        }
        private void SelectAllSecondGroup_Click(Object sender, EventArgs args)
        {
            this.SetCheckBoxes(t5IMKv9Gi0, true);
        }
        private void ClearSecondGroup_Click(Object sender, EventArgs args)
        {
            this.SetCheckBoxes(t5IMKv9Gi0, false);
        }
        /// <summary>
        /// Full path of the scratch data file inside the directory returned by GetTemp. Most
        /// PrepareReport branches write here, so each preparation overwrites the file left by the
        /// previous one.
        /// </summary>
        private String TempDataFile
        {
            get { return Path.Combine(this.GetTemp(), YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(27932)); }
        }
        /// <summary>
        /// Shorthand that writes the Dtxm data without copying details into the project info row.
        /// </summary>
        private void WriteDtxm(PrjData data, Int32 dtxmId, String fileName)
        {
            this.WriteDtxm(data, dtxmId, fileName, false);
        }
        /// <summary>
        /// Trims the given dataset in place to the data that belongs to dtxmId, then saves it to
        /// fileName. dtxmId 0 skips the Dtxm-table step and keeps only other-fee rows whose Dtxm
        /// column reads "0". Callers pass a copy of pd, because the rows removed here are gone from
        /// that dataset.
        /// </summary>
        private void WriteDtxm(PrjData data, Int32 dtxmId, String fileName, Boolean setInfo)
        {
            if (dtxmId != 0)
            {
                String prjName = data.PrjName;
                // Removes the Dtxm rows matched by the filter built from the fixed prefix plus the
                // id. For example, id 7 gives the prefix followed by "7".
                DataRow[] rows = data.Dtxm.Select(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(27950) + dtxmId.ToString(), "");
                for (Int32 index = 0; index < rows.Length; index++)
                {
                    data.Dtxm.Rows.Remove(rows[index]);
                }
                // With setInfo, each remaining Dtxm row whose id column equals dtxmId overwrites
                // fields of the first prjInfo row. The project name gets the row's text appended
                // after a separator, and five more values are copied across. This requires prjInfo
                // to hold at least one row.
                if (setInfo)
                {
                    foreach (DataRow dtxmRow in data.Dtxm.Rows)
                    {
                        if (dtxmId.ToString() == dtxmRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10934)].ToString())
                        {
                            DataRow infoRow = data.prjInfo.Rows[0];
                            infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(27972)] = prjName + YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(860) + dtxmRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(11002)].ToString();
                            infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(27990)] = dtxmRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28014)];
                            infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28040)] = dtxmRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28068)];
                            infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28098)] = dtxmRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28124)];
                            infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28152)] = dtxmRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28172)];
                            infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28190)] = dtxmRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28212)];
                        }
                    }
                }
            }
            // Runs backwards so that removing a row does not shift the rows still to be visited.
            // Every other-fee row whose Dtxm column differs from dtxmId is dropped, along with its
            // child rows.
            for (Int32 rowIndex = data.prjOther.Rows.Count - 1; rowIndex >= 0; rowIndex--)
            {
                DataRow otherRow = data.prjOther.Rows[rowIndex];
                if (otherRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10934)].ToString() != dtxmId.ToString())
                {
                    // Grandchild and child rows are collected through the two relations while the
                    // parent row is still in its table. They are removed only afterwards, so the
                    // relation lookups see intact data.
                    ArrayList feeRows = new ArrayList();
                    ArrayList itemRows = new ArrayList();
                    foreach (DataRow feeRow in otherRow.GetChildRows(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28232)))
                    {
                        feeRows.Add(feeRow);
                        foreach (DataRow itemRow in feeRow.GetChildRows(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28272)))
                        {
                            itemRows.Add(itemRow);
                        }
                    }
                    data.prjOther.Rows.Remove(otherRow);
                    foreach (DataRow feeRow in feeRows)
                    {
                        data.prjOtherFX.Rows.Remove(feeRow);
                    }
                    foreach (DataRow itemRow in itemRows)
                    {
                        data.LXXM.Rows.Remove(itemRow);
                    }
                }
            }
            // Bill and method data are emptied in every case, so files from this writer carry only
            // Dtxm, info and other-fee data.
            data.prjBillData.Clear();
            data.prjMethod.Clear();
            // AcceptChanges commits the remaining rows. The DiffGram then records them as plain
            // current rows with no pending changes.
            data.AcceptChanges();
            data.WriteXml(fileName, XmlWriteMode.DiffGram);
        }
        /// <summary>
        /// Handles only the three Dtxm-based report boxes and reports through isAll and dtxmId what
        /// the user picked. It returns false only when the Dtxm selection dialog is cancelled; for
        /// any other box it returns true without writing anything.
        /// </summary>
        private Boolean PrepareDtxmData(CheckBox box, out Boolean isAll, out Int32 dtxmId)
        {
            isAll = false;
            dtxmId = -1;
            if (box == this.TY7Mjja5cW || box == this.l8bMhWRLKQ || box == this.yYOMRXXu6O)
            {
                // Works on a copy so the removals done by WriteDtxm leave pd intact.
                PrjData data = (PrjData)this.pd.Copy();
                if (data.Dtxm.Rows.Count > 0)
                {
                    // The dialog fills isAll and dtxmId. A concrete id (not -1) is written to the
                    // per-id file that pRnxmSsH6U returns for it.
                    if (formSelectDtxm.SelectDtxm(data, out isAll, out dtxmId))
                    {
                        if (dtxmId != -1)
                        {
                            this.WriteDtxm(data, dtxmId, this.pRnxmSsH6U(dtxmId));
                            data.Dispose();
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // With no Dtxm rows there is nothing to choose, so the whole copy is written
                    // unfiltered to the temp file and treated as "all".
                    isAll = true;
                    data.WriteXml(this.TempDataFile, XmlWriteMode.DiffGram);
                    data.Dispose();
                    return true;
                }
            }
            return true;
        }
        /// <summary>
        /// Lets the user pick a Dtxm or a bill in a dialog and writes the matching bill data to the
        /// temp file. It returns false on cancel or when the project itself is chosen.
        /// </summary>
        private Boolean WriteSelectedBillData()
        {
            PrjData data = (PrjData)this.pd.Copy();
            try
            {
                SelectKind kind;
                Int32 selectedId;
                if (formSelectBill.SelectBill(data, out kind, out selectedId))
                {
                    String filter = "";
                    switch (kind)
                    {
                        // Choosing the whole project yields no file from this method.
                        case SelectKind.skPrj:
                            return false;
                        case SelectKind.skDtxm:
                            // The same format string is used for both cases. Only the column it
                            // names differs: the Dtxm id column for a Dtxm, the bill id column for
                            // a bill.
                            filter = String.Format(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28300), YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10934), selectedId);
                            break;
                        case SelectKind.skBill:
                            filter = String.Format(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28300), YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10978), selectedId);
                            break;
                        default:
                            break;
                    }
                    // Bill rows matched by the filter are removed from the copy before it is
                    // saved.
                    DataRow[] rows = data.prjBillData.Select(filter, "");
                    for (Int32 index = 0; index < rows.Length; index++)
                    {
                        data.prjBillData.Rows.Remove(rows[index]);
                    }
                    // All method, fee, price and major-material tables are emptied so the file
                    // carries bill data only.
                    data.prjMethod.Clear();
                    data.LXXM.Clear();
                    data.prjOtherFX.Clear();
                    data.prjOther.Clear();
                    data.prjRCJPrice.Clear();
                    data.prjMajorRCJ.Clear();
                    data.WriteXml(this.TempDataFile, XmlWriteMode.DiffGram);
                    return true;
                }
                return false;
            }
            finally
            {
                // The finally block disposes the copy on every exit path, including the early
                // returns for the project choice and for cancel.
                data.Dispose();
            }
        }
        /// <summary>
        /// Chooses the Dtxm through the selection dialog and writes it with WriteDtxm. It sets
        /// fileName to either the shared temp file or the per-Dtxm file and returns false only if
        /// the dialog is cancelled.
        /// </summary>
        private Boolean WriteSelectedDtxm(ref String reportName, ref String fileName)
        {
            PrjData data = (PrjData)this.pd.Copy();
            try
            {
                Boolean isAll;
                Int32 dtxmId;
                if (data.Dtxm.Rows.Count > 0)
                {
                    if (formSelectDtxm.SelectDtxm(data, out isAll, out dtxmId))
                    {
                        // "All" maps to dtxmId 0 in WriteDtxm, which skips the Dtxm-table removal.
                        if (isAll)
                        {
                            fileName = this.TempDataFile;
                            this.WriteDtxm(data, 0, fileName);
                        }
                        else
                        {
                            // A single Dtxm gets its own file name from pRnxmSsH6U, and the caller
                            // previews that file instead of the temp file.
                            fileName = this.pRnxmSsH6U(dtxmId);
                            this.WriteDtxm(data, dtxmId, fileName);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Projects without Dtxm rows go straight to the temp file with id 0 and no
                    // dialog.
                    fileName = this.TempDataFile;
                    this.WriteDtxm(data, 0, this.TempDataFile);
                }
                return true;
            }
            finally
            {
                data.Dispose();
            }
        }
        /// <summary>
        /// Reads the Dtxm id from the selected node of the wGfMTLCDhk tree. It returns -1 when
        /// nothing is selected or when the selected node is a root. The node Tag must hold a boxed
        /// Int32, or the cast throws InvalidCastException.
        /// </summary>
        private Int32 GetSelectedDtxmId()
        {
            if (this.wGfMTLCDhk.SelectedNode == null)
            {
                return -1;
            }
            if (this.wGfMTLCDhk.SelectedNode.Parent == null)
            {
                return -1;
            }
            // Nodes with image index 1 sit under a Dtxm node, so the id comes from the parent's
            // Tag. Any other non-root node carries the id itself.
            if (this.wGfMTLCDhk.SelectedNode.ImageIndex == 1)
            {
                return (Int32)this.wGfMTLCDhk.SelectedNode.Parent.Tag;
            }
            return (Int32)this.wGfMTLCDhk.SelectedNode.Tag;
        }
        /// <summary>
        /// Writes the Dtxm currently selected in the tree, with no dialog. With no selection it
        /// writes everything (id 0) to the fileName the caller passed in. Otherwise it redirects
        /// fileName to the per-Dtxm file. It always returns true.
        /// </summary>
        private Boolean WriteCurrentDtxm(ref String fileName, Boolean setInfo)
        {
            Int32 dtxmId = this.GetSelectedDtxmId();
            PrjData data = (PrjData)this.pd.Copy();
            if (dtxmId == -1)
            {
                this.WriteDtxm(data, 0, fileName, setInfo);
            }
            else
            {
                fileName = this.pRnxmSsH6U(dtxmId);
                this.WriteDtxm(data, dtxmId, fileName, setInfo);
            }
            return true;
        }
        /// <summary>
        /// Saves method data to fileName. When the project has Dtxm rows, it first copies pd and
        /// removes method rows according to the tree selection.
        /// </summary>
        private Boolean WriteMethodData(ref String fileName)
        {
            PrjData data = this.pd;
            if (this.pd.Dtxm.Rows.Count > 0)
            {
                Int32 dtxmId = this.GetSelectedDtxmId();
                data = (PrjData)this.pd.Copy();
                // With no Dtxm selected, removes the method rows matched by a filter built on the
                // method key column.
                if (dtxmId == -1)
                {
                    DataRow[] rows = data.prjMethod.Select(String.Format(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28320), YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28384)), "");
                    for (Int32 index = 0; index < rows.Length; index++)
                    {
                        data.prjMethod.Rows.Remove(rows[index]);
                    }
                }
                else
                {
                    // With a Dtxm selected, it looks up method rows for that Dtxm id. If none
                    // exist, every method row is cleared. Otherwise the key of the first match
                    // drives a second filter, and the rows that filter matches are removed.
                    DataRow[] methodRows = data.prjMethod.Select(String.Format(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(910), YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10934), dtxmId), "");
                    if (methodRows.Length == 0)
                    {
                        data.prjMethod.Clear();
                    }
                    else
                    {
                        String methodKey = methodRows[0][YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28384)].ToString();
                        methodRows = data.prjMethod.Select(String.Format(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28400), YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28384), methodKey), "");
                        for (Int32 index = 0; index < methodRows.Length; index++)
                        {
                            data.prjMethod.Rows.Remove(methodRows[index]);
                        }
                    }
                }
            }
            data.WriteXml(fileName, XmlWriteMode.DiffGram);
            data.Dispose();
            return true;
        }
        /// <summary>
        /// Decodes the selected node of the given tree into a Dtxm id and a bill id, using -1 for
        /// "none". A null or root selection leaves both at -1. Tags must be boxed Int32 values.
        /// </summary>
        private void GetSelectedIds(TreeView tree, out Int32 dtxmId, out Int32 billId)
        {
            dtxmId = -1;
            billId = -1;
            if (tree.SelectedNode == null)
            {
                return;
            }
            if (tree.SelectedNode.Parent == null)
            {
                return;
            }
            // When the project has Dtxm rows, the tree is two-level. An image-0 node is a Dtxm and
            // yields only dtxmId. Any other node is a bill under a Dtxm, so it yields the parent's
            // id and its own.
            if (this.pd.Dtxm.Rows.Count > 0)
            {
                if (tree.SelectedNode.ImageIndex == 0)
                {
                    dtxmId = (Int32)tree.SelectedNode.Tag;
                    return;
                }
                dtxmId = (Int32)tree.SelectedNode.Parent.Tag;
                billId = (Int32)tree.SelectedNode.Tag;
                return;
            }
            // Without Dtxm rows, the tree holds bills directly, so the node Tag is the bill id.
            billId = (Int32)tree.SelectedNode.Tag;
        }
        /// <summary>
        /// Writes bill data for the selection in tree to the temp file. withExtra and kind are
        /// passed to wLVxEGrLqL for an extra processing step. It returns false only when that step
        /// fails.
        /// </summary>
        private Boolean WriteBillData(TreeView tree, Boolean withExtra, Int32 kind)
        {
            Int32 dtxmId;
            Int32 billId;
            this.GetSelectedIds(tree, out dtxmId, out billId);
            PrjData data = (PrjData)this.pd.Copy();
            try
            {
                String filter = "";
                // With no selection, no bill rows are filtered. A Dtxm-only selection filters on
                // the Dtxm column; any selection that includes a bill filters on the bill column.
                if (dtxmId != -1 || billId != -1)
                {
                    if (dtxmId != -1 && billId == -1)
                    {
                        filter = String.Format(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28300), YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10934), dtxmId);
                    }
                    else
                    {
                        filter = String.Format(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28300), YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10978), billId);
                    }
                    DataRow[] rows = data.prjBillData.Select(filter, "");
                    for (Int32 index = 0; index < rows.Length; index++)
                    {
                        data.prjBillData.Rows.Remove(rows[index]);
                    }
                }
                // The same tables are emptied here as in WriteSelectedBillData, so both writers
                // produce files of the same shape.
                data.prjMethod.Clear();
                data.LXXM.Clear();
                data.prjOtherFX.Clear();
                data.prjOther.Clear();
                data.prjRCJPrice.Clear();
                data.prjMajorRCJ.Clear();
                // data is passed by ref, so wLVxEGrLqL may replace the dataset. The finally block
                // disposes whatever data refers to at that point. On failure a message box is
                // shown and nothing is written.
                if (withExtra && !this.wLVxEGrLqL(ref data, kind))
                {
                    MessageBox.Show(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28472));
                    return false;
                }
                data.WriteXml(this.TempDataFile, XmlWriteMode.DiffGram);
                return true;
            }
            finally
            {
                data.Dispose();
            }
        }
        /// <summary>
        /// Maps the report checkbox to the data preparation its report needs. reportName starts as
        /// the box's Tag and fileName as the temp file; some branches then replace either. It
        /// returns false when a dialog is cancelled, a helper reports failure or a collected
        /// dataset is missing, and true otherwise.
        /// </summary>
        private Boolean PrepareReport(CheckBox box, out String reportName, out String fileName)
        {
            // box.Tag must be non-null, since ToString is called on it directly.
            reportName = box.Tag.ToString();
            fileName = this.TempDataFile;
            if (box == this.l8bMhWRLKQ)
            {
                if (!this.WriteSelectedDtxm(ref reportName, ref fileName))
                {
                    return false;
                }
            }
            else if (box == this.TY7Mjja5cW || box == this.yYOMRXXu6O)
            {
                // For this box the report name depends on the data. One fixed name is used when
                // there are no Dtxm rows, another when a Dtxm is selected, and a third when Dtxm
                // rows exist but none is selected.
                if (box == this.TY7Mjja5cW)
                {
                    Int32 dtxmId = this.GetSelectedDtxmId();
                    if (this.pd.Dtxm.Rows.Count == 0)
                        reportName = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(11250);
                    else if (dtxmId != -1)
                        reportName = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28502);
                    else
                        reportName = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(11156);
                }
                // Only yYOMRXXu6O copies the chosen Dtxm's details into the project info row
                // before writing.
                Boolean setInfo = box == this.yYOMRXXu6O;
                this.WriteCurrentDtxm(ref fileName, setInfo);
            }
            else if (box == this.yS4MDOEkHq)
            {
                // This report gets a copy of pd that iboxnktDdj adjusts by ref before the copy is
                // saved.
                PrjData data = (PrjData)this.pd.Copy();
                this.iboxnktDdj(ref data);
                data.WriteXml(this.TempDataFile, XmlWriteMode.DiffGram);
                data.Dispose();
            }
            else if (box == this.I3iMtPfO0Y)
            {
                if (!this.WriteSelectedBillData())
                {
                    return false;
                }
            }
            else if (box == this.OA3MIlTrX6 || box == this.KpyMBa6GYZ || box == this.wmXMZa4Jya || box == this.vZl6hmq6wm || box == this.ivk6rqXZZ7)
            {
                // kind is 1 for KpyMBa6GYZ, 2 for ivk6rqXZZ7 and 0 for the rest. withExtra turns
                // on the extra step for KpyMBa6GYZ, vZl6hmq6wm and ivk6rqXZZ7.
                Boolean withExtra = box == this.KpyMBa6GYZ || box == this.vZl6hmq6wm || box == this.ivk6rqXZZ7 || box == this.yjQ6PZkXMs;
                Int32 kind = 0;
                if (box == this.KpyMBa6GYZ)
                {
                    kind = 1;
                }
                else if (box == this.ivk6rqXZZ7)
                {
                    kind = 2;
                }
                if (!this.WriteBillData(this.wGfMTLCDhk, withExtra, kind))
                {
                    return false;
                }
            }
            else if (box == this.fj8red3t6K)
            {
                Boolean withExtra = box == this.KpyMBa6GYZ || box == this.vZl6hmq6wm || box == this.ivk6rqXZZ7 || box == this.yjQ6PZkXMs;
                Int32 kind = 0;
                if (box == this.KpyMBa6GYZ)
                {
                    kind = 1;
                }
                else if (box == this.ivk6rqXZZ7)
                {
                    kind = 2;
                }
                if (!this.WriteBillData(this.imMraTKUua, withExtra, kind))
                {
                    return false;
                }
            }
            else if (box == this.puHMLPMD94 || box == this.CChMgoFtgg)
            {
                this.WriteMethodData(ref fileName);
            }
            else if (box == this.apv6wViLCp)
            {
                // The four collected-fee boxes write their own prebuilt datasets rather than pd. A
                // null dataset returns false, so no preview is opened.
                if (this.dsOtherCollect1 == null)
                {
                    return false;
                }
                this.dsOtherCollect1.WriteXml(this.TempDataFile, XmlWriteMode.DiffGram);
            }
            else if (box == this.lYo60x31Ve)
            {
                if (this.dsOtherCollect2 == null)
                {
                    return false;
                }
                this.dsOtherCollect2.WriteXml(this.TempDataFile, XmlWriteMode.DiffGram);
            }
            else if (box == this.XMe6xkcAvi)
            {
                if (this.dsFixCollect == null)
                {
                    return false;
                }
                this.dsFixCollect.WriteXml(this.TempDataFile, XmlWriteMode.DiffGram);
            }
            else if (box == this.lJe6oTKWkV)
            {
                if (this.dsNewFixCollect == null)
                {
                    return false;
                }
                this.dsNewFixCollect.WriteXml(this.TempDataFile, XmlWriteMode.DiffGram);
            }
            else if (box == this.MQTrM5i0mf || box == this.W37rddHRFN || box == this.Ty8rLClaJq || box == this.Vk5P8yWGXB || box == this.PWwPIFRfya || box == this.I28P47BJp7 || box == this.acRtPfW7Kv || box == this.CHUt0VHb4l)
            {
                // This and the following branches choose the tree the user's selection is read
                // from; e3rrIpoxWx is the default. Each branch then hands that tree to its own
                // writer.
                TreeView tree = this.e3rrIpoxWx;
                if (box == this.W37rddHRFN || box == this.Ty8rLClaJq)
                {
                    tree = this.imMraTKUua;
                }
                else if (box == this.uSDPLoTYyH || box == this.PWwPIFRfya || box == this.Vk5P8yWGXB || box == this.I28P47BJp7)
                {
                    tree = this.MQqPPkd8Il;
                }
                else if (box == this.CHUt0VHb4l || box == this.acRtPfW7Kv)
                {
                    tree = this.oREPvWpb7n;
                }
                // Among these boxes, only Ty8rLClaJq, Vk5P8yWGXB and acRtPfW7Kv request the extra
                // step; all use kind 0.
                Boolean withExtra = box == this.Ty8rLClaJq || box == this.Vk5P8yWGXB || box == this.acRtPfW7Kv;
                if (!this.WriteBillData(tree, withExtra, 0))
                {
                    return false;
                }
            }
            else if (box == this.CR0rrfyUd8)
            {
                TreeView tree = this.e3rrIpoxWx;
                if (box == this.PfErA3Xl7V || box == this.W37rddHRFN)
                {
                    tree = this.imMraTKUua;
                }
                if (box == this.ROqtG6tZ9k || box == this.CHUt0VHb4l)
                {
                    tree = this.oREPvWpb7n;
                }
                // yN5hIvQ7Vw prepares data from the chosen tree's selection, and a false result
                // cancels the preview.
                if (!this.yN5hIvQ7Vw(tree))
                {
                    return false;
                }
            }
            else if (box == this.oSlrhNtpl9 || box == this.jwZrxuVCLe || box == this.BaqrOJcB0S || box == this.iHhr1OhkiI || box == this.rmQrVXY0gj || box == this.yNjPOQnFax || box == this.k3hPRttwX0 || box == this.QJpPQBJZC5 || box == this.nILt2JVFKK || box == this.tbtto3KlGC || box == this.zdptrxCuvJ)
            {
                TreeView tree = this.e3rrIpoxWx;
                if (box == this.BaqrOJcB0S || box == this.iHhr1OhkiI || box == this.rmQrVXY0gj)
                {
                    tree = this.imMraTKUua;
                }
                if (box == this.nILt2JVFKK || box == this.tbtto3KlGC || box == this.zdptrxCuvJ)
                {
                    tree = this.oREPvWpb7n;
                }
                else if (box == this.yNjPOQnFax || box == this.k3hPRttwX0 || box == this.QJpPQBJZC5)
                {
                    tree = this.MQqPPkd8Il;
                }
                // fdKhS5L505 prepares this group's data from the chosen tree, and a false result
                // cancels the preview.
                if (!this.fdKhS5L505(tree))
                {
                    return false;
                }
            }
            else if (box == this.B1orGi3fRC || box == this.GPIr03K6Xb || box == this.uNErwbNhvp || box == this.px9rcVaGEc || box == this.MBCrihhLho || box == this.j6HrBhlgJP || box == this.NnDr4LN8hF || box == this.Ch5rRIsGnv || box == this.toUrfFgKBP || box == this.rZ8rjdpjyC || box == this.i4qPf7TYbb || box == this.IjdPWWP4Ur || box == this.uSDPLoTYyH || box == this.NjmtSYjrXU || box == this.SVQtabB0YD || box == this.dFPtuqIhBx || box == this.JsTtQWouto || box == this.ABet8MgC57)
            {
                TreeView tree = this.e3rrIpoxWx;
                if (box == this.j6HrBhlgJP || box == this.NnDr4LN8hF || box == this.Ch5rRIsGnv || box == this.toUrfFgKBP || box == this.rZ8rjdpjyC)
                {
                    tree = this.imMraTKUua;
                }
                if (box == this.NjmtSYjrXU || box == this.SVQtabB0YD || box == this.dFPtuqIhBx || box == this.JsTtQWouto || box == this.ABet8MgC57)
                {
                    tree = this.oREPvWpb7n;
                }
                else if (box == this.i4qPf7TYbb || box == this.IjdPWWP4Ur || box == this.uSDPLoTYyH)
                {
                    tree = this.MQqPPkd8Il;
                }
                // MPUhoO5GpF prepares the data for this group of boxes, and its result decides
                // whether the preview opens.
                if (!this.MPUhoO5GpF(tree))
                {
                    return false;
                }
            }
            else if (box == this.GHX6zSvVU3 || box == this.iaErWPQMFH || box == this.r76PgUrYaZ || box == this.PcittQi2r4)
            {
                TreeView tree = this.e3rrIpoxWx;
                if (box == this.iaErWPQMFH)
                {
                    tree = this.imMraTKUua;
                }
                if (box == this.PcittQi2r4)
                {
                    tree = this.oREPvWpb7n;
                }
                else if (box == this.r76PgUrYaZ)
                {
                    tree = this.MQqPPkd8Il;
                }
                // Lmfhg6KO3S handles the four boxes in this group, using one of the four trees.
                if (!this.Lmfhg6KO3S(tree))
                {
                    return false;
                }
            }
            else if (box == this.AYYr6laash)
            {
                TreeView tree = this.e3rrIpoxWx;
                if (box == this.W37rddHRFN)
                {
                    tree = this.imMraTKUua;
                }
                if (box == this.CHUt0VHb4l)
                {
                    tree = this.oREPvWpb7n;
                }
                // delbill is called with false and the chosen tree; a false result stops the
                // preview.
                if (!this.delbill(false, tree))
                {
                    return false;
                }
            }
            else if (box == this.PfErA3Xl7V || box == this.I28P47BJp7 || box == this.ROqtG6tZ9k)
            {
                TreeView tree = this.imMraTKUua;
                if (box == this.PfErA3Xl7V)
                {
                    tree = this.imMraTKUua;
                }
                if (box == this.ROqtG6tZ9k)
                {
                    tree = this.oREPvWpb7n;
                }
                else if (box == this.I28P47BJp7)
                {
                    tree = this.MQqPPkd8Il;
                }
                // xhehWm0Q3i prepares data for these three boxes; imMraTKUua is the default tree
                // here.
                if (!this.xhehWm0Q3i(tree))
                {
                    return false;
                }
            }
            else if (box == this.u8APAQxu8U || box == this.NtpPzWBM3L)
            {
                // With no prjInfo row, nothing is written and the method still returns true.
                if (this.pd.prjInfo.Rows.Count > 0)
                {
                    DataRow infoRow = this.pd.prjInfo.Rows[0];
                    Double amount = (Double)infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28152)];
                    // Scales the amount to units of ten thousand, passes it through the format
                    // string, parses the text back and scales it up again. Any rounding the format
                    // applies therefore happens at that scale. For example, 123456.78 becomes
                    // 12.345678 before formatting.
                    amount = Double.Parse(string.Format(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28546), amount / 10000)) * 10000;
                    String oldText = infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28190)].ToString();
                    // The field is overwritten on the live pd with the CastToLarge text for the
                    // rounded amount. This lasts only long enough to write the file.
                    infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28190)] = ConvertType.CastToLarge(amount);
                    this.pd.WriteXml(this.TempDataFile, XmlWriteMode.DiffGram);
                    // Restores the previous text so pd's in-memory row is unchanged after the file
                    // is written.
                    infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28190)] = oldText;
                }
            }
            else
            {
                // Any box not listed above previews the whole project dataset as it stands.
                this.pd.WriteXml(this.TempDataFile, XmlWriteMode.DiffGram);
            }
            return true;
        }
        /// <summary>
        /// Prepares the data for the report behind box and opens its preview. Nothing opens if
        /// preparation returns false.
        /// </summary>
        private void PreviewReport(CheckBox box)
        {
            String reportName = box.Tag.ToString();
            String fileName = "";
            if (this.PrepareReport(box, out reportName, out fileName))
            {
                // Libs.Preview gets the form's window handle, the application directory, the
                // prepared data file and the report name.
                Libs.Preview(this.Handle, Application.StartupPath, fileName, reportName);
                // A second report is previewed from the same file in two cases: for LsyM8SOSlI
                // when the project has Dtxm rows, and for TY7Mjja5cW when there are more than five
                // Dtxm rows and fileName is still the temp file. The second case happens only when
                // WriteCurrentDtxm found no selected Dtxm and so kept the temp file.
                if (box == this.LsyM8SOSlI && this.pd.Dtxm.Rows.Count > 0)
                {
                    reportName = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28570);
                    Libs.Preview(this.Handle, Application.StartupPath, fileName, reportName);
                }
                else if (box == this.TY7Mjja5cW && this.pd.Dtxm.Rows.Count > 5 && fileName == this.TempDataFile)
                {
                    reportName = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28502);
                    Libs.Preview(this.Handle, Application.StartupPath, fileName, reportName);
                }
            }
        }
    }
}
