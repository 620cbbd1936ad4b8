/*
 * Drives part of a print form: it enables or disables the option checkboxes and their buttons for
 * the node picked in a tree, and forwards button clicks to the matching checkbox through
 * VUvxXgv7AD. It also holds a family of delbill methods that share one pattern. Each takes a copy
 * of pd cast to PrjData and turns the selected node into dh and mc values through tv_dh_mc. It
 * then removes the matching rows from one table of the copy and writes the copy as DiffGram XML to
 * the target returned by BAMhkYdZAO(). delbill also recomputes a per-page "tjce" amount inside
 * every remaining bill before writing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors;
using C1.Win.C1FlexGrid;

using Bid.Common.Helper;
using Bid.Common.Data;

namespace Bid.Common.Ctrls.Print
{
    public partial class formPrint : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Works in three passes over TDprSuRD2a. It re-enables every checkbox, then disables a
        /// fixed subset chosen by node kind (root, ImageIndex 0, or any other child). Last, it
        /// makes each SimpleButton follow the Enabled state of the checkbox named "ckbox_nonexp_"
        /// plus the button's Tag.
        /// </summary>
        private void tv_upper_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            // Without this reset, boxes disabled by an earlier selection would stay disabled,
            // because the branches below only ever turn controls off.
            foreach (Control ctrl in this.TDprSuRD2a.Controls)
            {
                if (ctrl is CheckBox)
                {
                    ctrl.Enabled = true;
                }
            }
            if (e.Node.Parent == null)
            {
                // On the root node, PfErA3Xl7V stays usable only while pd.Dtxm has no rows.
                PfErA3Xl7V.Enabled = (pd.Dtxm.Rows.Count == 0);
                W37rddHRFN.Enabled = false;
                Ty8rLClaJq.Enabled = false;
                fj8red3t6K.Enabled = false;
            }
            else if (e.Node.ImageIndex == 0)
            {
                W37rddHRFN.Enabled = false;
                Ty8rLClaJq.Enabled = false;
                hrKrgv1gDi.Enabled = false;
                KJKrDlCOND.Enabled = false;
                IVLrp6E5aC.Enabled = false;
                zNxrY34O1M.Enabled = false;
                u8APAQxu8U.Enabled = false;
            }
            else
            {
                PfErA3Xl7V.Enabled = false;
                j6HrBhlgJP.Enabled = false;
                NnDr4LN8hF.Enabled = false;
                Ch5rRIsGnv.Enabled = false;
                toUrfFgKBP.Enabled = false;
                rZ8rjdpjyC.Enabled = false;
                hrKrgv1gDi.Enabled = false;
                KJKrDlCOND.Enabled = false;
                IVLrp6E5aC.Enabled = false;
                zNxrY34O1M.Enabled = false;
                u8APAQxu8U.Enabled = false;
            }
            // A button with a null Tag is matched against the bare prefix "ckbox_nonexp_". A
            // button with no matching checkbox keeps its current state.
            foreach (Control ctrl in this.TDprSuRD2a.Controls)
            {
                if (ctrl is SimpleButton)
                {
                    string sIndex = ctrl.Tag == null ? "" : ctrl.Tag.ToString();
                    foreach (Control c in this.TDprSuRD2a.Controls)
                    {
                        if (c is CheckBox && c.Name == "ckbox_nonexp_" + sIndex)
                        {
                            ctrl.Enabled = c.Enabled;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first checkbox in eJr6vpdRci named "ckbox_" plus the button's Tag and hands it
        /// to VUvxXgv7AD. The Tag must be set, since ToString is called on it directly.
        /// </summary>
        private void button_nonexp_Click(object sender, EventArgs e)
        {
            SimpleButton btn = (SimpleButton)sender;
            string sIndex = btn.Tag.ToString();
            foreach (Control ctrl in this.eJr6vpdRci.Controls)
            {
                if (ctrl is CheckBox && ctrl.Name == "ckbox_" + sIndex)
                {
                    VUvxXgv7AD((CheckBox)ctrl);
                    break;
                }
            }
        }

        private void btn_upperclose_Click(object sender, EventArgs e)
        {
            SimpleButton btn = (SimpleButton)sender;

            // Only the button tVa6YxPUag shows this hint. After the hint, the click proceeds like
            // any other button.
            if (btn == tVa6YxPUag)
            {
                MessageBox.Show("向左、向右 键可关闭全部相关物件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            string sIndex = btn.Tag.ToString();
            // Searches TDprSuRD2a with the "ckbox_nonexp_" prefix, unlike button_nonexp_Click,
            // which searches eJr6vpdRci with "ckbox_".
            foreach (Control ctrl in this.TDprSuRD2a.Controls)
            {
                if (ctrl is CheckBox && ctrl.Name == "ckbox_nonexp_" + sIndex)
                {
                    VUvxXgv7AD((CheckBox)ctrl);
                    break;
                }
            }
        }

        /// <summary>
        /// Same pattern as btn_upperclose_Click, but the hint belongs to wqbPJgTGfk and the search
        /// covers WuSt6Z2kCf with the prefix "ckbox_nonexp_qt_".
        /// </summary>
        private void ckbtn_nonexp_QT_Click(object sender, EventArgs e)
        {
            SimpleButton btn = (SimpleButton)sender;
            if (btn == wqbPJgTGfk)
            {
                MessageBox.Show("向左、向右 键可关闭全部相关物件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            string sIndex = btn.Tag.ToString();
            foreach (Control ctrl in this.WuSt6Z2kCf.Controls)
            {
                if (ctrl is CheckBox && ctrl.Name == "ckbox_nonexp_qt_" + sIndex)
                {
                    VUvxXgv7AD((CheckBox)ctrl);
                    break;
                }
            }
        }

        /// <summary>
        /// The check-all and uncheck-all handlers each pass one container to SetCheckBoxes. The
        /// FBGC pair targets eJr6vpdRci and the DSF pair targets TDprSuRD2a.
        /// </summary>
        private void btn_FBGC_checkall_Click(object sender, EventArgs e)
        {
            SetCheckBoxes(this.eJr6vpdRci, true);
        }

        private void btn_FBGC_uncheckall_Click(object sender, EventArgs e)
        {
            SetCheckBoxes(this.eJr6vpdRci, false);
        }

        private void btn_DSF_checkall_Click(object sender, EventArgs e)
        {
            SetCheckBoxes(this.TDprSuRD2a, true);
        }

        private void btn_DSF_uncheckall_Click(object sender, EventArgs e)
        {
            SetCheckBoxes(this.TDprSuRD2a, false);
        }

        /// <summary>
        /// Deletes the selected bill rows from prjBillData in a copy, so pd itself is left
        /// untouched. A value of -1 means unset. When both values are set, the filter uses both;
        /// when one is set, it uses that one; when neither is set, it matches dh '0' with an empty
        /// mc. The method returns true on success or lets an exception escape, and the copy is
        /// disposed either way.
        /// </summary>
        private bool delbill_nonexp(TreeView tv)
        {
            int dh; int mc;
            tv_dh_mc(tv, out dh, out mc);
            PrjData savedata = (PrjData)pd.Copy();
            string cnd = "";
            DataRow[] rs;
            try
            {
                if (dh != -1 || mc != -1)
                {
                    if (dh != -1 && mc != -1)
                    {
                        cnd = string.Format("{0} = '{1}' and {2} = '{3}'", "dh", dh, "mc", mc);
                    }
                    else if (dh != -1)
                    {
                        cnd = string.Format("{0} = '{1}'", "dh", dh);
                    }
                    else
                    {
                        cnd = string.Format("{0} = '{1}'", "mc", mc);
                    }
                    // Select returns a separate array, so removing its rows from the table in the
                    // loop below does not disturb the iteration.
                    rs = savedata.prjBillData.Select(cnd);
                }
                else
                {
                    cnd = string.Format("{0} = '{1}' AND {2} = ''", "dh", 0, "mc");
                    rs = savedata.prjBillData.Select(cnd);
                }
                foreach (DataRow r in rs)
                {
                    savedata.prjBillData.Rows.Remove(r);
                }
                savedata.WriteXml(BAMhkYdZAO(), XmlWriteMode.DiffGram);

                return true;
            }
            finally
            {
                savedata.Dispose();
            }
        }

        /// <summary>
        /// Resolves the tree selection into dh and mc. With no selection, or with a root node, it
        /// returns -1 and an empty string. When pd.Dtxm has rows, an ImageIndex 0 node gives dh
        /// from its own Tag. Any other node gives dh from its parent's Tag and mc from its own Tag.
        /// When pd.Dtxm has no rows, only mc is taken from the Tag. Tags read as dh must hold a
        /// boxed int, or the cast throws.
        /// </summary>
        private void tv_dh_mc(TreeView tv, out int dh, out string mc)
        {
            dh = -1;
            mc = "";
            if (tv.SelectedNode == null)
            {
                return;
            }
            if (tv.SelectedNode.Parent == null)
            {
                return;
            }
            if (pd.Dtxm.Rows.Count > 0)
            {
                if (tv.SelectedNode.ImageIndex == 0)
                {
                    dh = (int)tv.SelectedNode.Tag;
                }
                else
                {
                    dh = (int)tv.SelectedNode.Parent.Tag;
                    mc = tv.SelectedNode.Tag.ToString();
                }
            }
            else
            {
                mc = tv.SelectedNode.Tag.ToString();
            }
            // Single quotes are doubled so the value fits inside the quoted DataTable expression.
            // If a prjBillData row has this mc, mc is replaced by that row's tzbh. For an empty
            // mc, this looks up rows whose mc is empty.
            DataRow[] rs = pd.prjBillData.Select(string.Format("{0} = '{1}'", "mc", mc.Replace("'", "''")));
            if (rs.Length > 0)
            {
                mc = rs[0]["tzbh"].ToString();
            }
        }

        /// <summary>
        /// Same flow as delbill_nonexp, but it removes rows from prjMethod. When only dh is known,
        /// the filter also requires an empty mc. Example: dh 3 with mc A'1 gives "dh = '3' and mc =
        /// 'A''1'".
        /// </summary>
        private bool delbill_nonexp_qt(TreeView tv)
        {
            int dh; string mc;
            this.tv_dh_mc(tv, out dh, out mc);
            PrjData savedata = (PrjData)pd.Copy();
            string cnd = "";
            DataRow[] rs;
            try
            {
                if (dh != -1 || mc != "")
                {
                    if (dh != -1 && mc != "")
                    {
                        cnd = string.Format("{0} = '{1}' and {2} = '{3}'", "dh", dh, "mc", mc.Replace("'", "''"));
                    }
                    else if (dh != -1)
                    {
                        cnd = string.Format("{0} = '{1}' AND {2} = ''", "dh", dh, "mc");
                    }
                    else
                    {
                        cnd = string.Format("{0} = '{1}'", "mc", mc.Replace("'", "''"));
                    }
                    rs = savedata.prjMethod.Select(cnd);
                }
                else
                {
                    cnd = string.Format("{0} = '{1}' AND {2} = ''", "dh", 0, "mc");
                    rs = savedata.prjMethod.Select(cnd);
                }
                foreach (DataRow r in rs)
                {
                    savedata.prjMethod.Rows.Remove(r);
                }
                savedata.WriteXml(BAMhkYdZAO(), XmlWriteMode.DiffGram);

                return true;
            }
            finally
            {
                savedata.Dispose();
            }
        }

        /// <summary>
        /// Uses only dh. It removes prjOther rows whose dh equals the selected value, or '0' when
        /// nothing is selected.
        /// </summary>
        private bool delbill_zc(TreeView tv)
        {
            int dh; int mc;
            tv_dh_mc(tv, out dh, out mc);
            PrjData savedata = (PrjData)pd.Copy();
            string cnd = "";
            DataRow[] rs;
            try
            {
                if (dh != -1)
                {
                    cnd = string.Format("{0} = '{1}'", "dh", dh);
                    rs = savedata.prjOther.Select(cnd);
                }
                else
                {
                    cnd = string.Format("dh = '{0}'", 0);
                    rs = savedata.prjOther.Select(cnd);
                }
                foreach (DataRow r in rs)
                {
                    savedata.prjOther.Rows.Remove(r);
                }
                savedata.WriteXml(BAMhkYdZAO(), XmlWriteMode.DiffGram);

                return true;
            }
            finally
            {
                savedata.Dispose();
            }
        }

        /// <summary>
        /// Applies the same branching to PrjOtherCost. When neither value is set, the filter
        /// matches rows whose dh and mc are both empty strings, not dh '0'.
        /// </summary>
        private bool delbill_prjotherCost(TreeView tv)
        {
            int dh; int mc;
            tv_dh_mc(tv, out dh, out mc);
            PrjData savedata = (PrjData)pd.Copy();
            string cnd = "";
            DataRow[] rs;
            try
            {
                if (dh != -1 || mc != -1)
                {
                    if (dh != -1 && mc != -1)
                    {
                        cnd = string.Format("{0} = '{1}' and {2} = '{3}'", "dh", dh, "mc", mc);
                    }
                    else if (dh != -1)
                    {
                        cnd = string.Format("{0} = '{1}' AND {2} = ''", "dh", dh, "mc");
                    }
                    else
                    {
                        cnd = string.Format("{0} = '{1}'", "mc", mc);
                    }
                    rs = savedata.PrjOtherCost.Select(cnd);
                }
                else
                {
                    cnd = string.Format("{0} = '' AND {1} = ''", "dh", "mc");
                    rs = savedata.PrjOtherCost.Select(cnd);
                }
                foreach (DataRow r in rs)
                {
                    savedata.PrjOtherCost.Rows.Remove(r);
                }
                savedata.WriteXml(BAMhkYdZAO(), XmlWriteMode.DiffGram);

                return true;
            }
            finally
            {
                savedata.Dispose();
            }
        }

        /// <summary>
        /// When delflag is false, it first removes the selected rows exactly as delbill_nonexp
        /// does. In both cases it then walks every remaining prjBillData row of the copy. For each
        /// row, it loads the bill XML from FileOpr.dstPath into one shared BillData, recomputes
        /// tjce for each page row, and stores the resulting XML back in the row's xmldata field.
        /// </summary>
        private bool delbill(bool delflag, TreeView tv)
        {
            PrjData savedata = (PrjData)pd.Copy();
            BillData bd = new BillData();
            try
            {
                if (delflag == false)
                {
                    int dh; int mc;
                    tv_dh_mc(tv, out dh, out mc);

                    string cnd = "";
                    DataRow[] rs;
                    if (dh != -1 || mc != -1)
                    {
                        if (dh != -1 && mc != -1)
                        {
                            cnd = string.Format("{0} = '{1}' and {2} = '{3}'", "dh", dh, "mc", mc);
                        }
                        else if (dh != -1)
                        {
                            cnd = string.Format("{0} = '{1}'", "dh", dh);

                        }
                        else
                        {
                            cnd = string.Format("{0} = '{1}'", "mc", mc);
                        }
                        rs = savedata.prjBillData.Select(cnd);

                    }
                    else
                    {
                        cnd = string.Format("{0} = '{1}' AND {2} = ''", "dh", 0, "mc");
                        rs = savedata.prjBillData.Select(cnd);
                    }

                    foreach (DataRow r in rs)
                    {
                        savedata.prjBillData.Rows.Remove(r);
                    }
                }

                DataColumn dc;
                // The column is added once, before the loop. Its default of 0 covers page rows the
                // summing loop never reaches.
                dc = bd.PageTable.Columns.Add("tjce", typeof(double));
                dc.DefaultValue = 0;
                foreach (DataRow r in savedata.prjBillData.Rows)
                {
                    bd.XmlData = FileOpr.ReadBillData(FileOpr.dstPath, r["dh"].ToString(),
                    r["mc"].ToString(), r["tzbh"].ToString(), "");
                    foreach (DataRow galastRow in bd.PageTable.Rows)
                    {
                        double jetj = 0;
                        // Walks two levels of child relations, "Fixglshare" and then
                        // "shujfenxishuju", and sums sl times jsjg into jetj for each page row.
                        foreach (DataRow tzscRows in galastRow.GetChildRows("Fixglshare"))
                        {

                            DataRow[] sjRows = tzscRows.GetChildRows("shujfenxishuju");
                            foreach (DataRow sjRow in sjRows)
                            {
                                DataRow dr = sjRow;
                                // If a value cannot be converted, the exception is swallowed and
                                // the factor stays 0. So a jsjg holding text contributes 0 to the
                                // product.
                                double sl = 0; try { sl = Convert.ToDouble(dr["sl"]); }
                                catch (Exception ex) { string errmsg = ex.Message; }
                                double jg = 0; try { jg = Convert.ToDouble(dr["jsjg"]); }
                                catch (Exception ex) { string errmsg = ex.Message; }
                                string flag = dr["jsjg"].ToString();
                                bool istznr = ConvertType.Convert2bool(tzscRows["tznr"]);
                                bool isyl = flag == "余量";
                                // A set tznr flag takes priority as "自选项". Otherwise a jsjg text
                                // of "余量" selects "余量", and anything else counts as "正常定额子项". Only
                                // the "余量" case adds nothing. Example: sl 2 and jsjg 1.5 add 3.0
                                // to jetj.
                                string cc = istznr ? "自选项" : isyl ? "余量" : "正常定额子项";
                                if (cc == "自选项" || cc == "正常定额子项")
                                {
                                    jetj += sl * jg;
                                }
                            }
                        }
                        galastRow["tjce"] = jetj;
                    }
                    // Writing the serialized bill back into the row makes the recomputed tjce
                    // values part of the DiffGram written next.
                    r["xmldata"] = bd.XmlData;
                }
                savedata.WriteXml(BAMhkYdZAO(), XmlWriteMode.DiffGram);
                return true;
            }
            finally
            {
                // Both the project copy and the BillData are released even when reading or summing
                // throws.
                savedata.Dispose();
                bd.Dispose();
            }
        }
    }
}
