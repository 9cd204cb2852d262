/*
 * Shows the lots of the current file in a grid so that one can be picked and its lot number handed
 * back to the form that opened this one, which is identified by Hilf (1 to 6). InitDialog fills
 * the grid from dsLos and selects the first row. Enter calls SetFile to move dsLos to the chosen
 * row, then writes the lot number into the caller's field and switches back. Close returns to the
 * caller without writing a value, and "Neu" opens formLos with the same Hilf.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;

using Sense;

namespace BraroNix
{
    public class FormSelLos : FormKeyb
    {
        /// <summary>
        /// Columns 1 to 3 show lot number, lot name and Los_Holzschaden, in the same order as the
        /// records loaded from dsLos.
        /// </summary>
        private MyGrid myGrid1;
        private Column column1;
        private Column column2;
        private Column column3;
        private ButtonKeyb btNeu;
        private MyLabel lbUeber;
        private System.ComponentModel.IContainer components = null;

        public FormSelLos(ClassAppBase app, int theme) : base(app, theme)
        {
            InitializeComponent();

            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            // These values are for an 800-wide layout; InitDialog later scales the font by
            // fFactorFont and the grid height by fFactorY.
            lbUeber.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20.0F, System.Drawing.FontStyle.Bold);
            lbUeber.Text = "**" + lbUeber.Text + "**";
            lbUeber.Bounds = new Rectangle(0, 0, 800, 40);
            myGrid1.Bounds = new Rectangle(0, 50, 800, 380);
            ActKeyboard = Keyboards.keyb_sellos;
        }

        #region Members
        /// <summary>
        /// Hilf values outside 1 to 6 switch nowhere, so the form stays open.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            if (Hilf == 1) Globals.theApp.SwitchToForm(Globals.theApp.formVorbel);
            if (Hilf == 2) Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
            if (Hilf == 3) Globals.theApp.SwitchToForm(Globals.theApp.formStich);
            // iLos = -1 tells formVorschau that no lot was chosen; Enter sets it to the chosen
            // number instead.
            if (Hilf == 4) { Globals.theApp.formVorschau.iLos = -1; Globals.theApp.SwitchToForm(Globals.theApp.formVorschau); }
            if (Hilf == 5) Globals.theApp.SwitchToForm(Globals.theApp.formPolterSatz);
            if (Hilf == 6) Globals.theApp.SwitchToForm(Globals.theApp.formStiVorbel);
        }
        
        public override void btEnter_Click(object sender, EventArgs e)
        {
            // Nothing happens when SetFile fails, for example when the grid is empty or has no
            // active row.
            if (SetFile())
            {
                DialogResult result;
                if (Hilf == 1)
                {
                    if (!Globals.theApp.dsLos.Load("Losname").IsEmpty)
                    {
                        result = Globals.theApp.ShowMessage3Buttons("Losname vorhanden! Soll dieser in die Vorbelegung übernommen werden?", "Ja", "Nein", "Abbruch", 1);
                        // Result OK returns at once, so no field is written and the form stays
                        // open; Yes also copies the lot name into the remark field; any other
                        // result copies only the number.
                        if (result == DialogResult.OK) return;
                        if (result == DialogResult.Yes) Globals.theApp.formVorbel.tbBemerkung_vorbel.SetValue(Globals.theApp.dsLos.Load("Losname").strVal);
                    }
                    Globals.theApp.formVorbel.tbLosnummer_Holz.SetValue((long?)Globals.theApp.dsLos.Load("Losnummer").lVal);
                    Globals.theApp.formVorbel.bChanged = true;
                    Globals.theApp.SwitchToForm(Globals.theApp.formVorbel);
                }
                // GFW800 formHolz
                if (Hilf == 2)
                {
                    // Only a different lot number is written and recalculated, so picking the lot
                    // already set leaves formHolz unchanged.
                    if (Globals.theApp.dsHolz.Field("Losnummer_Holz").lVal != Globals.theApp.dsLos.Load("Losnummer").lVal)
                    {
                        Globals.theApp.formHolz.tbLosnummer_Holz.SetValue((long?)Globals.theApp.dsLos.Load("Losnummer").lVal);
                        Globals.theApp.formHolz.bChanged = true;
                        Globals.theApp.formHolz.Calc("Losnummer_Holz");
                    }
                    Globals.theApp.formHolz.Hilf = 2;
                    Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
                }
                // GFW800 formStich
                if (Hilf == 3)
                {
                    Globals.theApp.formStich.tbLosnummer_Holz.SetValue((long?)Globals.theApp.dsLos.Load("Losnummer").lVal);
                    // Clears StiCalculated on the header record while the new lot number is set.
                    Globals.theApp.dsStiKopf.Field("StiCalculated").lVal = 0;
                    Globals.theApp.formStich.bChanged = true;
                    Globals.theApp.SwitchToForm(Globals.theApp.formStich);
                }
                // GFW800 formVorschau
                if (Hilf == 4) 
                {
                    // The long lot number is cast to int for iLos.
                    Globals.theApp.formVorschau.iLos = (int)Globals.theApp.dsLos.Load("Losnummer").lVal;
                    Globals.theApp.SwitchToForm(Globals.theApp.formVorschau); 
                }
                if (Hilf == 5) 
                {
                    Globals.theApp.formPolterSatz.tbLosNr.SetValue((long?)Globals.theApp.dsLos.Load("Losnummer").lVal);
                    Globals.theApp.formPolterSatz.bChanged = true;
                    Globals.theApp.SwitchToForm(Globals.theApp.formPolterSatz);
                }
                // GFW800 formStiVorbel  
                if (Hilf == 6) 
                {
                    Globals.theApp.formStiVorbel.tbLosnummer_Holz.SetValue((long?)Globals.theApp.dsLos.Load("Losnummer").lVal);
                    Globals.theApp.formStiVorbel.bChanged = true;
                    Globals.theApp.SwitchToForm(Globals.theApp.formStiVorbel);
                }
            }
        }

        public override void InitDialog()
        {
            base.InitDialog();
            lbUeber.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20.0F * theApp.fFactorFont, System.Drawing.FontStyle.Bold);

            Globals.theApp.ConfigGrid(myGrid1);
            myGrid1.Rows.Clear();
            // For Hilf 5 no keyboard is shown and the grid gets the extra height, 470 instead of
            // 380, scaled by fFactorY; for example a factor of 1.5 gives 705.
            if(Hilf == 5) // GFW800 
            {
                ActKeyboard = Keyboards.keyb_empty;
                myGrid1.Height = (int)(470 * this.theApp.fFactorY);
            }
            else
            {
                ActKeyboard = Keyboards.keyb_sellos;
                myGrid1.Height = (int)(380 * this.theApp.fFactorY);
            }
            // Excludes lot numbers 800 to 899 and 996, and keeps only records of the current file;
            // lot 850 is skipped, while 799 and 900 are listed.
            Globals.theApp.dsLos.Reset("(Losnummer < 800 OR Losnummer > 899) AND Losnummer <> 996 AND ID_FILE = " + Globals.ID_File.ToString());
            Globals.theApp.dsLos.MoveFirst();
            while (!Globals.theApp.dsLos.Eof)
            {
                // Rows are added in dsLos order, which SetFile relies on to map a grid row back to
                // a record.
                Row rowe = new Row(new string[] { Globals.theApp.dsLos.Load("Losnummer").GetNoSpacesValue(), Globals.theApp.dsLos.Load("Losname").GetNoSpacesValue(), Globals.theApp.dsLos.Load("Los_Holzschaden").GetNoSpacesValue() });
                rowe.Height = this.myGrid1.RowHeight;
                this.myGrid1.Rows.Add(rowe);
                Globals.theApp.dsLos.MoveNext();
            }
            if (myGrid1.Rows.Count > 0) myGrid1.ActiveRowIndex = 0;
            myGrid1.Focus();
        }

        /// <summary>
        /// Positions dsLos on the record at the grid's active row index; this works only while the
        /// grid rows still match the record order from InitDialog.
        /// </summary>
        private bool SetFile()
        {
            if (Globals.theApp.dsLos.RecordCount > 0 && myGrid1.ActiveRowIndex > -1)
            {
                Globals.theApp.dsLos.Index = myGrid1.ActiveRowIndex;
                return true;
            }
            return false;
        }
        #endregion

        private void btNeu_Click(object sender, EventArgs e)
        {
            // Passes on the caller's Hilf so that formLos knows which form started it.
            Globals.theApp.formLos.Hilf = this.Hilf;
            Globals.theApp.SwitchToForm(Globals.theApp.formLos);
        }

        private void lbFiles_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Left and Right are handled here and sent on as other key codes through SendKey,
                // instead of moving within the grid.
                case Keys.Left:
                    e.Handled = true;
                    Externals.SendKey((char)33);
                    break;
                case Keys.Right:
                    e.Handled = true;
                    Externals.SendKey((char)34);
                    break;
                case Keys.Return:
                    e.Handled = true;
                    btEnter_Click(sender, e);
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    btClose_Click(sender, e);
                    break;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Asks for confirmation only while an active form is set; otherwise neither the base
            // handler runs nor is closing cancelled.
            if (theApp.activeForm != null)
                if (theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == System.Windows.Forms.DialogResult.Yes)
                {
                    // Clears the active form before the base close runs.
                    theApp.SwitchToForm(null);
                    base.OnFormClosing(e);
                }
                else e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btNeu = new ButtonKeyb();
            lbUeber = new Sense.MyLabel();
            myGrid1 = new Sense.MyGrid();
            column1 = new Resco.Controls.SmartGrid.Column();
            column2 = new Resco.Controls.SmartGrid.Column();
            column3 = new Resco.Controls.SmartGrid.Column();
            ImageMargin imageMargin1 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            ImageMargin imageMargin2 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            SuspendLayout();
            // 
            // btNeu
            // 
            btNeu.Active = true;
            btNeu.Location = new Point(176, 246);
            btNeu.Margin = new Padding(2, 2, 2, 2);
            btNeu.Name = "btNeu";
            btNeu.Size = new Size(56, 20);
            btNeu.Style = 1;
            btNeu.TabIndex = 9;
            btNeu.TabStop = false;
            btNeu.Text = "Neu";
            btNeu.Click += btNeu_Click;
            // 
            // lbUeber
            // 
            lbUeber.BorderCornerSize = 1;
            lbUeber.BorderSize = 0;
            lbUeber.DialogResult = DialogResult.OK;
            lbUeber.Enabled = false;
            lbUeber.Font = new Font("Tahoma", 9F);
            lbUeber.ImageMargin = imageMargin2;
            lbUeber.Location = new Point(8, 28);
            lbUeber.Margin = new Padding(2, 2, 2, 2);
            lbUeber.Name = "lbUeber";
            lbUeber.Size = new Size(220, 20);
            lbUeber.Style = 1;
            lbUeber.TabIndex = 11;
            lbUeber.Text = "* Auswahl der angelegten Lose *";
            lbUeber.TextLocation = new Point(0, 0);
            lbUeber.VistaButtonInflate = new Size(-2, -2);
            // 
            // myGrid1
            // 
            myGrid1.ActiveColumnIndex = -1;
            myGrid1.ActiveRowIndex = -1;
            myGrid1.AllowResize = false;
            myGrid1.BackgroundColor = Color.DarkGray;
            myGrid1.Columns.Add(column1);
            myGrid1.Columns.Add(column2);
            myGrid1.Columns.Add(column3);
            myGrid1.FullRowSelect = true;
            myGrid1.HeaderFont = new Font("Tahoma", 4F, FontStyle.Bold);
            myGrid1.HeaderVistaStyle = true;
            myGrid1.KeyNavigation = true;
            myGrid1.Location = new Point(12, 12);
            myGrid1.Name = "myGrid1";
            myGrid1.ScrollBars = ScrollBars.Vertical;
            myGrid1.SelectionVistaStyle = true;
            myGrid1.Size = new Size(200, 86);
            myGrid1.TabIndex = 0;
            myGrid1.Text = "myGrid1";
            myGrid1.TouchScrolling = true;
            // 
            // column1
            // 
            column1.Alignment = (Resco.Controls.SmartGrid.Alignment)Resco.Controls.SmartGrid.Alignment.Left;
            column1.HeaderStyle = "HeaderStyle";
            column1.HeaderText = "Nr.";
            column1.MinimumWidth = 200;
            column1.Name = "column1";
            column1.Width = 200;
            // 
            // column2
            // 
            column2.Alignment = (Resco.Controls.SmartGrid.Alignment)Resco.Controls.SmartGrid.Alignment.Left;
            column2.HeaderStyle = "HeaderStyle";
            column2.HeaderText = "Losbeschreibung";
            column2.MinimumWidth = 300;
            column2.Name = "column2";
            column2.Width = 300;
            // 
            // column3
            // 
            column3.Alignment = (Resco.Controls.SmartGrid.Alignment)Resco.Controls.SmartGrid.Alignment.Left;
            column3.AutoSizeColumnMode = (Resco.Controls.SmartGrid.AutoSizeColumnMode)Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedCells;
            column3.HeaderStyle = "HeaderStyle";
            column3.HeaderText = "Holzschaden";
            column3.MinimumWidth = 300;
            column3.Name = "column3";
            column3.Width = 300;
            // 
            // FormSelLos
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 294);
            Controls.Add(btNeu);
            Controls.Add(lbUeber);
            Controls.Add(myGrid1);
            Location = new Point(0, 52);
            Margin = new Padding(2, 2, 2, 2);
            Name = "FormSelLos";
            ResumeLayout(false);
        }
    }
}
