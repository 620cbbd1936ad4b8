/*
 * Custom progress bar control. Setting Value clamps the input to 0..100, records the previous
 * value and invalidates the inner picture box, whose Paint handler does all the drawing. The
 * handler first whitens the area if the value went down. It then draws a fixed left-edge image for
 * small values, a diagonal gradient over a proportional width for mid values, or the full width
 * near completion. Last, it writes the percentage over the bar. The previous and current values
 * are the only state shared between the setter and the painter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bid.Component.Properties;

namespace Bid.Component.Progress
{
    public class UserProcessBar : System.Windows.Forms.UserControl
    {
        #region Vars
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        /// <summary>
        /// Static, so the left-edge bitmap is loaded once for the class and shared by all
        /// instances.
        /// </summary>
        private static Bitmap LeftEdgeImage = Resources.ProgressBar_LeftEdge();

        /// <summary>
        /// Start and end colors of the gradient. The gradient is stretched over the filled
        /// rectangle, so even a short bar spans both colors.
        /// </summary>
        private Color CurrentColor = Color.FromArgb(40, 146, 228);
        private Color FinalColor = Color.FromArgb(100, 200, 238);
        private int CurrentValue = 0;
        /// <summary>
        /// Value before the latest set; the painter compares it with CurrentValue to decide whether
        /// old pixels must be erased.
        /// </summary>
        private int PreValue = 0;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 界面
        /// <summary>
        /// The picture box fills the control and raises the Paint event that draws the bar, while
        /// the control's stretched background image shows behind it.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(363, 21);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.ProgressBarV2_Paint);
            // 
            // UserProcessBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::Bid.Component.Properties.Resources.ImageSlot11();
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Name = "UserProcessBar";
            this.Size = new System.Drawing.Size(363, 21);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        public UserProcessBar()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        }
        #endregion

        #region Value 属性
        public int Value
        {
            get { return this.CurrentValue; }
            set
            {
                // PreValue is overwritten on every set, even when the new value equals the old
                // one.
                this.PreValue = this.CurrentValue;
                if (value <= 0)
                {
                    this.CurrentValue = 0;
                }
                else if (value > 100)
                {
                    this.CurrentValue = 100;
                }
                else
                {
                    this.CurrentValue = value;
                }
                // Only the picture box is invalidated, because the drawing lives in its Paint
                // handler, not the control's.
                this.pictureBox1.Invalidate(false);
            }
        }
        #endregion

        #region 绘制
        #region RoundedRectanglePath 函数
        /// <summary>
        /// Builds three straight segments: the top edge at Top-1, the bottom edge from right to
        /// left, and the left edge at Left-1. GraphicsPath joins consecutive AddLine calls into one
        /// figure, and FillPath closes it. With dia 0 and rect (0,0,w,h), the filled area therefore
        /// runs from (-1,-1) to (w,h).
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath RoundedRectanglePath(System.Drawing.Rectangle rect, int dia, bool RightEdgeArc)
        {
            System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath();
            p.AddLine(rect.Left + dia - 1, rect.Top - 1, rect.Right - dia, rect.Top - 1);
            p.AddLine(rect.Right - dia, rect.Bottom, rect.Left + dia, rect.Bottom);
            p.AddLine(rect.Left - 1, rect.Top + dia, rect.Left - 1, rect.Bottom - dia);
            return p;
        }
        #endregion

        #region 进度条
        private void ProgressBarV2_Paint(object sender, PaintEventArgs e)
        {
            int w = this.pictureBox1.Width;
            int h = this.pictureBox1.Height;
            System.Drawing.Graphics Graph = e.Graphics;
            //刷新空白处
            if (this.PreValue > this.CurrentValue)
            {
                System.Drawing.Rectangle r1 = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(w, h));
                System.Drawing.Brush b1 = new System.Drawing.Drawing2D.LinearGradientBrush(r1, Color.White, Color.White, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                Graph.FillPath(b1, this.RoundedRectanglePath(r1, 0, true));
            }
            if (this.CurrentValue <= 0)
            {
                return;
            }
            else
            {
                // Values 1..10 draw the left-edge image at its natural size, not a width
                // proportional to the value.
                if (this.CurrentValue <= 10)
                {
                    Graph.DrawImage(LeftEdgeImage, new System.Drawing.Rectangle(
                        new System.Drawing.Point(0, 0), new System.Drawing.Size(LeftEdgeImage.Width, LeftEdgeImage.Height)));
                }
                else if (this.CurrentValue >= 98)
                {
                    //重画整个
                    System.Drawing.Rectangle r1 = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(w, h));
                    System.Drawing.Brush b1 = new System.Drawing.Drawing2D.LinearGradientBrush(r1, this.CurrentColor, this.FinalColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                    Graph.FillPath(b1, this.RoundedRectanglePath(r1, 0, true));
                }
                else
                {
                    //本次只须刷新左坐标至当前进度的部分
                    System.Drawing.Rectangle r1 = new System.Drawing.Rectangle(
                        new System.Drawing.Point(0, 0), new System.Drawing.Size((int)(this.CurrentValue * w / 100), h));
                    System.Drawing.Brush b1 = new System.Drawing.Drawing2D.LinearGradientBrush(r1, this.CurrentColor, this.FinalColor, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                    Graph.FillPath(b1, this.RoundedRectanglePath(r1, 0, false));
                }
                System.Drawing.SizeF sz = Graph.MeasureString(this.CurrentValue.ToString() + "%", this.Font);
                // The text's left edge starts at the horizontal midpoint, so the label sits right
                // of centre. It is centred only vertically, at (h - text height)/2.
                System.Drawing.Point pt = new System.Drawing.Point(w / 2, (h - (int)sz.Height) / 2);
                Graph.DrawString(this.CurrentValue.ToString() + "%", this.Font, System.Drawing.Brushes.MediumBlue, new System.Drawing.RectangleF(pt, sz));
            }
        }
        #endregion
        #endregion
    }
}
