/*
 * Builds the three SmartGrid header grids of this entry form and handles its close and enter
 * buttons. Konfig rebuilds each grid's columns so that each column is as wide as the text box it
 * heads. It then adds rows, centers the entry boxes and colors two labels. btClose_Click steps
 * back to page 1 or to the main keyboard before it saves and switches forms. btEnter_Click saves
 * the record and, when its number changed, rewrites the old number in dsStiEingabe and
 * dsStiErgebnis, then reloads the filtered dataset at the same position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using Sense;
////////////////////////////////////////
// 720_BraroNix

namespace BraroNix
{
	public partial class FormStich : FormDb
	{
		/// <summary>
		/// Field setup for user area
		/// </summary>
		private void Konfig()
		{
			// Each grid goes through the application's shared grid setup first, before its columns
			// and rows are cleared and rebuilt below.
			Globals.theApp.ConfigPrevGrid(myGrid1) ;
			Globals.theApp.ConfigPrevGrid(myGrid2) ;
			Globals.theApp.ConfigPrevGrid(myGrid3) ;

			////////////////////////////////////////////////
			myGrid1.Columns.Clear() ;
			// Clearing columns and rows first lets Konfig run again without appending duplicate
			// columns or rows.
			myGrid1.Rows.Clear() ;

			// One variable is reused for every column, but each block assigns a new Column object
			// first, so every grid column is a separate instance.
			Column Column;

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "Nr";
			// Width and MinimumWidth both copy the width of the text box under this header, so the
			// header lines up with its entry field. Every column below follows this pattern, read
			// at the moment Konfig runs.
			Column.MinimumWidth = Column.Width = tbSti_Nummer.Width;
			myGrid1.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "PolNr";
			Column.MinimumWidth = Column.Width = tbPolterNr.Width;
			myGrid1.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "HA";
			Column.MinimumWidth = Column.Width = tbHolzart.Width;
			myGrid1.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "SO";
			Column.MinimumWidth = Column.Width = tbSorte.Width;
			myGrid1.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "VS";
			Column.MinimumWidth = Column.Width = tbVerwendungssorte.Width;
			myGrid1.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "Los";
			Column.MinimumWidth = Column.Width = tbLosnummer_Holz.Width;
			myGrid1.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "wer";
			Column.MinimumWidth = Column.Width = tbWer.Width;
			myGrid1.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "wie";
			Column.MinimumWidth = Column.Width = tbWie.Width;
			myGrid1.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "Stück";
			Column.MinimumWidth = Column.Width = tbGes_Stueckzahl.Width;
			myGrid1.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "DMoR";
			Column.MinimumWidth = Column.Width = tbMittendurchmesser.Width;
			myGrid1.Columns.Add(Column);

			Row r;
			// Two rows of myGrid1's RowHeight are added; no cell values are set here.
			r = new Row(); r.Height = myGrid1.RowHeight; myGrid1.Rows.Add(r);
			r = new Row(); r.Height = myGrid1.RowHeight; myGrid1.Rows.Add(r);
			////////////////////////////////////////////////
			myGrid2.Columns.Clear() ;
			myGrid2.Rows.Clear() ;

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "Nr";
			Column.MinimumWidth = Column.Width = tbSti_Nummer.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "PolNr";
			Column.MinimumWidth = Column.Width = tbPolterNr.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "HA1";
			// Where myGrid1 has one HA column, this grid has three HA/% pairs, each as wide as its
			// own text box.
			Column.MinimumWidth = Column.Width = tbHolzart1.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "%1";
			Column.MinimumWidth = Column.Width = tbAnteil_Holzart1.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "HA2";
			Column.MinimumWidth = Column.Width = tbHolzart2.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "%2";
			Column.MinimumWidth = Column.Width = tbAnteil_Holzart2.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "HA3";
			Column.MinimumWidth = Column.Width = tbHolzart3.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "%3";
			Column.MinimumWidth = Column.Width = tbAnteil_Holzart3.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "SO";
			Column.MinimumWidth = Column.Width = tbSorte.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "VS";
			Column.MinimumWidth = Column.Width = tbVerwendungssorte.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "Los";
			Column.MinimumWidth = Column.Width = tbLosnummer_Holz.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "wer";
			Column.MinimumWidth = Column.Width = tbWer.Width;
			myGrid2.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "wie";
			Column.MinimumWidth = Column.Width = tbWie.Width;
			myGrid2.Columns.Add(Column);

			// myGrid2 and myGrid3 take their row height from myGrid1.RowHeight, not their own, so
			// all three grids share the first grid's row height.
			r = new Row(); r.Height = myGrid1.RowHeight; myGrid2.Rows.Add(r);
			r = new Row(); r.Height = myGrid1.RowHeight; myGrid2.Rows.Add(r);
			////////////////////////////////////////////////
			myGrid3.Columns.Clear() ;
			myGrid3.Rows.Clear() ;

			// The first five columns of myGrid3 set no HeaderText; they only reserve widths
			// matching the tbAnteil_Guete_ boxes.
			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.MinimumWidth = Column.Width = tbAnteil_Guete_N.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.MinimumWidth = Column.Width = tbAnteil_Guete_F.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.MinimumWidth = Column.Width = tbAnteil_Guete_K.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.MinimumWidth = Column.Width = tbAnteil_Guete_O.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.MinimumWidth = Column.Width = tbAnteil_Guete_5.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "Best.Lä";
			Column.MinimumWidth = Column.Width = tbBestelllaenge.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "Farbe";
			Column.MinimumWidth = Column.Width = tbFarbe.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "Abstand";
			Column.MinimumWidth = Column.Width = tbAbstand.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "HS1/2";
			// This column sits over three controls, both code text boxes and the label between
			// them, so its width is their sum: 30 + 10 + 30 gives 70.
			Column.MinimumWidth = Column.Width = tbHolzschaden_Code1.Width + lbHolzschaden_Code2.Width + tbHolzschaden_Code2.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "BHD";
			Column.MinimumWidth = Column.Width = tbBHD_Gruppe.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "Bef.";
			Column.MinimumWidth = Column.Width = tbMBT_Befahrbarkeit.Width;
			myGrid3.Columns.Add(Column);

			Column = new Column();
			Column.Alignment = Resco.Controls.SmartGrid.Alignment.Right;
			Column.HeaderStyle = "HeaderStyle";
			Column.HeaderText = "LAH";
			Column.MinimumWidth = Column.Width = tbLaengenaushaltung.Width;
			myGrid3.Columns.Add(Column);

			// myGrid3 gets a single row, while the other two grids get two.
			r = new Row(); r.Height = myGrid1.RowHeight; myGrid3.Rows.Add(r);

			// The entry boxes are centered, except tbWaldort and tbSti_Name, which are
			// left-aligned at the end of this list.
			tbSti_Nummer.TextAlign = HorizontalAlignment.Center;
			tbPolterNr.TextAlign = HorizontalAlignment.Center;
			tbHolzart.TextAlign = HorizontalAlignment.Center;
			tbHolzart1.TextAlign = HorizontalAlignment.Center;
			tbHolzart2.TextAlign = HorizontalAlignment.Center;
			tbHolzart3.TextAlign = HorizontalAlignment.Center;
			tbAnteil_Holzart1.TextAlign = HorizontalAlignment.Center;
			tbAnteil_Holzart2.TextAlign = HorizontalAlignment.Center;
			tbAnteil_Holzart3.TextAlign = HorizontalAlignment.Center;
			tbSorte.TextAlign = HorizontalAlignment.Center;
			tbVerwendungssorte.TextAlign = HorizontalAlignment.Center;
			tbLosnummer_Holz.TextAlign = HorizontalAlignment.Center;
			tbWer.TextAlign = HorizontalAlignment.Center;
			tbWie.TextAlign = HorizontalAlignment.Center;
			tbGes_Stueckzahl.TextAlign = HorizontalAlignment.Center;
			tbMittendurchmesser.TextAlign = HorizontalAlignment.Center;
			tbBHD_Gruppe.TextAlign = HorizontalAlignment.Center;
			tbMBT_Befahrbarkeit.TextAlign = HorizontalAlignment.Center;
			tbLaengenaushaltung.TextAlign = HorizontalAlignment.Center;
			tbHolzschaden_Code1.TextAlign = HorizontalAlignment.Center;
			tbHolzschaden_Code2.TextAlign = HorizontalAlignment.Center;
			tbAnteil_Guete_N.TextAlign = HorizontalAlignment.Center;
			tbAnteil_Guete_F.TextAlign = HorizontalAlignment.Center;
			tbAnteil_Guete_K.TextAlign = HorizontalAlignment.Center;
			tbAnteil_Guete_O.TextAlign = HorizontalAlignment.Center;
			tbAnteil_Guete_5.TextAlign = HorizontalAlignment.Center;
			tbBestelllaenge.TextAlign = HorizontalAlignment.Center;
			tbFarbe.TextAlign = HorizontalAlignment.Center;
			tbAbstand.TextAlign = HorizontalAlignment.Center;
			tbWaldort.TextAlign = HorizontalAlignment.Left;
			tbSti_Name.TextAlign = HorizontalAlignment.Left;

			// Chained assignment sets the focused, normal and pressed back colors to black in one
			// statement, so the label looks the same in every state. The fore colors come from the
			// named color "LightOrange".
			lbWaldort.FocusedBackColor			= lbWaldort.BackColor			            = lbWaldort.PressedBackColor	 = Color.Black;
			lbWaldort.ForeColor					= lbWaldort.PressedForeColor	            = lbWaldort.DisabledForeColor	 = ClassAppBase.GetColor("LightOrange");
			lbSti_Name.FocusedBackColor		    = lbSti_Name.BackColor		                = lbSti_Name.PressedBackColor	 = Color.Black;
			lbSti_Name.ForeColor				= lbSti_Name.PressedForeColor               = lbSti_Name.DisabledForeColor	 = ClassAppBase.GetColor("LightOrange");
		}	

		/// <summary>
		/// Override to perform user controlled action on click
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			// On any page other than 1, the button only moves focus to tbPolterNr and returns.
			// Saving and leaving the form happen only from page 1.
			if (Page != 1)
			{
				tbPolterNr.Focus();
				return;
			}		

			// While keyb_stich2 is showing, a press only restores the form's Keyboard and returns.
			// A further press is needed to save.
			if (ActKeyboard == Keyboards.keyb_stich2)
			{
				SetKeyboard(Keyboard);
				return;
			}
			// The form switches only when Abspeichern returns true; on false it stays open. The
			// target form depends on Globals.bVolumenermittlung.
			if (Globals.theApp.Abspeichern(this))
			{			
				if (Globals.bVolumenermittlung) Globals.theApp.SwitchToForm(Globals.theApp.formBrennholz) ;
				else							Globals.theApp.SwitchToForm(Globals.theApp.formSelDsg) ;
			}
		}	


		/// <summary>
		/// Override to perform user controlled action on enter
		/// </summary>
		public override void btEnter_Click(object sender, EventArgs e)
		{
			// Focus moves to the form itself, away from the input control being edited, before
			// anything is saved.
			Focus();
			
			// Eof is read before SaveDs, so the branch below follows the state the record was
			// entered in. At Eof the number is only copied into StiNr_check, and nothing is
			// renumbered.
			bool eof = Dataset.Eof ;

			if (bChanged)
			{
				// Any change clears formSelFile's Fallpruefung state. This runs before the save
				// and whether or not the save succeeds.
				Globals.theApp.formSelFile.ClearFallpruefung() ;
			}
			// Everything below runs only when SaveDs returns true. On false nothing is renumbered
			// or reloaded.
			if (SaveDs()) 
			{
				int StiNr ;

				if (eof)
				{
					// StiNr_check takes the new number and is saved, so later edits can detect a
					// renumbering by comparing the two fields.
					Field("StiNr_check").lVal = Field("Sti_Nummer").lVal ;
					Dataset.SaveDs() ;
				}
				else if (Field("Sti_Nummer").lVal != Field("StiNr_check").lVal)
				{
					string filter ;
					// The filter selects the same file and Sti_Type as this form's dataset:
					// ID_FILE -1 in volume mode, otherwise the current file. For example, ID_File
					// 12 and Hilf 2 give "ID_FILE = 12 AND Sti_Type = 2".
					if (Globals.bVolumenermittlung) filter = "ID_FILE = -1 AND Sti_Type = " + Hilf.ToString() ;
					else  					  filter = "ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() ; 

					// The loop walks every row of dsStiEingabe that matches the filter. Load
					// fetches Sti_Nummer to compare it with the old number still held in
					// StiNr_check. Only matching rows are Read, given the new number and saved;
					// changing 5 to 8 rewrites each row holding 5 to 8.
					Globals.theApp.dsStiEingabe.Reset(filter) ;
					while (!Globals.theApp.dsStiEingabe.Eof)
					{
						if (Globals.theApp.dsStiEingabe.Load("Sti_Nummer").lVal == Field("StiNr_check").lVal)
						{
							Globals.theApp.dsStiEingabe.Read() ;
							Globals.theApp.dsStiEingabe.Field("Sti_Nummer").lVal = Field("Sti_Nummer").lVal ;
							Globals.theApp.dsStiEingabe.SaveDs() ;
						}
						Globals.theApp.dsStiEingabe.MoveNext() ;
					}

					// The same pass over dsStiErgebnis keeps the second related dataset on the new
					// number.
					Globals.theApp.dsStiErgebnis.Reset(filter) ;
					while (!Globals.theApp.dsStiErgebnis.Eof)
					{
						if (Globals.theApp.dsStiErgebnis.Load("Sti_Nummer").lVal == Field("StiNr_check").lVal)
						{
							Globals.theApp.dsStiErgebnis.Read() ;
							Globals.theApp.dsStiErgebnis.Field("Sti_Nummer").lVal = Field("Sti_Nummer").lVal ;
							Globals.theApp.dsStiErgebnis.SaveDs() ;
						}
						Globals.theApp.dsStiErgebnis.MoveNext() ;
					}

					// StiNr_check is updated only after both loops. Updated earlier, the loops
					// would search for the new number instead of the old one.
					Field("StiNr_check").lVal = Field("Sti_Nummer").lVal ;
					Dataset.SaveDs() ;
				}

				// Despite its name, StiNr holds the dataset position. It is taken before
				// CheckAllStiNr and the Reset and restored afterwards, so the form stays on the
				// same position in the reloaded dataset.
				StiNr = Dataset.Index ;
				CheckAllStiNr() ;
				// The dataset is reloaded with the same file and Sti_Type filter used for the two
				// related datasets.
				if (Globals.bVolumenermittlung) Dataset.Reset("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString()) ;
				else					  Dataset.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString()) ; 
				Dataset.Index = StiNr ;
				// Focus ends on tbPolterNr, ready for the next entry.
				tbPolterNr.Focus();
			}
		}
	}
}
