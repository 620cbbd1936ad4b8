/*
 * Runs a modal Windows Forms dialog that checks a tender bill file (type 0) or a bid/summary file
 * against its bill file (types 1 and 2), and hands the result back through static fields.
 * BillFileCheck reuses one cached form, gives it the caller's message builder and shows it.
 * OnCheckStart validates the inputs, unzips the bill file for types 1 and 2, and reads its QDType
 * to pick StartCheckZB or StartCheckSB. Each of those copies the file under check into TempFiles,
 * writes an embedded schema to the temp folder, and runs ECSValueValidation. A chain of
 * QDCheckBase checks follows, each gated on the previous one passing. At the end the check
 * publishes doc, m_pd, checkType and boolError and closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Bid.Bidder.FileHelper;
using Bid.Bidder.Data;
using Bid.Bidder.Helper;
using System.IO;
using System.Xml;
using Bid.Common.Helper;
namespace Bid.Bidder.GUI
{
    public partial class frmBillFileCheck : Form
    {
        /// <summary>
        /// Full path of the schema file written to the system temp folder by
        /// StartCheckZB/StartCheckSB; btnValidate_Click also reads it.
        /// </summary>
        private string ECSFile = "";
        /// <summary>
        /// Path of the copy under TempFiles that the validation and the check chain actually read;
        /// taken from temporaryFile after CopyFile.
        /// </summary>
        private string TempFileName = "";
        /// <summary>
        /// Bill file used for cross-checks: the selected file itself for type 0, or the first file
        /// unzipped into TempFiles for types 1 and 2.
        /// </summary>
        private string strFileSelect = "";
        /// <summary>
        /// Bid or summary file path from txtTb, passed unchanged to CheckZBVsTB and CheckZBYQGLJ.
        /// </summary>
        private string strFileSelectWBS = "";
        /// <summary>
        /// Owned by the caller and assigned by BillFileCheck before ShowDialog; every check appends
        /// its messages here, so it must be set before OnCheckStart runs.
        /// </summary>
        private StringBuilder SMsg;
        /// <summary>
        /// Result handed to the caller: the loaded project XML when every check passes, null on
        /// failure or when the user exits.
        /// </summary>
        public static XmlDocument doc = new XmlDocument();
        /// <summary>
        /// Set from the bill file in OnCheckStart; zbqd routes to StartCheckZB and sbqd to
        /// StartCheckSB.
        /// </summary>
        public static QDType qdType = QDType.zbqd;
        /// <summary>
        /// Only XmlData is set here, to the split project file path, and only after a passing
        /// check.
        /// </summary>
        public static BidderPrjData m_pd = new BidderPrjData();

        public static int checkType = 0;        //上传文件合法性检查时传递参数，默认值0--【待审的标底清单文件】 
        public static bool boolError = false;   //上传文件合法性检查结果,默认值false
        /// <summary>
        /// CopyFile first sets this to the TempFiles folder and then to the full path of the copied
        /// file inside it.
        /// </summary>
        public static string temporaryFile = string.Empty;
        public static string userFileName = string.Empty;
        /// <summary>
        /// Single cached instance, so repeated calls to BillFileCheck reuse one window and its
        /// controls.
        /// </summary>
        private static frmBillFileCheck form;
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmBillFileCheck()
        {
            InitializeComponent();
        }

		#region "公共方法"

        /// <summary>
        /// 显示文件检查窗体
        /// </summary>
        /// <param name="sbCheckInfo">文件合法性检查错误信息</param>
        public static void BillFileCheck(StringBuilder sbCheckInfo)
        {
            // A form closed after ShowDialog is hidden rather than disposed, so the cached form is
            // rebuilt only once it has actually been disposed.
            if (form==null || form.IsDisposed)
            {
                form = new frmBillFileCheck();
            }
            form.SMsg = sbCheckInfo;
            // Changing the index fires cboType_SelectedIndexChanged, which clears both paths and
            // disables the bid inputs. If the index is already 0 no event fires, so the explicit
            // clears below are still needed.
            form.cboType.SelectedIndex = 0;
            form.txtZb.Text = "";
            form.txtTb.Text = "";
            form.ShowDialog();
        }

        /// <summary>
        /// 上传文件合法性检查前文件存在性检查，拷贝
        /// </summary>
        public void CopyFile(string copyFileName)
        {
            // Copies the file, overwriting any earlier copy, for example C:\x\a.mcp to
            // <StartupPath>\TempFiles\a.mcp. File.Copy throws if the source does not exist.
            FileInfo fileinfo = new FileInfo(copyFileName);
            temporaryFile = Path.Combine(Application.StartupPath, "TempFiles");
            if (!Directory.Exists(temporaryFile))
                Directory.CreateDirectory(temporaryFile);
            temporaryFile = Path.Combine(temporaryFile, fileinfo.Name);
            userFileName = fileinfo.Name;
            File.Copy(copyFileName, temporaryFile, true);
        }

        #endregion

        #region 事件
        
        /// <summary>
        /// 检查开始，根据清单类型进行相应的检查。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCheckStart(object sender, EventArgs e)
        {
            // With an empty bill path the handler returns silently, with no message and no change
            // to the result fields.
            if (txtZb.Text == "")
            {
                return;
            }
            // Types 1 and 2 compare a bid file with a bill file, so both paths are required.
            if (cboType.SelectedIndex > 0 )
            {
                if (txtTb.Text == "")
                {
                    return;
                }
            }

            // The progress adapter is created once and stored globally, bound to this form's label
            // and bar, and the check methods below drive it.
            if (Bid.Bidder.Helper.@global.pg == null)
            {
                Bid.Bidder.Helper.@global.pg = new Bid.Common.Ctrls.ProgressAdapter(lbPorName, this.progressBar);
            }

            string ECSPath = string.Empty;
            
            // The switch has only a default arm, so every check type runs the same body and
            // branches on the index inside it.
            switch (cboType.SelectedIndex)
            {
                default:
                    if (cboType.SelectedIndex > 0)
                    {
                        // Deleting TempFiles first leaves only the unzipped bill file there, so
                        // strArray[0] is that file. CopyFile later puts the bid file into the same
                        // folder, which is why the unzip has to come first.
                        string outPath = Path.Combine(Application.StartupPath, "TempFiles");
                        if (Directory.Exists(outPath))
                        {
                            Directory.Delete(outPath, true);
                        }
                        if (ZipHelper.UnZipFiles(this.txtZb.Text, outPath))
                        {
                            string[] strArray = Directory.GetFiles(outPath);
                            if (strArray.Length < 1)
                            {
                                MessageBox.Show("标底清单文件解压出错！");
                                return;
                            }
                            else
                            {
                                strFileSelect = strArray[0];
                            }
                        }
                        else
                        {
                            MessageBox.Show("标底清单文件解压出错！");
                            return;
                        }
                    }
                    else
                    {
                        // Type 0 checks the selected file in place, with no unzip.
                        strFileSelect = txtZb.Text;
                    }
                    qdType = BidderFileOpr.GetQdType(strFileSelect);
                 
                    strFileSelectWBS = txtTb.Text;
                    break;
            }
            // If the type is neither zbqd nor sbqd, no check runs and the dialog stays open.
            if (qdType == QDType.zbqd)
            {
                 StartCheckZB(ECSPath);
            }
            else if (qdType == QDType.sbqd)
            {
                 StartCheckSB(ECSPath);
            }
        }


        /// <summary>
        /// ECSPath arrives empty from OnCheckStart, so the resource name becomes
        /// "Bid.Bidder.FileHelper.markSignCollection.schema" or the Contracted one. Type 0
        /// validates the bill copy; types 1 and 2 validate the bid file copy.
        /// </summary>
        private void StartCheckZB(string ECSPath)
        {
            MethodInvoker callback = null;
            string bjzbPath = "";
            QDCheckBase qdCheck = new QDCheckBase();
            string temppath = Path.GetTempPath();
            Assembly asm = Assembly.GetExecutingAssembly();
            String exeName = asm.GetName().Name;
            Stream schemaResourceStream = null;
            //获取schema的数据文件
            if (string.IsNullOrEmpty(ECSPath))
                bjzbPath = "Bid.Bidder.FileHelper.";
            else
                bjzbPath = "Bid.Bidder.FileHelper." + ECSPath + "/";

            if (this.cboType.SelectedIndex == 0)
            {
                this.CopyFile(strFileSelect);

                schemaResourceStream = asm.GetManifestResourceStream(bjzbPath + "markSignCollection.schema");

                ECSFile = temppath + "markSignCollection.xml";

                TempFileName = @temporaryFile;
                if (TempFileName == "")
                {
                    return;
                }
            }
            if (this.cboType.SelectedIndex == 1)
            {
                this.CopyFile(txtTb.Text);

                // Type 1 uses the same collection schema as type 0; only type 2 switches to the
                // contracted schema.
                schemaResourceStream = asm.GetManifestResourceStream(bjzbPath + "markSignCollection.schema");
                ECSFile = temppath + "markSignCollection.xml";
                TempFileName = @temporaryFile;

            }
            if (this.cboType.SelectedIndex == 2)
            {
                this.CopyFile(txtTb.Text);

                schemaResourceStream = asm.GetManifestResourceStream(bjzbPath + "markSignContracted.schema");
                ECSFile = temppath + "markSignContracted.xml";
                TempFileName = @temporaryFile;
            }

            ///把数据流数据copy给ECSFile指定的文件
            byte[] data = new byte[schemaResourceStream.Length];
            // Reads the whole embedded schema in one Read call, decodes it as UTF-8, and rewrites
            // it as GB2312 over any earlier file at ECSFile.
            schemaResourceStream.Read(data, 0, Convert.ToInt32(schemaResourceStream.Length));
            schemaResourceStream.Close();
            UTF8Encoding ooo = new UTF8Encoding();
            string transStr = ooo.GetString(data);
            StreamWriter sw = new StreamWriter(ECSFile, false, System.Text.Encoding.GetEncoding("GB2312"));
            sw.Write(transStr);
            sw.Close();
            sw.Dispose();

            //进度条
            if (cboType.SelectedIndex != 0)
            {
                // Seven matches the Step calls on the type 1/2 path: signature, link, scope, GUID,
                // bill price, signer and split.
                Bid.Bidder.Helper.@global.pg.SetMax(7, "请稍候.....");
            }
            else
            {
                Bid.Bidder.Helper.@global.pg.SetMax(5, "请稍候.....");
            }

            //进行检查
            ArrayList al = new ArrayList();
            bool bolErr = true;
            // ECSValueValidation receives a fresh document here; on success the callback replaces
            // it with the project XML.
            doc = new XmlDocument();

            //数字签名检查需要先对待检查数据文件解压等，进行数据处理
            Bid.Bidder.Helper.@global.pg.Step("正在进行数字签名检查，请稍候......");



            // bolErr is true while the file passes, despite its name. If this call returns false,
            // the else branch clears doc and closes the dialog without running the further checks.
            if (Bid.Bidder.Helper.Common.ECSValueValidation(doc, TempFileName, ECSFile, SMsg, out bolErr))
            {
                if (callback == null)
                {
                    // The delegate captures bolErr. Control.Invoke runs synchronously when called
                    // on the UI thread, as it is from the click handler, so the value assigned
                    // inside is what reaches boolError afterwards.
                    callback = delegate
                    {
                        // 检查：招标文件与投标文件之间关联信息是否一致
                        if (bolErr && cboType.SelectedIndex != 0)
                        {
                            Bid.Bidder.Helper.@global.pg.Step("正在进行招标文件与投标文件之间关联信息的一致性检查，请稍候......");

                            // The first cross-file check compares the unzipped bill file with the
                            // bid file; its failure skips every later check.
                            bolErr = qdCheck.CheckZBVsTB(this.strFileSelect, this.strFileSelectWBS, SMsg);
                        }
                      

                       // 检查：工程招标范围在项目计划中有计划
                        if (bolErr && cboType.SelectedIndex != 0)
                        {
                            Bid.Bidder.Helper.@global.pg.Step("正在进行工程招标范围在项目计划中的一致性检查，请稍候......");
                            bolErr = qdCheck.CheckTotal(TempFileName, SMsg);
                        }
                        
 
                        //检查是否存在同样的GUID
                        if (bolErr)
                        {
                            Bid.Bidder.Helper.@global.pg.Step("正在进行相同GUID信息的检查，请稍候......");
                            // The GUID check runs for every type. After it, type 0 runs CheckZGCL
                            // and types 1 and 2 run CheckQDCL and the signature check.
                            bolErr = qdCheck.CheckSameGUID(TempFileName, SMsg);

                            if (bolErr && cboType.SelectedIndex == 0)
                            {
                                Bid.Bidder.Helper.@global.pg.Step("正在进行工程综合单价合理性进行检查，请稍候......");
                                bolErr = qdCheck.CheckZGCL(TempFileName, SMsg);
                            }

                            if (bolErr && cboType.SelectedIndex != 0)
                            {
                                Bid.Bidder.Helper.@global.pg.Step("正在进行清单单价合理性进行检查，请稍候......");
                                bolErr = qdCheck.CheckQDCL(TempFileName, SMsg);
                            }

                            //XML 签名
                            if (bolErr && cboType.SelectedIndex != 0)
                            {
                                string checkInfo = string.Empty;
                                Bid.Bidder.Helper.@global.pg.Step("正在进行投标人数字验证，请稍候......");
                                // The signature is verified on the bill file; any returned text is
                                // appended to SMsg whether or not the check passed.
                                bolErr = qdCheck.SignCheck(strFileSelect, out checkInfo);
                                //checkInfo 不为空，输出
                                if (checkInfo.Length > 0)
                                    SMsg.AppendLine(checkInfo);
                            }
                        }

                        
                        if (bolErr)
                        {
                            SMsg.AppendLine("\r\n通过校验.....");
                           
                            Bid.Bidder.Helper.@global.pg.Step("正在获取文件待查主要内容......");
                            // Only a passing file is split into dstPath, and the project file from
                            // that split is loaded into doc and recorded in m_pd.XmlData.
                            BidderFileOpr.FileSplit(TempFileName, BidderFileOpr.dstPath);

                            frmBillFileCheck.m_pd.XmlData = Path.Combine(BidderFileOpr.dstPath, FileConfig.nameProject);
                            frmBillFileCheck.doc = new XmlDocument();
                            frmBillFileCheck.doc.Load(Path.Combine(BidderFileOpr.dstPath, FileConfig.nameProject));
                        }
                        else
                        {                          
                            frmBillFileCheck.doc = null;
                        }
                        
                        
                        // checkType is updated only when ECS validation succeeds; on the failure
                        // branch it keeps the value from an earlier run.
                        frmBillFileCheck.checkType = this.cboType.SelectedIndex;

                        Bid.Bidder.Helper.@global.pg.HideStep();
                        // Setting DialogResult on a modal form closes it and returns control to
                        // BillFileCheck's ShowDialog call.
                        this.DialogResult = DialogResult.OK;
                    };
                }
                     
                this.Invoke(callback);
            }
            else
            {
                frmBillFileCheck.doc = null;
                Bid.Bidder.Helper.@global.pg.HideStep();
                this.DialogResult = DialogResult.OK;
            }
            // Published for the caller together with doc; it reflects the last check that ran.
            boolError = bolErr;
        }

        /// <summary>
        /// Same flow as StartCheckZB, but it uses QDCheckSL and adds the CheckZBYQGLJ step, so the
        /// progress maximum for types 1 and 2 is 8.
        /// </summary>
        private void StartCheckSB(string ECSPath)
        {
            MethodInvoker callback = null;
            string bjzbPath = "";
            QDCheckBase qdCheck = new QDCheckSL();
            string temppath = Path.GetTempPath();
            Assembly asm = Assembly.GetExecutingAssembly();
            String exeName = asm.GetName().Name;
            Stream schemaResourceStream = null;
            //获取schema的数据文件
            if (string.IsNullOrEmpty(ECSPath))
                bjzbPath = "Bid.Bidder.FileHelper.";
            else
                bjzbPath = "Bid.Bidder.FileHelper." + ECSPath + "/";

            if (this.cboType.SelectedIndex == 0)
            {
                this.CopyFile(strFileSelect);

                schemaResourceStream = asm.GetManifestResourceStream(bjzbPath + "markSignCollection.schema");

                ECSFile = temppath + "markSignCollection.xml";

                TempFileName = @temporaryFile;
                if (TempFileName == "")
                {
                    return;
                }
            }
            if (this.cboType.SelectedIndex == 1)
            {
                this.CopyFile(txtTb.Text);

                schemaResourceStream = asm.GetManifestResourceStream(bjzbPath + "markSignCollection.schema");
                ECSFile = temppath + "markSignCollection.xml";
                TempFileName = @temporaryFile;

            }
            if (this.cboType.SelectedIndex == 2)
            {
                this.CopyFile(txtTb.Text);

                schemaResourceStream = asm.GetManifestResourceStream(bjzbPath + "markSignContracted.schema");
                ECSFile = temppath + "markSignContracted.xml";
                TempFileName = @temporaryFile;
            }

            ///把数据流数据copy给ECSFile指定的文件
            byte[] data = new byte[schemaResourceStream.Length];
            schemaResourceStream.Read(data, 0, Convert.ToInt32(schemaResourceStream.Length));
            schemaResourceStream.Close();
            UTF8Encoding ooo = new UTF8Encoding();
            string transStr = ooo.GetString(data);
            StreamWriter sw = new StreamWriter(ECSFile, false, System.Text.Encoding.GetEncoding("GB2312"));
            sw.Write(transStr);
            sw.Close();
            sw.Dispose();


            //进度条
            if (cboType.SelectedIndex != 0)
            {
                Bid.Bidder.Helper.@global.pg.SetMax(8, "请稍候.....");
            }
            else
            {
                Bid.Bidder.Helper.@global.pg.SetMax(5, "请稍候.....");
            }

            //进行检查
            ArrayList al = new ArrayList();
            bool bolErr = true;
            doc = new XmlDocument();

            //数字签名检查需要先对待检查数据文件解压等，进行数据处理
            Bid.Bidder.Helper.@global.pg.Step("正在进行数字签名检查，请稍候......");


            if (Bid.Bidder.Helper.Common.ECSValueValidation(doc, TempFileName, ECSFile, SMsg, out bolErr))
            {
                if (callback == null)
                {
                    callback = delegate
                    {
                        // 检查：招标文件与投标文件之间关联信息是否一致
                        if (bolErr && cboType.SelectedIndex != 0)
                        {
                            Bid.Bidder.Helper.@global.pg.Step("正在进行招标文件与投标文件之间关联信息的一致性检查，请稍候......");

                            bolErr = qdCheck.CheckZBVsTB(this.strFileSelect, this.strFileSelectWBS, SMsg);
                        }


                       // 检查：工程招标范围在项目计划中有计划
                        if (bolErr && cboType.SelectedIndex != 0)
                        {
                            Bid.Bidder.Helper.@global.pg.Step("正在进行工程招标范围在项目计划中的一致性检查，请稍候......");
                            bolErr = qdCheck.CheckTotal(TempFileName, SMsg);
                        }
                       
 
                        //检查是否存在同样的GUID
                        if (bolErr)
                        {
                            Bid.Bidder.Helper.@global.pg.Step("正在进行相同GUID信息的检查，请稍候......");
                            bolErr = qdCheck.CheckSameGUID(TempFileName, SMsg);

                            if (bolErr && cboType.SelectedIndex == 0)
                            {
                                Bid.Bidder.Helper.@global.pg.Step("正在进行工程综合单价合理性进行检查，请稍候......");
                                bolErr = qdCheck.CheckZGCL(TempFileName, SMsg);
                            }

                            if (bolErr && cboType.SelectedIndex != 0)
                            {
                                Bid.Bidder.Helper.@global.pg.Step("正在进行清单单价合理性进行检查，请稍候......");
                                bolErr = qdCheck.CheckQDCL(TempFileName, SMsg);
                            }

                            if (bolErr && cboType.SelectedIndex != 0)
                            {
                                Bid.Bidder.Helper.@global.pg.Step("正在进行标冻主材与报价一致性进行检查，请稍候......");
                                // Runs after the bill-price check and before the signature check,
                                // comparing the bill file with the bid file path.
                                bolErr = qdCheck.CheckZBYQGLJ(strFileSelect, strFileSelectWBS, SMsg);
                            }

                            //XML 签名
                            if (bolErr && cboType.SelectedIndex != 0)
                            {
                                string checkInfo = string.Empty;
                                Bid.Bidder.Helper.@global.pg.Step("正在进行投标人数字验证，请稍候......");
                                bolErr = qdCheck.SignCheck(strFileSelect, out checkInfo);
                                //checkInfo 不为空，输出
                                if (checkInfo.Length > 0)
                                    SMsg.AppendLine(checkInfo);
                            }
                        }

                        
                        if (bolErr)
                        {
                            SMsg.AppendLine("\r\n通过校验.....");
                           
                            Bid.Bidder.Helper.@global.pg.Step("正在获取文件待查主要内容......");
                            BidderFileOpr.FileSplit(TempFileName, BidderFileOpr.dstPath);

                            frmBillFileCheck.m_pd.XmlData = Path.Combine(BidderFileOpr.dstPath, FileConfig.nameProject);
                            frmBillFileCheck.doc = new XmlDocument();
                            frmBillFileCheck.doc.Load(Path.Combine(BidderFileOpr.dstPath, FileConfig.nameProject));

                           
                        }
                        else
                        {                          
                            frmBillFileCheck.doc = null;
                        }
                        
                        
                        frmBillFileCheck.checkType = this.cboType.SelectedIndex;

                        Bid.Bidder.Helper.@global.pg.HideStep();
                        this.DialogResult = DialogResult.OK;
                    };
                }
                     
                this.Invoke(callback);
            }
            else
            {
                frmBillFileCheck.doc = null;
                Bid.Bidder.Helper.@global.pg.HideStep();
                this.DialogResult = DialogResult.OK;
            }
            boolError = bolErr;
        }

        /// <summary>
        /// Both branches set the same filter, accepting .mcp or .zip for the bill file.
        /// </summary>
        private void btnOpenBjzb_Click(object sender, EventArgs e)
        {
            if (cboType.SelectedIndex == 0)
            {
                openFileDialog.Filter = "全部文件(标底清单(*.mcp;*.zip)|*.mcp;*.zip";
            }
            else
            {
                openFileDialog.Filter = "全部文件(标底清单(*.mcp;*.zip)|*.mcp;*.zip";
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtZb.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// 直接退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Exiting clears doc so the caller sees no result; boolError and checkType keep their
            // previous values.
            frmBillFileCheck.doc = null;
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 统计sourStr中 findStr出现的次数
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <param name="findStr"></param>
        /// <returns></returns>
        public int CheckRepeatStr(string sourceStr, string findStr)
        {
            // findStr is read as a regular expression, not literal text. Each search resumes at
            // the end of the previous match, so matches never overlap: "aaaa" with "aa" matches at
            // 0 and 2 and returns 2.
            Regex r = new Regex(findStr);
            Match m = r.Match(sourceStr);
            int i = 0;
            while (m.Success)
            {
                m = r.Match(sourceStr, m.Index + m.Length);
                i++;
            }

            return i;
        }

        /// <summary>
        /// Counts literal occurrences by the length lost in replacement: "abcabc" with "bc" loses 4
        /// characters, and 4/2 gives 2. An empty substr makes String.Replace throw.
        /// </summary>
        private int SubStringConut(string str, string substr)
        {
            if (str.Contains(substr))
            {
                string strReplaceAfter = str.Replace(substr, "");
                return (str.Length - strReplaceAfter.Length) / substr.Length;
            }
            return 0;
        }

        /// <summary>
        /// Returns the text of the tag enclosing findIndex. For "x&lt;ab&gt;" with findIndex 3,
        /// '&lt;' is at 1 and '&gt;' at 4, so it returns "ab". A '&lt;' at position 0 fails the
        /// startIndex &gt; 0 test and yields "".
        /// </summary>
        private string GetStrBetweenStr(int findIndex, string str)
        {
            int startIndex = 0;
            int endIndex = 0;
            startIndex = str.LastIndexOf("<", findIndex);
            endIndex = str.IndexOf(">", startIndex);
            if (startIndex > 0 && endIndex > 0 && startIndex < endIndex)
            {
                return str.Substring(startIndex + 1, endIndex - startIndex - 1);
            }
            return "";
        }


        /// <summary>
        /// Clearing both paths on every type change keeps a file picked for one type from being
        /// checked as another.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {

            txtZb.Text = "";
            txtTb.Text = "";
            switch (cboType.SelectedIndex)
            {
                case 0:
                    this.txtTb.Enabled = false;
                    this.btnOpenTb.Enabled = false;
                    break;

                case 1:
                    this.txtTb.Enabled = true;
                    this.btnOpenTb.Enabled = true;
                    break;
                case 2:
                    this.txtTb.Enabled = true;
                    this.btnOpenTb.Enabled = true;
                    break;

                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// For index 0 the filter is left as it was, but the bid inputs are disabled for that type
        /// anyway.
        /// </summary>
        private void btnOpenTb_Click(object sender, EventArgs e)
        {
            if (cboType.SelectedIndex == 1)
            {
                openFileDialog.Filter = "全部文件(投标报价文件(*.BTCP;*.zip)|*.BTCP;*.zip";
            }
            if (cboType.SelectedIndex == 2)
            {
                openFileDialog.Filter = "全部文件(投标报价文件(*.BTCP;*.zip)|*.BTCP;*.zip";
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtTb.Text = openFileDialog.FileName;

            }
        }

       void  btnChange_Click(object sender, EventArgs e)
        {
            // The pattern matches GGUID elements whose hyphen-separated groups are lowercase
            // letters or digits; the result goes to a new file with ".tcp" appended to the bill
            // path.
            RefreshGUID(txtZb.Text, txtZb.Text + ".tcp", @"<GGUID>[a-z\d]{0,32}-[a-z\d]{0,4}-[a-z\d]{0,4}-[a-z\d]{0,4}-[a-z\d]{0,12}</GGUID>");
        }

        /// <summary>
        /// Replace srcName's GUID to Dest File
        /// </summary>
        /// <param name="srcName"></param>
        /// <param name="dstName"></param>
        /// <param name="FindGUID"></param>
        public void RefreshGUID(string srcName, string dstName, string FindGUID)
        {
            // Every match gets its own new GUID in place of its inner text; the source file is not
            // modified.
            string str = System.IO.File.ReadAllText(srcName);
            string strReplaceId = "";
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(str, FindGUID);
            while (m.Success)
            {
                strReplaceId = System.Guid.NewGuid().ToString();
                int valueStart = m.Value.IndexOf('>') + 1;
                // For "<GGUID>abc-d-e-f-g</GGUID>" the value starts at 7 and '<' is at 18, so 11
                // characters are replaced.
                int valueLength = m.Value.LastIndexOf('<') > valueStart ? m.Value.LastIndexOf('<') - valueStart : m.Length - valueStart;
                str = str.Remove(m.Index + valueStart, valueLength);
                str = str.Insert(m.Index + valueStart, strReplaceId);

                // Resumes just past the rewritten element. In that example the match length is 26,
                // so 26 - 11 + 36 gives 51, the new element's length, and the freshly inserted
                // GUID is not matched again.
                m = new System.Text.RegularExpressions.Regex(FindGUID).Match(str, m.Index + m.Length - valueLength + strReplaceId.Length);
            }
            System.IO.File.WriteAllText(dstName, str);
        }

        /// <summary>
        /// Hidden debug button that reads a fixed path. Matching the pattern against its own text
        /// guarantees the loop runs at least once.
        /// </summary>
        private void btnCheckStr_Click(object sender, EventArgs e)
        {
            int conut = 0;
            string str = System.IO.File.ReadAllText(@"d:\test\modified.mcp");
            string strBeginWith = @"<GUID>";
            string strEndWith = "";
            string strReplace = @"\<按合同列出的金额\>";

            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(strBeginWith);
            System.Text.RegularExpressions.Regex re1 = new System.Text.RegularExpressions.Regex(strReplace);
            System.Text.RegularExpressions.Match m = re.Match(strBeginWith);
            while (m.Success)
            {
                m = re.Match(str, m.Index + m.Length);
                System.Text.RegularExpressions.Match m1 = re1.Match(str, m.Index + m.Length);
                // Takes 38 characters starting at the last character of the amount tag found after
                // each <GUID> and counts them as a pattern; the loop stops at the first such
                // string seen more than once.
                strEndWith = str.Substring(m1.Index + m1.Length - 1, 38);
                conut = CheckRepeatStr(str, strEndWith);
                if (conut > 1)
                    break;
            }
            MessageBox.Show(strEndWith + "====" + conut.ToString());
        }

        /// <summary>
        /// Reads the first four nodes of a fixed file and discards them; nothing is stored or
        /// reported.
        /// </summary>
        private void btnxmlvalid_Click(object sender, EventArgs e)
        {

            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            xmlReaderSettings.IgnoreWhitespace = true;
            using (XmlReader xmlReader = XmlReader.Create(@"d:\test\strTb.xml"))
            {
                xmlReader.Read();
                xmlReader.Read();
                xmlReader.Read();
                xmlReader.Read();

            }
        }

        /// <summary>
        /// Appends to SMsg and returns true on every path. The exception message is written with
        /// the same format string, and the finally block always closes the reader.
        /// </summary>
        private bool btnValidate_Click()
        {
            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            xmlSettings.ValidationType = ValidationType.Schema;


            xmlSettings.Schemas.Add("", XmlReader.Create(ECSFile));

            string strMessage = "数据文件";
            XmlReader reader = XmlReader.Create(TempFileName);
            try
            {
                reader.MoveToContent();
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Document)
                    {
                        SMsg.AppendFormat("{0}的数据格式正确.....", strMessage);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                SMsg.AppendFormat("{0}的数据格式正确.....", ex.Message);
            }
            finally
            {
                reader.Close();
            }

            return true;
        }
        
    }
}
