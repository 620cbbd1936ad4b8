/*
 * A WinForms button that paints itself from a stretched background image and swaps among four
 * resource images as the pointer hovers, leaves, presses and releases, and as Enabled changes. The
 * state field records the current look, and SetState replaces the image only when that look
 * changes. Each event override calls SetState and then Invalidate so the new image is repainted.
 * When the button is disabled, OnPaint draws the text once more over what the base class drew.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bid.Component.Properties;

namespace Bid.Component
{
    public class ImageButton: Button
    {
        /// <summary>
        /// Each value maps to its own resource image in SetState; Normal is 0, so the field's
        /// default value agrees with the image the constructor sets.
        /// </summary>
        private enum ButtonState
        {
            Normal = 0,
            Active = 1,
            Press = 2,
            Disabled = 3
        }

        public ImageButton()
            : base()
        {
            // UserPaint with double buffering and AllPaintingInWmPaint has the control draw itself
            // in one buffered pass; SupportsTransparentBackColor must be set before the
            // Transparent BackColor below is accepted.
            SetStyle(
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.UserPaint,
            true);

            Font = new System.Drawing.Font("新宋体", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            ForeColor = Color.White;

            // A flat style with a zero border leaves only the background image and the text
            // visible.
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackColor = Color.Transparent;
            BackgroundImage = Bid.Component.Properties.Resources.ImageSlot4();
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// Starts as Normal (0), matching the constructor's image, so a first SetState(Normal)
        /// changes nothing.
        /// </summary>
        ButtonState state;

        private ButtonState GetState()
        {
            return state;
        }

        private void SetState(ButtonState value)
        {
            // Repeated events for the same look, such as a second MouseDown, skip reassigning
            // BackgroundImage, though callers still invalidate.
            if (state != value)
            {
                state = value;
                switch (state)
                {
                    case ButtonState.Normal:
                        BackgroundImage = Bid.Component.Properties.Resources.ImageSlot4();
                        break;
                    case ButtonState.Active:
                        BackgroundImage = Bid.Component.Properties.Resources.ImageSlot3();
                        break;
                    case ButtonState.Press:
                        BackgroundImage = Bid.Component.Properties.Resources.ImageSlot2();
                        break;
                    case ButtonState.Disabled:
                        BackgroundImage = Bid.Component.Properties.Resources.ImageSlot1();
                        break;
                    // All four enum values are handled above, so this is reached only by a value
                    // cast outside them.
                    default:
                        BackgroundImage = Bid.Component.Properties.Resources.ImageSlot4();
                        break;
                }
            }
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetState(ButtonState.Normal);
            Invalidate();
        }
        /// <summary>
        /// MouseHover fires after the pointer has rested on the control, not on entry, so the
        /// Active image appears after a short delay.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            SetState(ButtonState.Active);
            Invalidate();
        }
        /// <summary>
        /// Release returns to Normal even while the pointer is still over the button; Active comes
        /// back only on a later MouseHover.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SetState(ButtonState.Normal);
            Invalidate();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SetState(ButtonState.Press);
            Invalidate();
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled==true)
            {
                SetState(ButtonState.Normal);
                Invalidate();
            }
            else
            {
                SetState(ButtonState.Disabled);
                Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (DesignMode == false)
            {
                base.OnPaint(pevent);

                if (!Enabled)
                {
                    // The text is laid out within the clip rectangle shifted down one pixel, so
                    // its position follows whichever area is being repainted, drawn in ForeColor
                    // on BackColor.
                    TextRenderer.DrawText(pevent.Graphics, this.Text, this.Font, new Rectangle(pevent.ClipRectangle.X, pevent.ClipRectangle.Y + 1, pevent.ClipRectangle.Width, pevent.ClipRectangle.Height), this.ForeColor, this.BackColor);
                }
            }
            else
            {
                base.OnPaint(pevent);
            }
        }
    }
}
