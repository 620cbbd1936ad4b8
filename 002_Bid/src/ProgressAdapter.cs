/*
 * Reports a sequence of steps through a label, a progress bar and, optionally, a panel and a log
 * text box. Call SetMax once to start a run, Step once per item and HideStep to finish. SetMax
 * resets the step counter and start time that Step and HideStep read. Step pauses and pumps the
 * message queue so the controls repaint during long synchronous work.
 */
namespace Bid.Common.Ctrls
{
	using  System;
	using System.Windows.Forms;
	using System.Threading;

	/// <summary>
	/// Summary description for ProgressAdapter.
	/// </summary>
	public class ProgressAdapter:IProgress
	{
        private Label lblInfor;                             //提示信息Label
        private ProgressBar pbc;                            //进度条
        private Panel pnlPrograss;                          //进度条的panle
        /// <summary>
        /// Assign after construction. SetMax and Step then append one line each.
        /// </summary>
        public TextBox txt;                                 //扩展机制,设置在提示信息后的文本框
        public bool ShowTime;                               //扩展机制,提示信息后是否显示时间
        private Control ctrlcontainer;
        private int mpos = 0;
        /// <summary>
        /// TickCount value in milliseconds recorded by SetMax, which HideStep subtracts.
        /// </summary>
        private int startTime;
        
        public static IProgress pg = null;
        //带progress的构造函数
        public ProgressAdapter(Panel pnl,Label lblInfo,ProgressBar pb)
        {
            lblInfor = lblInfo;

            pbc = pb;
            // Step 1 means each PerformStep advances one unit, so with iMax 10, ten Step calls
            // fill the bar.
            pbc.Step = 1;
            pnlPrograss = pnl;
        }
        //不带progress的构造函数
        public ProgressAdapter(Label lblInfo, ProgressBar pb)
        {
            lblInfor = lblInfo;

            pbc = pb;
            pbc.Step = 1;
            // Without a panel, the show, update and hide calls are skipped.
            pnlPrograss = null;
        }
        #region   IProgress   Members   

        /// <summary>
        /// 设置progressbar最大值，提示字符串
        /// </summary>
        /// <param name="iMax">进度条的最大值</param>
        /// <param name="Msg">提示字符串</param>
        public void SetMax(int iMax, string Msg)
        {
            if (txt != null)
                txt.Text = txt.Text + (txt.Text == "" ? "" : "\r\n") + "-> " + Msg;
            	 
            lblInfor.Text = Msg ;
            lblInfor.Update();
            pbc.Maximum = iMax;
            pbc.Minimum=0;
            pbc.Value = 0;
            pbc.Update();

            mpos = 0 ;
            if(null != pnlPrograss)
                pnlPrograss.Show();

            startTime = System.Environment.TickCount;
        }
        /// <summary>
        /// 一次正常随机的事件，LABLE加字符串，进度条前进一格
        /// </summary>
        /// <param name="Msg">提示字符串</param>
        public void Step(string Msg)
        {
            mpos ++;
            // The counter is incremented before display, so numbering starts at 1: the second call
            // with "Load" shows "2. Load".
            lblInfor.Text = mpos.ToString() + ". " + Msg;

            if (txt != null)
            {
                txt.Text = txt.Text + (txt.Text == "" ? "" : "\r\n") + lblInfor.Text;
                txt.Update();
            }
            lblInfor.Update();
            // The bar stops at Maximum, so Step calls beyond iMax keep it full while the numbering
            // goes on.
            pbc.PerformStep();
            if (null != pnlPrograss)
                pnlPrograss.Update();
            // Each step adds 500 ms, and that pause is included in the time HideStep reports.
            Thread.Sleep(500);
            
            // DoEvents handles pending messages, including user input, so other handlers can run
            // in the middle of a step.
            Application.DoEvents();
        }
        /// <summary>
        /// 隐藏
        /// </summary>
        public void HideStep()
        {
            if (ShowTime)
                if (txt != null)
                {
                    // The time is appended only when both ShowTime and txt are set, and it goes
                    // onto the last log line.
                    txt.Text += string.Format("   用时：{0} 毫秒", (System.Environment.TickCount - startTime));
                    txt.Update();
                }

            // The bar is shown full briefly and then emptied so the next SetMax starts from zero.
            // This pause comes after the time is measured.
            pbc.Value = pbc.Maximum ;
            Thread.Sleep(500);
            pbc.Value = 0;
            lblInfor.Text = "";
            if(null != pnlPrograss)
                pnlPrograss.Hide();
        }
        #endregion
    }
}
