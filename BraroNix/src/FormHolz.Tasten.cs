using System;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    public partial class FormHolz : FormDb
    {
        /// <summary>
        /// Rebuilds the preset list of keyb_holz from dsVorbel for the current file, as
        /// FormBrennholz.InitVorbel does; Calc("Vorbel") steps through dsVorbel in the same order.
        /// </summary>
        void InitVorbel()
        {
            Globals.theApp.dsVorbel.Reset("ID_FILE = " + Globals.ID_File.ToString());
            Globals.text_vorbel = new string[Globals.theApp.dsVorbel.RecordCount];
            Globals.long_vorbel = new long[Globals.theApp.dsVorbel.RecordCount];
            int i = 0;
            while (!Globals.theApp.dsVorbel.Eof)
            {
                if (!Globals.theApp.dsVorbel.Load("Bemerkung_vorbel").IsEmpty)
                    Globals.text_vorbel[i] = Globals.theApp.dsVorbel.Load("Bemerkung_vorbel").strVal;
                else
                    Globals.text_vorbel[i] = Globals.theApp.dsVorbel.Load("Holzart").GetFormatedValue() + "-" + Globals.theApp.dsVorbel.Load("Sorte").GetFormatedValue() + "-" + Globals.theApp.dsVorbel.Load("Verwendungssorte").GetFormatedValue() + "-" + Globals.theApp.dsVorbel.Load("Guete").GetFormatedValue();
                Globals.long_vorbel[i] = i++;
                Globals.theApp.dsVorbel.MoveNext();
            }
            Keyboards.keyb_holz.text_array = Globals.text_vorbel;
            Keyboards.keyb_holz.value_long_array = Globals.long_vorbel;
            Keyboards.keyb_holz.tot_pages = (i - 1) / Keyboards.keyb_holz.page_length + 1;
            Keyboards.keyb_holz.act_page = 1;
        }

        void btNeu_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formVorbel);
        }

        /// <summary>
        /// Stores the values Calc("Vorbel") applies as a new preset of this file.
        /// </summary>
        void btUebernahme_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsVorbel.MoveLast();
            Globals.theApp.dsVorbel.MoveNext();
            Globals.theApp.dsVorbel.ClearFields();
            Globals.theApp.dsVorbel.Field("ID_FILE").lVal = Globals.ID_File;
            foreach (string s in new string[] { "Holzart", "Sorte", "Verwendungssorte", "Staerkeklasse", "Guete", "Laenge", "Rollenlaenge", "Farbe", "Entrindungszustand", "Losnummer_Holz",
                "Rottennummer", "Rottenteil", "Kostenart_Code", "Holzschaden_Code1", "Holzschaden_Code2", "Polternummer", "BHD_Gruppe", "MBT_Befahrbarkeit", "Laengenaushaltung", "Wer", "Wie" })
            {
                if (Field(s).Type == ValidationType.Numeric)
                    Globals.theApp.dsVorbel.Field(s).lVal = Field(s).lVal;
                else
                    Globals.theApp.dsVorbel.Field(s).strVal = Field(s).strVal;
            }
            Globals.theApp.dsVorbel.SaveDs();
            InitVorbel();
            Invalidate();
        }

        /// <summary>
        /// Copies the marked log, or the last one at the new-entry position, into a new entry
        /// after the last log with the next log number.
        /// </summary>
        void btKopieren_Click(object sender, EventArgs e)
        {
            if (Dataset.RecordCount == 0 || !Globals.theApp.Abspeichern(this))
                return;
            if (Globals.theApp.ShowMessageYesNo(Dataset.Eof ? "Letzten Stamm kopieren?" : "Aktuell markierten Stamm kopieren?", "Ja", "Nein") != DialogResult.Yes)
                return;
            if (Dataset.Eof) Dataset.MovePrev();
            Read();
            Dataset.MoveLast();
            long? lHolznummer = Dataset.Load("Holznummer").lVal;
            SetPrevString();
            Dataset.MoveNext();
            tbHolznummer.SetValue(lHolznummer + 1);
            tbKlammer_Kategorie.SetValue((string)null);
            bChanged = true;
            Calc("Holznummer");
        }

        void btEnde_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveLast();
            if (!Dataset.Eof)
                Read();
            else
                SetFields();
            ClearPrev();
            if (!Dataset.Bof)
            {
                Dataset.MovePrev();
                SetPrevString();
                Dataset.MoveNext();
            }
        }

        void btAnfang_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveFirst();
            if (!Dataset.Eof)
                Read();
            else
                SetFields();
            ClearPrev();
        }

        void btLoeschen_Click(object sender, EventArgs e)
        {
            if (Dataset.Eof)
            {
                theApp.PlayHard();
                return;
            }
            if (theApp.ShowMessage3Buttons("Wollen Sie diesen Stamm wirklich löschen?", "Ja", "Nein", "Abbruch", 1) != DialogResult.Yes)
                return;
            // Pile and lot are read before the row is gone; summary rows do not count in piles.
            long lPolter_Nr = Globals.theApp.ConvertToLong(Dataset.Load("Polter_Nr").lVal);
            long lLosnummer = Globals.theApp.ConvertToLong(Dataset.Load("Losnummer_Holz").lVal);
            bool bSum = Dataset.Load("sumbem").GetFormatedValue() == "*Sum*";
            DeleteStamm(Dataset);
            if (!bSum)
                Globals.theApp.PolterAktualisieren(lPolter_Nr, lLosnummer, 0, 0, false, true, false);
            Globals.theApp.formSelFile.ClearFallpruefung();
            if (!Dataset.Eof)
                Read();
            else
                Ende();
        }

        /// <summary>
        /// Deletes the record at the cursor of ds; the cursor then stands on the following record,
        /// or at the end. FormStich deletes its sample header through this as well.
        /// </summary>
        public void DeleteStamm(ClassDbDataset ds)
        {
            ds.DeleteDs();
        }

        void btFolge_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Globals.theApp.SwitchToForm(Globals.theApp.formFolge);
        }

        void btSuchen_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Globals.theApp.SwitchToForm(Globals.theApp.formSuche);
        }

        /// <summary>
        /// Marks the log as head piece "K" of a clamped log, or takes the mark off again; SetFields
        /// makes the next entry its follower "f".
        /// </summary>
        void btKlst_Click(object sender, EventArgs e)
        {
            if (Field("Klammer_Kategorie").GetNoSpacesValue() == "K")
                tbKlammer_Kategorie.SetValue((string)null);
            else
                tbKlammer_Kategorie.SetValue("K");
            bChanged = true;
            Calc("Klammer_Kategorie");
            CentralField.Focus();
        }

        void btWaldort_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
            if (Globals.theApp.dsWaldort.Eof)
            {
                if (Globals.theApp.ShowMessage3Buttons("Es wurden noch keine Waldorte definiert! Wollen Sie diese jetzt eingeben?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes)
                {
                    Globals.theApp.formSelWaldort.Hilf = 2;
                    Globals.theApp.formWaldort.Hilf = 2;
                    bWaldortWahl = true;
                    Globals.theApp.SwitchToForm(Globals.theApp.formWaldort);
                }
                else
                    CentralField.Focus();
            }
            else
            {
                Globals.theApp.formSelWaldort.Hilf = 2;
                bWaldortWahl = true;
                Globals.theApp.SwitchToForm(Globals.theApp.formSelWaldort);
            }
        }

        /// <summary>
        /// Saves the log as Enter does and opens the pile entry for it. A new log is saved and the
        /// form moves on to the next entry first, so a cancelled pile entry makes InitDialog
        /// step back and delete that log (bPolterEnde, bPolterAbbruch).
        /// </summary>
        void btPolter_Click(object sender, EventArgs e)
        {
            Focus();
            bPolterEnde = Dataset.Eof;
            if (bChanged || Dataset.Eof)
            {
                if (bChanged)
                    Globals.theApp.formSelFile.ClearFallpruefung();
                if (!SaveDs())
                    return;
                ChangePolterNrKlst();
                if (Dataset.Load("sumbem").GetFormatedValue() != "*Sum*")
                    Globals.theApp.PolterAktualisieren(Globals.theApp.ConvertToLong(Dataset.Load("Polter_Nr").lVal), Globals.theApp.ConvertToLong(Dataset.Load("Losnummer_Holz").lVal), Globals.theApp.ConvertToLong(Dataset.Load("Polter_Nr").lVal), Globals.theApp.ConvertToLong(Dataset.Load("Losnummer_Holz").lVal), false, false, true);
                if (bPolterEnde)
                    MoveNext();
            }
            // Pile case of this HAB, found by its Interne_ID as in FormBrennholz.Poltererfassung.
            Globals.theApp.dsPolterKopf.MoveFirst();
            while (!Globals.theApp.dsPolterKopf.Eof)
            {
                if (Globals.theApp.dsPolterKopf.Load("Interne_ID").GetFormatedValue() == Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue())
                    break;
                Globals.theApp.dsPolterKopf.MoveNext();
            }
            Globals.iPoltererfassung = 1;
            if (Globals.theApp.dsPolterKopf.Eof)
            {
                if (bPolterEnde)
                {
                    if (Globals.theApp.ShowMessageYesNo("Zugehöriger Poltererfassungsfall existiert noch nicht, bitte diesen zuerst speichern!", "OK", "Abbruch") == DialogResult.No)
                    {
                        bPolterAbbruch = true;
                        Globals.theApp.oldForm = Globals.theApp.formPolterKopf;
                        InitDialog();
                        return;
                    }
                }
                else
                    Globals.theApp.ShowMessageOk("Zugehöriger Poltererfassungsfall existiert noch nicht, bitte diesen zuerst speichern!");
                Globals.theApp.formPolterKopf.Hilf = -2;
                Globals.theApp.SwitchToForm(Globals.theApp.formPolterKopf);
            }
            else
            {
                Globals.ID_Polter = Globals.theApp.dsPolterKopf.Identity;
                Globals.theApp.SwitchToForm(Globals.theApp.formPolterSatz);
            }
        }

        /// <summary>
        /// Started by Calc when the typed log number already exists; the message comes after the
        /// field change has finished, and the number is entered again.
        /// </summary>
        void timerHolznummer_Tick(object sender, EventArgs e)
        {
            timerHolznummer.Enabled = false;
            Globals.theApp.ShowMessageHard("Holznummer bereits vergeben, bitte ändern!", 1, 1);
            tbHolznummer.Focus();
        }

        /// <summary>
        /// The heading key of a field keyboard leaves the field without a choice, like the
        /// heading key btTab of the header form.
        /// </summary>
        void btTitle_Click(object sender, EventArgs e)
        {
            if (ActField != null)
                ActField.AfterInput();
        }

        // Sti1..Sti5 and Fix: no keyboard of this form carries these keys (btSti1..5 exist only
        // on keyb_stieingabe and keyb_stiergebnis), so they are never pressed here.
        void btSti1_Click(object sender, EventArgs e) { }
        void btSti2_Click(object sender, EventArgs e) { }
        void btSti3_Click(object sender, EventArgs e) { }
        void btSti4_Click(object sender, EventArgs e) { }
        void btSti5_Click(object sender, EventArgs e) { }
        void btFix_Click(object sender, EventArgs e) { }
    }
}
