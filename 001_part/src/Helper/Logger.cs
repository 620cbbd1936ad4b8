/*
 * Reports the progress of a long operation on a progress bar and a text box. Start sets the bar's
 * maximum and resets it to zero. Step advances the bar and appends a line, and ShowMessage appends
 * a line without advancing. When a form is supplied, each update runs through that form's Invoke
 * on its UI thread, so a worker thread can call these methods; without a form, the controls are
 * changed on the caller's thread.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Bid.Bidder.Helper
{
    public class Logger : ILogger
    {
        private DevExpress.XtraEditors.ProgressBar _progressBar;
        private TextBox _txtMsg;
        private System.Windows.Forms.Form _form;

        public Logger(DevExpress.XtraEditors.ProgressBar pb, TextBox txt)
        {
            this._progressBar = pb;
            this._txtMsg = txt;
        }

        public Logger(DevExpress.XtraEditors.ProgressBar pb, TextBox txt, System.Windows.Forms.Form frm)
        {
            this._progressBar = pb;
            this._txtMsg = txt;
            _form = frm;
        }

        /// <summary>
        /// count becomes the bar's Maximum, and each later Step call advances the bar by the bar's
        /// own step increment.
        /// </summary>
        public void Start(string msg, int count)
        {
            if (_form != null)
            {
                _form.Invoke(new MethodInvoker(delegate
                {
                    _progressBar.Properties.Maximum = count;
                    _progressBar.Position = 0;
                    _txtMsg.Text = msg;
                }));
                // Returning here skips the Show calls below, so on the Invoke path the bar and
                // text box keep whatever visibility they already had.
                return;
            }
            _progressBar.Properties.Maximum = count;
            _progressBar.Position = 0;
            _txtMsg.Text = msg;
            _progressBar.Show();
            _txtMsg.Show();
        }

        public void Step(string msg)
        {
            if (_form != null)
            {
                _form.Invoke(new MethodInvoker(delegate
                {
                    _progressBar.PerformStep();
                    // Each message is prefixed with CRLF, so the first Step line appears below the
                    // Start message instead of joining it.
                    _txtMsg.Text += "\r\n" + msg;
                }));
                return;
            }
            _progressBar.PerformStep();
            _txtMsg.Text += "\r\n" + msg;
        }

        public void Finish()
        {
        }

        public void ShowMessage(string msg)
        {
            if (_form != null)
            {
                _form.Invoke(new MethodInvoker(delegate { _txtMsg.Text += "\r\n" + msg; }));
                return;
            }
            _txtMsg.Text += "\r\n" + msg;
        }
    }
}
