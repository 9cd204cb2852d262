/*
 * Implements the record logic of a data-entry form for stich records stored in `Dataset`. `Calc`
 * runs after a field edit and updates derived values: lookup codes, mutually exclusive quality
 * shares, share sums and preset loading. The navigation methods save through `Abspeichern` before
 * moving the `Dataset` cursor. After a move they either read the reached record or prepare a blank
 * one with a fresh number. `SetPrevString` fills three grids with the current and preceding
 * records by stepping the cursor back and forward again. Button handlers switch to related forms,
 * and `Hilf` selects the defaults and share rules used throughout.
 */
using System;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
	public partial class FormStich : FormDb
	{
		/// <summary>
		/// Every branch is keyed on `lastfield`, the name of the edited field, so one call updates
		/// only what depends on that field. Plausis are switched off and `StiCalculated` is reset
		/// to 0 on every call.
		/// </summary>
		public override void Calc(string lastfield)
		{
			SetPlausis(false);
			Field("StiCalculated").lVal = 0;
			if (lastfield == "Holzart")
			{
				// `text_holzart` and `holzart_code` are parallel arrays: the code is taken at the
				// index where the formatted text is found. An empty or unknown text leaves
				// `holzart_code` unchanged.
				if ((!Field("Holzart").IsEmpty) && (Array.IndexOf(Globals.text_holzart, Field("Holzart").GetFormatedValue()) != -1))
					Field("holzart_code").lVal = Globals.holzart_code[Array.IndexOf(Globals.text_holzart, Field("Holzart").GetFormatedValue())];
			}
			if (lastfield == "Sorte")
			{
				SetKeybTexts();
			}
			if (lastfield == "Staerkeklasse")
			{
				// The text only has to exist in `text_stkl`. The code itself comes from
				// `GetStklCode` and also depends on the sort type of the current `Sorte`.
				if ((!Field("Staerkeklasse").IsEmpty) && (Array.IndexOf(Globals.text_stkl, Field("Staerkeklasse").GetFormatedValue()) != -1))
					Field("stkl_code").lVal = Globals.theApp.GetStklCode(Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()), Field("Staerkeklasse").GetFormatedValue());
			}
			if (lastfield == "Verwendungssorte")
			{
				// `long_vs` and `vso_code` are used as parallel arrays, as for `Holzart`.
				if ((!Field("Verwendungssorte").IsEmpty) && (Array.IndexOf(Globals.long_vs, Field("Verwendungssorte").GetFormatedValue()) != -1))
					Field("vso_code").lVal = Globals.vso_code[Array.IndexOf(Globals.long_vs, Field("Verwendungssorte").GetFormatedValue())];
			}
			
			//Sortimentsspezifische Prozentschätzung
			if (Hilf == 1)
			{
				if (lastfield == "Verwendungssorte") SetGueteO();
				// With `Hilf` 1, shares N, F and K exclude share 5. A nonzero N, F or K clears 5,
				// and a nonzero 5 clears all three. Null or 0 triggers nothing.
				if ((lastfield == "Anteil_Guete_N") && (Field("Anteil_Guete_N").lVal != null) && (Field("Anteil_Guete_N").lVal != 0))
					((TextBoxMasked) tbAnteil_Guete_5).SetValue(0);
				if ((lastfield == "Anteil_Guete_F") && (Field("Anteil_Guete_F").lVal != null) && (Field("Anteil_Guete_F").lVal != 0))
					((TextBoxMasked) tbAnteil_Guete_5).SetValue(0);
				if ((lastfield == "Anteil_Guete_K") && (Field("Anteil_Guete_K").lVal != null) && (Field("Anteil_Guete_K").lVal != 0))
					((TextBoxMasked) tbAnteil_Guete_5).SetValue(0);
				if ((lastfield == "Anteil_Guete_5") && (Field("Anteil_Guete_5").lVal != null) && (Field("Anteil_Guete_5").lVal != 0))
				{
					((TextBoxMasked) tbAnteil_Guete_N).SetValue(0);
					((TextBoxMasked) tbAnteil_Guete_F).SetValue(0);
					((TextBoxMasked) tbAnteil_Guete_K).SetValue(0);
				}
			}
			if (Hilf == 4)
			{
				if (lastfield == "Verwendungssorte") SetGueteO();
				// With `Hilf` 4 the exclusion also covers share O, and only for these
				// `Sorte`/`Verwendungssorte` pairs. The comparisons include the trailing spaces of
				// the formatted values, so "S" without its space would not match.
				if (((Field("Sorte").GetFormatedValue()=="S ")||(Field("Sorte").GetFormatedValue()=="IS"))&&(
					(Field("Verwendungssorte").GetFormatedValue()=="BH  ")||(Field("Verwendungssorte").GetFormatedValue()=="BA  ")))
				{
					// Here a nonzero N, F, K or O share also empties `Verwendungssorte`, besides
					// clearing share 5.
					if ((lastfield == "Anteil_Guete_N") && (Field("Anteil_Guete_N").lVal != null) && (Field("Anteil_Guete_N").lVal != 0))
					{
						((TextBoxMasked) tbAnteil_Guete_5).SetValue(0);
						((TextBoxMasked)tbVerwendungssorte).SetValue("");
					}
					if ((lastfield == "Anteil_Guete_F") && (Field("Anteil_Guete_F").lVal != null) && (Field("Anteil_Guete_F").lVal != 0))
					{
						((TextBoxMasked) tbAnteil_Guete_5).SetValue(0);
						((TextBoxMasked)tbVerwendungssorte).SetValue("");
					}
					if ((lastfield == "Anteil_Guete_K") && (Field("Anteil_Guete_K").lVal != null) && (Field("Anteil_Guete_K").lVal != 0))
					{
						((TextBoxMasked) tbAnteil_Guete_5).SetValue(0);
						((TextBoxMasked)tbVerwendungssorte).SetValue("");
					}
					if ((lastfield == "Anteil_Guete_O") && (Field("Anteil_Guete_O").lVal != null) && (Field("Anteil_Guete_O").lVal != 0))
					{
						((TextBoxMasked) tbAnteil_Guete_5).SetValue(0);
						((TextBoxMasked)tbVerwendungssorte).SetValue("");
					}
					if ((lastfield == "Anteil_Guete_5") && (Field("Anteil_Guete_5").lVal != null) && (Field("Anteil_Guete_5").lVal != 0))
					{
						((TextBoxMasked) tbAnteil_Guete_N).SetValue(0);
						((TextBoxMasked) tbAnteil_Guete_F).SetValue(0);
						((TextBoxMasked) tbAnteil_Guete_K).SetValue(0);
						((TextBoxMasked) tbAnteil_Guete_O).SetValue(0);
					}
				}
			}
			//Summe der Anteile bestimmen
			if ((lastfield == "Anteil_Guete_N") || (lastfield == "Anteil_Guete_F") || (lastfield == "Anteil_Guete_K") || (lastfield == "Anteil_Guete_O") || (lastfield == "Anteil_Guete_5"))
			{
				// The sum restarts at 0 and adds only non-null shares, so empty fields count as 0.
				// For example, N=40, F=null, K=60, O=null and 5=null gives 100.
				Field("Summe_Anteil_Gueten").lVal = 0;
				if (Field("Anteil_Guete_N").lVal != null)		
					Field("Summe_Anteil_Gueten").lVal += Field("Anteil_Guete_N").lVal;
				if (Field("Anteil_Guete_F").lVal != null)		
					Field("Summe_Anteil_Gueten").lVal += Field("Anteil_Guete_F").lVal;
				if (Field("Anteil_Guete_K").lVal != null)		
					Field("Summe_Anteil_Gueten").lVal += Field("Anteil_Guete_K").lVal;
				if (Field("Anteil_Guete_O").lVal != null)		
					Field("Summe_Anteil_Gueten").lVal += Field("Anteil_Guete_O").lVal;
				if (Field("Anteil_Guete_5").lVal != null)		
					Field("Summe_Anteil_Gueten").lVal += Field("Anteil_Guete_5").lVal;
				// After the keyboard texts are rebuilt, a `Verwendungssorte` no longer found in
				// `Globals.long_vs_keyb` is emptied along with its `vso_code`.
				SetKeybTexts();
				if (Field("Verwendungssorte").strVal != null)
				{
					if (Array.IndexOf(Globals.long_vs_keyb, Field("Verwendungssorte").GetFormatedValue()) == -1)
					{
						((TextBoxMasked)tbVerwendungssorte).SetValue((string)null);
						Field("vso_code").lVal = null;
					}
				}
			}
			if ((lastfield == "Anteil_Lage_B") || (lastfield == "Anteil_Lage_K") || (lastfield == "Anteil_Lage_W"))
			{
				// Same summing rule as for the quality shares, over the three `Lage` shares.
				Field("Summe_Anteil_Lagen").lVal = 0;
				if (Field("Anteil_Lage_B").lVal != null)		
					Field("Summe_Anteil_Lagen").lVal += Field("Anteil_Lage_B").lVal;
				if (Field("Anteil_Lage_K").lVal != null)		
					Field("Summe_Anteil_Lagen").lVal += Field("Anteil_Lage_K").lVal;
				if (Field("Anteil_Lage_W").lVal != null)		
					Field("Summe_Anteil_Lagen").lVal += Field("Anteil_Lage_W").lVal;
			}
			//Vorbelegungsdaten laden
			if (lastfield == "Vorbel")
			{
				// Positions `dsStiVorbel` on the record whose zero-based position is the value in
				// `tbVorbel`: MoveFirst, then one MoveNext per count. A value of 2 reaches the
				// third record.
				Globals.theApp.dsStiVorbel.MoveFirst();
				for (int i = 0; i < tbVorbel.DbField.lVal; i++)
				{
					Globals.theApp.dsStiVorbel.MoveNext();
				}
				for (int i = 0; i < Globals.theApp.formStiVorbel.strFelder.Length; i++)
				{
					// Only non-empty preset values are copied, and only into String or Int fields.
					// Each copied field goes through `Calc`, so its derived codes and sums update
					// as if it had been typed.
					if (!Globals.theApp.dsStiVorbel.Load(Globals.theApp.formStiVorbel.strFelder[i]).IsEmpty)
					{
						if (Field(Globals.theApp.formStiVorbel.strFelder[i]).Type == ValidationType.String)
							Field(Globals.theApp.formStiVorbel.strFelder[i]).strVal = Globals.theApp.dsStiVorbel.Load(Globals.theApp.formStiVorbel.strFelder[i]).strVal;
						if (Field(Globals.theApp.formStiVorbel.strFelder[i]).Type == ValidationType.Int)
							Field(Globals.theApp.formStiVorbel.strFelder[i]).lVal = Globals.theApp.dsStiVorbel.Load(Globals.theApp.formStiVorbel.strFelder[i]).lVal;
						Calc(Globals.theApp.formStiVorbel.strFelder[i]);
						// A copied `WO_Index` also needs the `Waldort` text redisplayed.
						if (Globals.theApp.formStiVorbel.strFelder[i] == "WO_Index") SetWaldort();
					}
				}
				// The form is focused before the last focused control, so that control gets the
				// focus back after loading.
				FillEdit();
				if (LastFocused != null)
				{
					Focus();
					LastFocused.Focus();
				}
			}
		}

		/// <summary>
		/// Prepares a blank record. `ID_FILE` is -1 in `Volumenermittlung` mode, otherwise the
		/// current file. `Sti_Type` and the default `Sorte` come from `Hilf`.
		/// </summary>
		private void SetFields()
		{
			ClearFields();
			if (Globals.bVolumenermittlung) Field("ID_FILE").lVal = -1;
			else Field("ID_FILE").lVal = Globals.ID_File;
			Field("Sti_Type").lVal = Hilf;
			if (Hilf == 1) ((TextBoxMasked)tbSorte).SetValue("IL");
			if (Hilf == 2) ((TextBoxMasked)tbSorte).SetValue("L");
			if (Hilf == 3)	((TextBoxMasked)tbSorte).SetValue("L");

			((TextBoxMasked)tbFarbe).SetValue("-  ");
			((TextBoxMasked)tbEntrindungszustand).SetValue("U ");
			((TextBoxMasked)tbEntrindungszustand).SetValue((string)null);
			SetKeybTexts();
			SetWaldort();
			SetGueteO();
			if (Dataset.RecordCount > 0)
			{
				Cursor.Current = Cursors.Default;
			}
			// In `Volumenermittlung` mode the number is always 1.
			if (Globals.bVolumenermittlung) ((TextBoxMasked) tbSti_Nummer).SetValue(1);
			else
			{
				//bei Start des Datenerfassungssystems zu vergebende Nummer ermitteln.
				int ind = Dataset.Index;
				// Widens the filter to every type of the current file so the new number is unique
				// across types. The type-specific filter and the saved cursor index are restored
				// afterwards.
				Dataset.Reset("ID_FILE = " + Globals.ID_File.ToString());
				int nr = 0;
				while (!Dataset.Eof)
				{
					if ((int)Dataset.Load("Sti_Nummer").lVal > nr) nr = (int)Dataset.Load("Sti_Nummer").lVal;
					Dataset.MoveNext();
				}
				Dataset.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString());
				Dataset.Index = ind;
				// The next number is the maximum found plus one, for example 7 gives 8. If the
				// maximum is 99 or more, no number is set here.
				if (nr < 99) ((TextBoxMasked) tbSti_Nummer).SetValue(nr + 1);
			}
		}
		
		private void SetKeybTexts()
		{
			// The sort type derived from the formatted `Sorte` is what `SetVsKeyb` receives.
			long sorte = Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue());
			Globals.theApp.SetVsKeyb(sorte, "   ");
		}

		/// <summary>
		/// Runs after the base read so the keyboard texts, `Waldort` text and `GueteO` match the
		/// loaded record.
		/// </summary>
		public override void Read()
		{
			base.Read();
			SetKeybTexts();
			SetWaldort();
			SetGueteO();
		}

		/// <summary>
		/// Scans the current file's `Waldort` records for one whose `Waldortnummer` equals
		/// `WO_Index`. On a match it shows `Distrikt`, `Abteilung`, `Unterabteilung` and `Bestand`
		/// joined with "-".
		/// </summary>
		public void SetWaldort()
		{
			Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
			while (!Globals.theApp.dsWaldort.Eof)
			{
				if (Field("WO_Index").lVal == Globals.theApp.dsWaldort.Load("Waldortnummer").lVal)
				{
					((TextBoxMasked) tbWaldort).SetValue(Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue()+"-"+
							Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue()+"-"+
							Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue()+"-"+
							Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue());
					// Breaking keeps the cursor off Eof, which is how the check after the loop
					// tells a match from no match.
					break;
				}
				Globals.theApp.dsWaldort.MoveNext();
			}
			// Reaching Eof means no record matched, including a null `WO_Index` or an empty list.
			if (Globals.theApp.dsWaldort.Eof) 
			{
				((TextBoxMasked) tbWaldort).SetValue("kein Waldort");
			}
			Keyboards.keyb_stich.Refresh(5, this);
		}

		/// <summary>
		/// Moves forward only after a successful save. The record being left is put into the grids
		/// first, so it appears as the previous entry.
		/// </summary>
		public override void MoveNext()
		{
			Focus();
			if (!Dataset.Eof)
			{
				if (!Globals.theApp.Abspeichern(this)) return;
				SetPrevString();
				Dataset.MoveNext();
				// Stepping past the last record starts a new blank record instead of reading.
				if (Dataset.Eof)
				{
					SetFields();
				}
				else
				{
					Read();
				}
			}
			tbPolterNr.Focus();
		}

		/// <summary>
		/// After a successful save the cursor steps back once to the target. If that is not the
		/// first record, it steps back once more so the grids show the records before the target,
		/// then returns before `Read`.
		/// </summary>
		public override void MovePrev()
		{
			Focus();
			if (!Dataset.Bof)
			{
				if (!Globals.theApp.Abspeichern(this)) return;
				ClearPrev();
				Dataset.MovePrev();
				if (!Dataset.Bof)
				{
					Dataset.MovePrev();
					SetPrevString();
					Dataset.MoveNext();
				}
				Read();
			}
			tbPolterNr.Focus();
		}

		/// <summary>
		/// The array lengths 10, 13 and 12 match the column counts produced by the three
		/// `MakePrevString` methods.
		/// </summary>
		public void ClearPrev()
		{
			myGrid1.Rows[0].StringData = new string[10];
			myGrid1.Rows[1].StringData = new string[10];
			myGrid1.Refresh();
			myGrid2.Rows[0].StringData = new string[13];
			myGrid2.Rows[1].StringData = new string[13];
			myGrid2.Refresh();
			myGrid3.Rows[0].StringData = new string[12];
			myGrid3.Refresh();
		}

		/// <summary>
		/// Builds the first grid's columns from the record under the `Dataset` cursor. The second
		/// and third methods do the same with other fields.
		/// </summary>
		private string[] MakePrevString1()
		{
			string[] strRet = new string[10];
			strRet[0] = Dataset.Load("Sti_Nummer").GetNoSpacesValue();
			strRet[1] = Dataset.Load("Polter_Nr").GetNoSpacesValue();
			strRet[2] = Dataset.Load("Holzart").GetNoSpacesValue();
			strRet[3] = Dataset.Load("Sorte").GetNoSpacesValue();
			strRet[4] = Dataset.Load("Verwendungssorte").GetNoSpacesValue();
			strRet[5] = Dataset.Load("Losnummer_Holz").GetNoSpacesValue();
			strRet[6] = Dataset.Load("Wer").GetNoSpacesValue();
			strRet[7] = Dataset.Load("Wie").GetNoSpacesValue();
			strRet[8] = Dataset.Load("Ges_Stueckzahl").GetNoSpacesValue();
			strRet[9] = Dataset.Load("Mittendurchmesser").GetNoSpacesValue();
			return strRet;
		}
		private string[] MakePrevString2()
		{
			string[] strRet = new string[13];
			strRet[0] = Dataset.Load("Sti_Nummer").GetNoSpacesValue();
			strRet[1] = Dataset.Load("Polter_Nr").GetNoSpacesValue();
			strRet[2] = Dataset.Load("Holzart_1").GetNoSpacesValue();
			strRet[3] = Dataset.Load("Anteil_Holzart_1").GetNoSpacesValue();
			strRet[4] = Dataset.Load("Holzart_2").GetNoSpacesValue();
			strRet[5] = Dataset.Load("Anteil_Holzart_2").GetNoSpacesValue();
			strRet[6] = Dataset.Load("Holzart_3").GetNoSpacesValue();
			strRet[7] = Dataset.Load("Anteil_Holzart_3").GetNoSpacesValue();
			strRet[8] = Dataset.Load("Sorte").GetNoSpacesValue();
			strRet[9] = Dataset.Load("Verwendungssorte").GetNoSpacesValue();
			strRet[10] = Dataset.Load("Losnummer_Holz").GetNoSpacesValue();
			strRet[11] = Dataset.Load("Wer").GetNoSpacesValue();
			strRet[12] = Dataset.Load("Wie").GetNoSpacesValue();
			return strRet;
		}
		private string[] MakePrevString3()
		{
			string[] strRet = new string[12];
			strRet[0] = Dataset.Load("Anteil_Guete_N").GetNoSpacesValue();
			strRet[1] = Dataset.Load("Anteil_Guete_F").GetNoSpacesValue();
			strRet[2] = Dataset.Load("Anteil_Guete_K").GetNoSpacesValue();
			strRet[3] = Dataset.Load("Anteil_Guete_O").GetNoSpacesValue();
			strRet[4] = Dataset.Load("Anteil_Guete_5").GetNoSpacesValue();
			strRet[5] = Dataset.Load("Bestelllaenge").GetNoSpacesValue();
			strRet[6] = Dataset.Load("Farbe").GetNoSpacesValue();
			strRet[7] = Dataset.Load("Abstand").GetNoSpacesValue();
			// Both damage codes share one column, separated by "/".
			strRet[8] = Dataset.Load("Holzschaden_Code1").GetNoSpacesValue()+"/"+Dataset.Load("Holzschaden_Code2").GetNoSpacesValue();
			strRet[9] = Dataset.Load("BHD_Gruppe").GetNoSpacesValue();
			strRet[10] = Dataset.Load("MBT_Befahrbarkeit").GetNoSpacesValue();
			strRet[11] = Dataset.Load("Laengenaushaltung").GetNoSpacesValue();
			return strRet;
		}

		/// <summary>
		/// Row 1 of the first two grids shows the current record and row 0 the one before it. The
		/// third grid shows only the current record.
		/// </summary>
		public void SetPrevString()
		{
			myGrid1.Rows[1].StringData = MakePrevString1();
			myGrid2.Rows[1].StringData = MakePrevString2();
			myGrid3.Rows[0].StringData = MakePrevString3();
			// At Bof there is no earlier record, so row 0 is blanked instead of read.
			if (Dataset.Bof)
			{
				myGrid1.Rows[0].StringData = new string[10];
				myGrid2.Rows[0].StringData = new string[13];
			}
			else
			{
				// The cursor steps back to read the earlier record and is restored by the
				// following MoveNext.
				Dataset.MovePrev();
				myGrid1.Rows[0].StringData = MakePrevString1();
				myGrid2.Rows[0].StringData = MakePrevString2();
				Dataset.MoveNext();
			}

			myGrid1.Refresh();
			myGrid2.Refresh();
			myGrid3.Refresh();
		}

		/// <summary>
		/// With no `Waldort` records for the file, a Yes opens the entry form with `Hilf` 3 on both
		/// forms. No and Abbruch only refocus. Otherwise the selection form opens.
		/// </summary>
		private void btWaldort_Click(object sender, EventArgs e)
		{
			Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
			if (Globals.theApp.dsWaldort.Eof)
			{
				if (Globals.theApp.ShowMessage3Buttons("Es wurden noch keine Waldorte definiert! Wollen Sie diese jetzt eingeben?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes) 
				{
					Globals.theApp.formSelWaldort.Hilf = 3;
					Globals.theApp.formWaldort.Hilf = 3;
					Globals.theApp.SwitchToForm(Globals.theApp.formWaldort);
				}
				else 					//abbrechen
					tbPolterNr.Focus();
			} 
			else
			{
				Globals.theApp.formSelWaldort.Hilf = 3;
				Globals.theApp.SwitchToForm(Globals.theApp.formSelWaldort);
			}
		}

		/// <summary>
		/// Same flow as the `Waldort` button, for `Los` records and forms.
		/// </summary>
		private void btLose_Click(object sender, EventArgs e)
		{
			Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File.ToString());
			if (Globals.theApp.dsLos.Eof)
			{
				if (Globals.theApp.ShowMessage3Buttons("Es wurden noch keine Lose definiert! Wollen Sie diese jetzt eingeben?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes) 
				{
					Globals.theApp.formSelLos.Hilf = 3;
					Globals.theApp.formLos.Hilf = 3;
					Globals.theApp.SwitchToForm(Globals.theApp.formLos);
				}
				else 					//abbrechen
					tbPolterNr.Focus();
			} 
			else
			{
				Globals.theApp.formSelLos.Hilf = 3;
				Globals.theApp.SwitchToForm(Globals.theApp.formSelLos);
			}
		}

		private void btHolzdaten_Click(object sender, EventArgs e)
		{
			if (Globals.bVolumenermittlung) return;
			// A header whose first ten characters of `Hab_Name` read "MODELL-HAB" blocks the
			// switch before anything is saved.
			if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0,10) == "MODELL-HAB")
			{
				theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
				return;
			}
			if (!Globals.theApp.Abspeichern(this)) return;
			// Opens `formHolz` in non-summary mode, only after a successful save.
			Globals.theApp.formHolz.bSummarisch = false;
			Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
		}

		/// <summary>
		/// Copies an existing record into a new one. At Eof the last record is used, otherwise the
		/// current one, and only after a successful save and a Yes.
		/// </summary>
		private void btWo_Click(object sender, EventArgs e)
		{
			if (Globals.bVolumenermittlung) return;								//nicht im Modus Volumenermittlung
			if (Dataset.RecordCount > 0)										//gibt es überhaupt Sätze
			{
				if (Globals.theApp.Abspeichern(this))
				{
					if (Globals.theApp.ShowMessageYesNo(Dataset.Eof?"Letzten Kopfsatz kopieren?":"Aktuell markierten Kopfsatz kopieren?", "Ja", "Nein") == DialogResult.Yes)
					{			//Hollerithsatz kopieren
						if (Dataset.Eof) Dataset.MovePrev();
						// `Read` loads the source into the fields. MoveLast, `SetPrevString` and
						// MoveNext then leave the cursor one past the last record, so the copied
						// values form a new record.
						Read();
						Dataset.MoveLast();
						SetPrevString();
						Dataset.MoveNext();
						// Identifying and counting values are not copied. The number, `Polter`
						// number, quality shares, check number, counters and name are reset.
						tbSti_Nummer.SetValue((long?)null);
						tbPolterNr.SetValue((long?)null);
						tbAnteil_Guete_5.SetValue((long?)null);
						tbAnteil_Guete_F.SetValue((long?)null);
						tbAnteil_Guete_K.SetValue((long?)null);
						tbAnteil_Guete_N.SetValue((long?)null);
						tbAnteil_Guete_O.SetValue((long?)null);
						Field("StiNr_check").lVal = null;
						Field("StiCalculated").lVal = 0;
						tbGes_Stueckzahl.SetValue(0);
						tbMittendurchmesser.SetValue(0);
						tbSti_Name.SetValue((string)null);
						// With every quality share null, this recomputes their sum to 0.
						Calc("Anteil_Guete_5");
						bChanged = true;	//um "WE_Nr vergeben" vergeben zu können
						//bei Start des Datenerfassungssystems zu vergebende Nummer ermitteln.
						int ind = Dataset.Index;
						// Same numbering as in `SetFields`: highest number across the file plus
						// one, set only below 99.
						Dataset.Reset("ID_FILE = " + Globals.ID_File.ToString());
						int nr = 0;
						while (!Dataset.Eof)
						{
							if ((int)Dataset.Load("Sti_Nummer").lVal > nr) nr = (int)Dataset.Load("Sti_Nummer").lVal;
							Dataset.MoveNext();
						}
						Dataset.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString());
						Dataset.Index = ind;
						if (nr < 99) ((TextBoxMasked) tbSti_Nummer).SetValue(nr + 1);
					}
				}
			}
		}

		private void btVorbel_Click(object sender, EventArgs e)
		{
			if (Globals.bVolumenermittlung) return;
			// Switches the input keyboard to `keyb_stich2`. The button does nothing in
			// `Volumenermittlung` mode.
			SetKeyboard(Keyboards.keyb_stich2);
		}
	}
}
