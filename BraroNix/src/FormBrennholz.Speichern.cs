/*
 * Saves, browses and sets up the firewood entries of the current file, and keeps their pile
 * numbers, the lot rows in dsLos and the pile records in step. Enter calls Speichern, which checks
 * that every entry of one pile has the same sort and works out the entry's lot number, either
 * copying it from the pile or taking the next free one in the 800–899 range. After a good save it
 * adds, deletes or renames the lot row, then either opens pile entry through Poltererfassung or
 * moves to the next entry. InitDialog acts on which form was open before. Browsing keeps the grids
 * showing the two entries before the current one. The flags bChanged, bPolterEnde and
 * bPolterAbbruch, and the cursor positions of Dataset and dsPolterKopf, are shared across these
 * calls.
 */
using System;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using Sense;

namespace BraroNix
{
	public partial class FormBrennholz : FormDb
    {
        #region BrennholzPoltererfassung
        /// <summary>
        ///  Polterformular anzeigen
        /// </summary>
        private void Poltererfassung() 
        {
            // Looks through the pile headers for the one whose internal ID matches the current
            // file header's; the loop stops on the match, so Eof afterwards means none was found.
            Globals.theApp.dsPolterKopf.MoveFirst();
            while (!Globals.theApp.dsPolterKopf.Eof)
            {
                if (Globals.theApp.dsPolterKopf.Load("Interne_ID").GetFormatedValue() == Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue())
                {
                    break;
                }
                Globals.theApp.dsPolterKopf.MoveNext();
            }
            // No pile header exists yet, so the user is sent to the header form first.
            if (Globals.theApp.dsPolterKopf.Eof)
            {
                // bPolterEnde is set only when Speichern has just saved a new entry, so only then
                // can the user choose to cancel.
                if (bPolterEnde)
                {
                    if (Globals.theApp.ShowMessageYesNo("Zugehöriger Poltererfassungsfall existiert noch nicht, bitte diesen zuerst speichern!", "OK", "Abbruch") == DialogResult.No)
                    {
                        // Cancelling sets bPolterAbbruch and makes formPolterKopf look like the
                        // previous form. InitDialog then takes its pile branch, deletes the
                        // current entry and marks the form changed.
                        bPolterAbbruch = true;
                        Globals.theApp.oldForm = Globals.theApp.formPolterKopf;
                        InitDialog();
                        return;
                    }
                }
                else
                    Globals.theApp.ShowMessageOk("Zugehöriger Poltererfassungsfall existiert noch nicht, bitte diesen zuerst speichern!");

                // Both branches put the same value 3 into iPoltererfassung before switching forms.
                // Hilf = -2 is set only for the header form.
                Globals.iPoltererfassung = 3;
				Globals.theApp.formPolterKopf.Hilf = -2;
				Globals.theApp.SwitchToForm( Globals.theApp.formPolterKopf );
                
            }
            else
            {
                // A header was found, so its identity is passed on and the pile row form opens
                // directly.
                Globals.ID_Polter = Globals.theApp.dsPolterKopf.Identity;
                Globals.iPoltererfassung = 3;
                Globals.theApp.SwitchToForm(Globals.theApp.formPolterSatz);
            }
        }
        #endregion BrennholzPoltererfassung

