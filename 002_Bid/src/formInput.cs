/*
 * A modal text dialog: the static InputText methods load a string into the rich text box, show the
 * form, and write the text back only when it closes with OK. Buttons append a file's contents or
 * save the box to a file, both in gb2312, or print the text through StringPrintDocument after
 * wrapping long lines.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using Bid.Common.Ctrls.Print;
using System.Text;

namespace Bid.Common.Ctrls
{
	/// <summary>
	/// Summary description for formInput.
	/// </summary>
	public class formInput : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnInput;
		private System.Windows.Forms.Button btnOutput;
		private System.Windows.Forms.OpenFileDialog dlgOpen;
		private System.Windows.Forms.Button btnPrint;

		private System.Windows.Forms.SaveFileDialog dlgSave;
		private System.Windows.Forms.ContextMenu ctxCMenu;
		private System.Windows.Forms.MenuItem mnuItem1;
		private System.Windows.Forms.MenuItem mnuItem2;
		private System.Windows.Forms.MenuItem mnuItem3;
		private System.Windows.Forms.RichTextBox rtbContext;


		public formInput()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			ctxCMenu = new System.Windows.Forms.ContextMenu();
			mnuItem1 = new System.Windows.Forms.MenuItem();
			mnuItem2 = new System.Windows.Forms.MenuItem();
			mnuItem3 = new System.Windows.Forms.MenuItem();
			btnInput = new System.Windows.Forms.Button();
			btnOutput = new System.Windows.Forms.Button();
			dlgOpen = new System.Windows.Forms.OpenFileDialog();
			dlgSave = new System.Windows.Forms.SaveFileDialog();
			rtbContext = new System.Windows.Forms.RichTextBox();
			btnPrint = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(368, 286);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "确定";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(448, 286);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			// 
			// ctxCMenu
			// 
			ctxCMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                mnuItem1,
                                                                                mnuItem2,
                                                                                mnuItem3});
			// 
			// mnuItem1
			// 
			mnuItem1.Index = 0;
			mnuItem1.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			mnuItem1.Text = "复制";
			mnuItem1.Click += new System.EventHandler(this.On_Copy);
			// 
			// mnuItem2
			// 
			mnuItem2.Index = 1;
			mnuItem2.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			mnuItem2.Text = "剪切";
			mnuItem2.Click += new System.EventHandler(this.On_Cut);
			// 
			// mnuItem3
			// 
			mnuItem3.Index = 2;
			mnuItem3.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			mnuItem3.Text = "粘贴";
			mnuItem3.Click += new System.EventHandler(this.On_Paste);
			// 
			// btnInput
			// 
			btnInput.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			btnInput.Location = new System.Drawing.Point(8, 286);
			btnInput.Name = "btnInput";
			btnInput.Size = new System.Drawing.Size(75, 24);
			btnInput.TabIndex = 4;
			btnInput.Text = "文件输入";
			btnInput.Click += new System.EventHandler(this.FileInput);
			// 
			// btnOutput
			// 
			btnOutput.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			btnOutput.Location = new System.Drawing.Point(88, 286);
			btnOutput.Name = "btnOutput";
			btnOutput.Size = new System.Drawing.Size(75, 24);
			btnOutput.TabIndex = 5;
			btnOutput.Text = "文件输出";
			btnOutput.Click += new System.EventHandler(this.FileOutput);
			// 
			// dlgOpen
			// 
			dlgOpen.DefaultExt = "txt";
			dlgOpen.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
			// 
			// dlgSave
			// 
			dlgSave.DefaultExt = "txt";
			dlgSave.FileName = "导出.txt";
			dlgSave.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
			// 
			// rtbContext
			// 
			rtbContext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			rtbContext.ContextMenu = ctxCMenu;
			rtbContext.Location = new System.Drawing.Point(8, 9);
			rtbContext.Name = "rtbContext";
			rtbContext.Size = new System.Drawing.Size(512, 268);
			rtbContext.TabIndex = 6;
			rtbContext.Text = "";
			// 
			// btnPrint
			// 
			btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			btnPrint.Location = new System.Drawing.Point(168, 286);
			btnPrint.Name = "btnPrint";
			btnPrint.Size = new System.Drawing.Size(75, 24);
			btnPrint.TabIndex = 7;
			btnPrint.Text = "打印";
			btnPrint.Click += new System.EventHandler(this.ToPrint);
			// 
			// formInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(528, 317);
			this.Controls.Add(btnPrint);
			this.Controls.Add(rtbContext);
			this.Controls.Add(btnOutput);
			this.Controls.Add(btnInput);
			this.Controls.Add(btnCancel);
			this.Controls.Add(btnOK);
			this.Name = "formInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "formInput";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only the OK button's DialogResult makes this true; Cancel or closing the window leaves
		/// txt unchanged. The print button is always hidden here.
		/// </summary>
		public static bool InputText(ref string txt, string caption)
		{
			formInput f = new formInput();
			f.btnPrint.Visible = false;       
			f.Text = caption;
			f.rtbContext.Text = txt;
			bool ret = f.ShowDialog() == DialogResult.OK;
			if (ret)
				txt = f.rtbContext.Text;
			return ret;
		}

		/// <summary>
		/// Same as the two-argument overload, except that bolPrint decides whether the print button
		/// is shown.
		/// </summary>
		public static bool InputText(ref string txt, string caption,bool bolPrint)
		{
			formInput f = new formInput();
			if (bolPrint) 
			{
				f.btnPrint.Visible = true;
			}
			else
			{
				f.btnPrint.Visible = false;
			}
			f.Text = caption;
			f.rtbContext.Text = txt;
			bool ret = f.ShowDialog() == DialogResult.OK;
			if (ret)
				txt = f.rtbContext.Text;
			return ret;
		}
		private void FileInput(object sender, System.EventArgs e)
		{	
			if( dlgOpen.ShowDialog() == DialogResult.OK ) 
			{
				String strTxt = "";
				StreamReader tsr = new StreamReader( dlgOpen.FileName, System.Text.Encoding.GetEncoding("gb2312"));
				strTxt = tsr.ReadToEnd();
				tsr.Close();
				// Loaded text is appended after a CRLF when the box already holds text, instead of
				// replacing it.
				rtbContext.Text += rtbContext.Text.Equals("")? strTxt: "\r\n"+ strTxt;
				MessageBox.Show("共导入文件字数：","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}

		private void FileOutput(object sender, System.EventArgs e)
		{
			if( dlgSave.ShowDialog() == DialogResult.OK )
			{
				string strText = rtbContext.Text;
				// Passing false overwrites any existing file rather than appending to it.
				StreamWriter sw = new StreamWriter(dlgSave.FileName, false, System.Text.Encoding.GetEncoding("gb2312"));
				sw.Write(strText);
				sw.Close();
			}
		}

		private void On_Copy(object sender, System.EventArgs e)
		{
			rtbContext.Copy();
		}

		private void On_Cut(object sender, System.EventArgs e)
		{
			rtbContext.Cut();
		}

		private void On_Paste(object sender, System.EventArgs e)
		{
			rtbContext.Paste();
		}

		private void ToPrint(object sender, System.EventArgs e)
		{
			string strText = rtbContext.Text;	
			string[] strlen=strText.Split('\n');
			int i,j,k;
			string strInsert="";
			//每行默认能够打印73个字符，超过此长度要换行
			for (i=0;i<strlen.Length ;i++)
			{
				// Each inserted "\n" shifts later text by one, so the j-th break goes at 73*j+j-1.
				// A 150-character line gets k=2 and breaks at 73 and 147, leaving pieces of 73, 73
				// and 4 characters.
				k=strlen[i].Length/73;
				for (j=1;j<k+1;j++)
				{
					strlen[i]=strlen[i].ToString().Insert(73*j+j-1,"\n");
				}
				strlen[i]=strlen[i]+"\n";
				strInsert+=strlen[i];
			}
			//开始打印
			StringPrintDocument mstrDoument=new StringPrintDocument(strInsert);       
			// Print sends the document with its default printer settings, without showing a print
			// dialog.
			mstrDoument.Print();
		}
	}	
}
