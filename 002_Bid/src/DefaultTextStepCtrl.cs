/*
 * Adds a text log on top of the default progress display. BeginStep and the one-argument
 * UpdateStep append their message on a new line of the text box. The overload that takes a count
 * is not overridden, so its messages reach only the label.
 */
using System.Windows.Forms;

namespace Bid.Common.Ctrls
{
    public class DefaultTextStepCtrl:DefaultStepCtrl
    {
        private TextBox iTxt;
        public DefaultTextStepCtrl(Panel pnl,Label lblInfo, ProgressBar pb,TextBox txt)
            : base(pnl, lblInfo, pb)
        {
            iTxt = txt;
        }

        public override void BeginStep(string msg, int stepCount)
        {
            base.BeginStep(msg, stepCount);
            this.iTxt.Text += "\r\n" + msg;
        }

        public override void UpdateStep(string Msg)
        {
            base.UpdateStep(Msg);
            this.iTxt.Text += "\r\n" + Msg;
        }
    }
}
