/*
 * Turns a DataGrid text-box column into a button-only column. Each cell paints its caption text,
 * and entering edit mode hides the base text box and shows a real button in its place. A
 * CheckReadOnly subscriber decides per row whether the cell stays blank and inert. ClickButton
 * reports the clicked row, using the currency manager that Edit recorded, so Edit must run before
 * a click.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace Bid.Common.Ctrls.Components
{
    public class ColumnButtonOnly : DataGridTextBoxColumn
    {
        /// <summary>
        /// One button is shared by all rows; Edit moves it over whichever cell is currently being
        /// edited.
        /// </summary>
        private Button m_ViewButton;
        private CurrencyManager currentCM;
        private event DataRowEventHandler myClick;
        public event DataRowEventHandler ClickButton 
        {
            add 
            {
                myClick += value;
            }
            remove 
            {
                myClick -= value;

            }
        }
        /// <summary>
        /// Passes the DataRow at the currency manager's current position, which is the row whose
        /// cell last went through Edit.
        /// </summary>
        private void OnClickButton(object sender, EventArgs e)
        {
            if (myClick != null)
            {
                myClick(this, (currentCM.Current as DataRowView).Row);
            }
        }
        private event CheckReadOnlyHandler myCheckReadOnly;
        public event CheckReadOnlyHandler CheckReadOnly
        {
            add { myCheckReadOnly += value; }
            remove { myCheckReadOnly -= value; }
        }
        /// <summary>
        /// With no subscriber every row counts as editable; with several subscribers the delegate
        /// call returns only the last one's result.
        /// </summary>
        private bool CheckReadOnly_isReadOnly(CurrencyManager cm, int rowNum)
        {
            if (myCheckReadOnly == null)
            {
                return false;
            }
            return myCheckReadOnly(this, (cm.List[rowNum] as DataRowView).Row);
        }

        public string ButtonText
        {
            get{return this.m_ViewButton.Text;}
            set { this.m_ViewButton.Text = value; }
        }

        public ColumnButtonOnly()
            : base()
        {
            this.m_ViewButton = new NoKeyUpButton();
            this.m_ViewButton.Font = new Font("宋体", 9F);
            this.m_ViewButton.Click += new System.EventHandler(this.OnClickButton);
            this.m_ViewButton.Leave+=new EventHandler(OnLeaveButton);
        }

        /// <summary>
        /// Hides both the button and the text box once focus leaves the button, so neither stays
        /// drawn over the grid.
        /// </summary>
        private void OnLeaveButton(object sender, EventArgs e)
        {
            this.m_ViewButton.Hide();
            this.TextBox.Hide();
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            g.FillRectangle(backBrush, bounds);
            if (!CheckReadOnly_isReadOnly(source, rowNum))
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                // The height of a fixed sample string sets the text band, so every row centres its
                // text the same way whatever ButtonText holds.
                SizeF size = g.MeasureString("钮钮", this.m_ViewButton.Font);
                RectangleF rect = bounds;
                // Vertical centring: for a 20-pixel cell and a 12-pixel text height, Y moves down
                // by 4 and the band is 12 high.
                rect.Y = rect.Y + (rect.Height - size.Height) / 2;
                rect.Height = size.Height;
                g.DrawString(this.ButtonText, this.m_ViewButton.Font, foreBrush, rect, format);                
            }            
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            // Stored before the read-only check, so the click handler always reads the source of
            // the latest edit.
            currentCM = source;
            if (CheckReadOnly_isReadOnly(source, rowNum))
            {
                return;
            }
            base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
            // base.Edit positions and sizes the text box for the cell; that geometry is copied to
            // the button, and the text box itself stays hidden.
            this.TextBox.Hide();
            this.m_ViewButton.Parent = this.TextBox.Parent;
            Point p = this.TextBox.Location;
            this.m_ViewButton.Location = p;

            Size s = this.TextBox.Size;
            this.m_ViewButton.Size = s;
            this.m_ViewButton.Show();
        }

        /// <summary>
        /// Hides both controls and reports success without writing anything back, so this column
        /// never changes the cell's data.
        /// </summary>
        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            this.m_ViewButton.Hide();
            this.TextBox.Hide();
            return true;
        }

    }
    public class NoKeyUpButton : Button
    {
        /// <summary>
        /// Messages with code 0x0101 are swallowed before Button's own handling, and all other
        /// messages pass through.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0101)
            {
                return;
            }
            base.WndProc(ref m);
        }

    }
}
