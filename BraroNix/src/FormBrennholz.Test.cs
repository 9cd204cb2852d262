/*
 * Validates a firewood entry form, keeps polter numbers consistent in unit across the form's
 * Dataset, dsHolz and dsStiKopf, and handles the form's presets, navigation, delete and save
 * buttons. Test checks the fields in a fixed order and returns the text box of the first failure,
 * or null once all pass and PolterAktualisieren has run. InitVorbel rebuilds Globals.text_vorbel
 * and Globals.long_vorbel from dsBrennVorbel and hands them to Keyboards.keyb_brennholz, and
 * btUebernahme_Click appends a preset record and then calls InitVorbel. The navigation buttons
 * call Abspeichern first and stop if it returns false.
 */
using System;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    public partial class FormBrennholz : FormDb
    {
        /// <summary>
        /// Runs the checks top to bottom, so only the first failing field produces a message and
        /// gets focus. Even a passing run has a side effect, because it calls PolterAktualisieren
        /// before returning null.
        /// </summary>
        protected override TextBoxDb Test()
        {
            long polterAlt;
            long losAlt;
            long polterNeu;
            long losNeu;
            // sort is read before Sorte is checked for emptiness or validity, and it is used only
            // as bit flags by the two Laengenaushaltung checks.
            long sort = Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue());
            if (Field("Polter_Nr").lVal == null)
            {
                Globals.theApp.ShowMessageHard("Eingabe fehlt!", 1, 1);
                return tbPolterNr;
            }
            if (Field("Holzart").IsEmpty)
            {
                Globals.theApp.ShowMessageHard("Holzart fehlt!", 1, 1);
                return tbHolzart;
            }
            if (Array.IndexOf(Globals.text_holzart, Field("Holzart").GetFormatedValue()) == -1)
            {
                Globals.theApp.ShowMessageHard("Holzart unzulässig!", 1, 1);
                return tbHolzart;
            }
            if (Field("Sorte").IsEmpty)
            {
                Globals.theApp.ShowMessageHard("Sorte fehlt!", 1, 1);
                return tbSorte;
            }
            if (Array.IndexOf(Globals.text_sorte, Field("Sorte").GetFormatedValue()) == -1)
            {
                Globals.theApp.ShowMessageHard("Sorte unzulässig!", 1, 1);
                return tbSorte;
            }
            if (Field("Wer").lVal == null)
            {
                Globals.theApp.ShowMessageHard("Eingabe fehlt!", 1, 150);
                return tbWer;
            }
            if (Field("Wie").lVal == null)
            {
                Globals.theApp.ShowMessageHard("Eingabe fehlt!", 1, 150);
                return tbWie;
            }
            // Wer and Wie are known to be non-null here and are combined into one two-digit key.
            // Only the keys 11, 12, 13, 21, 22, 23, 31, 33 and 44 pass; for example, Wer 3 with
            // Wie 2 gives 32 and is rejected.
            if (Field("Wer").lVal * 10 + Field("Wie").lVal != 11 && Field("Wer").lVal * 10 + Field("Wie").lVal != 12 && Field("Wer").lVal * 10 + Field("Wie").lVal != 13 && Field("Wer").lVal * 10 + Field("Wie").lVal != 21 && Field("Wer").lVal * 10 + Field("Wie").lVal != 22 && Field("Wer").lVal * 10 + Field("Wie").lVal != 23 && Field("Wer").lVal * 10 + Field("Wie").lVal != 31 && Field("Wer").lVal * 10 + Field("Wie").lVal != 33 && Field("Wer").lVal * 10 + Field("Wie").lVal != 44)
            {
                Globals.theApp.ShowMessageHard("Kombination unzulässig!", 1, 150);
                return tbWer;
            }
            // BHD_Gruppe must be set, non-zero and listed in Globals.long_bhd.
            if (Field("BHD_Gruppe").lVal == null || Field("BHD_Gruppe").lVal == 0L || Array.IndexOf(Globals.long_bhd, Field("BHD_Gruppe").lVal.Value) == -1)
            {
                Globals.theApp.ShowMessageHard("BHD-Gruppe unzulässig!", 1, 1);
                return tbBHD_Gruppe;
            }
            // The formatted text of MBT_Befahrbarkeit, not its numeric value, is searched for in
            // Globals.long_bef.
            if (Field("MBT_Befahrbarkeit").IsEmpty || Array.IndexOf(Globals.long_bef, Field("MBT_Befahrbarkeit").GetFormatedValue()) == -1)
            {
                Globals.theApp.ShowMessageHard("Befahrbarkeit ungültig!", 1, 1);
                return tbMBT_Befahrbarkeit;
            }
            // 72 is bits 64 and 8. If either bit is set, Laengenaushaltung may stay empty, but a
            // filled value must appear in Globals.lah_l.
            if ((sort & 72L) != 0 && !Field("Laengenaushaltung").IsEmpty && Array.IndexOf(Globals.lah_l, Field("Laengenaushaltung").GetFormatedValue()) == -1)
            {
                Globals.theApp.ShowMessageHard("Längenaushaltung unzulässig!", 1, 1);
                return tbLaengenaushaltung;
            }
            // Bit 32 makes Laengenaushaltung mandatory, with its value taken from Globals.long_la.
            // A sort of 40 (32 plus 8) is subject to both this check and the one above.
            if ((sort & 32) != 0 && (Field("Laengenaushaltung").IsEmpty || Array.IndexOf(Globals.long_la, Field("Laengenaushaltung").GetFormatedValue()) == -1))
            {
                Globals.theApp.ShowMessageHard("Längenaushaltung unzulässig!", 1, 1);
                return tbLaengenaushaltung;
            }
            // Null or 0 means no damage code, and any other value must be in
            // Globals.long_holzschaden.
            if (Field("Holzschaden_Code1").lVal != null && Field("Holzschaden_Code1").lVal != 0L && Array.IndexOf(Globals.long_holzschaden, Field("Holzschaden_Code1").lVal.Value) == -1)
            {
                Globals.theApp.ShowMessageHard("Holzschaden 1 unzulässig!", 1, 1);
                return tbHolzschaden_Code1;
            }
            if (Field("Holzschaden_Code2").lVal != null && Field("Holzschaden_Code2").lVal != 0 && Array.IndexOf(Globals.long_holzschaden, Field("Holzschaden_Code2").lVal.Value) == -1)
            {
                Globals.theApp.ShowMessageHard("Holzschaden 2 unzulässig!", 1, 1);
                return tbHolzschaden_Code2;
            }
            // A non-zero code may not be entered twice, so codes 5 and 5 are rejected and the
            // focus goes to the second code.
            if (Field("Holzschaden_Code1").lVal != null && Field("Holzschaden_Code1").lVal != 0 && Field("Holzschaden_Code1").lVal == Field("Holzschaden_Code2").lVal)
            {
                Globals.theApp.ShowMessageHard("Holzschaden 1 und 2 identisch!", 1, 1);
                return tbHolzschaden_Code2;
            }
            // A second damage code is accepted only when a first one is present.
            if ((Field("Holzschaden_Code1").lVal == null || Field("Holzschaden_Code1").lVal == 0) && Field("Holzschaden_Code2").lVal != null && Field("Holzschaden_Code2").lVal != 0)
            {
                Globals.theApp.ShowMessageHard("Holzschaden 2 unzulässig!", 1, 1);
                return tbHolzschaden_Code2;
            }
            if (Field("Ermittlungsart_PM").lVal == null || Field("Ermittlungsart_PM").lVal == 0)
            {
                Globals.theApp.ShowMessageHard("Art der Maßermittlung fehlt!", 1, 1);
                return tbErmittlungsart_PM;
            }
            if (Field("Produktionsmenge").lVal == null || Field("Produktionsmenge").lVal == 0)
            {
                Globals.theApp.ShowMessageHard("Produktionsmenge eingeben!", 1, 1);
                return tbProduktionsmenge;
            }
            if (Field("WO_Index").lVal == null || Field("WO_Index").lVal == 0)
            {
                Globals.theApp.ShowMessageHard("Waldort fehlt!", 1, 1);
                // A missing WO_Index puts the focus on CentralField rather than on a dedicated
                // text box.
                return CentralField;
            }
            // The ten characters < > ? " : | \ / * and ' are rejected anywhere in
            // Bemerkung_extern.
            if (Field("Bemerkung_extern").GetFormatedValue().IndexOf('<') >= 0 || Field("Bemerkung_extern").GetFormatedValue().IndexOf('>') >= 0 || Field("Bemerkung_extern").GetFormatedValue().IndexOf('?') >= 0 || Field("Bemerkung_extern").GetFormatedValue().IndexOf('"') >= 0 || Field("Bemerkung_extern").GetFormatedValue().IndexOf(':') >= 0 || Field("Bemerkung_extern").GetFormatedValue().IndexOf('|') >= 0 || Field("Bemerkung_extern").GetFormatedValue().IndexOf('\\') >= 0 || Field("Bemerkung_extern").GetFormatedValue().IndexOf('/') >= 0 || Field("Bemerkung_extern").GetFormatedValue().IndexOf('*') >= 0 || Field("Bemerkung_extern").GetFormatedValue().IndexOf('\'') >= 0)
            {
                Globals.theApp.ShowMessageHard("In der Bemerkung befindet sich ein unerlaubtes Sonderzeichen!", 1, 1);
                return tbBemerkung_extern;
            }
            // Bemerkung_intern faces the same ten-character check.
            if (Field("Bemerkung_intern").GetFormatedValue().IndexOf('<') >= 0 || Field("Bemerkung_intern").GetFormatedValue().IndexOf('>') >= 0 || Field("Bemerkung_intern").GetFormatedValue().IndexOf('?') >= 0 || Field("Bemerkung_intern").GetFormatedValue().IndexOf('"') >= 0 || Field("Bemerkung_intern").GetFormatedValue().IndexOf(':') >= 0 || Field("Bemerkung_intern").GetFormatedValue().IndexOf('|') >= 0 || Field("Bemerkung_intern").GetFormatedValue().IndexOf('\\') >= 0 || Field("Bemerkung_intern").GetFormatedValue().IndexOf('/') >= 0 || Field("Bemerkung_intern").GetFormatedValue().IndexOf('*') >= 0 || Field("Bemerkung_intern").GetFormatedValue().IndexOf('\'') >= 0)
            {
                Globals.theApp.ShowMessageHard("In der Bemerkung befindet sich ein unerlaubtes Sonderzeichen!", 1, 1);
                return tbBemerkung_intern;
            }
            // The cross-record unit check runs only for a positive Polter_Nr. A polter number may
            // recur, but it must carry the same P_einheit_kurz wherever it appears.
            if (Globals.theApp.ConvertToLong(Field("Polter_Nr").lVal) > 0)
            {
                // The current position is saved because the scan moves the form's own Dataset.
                // Every exit from the scan restores it, so the form stays on the record being
                // edited.
                int index = Dataset.Index;
                Dataset.MoveFirst();
                while (!Dataset.Eof)
                {
                    // The record being edited is skipped by index so that it is never compared
                    // with itself.
                    if (Dataset.Index != index && Dataset.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal && Dataset.Load("P_einheit_kurz").GetFormatedValue() != Field("P_einheit_kurz").GetFormatedValue())
                    {
                        Globals.theApp.ShowMessageOk("Polternummer existiert in Los '" + Dataset.Load("Losnummer_Holz").GetNoSpacesValue() + "' mit unterschiedlicher Einheit, bitte ändern!");
                        Dataset.Index = index;
                        return tbPolterNr;
                    }
                    Dataset.MoveNext();
                }
                Dataset.Index = index;
                // dsHolz is scanned in full with no record skipped. Dataset.Index is reset on a
                // hit even though this loop moves only dsHolz.
                Globals.theApp.dsHolz.MoveFirst();
                while (!Globals.theApp.dsHolz.Eof)
                {
                    if (Globals.theApp.dsHolz.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal && Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() != Field("P_einheit_kurz").GetFormatedValue())
                    {
                        Globals.theApp.ShowMessageOk("Polternummer existiert in Los '" + Globals.theApp.dsHolz.Load("Losnummer_Holz").GetNoSpacesValue() + "' mit unterschiedlicher Einheit, bitte ändern!");
                        Dataset.Index = index;
                        return tbPolterNr;
                    }
                    Globals.theApp.dsHolz.MoveNext();
                }
                Globals.theApp.dsStiKopf.MoveFirst();
                while (!Globals.theApp.dsStiKopf.Eof)
                {
                    // dsStiKopf has no unit field of its own here, so its unit is derived from
                    // Sti_Type.
                    if (Globals.theApp.dsStiKopf.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal)
                    {
                        // The trailing space is part of the value, because it is compared with the
                        // formatted P_einheit_kurz. For example, Sti_Type 4 yields "rm mR ", and
                        // any other type yields "fm oR ".
                        string einheit = "fm oR ";
                        if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 4)
                        {
                            einheit = "rm mR ";
                        }
                        if (einheit != Field("P_einheit_kurz").GetFormatedValue())
                        {
                            Globals.theApp.ShowMessageOk("Polternummer existiert in Los '" + Globals.theApp.dsStiKopf.Load("Losnummer_Holz").GetNoSpacesValue() + "' mit unterschiedlicher Einheit, bitte ändern!");
                            // Dataset.Index was already restored above, and this loop moves only
                            // dsStiKopf.
                            return tbPolterNr;
                        }
                    }
                    Globals.theApp.dsStiKopf.MoveNext();
                }
            }
            // Old and new values both start from the form. If the Dataset is positioned on an
            // existing record (not Eof), the old values are then taken from the stored record. For
            // example, a record stored with Polter_Nr 7 and edited to 9 gives polterAlt 7 and
            // polterNeu 9.
            polterAlt = Globals.theApp.ConvertToLong(Field("Polter_Nr").lVal);
            losAlt = Globals.theApp.ConvertToLong(Field("Losnummer_Holz").lVal);
            polterNeu = Globals.theApp.ConvertToLong(Field("Polter_Nr").lVal);
            losNeu = Globals.theApp.ConvertToLong(Field("Losnummer_Holz").lVal);
            if (!Dataset.Eof)
            {
                polterAlt = Globals.theApp.ConvertToLong(Dataset.Load("Polter_Nr").lVal);
                losAlt = Globals.theApp.ConvertToLong(Dataset.Load("Losnummer_Holz").lVal);
            }
            Globals.theApp.PolterAktualisieren(polterAlt, losAlt, polterNeu, losNeu, true, false, true);
            return null;
        }

        /// <summary>
        /// The presets are loaded for the current Globals.ID_File, and both arrays are sized to
        /// RecordCount after the Reset.
        /// </summary>
        void InitVorbel()
        {
            Globals.theApp.dsBrennVorbel.Reset("ID_FILE = " + Globals.ID_File.ToString());
            Globals.text_vorbel = new string[Globals.theApp.dsBrennVorbel.RecordCount];
            Globals.long_vorbel = new long[Globals.theApp.dsBrennVorbel.RecordCount];
            int i = 0;
            while (!Globals.theApp.dsBrennVorbel.Eof)
            {
                // A preset uses its Bemerkung_vorbel as its label when that is filled. Otherwise
                // the label is Holzart, Sorte, Verwendungssorte and Guete joined with hyphens.
                if (!Globals.theApp.dsBrennVorbel.Load("Bemerkung_vorbel").IsEmpty)
                {
                    Globals.text_vorbel[i] = Globals.theApp.dsBrennVorbel.Load("Bemerkung_vorbel").strVal;
                }
                else
                {
                    Globals.text_vorbel[i] = Globals.theApp.dsBrennVorbel.Load("Holzart").GetFormatedValue() + "-" + Globals.theApp.dsBrennVorbel.Load("Sorte").GetFormatedValue() + "-" + Globals.theApp.dsBrennVorbel.Load("Verwendungssorte").GetFormatedValue() + "-" + Globals.theApp.dsBrennVorbel.Load("Guete").GetFormatedValue();
                }
                // The post-increment stores the old index, so the values run 0, 1, 2 and so on,
                // and i ends equal to the number of records read.
                Globals.long_vorbel[i] = i++;
                Globals.theApp.dsBrennVorbel.MoveNext();
            }
            Keyboards.keyb_brennholz.text_array = Globals.text_vorbel;
            Keyboards.keyb_brennholz.value_long_array = Globals.long_vorbel;
            // The page count is rounded up. With 25 records and page_length 12, (24 / 12) + 1
            // gives 3 pages; with no records, -1 / 12 truncates to 0 and yields 1 page.
            Keyboards.keyb_brennholz.tot_pages = (i - 1) / Keyboards.keyb_brennholz.page_length + 1;
            Keyboards.keyb_brennholz.act_page = 1;
        }

        /// <summary>
        /// Switches to formBrennVorbel without saving or validating this form.
        /// </summary>
        void btNeu_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formBrennVorbel);
        }

        /// <summary>
        /// MoveLast followed by MoveNext leaves dsBrennVorbel at Eof, the position this code treats
        /// as a new record. The field assignments and SaveDs then take the form's current values as
        /// a new preset.
        /// </summary>
        void btUebernahme_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsBrennVorbel.MoveLast();
            Globals.theApp.dsBrennVorbel.MoveNext();
            Globals.theApp.dsBrennVorbel.Field("ID_FILE").lVal = Globals.ID_File;
            Globals.theApp.dsBrennVorbel.Field("Holzart").strVal = Field("Holzart").strVal;
            Globals.theApp.dsBrennVorbel.Field("Sorte").strVal = Field("Sorte").strVal;
            Globals.theApp.dsBrennVorbel.Field("Verwendungssorte").strVal = Field("Verwendungssorte").strVal;
            Globals.theApp.dsBrennVorbel.Field("Guete").strVal = Field("Guete").strVal;
            Globals.theApp.dsBrennVorbel.Field("Wer").lVal = Field("Wer").lVal;
            Globals.theApp.dsBrennVorbel.Field("Wie").lVal = Field("Wie").lVal;
            Globals.theApp.dsBrennVorbel.Field("BHD_Gruppe").lVal = Field("BHD_Gruppe").lVal;
            Globals.theApp.dsBrennVorbel.Field("MBT_Befahrbarkeit").strVal = Field("MBT_Befahrbarkeit").strVal;
            Globals.theApp.dsBrennVorbel.Field("Laengenaushaltung").strVal = Field("Laengenaushaltung").strVal;
            Globals.theApp.dsBrennVorbel.Field("Holzschaden_Code1").lVal = Field("Holzschaden_Code1").lVal;
            Globals.theApp.dsBrennVorbel.Field("Holzschaden_Code2").lVal = Field("Holzschaden_Code2").lVal;
            Globals.theApp.dsBrennVorbel.Field("Ermittlungsart_PM").lVal = Field("Ermittlungsart_PM").lVal;
            Globals.theApp.dsBrennVorbel.Field("Brutto_Eh").lVal = Field("Brutto_Eh").lVal;
            Globals.theApp.dsBrennVorbel.SaveDs();
            // The keyboard arrays are rebuilt so that the new preset appears, and Invalidate
            // repaints the form.
            InitVorbel();
            Invalidate();
        }

        void btEnde_Click(object sender, EventArgs e)
        {
            // Navigation is abandoned if saving the current entry fails.
            if (!Globals.theApp.Abspeichern(this))
            {
                return;
            }
            Dataset.MoveLast();
            // A non-empty Dataset loads its last record, and an empty one only sets up the fields.
            if (!Dataset.Eof)
            {
                Read();
            }
            else
            {
                SetFields();
            }
            ClearPrev();
            // The cursor steps back one record to build the previous-record string and then
            // returns, so it ends on the last record.
            if (!Dataset.Bof)
            {
                Dataset.MovePrev();
                SetPrevString();
                Dataset.MoveNext();
            }
        }

        /// <summary>
        /// Works like btEnde_Click, except that the first record has no predecessor, so the
        /// previous-record string is only cleared.
        /// </summary>
        void btAnfang_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
            {
                return;
            }
            Dataset.MoveFirst();
            if (!Dataset.Eof)
            {
                Read();
            }
            else
            {
                SetFields();
            }
            ClearPrev();
        }

        void btLoeschen_Click(object sender, EventArgs e)
        {
            // With no current record there is nothing to delete, so only a sound is played.
            if (Dataset.Eof)
            {
                this.theApp.PlayHard();
            }
            else
            {
                DialogResult result = this.theApp.ShowMessage3Buttons("Wollen Sie diesen Stamm wirklich löschen?", "Ja", "Nein", "Abbruch", 1);
                // Only Yes deletes. Nein and Abbruch both leave the record untouched.
                if (result == DialogResult.Yes)
                {
                    // Polter_Nr and Losnummer_Holz are read before DeleteDs, because the record is
                    // gone afterwards.
                    long Polter_Nr = Globals.theApp.ConvertToLong(Dataset.Load("Polter_Nr").lVal);
                    long Losnummer_Holz = Globals.theApp.ConvertToLong(Dataset.Load("Losnummer_Holz").lVal);
                    Dataset.DeleteDs();
                    bool found = false;
                    // The position after the delete is saved, and the remaining records are
                    // scanned for one that still uses the same Losnummer_Holz.
                    int index = Dataset.Index;
                    Dataset.MoveFirst();
                    while (!Dataset.Eof)
                    {
                        if (Losnummer_Holz == Dataset.Load("Losnummer_Holz").lVal)
                        {
                            found = true;
                            break;
                        }
                        Dataset.MoveNext();
                    }
                    // If no remaining record uses it, the first dsLos entry of this
                    // Globals.ID_File with that Losnummer is deleted as well.
                    if (found == false)
                    {
                        Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File.ToString());
                        while (!Globals.theApp.dsLos.Eof)
                        {
                            if (Globals.theApp.dsLos.Load("Losnummer").lVal == Losnummer_Holz)
                            {
                                Globals.theApp.dsLos.DeleteDs();
                                break;
                            }
                            Globals.theApp.dsLos.MoveNext();
                        }
                    }
                    Dataset.Index = index;
                    // The deleted record's values are passed as the old values, with 0 and 0 as
                    // the new Polter_Nr and Losnummer_Holz.
                    Globals.theApp.PolterAktualisieren(Polter_Nr, Losnummer_Holz, 0, 0, false, true, false);
                    // Read loads the record now at the saved position. If the delete left the
                    // cursor at Eof, Ende is called instead.
                    if (!Dataset.Eof)
                    {
                        Read();
                    }
                    else
                    {
                        Ende();
                    }
                }
            }
        }

        /// <summary>
        /// Delegates to Speichern, passing true.
        /// </summary>
        void btPolter_Click(object sender, EventArgs e)
        {
            Speichern(true);
        }
    }
}
