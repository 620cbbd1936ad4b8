/*
 * A DataGrid text-box column that edits its cells through a drop-down combo placed over the cell's
 * text box. On each Edit the combo takes the cell's position and text, is refilled from the
 * _GetItems callback and gets focus, and the row and data source are remembered for later. The
 * value reaches the bound row either in Commit, which the grid calls, or when the combo loses
 * focus. In both cases it is written only if CommitValue is set and the text differs from the
 * stored value. Each selection change is reported, with the remembered row number, through the
 * delegate passed to the constructor, and AfterEdit fires after a write made on leaving.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Bid.Common.Ctrls
{
	public delegate void ComboboxGetItems(object sender, ArrayList arrItems);
	public delegate void ComboValueChanged(int row, string newValue);
	public class DataGridComboBoxColumn : DataGridTextBoxColumn
	{
        public NoKeyUpCombo ColumnComboBox;
        private System.Windows.Forms.CurrencyManager source;
        private int rowNum=0;
        /// <summary>
        /// Set by Edit and by a committed selection, and cleared once Commit or Leave has handled
        /// it, so each setting leads to at most one write.
        /// </summary>
        private bool CommitValue=false;
        public event System.EventHandler AfterEdit;
        private void OnAfterEdit()
        {
            if(this.AfterEdit != null)this.AfterEdit(this, new EventArgs()); 
        }

        /// <summary>
        /// Write-only: each assignment adds another TextChanged handler to the combo, and none are
        /// removed.
        /// </summary>
        public EventHandler _TextChanged{set{this.ColumnComboBox.TextChanged += new EventHandler(value.Invoke);}}

		public DataGridComboBoxColumn(ComboValueChanged valueChanging)
		{
			c_valueChanging = valueChanging;
			ColumnComboBox = new NoKeyUpCombo();
			ColumnComboBox.DropDownStyle = ComboBoxStyle.DropDown;
			ColumnComboBox.Leave += new EventHandler(ColumnComboBox_Leave);
            ColumnComboBox.SelectedIndexChanged+=new System.EventHandler(this.flushValue);
            ColumnComboBox.SelectionChangeCommitted += new EventHandler(On_ComboSelChangeCommitted);
		}

        /// <summary>
        /// Marks the cell as being edited so that the grid will later commit it and the picked item
        /// reaches the row.
        /// </summary>
        private void On_ComboSelChangeCommitted(object sender, EventArgs e)
        {
            CommitValue = true;
            base.ColumnStartedEditing((Control)sender);
        }

		public ComboboxGetItems _GetItems;
        
        
        /// <summary>
        /// With no callback the list is emptied, so the combo shows no items.
        /// </summary>
        private void SendGetItems(object sender, ArrayList items)
		{	
			if (_GetItems != null)
			{
				_GetItems(sender, items);
			}
			else
			{
				items.Clear();
			}
		}


        private ComboValueChanged c_valueChanging;
        private void flushValue(object sender, System.EventArgs e)
        {
            if (c_valueChanging != null)
            {
                c_valueChanging(this.rowNum, this.ColumnComboBox.Text);
            }
        }

		/// <summary>
		/// Writes the text to the remembered row and raises AfterEdit only when the text changed,
		/// then repaints. The combo is hidden whether or not anything was written.
		/// </summary>
		private void ColumnComboBox_Leave(object sender, System.EventArgs e)
		{
            if(CommitValue)
			{
                if(((DataRowView)this.source.Current)[this.MappingName].ToString() != this.ColumnComboBox.Text)
                {
                    this.SetColumnValueAtRow(this.source, rowNum, this.ColumnComboBox.Text);
                    this.OnAfterEdit();
                }
				CommitValue = false;
				this.Invalidate();
			}
			ColumnComboBox.Hide();
		}



		// Gets or sets a value indicating whether the combo box is editable at run time.
		public System.Windows.Forms.ComboBoxStyle DropDownStyle
		{
			get
			{
				return ColumnComboBox.DropDownStyle;
			}
			set
			{
				ColumnComboBox.DropDownStyle = value;
			}
		}


		protected override void Edit(System.Windows.Forms.CurrencyManager source,
			int rowNum, System.Drawing.Rectangle bounds,
			bool readOnly, string instantText, bool cellIsVisible)
		{
			base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);

            this.rowNum = rowNum;
            this.source = source;

            this.ColumnComboBox.Parent = this.TextBox.Parent;
			this.ColumnComboBox.Location = this.TextBox.Location;
			this.ColumnComboBox.Size = new Size(this.TextBox.Size.Width, this.TextBox.Size.Height);
            // flushValue is unhooked while the cell text is copied, so this setup does not report
            // a change. It is hooked again before SelectedIndex is set, so that step can still
            // report one.
            this.ColumnComboBox.SelectedIndexChanged -= new System.EventHandler(this.flushValue);
            this.ColumnComboBox.Text = this.TextBox.Text;
            this.ColumnComboBox.SelectedIndexChanged += new System.EventHandler(this.flushValue);

            this.TextBox.Visible = false;
			ArrayList items = new ArrayList();
			SendGetItems(this, items);
			this.ColumnComboBox.Items.Clear();
			this.ColumnComboBox.Items.AddRange(items.ToArray());
			// IndexOf gives -1 when the text is not among the items, which leaves no item
			// selected.
			ColumnComboBox.SelectedIndex = this.ColumnComboBox.Items.IndexOf(this.TextBox.Text);
            this.ColumnComboBox.Visible = true;
            ColumnComboBox.BringToFront();
            ColumnComboBox.Focus();
			CommitValue = true;
        }

		/// <summary>
		/// Always returns true, so the grid accepts the edit even when nothing was written.
		/// </summary>
		protected override bool Commit(System.Windows.Forms.CurrencyManager dataSource, int rowNum)
		{
			if (CommitValue)
			{
				CommitValue  = false;
                if(((DataRowView)this.source.Current)[this.MappingName].ToString() != this.ColumnComboBox.Text)
                {
				    this.SetColumnValueAtRow(dataSource,rowNum,this.ColumnComboBox.Text);
				}
			}

			return true;
		}


	}

	/// <summary>
	/// Drops each window message 0x101 and passes all others to the base combo.
	/// </summary>
	public class NoKeyUpCombo : ComboBox
	{
		protected override void WndProc(ref Message m)
		{
			if((int)m.Msg == 0x101) return;
			else base.WndProc(ref m);
		}
	}

}
