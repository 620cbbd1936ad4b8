/*
 * Shows the progress of a long operation with a label, a progress bar and an optional panel.
 * BeginStep resets the bar to 0..stepCount and shows the panel. UpdateStep advances the bar,
 * either by one through the Step of 1 set in the constructor or by a given count. EndStep hides
 * the panel. The Update calls repaint the controls right away.
 */
using System;
using System.Windows.Forms;

namespace Bid.Common.Ctrls
{
    public class DefaultStepCtrl : IStepCtrl
    {
        private Label iLbl;
        private ProgressBar iPg;
        private Panel iPn;
        public DefaultStepCtrl(Panel pnl, Label lblInfo, ProgressBar pb)
            : base()
        {
            this.iLbl = lblInfo;
            this.iPg = pb;
            iPg.Step = 1;
            this.iPn = pnl;
        }

        #region IStepCtrl 成员

        virtual public void BeginStep(String msg, int stepCount)
        {
            iLbl.Text = msg;
            iLbl.Update();
            //首先初始化步骤指示器
            iPg.Maximum = stepCount;
            iPg.Minimum = 0;
            iPg.Value = 0;
            iPg.Update();
            //显示面板
            if (iPn != null) iPn.Show();
        }

        virtual public void UpdateStep(String Msg)
        {
            iLbl.Text = Msg;
            iLbl.Update();
            iPg.PerformStep();
        }

        virtual public void UpdateStep(String Msg, int Count)
        {
            iLbl.Text = Msg;
            iLbl.Update();
            // Unlike PerformStep, which stops at Maximum, setting Value above Maximum makes
            // ProgressBar throw ArgumentOutOfRangeException.
            iPg.Value += Count;
            iPg.Update();
        }

        virtual public void EndStep()
        {
            //让面板隐藏
            if (iPn != null) iPn.Hide();

        }
        #endregion

    }
}