        #region speichern, initDialog, ende
        /// <summary>
        /// bPolter is true when the user asks for pile entry explicitly and false from the Enter
        /// key. Several early returns leave the entry unsaved: an unchanged entry, or a sort that
        /// clashes within its pile.
        /// </summary>
        private void Speichern(bool bPolter)
        {
            Focus();
            // For changed entries the file's check state is cleared. The full checks below then
            // run, and so do unchanged entries while the cursor is on the new blank row at Eof.
            if (bChanged) // changed
            {
                Globals.theApp.formSelFile.ClearFallpruefung();
            }
            else // nicht changed
            {
                // An unchanged stored entry needs no lot handling. It either goes straight to pile
                // entry, or is saved and the form jumps to the blank row after the last entry.
                if (!Dataset.Eof)
                {
                    if (bPolter)
                    {
                        bPolterEnde = false;
                        Poltererfassung();
                        return;
                    }
                    if (SaveDs()) Ende();
                    return;
                }
            }

            // lnew is the pile number in the edit buffer. lold stays 0 for a new entry; otherwise
            // it is the lot number as stored before the edit.
            long lold = 0;
            long lnew = Globals.theApp.ConvertToLong(Field("Polter_Nr").lVal);
            Boolean bold = false;
            Boolean bnew = false;

            if (!Dataset.Eof)
            {
                lold = Globals.theApp.ConvertToLong(Dataset.Load("Losnummer_Holz").lVal);
            }
            // The cursor position is saved because the scan below walks the whole Dataset. Every
            // exit from the scan puts the position back, and the save and the lot handling depend
            // on it.
            int iIndex = Dataset.Index;
            Dataset.MoveFirst();
            while (!Dataset.Eof)
            {
                if (iIndex != Dataset.Index)
                {
                    // Any other entry with the same pile number supplies the lot number, so all
                    // entries of one pile share one lot, and bold records that the entry joins an
                    // existing pile.
                    if(lnew == Globals.theApp.ConvertToLong(Dataset.Load("Polter_Nr").lVal))
                    {
                        Field("Losnummer_Holz").lVal = Globals.theApp.ConvertToLong(Dataset.Load("Losnummer_Holz").lVal);
                        bold = true;
                    }
                    // bnew records whether some other entry still uses this entry's old lot
                    // number. Example: old lot 801, and a second entry also has lot 801, so bnew
                    // is true.
                    if (lold == Globals.theApp.ConvertToLong(Dataset.Load("Losnummer_Holz").lVal)) bnew = true;

                    // Within one pile the sort must match. On a clash the cursor is put back and
                    // nothing is saved.
                    if(Field("Polter_Nr").lVal == Dataset.Load("Polter_Nr").lVal)
                    {
                        if (Field("Sorte").GetFormatedValue() != Dataset.Load("Sorte").GetFormatedValue())
                        {
                            Dataset.Index = iIndex;
                            Globals.theApp.ShowMessageOk("Sorte/Los muss in einem Polter gleich sein!");
                            tbSorte.Focus();
                            return;
                        }
                    }
                }
                Dataset.MoveNext();
            }
            Dataset.Index = iIndex;

            // Lot decision. For a new entry that joins no pile, a lot is inserted. An existing
            // entry that joins a pile while its old lot is used by no one else gets its old lot
            // deleted. An entry that leaves a lot still used by others gets a new lot. In the
            // other cases the lot stays as it is.
            bool bdel = false;
            bool bins = false;
            if (Dataset.Eof) 
            {
                if (!bold)
                {
                    bins = true;
                }
            }
            else
            {
                // Example: the pile number is changed from 5 to 7, and pile 7 has lot 803 while no
                // other entry has lot 801. The entry takes 803 and lot 801 is removed after
                // saving.
                if (bold)
                {
                    if (!bnew)
                    {
                        bdel = true;
                    }
                }
                else
                {
                    if (bnew)
                    {
                        bins = true;
                    }
                }
            }

            
            if(bins == true)
            {
                Globals.theApp.dsLos.MoveFirst();
                // The new lot number is one more than the highest existing lot number from 800 to
                // 899. It starts at 800 when there is none. Example: lots 12, 801, 805 and 950
                // give 806.
                Int32 imax = 799;
                while (!Globals.theApp.dsLos.Eof)
                {
                    Int32 ilos = Globals.ConvertToInt(Globals.theApp.dsLos.Load("Losnummer").lVal);
                    if (ilos >= 800)
                        if (ilos <= 899)
                            if (ilos > imax)
                                imax = ilos;
                    Globals.theApp.dsLos.MoveNext();
                }
                Field("Losnummer_Holz").lVal = imax + 1;
            }

            // bPolterEnde tells Poltererfassung and InitDialog whether the entry being saved is
            // new.
            if (Dataset.Eof)
                bPolterEnde = true;
            else
                bPolterEnde = false;

            // The lot rows change only after the entry itself saved without error.
            if (SaveDs())
            {
                // Los ab- bzw. anhängen
                if (bdel)
                {
                    // Only the first lot row with the old number is deleted.
                    Globals.theApp.dsLos.MoveFirst();
                    while (!Globals.theApp.dsLos.Eof)
                    {
                        if (Globals.theApp.dsLos.Load("Losnummer").lVal == lold)
                        {
                            Globals.theApp.dsLos.DeleteDs();
                            break;
                        }
                        Globals.theApp.dsLos.MoveNext();
                    }
                }
                if (bins)
                {
                    // Moving past the last lot row positions dsLos on a new row, which is then
                    // filled and saved. The lot number, pile name and measurement method are read
                    // back from the saved entry.
                    Globals.theApp.dsLos.MoveLast();
                    Globals.theApp.dsLos.MoveNext();
                    Globals.theApp.dsLos.ClearFields();
                    Globals.theApp.dsLos.Field("ID_FILE").lVal = Globals.ID_File;
                    Globals.theApp.dsLos.Field("Losnummer").lVal = Dataset.Load("Losnummer_Holz").lVal;
                    Globals.theApp.dsLos.Field("Losname").strVal = "Brennholzpolter " + Dataset.Load("Polter_Nr").GetNoSpacesValue();
                    Globals.theApp.dsLos.Field("Ermittlungsart_PM").lVal = Dataset.Load("Ermittlungsart_PM").lVal;
                    Globals.theApp.dsLos.Field("Los_Typ").strVal = "B";
                    // Production measure and sales measure both take the first entry of
                    // long_produktionsmass.
                    Globals.theApp.dsLos.Field("Produktionsmaß").lVal = Globals.long_produktionsmass[0];
                    Globals.theApp.dsLos.Field("Verkaufsmaß").lVal = Globals.long_produktionsmass[0];
                    Globals.theApp.dsLos.SaveDs();
                }
                else if (!bold)
                {
                    // When no lot is added and the record did not join an existing pile, the lot
                    // row for the old number gets the current pile name and measurement method.
                    Globals.theApp.dsLos.MoveFirst();
                    // Here lold is the lot of an existing entry that no other entry shares,
                    // because a new entry, or one whose lot is shared, has already gone through
                    // bins.
                    while (!Globals.theApp.dsLos.Eof)
                    {
                        if (Globals.theApp.dsLos.Load("Losnummer").lVal == lold)
                        {
                            Globals.theApp.dsLos.Read();
                            Globals.theApp.dsLos.Field("Losname").strVal = "Brennholzpolter " + Dataset.Load("Polter_Nr").GetNoSpacesValue();
                            Globals.theApp.dsLos.Field("Ermittlungsart_PM").lVal = Dataset.Load("Ermittlungsart_PM").lVal;
                            Globals.theApp.dsLos.SaveDs();
                            break;
                        }
                        Globals.theApp.dsLos.MoveNext();
                    }
                }

                // Poltererfassung aufrufen, wenn Polternummer nicht gleich
                bool badd = false;
                // dsPolterKopf is still where the last header search left it. Pile rows are
                // checked only if a matching header was found. Otherwise badd stays false and pile
                // entry opens.
                if (!Globals.theApp.dsPolterKopf.Eof)
                {
                    Globals.theApp.dsPolterSatz.MoveFirst();
                    while (!Globals.theApp.dsPolterSatz.Eof)
                    {
                        if (Field("Polter_Nr").lVal == Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal &&
                            Field("Losnummer_Holz").lVal == Globals.theApp.dsPolterSatz.Load("Losnummer").lVal)
                            badd = true;
                        Globals.theApp.dsPolterSatz.MoveNext();
                    }
                }
                // Pile entry opens unless a pile row already has both this pile number and this
                // lot number. When such a row exists, and pile entry was not asked for, the form
                // moves on to the next entry.
                if (!badd || bPolter)
                    Poltererfassung();
                else
                    MoveNext();
            }
        }

