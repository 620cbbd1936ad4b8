/*
 * Draws a simple horizontal progress bar as a user control. Each Value assignment, resize, move or
 * border-style change calls Refresh so that OnPaint redraws it. The filled width is Value scaled
 * against Max across the painted rectangle, drawn in ForeColor. When Rate is on, a centred
 * percentage is written over the bar with a gradient from BackColor to ForeColor. PerformStep
 * advances Value through the same clamping setter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Bid.Component.Progress
{
    /// <summary>
    /// 进度条
    /// </summary>
    public class gprogressbar:UserControl
    {
        private System.ComponentModel.IContainer components;
        private Int32 _MaximumValue;
        private Int32 _MinimumValue;
        private Int32 _StepValue;
        private bool _ShowRate;
        private Int32 _Value;
        private System.Windows.Forms.BorderStyle _BorderStyle;

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {

                components.Dispose();

            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public gprogressbar()
        {
            // The defaults are Max 100, Step 1 and height 23. Min and Value start at 0, so a new
            // bar draws empty.
            this._MaximumValue = 100;
            this._StepValue = 1;
            this._BorderStyle = BorderStyle.Fixed3D;
            this.InitializeComponent();
            this.Height = 23;
            // Resize and move both repaint, so the bar is redrawn at its new size.
            this.Resize += new EventHandler(Control_Refresh);
            this.LocationChanged += new EventHandler(Control_Refresh);

        }

        /// <summary>
        /// 控件重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Refresh(object sender, EventArgs e)
        {
            this.Refresh();
        }
        /// <summary>
        /// 获取或设置进度条的最大值
        /// </summary>
        [Description("最大值")]
        [Browsable(true)]
        public Int32 Max
        {
            get { return this._MaximumValue; }
            set {                
                   // Zero or negative maxima become 1, which keeps the divisions by Max in the
                   // drawing code from dividing by zero.
                   this._MaximumValue = value > 0 ? value : 1;                
            }
        }
        /// <summary>
        /// 大小
        /// </summary>
        [Browsable(true)]
        [Description("大小")]
        public new Size Size
        {
            get { return base.Size; }
            set
            {
                base.Size = value;                
            }
        }
        /// <summary>
        /// 获取或设置进度条的最小值
        /// </summary>
        [Description("最小值")]
        [Browsable(true)]
        public Int32 Min
        {
            get { return this._MinimumValue; }
            set { this._MinimumValue = value; }
        }
        /// <summary>
        /// 步长。
        /// </summary>
        [Browsable(true)]
        [Description("步长")]
        public Int32 Step
        {
            get { return this._StepValue; }
            set { this._StepValue = value; }
        }
        /// <summary>
        /// 获取控件背景色
        /// </summary>
        [Description("背景色")]
        [Browsable(true)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
            }
        }
        /// <summary>
        /// 获取控件前景色
        /// </summary>
        [Browsable(true)]
        [Description("前景色")]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }

            set
            {
                base.ForeColor = value;
            }
        }
        /// <summary>
        /// 是否显示比例数字
        /// </summary>
        [Description("是否显示比例数字")]
        [Browsable(true)]
        public bool Rate
        {
            get { return this._ShowRate; }
            set { this._ShowRate = value; }
        }
        /// <summary>
        /// 获取或设置进度条的当前值
        /// </summary>
        [Browsable(true)]
        [Description("当前值")]
        public Int32 Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                // Values above Max are clamped to Max. There is no lower clamp, so values below
                // Min or below zero are stored as given. Each assignment repaints at once, even
                // when the value is unchanged.
                if (value <= this.Max)
                {
                    this._Value = value;
                }
                else
                {
                    this._Value = this.Max;
                }
                this.Refresh();

            }
        }
        /// <summary>
        /// 进度条外观。
        /// </summary>
        [Description("外观")]
        [Browsable(true)]
        public BorderStyle BorderStyle
        {
            get
            {
                return this._BorderStyle;
            }
            set
            {
                // Repaints only when the style actually changes.
                if (this._BorderStyle != value)
                {
                    this._BorderStyle = value;
                    this.Refresh();
                }
            }
        }
        /// <summary>
        /// 将进度条的当前值按指定的Step值增大。
        /// </summary>
        public void PerformStep()
        {
            // Goes through the Value setter, so the result is clamped and repainted: with Max 100,
            // Value 98 and Step 5, the bar ends at 100.
            this.Value += this.Step;
        }
        /// <summary>
        /// 进度条绘制
        /// </summary>
        /// <param name="e"></param>
        /// <param name="_rect"></param>
        private void _DrawProcessbar(Graphics e, Rectangle _rect)
        {
            // Uses integer arithmetic with the multiplication first: Value 30 on a 200-pixel-wide
            // rectangle with Max 100 gives 30*200/100 = 60 filled pixels.
            Int32 _width = (Int32)((Value * _rect.Width) / this.Max);

            Rectangle _forerect = new Rectangle(_rect.X, _rect.Y, _width, _rect.Height);

            SolidBrush _brush = new SolidBrush(this.ForeColor);

            e.FillRectangle(_brush, _forerect);

            if (_ShowRate)
            {

                // The percentage is truncated: Value 1 with Max 3 shows 33%.
                Int32 _rate = this.Value * 100 / this.Max;

                String _rateString = _rate.ToString() + "%";

                Int32 _rateWidth = (Int32)e.MeasureString(_rateString, this.Font).Width;

                // Centres the text horizontally in the rectangle and draws it 5 pixels below the
                // top.
                Int32 _rateLocationleft = _rect.Left + (_rect.Width - _rateWidth) / 2;

                // The gradient runs from 10 pixels left of the text at the top edge to 10 pixels
                // right of it at the bottom edge, so the colour shifts diagonally across the text.
                Point _rateLine1 = new Point(_rateLocationleft - 10, _rect.Top);

                Point _rateLine2 = new Point(_rateLocationleft + _rateWidth + 10, _rect.Bottom);

                LinearGradientBrush _rateBrush = new LinearGradientBrush(_rateLine1, _rateLine2, this.BackColor, this.ForeColor);

                e.DrawString(_rateString, this.Font, _rateBrush, _rateLocationleft, _rect.Top + 5);

            }

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Nothing is drawn in the designer, and base.OnPaint is not called, so Paint event
            // handlers are not raised. The clip rectangle serves as the bar area. The Refresh
            // calls here invalidate the whole control, so after those repaints the clip covers the
            // full client area.
            if (!this.DesignMode)
            {
                _DrawProcessbar(e.Graphics, e.ClipRectangle);

            }
        }
    }
}
