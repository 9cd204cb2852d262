/*
 * Validates the sample record being edited on this form before it is saved, in a fixed order; the
 * first failing check shows a message and hands back the text box that should receive the cursor.
 * Most rules branch on Hilf, which selects one of four sample procedures (1 to 4), and the same
 * value is used to restore the form's dataset filter. Besides reading the form's own fields, the
 * method scans the lot, timber and firewood datasets in Globals.theApp to check the lot number,
 * the lot's procedure and measuring method, and the pile number. It has side effects: an untyped
 * lot is stamped with the procedure letter and saved, and for an existing record the pile data is
 * updated through PolterAktualisieren once every check has passed. The two soft warnings are
 * raised only once each, because bPlausi2 and bPlausi3 are set before the first return.
 */
using System;
using System.Windows.Forms;

using static BraroNix.Globals;

namespace BraroNix
{
    public partial class FormStich : Sense.FormDb
    {
        /// <summary>
        /// A hard message plus a returned box stops the save. The two soft warnings return a box
        /// only on the call that sets their flag, so calling again with the same values gets past
        /// them. The pile-number question lets the user choose to continue.
        /// </summary>
        protected override Sense.TextBoxDb Test()
        {
            // Return null if valid or
            //   instance of Sense.TextBoxDb if invalid - cursor will set in this TextBox

            bool bDS;
            // Holds the sample number being checked, so each dataset row can be compared with it
            // during the scan.
            long haupt;

            // The cursor position is saved here because the duplicate scans move the form's
            // dataset and must put it back afterwards.
            int aktrec;
            // True when the dataset cursor is past the last row, which this method treats as
            // entering a new record that has no identity of its own yet.
            bool ende;

            //********************
            // Stichprobennummer
            //********************

            if (Field("Sti_Nummer").lVal == null || Field("Sti_Nummer").lVal == 0)
            {
                Globals.theApp.ShowMessageHard("Stichproben-Nummer fehlt!!!");
                return tbSti_Nummer;
            }

            // Only one or two digits are allowed: 99 passes, 100 is rejected.
            if (ConvertToInt(Field("Sti_Nummer").lVal) > 99)
            {
                Globals.theApp.ShowMessageHard("Nr darf nur 2-stellig sein!!!");
                return tbSti_Nummer;
            }

            //// doppelte Stichprobennummer verhindern

            bDS = false;
            // Duplicate check: every sample of the current file is scanned, whatever its procedure
            // type, because the form's filter is widened to the file alone at the Reset below.
            haupt = ConvertToLong(Field("Sti_Nummer").lVal);
            aktrec = this.Dataset.Index;
            ende = this.Dataset.Eof;
            long? id = null;

            // For an existing record its own identity is kept, so the scan does not count the
            // record as a duplicate of itself.
            if (!ende)
                id = this.Dataset.Identity;

            this.Dataset.Reset("ID_FILE = " + ID_File);
            while (!this.Dataset.Eof)
            {
                // For a new record any row with the same number is a duplicate; for an existing
                // record only rows with a different identity count.
                if (ende)
                {
                    if (this.Dataset.Load("Sti_Nummer").lVal == haupt)
                        bDS = true;
                }
                else
                {
                    if ((this.Dataset.Load("Sti_Nummer").lVal == haupt) && (this.Dataset.Identity != id))
                        bDS = true;
                }
                this.Dataset.MoveNext();
            }
            // Puts back the form's normal filter (file plus this procedure type) and the saved
            // position, so the form shows the record it showed before the scan.
            this.Dataset.Reset("ID_FILE = " + ID_File + " AND Sti_Type = " + Hilf);
            this.Dataset.Index = aktrec;
            if (bDS == true)
            {
                Globals.theApp.ShowMessageHard("Stichprobennr. existiert bereits!!!");
                return tbSti_Nummer;
            }

            // Procedure 4 records up to three wood species, each with a percentage; the other
            // procedures use the single Holzart field with no percentage.
            if (Hilf == 4)
            {
                //********************
                // Holzart 1
                //********************

                if (Field("Holzart_1").IsEmpty)
                {
                    Globals.theApp.ShowMessageHard("Holzart fehlt!");
                    return tbHolzart1;
                }
                if (!(Field("Holzart_1").IsEmpty))
                {
                    // The formatted text must appear exactly in text_holzart, so any padding in
                    // the formatted value has to match the list entries.
                    if (Array.IndexOf(text_holzart, Field("Holzart_1").GetFormatedValue()) == -1)
                    {
                        Globals.theApp.ShowMessageHard("Holzart unzulässig!");
                        return tbHolzart1;
                    }
                    if ((Field("Anteil_Holzart_1").lVal == null) || (Field("Anteil_Holzart_1").lVal == 0))
                    {
                        Globals.theApp.ShowMessageHard("Eingabe fehlt!");
                        return tbAnteil_Holzart1;
                    }
                }

                //****************************
                // hier "Holzart 2" - aktiviert
                //****************************

                if (!(Field("Holzart_2").IsEmpty))
                {
                    if (Array.IndexOf(text_holzart, Field("Holzart_2").GetFormatedValue()) == -1)
                    {
                        Globals.theApp.ShowMessageHard("Holzart unzulässig!");
                        return tbHolzart2;
                    }
                    if ((Field("Anteil_Holzart_2").lVal == null) || (Field("Anteil_Holzart_2").lVal == 0))
                    {
                        Globals.theApp.ShowMessageHard("Eingabe fehlt!");
                        return tbAnteil_Holzart2;
                    }
                }

                if (!(Field("Holzart_3").IsEmpty))
                {
                    if (Array.IndexOf(text_holzart, Field("Holzart_3").GetFormatedValue()) == -1)
                    {
                        Globals.theApp.ShowMessageHard("Holzart unzulässig!");
                        return tbHolzart3;
                    }
                    if ((Field("Anteil_Holzart_3").lVal == null) || (Field("Anteil_Holzart_3").lVal == 0))
                    {
                        Globals.theApp.ShowMessageHard("Eingabe fehlt!");
                        return tbAnteil_Holzart3;
                    }
                }

                // The three shares must add up to exactly 100, for example 60 + 30 + 10; 60 + 30
                // alone is rejected, and the cursor goes to the first share.
                if (!(ConvertToInt(Field("Anteil_Holzart_1").lVal) + ConvertToInt(Field("Anteil_Holzart_2").lVal) + ConvertToInt(Field("Anteil_Holzart_3").lVal) == 100))
                {
                    Globals.theApp.ShowMessageHard("Summe der Anteile <> 100%!");
                    return tbAnteil_Holzart1;
                }
            }
            else
            {
                //*****************
                // Holzart
                //*****************

                if (Field("Holzart").IsEmpty)
                {
                    Globals.theApp.ShowMessageHard("Holzart fehlt!");
                    return tbHolzart;
                }
                if (Array.IndexOf(text_holzart, Field("Holzart").GetFormatedValue()) == -1)
                {
                    Globals.theApp.ShowMessageHard("Holzart unzulässig!");
                    return tbHolzart;
                }
            }

            //*****************
            // Sorte
            //*****************

            if (Field("Sorte").IsEmpty)
            {
                Globals.theApp.ShowMessageHard("Sorte fehlt!");
                return tbSorte;
            }
            // The allowed Sorte depends on the procedure: 1 needs "IL", 2 and 3 need "L ", and 4
            // allows "S " or "IS". The trailing spaces are part of the two-character formatted
            // values being compared.
            if (Hilf == 1)
                if (Field("Sorte").GetFormatedValue() != "IL")
                {
                    Globals.theApp.ShowMessageHard("Sorte unzulässig!");
                    return tbSorte;
                }
            if ((Hilf == 2) || (Hilf == 3))
                if (Field("Sorte").GetFormatedValue() != "L ")
                {
                    Globals.theApp.ShowMessageHard("Sorte unzulässig!");
                    return tbSorte;
                }
            if (Hilf == 4)
                if (Field("Sorte").GetFormatedValue() != "S " && Field("Sorte").GetFormatedValue() != "IS")
                {
                    Globals.theApp.ShowMessageHard("Sorte unzulässig!");
                    return tbSorte;
                }
            // For procedure 4 with Sorte IS and use class BH or BA, a quality O share that is set
            // but neither 0 nor 100 (for example 40) clears the use-class box before the use-class
            // check that follows.
            if (Hilf == 4)
                if (Field("Sorte").GetFormatedValue() == "IS" && (Field("Verwendungssorte").GetFormatedValue() == "BH  " || Field("Verwendungssorte").GetFormatedValue() == "BA  "))
                {
                    if (Field("Anteil_Guete_O").lVal != null && Field("Anteil_Guete_O").lVal != 0 && Field("Anteil_Guete_O").lVal != 100)
                        tbVerwendungssorte.SetValue("");
                }

            //Check if Verwendungssorte exists
            if (Field("Verwendungssorte").IsEmpty || Array.IndexOf(long_vs_keyb, Field("Verwendungssorte").GetFormatedValue()) == -1)
            {
                Globals.theApp.ShowMessageHard("Verwendungssorte ungültig!!!");
                return tbVerwendungssorte;
            }

            // Procedure 4 narrows the use class further by Sorte: IS allows PH, BH or BA, and S
            // allows BH, VP or SB.
            if (Hilf == 4)
            {
                if (Field("Sorte").GetFormatedValue() == "IS" && Field("Verwendungssorte").GetFormatedValue() != "PH  " && Field("Verwendungssorte").GetFormatedValue() != "BH  " && Field("Verwendungssorte").GetFormatedValue() != "BA  ")
                {
                    Globals.theApp.ShowMessageHard("Verwendungssorte ungültig!!!");
                    return tbVerwendungssorte;
                }

                if (Field("Sorte").GetFormatedValue() == "S " && Field("Verwendungssorte").GetFormatedValue() != "BH  " && Field("Verwendungssorte").GetFormatedValue() != "VP  " && Field("Verwendungssorte").GetFormatedValue() != "SB  ")
                {
                    Globals.theApp.ShowMessageHard("Verwendungssorte ungültig!!!");
                    return tbVerwendungssorte;
                }
            }

            //*****************
            // LOSNUMMER_HOLZ
            //*****************

            if (Field("Losnummer_Holz").lVal == null || Field("Losnummer_Holz").lVal == 0)
            {
                Globals.theApp.ShowMessageHard("Los-Nummer ungültig!");
                return tbLosnummer_Holz;
            }

            // Linear search of the current file's lots for the entered lot number; the loop stops
            // on the matching row, so reaching Eof means no lot with that number is stored.
            Globals.theApp.dsLos.Reset("ID_FILE = " + ID_File);
            while (!Globals.theApp.dsLos.Eof)
            {
                if (Globals.theApp.dsLos.Load("Losnummer").lVal == Field("Losnummer_Holz").lVal)
                {
                    break;
                }
                Globals.theApp.dsLos.MoveNext();
            }
            if (Globals.theApp.dsLos.Eof)
            {
                Globals.theApp.ShowMessageHard("Los nicht gespeichert! Bitte eintragen!");
                return tbLosnummer_Holz;
            }

            //*****************
            // Rueckenmass
            //*****************

            if (Field("Wer").lVal == null)
            {
                // The two extra arguments are passed to ShowMessageHard only for the Wer/Wie
                // messages in this method.
                Globals.theApp.ShowMessageHard("Eingabe fehlt!", 1, 150);
                return tbWer;
            }
            if (Field("Wie").lVal == null)
            {
                Globals.theApp.ShowMessageHard("Eingabe fehlt!", 1, 150);
                return tbWie;
            }
            // Wer and Wie are combined into one two-digit code, Wer * 10 + Wie, which must be one
            // of the listed pairs. For example, Wer 2 and Wie 3 give 23, which is allowed, while
            // Wer 3 and Wie 2 give 32, which is rejected.
            if (Field("Wer").lVal * 10 + Field("Wie").lVal == 11
                || Field("Wer").lVal * 10 + Field("Wie").lVal == 12
                || Field("Wer").lVal * 10 + Field("Wie").lVal == 13
                || Field("Wer").lVal * 10 + Field("Wie").lVal == 21
                || Field("Wer").lVal * 10 + Field("Wie").lVal == 22
                || Field("Wer").lVal * 10 + Field("Wie").lVal == 23
                || Field("Wer").lVal * 10 + Field("Wie").lVal == 31
                || Field("Wer").lVal * 10 + Field("Wie").lVal == 33
                || Field("Wer").lVal * 10 + Field("Wie").lVal == 44)
            { }
            else
            {
                Globals.theApp.ShowMessageHard("Kombination unzulässig!", 1, 150);
                return tbWer;
            }

            //*********************
            // Qualitätsanteile
            //*********************

            Field("Summe_Anteil_Gueten").lVal = 0;
            if (Field("Anteil_Guete_N").lVal != null) Field("Summe_Anteil_Gueten").lVal = Globals.theApp.ConvertToInt(Field("Summe_Anteil_Gueten").lVal) + Globals.theApp.ConvertToInt(Field("Anteil_Guete_N").lVal);
            if (Field("Anteil_Guete_F").lVal != null) Field("Summe_Anteil_Gueten").lVal = Globals.theApp.ConvertToInt(Field("Summe_Anteil_Gueten").lVal) + Globals.theApp.ConvertToInt(Field("Anteil_Guete_F").lVal);
            if (Field("Anteil_Guete_K").lVal != null) Field("Summe_Anteil_Gueten").lVal = Globals.theApp.ConvertToInt(Field("Summe_Anteil_Gueten").lVal) + Globals.theApp.ConvertToInt(Field("Anteil_Guete_K").lVal);
            if (Field("Anteil_Guete_O").lVal != null) Field("Summe_Anteil_Gueten").lVal = Globals.theApp.ConvertToInt(Field("Summe_Anteil_Gueten").lVal) + Globals.theApp.ConvertToInt(Field("Anteil_Guete_O").lVal);
            if (Field("Anteil_Guete_5").lVal != null) Field("Summe_Anteil_Gueten").lVal = Globals.theApp.ConvertToInt(Field("Summe_Anteil_Gueten").lVal) + Globals.theApp.ConvertToInt(Field("Anteil_Guete_5").lVal);

            if (Field("Summe_Anteil_Gueten").lVal != 100)
            {
                Globals.theApp.ShowMessageHard("Summe der Qualitätsanteile <> 100%!");
                return tbAnteil_Guete_N;
            }

            // Procedure 1 allows the quality 5 share only to be empty, 0 or 100.
            if (Hilf == 1)
            {
                if (!((Field("Anteil_Guete_5").lVal == null) || (Field("Anteil_Guete_5").lVal == 0) || (Field("Anteil_Guete_5").lVal == 100)))
                {
                    Globals.theApp.ShowMessageHard("nur Qualität N/F/K oder O erlaubt!");
                    return tbAnteil_Guete_N;
                }
            }
            // For procedure 4, Sorte S or IS with use class BH or BA needs the quality 5 share to
            // be exactly 100.
            if (Hilf == 4)
                if ((Field("Sorte").GetFormatedValue() == "S " || Field("Sorte").GetFormatedValue() == "IS") && (Field("Verwendungssorte").GetFormatedValue() == "BH  " || Field("Verwendungssorte").GetFormatedValue() == "BA  "))
                    if (!(Field("Anteil_Guete_5").lVal == 100))
                    {
                        Globals.theApp.ShowMessageHard("nur Qualität O erlaubt!");
                        return tbAnteil_Guete_5;
                    }

            // For procedure 4 with use class PH, the quality 5 share must be 0.
            if (Hilf == 4)
                if (Field("Verwendungssorte").GetFormatedValue() == "PH  ")
                    if (ConvertToInt(Field("Anteil_Guete_5").lVal) != 0)
                    {
                        Globals.theApp.ShowMessageHard("Qualität 'O' nicht erlaubt bei VS=PH!");
                        return tbAnteil_Guete_5;
                    }

            // Every procedure except 1 needs an order length from 200 to 680 inclusive; a missing
            // value is rejected too.
            if (!(Hilf == 1))
                if ((Field("Bestelllaenge").lVal == null || (Field("Bestelllaenge").lVal < 200) || (Field("Bestelllaenge").lVal > 680)))
                {
                    Globals.theApp.ShowMessageHard("Bestelllänge unzulässig!");
                    return tbBestelllaenge;
                }

            // For procedure 4, lengths over 400 get a one-time soft warning. The flag is set
            // before returning, so the next call with the same length goes on.
            if (Hilf == 4)
            {
                if (Field("Bestelllaenge").lVal > 400)
                    if (!bPlausi3)
                    {
                        bPlausi3 = true;
                        Globals.theApp.ShowMessageSoft("Achtung! Die Vermessung von Längen > 4 m im Sektionsraummaß ist unzulässig. Wollen Sie trotzdem fortfahren?");
                        return tbBestelllaenge;
                    }
            }

            //********************
            // BHD-Gruppe
            //*********************

            if (Field("Holzschaden_Code1").lVal != null && Field("Holzschaden_Code1").lVal != 0 && (Array.IndexOf(long_holzschaden, Field("Holzschaden_Code1").lVal) == -1))
            {
                Globals.theApp.ShowMessageHard("Holzschaden 1 unzulässig!");
                return tbHolzschaden_Code1;
            }

            if ((Field("Holzschaden_Code2").lVal != null && Field("Holzschaden_Code2").lVal != 0) && (Array.IndexOf(long_holzschaden, Field("Holzschaden_Code2").lVal) == -1))
            {
                Globals.theApp.ShowMessageHard("Holzschaden 2 unzulässig!");
                return tbHolzschaden_Code2;
            }

            // Two non-zero codes must differ, and code 2 may only be set when code 1 is set, so
            // codes fill in from the first slot.
            if (((Field("Holzschaden_Code1").lVal != null && Field("Holzschaden_Code1").lVal != 0) && Field("Holzschaden_Code1").lVal == Field("Holzschaden_Code2").lVal))
            {
                Globals.theApp.ShowMessageHard("Holzschaden 1 und 2 identisch!");
                return tbHolzschaden_Code2;
            }

            if ((Field("Holzschaden_Code1").lVal == null || Field("Holzschaden_Code1").lVal == 0) &&
                (Field("Holzschaden_Code2").lVal != null && Field("Holzschaden_Code2").lVal != 0))
            {
                Globals.theApp.ShowMessageHard("Holzschaden 2 unzulässig!");
                return tbHolzschaden_Code2;
            }

            // The diameter group must be non-zero and in long_bhd; the trafficability code must be
            // a listed string in long_bef.
            if ((Field("BHD_Gruppe").lVal == null || Field("BHD_Gruppe").lVal == 0) || (Array.IndexOf(long_bhd, Field("BHD_Gruppe").lVal) == -1))
            {
                Globals.theApp.ShowMessageHard("BHD-Gruppe unzulässig!");
                return tbBHD_Gruppe;
            }

            if ((Field("MBT_Befahrbarkeit").IsEmpty) || (Array.IndexOf(long_bef, Field("MBT_Befahrbarkeit").GetFormatedValue()) == -1))
            {
                Globals.theApp.ShowMessageHard("Befahrbarkeit ungültig!");
                return tbMBT_Befahrbarkeit;
            }

            // Length grading is checked against long_la for procedure 1 and against lah_l for
            // procedure 3, where a non-zero Abstand is also required.
            if (Hilf == 1)
            {
                if ((Field("Laengenaushaltung").IsEmpty) || (Array.IndexOf(long_la, Field("Laengenaushaltung").GetFormatedValue()) == -1))
                {
                    Globals.theApp.ShowMessageHard("Längenaushaltung unzulässig!");
                    return tbLaengenaushaltung;
                }
            }
            if (Hilf == 3)
            {
                if (Field("Abstand").lVal == null || Field("Abstand").lVal == 0)
                {
                    Globals.theApp.ShowMessageHard("Eingabe fehlt!");
                    return tbAbstand;
                }
                if ((Field("Laengenaushaltung").IsEmpty) || (Array.IndexOf(lah_l, Field("Laengenaushaltung").GetFormatedValue()) == -1))
                {
                    Globals.theApp.ShowMessageHard("Längenaushaltung unzulässig!");
                    return tbLaengenaushaltung;
                }
            }

            // A missing forest-location index is reported on the sample-number box.
            if (Field("WO_Index").lVal == null || Field("WO_Index").lVal == 0)
            {
                Globals.theApp.ShowMessageHard("Waldort fehlt!");
                return tbSti_Nummer;
            }

            // The name may not contain any character Windows forbids in file names (< > ? " : | \
            // / *), nor a single quote.
            if ((
                ((Field("Sti_Name").GetFormatedValue().IndexOf('<') >= 0) ||
                (Field("Sti_Name").GetFormatedValue().IndexOf('>') >= 0) ||
                (Field("Sti_Name").GetFormatedValue().IndexOf('?') >= 0) ||
                (Field("Sti_Name").GetFormatedValue().IndexOf('"') >= 0) ||
                (Field("Sti_Name").GetFormatedValue().IndexOf(':') >= 0) ||
                (Field("Sti_Name").GetFormatedValue().IndexOf('|') >= 0) ||
                (Field("Sti_Name").GetFormatedValue().IndexOf('\\') >= 0) ||
                (Field("Sti_Name").GetFormatedValue().IndexOf('/') >= 0) ||
                (Field("Sti_Name").GetFormatedValue().IndexOf('*') >= 0)))
                ||
                (Field("Sti_Name").GetFormatedValue().IndexOf('\'') >= 0)
                )
            {
                Globals.theApp.ShowMessageHard("Im Stichprobennamen befindet sich ein unerlaubtes Zeichen!");
                return tbSti_Name;
            }

            // Maps the procedure to the one-letter lot type stored in Los_Typ: 1 P, 2 M, 3 F, 4 R.
            // Any other Hilf leaves the string empty.
            string text_ht = "";
            switch (Hilf)
            {
                case 1:
                    text_ht = "P";
                    break;
                case 2:
                    text_ht = "M";
                    break;
                case 3:
                    text_ht = "F";
                    break;
                case 4:
                    text_ht = "R";
                    break;
            }

            //test Losart vs probeart
            Globals.theApp.dsLos.MoveFirst();
            while (!Globals.theApp.dsLos.Eof)
            {
                if (Globals.theApp.dsLos.Load("Losnummer").lVal == Field("Losnummer_Holz").lVal)
                {
                    // The first sample saved into an untyped lot fixes the lot's type by writing
                    // the procedure letter and saving the lot row. After that, samples of another
                    // procedure are rejected for that lot.
                    if (Globals.theApp.dsLos.Load("Los_Typ").IsEmpty)
                    {
                        Globals.theApp.dsLos.Read();
                        Globals.theApp.dsLos.Field("Los_Typ").strVal = text_ht;
                        Globals.theApp.dsLos.SaveDs();
                    }
                    else
                        if (Globals.theApp.dsLos.Load("Los_Typ").GetNoSpacesValue() != text_ht)
                    {
                        Globals.theApp.ShowMessageHard("Aufnahmeverfahren in diesem Los nicht zulässig!");
                        return tbLosnummer_Holz;
                    }

                    // Each procedure needs a particular measuring-method code on the lot: 11 for
                    // procedure 4, 21 for procedures 1 and 2, and 22 for procedure 3.
                    if (Hilf == 4)
                        if (!(ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal) == 11))
                        {
                            Globals.theApp.ShowMessageHard("Art der Maßermittlung in diesem Los nicht zulässig!");
                            return tbLosnummer_Holz;
                        }

                    if (Hilf == 1 || Hilf == 2)
                        if (!(ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal) == 21))
                        {
                            Globals.theApp.ShowMessageHard("Art der Maßermittlung in diesem Los nicht zulässig!");
                            return tbLosnummer_Holz;
                        }
                    if (Hilf == 3)
                        if (!(ConvertToLong(Globals.theApp.dsLos.Load("Ermittlungsart_PM").lVal) == 22))
                        {
                            Globals.theApp.ShowMessageHard("Art der Maßermittlung in diesem Los nicht zulässig!");
                            return tbLosnummer_Holz;
                        }

                    break;
                }
                Globals.theApp.dsLos.MoveNext();
            }

