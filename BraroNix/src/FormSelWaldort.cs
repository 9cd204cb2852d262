/*
 * Shows the Waldort records of the current file in a grid and writes the chosen record's
 * Waldortnummer into the WO_Index field of the record being edited elsewhere. Hilf selects both
 * the target dataset and the form to return to: 2 goes to dsHolz (formEinzelNH when HABArt is "X",
 * otherwise formHolz), 3 to dsStiKopf/formStich, 6 to dsStiVorbel/formStiVorbel, and 7 to
 * dsBrennholz/formBrennholz. InitDialog fills the grid in dataset order, and SetFile relies on
 * that order to turn the active grid row into a dsWaldort position. Every exit path finishes by
 * calling SwitchToForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Sense;

namespace BraroNix
{
	public class FormSelWaldort : FormKeyb
	{
		/// <summary>
		/// Row i of this grid corresponds to record i of dsWaldort, because InitDialog adds one row
		/// per record in cursor order.
		/// </summary>
		MyGrid myGrid1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private MyLabel lbWaldort;
		private Resco.Controls.SmartGrid.Column column1;
		private Resco.Controls.SmartGrid.Column column2;
		private Resco.Controls.SmartGrid.Column column3;
	    private Resco.Controls.SmartGrid.Column column4;
        private ButtonKeyb btNeu;
		private MyLabel lbUeber;
        private ButtonKeyb btKeinWo;

		/// <summary>
		/// The bounds set here replace the designer sizes with a fixed 800-pixel-wide layout. The
		/// title font is set again in InitDialog, scaled by fFactorFont.
		/// </summary>
		public FormSelWaldort(ClassAppBase app, int theme) : base(app, theme)
		{
			// Required designer support
			this.InitializeComponent();
			this.ShowCloseButton = Globals.theApp.bShowClose;
			this.ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            lbUeber.Font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            lbUeber.Bounds = new Rectangle(0, 0, 800, 40);
			myGrid1.Bounds = new Rectangle(0, 49, 800, 380);
			lbWaldort.Bounds = new Rectangle(400, 50, 399, 32);
			ActKeyboard = Keyboards.keyb_selwaldort;
		}

        /// <summary>
        /// Returns to the caller chosen by Hilf without writing any field. For a Hilf value other
        /// than 2, 3, 6 or 7 nothing happens and the form stays open.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
		{
			if (Hilf == 2)
				if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() == "X")
					Globals.theApp.SwitchToForm(Globals.theApp.formEinzelNH);
				else
					Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
			if (Hilf== 3)
				Globals.theApp.SwitchToForm(Globals.theApp.formStich);
			if (Hilf== 6)
				Globals.theApp.SwitchToForm(Globals.theApp.formStiVorbel);
			if (Hilf == 7)
				Globals.theApp.SwitchToForm(Globals.theApp.formBrennholz);

		}

        /// <summary>
        /// Nothing happens unless SetFile could position dsWaldort on the active row. After that,
        /// only the Hilf branch that matches writes the field, flags its target form as changed and
        /// switches to it.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
		{			
			if (SetFile())
			{
				if (Hilf== 2)
				{
					bool bChanged;
					// Bulk assignment is offered only when the current dsHolz record has no
					// Waldort and the dataset is not at Eof. If the user answers No, execution
					// falls through to the single-record assignment below.
					if (Globals.theApp.dsHolz.Field("WO_Index").lVal == null)
					{
						if (!Globals.theApp.dsHolz.Eof)
						{
							if (Globals.theApp.ShowMessageYesNo("Soll dieser Waldort allen waldortlosen Datensätzen zugeordnet werden?") == DialogResult.Yes)
							{
								// The cursor position is saved here because the loop walks the
								// whole dataset. It is restored afterwards so the calling form
								// stays on the same record.
								int iRec = Globals.theApp.dsHolz.Index;
								Globals.theApp.dsHolz.MoveFirst();

								while (!Globals.theApp.dsHolz.Eof)
								{
									if (Globals.theApp.dsHolz.Load("WO_Index").lVal == null)
									{
										Globals.theApp.dsHolz.Read();
										Globals.theApp.dsHolz.Field("WO_Index").lVal = Globals.theApp.dsWaldort.Load("Waldortnummer").lVal;
										Globals.theApp.dsHolz.SaveDs();
									}
									Globals.theApp.dsHolz.MoveNext();
								}                                
								Globals.theApp.dsHolz.Index = iRec;
								if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() == "X")
								{
									// The loop has already passed each changed record to SaveDs,
									// so the flag is cleared here. The single-record path below
									// sets it from the comparison instead.
									Globals.theApp.formEinzelNH.bChanged = false;
									Globals.theApp.SwitchToForm(Globals.theApp.formEinzelNH);
								}
								else
                                {
									Globals.theApp.formHolz.bChanged = false;
									Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
								}
								// Returning here skips the single-record assignment, which would
								// otherwise write the same value to the current record a second
								// time.
								return;
							}
						}
					}
					// bChanged is true only if the new Waldortnummer differs from the stored
					// WO_Index. Picking the same Waldort again therefore leaves the target form
					// unflagged.
					bChanged = (Globals.theApp.dsHolz.Field("WO_Index").lVal != Globals.theApp.dsWaldort.Load("Waldortnummer").lVal);
					Globals.theApp.dsHolz.Field("WO_Index").lVal = Globals.theApp.dsWaldort.Load("Waldortnummer").lVal;
					if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() == "X")
					{
						Globals.theApp.formEinzelNH.bChanged = bChanged;
						Globals.theApp.SwitchToForm(Globals.theApp.formEinzelNH);
					}
					else
                    {
						Globals.theApp.formHolz.bChanged = bChanged;
						Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
					}
				}
				if (Hilf == 3)
				{
					Globals.theApp.dsStiKopf.Field("WO_Index").lVal = Globals.theApp.dsWaldort.Load("Waldortnummer").lVal;
					// In both Stich branches (Hilf 3 and 6), and in btKeinWo, StiCalculated is
					// reset to 0 whenever WO_Index is changed.
					Globals.theApp.dsStiKopf.Field("StiCalculated").lVal = 0;
					Globals.theApp.formStich.bChanged = true;
					Globals.theApp.SwitchToForm(Globals.theApp.formStich);
				}				
				if (Hilf == 6)
				{
					Globals.theApp.dsStiVorbel.Field("WO_Index").lVal = Globals.theApp.dsWaldort.Load("Waldortnummer").lVal;
					Globals.theApp.dsStiVorbel.Field("StiCalculated").lVal = 0;
					Globals.theApp.formStiVorbel.bChanged = true;
					Globals.theApp.SwitchToForm(Globals.theApp.formStiVorbel);
				}
				if (Hilf == 7)
				{
					Globals.theApp.dsBrennholz.Field("WO_Index").lVal = Globals.theApp.dsWaldort.Load("Waldortnummer").lVal;
					Globals.theApp.formBrennholz.bChanged = true;
					Globals.theApp.SwitchToForm(Globals.theApp.formBrennholz);
				}
			}
		}

		/// <summary>
		/// Rebuilds the grid from scratch every time the form is shown. It clears the rows, filters
		/// dsWaldort by the current ID_File, and adds the four location columns for each record.
		/// For example, with three matching records, rows 0 to 2 are created and row 1 maps to
		/// dataset Index 1.
		/// </summary>
		public override void InitDialog()
		{
			base.InitDialog();
            lbUeber.Font = new Font(FontFamily.GenericSansSerif, 20 * Globals.theApp.fFactorFont, FontStyle.Bold);
			Globals.theApp.ConfigGrid(this.myGrid1);
			// Copies the grid header's colours and font so that lbWaldort looks like part of the
			// header.
			this.lbWaldort.BackColor = this.lbWaldort.PressedBackColor = this.lbWaldort.FocusedBackColor = this.myGrid1.HeaderStyle.BackColor;
			this.lbWaldort.Font = this.myGrid1.HeaderStyle.Font;
			this.lbWaldort.ForeColor = this.lbWaldort.PressedForeColor = this.lbWaldort.DisabledForeColor = this.myGrid1.HeaderStyle.ForeColor;
			this.lbWaldort.Padding = new Padding(0,5,0,0);
            this.myGrid1.Rows.Clear();
			Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File);
			Globals.theApp.dsWaldort.MoveFirst();
			while (!Globals.theApp.dsWaldort.Eof)			
			{
				Row row = new Row( new string[] {
                                               Globals.theApp.dsWaldort.Load("Distrikt").GetNoSpacesValue(),
                                               Globals.theApp.dsWaldort.Load("Abteilung").GetNoSpacesValue(),
                                               Globals.theApp.dsWaldort.Load("Unterabteilung").GetNoSpacesValue(),
                                               Globals.theApp.dsWaldort.Load("Bestand").GetNoSpacesValue()});
				row.Height = myGrid1.RowHeight;
				this.myGrid1.Rows.Add(row);
				Globals.theApp.dsWaldort.MoveNext();
			}
			// The first row is activated only when at least one row exists. With no records,
			// SetFile returns false because RecordCount is 0, so Enter does nothing.
			if (myGrid1.Rows.Count > 0)
				myGrid1.ActiveRowIndex = 0;
			myGrid1.Focus();
		}

        /// <summary>
        /// Moves dsWaldort to the active grid row and returns true. It returns false when the
        /// dataset is empty or no row is active (index -1).
        /// </summary>
        bool SetFile()
        {
            if (Globals.theApp.dsWaldort.RecordCount > 0 && this.myGrid1.ActiveRowIndex > -1)
            {
                Globals.theApp.dsWaldort.Index = this.myGrid1.ActiveRowIndex;
                return (true);
            }
            return (false);
        }

		/// <summary>
		/// Passes Hilf on to formWaldort, so the new-Waldort form can route back to the same
		/// caller.
		/// </summary>
		private void btNeu_Click(object sender, System.EventArgs e)
		{
			Globals.theApp.formWaldort.Hilf = Hilf;
			Globals.theApp.SwitchToForm(Globals.theApp.formWaldort);
		}

		#region Dispose

		/// <summary>
		/// The confirmation prompt appears only while an application form is active. Yes switches
		/// to no form before closing, No cancels the close, and with no active form the close
		/// proceeds without a prompt.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (Globals.theApp.activeForm != null)
				if (Globals.theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == DialogResult.Yes)
				{
					Globals.theApp.SwitchToForm(null);
					base.OnFormClosing(e);
				}
				else
					e.Cancel = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Resco.Controls.OutlookControls.ImageMargin imageMarginNormal2 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
			Resco.Controls.OutlookControls.ImageMargin imageMarginNormal3 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
			this.myGrid1 = new Sense.MyGrid();
			this.column1 = new Resco.Controls.SmartGrid.Column();
			this.column2 = new Resco.Controls.SmartGrid.Column();
			this.column3 = new Resco.Controls.SmartGrid.Column();
			this.column4 = new Resco.Controls.SmartGrid.Column();
			this.btNeu = new Sense.ButtonKeyb();
			this.lbUeber = new Sense.MyLabel();
            this.btKeinWo = new Sense.ButtonKeyb();
			this.lbWaldort = new Sense.MyLabel();
			this.SuspendLayout();
			// 
			// myGrid1
			// 
			this.myGrid1.ActiveColumnIndex = -1;
			this.myGrid1.ActiveRowIndex = -1;
			this.myGrid1.AllowResize = false;
			this.myGrid1.BackgroundColor = System.Drawing.Color.DarkGray;
			this.myGrid1.Columns.Add(this.column1);
			this.myGrid1.Columns.Add(this.column2);
			this.myGrid1.Columns.Add(this.column3);
			this.myGrid1.Columns.Add(this.column4);
			this.myGrid1.FullRowSelect = true;
            this.myGrid1.HeaderFont = new System.Drawing.Font("Tahoma", 4F, System.Drawing.FontStyle.Bold);
			this.myGrid1.HeaderVistaStyle = true;
			this.myGrid1.KeyNavigation = true;
			this.myGrid1.Location = new System.Drawing.Point(12, 12);
			this.myGrid1.Name = "myGrid1";
			this.myGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.myGrid1.SelectionVistaStyle = true;
			this.myGrid1.Size = new System.Drawing.Size(200, 86);
			this.myGrid1.TabIndex = 0;
			this.myGrid1.Text = "myGrid1";
			this.myGrid1.TouchScrolling = true;
			// 
			// lbWaldort
			// 
            this.lbWaldort.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Flat;
            this.lbWaldort.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.lbWaldort.BackColor = System.Drawing.Color.White;
			this.lbWaldort.BorderCornerSize = 1;
			this.lbWaldort.BorderSize = 0;
			this.lbWaldort.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbWaldort.Enabled = false;
			this.lbWaldort.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbWaldort.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbWaldort.Location = new System.Drawing.Point(20, 50);
			this.lbWaldort.Name = "lbWaldort";
			this.lbWaldort.Size = new System.Drawing.Size(52, 16);
			this.lbWaldort.Style = 2;
			this.lbWaldort.TabIndex = 54;
			this.lbWaldort.Text = "Waldort";
			this.lbWaldort.TextAlignment = Resco.Controls.OutlookControls.Alignment.LeftCenter;
			this.lbWaldort.TextLocation = new System.Drawing.Point(0, 0);
			// 
			// column1
			// 
			this.column1.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
			this.column1.HeaderStyle = "HeaderStyle";
			this.column1.HeaderText = "Distrikt";
			this.column1.MinimumWidth = 200;
			this.column1.Name = "column1";
			this.column1.Width = 200;
			// 
			// column2
			// 
			this.column2.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
			this.column2.HeaderStyle = "HeaderStyle";
			this.column2.HeaderText = "Abteilung";
			this.column2.MinimumWidth = 200;
			this.column2.Name = "column2";
			this.column2.Width = 200;
			// 
			// column3
			// 
			this.column3.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
			this.column3.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
			this.column3.HeaderStyle = "HeaderStyle";
			this.column3.HeaderText = "Unterabteilung";
			this.column3.MinimumWidth = 200;
			this.column3.Name = "column3";
			this.column3.Width = 200;
			// 
			// column4
			// 
			this.column4.Alignment = Resco.Controls.SmartGrid.Alignment.BottomLeft;
			this.column4.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
			this.column4.HeaderStyle = "HeaderStyle";
			this.column4.HeaderText = "Bestand";
			this.column4.Name = "column3";
			this.column4.Width = 5;
			// 
			// btNeu
			// 
            this.btNeu.Active = true;
            this.btNeu.Location = new System.Drawing.Point(8, 247);
            this.btNeu.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btNeu.Name = "btNeu";
            this.btNeu.Size = new System.Drawing.Size(56, 20);
			this.btNeu.Style = 1;
			this.btNeu.TabIndex = 9;
			this.btNeu.TabStop = false;
			this.btNeu.Text = "Neu";
			this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
			// 
			// lbUeber
			// 
			this.lbUeber.BorderCornerSize = 1;
			this.lbUeber.BorderSize = 0;
			this.lbUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbUeber.Enabled = false;
			this.lbUeber.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbUeber.ImageMargin = imageMarginNormal3;
			this.lbUeber.Location = new System.Drawing.Point(8, 28);
            this.lbUeber.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.lbUeber.Name = "lbUeber";
			this.lbUeber.Size = new System.Drawing.Size(220, 20);
			this.lbUeber.Style = 1;
			this.lbUeber.TabIndex = 14;
			this.lbUeber.Text = "*** Auswahl eines Waldortes ***";
			this.lbUeber.TextLocation = new System.Drawing.Point(0, 0);
            this.lbUeber.VistaButtonInflate = new System.Drawing.Size(-2, -2);
			// 
			// btKeinWo
			// 
            this.btKeinWo.Active = true;
            this.btKeinWo.Location = new System.Drawing.Point(89, 247);
            this.btKeinWo.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.btKeinWo.Name = "btKeinWo";
            this.btKeinWo.Size = new System.Drawing.Size(56, 20);
			this.btKeinWo.Style = 1;
			this.btKeinWo.TabIndex = 12;
			this.btKeinWo.TabStop = false;
			this.btKeinWo.Text = "KeinWo";
			this.btKeinWo.Click += new System.EventHandler(this.btKeinWo_Click);
			// 
			// FormSelWaldort
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.lbWaldort);
            this.Controls.Add(this.btKeinWo);
			this.Controls.Add(this.btNeu);
			this.Controls.Add(this.lbUeber);
			this.Controls.Add(this.myGrid1);
			this.Location = new System.Drawing.Point(0, 52);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "FormSelWaldort";
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Left and Right are turned into the characters '!' and '"' sent through
        /// Externals.SendKey. Return and Escape run the same handlers as the Enter and Close
        /// buttons.
        /// </summary>
        private void lbFiles_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    e.Handled = true;
                    Externals.SendKey('!');
                    break;
                case Keys.Right:
                    e.Handled = true;
                    Externals.SendKey('"');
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

        /// <summary>
        /// Clears WO_Index for the record being edited and always marks the target form as changed.
        /// Only Hilf values 2, 3 and 6 are handled here.
        /// </summary>
        private void btKeinWo_Click(object sender, EventArgs e)
        {
            if (Hilf == 2)
            {
                Globals.theApp.dsHolz.Field("WO_Index").lVal = null;
                if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() == "X")
                {
                    Globals.theApp.formEinzelNH.bChanged = true;
                    Globals.theApp.SwitchToForm(Globals.theApp.formEinzelNH);
                }
                else
                {
                    Globals.theApp.formHolz.bChanged = true;
                    Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
                }
            }
            if (Hilf == 3)
            {
                Globals.theApp.dsStiKopf.Field("WO_Index").lVal = null;
                Globals.theApp.dsStiKopf.Field("StiCalculated").lVal = 0;
                Globals.theApp.formStich.bChanged = true;
                Globals.theApp.SwitchToForm(Globals.theApp.formStich);
            }
            if (Hilf == 6)
            {
                Globals.theApp.dsStiVorbel.Field("WO_Index").lVal = null;
                Globals.theApp.dsStiVorbel.Field("StiCalculated").lVal = 0;
                Globals.theApp.formStiVorbel.bChanged = true;
                Globals.theApp.SwitchToForm(Globals.theApp.formStiVorbel);
            }
        }
	}
}
