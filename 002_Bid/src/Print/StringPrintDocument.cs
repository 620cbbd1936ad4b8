/*
 * Prints plain text as a PrintDocument. The text is split on '\n' once, at construction, and each
 * page draws as many lines as fit the margin height, with a running line counter carried across
 * OnPrintPage calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Bid.Common.Ctrls.Print
{
	/// <summary>
	/// Ptint Document Control
	/// </summary>
	public class StringPrintDocument : PrintDocument 
	{
		private System.Drawing.Font mPrintFont;
		private string strText;               //用于打印的字符串	
		private string[] strPrintText;        //用于打印的各行	
		private int noPrinted=0;              //用于打印计数	
     
		/// <summary>
		/// 构造方法
		/// </summary>
		public StringPrintDocument(string AstringToPrint) 
		{
			strText = AstringToPrint;
			strPrintText=strText.Split('\n');
		}

		protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs ev) 
		{
			base.OnBeginPrint(ev);
			// Resetting the counter lets the same document be printed again from its first line.
			noPrinted = 0;
			mPrintFont = new Font("宋体", 12); 
		}		 

		protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs ev) 
		{
			base.OnPrintPage(ev);    
			float linesPerPage = 0; //每页打印的行数  
			float yPos = 0;		 //每行的打印位置
			//剪去纸张边距所占范围
			float leftMargin=ev.MarginBounds.Left;  
			float topMargin = ev.MarginBounds.Top; 
			int count,i;
			string lineText;
			// For example, a 900-unit margin height with an 18-unit font height gives 50 lines per
			// page, so 120 lines print as 50, 50 and 20. HasMorePages turns false once noPrinted
			// reaches 120.
			linesPerPage =ev.MarginBounds.Height/mPrintFont.GetHeight(ev.Graphics); 
			for (i = noPrinted,count = noPrinted; (count < strPrintText.Length && (count - i) < linesPerPage); count++) 
			{				
				lineText = strPrintText[count]; 
				yPos= topMargin + (count - i) * mPrintFont.GetHeight(ev.Graphics); 
				ev.Graphics.DrawString(lineText, mPrintFont, Brushes.Black, leftMargin, yPos);
				noPrinted++;
			} 
			//如果还有内容在本页无法打印，应再次打印
			if(noPrinted < strPrintText.Length) 
			{ 
				ev.HasMorePages = true; 
			} 
			else 
			{
				ev.HasMorePages = false; 
			}
		} 
	}
}
