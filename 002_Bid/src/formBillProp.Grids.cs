/*
 * Builds the column layout and in-cell editors for two grids, gSkgK5PHQC and al6g4Xn5No. Each grid
 * gets three columns, IdxProp, CodProp and IdxOpc, with widths 50, 75 and 150. In each grid,
 * CodProp is edited through a multiline TextBox and IdxOpc through a ComboBox whose focus and text
 * events go to handlers on this form. Only the first grid also routes combo selection changes and
 * its own cell moves to handlers.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Timers;

using Bid;
using Bid.Common;
using Bid.Common.Ctrls.GUI;
using Bid.Common.Ctrls;
using FlexGridEx;


namespace Bid.Common.Ctrls
{
    public partial class formBillProp : Form, IRcjView, IZbrBillFxView
    {
        private void InitPropsGrid()
        {
            this.DKjg3VALaI = new CheckBox();

            this.YLrgkBOtpE = new TextBox();
            this.YLrgkBOtpE.Multiline = true;
            this.MbTgUsC54i = new ComboBox();
            this.MbTgUsC54i.GotFocus += new EventHandler(this.OnPropComboGotFocus);
            this.MbTgUsC54i.TextChanged += new EventHandler(this.OnPropComboChanged);
            // Typed text and list picks both reach the same OnPropComboChanged handler.
            this.MbTgUsC54i.SelectedIndexChanged += new EventHandler(this.OnPropComboChanged);
            ((C1FlexGridBase)this.gSkgK5PHQC).BeforeRowColChange += new RangeEventHandler(this.OnPropsGridBeforeRowColChange);
            FlexGridEx.FlexGridEx.ColInfo info3 = null;
            info3 = this.gSkgK5PHQC.ColsInfo.Add(true, "IdxProp", 50);
            // Index is set after each Add, which puts the three columns at positions 1, 2 and 3.
            info3.Index = 1;
            info3 = this.gSkgK5PHQC.ColsInfo.Add(true, "CodProp", 75);
            info3.Editor = this.YLrgkBOtpE;
            info3.Index = 2;
            info3 = this.gSkgK5PHQC.ColsInfo.Add(true, "IdxOpc", 150);
            info3.Editor = this.MbTgUsC54i;
            info3.Index = 3;
        }

        private void InitOpcsGrid()
        {
            this.nKRgb7QlG8 = new CheckBox();

            this.fJNgs5va4P = new TextBox();
            this.fJNgs5va4P.Multiline = true;
            this.VdGgVf6jZI = new ComboBox();
            this.VdGgVf6jZI.GotFocus += new EventHandler(this.OnOpcComboGotFocus);
            this.VdGgVf6jZI.TextChanged += new EventHandler(this.OnOpcComboTextChanged);
            FlexGridEx.FlexGridEx.ColInfo info3 = null;
            info3 = this.al6g4Xn5No.ColsInfo.Add(true, "IdxProp", 50);
            info3.Index = 1;
            info3 = this.al6g4Xn5No.ColsInfo.Add(true, "CodProp", 75);
            info3.Editor = this.fJNgs5va4P;
            info3.Index = 2;
            info3 = this.al6g4Xn5No.ColsInfo.Add(true, "IdxOpc", 150);
            info3.Editor = this.VdGgVf6jZI;
            info3.Index = 3;
        }
    }
}
