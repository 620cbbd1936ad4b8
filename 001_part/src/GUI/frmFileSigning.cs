/*
 * A dialog that signs a bid data package. The user picks an output path and enters a certificate
 * password. On confirm, it streams the XML in frmBillFileCheck.temporaryFile and copies the
 * BiderDigSign subtree into one temp file. It hashes that file with MD5 and signs the hash through
 * CertHelper. It also copies the whole document into a second temp file, putting the signature
 * value, serial number and key id inside the IsSign element. If signing reports no error, that
 * second file is zipped to the chosen path. The static userFileName and temporaryFile of
 * frmBillFileCheck are read here, so they must be set before this form is used.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Bid.Common.Helper;
using Bid.Bidder.Helper;
using Bid.Bidder.Data;
namespace Bid.Bidder.GUI
{
    public class frmFileSigning : Form
    {
        /// <summary>
        /// Set by the caller. SP1 changes which element is copied only into the signed package from
        /// GCListSication to IsSign.
        /// </summary>
        private QDType currentQDType;

        public frmFileSigning(QDType qdType)
        {
            InitializeComponent();
            // Disabled so the output path can only come from the save dialog in btnFileOpen_Click.
            txtFileName.Enabled = false;
            currentQDType = qdType;
        }

        #region 事件处理
        /// <summary>
        /// 取消签名
        /// </summary>
        private void btnFileCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 选择文件名
        /// </summary>
        private void btnFileOpen_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            string fileType = string.Empty;
            // The dialog filter follows the extension of the file loaded in frmBillFileCheck. For
            // example, "tender.gcg" splits into ["tender","gcg"], and the last part gives "GCG". A
            // name without a dot yields the whole name, which matches no case.
            if (frmBillFileCheck.userFileName.Length > 0)
            {
                string[] tempfileType=frmBillFileCheck.userFileName.Split('.');
                fileType = tempfileType[tempfileType.Length - 1].ToUpper();
            }
       
            if (fileType == "GCG")
            {
                dlg.Filter = ("GCG数据包(*.gcg)|*.gcg");
            }
            else if (fileType == "BGCG")
            {
                dlg.Filter = ("GCG数据包(*.bgb)|*.bgb");
            }
            else if (fileType == "XGCG")
            {
                dlg.Filter = ("GCG数据包(*.SGPZIP)|*.SGPZIP");
            }
            // Any other extension leaves the dialog without a filter. Cancelling keeps the
            // previous path.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = dlg.FileName;
            }
        }
        /// <summary>
        /// 生成签名
        /// </summary>
        private void btnFileConfirm_Click(object sender, EventArgs e)
        {
            XmlTextReader xtr = null;
            XmlTextWriter xtw = null;
            XmlTextWriter xtwSign = null;
            StreamWriter sw = null;
            StreamWriter swSign = null;
            // Names the element that goes only into the signed package. For SP1 it is IsSign,
            // which the first branch of the loop then takes before the IsSign branch is tested.
            string tagSign = "GCListSication";
            if (currentQDType == QDType.SP1)
            {
                tagSign = "IsSign";
            }
            // isSign is true while the reader is inside BiderDigSign, whose nodes go to both
            // outputs. firstSign is true while it is inside IsSign, whose original children are
            // dropped.
            bool firstSign = false;
            bool isSign = false;
            try
            {
                if (txtFileName.Text.Length == 0)
                {
                    MessageBox.Show("请先选择(*.gcg)签名文件.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (txtCertPwd.Text.Length == 0)
                {
                    MessageBox.Show("请先输入证书密码.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // With no temporary file, the method ends without any message.
                if (frmBillFileCheck.temporaryFile.Length > 0)
                {
                    StreamReader stream = new StreamReader(frmBillFileCheck.temporaryFile, Encoding.GetEncoding(Constant.GetCodePage));
                    xtr = new XmlTextReader(stream);
                    xtr.XmlResolver = null;
                    // Both temp files share the same prefix and timestamp. tempD receives the
                    // BiderDigSign part that is hashed, and tempD2 the full document that is
                    // zipped. Leftovers with either name are deleted first.
                    string tempD = Path.Combine(Path.GetTempPath(), "B6C654F70A0C43789E777E930C35F4F5" + DateTime.Now.ToString(Constant.XmlNameDataFormat) + Constant.XmlNameSuffix);
                    string tempD2 = Path.Combine(Path.GetTempPath(), "B6C654F70A0C43789E777E930C35F4F5" + DateTime.Now.ToString(Constant.XmlNameDataFormat) + System.IO.Path.GetExtension(frmBillFileCheck.temporaryFile));
                    if (System.IO.File.Exists(tempD))
                    {
                        System.IO.File.Delete(tempD);
                    }
                    if (System.IO.File.Exists(tempD2))
                    {
                        System.IO.File.Delete(tempD2);
                    }
                    sw = new StreamWriter(tempD, false, Encoding.GetEncoding(Constant.GetCodePage));
                    xtw = new XmlTextWriter(sw);
                    swSign = new StreamWriter(tempD2, false, Encoding.GetEncoding(Constant.GetCodePage));
                    xtwSign = new XmlTextWriter(swSign);
                    string SN = string.Empty;
                    string DataTime = string.Empty;
                    // CertHelper.SignData fills StrSign with an error text. It stays empty on
                    // success and decides at the end whether the package is written.
                    string StrSign = string.Empty;
                    string Signvalue = string.Empty;
                    xtwSign.Formatting = Formatting.Indented;
                    xtwSign.Indentation = 2;
                    xtwSign.IndentChar = ' ';
                    xtw.Formatting = Formatting.Indented;
                    xtw.Indentation = 2;
                    xtw.IndentChar = ' ';
                    xtr.ResetState();
                    while (xtr.Read())
                    {
                        switch (xtr.NodeType)
                        {
                            case XmlNodeType.Element:
                                // Branch order matters: the tagSign test runs first, so that
                                // element goes only to tempD2, even when nested inside
                                // BiderDigSign.
                                if (xtr.Name == tagSign)
                                {
                                    Helper.Common.SteXmlWriter(xtr, xtwSign, null);
                                }
                                else
                                    if ((xtr.Name == "BiderDigSign") || (isSign))
                                    {
                                        if (!isSign)
                                        {
                                            isSign = true;
                                        }
                                        // Passing xtw makes SteXmlWriter mirror the node into
                                        // tempD as well.
                                        Helper.Common.SteXmlWriter(xtr, xtwSign, xtw);
                                    }
                                    else
                                        if ((xtr.Name == "IsSign") || (firstSign))
                                        {
                                            // Only the IsSign start tag itself is copied. It is
                                            // followed by value, sn and keyid, which hold the
                                            // results of the signing done when BiderDigSign
                                            // closed. If IsSign comes before BiderDigSign, these
                                            // are written empty. Elements nested in IsSign are
                                            // skipped.
                                            if (!firstSign)
                                            {
                                                firstSign = true;
                                                Helper.Common.SteXmlWriter(xtr, xtwSign, null);
                                                xtwSign.WriteElementString("value", Signvalue);
                                                xtwSign.WriteElementString("sn", SN);
                                                xtwSign.WriteElementString("keyid", DataTime);
                                            }
                                        }
                                        else
                                        {
                                            Helper.Common.SteXmlWriter(xtr, xtwSign, null);
                                        }
                                break;
                            case XmlNodeType.Text:
                                // Text inside IsSign is dropped together with its original
                                // children.
                                if ((xtr.Name != "IsSign") && (!firstSign))
                                {
                                    xtwSign.WriteString(xtr.Value);
                                }
                                // xtw becomes null once BiderDigSign has closed, so later text and
                                // end tags no longer reach tempD.
                                if (xtw != null)
                                {
                                    xtw.WriteString(xtr.Value);
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (xtw != null)
                                {
                                    xtw.WriteEndElement();
                                }
                                // Closing xtw flushes tempD to disk before its MD5 hash is taken.
                                // SignData signs that hash with the certificate password and
                                // returns the signature, serial number, key id and any error text.
                                if (xtr.Name == "BiderDigSign")
                                {
                                    isSign = false;
                                    xtw.Close();
                                    xtw = null;
                                    Signvalue = CertHelper.SignData(txtCertPwd.Text, HelperHash.GetFileHash(tempD, HashType.MD5), CertHelper.SignMethod.MD5, out SN, out DataTime, out StrSign);
                                }
                                else
                                    if (xtr.Name == "IsSign")
                                    {
                                        firstSign = false;
                                    }
                                // value, sn and keyid were written whole by WriteElementString,
                                // and their source counterparts were skipped. Their end tags
                                // therefore must not close another element in tempD2.
                                if ((xtr.Name != "value") && (xtr.Name != "sn") && (xtr.Name != "keyid"))
                                {
                                    xtwSign.WriteEndElement();
                                }
                                break;
                            case XmlNodeType.EndEntity:
                                break;
                            case XmlNodeType.XmlDeclaration:
                                break;
                            default:
                                break;
                        }
                    }


                    // The writers are closed before zipping so that tempD2 is complete on disk.
                    if (xtr != null)
                        xtr.Close();

                    if (xtw != null)
                        xtw.Close();

                    if (xtwSign != null)
                        xtwSign.Close();

                    // Only an empty StrSign counts as success. tempD2 is then zipped alone into
                    // the chosen path and the dialog closes.
                    if (StrSign.Trim().Length == 0)
                    {
                        string[] fileNames = new string[] { tempD2 };
                        ZipHelper.ZipFiles(fileNames, txtFileName.Text);
                        MessageBox.Show("文件签名成功.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        Close();
                    }
                    else
                    {
                        // On a signing error the dialog stays open, so the password can be entered
                        // again.
                        MessageBox.Show(StrSign, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading, writing, signing or zipping is logged and reported
                // with a generic message.
                LogHelper.WriteLog(Constant.ProductKey + ".Bidder", ex);
                MessageBox.Show("文件签名失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Runs on every exit path, including the early returns, and closes every reader
                // and writer that is still set.
                if (xtr != null)
                    xtr.Close();

                if (xtw != null)
                    xtw.Close();

                if (xtwSign != null)
                    xtwSign.Close();
                if (sw != null)
                    sw.Close();

                if (swSign != null)
                    swSign.Close();
            }



        }
        #endregion

        #region 窗体设计
        private System.ComponentModel.IContainer components = null;
        private TextBox txtFileName;
        private Label lblFileName;
        private DevExpress.XtraEditors.SimpleButton btnFileOpen;
        private Label lblCertPwd;
        private TextBox txtCertPwd;
        private Button btnFileCancel;
        private Button btnFileConfirm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the path box with its browse button, the masked password box and the cancel and
        /// sign buttons, and wires their three Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileSigning));
            this.txtFileName = new TextBox();
            this.lblFileName = new Label();
            this.btnFileOpen = new DevExpress.XtraEditors.SimpleButton();
            this.lblCertPwd = new Label();
            this.txtCertPwd = new TextBox();
            this.btnFileCancel = new Button();
            this.btnFileConfirm = new Button();
            this.SuspendLayout();
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(15, 42);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(237, 21);
            this.txtFileName.TabIndex = 0;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFileName.Location = new System.Drawing.Point(12, 14);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(92, 17);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.Text = "签名文件名称：";
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Location = new System.Drawing.Point(258, 40);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(72, 23);
            this.btnFileOpen.TabIndex = 7;
            this.btnFileOpen.Text = "选择文件";
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            // 
            // lblCertPwd
            // 
            this.lblCertPwd.AutoSize = true;
            this.lblCertPwd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCertPwd.Location = new System.Drawing.Point(12, 76);
            this.lblCertPwd.Name = "lblCertPwd";
            this.lblCertPwd.Size = new System.Drawing.Size(92, 17);
            this.lblCertPwd.TabIndex = 8;
            this.lblCertPwd.Text = "输入证书密码：";
            // 
            // txtCertPwd
            // 
            this.txtCertPwd.Location = new System.Drawing.Point(15, 108);
            this.txtCertPwd.Name = "txtCertPwd";
            this.txtCertPwd.PasswordChar = '*';
            this.txtCertPwd.Size = new System.Drawing.Size(237, 21);
            this.txtCertPwd.TabIndex = 9;
            // 
            // btnFileCancel
            // 
            this.btnFileCancel.Location = new System.Drawing.Point(172, 150);
            this.btnFileCancel.Name = "btnFileCancel";
            this.btnFileCancel.Size = new System.Drawing.Size(75, 23);
            this.btnFileCancel.TabIndex = 10;
            this.btnFileCancel.Text = "取消";
            this.btnFileCancel.UseVisualStyleBackColor = true;
            this.btnFileCancel.Click += new System.EventHandler(this.btnFileCancel_Click);
            // 
            // btnFileConfirm
            // 
            this.btnFileConfirm.Location = new System.Drawing.Point(258, 150);
            this.btnFileConfirm.Name = "btnFileConfirm";
            this.btnFileConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnFileConfirm.TabIndex = 11;
            this.btnFileConfirm.Text = "签名";
            this.btnFileConfirm.UseVisualStyleBackColor = true;
            this.btnFileConfirm.Click += new System.EventHandler(this.btnFileConfirm_Click);
            // 
            // frmFileSigning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 177);
            this.Controls.Add(this.btnFileConfirm);
            this.Controls.Add(this.btnFileCancel);
            this.Controls.Add(this.txtCertPwd);
            this.Controls.Add(this.lblCertPwd);
            this.Controls.Add(this.btnFileOpen);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.txtFileName);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileSigning";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "文件签名";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
