/*
 * Picks the input box that acts as the form's central field, and sets keyboards, grid headers and
 * the bark fields from the sort-type code that Globals.theApp.GetSorteType returns for the current
 * Sorte value. SetCentral and SetKeybTexts both branch on that code, so a change to one code's
 * handling usually needs the matching change in the other. FieldEntered reacts to the field named
 * by lastfield. The button handlers set a Hilf value on a target form before SwitchToForm opens
 * it.
 */
using System;

using Resco.Controls.CommonControls;
using Resco.Controls.SmartGrid;
using Resco.Controls.OutlookControls;

namespace BraroNix
{
	public partial class FormHolz : Sense.FormDb
	{
		private void SetCentral()
		{
			// This default holds for any code the switch does not list, such as 0. Codes 1, 16 and
			// 32 repeat it, so "*Sum*" leads to tbProduktionsmenge and any other sumbem leads to
			// tbDurchmesser_oR.
			if (Field("sumbem").strVal == "*Sum*") CentralField = tbProduktionsmenge;
			else CentralField = tbDurchmesser_oR;
			switch (Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()))
			{
				case 1:
					if (Field("sumbem").strVal == "*Sum*") CentralField = tbProduktionsmenge;
					else CentralField = tbDurchmesser_oR;
					break;
				case 2:
					CentralField = tbDurchmesser_oR;
					break;
				case 4:
					CentralField = tbStueckzahl;
					break;
				case 8:
					CentralField = tbRollenlaenge;
					break;
				case 16:
				case 32:
					if (Field("sumbem").strVal == "*Sum*") CentralField = tbProduktionsmenge;
					else CentralField = tbDurchmesser_oR;
					break;
				case 64:
					CentralField = tbRollenlaenge;
					break;
				case 128:
					CentralField = tbProduktionsmenge;
					break;
				case 256:
					CentralField = tbProduktionsmenge;
					break;
			}
		}

		public override void FieldEntered(string lastfield)
		{
			// Only page 2048 hides the short unit label, and every other page shows it again.
			switch (Page)
			{
				case 2048:
					lbP_einheit_kurz.Visible = false;
					break;
				default:
					lbP_einheit_kurz.Visible = true;
					break;
			}
			if (lastfield != "Durchmesser_oR") tbDurchmesser_oR.SelectAllOnTimer = true;

			// holzart_keys is shared by Holzart and Staerkeklasse, and guete_keys by Sorte, Guete
			// and Farbe, so the title on the first key follows whichever of those fields matches
			// lastfield.
			if (lastfield == "Holzart") Keyboards.holzart_keys[0].Text1 = "Holzarten";
			if (lastfield == "Sorte") Keyboards.guete_keys[0].Text1 = "Holzsorten";
			if (lastfield == "Guete") Keyboards.guete_keys[0].Text1 = "Qualitätsklassen";
			if (lastfield == "Farbe") Keyboards.guete_keys[0].Text1 = "Plättchen-Farbe";
			if (lastfield == "Staerkeklasse") Keyboards.holzart_keys[0].Text1 = "Stärkeklassen";
			if (lastfield == "Waldort")
			{
				// Focus moves to the central field before the Waldort handler runs, so the input
				// field stays on the central field and not on Waldort. Mono still gives Waldort the
				// focus when the form is shown again; until InitDialog that opens no new choice.
				CentralField.Focus();
				// The Waldort choice opens only while bWaldortWahl is false; sender and args are
				// passed as null.
				if (!bWaldortWahl) btWaldort_Click(null, null);
			}
		}

		private void SetKeybTexts()
		{
			// The keyboards are set from the same code and from the current Verwendungssorte and
			// Guete values before the grid headers are changed below.
			long lsorttype = Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue());
			Globals.theApp.SetStklKeyb(lsorttype);
			Globals.theApp.SetGueteKeyb(lsorttype, Field("Verwendungssorte").GetFormatedValue());
			Globals.theApp.SetVsKeyb(lsorttype, Field("Guete").GetFormatedValue());

			// Headers are blanked first so that a code which fills only some columns, such as 4
			// with just "Stück", leaves the rest empty.
			myGrid1.Columns[2].HeaderText = "";
			myGrid1.Columns[6].HeaderText = "";
			myGrid1.Columns[8].HeaderText = "";
			myGrid1.Columns[9].HeaderText = "";
			myGrid1.Columns[10].HeaderText = "";
			myGrid1.Columns[11].HeaderText = "";
			myGrid2.Columns[6].HeaderText = "";

