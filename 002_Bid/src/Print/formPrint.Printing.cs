/*
 * Prints the reports chosen on this form and prepares the data files those reports read.
 * PrintButton_Click first calls SavePrintData, which writes pd to the path from BAMhkYdZAO() and,
 * when certain check boxes are ticked, one temp file per pd.Dtxm row. It then passes each checked,
 * enabled check box to PrintReport. PrintReport chooses the report name (from the check box Tag)
 * and the data file, and calls Bid.Utils.Libs.Print. The tree-selection handlers enable or disable
 * check boxes and keep the matching buttons in step, so the order of selection and printing
 * decides what gets printed.
 */
using DevExpress.XtraEditors;

namespace Bid.Common.Ctrls.Print
{
    public partial class formPrint : XtraForm
    {
        /// <summary>
        /// Calls Print only when PrepareReport returns true; the report name and data file it
        /// prints with both come from PrepareReport's out values. After that first print, some
        /// check boxes add a second report. For LsyM8SOSlI the second report is added whenever
        /// pd.Dtxm has any rows. For TY7Mjja5cW it is added only above five rows and when dataFile
        /// is the main path from BAMhkYdZAO(). For example, TY7Mjja5cW with 6 rows and the main
        /// file prints two reports, while with 5 rows it prints one.
        /// </summary>
        private void PrintWithResolvedFile(System.Windows.Forms.CheckBox checkBox)
        {
            string reportName = checkBox.Tag.ToString();
            string dataFile = "";
            if (PrepareReport(checkBox, out reportName, out dataFile))
            {
                Bid.Utils.Libs.Print(Handle, System.Windows.Forms.Application.StartupPath, dataFile, reportName);
                if (checkBox == LsyM8SOSlI && pd.Dtxm.Rows.Count > 0)
                {
                    reportName = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28570);
                    Bid.Utils.Libs.Print(Handle, System.Windows.Forms.Application.StartupPath, dataFile, reportName);
                }
                else if (checkBox == TY7Mjja5cW && pd.Dtxm.Rows.Count > 5 && dataFile == BAMhkYdZAO())
                {
                    reportName = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28502);
                    Bid.Utils.Libs.Print(Handle, System.Windows.Forms.Application.StartupPath, dataFile, reportName);
                }
            }
        }
        /// <summary>
        /// Has three kinds of behaviour. TY7Mjja5cW, l8bMhWRLKQ and yYOMRXXu6O print the main file
        /// and then extra output. AYYr6laash and W37rddHRFN print nothing here and call delbill
        /// instead. Any other check box prints its Tag report once from the main file. The data
        /// files must already exist on disk, which is why PrintButton_Click runs SavePrintData
        /// first.
        /// </summary>
        private void PrintReport(System.Windows.Forms.CheckBox checkBox)
        {
            string reportName = checkBox.Tag.ToString();
            if (checkBox == TY7Mjja5cW || checkBox == l8bMhWRLKQ || checkBox == yYOMRXXu6O)
            {
                // With no pd.Dtxm rows, TY7Mjja5cW swaps its Tag report for another name.
                // l8bMhWRLKQ and yYOMRXXu6O keep their Tag even when there are no rows.
                if (pd.Dtxm.Rows.Count <= 0 && checkBox == TY7Mjja5cW)
                {
                    reportName = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(11250);
                }
                Bid.Utils.Libs.Print(Handle, System.Windows.Forms.Application.StartupPath, BAMhkYdZAO(), reportName);
                // TY7Mjja5cW prints at most one extra report, and only for more than five pd.Dtxm
                // rows. For example, 6 rows give two prints and 5 rows give one.
                if (checkBox == TY7Mjja5cW)
                {
                    if (pd.Dtxm.Rows.Count > 5)
                    {
                        reportName = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28502);
                        Bid.Utils.Libs.Print(Handle, System.Windows.Forms.Application.StartupPath, BAMhkYdZAO(), reportName);
                    }
                }
                else
                {
                    // l8bMhWRLKQ and yYOMRXXu6O print the same report again once per pd.Dtxm row,
                    // each time from that row's section file. Three rows therefore give four
                    // prints in total, counting the main-file print above. The section column is
                    // cast directly to int, so it must hold a boxed int.
                    foreach (System.Data.DataRow sectionRow in pd.Dtxm.Rows)
                    {
                        int sectionCode = (int)sectionRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10934)];
                        string filePath = GetPrintFilePath(checkBox, sectionCode);
                        Bid.Utils.Libs.Print(Handle, System.Windows.Forms.Application.StartupPath, filePath, reportName);
                    }
                }
            }
            else if (checkBox == AYYr6laash || checkBox == W37rddHRFN)
            {
                // e3rrIpoxWx is used by default, and imMraTKUua replaces it only for W37rddHRFN.
                System.Windows.Forms.TreeView treeView = e3rrIpoxWx;
                if (checkBox == W37rddHRFN)
                {
                    treeView = imMraTKUua;
                }
                delbill(true, treeView);
            }
            else
            {
                Bid.Utils.Libs.Print(Handle, System.Windows.Forms.Application.StartupPath, BAMhkYdZAO(), reportName);
            }
        }
        /// <summary>
        /// Finds the check box whose Name is a fixed prefix followed by this button's Tag, for
        /// example the prefix plus "3" for Tag "3". It searches the list that FJSxADdoaw builds
        /// from whcMGVGou3 and hands the first match to VUvxXgv7AD. If nothing matches, nothing
        /// happens. A null Tag throws at ToString.
        /// </summary>
        private void ReportGroupButton_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton button = (DevExpress.XtraEditors.SimpleButton)sender;
            string tag = ((System.Windows.Forms.Control)button).Tag.ToString();
            System.Collections.ArrayList controls = new System.Collections.ArrayList();
            FJSxADdoaw(whcMGVGou3, controls);
            foreach (System.Windows.Forms.Control control in controls)
            {
                if (control is System.Windows.Forms.CheckBox && control.Name == YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28592) + tag)
                {
                    VUvxXgv7AD((System.Windows.Forms.CheckBox)control);
                    break;
                }
            }
        }
        /// <summary>
        /// Works like ReportGroupButton_Click and uses the same name prefix, but searches the list
        /// FJSxADdoaw builds from EVk6adyEAn instead of whcMGVGou3.
        /// </summary>
        private void ReportPageButton_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton button = (DevExpress.XtraEditors.SimpleButton)sender;
            string tag = ((System.Windows.Forms.Control)button).Tag.ToString();
            System.Collections.ArrayList controls = new System.Collections.ArrayList();
            FJSxADdoaw(EVk6adyEAn, controls);
            foreach (System.Windows.Forms.Control control in controls)
            {
                if (control is System.Windows.Forms.CheckBox && control.Name == YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28592) + tag)
                {
                    VUvxXgv7AD((System.Windows.Forms.CheckBox)control);
                    break;
                }
            }
        }
        /// <summary>
        /// Returns the main path from BAMhkYdZAO() unless there is a real section code (not -1) and
        /// the check box is one of the three per-section check boxes. In that case it returns the
        /// temp file that WriteSectionFiles wrote for that code. For example, code 4 with
        /// yYOMRXXu6O gives GetTemp() combined with "4" plus the fixed suffix; code -1 gives the
        /// main path.
        /// </summary>
        private string GetPrintFilePath(System.Windows.Forms.CheckBox checkBox, int sectionCode)
        {
            string ret = BAMhkYdZAO();
            if (sectionCode != -1)
            {
                if (checkBox == TY7Mjja5cW || checkBox == l8bMhWRLKQ || checkBox == yYOMRXXu6O)
                {
                    ret = System.IO.Path.Combine(GetTemp(), sectionCode.ToString() + YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28604));
                }
            }
            return ret;
        }
        /// <summary>
        /// Builds the same temp name as GetPrintFilePath uses, but with no check-box or -1 test.
        /// WriteSectionFiles writes with this name, so the two methods must keep the same pattern
        /// or the print step will look for files that were not written.
        /// </summary>
        private string GetSectionFilePath(int sectionCode)
        {
            string path = BAMhkYdZAO();
            path = System.IO.Path.Combine(GetTemp(), sectionCode.ToString() + YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28604));
            return path;
        }
        /// <summary>
        /// Removes from data every prjOther row whose section value differs from sectionCode, along
        /// with its child rows in prjOtherFX and their child rows in LXXM. Values are compared as
        /// strings, so the stored value must format exactly like sectionCode.ToString(). The loop
        /// runs backwards so that removing a row does not shift the next index to be checked.
        /// </summary>
        private void RemoveOtherSections(int sectionCode, ref Bid.Common.Data.PrjData data)
        {
            for (int index = data.prjOther.Rows.Count - 1; index >= 0; index--)
            {
                System.Data.DataRow otherRow = data.prjOther.Rows[index];
                if (otherRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10934)].ToString() != sectionCode.ToString())
                {
                    // The child and grandchild rows are collected while otherRow is still in its
                    // table and its relations can be followed. They are removed only after the
                    // parent row.
                    System.Collections.ArrayList childRows = new System.Collections.ArrayList();
                    System.Collections.ArrayList grandChildRows = new System.Collections.ArrayList();
                    foreach (System.Data.DataRow childRow in otherRow.GetChildRows(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28232)))
                    {
                        childRows.Add(childRow);
                        foreach (System.Data.DataRow grandChildRow in childRow.GetChildRows(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28272)))
                        {
                            grandChildRows.Add(grandChildRow);
                        }
                    }
                    data.prjOther.Rows.Remove(otherRow);
                    foreach (System.Data.DataRow childRow in childRows)
                    {
                        data.prjOtherFX.Rows.Remove(childRow);
                    }
                    foreach (System.Data.DataRow grandChildRow in grandChildRows)
                    {
                        data.LXXM.Rows.Remove(grandChildRow);
                    }
                }
            }
        }
        /// <summary>
        /// Reads each prjBillData row's stored XML into one reused BillData. In every bill it
        /// removes the BillRCJ child rows of the rows picked by the first filter, and sets a flag
        /// column to false on the rows picked by the second. It returns true if any BillRCJ rows
        /// are left once all bills are processed. For example, bills with 0 and 2 rows left give a
        /// total of 2 and return true. The finally block disposes bill even when a bill fails to
        /// parse.
        /// </summary>
        private bool StripBillResources(ref Bid.Common.Data.PrjData data)
        {
            Bid.Common.Data.BillData bill = new Bid.Common.Data.BillData();
            try
            {
                int resourceCount = 0;
                foreach (System.Data.DataRow billRow in data.prjBillData.Rows)
                {
                    bill.XmlData = billRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28616)].ToString();
                    bool changed = false;
                    System.Data.DataRow[] rows = bill.BillTable.Select(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28642), "");
                    // The child rows are removed from last to first. The changed flag is set only
                    // when a row actually had children.
                    foreach (System.Data.DataRow row in rows)
                    {
                        System.Data.DataRow[] resourceRows = row.GetChildRows(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28692));
                        if (resourceRows != null && resourceRows.Length > 0)
                        {
                            changed = true;
                            for (int index = resourceRows.Length - 1; index >= 0; index--)
                            {
                                bill.BillRCJ.Rows.Remove(resourceRows[index]);
                            }
                        }
                    }
                    rows = bill.BillTable.Select(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28726), "");
                    foreach (System.Data.DataRow row in rows)
                    {
                        row[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28772)] = false;
                        changed = true;
                    }
                    // BillRCJ is counted after stripping, so the sum holds only rows that the
                    // filter did not pick.
                    resourceCount += bill.BillRCJ.Rows.Count;
                    // Unchanged bills are not written back. Changes are committed with
                    // AcceptChanges before XmlData is read back into the row.
                    if (changed)
                    {
                        bill.AcceptChanges();
                        billRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28616)] = bill.XmlData;
                    }
                }
                return resourceCount > 0;
            }
            finally
            {
                bill.Dispose();
            }
        }
        /// <summary>
        /// Does the same work as StripBillResources, with two differences. It loads each bill
        /// through FileOpr.ReadBillData (from dstPath and three billRow values) instead of the
        /// row's stored XML. And when priceMode is not 0, it also keeps or drops the rows picked by
        /// a third filter according to their price entries in pd.prjRCJPrice. The result is written
        /// back into the stored XML column only when something changed.
        /// </summary>
        private bool StripBillResourcesByPriceState(ref Bid.Common.Data.PrjData data, int priceMode)
        {
            Bid.Common.Data.BillData bill = new Bid.Common.Data.BillData();
            try
            {
                int resourceCount = 0;
                foreach (System.Data.DataRow billRow in data.prjBillData.Rows)
                {
                    bill.XmlData = Bid.Common.Helper.FileOpr.ReadBillData(Bid.Common.Helper.FileOpr.dstPath, billRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10934)].ToString(),
                        billRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10978)].ToString(),
                        billRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28782)].ToString(), "");
                    bool changed = false;
                    System.Data.DataRow[] rows = bill.BillTable.Select(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28642), "");
                    foreach (System.Data.DataRow row in rows)
                    {
                        System.Data.DataRow[] resourceRows = row.GetChildRows(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28692));
                        if (resourceRows != null && resourceRows.Length > 0)
                        {
                            changed = true;
                            for (int index = resourceRows.Length - 1; index >= 0; index--)
                            {
                                bill.BillRCJ.Rows.Remove(resourceRows[index]);
                            }
                        }
                    }
                    // priceMode 0 skips this block. Under mode 1 a row is kept only if it has a
                    // price entry whose PriceState is 0. Under mode 2 a row is kept only if it has
                    // an entry whose PriceState is not 0. Rows without a price entry are removed
                    // in both modes. For example, under mode 1 a row with PriceState 0 stays and a
                    // row with PriceState 2 is removed; under any other mode, such as 3, every
                    // such row is removed.
                    if (priceMode != 0)
                    {
                        rows = bill.BillTable.Select(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28810), "");
                        foreach (System.Data.DataRow row in rows)
                        {
                            System.Data.DataTable priceTable = pd.prjRCJPrice;
                            string filterFormat = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(590);
                            object[] filterArgs = new object[4];
                            filterArgs[0] = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28832);
                            filterArgs[1] = billRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28782)].ToString();
                            filterArgs[2] = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28852);
                            filterArgs[3] = row[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(978)].ToString();
                            // The filter text comes from formatting a fixed pattern with four
                            // values: two fixed strings, this bill's third key value and the row's
                            // own value. A price entry therefore has to match this bill and this
                            // row.
                            System.Data.DataRow[] priceRows = priceTable.Select(string.Format(filterFormat, filterArgs), "");
                            if (priceRows != null && priceRows.Length > 0)
                            {
                                // Removing rows inside this loop is allowed because Select
                                // returned an array, not the live row collection.
                                RCJInfoParam info = new RCJInfoParam(row);
                                if ((int)info.PriceState == 0)
                                {
                                    if (priceMode != 1)
                                    {
                                        bill.BillTable.Rows.Remove(row);
                                    }
                                }
                                else
                                {
                                    if (priceMode != 2)
                                    {
                                        bill.BillTable.Rows.Remove(row);
                                    }
                                }
                            }
                            else
                            {
                                if (priceMode != 0)
                                {
                                    bill.BillTable.Rows.Remove(row);
                                }
                            }
                            // changed is set for every row the filter picked, even a row that was
                            // kept, so the bill is written back whenever the filter matched any
                            // row.
                            changed = true;
                        }
                    }
                    rows = bill.BillTable.Select(YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28726), "");
                    foreach (System.Data.DataRow row in rows)
                    {
                        row[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28772)] = false;
                        changed = true;
                    }
                    resourceCount += bill.BillRCJ.Rows.Count;
                    if (changed)
                    {
                        bill.AcceptChanges();
                        billRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28616)] = bill.XmlData;
                    }
                }
                return resourceCount > 0;
            }
            finally
            {
                bill.Dispose();
            }
        }
        /// <summary>
        /// For each pd.Dtxm row, copies the whole pd dataset and turns the copy into a one-section
        /// project. It fills the first prjInfo row from the section row (one field is pd.PrjName, a
        /// fixed separator and a section value) and keeps only that section's prjOther tree. It
        /// clears prjBillData and prjMethod, commits the changes and writes a DiffGram to
        /// GetSectionFilePath(code). prjInfo must have at least one row, or Rows[0] throws.
        /// </summary>
        private void WriteSectionFiles()
        {
            foreach (System.Data.DataRow sectionRow in pd.Dtxm.Rows)
            {
                Bid.Common.Data.PrjData sectionData = (Bid.Common.Data.PrjData)pd.Copy();
                System.Data.DataRow infoRow = sectionData.prjInfo.Rows[0];
                infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(27972)] = pd.PrjName + YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(860) + sectionRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(11002)].ToString();
                infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(27990)] = sectionRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28014)];
                infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28040)] = sectionRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28068)];
                infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28098)] = sectionRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28124)];
                infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28152)] = sectionRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28172)];
                infoRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28190)] = sectionRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28212)];
                int sectionCode = (int)sectionRow[YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(10934)];
                RemoveOtherSections(sectionCode, ref sectionData);
                sectionData.prjBillData.Clear();
                sectionData.prjMethod.Clear();
                // AcceptChanges is called before WriteXml, so the DiffGram holds only current rows
                // and none marked as deleted or modified.
                sectionData.AcceptChanges();
                sectionData.WriteXml(GetSectionFilePath(sectionCode), System.Data.XmlWriteMode.DiffGram);
                // Each copy is disposed once it is written, so a project with many sections does
                // not hold every copy in memory at once.
                sectionData.Dispose();
            }
        }
        /// <summary>
        /// Always writes all of pd to the main path first. If a ticked per-section check box is
        /// found under whcMGVGou3 or directly in t5IMKv9Gi0, the per-section files are written and
        /// the main file stays the full project. Otherwise the main file is overwritten with a copy
        /// that keeps only section "0" in prjOther.
        /// </summary>
        private void SavePrintData()
        {
            pd.WriteXml(BAMhkYdZAO(), System.Data.XmlWriteMode.DiffGram);
            bool written = false;
            System.Collections.ArrayList controls = new System.Collections.ArrayList();
            FJSxADdoaw(whcMGVGou3, controls);
            foreach (System.Windows.Forms.Control control in controls)
            {
                if (control is System.Windows.Forms.CheckBox)
                {
                    if (((System.Windows.Forms.CheckBox)control).Checked && !written)
                    {
                        if (control == TY7Mjja5cW || control == l8bMhWRLKQ || control == yYOMRXXu6O)
                        {
                            WriteSectionFiles();
                            written = true;
                            break;
                        }
                    }
                }
            }
            if (!written)
            {
                // Only the direct children of t5IMKv9Gi0 are checked here, not nested controls.
                // This panel is checked only when whcMGVGou3 had no ticked per-section check box.
                foreach (System.Windows.Forms.Control control in t5IMKv9Gi0.Controls)
                {
                    if (control is System.Windows.Forms.CheckBox)
                    {
                        if (((System.Windows.Forms.CheckBox)control).Checked && !written)
                        {
                            if (control == TY7Mjja5cW || control == l8bMhWRLKQ || control == yYOMRXXu6O)
                            {
                                WriteSectionFiles();
                                written = true;
                                break;
                            }
                        }
                    }
                }
            }
            if (!written)
            {
                Bid.Common.Data.PrjData projectData = (Bid.Common.Data.PrjData)pd.Copy();
                // RemoveOtherSections is given section code 0, so this copy keeps only prjOther
                // rows whose section value is "0", plus their child rows.
                RemoveOtherSections(0, ref projectData);
                projectData.AcceptChanges();
                projectData.WriteXml(BAMhkYdZAO(), System.Data.XmlWriteMode.DiffGram);
                projectData.Dispose();
            }
        }
        /// <summary>
        /// SavePrintData must run first because PrintReport reads the files it writes. Six
        /// containers are then visited in a fixed order, which sets the print order. A check box is
        /// printed only when it is both checked and enabled, so check boxes disabled by the tree
        /// handlers are skipped. Only whcMGVGou3 goes through FJSxADdoaw; for the other five, only
        /// direct child controls are visited.
        /// </summary>
        private void PrintButton_Click(object sender, System.EventArgs e)
        {
            SavePrintData();

            System.Collections.ArrayList controls = new System.Collections.ArrayList();
            FJSxADdoaw(whcMGVGou3, controls);
            foreach (System.Windows.Forms.Control control in controls)
            {
                if (control is System.Windows.Forms.CheckBox)
                {
                    if (((System.Windows.Forms.CheckBox)control).Checked && ((System.Windows.Forms.CheckBox)control).Enabled)
                    {
                        PrintReport((System.Windows.Forms.CheckBox)control);
                    }
                }
            }
            foreach (System.Windows.Forms.Control control in t5IMKv9Gi0.Controls)
            {
                if (control is System.Windows.Forms.CheckBox)
                {
                    if (((System.Windows.Forms.CheckBox)control).Checked && ((System.Windows.Forms.CheckBox)control).Enabled)
                    {
                        PrintReport((System.Windows.Forms.CheckBox)control);
                    }
                }
            }
            foreach (System.Windows.Forms.Control control in eJr6vpdRci.Controls)
            {
                if (control is System.Windows.Forms.CheckBox)
                {
                    if (((System.Windows.Forms.CheckBox)control).Checked && ((System.Windows.Forms.CheckBox)control).Enabled)
                    {
                        PrintReport((System.Windows.Forms.CheckBox)control);
                    }
                }
            }
            foreach (System.Windows.Forms.Control control in TDprSuRD2a.Controls)
            {
                if (control is System.Windows.Forms.CheckBox)
                {
                    if (((System.Windows.Forms.CheckBox)control).Checked && ((System.Windows.Forms.CheckBox)control).Enabled)
                    {
                        PrintReport((System.Windows.Forms.CheckBox)control);
                    }
                }
            }
            foreach (System.Windows.Forms.Control control in ARPPtBWwMG.Controls)
            {
                if (control is System.Windows.Forms.CheckBox)
                {
                    if (((System.Windows.Forms.CheckBox)control).Checked && ((System.Windows.Forms.CheckBox)control).Enabled)
                    {
                        PrintReport((System.Windows.Forms.CheckBox)control);
                    }
                }
            }
            foreach (System.Windows.Forms.Control control in WuSt6Z2kCf.Controls)
            {
                if (control is System.Windows.Forms.CheckBox)
                {
                    if (((System.Windows.Forms.CheckBox)control).Checked && ((System.Windows.Forms.CheckBox)control).Enabled)
                    {
                        PrintReport((System.Windows.Forms.CheckBox)control);
                    }
                }
            }
        }
        private void CloseButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Finds the check box named with a second fixed prefix plus the button Tag, among the
        /// direct children of t5IMKv9Gi0, and passes it to VUvxXgv7AD. ProjectTree_AfterSelect uses
        /// the same prefix to match buttons to check boxes.
        /// </summary>
        private void SearchButton_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.SimpleButton button = (DevExpress.XtraEditors.SimpleButton)sender;
            string tag = ((System.Windows.Forms.Control)button).Tag.ToString();
            foreach (System.Windows.Forms.Control control in t5IMKv9Gi0.Controls)
            {
                if (control is System.Windows.Forms.CheckBox && control.Name == YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28878) + tag)
                {
                    VUvxXgv7AD((System.Windows.Forms.CheckBox)control);
                    break;
                }
            }
        }
        /// <summary>
        /// Switches the Tag of I3iMtPfO0Y, and the Text and Tag of OA3MIlTrX6 and YvOMW0bcA8,
        /// between two fixed sets of values depending on lhFMA1BN4w.Checked. PrintReport uses a
        /// check box's Tag as the report name, so for any of these that are printed check boxes,
        /// this choice decides which report is printed later.
        /// </summary>
        private void ModeRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lhFMA1BN4w.Checked)
            {
                I3iMtPfO0Y.Tag = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(13734);
                OA3MIlTrX6.Text = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28890);
                OA3MIlTrX6.Tag = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(15210);
                YvOMW0bcA8.Text = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(15798);
                YvOMW0bcA8.Tag = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(15756);
            }
            else
            {
                I3iMtPfO0Y.Tag = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28930);
                YvOMW0bcA8.Text = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28968);
                YvOMW0bcA8.Tag = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(29008);
                OA3MIlTrX6.Text = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(29060);
                OA3MIlTrX6.Tag = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(29114);
            }
        }
        private void OnUnusedEvent(object sender, System.EventArgs e)
        {
        }
        private void ProjectTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The first two checks stop the handler before any other control changes. So with no
            // pd.Dtxm rows, or with no node, the enabled states from the last selection stay as
            // they were.
            xiH6itbPii.Visible = pd.Dtxm.Rows.Count > 0;
            if (pd.Dtxm.Rows.Count == 0)
            {
                return;
            }
            if (e.Node == null)
            {
                return;
            }
            bool isRoot = false;
            if (e.Node.Parent == null)
            {
                isRoot = true;
            }
            // A root node enables xI2Mfg64lq, YvOMW0bcA8, luqMocRlhg, vxIMSRILta and syPMaNDtdw. A
            // child node enables OA3MIlTrX6 and wmXMZa4Jya instead. The labels on TY7Mjja5cW and
            // TwhMzXorOq also switch between two texts.
            xI2Mfg64lq.Enabled = isRoot;
            if (isRoot)
            {
                TY7Mjja5cW.Text = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(11292);
            }
            else
            {
                TY7Mjja5cW.Text = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(29166);
            }
            YvOMW0bcA8.Enabled = isRoot;
            OA3MIlTrX6.Enabled = !isRoot;
            wmXMZa4Jya.Enabled = !isRoot;
            luqMocRlhg.Enabled = isRoot;
            vxIMSRILta.Enabled = isRoot;
            syPMaNDtdw.Enabled = isRoot;
            if (!isRoot)
            {
                TwhMzXorOq.Text = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(29206);
            }
            else
            {
                TwhMzXorOq.Text = YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(29252);
            }
            // Each button in t5IMKv9Gi0 takes the Enabled value of the check box named with the
            // SearchButton_Click prefix plus the button's Tag. A button with no matching check box
            // keeps its current state, and a button whose Tag is null throws at ToString.
            foreach (System.Windows.Forms.Control button in t5IMKv9Gi0.Controls)
            {
                if (button is DevExpress.XtraEditors.SimpleButton)
                {
                    string tag = button.Tag.ToString();
                    foreach (System.Windows.Forms.Control control in t5IMKv9Gi0.Controls)
                    {
                        if (control is System.Windows.Forms.CheckBox)
                        {
                            if (control.Name == YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(28878) + tag)
                            {
                                button.Enabled = control.Enabled;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Update forces the check box to repaint right away instead of waiting for the next paint.
        /// </summary>
        private void ToggleCheckBox_Click(object sender, System.EventArgs e)
        {
            Wl5MQOuKGv.Checked = !Wl5MQOuKGv.Checked;
            Wl5MQOuKGv.Update();
        }
        private void OnUnusedClick(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// All check boxes in eJr6vpdRci are enabled first, so nothing disabled by the last
        /// selection carries over. The node kind then decides which ones to disable. A root
        /// disables CR0rrfyUd8, AYYr6laash and MQTrM5i0mf. A child with ImageIndex 0 disables
        /// AYYr6laash and MQTrM5i0mf. Any other child disables six others. Because
        /// PrintButton_Click skips disabled check boxes, this choice also limits what gets printed.
        /// </summary>
        private void ResourceTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            foreach (System.Windows.Forms.Control control in eJr6vpdRci.Controls)
            {
                if (control is System.Windows.Forms.CheckBox)
                {
                    ((System.Windows.Forms.CheckBox)control).Enabled = true;
                }
            }
            bool isRoot = e.Node.Parent == null;
            bool isFirstImage = e.Node.ImageIndex == 0;
            if (isRoot)
            {
                CR0rrfyUd8.Enabled = false;
                AYYr6laash.Enabled = false;
                MQTrM5i0mf.Enabled = false;
            }
            else if (isFirstImage)
            {
                AYYr6laash.Enabled = false;
                MQTrM5i0mf.Enabled = false;
            }
            else
            {
                CR0rrfyUd8.Enabled = false;
                B1orGi3fRC.Enabled = false;
                GPIr03K6Xb.Enabled = false;
                uNErwbNhvp.Enabled = false;
                px9rcVaGEc.Enabled = false;
                MBCrihhLho.Enabled = false;
            }
            // Each button in eJr6vpdRci is set to match its check box, found by a third name
            // prefix plus the button's Tag, in the same way as ProjectTree_AfterSelect.
            foreach (System.Windows.Forms.Control button in eJr6vpdRci.Controls)
            {
                if (button is DevExpress.XtraEditors.SimpleButton)
                {
                    string tag = button.Tag.ToString();
                    foreach (System.Windows.Forms.Control control in eJr6vpdRci.Controls)
                    {
                        if (control is System.Windows.Forms.CheckBox)
                        {
                            if (control.Name == YHCdOoJ70l82Zlhs5L.fqYeDnSb07UkE8uhiV.indWBxemGu(29304) + tag)
                            {
                                button.Enabled = control.Enabled;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