        /// <summary>
        /// Enter saves without forcing pile entry.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            Speichern(false);
        }


        /// <summary>
        /// Dalogformular aufrufen
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            Globals.bVolumenermittlung = false;
            // Coming back from page 3 of formSelDsg only resets that page and leaves the entry as
            // it is.
            if (Globals.theApp.oldForm == Globals.theApp.formSelDsg && Globals.theApp.formSelDsg.iPage == 3)
            {
                Globals.theApp.formSelDsg.iPage = 0;
            }
            else
            {
                // Clears the wood, sample input, sample result and sample header tables using the
                // filter ID_FILE = -1.
                Globals.theApp.dsHolz.ClearTable("ID_FILE = -1");
                Globals.theApp.dsStiEingabe.ClearTable("ID_FILE = -1");
                Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = -1");
                Globals.theApp.dsStiKopf.ClearTable("ID_FILE = -1");
                // Coming back from one of the measuring forms: the entry is located again, and a
                // production amount they left behind is entered and recalculated as a change.
                if (Globals.theApp.oldForm == Globals.theApp.formHolz || Globals.theApp.oldForm == Globals.theApp.formStich || Globals.theApp.oldForm == Globals.theApp.formStiEingabe
                        || Globals.theApp.oldForm == Globals.theApp.formSektionEingabe)
                {
                    Globals.theApp.formSelDsg.iPage = 0;
                    // The measuring forms reset dsBrennholz, so the entry is found again by its index.
                    Dataset.Index = iVolumenIndex;
                    if (lProductionsmenge != 0)
                    {
                        tbProduktionsmenge.SetValue((long?)lProductionsmenge);
                        bChanged = true;
                        Calc("Produktionsmenge");
                    }
                }
                else
                {
                    if (Globals.theApp.oldForm == Globals.theApp.formPolterKopf || Globals.theApp.oldForm == Globals.theApp.formPolterSatz)
                    {
                        // After pile entry for an existing entry (bPolterEnde false), the form
                        // only takes focus again. After a new entry, it is fully set up again,
                        // unless the user cancelled.
                        if(!bPolterEnde)
                        {
                            CentralField.Focus();
                            return;
                        }
                        if(bPolterAbbruch)
                        {
                            Dataset.DeleteDs();
                            bChanged = true;
                            CentralField.Focus();
                            return;
                        }
                    }
                    // Full setup: the keyboard texts are set, and lots, wood and sample headers
                    // are loaded for the current file.
                    Keyboard = Keyboards.keyb_brennholz;
                    Keyboards.keyb_stich_so.keys[1].Text1 = "IL";
                    Keyboards.keyb_stich_so.keys[2].Text1 = "IS";
                    Keyboards.keyb_stich_so.keys[3].Text1 = "S ";
                    CentralField.Focus();
                    Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File.ToString());
                    Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString());
                    Globals.theApp.dsStiKopf.Reset("ID_FILE = " + Globals.ID_File.ToString());
                    // All pile headers are loaded, and the pile rows only for the header matching
                    // the current file. The position of dsPolterKopf after this search is what
                    // Speichern later tests.
                    Globals.theApp.dsPolterKopf.Reset(null);
                    while (!Globals.theApp.dsPolterKopf.Eof)
                    {
                        if (Globals.theApp.dsPolterKopf.Load("Interne_ID").GetFormatedValue() == Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue())
                        {
                            Globals.theApp.dsPolterSatz.Reset("ID_FILE = " + Globals.theApp.dsPolterKopf.Identity.ToString());
                            break;
                        }
                        Globals.theApp.dsPolterKopf.MoveNext();
                    }
                    // Coming back from forest location selection, the location text is looked up
                    // again. Coming back from the location form or formSetHa, only the keyboard
                    // texts are refreshed.
                    if (Globals.theApp.oldForm == Globals.theApp.formSelWaldort)
                    {
                        SetWaldort();
                        SetKeybTexts();
                        CentralField.Focus();
                    }
                    else
                    {
                        if (Globals.theApp.oldForm == Globals.theApp.formWaldort)
                        {
                            SetKeybTexts();
                            CentralField.Focus();
                        }
                        else
                        {
                            if (Globals.theApp.oldForm == Globals.theApp.formSetHa)
                            {
                                SetKeybTexts();
                                CentralField.Focus();
                            }
                            else
                            {
                                // Any other previous form loads the entries of the current file
                                // from the start, and Ende then places the form on a new blank
                                // entry.
                                Konfig();

                                ((Control)lbUeber).Text = "HAB-Name: " + Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(' ');

                                Dataset.Reset("ID_FILE = " + Globals.ID_File.ToString());
                                InitVorbel();
                                SetPlausis(true);
                                Ende();
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        ///  letzter Satz 
        /// </summary>
        public void Ende()
        {
            // The last stored entry is shown in the grids and read into the edit buffer. The
            // cursor then moves past it, so SetFields builds the new entry from its values.
            Focus();
            Dataset.MoveLast();
            ClearPrev();
            if (!Dataset.Eof)
            {
                SetPrevString();
                Dataset.Read();
                Dataset.MoveNext();
            }
            SetFields();
            FillEdit();
            ShowPage1();
        }
        /// <summary>
        /// Initialisierung der Dalogfelder
        /// </summary>
        private void SetFields()
        {
            // Defaults for the first entry of a file: the use sort and grade codes come from the
            // position of the text value in the matching Globals tables, and the wood number
            // starts at 940000.
            if (Dataset.RecordCount == 0)
            {
                ClearFields();
                Field("ID_FILE").lVal = Globals.ID_File;
                Field("P_einheit_kurz").strVal = "fm oR ";
                tbVerwendungssorte.SetValue("BH  ");
                Field("vso_code").lVal = Globals.vso_code[Array.IndexOf(Globals.long_vs, Field("Verwendungssorte").GetFormatedValue())];
                tbGuete.SetValue("O  ");
                Field("guete_code").lVal = Globals.guete_code[Array.IndexOf(Globals.text_guete, Field("Guete").GetFormatedValue())];
                Field("Holznummer").lVal = 940000;
            }
            else
            {
                // Later entries copy the last one and count up. Example: pile 12 with wood number
                // 940003 gives pile 13 and wood number 940004. A pile number in Field above 999999
                // empties the pile box instead. The amounts and remarks are cleared.
                tbPolterNr.SetValue(Field("Polter_Nr").lVal + 1);
                if (Field("Polter_Nr").lVal > 999999)
                    tbPolterNr.SetValue((long?)null);
                Field("Holznummer").lVal = Field("Holznummer").lVal + 1;
                tbStueckzahl.SetValue((long?)null);
                tbProduktionsmenge.SetValue((long?)null);
                tbBemerkung_extern.SetValue((string)null);
                tbBemerkung_intern.SetValue((string)null);
            }
            lbP_einheit_kurz.Text = Field("P_einheit_kurz").GetFormatedValue();

            SetWaldort();
            SetKeybTexts();
            Calc("Polter_Nr");
            CentralField.Focus();
        }
        /// <summary>
        /// Dialogfelder int Fälle
        /// </summary>
        public override void Read()
        {
            // After the base read, the unit label, forest location, page layout and keyboard texts
            // are refreshed to match the entry just read.
            base.Read();
            lbP_einheit_kurz.Text = Field("P_einheit_kurz").GetFormatedValue();

            SetWaldort();
            ShowPage1();
            SetKeybTexts();
            
        }
        /// <summary>
        /// Waldort lesen
        /// </summary>
        public void SetWaldort()
        {
            // Looks in the file's forest locations for the entry's WO_Index. The match is shown as
            // district-department-subdepartment-stand. If nothing matches, the scan ends at Eof
            // and shows "kein Waldort".
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
            while (!Globals.theApp.dsWaldort.Eof)
            {
                if (Field("WO_Index").lVal == Globals.theApp.dsWaldort.Load("Waldortnummer").lVal)
                {
                    tbWaldort.SetValue(Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue());
                    break;
                }
                Globals.theApp.dsWaldort.MoveNext();
            }
            if (Globals.theApp.dsWaldort.Eof)
            {
                tbWaldort.SetValue("kein Waldort");
            }
        }
        /// <summary>
        /// Datensatz nach oben blättern
        /// </summary>
        public override void MoveNext()
        {

            // A move first has to pass Abspeichern, and if that returns false the form stays on
            // the current entry. The entry being left is read and shown in the grids as the one
            // before.
            if (!Dataset.Eof)
            {
                Focus();
                if (!Globals.theApp.Abspeichern(this)) return;

                Read();
                SetPrevString();
                Dataset.MoveNext();
                // Stepping past the last entry opens a new entry built from the one just read.
                if (Dataset.Eof)
                {
                    SetFields();

                    // letzter Holzfall
                }
                else
                {
                    Read();
                }
            }
        }
        /// <summary>
        ///  Datensatz nach unten blättern
        /// </summary>
        public override void MovePrev()
        {
            // After moving back, the grids show the two entries before the target: the cursor
            // steps back one more, fills the grids and returns to the target before it is read.
            if (!Dataset.Bof)
            {
                Focus();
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
        }
        /// <summary>
        /// Vorgängerdaten löschen
        /// </summary>
        public void ClearPrev()
        {
            // The array sizes, 10 and 8, match the columns filled by MakePrevString1 and
            // MakePrevString2.
            myGrid1.Rows[0].StringData = new string[10];
            myGrid1.Rows[1].StringData = new string[10];
            myGrid1.Refresh();
            myGrid2.Rows[0].StringData = new string[8];
            myGrid2.Refresh();
        }
        /// <summary>
        /// Vorgängerdaten ermitteln
        /// </summary>
        /// <returns></returns>
        private string[] MakePrevString1()
        {
           
            // Each column takes a stored value of the entry at the cursor, with spaces removed, so
            // the grid shows what is saved and not what is being edited.
            string[] p = new string[10];
            p[0] = Dataset.Load("Polter_Nr").GetNoSpacesValue();
            p[1] = Dataset.Load("Holzart").GetNoSpacesValue();
            p[2] = Dataset.Load("Sorte").GetNoSpacesValue();
            p[3] = Dataset.Load("Verwendungssorte").GetNoSpacesValue();
            p[4] = Dataset.Load("Guete").GetNoSpacesValue();
            p[5] = Dataset.Load("Wer").GetNoSpacesValue();
            p[6] = Dataset.Load("Wie").GetNoSpacesValue();
            p[7] = Dataset.Load("BHD_Gruppe").GetNoSpacesValue();
            p[8] = Dataset.Load("MBT_Befahrbarkeit").GetNoSpacesValue();
            p[9] = Dataset.Load("Laengenaushaltung").GetNoSpacesValue();
            return p;
        }
        private string[] MakePrevString2()
        {
            string[] p = new string[8];
            p[0] = Dataset.Load("Ermittlungsart_PM").GetNoSpacesValue();
            // Both damage codes share one column, shown as "code1/code2".
            p[1] = Dataset.Load("Holzschaden_Code1").GetNoSpacesValue() + "/" + Dataset.Load("Holzschaden_Code2").GetNoSpacesValue();
            p[2] = Dataset.Load("Stueckzahl").GetNoSpacesValue();
            p[3] = Dataset.Load("Brutto_Eh").GetNoSpacesValue();
            p[4] = Dataset.Load("Rettungspunkt").GetNoSpacesValue();
            p[5] = Dataset.Load("Produktionsmenge").GetNoSpacesValue();
            p[6] = Dataset.Load("P_einheit_kurz").GetNoSpacesValue();
            // The same forest location lookup as SetWaldort, but based on the stored WO_Index. It
            // also moves the cursor of dsWaldort.
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
            while (!Globals.theApp.dsWaldort.Eof)
            {
                if (Dataset.Load("WO_Index").lVal == Globals.theApp.dsWaldort.Load("Waldortnummer").lVal)
                {
                    p[7] = Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue();
                    break;
                }
                Globals.theApp.dsWaldort.MoveNext();
            }
            if (Globals.theApp.dsWaldort.Eof)
            {
                p[7] = "kein Waldort";
            }
            return p;
        }
        /// <summary>
        /// Vorgängerdaten anzeigen
        /// </summary>
        public void SetPrevString()
        {
            // Row 1 of the first grid and the second grid show the entry at the cursor. Row 0
            // shows the entry before it, or is blank when Dataset is at Bof.
            myGrid1.Rows[1].StringData = MakePrevString1();
            myGrid2.Rows[0].StringData = MakePrevString2();
            if (Dataset.Bof)
                myGrid1.Rows[0].StringData = new string[10];
            else
            {
                // Steps back to read the earlier entry, then steps forward again so the caller's
                // position stays the same.
                Dataset.MovePrev();
                myGrid1.Rows[0].StringData = MakePrevString1();
                Dataset.MoveNext();
            }
            myGrid1.Refresh();
            myGrid2.Refresh();
        }
        /// <summary>
        /// page1 anzeigen
        /// </summary>
        private void ShowPage1()
        {
            // The sort type decides which boxes can be edited. Types 0x08 and 0x40 disable and
            // clear the piece count and the length box and use the L length keyboard. Type 0x20
            // enables both with the IL keyboard. Any other type leaves the boxes as they were.
            CentralField = tbProduktionsmenge;
            switch (Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()))
            {
                case 0x08:
                    tbStueckzahl.Enabled = false;
                    tbStueckzahl.SetValue((long?)null);
                    tbLaengenaushaltung.Enabled = false;
                    tbLaengenaushaltung.SetValue((string)null);
                    tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_l;
                    break;
                case 0x20:
                    tbStueckzahl.Enabled = true;
                    tbLaengenaushaltung.Enabled = true;
                    tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_il;
                    break;
                case 0x40:
                    tbStueckzahl.Enabled = false;
                    tbStueckzahl.SetValue((long?)null);
                    tbLaengenaushaltung.Enabled = false;
                    tbLaengenaushaltung.SetValue((string)null);
                    tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_l;
                    break;
            }
            Focus();
            // In an empty file the pile number gets focus first. Otherwise the production amount,
            // which is now CentralField, gets focus.
            if (Dataset.RecordCount == 0)
                tbPolterNr.Focus();
            else
                CentralField.Focus();
        }
        #endregion speichern, initDialog, ende
    }
}