			// These colours are the default and are swapped only in the branch below where sumbem
			// is empty.
			tbDurchmesser_oR.BackColor = System.Drawing.Color.LightGray;
			tbProduktionsmenge.BackColor = System.Drawing.Color.White;

			switch (lsorttype)
			{
				case 0:
				case 1:
				case 2:
				case 16:
				case 32:
					myGrid1.Columns[2].HeaderText = "Kl";
					myGrid1.Columns[6].HeaderText = "ST";
					myGrid1.Columns[10].HeaderText = "Länge";
					myGrid1.Columns[11].HeaderText = "DMmR";
					myGrid2.Columns[6].HeaderText = "LAH";
					// With a sumbem value, the bark fields are hidden and set to null, and the
					// strength class can always be typed.
					if (Field("sumbem").IsEmpty == false)
					{
						tbStaerkeklasse.Enabled = true;
						tbRindenkennzeichen.Visible = false;
						tbRindenabzug.Visible = false;
						tbRindenkennzeichen.SetValue((string)null);
						tbRindenabzug.SetValue((long?)null);
					}
					else
					{
						myGrid1.Columns[8].HeaderText = "Rk";
						myGrid1.Columns[9].HeaderText = "Ra";
						// Die Heilbronner Klasse (H) wird gewählt, die übrigen ergeben sich aus dem Durchmesser.
						tbStaerkeklasse.Enabled = lsorttype == 2;
						tbRindenkennzeichen.Visible = true;
						tbRindenabzug.Visible = true;
						tbDurchmesser_oR.BackColor = System.Drawing.Color.White;
						tbProduktionsmenge.BackColor = System.Drawing.Color.LightGray;
					}
					break;
				case 4:
					myGrid1.Columns[10].HeaderText = "Stück";
					break;
				case 8:
				case 64:
					myGrid1.Columns[10].HeaderText = "RoLä";
					myGrid2.Columns[6].HeaderText = "LAH";
					break;
				case 128:
					// Codes 128 and 256 leave every grid header blank.
					myGrid1.Columns[10].HeaderText = "";
					break;
				case 256:
					myGrid1.Columns[10].HeaderText = "";
					break;
			}
		}

		private void btLose_Click(object sender, EventArgs e)
		{
			// A value of "f" blocks the change, and focus goes back to the central field.
			if (Field("Klammer_Kategorie").GetNoSpacesValue() == "f")
			{
				Globals.theApp.ShowMessageOk("Loswechsel ist bei KlSt - Folgestücken nicht gestattet!!!");
				CentralField.Focus();
				return;
			}
			Hilf = 1;
			// The filter is built from the current file, for example ID_File 7 gives "ID_FILE =
			// 7"; Eof right after the reset means no lots exist for that file.
			Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File.ToString());
			if (Globals.theApp.dsLos.Eof)
			{
				// Only "Ja" opens formLos, with Hilf 2 set on both lot forms; "Nein" or "Abbruch"
				// returns focus to the central field.
				if (Globals.theApp.ShowMessage3Buttons("Es wurden noch keine Lose definiert! Wollen Sie diese jetzt eingeben?", "Ja", "Nein", "Abbruch", 1) == System.Windows.Forms.DialogResult.Yes)
				{
					Globals.theApp.formSelLos.Hilf = 2;
					Globals.theApp.formLos.Hilf = 2;
					Globals.theApp.SwitchToForm(Globals.theApp.formLos);
				}
				else
				{
					CentralField.Focus();
				}
			}
			else
			{
				Globals.theApp.formSelLos.Hilf = 2;
				Globals.theApp.SwitchToForm(Globals.theApp.formSelLos);
			}
		}

		private void btSetHa_Click(object sender, EventArgs e)
		{
			Globals.theApp.formSetHa.Hilf = 2;
			Globals.theApp.SwitchToForm(Globals.theApp.formSetHa);
		}

		private void btBack_Click(object sender, EventArgs e)
		{
			SetKeyboard(Keyboards.keyb_holz);
		}

		private void btEtc_Click(object sender, EventArgs e)
		{
			SetKeyboard(Keyboards.keyb_holzetc);
		}

		/// <summary>
		/// Sets all eight plausibility flags to the same value in one call.
		/// </summary>
		private void SetPlausis(bool bSet)
		{
			bPlausi1 = bSet;
			bPlausi2 = bSet;
			bPlausi3 = bSet;
			bPlausi4 = bSet;
			bPlausi5 = bSet;
			bPlausi6 = bSet;
			bPlausi7 = bSet;
			bPlausi8 = bSet;
		}
	}
}