            //********************
            // Gesamtstückzahl
            //********************

            if (Hilf == 2 || Hilf == 3)
                if (ConvertToLong(Field("Ges_Stueckzahl").lVal) == 0)
                {
                    if (!bPlausi2)
                    {
                        bPlausi2 = true;
                        Globals.theApp.ShowMessageSoft("Gesamtstück eingeben?");
                        return tbGes_Stueckzahl;
                    }
                }

            //********************
            // Polternummer
            //********************

            if (Globals.theApp.ConvertToLong(Field("Polter_Nr").lVal) == 0)
            {
                if (Globals.theApp.ShowMessageYesNo("Polternummer fehlt, trotzdem speichern?") == DialogResult.No)
                    return tbPolterNr;
            }

            if (Globals.theApp.ConvertToLong(Field("Polter_Nr").lVal) > 0)
            {
                aktrec = this.Dataset.Index;
                // The unit strings are six characters with a trailing space, to match the
                // formatted P_einheit_kurz values; a record whose Sti_Type field is 4 uses the
                // stacked-volume unit, any other value the solid-volume unit.
                string hilf_eh = "fm oR ";
                if (Field("Sti_Type").lVal == 4)
                    hilf_eh = "rm mR ";
                // In the timber dataset the same pile number may not appear again in the same lot,
                // and in any lot it may only appear with the same unit.
                Globals.theApp.dsHolz.MoveFirst();
                while (!Globals.theApp.dsHolz.Eof)
                {
                    if (Globals.theApp.dsHolz.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal
                        && Globals.theApp.dsHolz.Load("Losnummer_Holz").lVal == Field("Losnummer_Holz").lVal)
                    {
                        Globals.theApp.ShowMessageOk("Polternummer in diesem Los bereits verwendet, bitte ändern!");
                        this.Dataset.Index = aktrec;
                        return tbPolterNr;
                    }
                    if (Globals.theApp.dsHolz.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal)
                        if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() != hilf_eh)
                        {
                            Globals.theApp.ShowMessageOk("Polternummer existiert in Los '" + Globals.theApp.dsHolz.Load("Losnummer_Holz").GetNoSpacesValue() + "' mit unterschiedlicher Einheit, bitte ändern!");
                            this.Dataset.Index = aktrec;
                            return tbPolterNr;
                        }

                    Globals.theApp.dsHolz.MoveNext();
                }
                // The firewood dataset is checked only for a unit mismatch on the same pile
                // number, in any lot.
                Globals.theApp.dsBrennholz.MoveFirst();
                while (!Globals.theApp.dsBrennholz.Eof)
                {
                    if (Globals.theApp.dsBrennholz.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal)
                    {
                        if (Globals.theApp.dsBrennholz.Load("P_einheit_kurz").GetFormatedValue() != hilf_eh)
                        {
                            Globals.theApp.ShowMessageOk("Polternummer existiert in Los '" + Globals.theApp.dsBrennholz.Load("Losnummer_Holz").GetNoSpacesValue() + "' mit unterschiedlicher Einheit, bitte ändern!");
                            return tbPolterNr;
                        }
                    }

                    Globals.theApp.dsBrennholz.MoveNext();
                }
                // Scans the current file's samples of every procedure type, skipping this record
                // by identity, with the same two rules; a row's unit is derived from its Sti_Type
                // instead of being read from a stored unit field.
                long? aktuell_id = this.Dataset.Identity;
                this.Dataset.Reset("ID_FILE = " + ID_File);
                while (!this.Dataset.Eof)
                {
                    if (this.Dataset.Identity != aktuell_id)
                    {
                        if (this.Dataset.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal
                            && this.Dataset.Load("Losnummer_Holz").lVal == Field("Losnummer_Holz").lVal)
                        {
                            Globals.theApp.ShowMessageOk("Polternummer in diesem Los bereits verwendet, bitte ändern!");
                            // Each exit from this scan restores the procedure filter and saved
                            // position, as does the normal end of the loop.
                            this.Dataset.Reset("ID_FILE = " + ID_File + " AND Sti_Type = " + Hilf);
                            this.Dataset.Index = aktrec;
                            return tbPolterNr;
                        }
                        if (this.Dataset.Load("Polter_Nr").lVal == Field("Polter_Nr").lVal)
                        {
                            string hilf_eh2 = "fm oR ";
                            if (this.Dataset.Load("Sti_Type").lVal == 4)
                                hilf_eh2 = "rm mR ";
                            if (hilf_eh2 != hilf_eh)
                            {
                                Globals.theApp.ShowMessageOk("Polternummer existiert in Los '" + this.Dataset.Load("Losnummer_Holz").GetNoSpacesValue() + "' mit unterschiedlicher Einheit, bitte ändern!");
                                this.Dataset.Reset("ID_FILE = " + ID_File + " AND Sti_Type = " + Hilf);
                                this.Dataset.Index = aktrec;
                                return tbPolterNr;
                            }
                        }
                    }
                    this.Dataset.MoveNext();
                }
                this.Dataset.Reset("ID_FILE = " + ID_File + " AND Sti_Type = " + Hilf);
                this.Dataset.Index = aktrec;
            }

            //********************************
            // regulerer Abschluss
            //********************************

            if (!this.Dataset.Eof)
            {
                long alt_polter = Globals.theApp.ConvertToLong(this.Dataset.Load("Polter_Nr").lVal);
                long alt_wp_nummer = Globals.theApp.ConvertToLong(this.Dataset.Load("Losnummer_Holz").lVal);
                long neues_polter = Globals.theApp.ConvertToLong(Field("Polter_Nr").lVal);
                long neues_wp_nummer = Globals.theApp.ConvertToLong(Field("Losnummer_Holz").lVal);
                Globals.theApp.PolterAktualisieren(alt_polter, alt_wp_nummer, neues_polter, neues_wp_nummer, false, false, false);
            }

            // All checks passed, so null tells the caller that the record may be saved.
            return null;
        }
    }
}
