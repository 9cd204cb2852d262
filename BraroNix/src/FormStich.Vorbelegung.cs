using System;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    public partial class FormStich : FormDb
    {
        /// <summary>
        /// Rebuilds the preset list of keyb_stich2 from dsStiVorbel for this file and method, as
        /// FormBrennholz.InitVorbel does; Calc("Vorbel") steps through dsStiVorbel in the same
        /// order.
        /// </summary>
        void InitVorbel()
        {
            Globals.theApp.dsStiVorbel.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString());
            Globals.text_vorbel = new string[Globals.theApp.dsStiVorbel.RecordCount];
            Globals.long_vorbel = new long[Globals.theApp.dsStiVorbel.RecordCount];
            int i = 0;
            while (!Globals.theApp.dsStiVorbel.Eof)
            {
                if (!Globals.theApp.dsStiVorbel.Load("Sti_Name").IsEmpty)
                    Globals.text_vorbel[i] = Globals.theApp.dsStiVorbel.Load("Sti_Name").strVal;
                else
                    Globals.text_vorbel[i] = Globals.theApp.dsStiVorbel.Load("Holzart").GetFormatedValue() + "-" + Globals.theApp.dsStiVorbel.Load("Sorte").GetFormatedValue() + "-" + Globals.theApp.dsStiVorbel.Load("Verwendungssorte").GetFormatedValue();
                Globals.long_vorbel[i] = i++;
                Globals.theApp.dsStiVorbel.MoveNext();
            }
            Keyboards.keyb_stich2.text_array = Globals.text_vorbel;
            Keyboards.keyb_stich2.value_long_array = Globals.long_vorbel;
            Keyboards.keyb_stich2.tot_pages = (i - 1) / Keyboards.keyb_stich2.page_length + 1;
            Keyboards.keyb_stich2.act_page = 1;
        }

        /// <summary>
        /// Rounding the result records of sample stiNummer per class and grade can leave their
        /// piece counts off the head's Ges_Stueckzahl. The difference goes piece by piece to the
        /// largest result record, on equal counts to the one whose class has most measured pieces
        /// (counts per class as in stkl_sti), so no record drops below 0.
        /// </summary>
        void Stueckzahlkorrektur(long[] counts, int stiNummer)
        {
            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + stiNummer.ToString());
            long lDiff = Globals.ConvertToLong(Dataset.Load("Ges_Stueckzahl").lVal);
            for (Globals.theApp.dsStiErgebnis.MoveFirst(); !Globals.theApp.dsStiErgebnis.Eof; Globals.theApp.dsStiErgebnis.MoveNext())
                lDiff -= Globals.ConvertToLong(Globals.theApp.dsStiErgebnis.Load("Ges_Stueckzahl").lVal);
            while (lDiff != 0 && Globals.theApp.dsStiErgebnis.RecordCount > 0)
            {
                long lMax = -1, lMess = -1;
                int iSatz = 0;
                for (Globals.theApp.dsStiErgebnis.MoveFirst(); !Globals.theApp.dsStiErgebnis.Eof; Globals.theApp.dsStiErgebnis.MoveNext())
                {
                    long lStk = Globals.ConvertToLong(Globals.theApp.dsStiErgebnis.Load("Ges_Stueckzahl").lVal);
                    long lKlasse = counts[Math.Max(0, Array.IndexOf(Globals.stkl_sti, Globals.theApp.dsStiErgebnis.Load("Staerkeklasse").GetFormatedValue()))];
                    if (lStk > lMax || (lStk == lMax && lKlasse > lMess))
                    {
                        iSatz = Globals.theApp.dsStiErgebnis.Index;
                        lMax = lStk;
                        lMess = lKlasse;
                    }
                }
                Globals.theApp.dsStiErgebnis.Index = iSatz;
                Globals.theApp.dsStiErgebnis.Read();
                Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = lMax + Math.Sign(lDiff);
                Globals.theApp.dsStiErgebnis.SaveDs();
                lDiff -= Math.Sign(lDiff);
            }
        }

        /// <summary>
        /// Started when Abschluss has run through: opens the pile entry for the pile of the
        /// sample shown, as FormBrennholz.Poltererfassung does.
        /// </summary>
        void timerPoltererfassung_Tick(object sender, EventArgs e)
        {
            timerPoltererfassung.Enabled = false;
            if (Dataset.Eof || Field("Polter_Nr").IsEmpty)
                return;
            Globals.theApp.dsPolterKopf.Reset(null);
            while (!Globals.theApp.dsPolterKopf.Eof)
            {
                if (Globals.theApp.dsPolterKopf.Load("Interne_ID").GetFormatedValue() == Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue())
                    break;
                Globals.theApp.dsPolterKopf.MoveNext();
            }
            Globals.iPoltererfassung = 2;
            if (Globals.theApp.dsPolterKopf.Eof)
            {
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
        /// The heading key of a field keyboard leaves the field without a choice, like the
        /// heading key btTab of the header form.
        /// </summary>
        void btTitle_Click(object sender, EventArgs e)
        {
            if (ActField != null)
                ActField.AfterInput();
        }

        /// <summary>
        /// Tapping the Waldort field opens the forest locations, as in the log and firewood entry.
        /// </summary>
        public override void FieldEntered(string lastfield)
        {
            if (lastfield == "Waldort")
            {
                tbPolterNr.Focus();
                btWaldort_Click(null, null);
            }
        }

        // Kopf2: no keyboard of this form carries this key, so it is never pressed.
        void btKopf2_Click(object sender, EventArgs e) { }
    }
}
