/*
 * Holds two button handlers of the sample form. Delete removes the current sample together with
 * its entry, result and stem rows. It then recomputes the pile and reloads the filtered dataset at
 * the old position. Capture saves first and only then moves on to entry checking.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    public partial class FormStich : Sense.FormDb
    {
		private void btLoeschen_Click(object sender, System.EventArgs e)
		{
			if(Globals.bVolumenermittlung)
				return;

			if(base.Dataset.Eof)
				this.theApp.PlayHard();
			else
			{
				if(Globals.theApp.ShowMessage3Buttons("Alle zugehörigen Element-, Ergebnis- und Polterdatensätze werden ebenfalls gelöscht! Stichprobe Nr. "+base.Field("Sti_Nummer").lVal.ToString()+"  löschen?","Ja","Nein","Abbruch",1) == DialogResult.Yes)
				{
					// Pile and lot numbers are read before anything is deleted, because the pile
					// update below still needs them once the record is gone.
					long lPolter = Globals.theApp.ConvertToLong(base.Dataset.Load("Polter_Nr").lVal);
					long lLosnummer = Globals.theApp.ConvertToLong(base.Dataset.Load("Losnummer_Holz").lVal);

					Globals.theApp.dsStiEingabe.ClearTable("ID_FILE = "+Globals.ID_File.ToString()+" AND Sti_Type = "+Hilf.ToString()+" AND Sti_Nummer = "+base.Field("Sti_Nummer").lVal.ToString());
					Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = "+Globals.ID_File.ToString()+" AND Sti_Type = "+Hilf.ToString()+" AND Sti_Nummer = "+base.Field("Sti_Nummer").lVal.ToString());
					Globals.theApp.formHolz.DeleteStamm(base.Dataset);//Stämme löschen

					//beim Löschen der Stammstichprobe die Polterdaten trotzdem korrigieren
					Globals.theApp.PolterAktualisieren (lPolter, lLosnummer, 0, 0, false, true, false);

					if(!base.Dataset.Eof)
					{
						Read();
					}
					else
						SetFields();

					// The index is kept because Reset reloads the filtered rows; restoring it
					// leaves the cursor near the deleted sample.
					int iHilf = base.Dataset.Index;

					CheckAllStiNr();
					base.Dataset.Reset("ID_FILE = "+Globals.ID_File.ToString()+" AND Sti_Type = "+Hilf.ToString());
					base.Dataset.Index = iHilf;
				}
				
				this.tbPolterNr.Focus();
			}
		}


		private void btErfassung_Click(object sender, System.EventArgs e)
		{
			if (Globals.theApp.Abspeichern(this)) {
				if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().StartsWith("MODELL-HAB", StringComparison.Ordinal)) {
					theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
					return;
				}
				// With no current record the switch is refused.
				if (base.Dataset.Eof) {
					Globals.theApp.ShowMessageOk("Kopfsatz wurde noch nicht gespeichert!!! -> daher kein Wechsel möglich!");
					return;
				}
				Globals.theApp.CheckStiEingabe();
			}
		}
	}
}
