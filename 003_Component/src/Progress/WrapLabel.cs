using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bid.Component.Progress
{
    /// <summary>
    /// 自动换行的标签，行间距为 LineDistance
    /// </summary>
    public class WrapLabel : Label
    {
        private int m_LineDistance = 0;

        public WrapLabel(IContainer container)
        {
            container.Add(this);
        }

        //行间距(像素)
        public int LineDistance
        {
            get { return m_LineDistance; }
            set { m_LineDistance = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            float y = 0;
            string line = "";
            using (Brush brush = new SolidBrush(ForeColor))
            {
                foreach (char c in Text)
                {
                    if (c != '\n' && e.Graphics.MeasureString(line + c, Font).Width <= Width)
                    {
                        if (c != '\r')
                            line += c;
                        continue;
                    }
                    e.Graphics.DrawString(line, Font, brush, 0, y);
                    y += Font.Height + m_LineDistance;
                    line = c == '\n' ? "" : c.ToString();
                }
                e.Graphics.DrawString(line, Font, brush, 0, y);
            }
        }
    }
}
