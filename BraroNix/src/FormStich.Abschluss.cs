/*
 * Closes the sample set shown in this form. A first pass checks every sample record in
 * this.Dataset against its input rows in dsStiEingabe. If any check fails, it shows a modal list
 * of messages, positions the user on the chosen sample and returns false without calculating
 * anything. If all checks pass, one block for the current Hilf value (1 to 4) processes each
 * sample not yet flagged StiCalculated = 1. It derives diameters and volumes, writes result rows
 * per quality share into dsStiErgebnis and flags the sample. The cursors of this.Dataset,
 * dsStiEingabe and dsStiErgebnis are shared state, so every block resets or rewinds them before
 * reading.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Sense;

namespace BraroNix
{
    public partial class FormStich : FormDb
    {
        /// <summary>
        /// Returns true only after the block for the current Hilf value has run through all
        /// samples. Every refusal, failed check or missing total count returns false. The
        /// validation pass always covers all samples, but the calculation blocks skip samples
        /// already flagged StiCalculated = 1. A later call therefore only calculates samples that
        /// are new or whose flag was reset elsewhere.
        /// </summary>
        public Boolean Abschluss()
        {
            // Receives the record index of each sample as a calculation block starts on it.
            int nPos = -1;

            // A head record whose Hab_Name starts with MODELL-HAB blocks the whole closing before
            // any data is read or changed. The comparison is ordinal, so it is case-sensitive.
            if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().StartsWith("MODELL-HAB", StringComparison.Ordinal))
            {
                theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
                return false;
            }

            // With no sample records there is nothing to check or calculate, so the method stops
            // here without opening the error list.
            if (this.Dataset.RecordCount == 0)
            {
                Globals.theApp.ShowMessageOk("Es wurden noch keine Stichproben angelegt!");
                return false;
            }


            // The FormInfo dialog serves as an error collector. Each failed check adds one line to
            // lbLines, and the dialog is shown only if bFehler ends up true. Every line starts
            // with the Sti_Nummer and a colon, and the error handling further down relies on that
            // format to find the sample again.
            FormInfo form = new FormInfo(Globals.theApp, 0);
            form.Text = "Fehlerprotokoll StiP-Abschluss";
            bool bFehler = false;
            
            // Validation pass over all samples from the first, including ones already calculated.
            // It leaves the cursor at Eof, which is why each calculation block calls MoveFirst
            // again.
            this.Dataset.MoveFirst();
            while (!this.Dataset.Eof)
            {
                // Loads only the input rows of this sample and Hilf type. In Volumenermittlung
                // mode the rows are looked up under ID_FILE = -1 instead of the current file id.
                // Every Reset and ClearTable in this method makes the same choice of filter.
                if (Globals.bVolumenermittlung == true)
                    Globals.theApp.dsStiEingabe.Reset("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                else
                    Globals.theApp.dsStiEingabe.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                // A sample without any input rows gets one error line, and none of the
                // type-specific checks below run for it.
                if (Globals.theApp.dsStiEingabe.Eof)
                {
                    form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": keine Elementsätze");
                    bFehler = true;
                }
                else
                {
                    // Type 1: the recorded total count must be at least the sum of the counted
                    // pieces. For example, input rows with 5 and 7 pieces sum to 12, so a total of
                    // 10 is reported while 12 or more passes.
                    if (Hilf == 1)
                    {
                        int SummeStk = 0;
                        while (!Globals.theApp.dsStiEingabe.Eof)
                        {
                            SummeStk += Globals.ConvertToInt(Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal);
                            Globals.theApp.dsStiEingabe.MoveNext();
                        }

                        if (Globals.ConvertToInt(this.Dataset.Load("Ges_Stueckzahl").lVal) < SummeStk)
                        {
                            form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Gesamtstück muss >= erfasste Stämme sein!");
                            bFehler = true;
                        }
                    }

                    // Type 3: pieces are summed per side. The MoveFirst makes the loop start at
                    // the first row of the sample.
                    if (Hilf == 3)
                    {
                        int vorne = 0, hinten = 0;
                        Globals.theApp.dsStiEingabe.MoveFirst();
                        while (!Globals.theApp.dsStiEingabe.Eof)
                        {
                            // The side is compared as formatted text against exactly "hinten";
                            // every other value, including an empty one, counts as vorne.
                            if (Globals.theApp.dsStiEingabe.Load("Seite").GetFormatedValue() == "hinten") 
                                hinten += (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                            else
                                vorne += (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                            Globals.theApp.dsStiEingabe.MoveNext();
                        }

                        // Integer division means the question appears only when the larger side
                        // exceeds twice the smaller one. With vorne 22 and hinten 10, 22 / 2 = 11
                        // > 10 asks the user; with vorne 21, 21 / 2 = 10 does not. Equal sides
                        // enter neither branch.
                        if (vorne > hinten)
                        {
                            if (vorne / 2 > hinten)
                            {
                                // The user can accept the deviation with Yes. Only No records an
                                // error line for this sample.
                                if (Globals.theApp.ShowMessageYesNo("Abweichung Gesamtstück vorne zu hinten über 50% hoch. Korrekt?") == DialogResult.No)
                                {
                                    form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Abweichung Gesamtstück vorne zu hinten über 50% hoch");
                                    bFehler = true;
                                }
                            }
                        }

                        // Mirror of the check above with the sides swapped, so the same rule
                        // applies whichever side has more pieces.
                        if (hinten > vorne)
                        {
                            if (hinten / 2 > vorne)
                            {
                                if (Globals.theApp.ShowMessageYesNo("Abweichung Gesamtstück vorne zu hinten über 50% hoch. Korrekt?") == DialogResult.No)
                                {
                                    form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Abweichung Gesamtstück vorne zu hinten über 50% hoch");
                                    bFehler = true;
                                }
                            }
                        }
                    }

                    // Type 4 reads its input rows by record position, not by a key. Setting Index
                    // moves dsStiEingabe to that row, and Load then reads its Vorne or Hinten
                    // column. Each check therefore depends on the rows of a sample being stored in
                    // the fixed order used here.
                    if (Hilf == 4)
                    {
                        Globals.theApp.dsStiEingabe.Index = 0;
                        if (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) == 0)
                        {
                            form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Poltergesamtlänge vorne fehlt");
                            bFehler = true;
                        }
                        Globals.theApp.dsStiEingabe.Index = 1;
                        if (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) == 0)
                        {
                            form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Sektionslänge fehlt");
                            bFehler = true;
                        }
                        Globals.theApp.dsStiEingabe.Index = 2;
                        if (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) == 0)
                        {
                            form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Länge Polterteil A vorne fehlt");
                            bFehler = true;
                        }
                        // Row 24 is checked only in the Vorne column. The Hinten column is checked
                        // for rows 0 and 2 and for the 3/25 pair, but not for rows 1 or 24.
                        Globals.theApp.dsStiEingabe.Index = 24;
                        if (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) == 0)
                        {
                            form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Sektionshöhen fehlen");
                            bFehler = true;
                        }
                        // Row 25 is required only when row 3 holds a positive Vorne value. If row
                        // 3 is zero or below, a missing row 25 is accepted.
                        Globals.theApp.dsStiEingabe.Index = 3;
                        if (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) > 0)
                        {
                            Globals.theApp.dsStiEingabe.Index = 25;
                            if (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) == 0)
                            {
                                form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Höhe B vorne fehlt");
                                bFehler = true;
                            }
                        }
                        // The same position-based checks follow for the Hinten column.
                        Globals.theApp.dsStiEingabe.Index = 0;
                        if (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Hinten").lVal) == 0)
                        {
                            form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Poltergesamtlänge hinten fehlt");
                            bFehler = true;
                        }
                        Globals.theApp.dsStiEingabe.Index = 2;
                        if (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Hinten").lVal) == 0)
                        {
                            form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Länge Polterteil A hinten fehlt");
                            bFehler = true;
                        }
                        Globals.theApp.dsStiEingabe.Index = 3;
                        if (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Hinten").lVal) > 0)
                        {
                            Globals.theApp.dsStiEingabe.Index = 25;
                            if (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Hinten").lVal) == 0)
                            {
                                form.lbLines.Items.Add(this.Dataset.Load("Sti_Nummer").lVal.ToString() + ": Höhe B hinten fehlt");
                                bFehler = true;
                            }
                        }
                    }
                }
                this.Dataset.MoveNext();
            }

            // On any error no calculation happens. The list opens with its first line selected,
            // and after the modal dialog closes, whichever line is selected decides which sample
            // the user is taken to.
            if (bFehler)
            {
                form.lbLines.SelectedIndex = 0;
                form.ShowDialog();

                string Fehler = form.lbLines.Items[form.lbLines.SelectedIndex].ToString();
                // When the section entry form is the active form, the chosen message goes to that
                // form as strFehlermeldung. It is not resolved to a sample here.
                if (Globals.theApp.activeForm == Globals.theApp.formSektionEingabe)
                {
                    Globals.theApp.formSektionEingabe.strFehlermeldung = Fehler;
                    tbPolterNr.Focus();
                    return false;
                }
                else
                {
                    // Takes the text before the first colon as the sample number, so "17:
                    // Sektionslänge fehlt" gives 17. This works because every error line above is
                    // built as Sti_Nummer plus ":".
                    int iStNr = Globals.ConvertToInt(Fehler.Substring(0, Fehler.IndexOf(':')));

                    // Positions dsStiKopf on the first record with that Sti_Nummer. If no record
                    // matches, the loop leaves dsStiKopf at Eof.
                    Globals.theApp.dsStiKopf.MoveFirst();
                    while (!Globals.theApp.dsStiKopf.Eof)
                    {
                        if (Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal == iStNr)
                            break;
                        Globals.theApp.dsStiKopf.MoveNext();
                    }

                    // When this.Dataset is not at Bof, it steps back one record so SetPrevString
                    // can use that record's values. It then steps forward again, leaving the
                    // cursor where it was.
                    this.ClearPrev();
                    if (!this.Dataset.Bof)
                    {
                        this.Dataset.MovePrev();
                        this.SetPrevString();
                        this.Dataset.MoveNext();
                    }

                    // If another form has become active, nothing more is loaded or focused here.
                    if (Globals.theApp.activeForm != this)
                    {
                        return false;
                    }

                    // Read loads the current record into the form. Focus then goes to tbPolterNr
                    // for type 4 and to the total count box for the other types.
                    Read();
                    if (Hilf == 4)
                        tbPolterNr.Focus();
                    else
                        tbGes_Stueckzahl.Focus();
                    
                    return false;
                }
            }


            //*** Volumen InnenRinde berechnen ***
            if (Hilf == 1)  //StiHolz
            {
                // Type 1 calculation. Each sample not yet flagged StiCalculated = 1 is processed
                // in turn, and flagged samples are passed over.
                this.Dataset.MoveFirst();
                while (!this.Dataset.Eof)
                {
                    if (!(this.Dataset.Load("StiCalculated").lVal == 1))
                    {
                        nPos = this.Dataset.Index;

                        // A missing or zero total count stops the whole method with false. Samples
                        // processed before this one keep their saved results and flags, so a later
                        // call goes on with the remaining samples.
                        if (this.Dataset.Load("Ges_Stueckzahl").lVal == null || this.Dataset.Load("Ges_Stueckzahl").lVal == 0)
                        {
                            Globals.theApp.ShowMessageOk("Die Gesamtstückzahl für Sti Nr. " + this.Dataset.Load("Sti_Nummer").lVal.ToString() + " fehlt!");
                            return false;
                        }

                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiEingabe.Reset("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                        else
                            Globals.theApp.dsStiEingabe.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());

                        // Clears the StiCalculated flag on every input row of this sample. The
                        // grouping loop below uses that flag to mark rows it has already used, so
                        // all rows must start at zero even if an earlier run left some marked. The
                        // changes are saved with SaveDsNoUpdate and committed by the single Update
                        // after grouping.
                        while (!Globals.theApp.dsStiEingabe.Eof)
                        {
                            Globals.theApp.dsStiEingabe.Read();
                            Globals.theApp.dsStiEingabe.Field("StiCalculated").lVal = 0;
                            Globals.theApp.dsStiEingabe.SaveDsNoUpdate();
                            Globals.theApp.dsStiEingabe.MoveNext();
                        }

                        // Deletes this sample's previous result rows so that the new ones replace
                        // them instead of adding to them. This runs before the Holznummer scan, so
                        // numbers freed here can be handed out again.
                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                        else
                            Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());

                        Globals.theApp.dsStiEingabe.MoveFirst();
                        // Running totals for the sample. lStkInnenRinde sums all piece counts.
                        // lStkAussenRinde sums Laenge × Stueckzahl within one diameter group and
                        // restarts for each group. lStkAussenRindeGesamt and lVAussenRinde_Rest
                        // add up the group length sums and the group volumes over all groups.
                        long? lStkInnenRinde = 0;
                        long? lStkAussenRinde = 0;
                        long? lLAussenRinde = 0;
                        long? lVAussenRinde = 0;
                        long? lFestmAussenRinde = 0;
                        long? lStkAussenRindeGesamt = 0;
                        long? lVAussenRinde_Rest = 0;
                        // Groups the input rows by net diameter, Durchmesser_oR minus Rindenabzug.
                        // The outer loop stops at the first unmarked row and takes its net
                        // diameter. The inner loop scans from there to the end, adding and marking
                        // every unmarked row with that net diameter. The cursor then rewinds, so
                        // the outer loop only ends once every row is marked and MoveNext walks
                        // past all of them.
                        while (!Globals.theApp.dsStiEingabe.Eof)
                        {
                            if (Globals.theApp.ConvertToInt(Globals.theApp.dsStiEingabe.Load("StiCalculated").lVal) == 0)
                            {
                                // Worked example: rows (Durchmesser_oR 32, Rindenabzug 2, Laenge
                                // 4, 3 pieces) and (30, 0, 5, 2 pieces) both have net diameter 30.
                                // They form one group with 5 pieces and a length sum of 4 × 3 + 5
                                // × 2 = 22.
                                long? lD_oR = Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Durchmesser_oR").lVal) - Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Rindenabzug").lVal);

                                while (!Globals.theApp.dsStiEingabe.Eof)
                                {
                                    // Only unmarked rows join a group. Rows join by net value
                                    // alone, so different diameter and bark values with the same
                                    // difference still end up in one group.
                                    if (Globals.theApp.ConvertToInt(Globals.theApp.dsStiEingabe.Load("StiCalculated").lVal) == 0 && (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Durchmesser_oR").lVal) - Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Rindenabzug").lVal)) == lD_oR)
                                    {
                                        lStkInnenRinde += Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                                        lLAussenRinde = Globals.theApp.dsStiEingabe.Load("Laenge").lVal * Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                                        lStkAussenRinde += lLAussenRinde;

                                        // Read loads this row into the edit buffer before the flag
                                        // is set. The save then writes the row back with
                                        // StiCalculated = 1, so the outer loop never picks it up
                                        // again.
                                        Globals.theApp.dsStiEingabe.Read();
                                        Globals.theApp.dsStiEingabe.Field("StiCalculated").lVal = 1;
                                        Globals.theApp.dsStiEingabe.SaveDsNoUpdate();
                                    }
                                    Globals.theApp.dsStiEingabe.MoveNext();
                                }
                                //Stm/Stm-VAusenRinde 
                                float Maussenr = (float)(lD_oR) * (float)lD_oR;
                                // Cross-section of the group: net diameter squared times 31416 /
                                // 40000, which equals 0.7854, then rounded. For net diameter 30:
                                // 900 × 0.7854 = 706.86, stored as 707.
                                float VAussenr = Maussenr * 31416F / 40000;
                                lFestmAussenRinde = (long)(VAussenr + 0.5);
                                //m3: Stm-A ohne Rinde (in cm2), L in m
                                VAussenr = lFestmAussenRinde.Value * (float)lStkAussenRinde;
                                // Group volume: the rounded area times the group length sum,
                                // divided by 10000 and rounded. Continuing the example, 707 × 22 =
                                // 15554, and 15554 / 10000 + 0.5 truncates to 2.
                                lVAussenRinde = (long)(VAussenr / 10000 + 0.5);

                                // The group totals are added here, before the group length sum is
                                // reset below.
                                lStkAussenRindeGesamt += lStkAussenRinde;
                                lVAussenRinde_Rest += lVAussenRinde;
                                
                                lStkAussenRinde = 0;
                                // Rewinds so that the next outer pass finds the next unmarked row
                                // from the start.
                                Globals.theApp.dsStiEingabe.MoveFirst();
                            }
                            else
                            {
                                Globals.theApp.dsStiEingabe.MoveNext();
                            }
                        }

                        // Commits the flag changes saved with SaveDsNoUpdate in the reset and
                        // grouping loops.
                        Globals.theApp.dsStiEingabe.Update();

                        //Hochrechnung    
                        long hochrechnung = (long)(Globals.ConvertToLong(this.Dataset.Load("Ges_Stueckzahl").lVal) * 100F / (float)lStkInnenRinde + 0.5);
                        // Derives a mean diameter back from the totals in three steps. Total
                        // volume × 1000000 / total length sum, rounded. Then × 40000 / 3141600,
                        // rounded. Then the rounded square root. With volume 2 and length sum 22:
                        // 90909.09 becomes 90909, then 1157.49 becomes 1157, and √1157 ≈ 34.01
                        // gives 34.
                        lFestmAussenRinde = (long)(lVAussenRinde_Rest.Value * 1000000F / (float)lStkAussenRindeGesamt + 0.5);
                        long? iFestHochGesamt = (long)(lFestmAussenRinde.Value * 40000F / 3141600F + 0.5);

                        long? iAFestmAussenRindeGesamt = (long)(Math.Sqrt(iFestHochGesamt.Value)+0.5);
                        //evtl. mit Rinde berechnen

                        this.Dataset.Read();
                        // The comparison includes the trailing space of the stored value "mit
                        // Rinde ". Any other value takes the else branch, which stores
                        // Durchmesser_mR as null.
                        if (this.Dataset.Field("Sti_Riabzug").GetFormatedValue() == "mit Rinde ")
                        {
                            // Durchmesser_mR keeps the diameter from before the factor below is
                            // applied. The recalculated diameter goes into Mittendurchmesser and
                            // Durchmesser_oR further down.
                            this.Dataset.Field("Durchmesser_mR").lVal = iAFestmAussenRindeGesamt;
                            double Re = 1.0;

                            // Looks up a factor Re in Globals.RA. The row index is the holzart_RA
                            // entry for this Holzart minus one, so holzart_RA holds 1-based row
                            // numbers. If the Holzart is not in text_holzart, Re stays 1.0 and the
                            // volume is unchanged.
                            int iPos = Array.IndexOf<string>(Globals.text_holzart, this.Dataset.Field("Holzart").GetFormatedValue());
                            if (iPos != -1)
                            {
                                int reIndex = 0;
                                // Maps the diameter to a column from 0 to 20. Up to 10 gives 0; 11
                                // to 29 give diameter − 10 (11 gives 1, 29 gives 19); 30 and above
                                // give 20.
                                if (iAFestmAussenRindeGesamt <= 10)
                                    reIndex = 0;
                                else if (iAFestmAussenRindeGesamt >= 11 && iAFestmAussenRindeGesamt <= 29)
                                    reIndex = (int)iAFestmAussenRindeGesamt.Value - 10;
                                else if (iAFestmAussenRindeGesamt >= 30)
                                    reIndex = 20;
                                Re = Globals.RA[(Globals.holzart_RA[iPos]) - 1][reIndex];

                            }
                            // Applies the factor to the total volume and rounds, so Re 0.9 turns
                            // 20 into 18. The lines after it repeat the three-step diameter
                            // derivation from the scaled volume.
                            lVAussenRinde_Rest = (long)((float)lVAussenRinde_Rest.Value * Re + 0.5);

                            //hier aktuelle MSRAR und HSRAR berechnen. LVAussenRinde (Stück-Festmeter) muss mit HochR. übereinstimmen 
                            lFestmAussenRinde = (long)(lVAussenRinde_Rest.Value * 1000000F / (float)lStkAussenRindeGesamt + 0.5);
                            //m3: Stm, Volumen des mittleren Stammes; A in cm2
                            //{ Stm-Volumen für gegebenen Stammanteil }
                            iFestHochGesamt = (long)(lFestmAussenRinde.Value * 40000F / 3141600F + 0.5);
                            //quardratischer Mitteldurchmesser
                            iAFestmAussenRindeGesamt = (long)(Math.Sqrt(iFestHochGesamt.Value) + 0.5);
                        }
                        else
                        {
                            this.Dataset.Field("Durchmesser_mR").lVal = null;
                        }
                        //Korrektur, für HM und das FV
                        float korv = lVAussenRinde_Rest.Value * (float)hochrechnung;
                        long? iKorv = (long)(korv / 100 + 0.5);
                        // The same derived diameter is written as both Mittendurchmesser and
                        // Durchmesser_oR, and the strength class is taken from it.
                        this.Dataset.Field("Mittendurchmesser").lVal = iAFestmAussenRindeGesamt;
                        this.Dataset.Field("Durchmesser_oR").lVal = iAFestmAussenRindeGesamt;
                        this.Dataset.Field("Staerkeklasse").strVal = Globals.theApp.GetStkl(Globals.ConvertToLong(Field("Durchmesser_oR").lVal));

                        // stkl_code is set only when the class is not empty and is listed in
                        // text_stkl; otherwise the field keeps whatever the record held.
                        if (!this.Dataset.Field("Staerkeklasse").IsEmpty && Array.IndexOf<string>(Globals.text_stkl, this.Dataset.Field("Staerkeklasse").GetFormatedValue()) != -1)
                            this.Dataset.Field("stkl_code").lVal = Globals.theApp.GetStklCode(Globals.theApp.GetSorteType(this.Dataset.Field("Sorte").GetFormatedValue()), this.Dataset.Field("Staerkeklasse").GetFormatedValue());

                        // Saves the sample record first, because the result rows below read the
                        // diameters, Staerkeklasse and stkl_code back from it through Load.
                        this.Dataset.SaveDs();

                        // Per-class piece counts for Stueckzahlkorrektur, with 13 slots as in the
                        // other blocks. Only the slot of this sample's class, found in stkl_sti,
                        // gets a value: the full counted total.
                        long[] StkST = new long[13];

                        int iInd = Array.IndexOf<string>(Globals.stkl_sti, this.Dataset.Load("Staerkeklasse").GetFormatedValue());
                        StkST[iInd] = (long)(lStkInnenRinde);

                        // Type 1 result numbers start at 900000. The scan below raises the start
                        // to one above the highest existing number among the type 1 result rows of
                        // the file. For example, existing numbers 900000 and 900003 give 900004.
                        long? iFestmNr = 900000;

                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString());
                        else
                            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString());

                        while (!Globals.theApp.dsStiErgebnis.Eof)
                        {
                            // Because the comparison is >=, a row numbered exactly 900000 already
                            // pushes the start to 900001.
                            if (Globals.theApp.dsStiErgebnis.Load("Holznummer").lVal >= iFestmNr)
                                iFestmNr = Globals.theApp.dsStiErgebnis.Load("Holznummer").lVal + 1;

                            Globals.theApp.dsStiErgebnis.MoveNext();
                        }
                        
                        // One edit buffer serves all result rows of this sample. The common fields
                        // are set once; each quality block then overwrites only its own fields,
                        // saves a row and moves on, while the common fields stay in the buffer.
                        Globals.theApp.dsStiErgebnis.ClearFields();

                        Globals.theApp.dsStiErgebnis.Field("ID_FILE").lVal = Globals.ID_File;
                        Globals.theApp.dsStiErgebnis.Field("Sti_Type").lVal = Hilf;
                        Globals.theApp.dsStiErgebnis.Field("Polter_Nr").lVal = this.Dataset.Load("Polter_Nr").lVal;
                        // Holznummer is written again inside each quality block, each time with
                        // the running number.
                        Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = iFestmNr;
                        Globals.theApp.dsStiErgebnis.Field("Holzart").strVal = this.Dataset.Load("Holzart").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Sorte").strVal = this.Dataset.Load("Sorte").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Verwendungssorte").strVal = this.Dataset.Load("Verwendungssorte").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Staerkeklasse").strVal = this.Dataset.Load("Staerkeklasse").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Laenge").lVal = this.Dataset.Load("Bestelllaenge").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Durchmesser_oR").lVal = this.Dataset.Load("Durchmesser_oR").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Durchmesser_mR").lVal = this.Dataset.Load("Durchmesser_mR").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Sti_Nummer").lVal = this.Dataset.Load("Sti_Nummer").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Entrindungszustand").strVal = this.Dataset.Load("Entrindungszustand").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Losnummer_Holz").lVal = this.Dataset.Load("Losnummer_Holz").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Wer").lVal = this.Dataset.Load("Wer").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Wie").lVal = this.Dataset.Load("Wie").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Rottennummer").lVal = this.Dataset.Load("Rottennummer").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Rottenteil").lVal = this.Dataset.Load("Rottenteil").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Kostenart_Code").lVal = this.Dataset.Load("Kostenart_Code").lVal;
                        // Unit label for these rows; the type 4 block writes "rm mR " instead.
                        Globals.theApp.dsStiErgebnis.Field("P_einheit_kurz").strVal = "fm oR ";
                        Globals.theApp.dsStiErgebnis.Field("Holzschaden_Code1").lVal = this.Dataset.Load("Holzschaden_Code1").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Holzschaden_Code2").lVal = this.Dataset.Load("Holzschaden_Code2").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Polternummer").lVal = this.Dataset.Load("Polternummer").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Bemerkung_holz").strVal = this.Dataset.Load("Sti_Name").strVal;
                        Globals.theApp.dsStiErgebnis.Field("WO_Index").lVal = this.Dataset.Load("WO_Index").lVal;
                        Globals.theApp.dsStiErgebnis.Field("BHD_Gruppe").lVal = this.Dataset.Load("BHD_Gruppe").lVal;
                        Globals.theApp.dsStiErgebnis.Field("MBT_Befahrbarkeit").strVal = this.Dataset.Load("MBT_Befahrbarkeit").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Laengenaushaltung").strVal = this.Dataset.Load("Laengenaushaltung").strVal;
                        Globals.theApp.dsStiErgebnis.Field("holzart_code").lVal = this.Dataset.Load("holzart_code").lVal;
                        Globals.theApp.dsStiErgebnis.Field("vso_code").lVal = this.Dataset.Load("vso_code").lVal;
                        Globals.theApp.dsStiErgebnis.Field("stkl_code").lVal = this.Dataset.Load("stkl_code").lVal;
                       
                        // Unrounded counts of the N, F and K shares, kept to choose which share
                        // absorbs a rounding difference. lGes_Stueckzahl sums the rounded counts
                        // of the same three shares; the O and 5 shares add to neither.
                        float fGuete = 0;
                        float fGuetenAnzahl = 0;
                        float fGuetenVolumen = 0;
                        long? lGes_Stueckzahl = 0;

                        // A share is written only when it is present and above zero, and each
                        // written share takes the next Holznummer. The labels are padded to three
                        // characters, and guete_code is read at the label's position in
                        // text_guete.
                        if (this.Dataset.Load("Anteil_Guete_N").lVal != null && this.Dataset.Load("Anteil_Guete_N").lVal > 0)
                        {
                            Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = iFestmNr;
                            iFestmNr += 1;
                            Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "N  ";
                            Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                            // Rounded count of this share: total × share % / 100. With a total of
                            // 50 and shares of 33, 33 and 34, the N and F counts are 16.5 each,
                            // rounded to 17, and K is 17, summing to 51.
                            Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = (long)(this.Dataset.Load("Ges_Stueckzahl").lVal.Value * (float)this.Dataset.Load("Anteil_Guete_N").lVal / 100 + 0.5);

                            fGuetenAnzahl = this.Dataset.Load("Ges_Stueckzahl").lVal.Value * (float)this.Dataset.Load("Anteil_Guete_N").lVal / 100;
                            lGes_Stueckzahl += Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal;


                            // Volume of this share, taken from iKorv and rounded, also stored as
                            // Festmeter_oR. With iKorv 180 and a 33 % share: 59.4 gives 59.
                            Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(iKorv.Value * (float)this.Dataset.Load("Anteil_Guete_N").lVal / 100 + 0.5);
                            
                            Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                            Globals.theApp.dsStiErgebnis.SaveDs();
                            // Moves past the saved row. The buffer is not cleared, so the next
                            // block starts from these values and overwrites its own fields.
                            Globals.theApp.dsStiErgebnis.MoveNext();
                        }

                        if (this.Dataset.Load("Anteil_Guete_F").lVal != null && this.Dataset.Load("Anteil_Guete_F").lVal > 0)
                        {
                            Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = 00000 + iFestmNr;
                            iFestmNr += 1;
                            Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "F  ";
                            Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                            Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = (long)(this.Dataset.Load("Ges_Stueckzahl").lVal.Value * (float)this.Dataset.Load("Anteil_Guete_F").lVal / 100 + 0.5);

                            fGuetenVolumen = this.Dataset.Load("Ges_Stueckzahl").lVal.Value * (float)this.Dataset.Load("Anteil_Guete_F").lVal / 100;
                            lGes_Stueckzahl += Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal;


                            Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(iKorv.Value * (float)this.Dataset.Load("Anteil_Guete_F").lVal / 100 + 0.5);
                            
                            Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                            Globals.theApp.dsStiErgebnis.SaveDs();
                            Globals.theApp.dsStiErgebnis.MoveNext();
                        }

                        if (this.Dataset.Load("Anteil_Guete_K").lVal != null && this.Dataset.Load("Anteil_Guete_K").lVal > 0)
                        {
                            Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = 0 + iFestmNr;
                            iFestmNr += 1;
                            Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "K  ";
                            Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                            Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = (long)(this.Dataset.Load("Ges_Stueckzahl").lVal.Value * (float)this.Dataset.Load("Anteil_Guete_K").lVal / 100 + 0.5);

                            fGuete = this.Dataset.Load("Ges_Stueckzahl").lVal.Value * (float)this.Dataset.Load("Anteil_Guete_K").lVal / 100;
                            lGes_Stueckzahl += Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal;


                            Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(iKorv.Value * (float)this.Dataset.Load("Anteil_Guete_K").lVal / 100 + 0.5);
                            
                            Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                            Globals.theApp.dsStiErgebnis.SaveDs();
                            Globals.theApp.dsStiErgebnis.MoveNext();
                        }

                        if (this.Dataset.Load("Anteil_Guete_O").lVal != null && this.Dataset.Load("Anteil_Guete_O").lVal > 0)
                        {
                            Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = 0 + iFestmNr;
                            iFestmNr += 1;
                            // In this block share O is labelled "NFK" and share 5 is labelled "O
                            // ".
                            Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "NFK";
                            Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                            Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = (long)(this.Dataset.Load("Ges_Stueckzahl").lVal.Value * (float)this.Dataset.Load("Anteil_Guete_O").lVal / 100 + 0.5);

                            Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(iKorv.Value * (float)this.Dataset.Load("Anteil_Guete_O").lVal / 100 + 0.5);
                            
                            Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                            Globals.theApp.dsStiErgebnis.SaveDs();
                            Globals.theApp.dsStiErgebnis.MoveNext();
                        }

                        if (this.Dataset.Load("Anteil_Guete_5").lVal != null && this.Dataset.Load("Anteil_Guete_5").lVal > 0)
                        {
                            Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = 0 + iFestmNr;
                            iFestmNr += 1;
                            Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "O  ";
                            Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                            Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = (long)(this.Dataset.Load("Ges_Stueckzahl").lVal.Value * (float)this.Dataset.Load("Anteil_Guete_5").lVal / 100 + 0.5);

                            Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(iKorv.Value * (float)this.Dataset.Load("Anteil_Guete_5").lVal / 100 + 0.5);

                            Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                            Globals.theApp.dsStiErgebnis.SaveDs();
                            Globals.theApp.dsStiErgebnis.MoveNext();
                        }

                        // The rounding correction runs only when shares O and 5 both convert to
                        // zero and the rounded N, F and K counts do not add up to the total.
                        if (Globals.ConvertToLong(this.Dataset.Load("Anteil_Guete_O").lVal) == 0 && Globals.ConvertToLong(this.Dataset.Load("Anteil_Guete_5").lVal) == 0)
                        {
                            if (lGes_Stueckzahl != this.Dataset.Load("Ges_Stueckzahl").lVal)
                            {
                                // Each fAbrundung value is |0.5 − fractional part|. It is 0 for a
                                // value ending in exactly .5 and 0.5 for a whole number or a zero
                                // share. The share whose unrounded count lay nearest a .5 boundary
                                // absorbs the difference.
                                float fAbrundungN = Math.Abs(0.5F - (float)(fGuetenAnzahl) + (long)(fGuetenAnzahl));
                                float fAbrundungF = Math.Abs(0.5F - (float)(fGuetenVolumen) + (long)(fGuetenVolumen));
                                float fAbrundungC = Math.Abs(0.5F - (float)(fGuete) + (long)(fGuete));

                                // A strictly smallest distance wins outright, provided that
                                // share's count is above zero. The difference passed to KorrStk is
                                // total minus the rounded sum, so it is negative when rounding
                                // overshot.
                                if ((fGuetenAnzahl > 0) && (fAbrundungN < fAbrundungF) && (fAbrundungN < fAbrundungC))
                                {
                                    KorrStk("N  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                }

                                else if ((fGuetenVolumen > 0) && (fAbrundungF < fAbrundungN) && (fAbrundungF < fAbrundungC))
                                {
                                    KorrStk("F  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                }

                                else if ((fGuete > 0) && (fAbrundungC < fAbrundungN) && (fAbrundungC < fAbrundungF))
                                {
                                    KorrStk("K  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                }

                                else if ((fAbrundungN == fAbrundungF) && (fAbrundungN == fAbrundungC) && (fAbrundungF == fAbrundungC))
                                {
                                    // When all three distances are equal, the largest unrounded
                                    // count wins, checked in the order N, F, K, and only a count
                                    // above zero qualifies.
                                    if (fGuetenAnzahl > 0 && fGuetenAnzahl >= fGuetenVolumen && fGuetenAnzahl >= fGuete)
                                        KorrStk("N  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                    else if (fGuetenVolumen > 0 && fGuetenVolumen >= fGuetenAnzahl && fGuetenVolumen >= fGuete)
                                        KorrStk("F  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                    else if (fGuete > 0 && fGuete >= fGuetenAnzahl && fGuete >= fGuetenVolumen)
                                        KorrStk("K  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                }

                                else if (fAbrundungN == fAbrundungF)
                                {

                                    // A two-way tie picks the first named share if its count is
                                    // above zero and not smaller than the other's, otherwise the
                                    // second. In the 16.5/16.5/17 example, N and F both have
                                    // distance 0 and K has 0.5. N is taken, and KorrStk("N  ", 50
                                    // − 51 = −1) is called.
                                    if (fGuetenAnzahl > 0 && fGuetenAnzahl >= fGuetenVolumen)
                                        KorrStk("N  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                    else
                                        KorrStk("F  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                }
                                else if (fAbrundungN == fAbrundungC)
                                {
                                    if (fGuetenAnzahl > 0 && fGuetenAnzahl >= fGuete)
                                        KorrStk("N  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                    else
                                        KorrStk("K  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                }
                                else if (fAbrundungF == fAbrundungC)
                                {
                                    if (fGuetenVolumen > 0 && fGuetenVolumen >= fGuete)
                                        KorrStk("F  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                    else
                                        KorrStk("K  ", this.Dataset.Load("Ges_Stueckzahl").lVal - lGes_Stueckzahl);
                                }
                            }
                        }

                        // Hands the per-class counts to Stueckzahlkorrektur, then flags the sample
                        // so that later calls skip it.
                        Stueckzahlkorrektur(StkST, (int)this.Dataset.Load("Sti_Nummer").lVal);
                        this.Dataset.Field("StiCalculated").lVal = 1;
                        this.Dataset.SaveDs();
                        
                    }

                    this.Dataset.MoveNext();
                }
            }

            // *****************  E N D E  - StH *****************

            //*** Volumen von Stubben berechnen ***
            if (Hilf == 2)  //StiSt
            {
                // Type 2 calculation. It works per strength class instead of per diameter group
                // and uses unrounded double areas.
                this.Dataset.MoveFirst();
                while (!this.Dataset.Eof)
                {
                    if (!(this.Dataset.Load("StiCalculated").lVal == 1))
                    {
                        nPos = this.Dataset.Index;

                        // Same early exit on a missing total count as in type 1.
                        if (this.Dataset.Load("Ges_Stueckzahl").lVal == null || this.Dataset.Load("Ges_Stueckzahl").lVal == 0)
                        {
                            Globals.theApp.ShowMessageOk("Die Gesamtstückzahl für Sti Nr. " + this.Dataset.Load("Sti_Nummer").lVal.ToString() + " fehlt!");
                            return false;
                        }

                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiEingabe.Reset("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                        else
                            Globals.theApp.dsStiEingabe.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());

                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                        else
                            Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());

                        // Per-class accumulators, indexed like stkl_sti: Mstk sums areas and Sstk
                        // sums pieces. Mgt and Sgt are the totals over all classes.
                        Double[] Mstk = new Double[13];
                        long[] Sstk = new long[13];
                        double Mgt = new Double();
                        long Sgt = new long();
                        double MA = new Double();
                        double Visu = new Double();
                        long? lFestmNr = 0;

                        Globals.theApp.dsStiEingabe.MoveFirst();
                        while (!Globals.theApp.dsStiEingabe.Eof)
                        {
                            // Area of one piece from its net diameter: (d − RiA)² × π / 4 / 10000.
                            // For net diameter 28: 784 × 0.7854 = 615.75, divided by 10000 gives
                            // 0.0616.
                            double Mssu = Math.Pow(Globals.ConvertToDouble(Globals.theApp.dsStiEingabe.Load("Durchmesser_oR").lVal) - Globals.ConvertToDouble(Globals.theApp.dsStiEingabe.Load("Rindenabzug").lVal), 2) * Math.PI / 4 / 10000;

                            double? ssti = Mssu * (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                            Sgt += (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                            Mgt += ssti.Value;
                            // The class is found by passing the net diameter to GetStkl and
                            // looking up the returned name in stkl_sti. The row's area times its
                            // pieces and its piece count go into that slot.
                            int iStk = Array.IndexOf<string>(Globals.stkl_sti, Globals.theApp.GetStkl(Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Durchmesser_oR").lVal) - Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Rindenabzug").lVal)));
                            Mstk[iStk] += ssti.Value;
                            Sstk[iStk] += (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;

                            Globals.theApp.dsStiEingabe.MoveNext();

                        }
                        // Type 2 result numbers start at 910000 and are raised past existing ones,
                        // as in type 1.
                        lFestmNr = 910000;

                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString());
                        else
                            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString());

                        while (!Globals.theApp.dsStiErgebnis.Eof)
                        {
                            if (lFestmNr <= Globals.theApp.dsStiErgebnis.Load("Holznummer").lVal)
                                lFestmNr = Globals.theApp.dsStiErgebnis.Load("Holznummer").lVal + 1;

                            Globals.theApp.dsStiErgebnis.MoveNext();
                        }

                        // Mean area per piece, turned back into a diameter. √(4A / π) × 100 undoes
                        // the division by 10000 above, so a single class at net diameter 28 gives
                        // A = 0.0616 and dmNeu = 28.
                        double A = Mgt / Sgt;
                        double dmNeu = (Math.Sqrt((A * 4) / Math.PI) * 100);

                        // Volume of one piece of the ordered length: (dm / 100)² × π / 4 ×
                        // Bestelllaenge / 100. It is then multiplied by the total count. With dm
                        // 28, Bestelllaenge 400 and 50 pieces: 0.0616 × 4 = 0.246, so Visu is
                        // about 12.3.
                        MA = Math.Pow((dmNeu / 100), 2) * Math.PI / 4 * Globals.ConvertToLong(this.Dataset.Load("Bestelllaenge").lVal) / 100;
                        Visu = MA * Globals.ConvertToLong(this.Dataset.Load("Ges_Stueckzahl").lVal);
                        this.Dataset.Read();
                        // The cast truncates, so 27.9 is stored as 27; type 1 rounds its diameter
                        // instead.
                        this.Dataset.Field("Mittendurchmesser").lVal = (long)(dmNeu);
                        this.Dataset.SaveDs();

                        // One set of result rows per strength class that received any area.
                        // ClearFields at the start of each class keeps values from carrying over
                        // between classes.
                        for (int iSti = 0; iSti < Globals.stkl_sti.Length; iSti++)
                        {
                            if (Mstk[iSti] > 0)
                            {
                                Globals.theApp.dsStiErgebnis.ClearFields();

                                Globals.theApp.dsStiErgebnis.Field("ID_FILE").lVal = Globals.ID_File;
                                Globals.theApp.dsStiErgebnis.Field("Sti_Type").lVal = Hilf;
                                Globals.theApp.dsStiErgebnis.Field("Polter_Nr").lVal = this.Dataset.Load("Polter_Nr").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = lFestmNr;
                                Globals.theApp.dsStiErgebnis.Field("Holzart").strVal = this.Dataset.Load("Holzart").strVal;
                                Globals.theApp.dsStiErgebnis.Field("Sorte").strVal = this.Dataset.Load("Sorte").strVal;
                                Globals.theApp.dsStiErgebnis.Field("Verwendungssorte").strVal = this.Dataset.Load("Verwendungssorte").strVal;
                                Globals.theApp.dsStiErgebnis.Field("Staerkeklasse").strVal = Globals.stkl_sti[iSti];
                                Globals.theApp.dsStiErgebnis.Field("Laenge").lVal = this.Dataset.Load("Bestelllaenge").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Durchmesser_oR").lVal = this.Dataset.Load("Durchmesser_oR").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Sti_Nummer").lVal = this.Dataset.Load("Sti_Nummer").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Entrindungszustand").strVal = this.Dataset.Load("Entrindungszustand").strVal;
                                Globals.theApp.dsStiErgebnis.Field("Losnummer_Holz").lVal = this.Dataset.Load("Losnummer_Holz").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Wer").lVal = this.Dataset.Load("Wer").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Wie").lVal = this.Dataset.Load("Wie").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Rottennummer").lVal = this.Dataset.Load("Rottennummer").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Rottenteil").lVal = this.Dataset.Load("Rottenteil").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Kostenart_Code").lVal = this.Dataset.Load("Kostenart_Code").lVal;
                                Globals.theApp.dsStiErgebnis.Field("P_einheit_kurz").strVal = "fm oR ";
                                Globals.theApp.dsStiErgebnis.Field("Holzschaden_Code1").lVal = this.Dataset.Load("Holzschaden_Code1").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Holzschaden_Code2").lVal = this.Dataset.Load("Holzschaden_Code2").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Polternummer").lVal = this.Dataset.Load("Polternummer").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Bemerkung_holz").strVal = this.Dataset.Load("Sti_Name").strVal;
                                Globals.theApp.dsStiErgebnis.Field("WO_Index").lVal = this.Dataset.Load("WO_Index").lVal;
                                Globals.theApp.dsStiErgebnis.Field("BHD_Gruppe").lVal = this.Dataset.Load("BHD_Gruppe").lVal;
                                Globals.theApp.dsStiErgebnis.Field("MBT_Befahrbarkeit").strVal = this.Dataset.Load("MBT_Befahrbarkeit").strVal;
                                Globals.theApp.dsStiErgebnis.Field("Laengenaushaltung").strVal = this.Dataset.Load("Laengenaushaltung").strVal;
                                Globals.theApp.dsStiErgebnis.Field("holzart_code").lVal = this.Dataset.Load("holzart_code").lVal;
                                Globals.theApp.dsStiErgebnis.Field("vso_code").lVal = this.Dataset.Load("vso_code").lVal;
                                Globals.theApp.dsStiErgebnis.Field("stkl_code").lVal = Globals.theApp.GetStklCode(Globals.theApp.GetSorteType(this.Dataset.Field("Sorte").GetFormatedValue()), Globals.stkl_sti[iSti]);

                                // fKlassenAnteil is the class's share of the total area.
                                // fkorrigiert scales counted pieces to the recorded total, so 50
                                // recorded and 10 counted give 5.
                                double fKlassenAnteil = Mstk[iSti] / Mgt;
                                double fkorrigiert = (double)Globals.ConvertToLong(this.Dataset.Load("Ges_Stueckzahl").lVal) / Sgt;

                                if (this.Dataset.Load("Anteil_Guete_N").lVal != null && this.Dataset.Load("Anteil_Guete_N").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = lFestmNr;
                                    lFestmNr += 1;
                                    // In this block shares N, F, K, O and 5 are labelled B/C, B,
                                    // C, D and OA.
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "B/C";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                                    // Count: fkorrigiert × class pieces × share % / 100, rounded.
                                    // With factor 5, 4 pieces and 40 % this is 8.
                                    Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = (long)(fkorrigiert * Sstk[iSti] * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_N").lVal) / 100 + 0.5);

                                    // The share percent is used as it stands, so Produktionsmenge
                                    // is in hundredths of Visu. Class share 1, Visu about 12.3 and
                                    // 40 % give 492 + 0.5, stored as 492.
                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(fKlassenAnteil * Visu * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_N").lVal) + 0.5);

                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }

                                if (this.Dataset.Load("Anteil_Guete_F").lVal != null && this.Dataset.Load("Anteil_Guete_F").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = lFestmNr;
                                    lFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "B  ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                                    Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = (long)(fkorrigiert * Sstk[iSti] * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_F").lVal) / 100 + 0.5);

                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(fKlassenAnteil * Visu * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_F").lVal) + 0.5);

                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }

                                if (this.Dataset.Load("Anteil_Guete_K").lVal != null && this.Dataset.Load("Anteil_Guete_K").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = lFestmNr;
                                    lFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "C  ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                                    Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = (long)(fkorrigiert * Sstk[iSti] * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_K").lVal) / 100 + 0.5);

                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(fKlassenAnteil * Visu * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_K").lVal) + 0.5);

                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }

                                if (this.Dataset.Load("Anteil_Guete_O").lVal != null && this.Dataset.Load("Anteil_Guete_O").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = lFestmNr;
                                    lFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "D  ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                                    Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = (long)(fkorrigiert * Sstk[iSti] * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_O").lVal) / 100 + 0.5);

                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(fKlassenAnteil * Visu * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_O").lVal) + 0.5);

                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }

                                if (this.Dataset.Load("Anteil_Guete_5").lVal != null && this.Dataset.Load("Anteil_Guete_5").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = lFestmNr;
                                    lFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "OA ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                                    Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = (long)(fkorrigiert * Sstk[iSti] * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_5").lVal) / 100 + 0.5);

                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(fKlassenAnteil * Visu * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_5").lVal) + 0.5);

                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }
                            }
                        }

                        // The counted per-class pieces, not the scaled counts, go to
                        // Stueckzahlkorrektur.
                        Stueckzahlkorrektur(Sstk, (int)this.Dataset.Load("Sti_Nummer").lVal);
                        this.Dataset.Field("StiCalculated").lVal = 1;
                        this.Dataset.SaveDs();
                    }

                    this.Dataset.MoveNext();
                }
            }
            // *****************  E N D E  - Stp *****************

            //*** Volumen Blöche berechnen ***
            if (Hilf == 3)  //StiLo
            {
                // Type 3 calculation. It works per strength class like type 2, but the mean
                // diameter is the average of separate mean diameters for the vorne and hinten
                // sides.
                this.Dataset.MoveFirst();
                while (!this.Dataset.Eof)
                {
                    if (!(this.Dataset.Load("StiCalculated").lVal == 1))
                    {
                        nPos = this.Dataset.Index;

                        if (this.Dataset.Load("Ges_Stueckzahl").lVal == null || this.Dataset.Load("Ges_Stueckzahl").lVal == 0)
                        {
                            Globals.theApp.ShowMessageOk("Die Gesamtstückzahl für Sti Nr. " + this.Dataset.Load("Sti_Nummer").lVal.ToString() + " fehlt!");
                            return false;
                        }
                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiEingabe.Reset("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                        else
                            Globals.theApp.dsStiEingabe.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());

                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                        else
                            Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                        // Mrinde and SrindeGg are per-class area and piece sums, and Mrind is the
                        // total area. MsrindGg and MrindGg collect diameter × pieces and pieces
                        // for vorne; MrindRA and SrindGg do the same for hinten.
                        double[] Mrinde = new double[13];
                        long[] SrindeGg = new long[13];
                        double Mrind = 0;
                        int MrindGg = 0;
                        int SrindGg = 0;
                        double MsrindGg = 0;
                        double MrindRA = 0;

                        Globals.theApp.dsStiEingabe.MoveFirst();
                        while (!Globals.theApp.dsStiEingabe.Eof)
                        {
                            // Aufsummieren der Abzüge hinten/vorne, Rindenabzug*(Anz des Abzugs)
                            if (Globals.theApp.dsStiEingabe.Load("Seite").GetFormatedValue() == "hinten")
                            {
                                // Any Seite other than hinten counts as vorne, as in the
                                // validation pass.
                                MrindRA += (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Durchmesser_oR").lVal) - Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Rindenabzug").lVal)) * (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                                SrindGg += (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                            }
                            else
                            {
                                MsrindGg += (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Durchmesser_oR").lVal) - Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Rindenabzug").lVal)) * (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                                MrindGg += (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                            }


                            // Area and class assignment work as in type 2, over the rows of both
                            // sides.
                            double rm = Math.Pow(Globals.ConvertToDouble(Globals.theApp.dsStiEingabe.Load("Durchmesser_oR").lVal) - Globals.ConvertToDouble(Globals.theApp.dsStiEingabe.Load("Rindenabzug").lVal), 2) * Math.PI / 4 / 10000;

                            double? Mstk = rm * (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                            Mrind += Mstk.Value;

                            int iStkl = Array.IndexOf<string>(Globals.stkl_sti, Globals.theApp.GetStkl(Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Durchmesser_oR").lVal) - Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Rindenabzug").lVal)));
                            Mrinde[iStkl] += Mstk.Value;
                            SrindeGg[iStkl] += (int)Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;

                            Globals.theApp.dsStiEingabe.MoveNext();
                        }

                        //M/Stk Anfang
                        if (MrindGg > 0)
                            MsrindGg = MsrindGg / MrindGg;
                        // Turns the side sums into mean net diameters; a side without pieces keeps
                        // its sum of 0. For example, 3 vorne pieces at 30 and 1 at 34 give 124 / 4
                        // = 31.
                        if (SrindGg > 0)
                            MrindRA = MrindRA / SrindGg;
                        //M/Stk Ende

                        //Holznummer für die Sortierungsbildung
                        long? lFestmNr = 920000;
                        // Type 3 result numbers start at 920000 and are raised past existing ones,
                        // as in the other blocks.
                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString());
                        else
                            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString());
                        while (!Globals.theApp.dsStiErgebnis.Eof)
                        {
                            if (lFestmNr <= Globals.theApp.dsStiErgebnis.Load("Holznummer").lVal)
                                lFestmNr = Globals.theApp.dsStiErgebnis.Load("Holznummer").lVal + 1;

                            Globals.theApp.dsStiErgebnis.MoveNext();
                        }

                        // Mean of the two side means, so 31 and 25 give 28. The volume per piece
                        // and for the total count then follow the type 2 formula with this
                        // diameter.
                        double lMoR = (MsrindGg + MrindRA) / 2;

                        double MAn = Math.Pow((lMoR / 100), 2) * Math.PI / 4 * Globals.ConvertToLong(this.Dataset.Load("Bestelllaenge").lVal) / 100;
                        double? AnAnteil = MAn * Globals.ConvertToLong(this.Dataset.Load("Ges_Stueckzahl").lVal);
                        this.Dataset.Read();
                        //Mittendurchmesser
                        this.Dataset.Field("Mittendurchmesser").lVal = (long)(lMoR);

                        // Mittendurchmesser holds the truncated mean, and the record is saved
                        // before the class rows are written.
                        this.Dataset.SaveDs();

                        for (int i = 0; i < Globals.stkl_sti.Length; i++)
                        {
                            if (Mrinde[i] > 0)
                            {
                                Globals.theApp.dsStiErgebnis.ClearFields();

                                Globals.theApp.dsStiErgebnis.Field("ID_FILE").lVal=Globals.ID_File;
                                Globals.theApp.dsStiErgebnis.Field("Sti_Type").lVal=Hilf;
                                Globals.theApp.dsStiErgebnis.Field("Polter_Nr").lVal=this.Dataset.Load("Polter_Nr").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal=lFestmNr;
                                Globals.theApp.dsStiErgebnis.Field("Holzart").strVal=this.Dataset.Load("Holzart").strVal;
                                Globals.theApp.dsStiErgebnis.Field("Sorte").strVal=this.Dataset.Load("Sorte").strVal;
                                Globals.theApp.dsStiErgebnis.Field("Verwendungssorte").strVal=this.Dataset.Load("Verwendungssorte").strVal;
                                Globals.theApp.dsStiErgebnis.Field("Staerkeklasse").strVal= Globals.stkl_sti[i];
                                Globals.theApp.dsStiErgebnis.Field("Laenge").lVal=this.Dataset.Load("Bestelllaenge").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Durchmesser_oR").lVal=this.Dataset.Load("Durchmesser_oR").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Sti_Nummer").lVal=this.Dataset.Load("Sti_Nummer").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Entrindungszustand").strVal=this.Dataset.Load("Entrindungszustand").strVal;
                                Globals.theApp.dsStiErgebnis.Field("Losnummer_Holz").lVal=this.Dataset.Load("Losnummer_Holz").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Wer").lVal=this.Dataset.Load("Wer").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Wie").lVal=this.Dataset.Load("Wie").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Rottennummer").lVal=this.Dataset.Load("Rottennummer").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Rottenteil").lVal=this.Dataset.Load("Rottenteil").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Kostenart_Code").lVal=this.Dataset.Load("Kostenart_Code").lVal;
                                Globals.theApp.dsStiErgebnis.Field("P_einheit_kurz").strVal="fm oR ";
                                Globals.theApp.dsStiErgebnis.Field("Holzschaden_Code1").lVal=this.Dataset.Load("Holzschaden_Code1").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Holzschaden_Code2").lVal=this.Dataset.Load("Holzschaden_Code2").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Polternummer").lVal=this.Dataset.Load("Polternummer").lVal;
                                Globals.theApp.dsStiErgebnis.Field("Bemerkung_holz").strVal=this.Dataset.Load("Sti_Name").strVal;
                                Globals.theApp.dsStiErgebnis.Field("WO_Index").lVal=this.Dataset.Load("WO_Index").lVal;
                                Globals.theApp.dsStiErgebnis.Field("BHD_Gruppe").lVal=this.Dataset.Load("BHD_Gruppe").lVal;
                                Globals.theApp.dsStiErgebnis.Field("MBT_Befahrbarkeit").strVal=this.Dataset.Load("MBT_Befahrbarkeit").strVal;
                                Globals.theApp.dsStiErgebnis.Field("Laengenaushaltung").strVal=this.Dataset.Load("Laengenaushaltung").strVal;
                                Globals.theApp.dsStiErgebnis.Field("holzart_code").lVal=this.Dataset.Load("holzart_code").lVal;
                                Globals.theApp.dsStiErgebnis.Field("vso_code").lVal=this.Dataset.Load("vso_code").lVal;
                                Globals.theApp.dsStiErgebnis.Field("stkl_code").lVal = Globals.theApp.GetStklCode(Globals.theApp.GetSorteType(this.Dataset.Field("Sorte").GetFormatedValue()), Globals.stkl_sti[i]);

                                double fKlassenAnteil = Mrinde[i] / Mrind;
                                // Counts are scaled by the total counted over both sides.
                                double fkorrigiert = (double)Globals.ConvertToLong(this.Dataset.Load("Ges_Stueckzahl").lVal) / (MrindGg + SrindGg);

                                if (this.Dataset.Load("Anteil_Guete_N").lVal != null && this.Dataset.Load("Anteil_Guete_N").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal=lFestmNr;
                                    lFestmNr += 1;
                                    // Labels as in type 2: B/C, B, C, D, OA.
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal="B/C";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];
                                    
                                    Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal =(long)(fkorrigiert * SrindeGg[i] * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_N").lVal)  /100 + 0.5 );
                                    // AnAnteil is a nullable double, so the product is nullable
                                    // before the cast. As in type 2, the share percent is used
                                    // without dividing by 100.
                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)( fKlassenAnteil * AnAnteil * Globals.ConvertToDouble( this.Dataset.Load("Anteil_Guete_N").lVal) + 0.5);
                                    
                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }

                                if (this.Dataset.Load("Anteil_Guete_F").lVal != null && this.Dataset.Load("Anteil_Guete_F").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal=lFestmNr;
                                    lFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal="B  ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];
                                    
                                    Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal= (long)(fkorrigiert * SrindeGg[i] * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_F").lVal) / 100 + 0.5);
                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(fKlassenAnteil * AnAnteil * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_F").lVal) + 0.5);
                                    
                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }

                                if (this.Dataset.Load("Anteil_Guete_K").lVal != null && this.Dataset.Load("Anteil_Guete_K").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal=lFestmNr;
                                    lFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal="C  ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];
                                    
                                    Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal=(long)(fkorrigiert * SrindeGg[i] * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_K").lVal) / 100 + 0.5);
                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal=(long)(fKlassenAnteil * AnAnteil * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_K").lVal) + 0.5);
                                    
                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }

                                if (this.Dataset.Load("Anteil_Guete_O").lVal != null && this.Dataset.Load("Anteil_Guete_O").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal=lFestmNr;
                                    lFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal="D  ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];
                                    
                                    Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal=(long)(fkorrigiert * SrindeGg[i] * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_O").lVal) / 100 + 0.5);
                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal=(long)(fKlassenAnteil * AnAnteil * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_O").lVal) + 0.5);
                                    
                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }

                                if (this.Dataset.Load("Anteil_Guete_5").lVal != null && this.Dataset.Load("Anteil_Guete_5").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal=lFestmNr;
                                    lFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal="OA ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];
                                    
                                    Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal=(long)(fkorrigiert * SrindeGg[i] * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_5").lVal) / 100 + 0.5);
                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal=(long)(fKlassenAnteil * AnAnteil * Globals.ConvertToDouble(this.Dataset.Load("Anteil_Guete_5").lVal) + 0.5);
                                    
                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal;
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }
                            }
                        }

                        // Hands the counted per-class pieces to Stueckzahlkorrektur and flags the
                        // sample.
                        Stueckzahlkorrektur(SrindeGg, (int)this.Dataset.Load("Sti_Nummer").lVal);
                        this.Dataset.Field("StiCalculated").lVal = 1;
                        this.Dataset.SaveDs();
                    }

                    this.Dataset.MoveNext();
                }
            }
            // *****************  E N D E  -  Lo *****************

            //*** Volumen Sektionen berechnen ***
            //Sektionen haben hier keine Stückzahlen!
            if (Hilf == 4)  //StiPlSektionen
            {
                // Type 4 calculation. There are no piece counts, so it has no total count check
                // and no Stueckzahlkorrektur, and the volumes come from fixed input row positions.
                this.Dataset.MoveFirst();
                while (!this.Dataset.Eof)
                {
                    if (!(this.Dataset.Load("StiCalculated").lVal == 1))
                    {
                        nPos = this.Dataset.Index;

                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiEingabe.Reset("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                        else
                            Globals.theApp.dsStiEingabe.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());

                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());
                        else
                            Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString() + " AND Sti_Nummer = " + this.Dataset.Load("Sti_Nummer").lVal.ToString());

                        // Type 4 result numbers start at 930000 and are raised past existing ones.
                        long? iFestmNr = 930000;

                        if (Globals.bVolumenermittlung == true)
                            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = -1 AND Sti_Type = " + Hilf.ToString());
                        else
                            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + Hilf.ToString());
                        while (!Globals.theApp.dsStiErgebnis.Eof)
                        {
                            if (iFestmNr <= Globals.theApp.dsStiErgebnis.Load("Holznummer").lVal)
                                iFestmNr = Globals.theApp.dsStiErgebnis.Load("Holznummer").lVal + 1;

                            Globals.theApp.dsStiErgebnis.MoveNext();
                        }

                        Globals.theApp.dsStiErgebnis.ClearFields();

                        // Unlike the other blocks, Holzart and holzart_code are set per species
                        // below instead of here, and Farbe is copied in.
                        Globals.theApp.dsStiErgebnis.Field("ID_FILE").lVal = Globals.ID_File;
                        Globals.theApp.dsStiErgebnis.Field("Sti_Type").lVal = Hilf;
                        Globals.theApp.dsStiErgebnis.Field("Polter_Nr").lVal = this.Dataset.Load("Polter_Nr").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = iFestmNr;
                        Globals.theApp.dsStiErgebnis.Field("Sorte").strVal = this.Dataset.Load("Sorte").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Verwendungssorte").strVal = this.Dataset.Load("Verwendungssorte").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Laenge").lVal = this.Dataset.Load("Bestelllaenge").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Durchmesser_oR").lVal = this.Dataset.Load("Durchmesser_oR").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Farbe").strVal = this.Dataset.Load("Farbe").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Sti_Nummer").lVal = this.Dataset.Load("Sti_Nummer").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Entrindungszustand").strVal = this.Dataset.Load("Entrindungszustand").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Losnummer_Holz").lVal = this.Dataset.Load("Losnummer_Holz").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Wer").lVal = this.Dataset.Load("Wer").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Wie").lVal = this.Dataset.Load("Wie").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Rottennummer").lVal = this.Dataset.Load("Rottennummer").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Rottenteil").lVal = this.Dataset.Load("Rottenteil").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Kostenart_Code").lVal = this.Dataset.Load("Kostenart_Code").lVal;
                        // Unit label "rm mR " instead of "fm oR ".
                        Globals.theApp.dsStiErgebnis.Field("P_einheit_kurz").strVal = "rm mR ";
                        Globals.theApp.dsStiErgebnis.Field("Holzschaden_Code1").lVal = this.Dataset.Load("Holzschaden_Code1").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Holzschaden_Code2").lVal = this.Dataset.Load("Holzschaden_Code2").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Polternummer").lVal = this.Dataset.Load("Polternummer").lVal;
                        Globals.theApp.dsStiErgebnis.Field("Bemerkung_holz").strVal = this.Dataset.Load("Sti_Name").strVal;
                        Globals.theApp.dsStiErgebnis.Field("WO_Index").lVal = this.Dataset.Load("WO_Index").lVal;
                        Globals.theApp.dsStiErgebnis.Field("BHD_Gruppe").lVal = this.Dataset.Load("BHD_Gruppe").lVal;
                        Globals.theApp.dsStiErgebnis.Field("MBT_Befahrbarkeit").strVal = this.Dataset.Load("MBT_Befahrbarkeit").strVal;
                        Globals.theApp.dsStiErgebnis.Field("Laengenaushaltung").strVal = this.Dataset.Load("Laengenaushaltung").strVal;
                        Globals.theApp.dsStiErgebnis.Field("vso_code").lVal = this.Dataset.Load("vso_code").lVal;

                        // Row 3: the mean of Vorne and Hinten, rounded. For example, 120 and 131
                        // give 125.5 + 0.5, stored as 126.
                        Globals.theApp.dsStiEingabe.Index = 3;
                        long? mMitten = (long)((Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) +
                                        Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Hinten").lVal)) / 2F + 0.5);

                        // Row 26 Vorne × Bestelllaenge × the row 3 mean / 10000, rounded.
                        // Bestelllaenge 200, mean 126 and 80 give 2016000 / 10000 = 201.6, stored
                        // as 202.
                        Globals.theApp.dsStiEingabe.Index = 26;
                        long? iFestmNr1 = (long)((float)Globals.ConvertToLong(this.Dataset.Load("Bestelllaenge").lVal) * (float)mMitten * Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) / 10000F + 0.5);

                        // Row 2: the mean of both sides, rounded like row 3.
                        Globals.theApp.dsStiEingabe.Index = 2;
                        long? mSek = (long)((Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) +
                                        Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Hinten").lVal)) / 2F + 0.5);


                        // Row 24 Vorne times Bestelllaenge times the row 2 mean, divided by 10000
                        // and rounded, by the same formula as for row 26.
                        Globals.theApp.dsStiEingabe.Index = 24;
                        long? Iud = (long)((float)Globals.ConvertToLong(this.Dataset.Load("Bestelllaenge").lVal) * (float)mSek * Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) / 10000F + 0.5);

                        // Selects row 27; its Vorne value is added into the total below.
                        Globals.theApp.dsStiEingabe.Index = 27;
                        
                        double red = new double();
                        red = 0.96;

                        // The factor comes from GetReduktion, keyed on Sorte, Verwendungssorte,
                        // the three Holzart fields and Bestelllaenge.
                        red = Globals.theApp.GetReduktion(this.Dataset.Load("Sorte").GetFormatedValue(), this.Dataset.Load("Verwendungssorte").GetFormatedValue(), this.Dataset.Load("Holzart_1").GetFormatedValue(), this.Dataset.Load("Holzart_2").GetFormatedValue(), this.Dataset.Load("Holzart_3").GetFormatedValue(), Globals.ConvertToLong(this.Dataset.Load("Bestelllaenge").lVal));
                        // Sum of both products and row 27, times the factor, rounded. For example,
                        // 300 + 202 + 50 = 552, and × 0.8 = 441.6, stored as 442.
                        long? vdpHRZsektion = (long)((float)((Iud) + (iFestmNr1) + Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal)) * red + 0.5);

                        // One set of quality rows per species whose share is above zero. The
                        // fields Holzart_1..3 and Anteil_Holzart_1..3 are read by building the
                        // field name from i.
                        for (int i = 1; i <= 3; i++)
                        {
                            if (this.Dataset.Load("Anteil_Holzart_" + i.ToString()).lVal != null && this.Dataset.Load("Anteil_Holzart_" + i.ToString()).lVal > 0)
                            {
                                Globals.theApp.dsStiErgebnis.Field("Holzart").strVal = this.Dataset.Load("Holzart_" + i.ToString()).strVal;
                                // holzart_code is written only when the species name is not empty
                                // and is found in text_holzart; otherwise the buffer keeps its
                                // previous value.
                                if (!Globals.theApp.dsStiErgebnis.Field("Holzart").IsEmpty && Array.IndexOf<string>(Globals.text_holzart, Globals.theApp.dsStiErgebnis.Field("Holzart").GetFormatedValue()) != -1)
                                    Globals.theApp.dsStiErgebnis.Field("holzart_code").lVal = Globals.holzart_code[Array.IndexOf<string>(Globals.text_holzart, Globals.theApp.dsStiErgebnis.Field("Holzart").GetFormatedValue())];

                                // Species share in percent, applied together with the quality
                                // share below.
                                int iAnteil = Globals.ConvertToInt(this.Dataset.Load("Anteil_Holzart_" + i.ToString()).lVal);

                                if (this.Dataset.Load("Anteil_Guete_N").lVal != null && this.Dataset.Load("Anteil_Guete_N").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = iFestmNr;
                                    iFestmNr += 1;
                                    // Labels as in type 1: N, F, K, then NFK for share O and O for
                                    // share 5.
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "N  ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                                    // Volume: total × quality % / 100 × species % / 100, rounded.
                                    // With 442, 60 % and 50 %: 442 × 0.6 × 50 / 100 = 132.6,
                                    // stored as 133.
                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(((float)(vdpHRZsektion) * (float)(this.Dataset.Load("Anteil_Guete_N").lVal) / 100 * (iAnteil)) / (100) + .5);

                                    // Festmeter_oR comes from Festmeter() instead of being copied
                                    // from Produktionsmenge as in the other blocks.
                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Festmeter();
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }
                                if (this.Dataset.Load("Anteil_Guete_F").lVal != null && this.Dataset.Load("Anteil_Guete_F").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = iFestmNr;
                                    iFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "F  ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(((float)(vdpHRZsektion) * (float)(this.Dataset.Load("Anteil_Guete_F").lVal) / 100 * (iAnteil)) / (100) + .5);

                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Festmeter();
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }
                                if (this.Dataset.Load("Anteil_Guete_K").lVal != null && this.Dataset.Load("Anteil_Guete_K").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = iFestmNr;
                                    iFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "K  ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(((float)(vdpHRZsektion) * (float)(this.Dataset.Load("Anteil_Guete_K").lVal) / 100 * (iAnteil)) / (100) + .5);

                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Festmeter();
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }
                                if (this.Dataset.Load("Anteil_Guete_O").lVal != null && this.Dataset.Load("Anteil_Guete_O").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = iFestmNr;
                                    iFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "NFK";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(((float)(vdpHRZsektion) * (float)(this.Dataset.Load("Anteil_Guete_O").lVal) / 100 * (iAnteil)) / (100) + .5);

                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Festmeter();
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }
                                if (this.Dataset.Load("Anteil_Guete_5").lVal != null && this.Dataset.Load("Anteil_Guete_5").lVal > 0)
                                {
                                    Globals.theApp.dsStiErgebnis.Field("Holznummer").lVal = iFestmNr;
                                    iFestmNr += 1;
                                    Globals.theApp.dsStiErgebnis.Field("Guete").strVal = "O  ";
                                    Globals.theApp.dsStiErgebnis.Field("guete_code").lVal = Globals.guete_code[Array.IndexOf<string>(Globals.text_guete, Globals.theApp.dsStiErgebnis.Field("Guete").GetFormatedValue())];

                                    Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal = (long)(((float)(vdpHRZsektion) * (float)(this.Dataset.Load("Anteil_Guete_5").lVal) / 100 * (iAnteil)) / (100) + .5);

                                    Globals.theApp.dsStiErgebnis.Field("Festmeter_oR").lVal = Festmeter();
                                    Globals.theApp.dsStiErgebnis.SaveDs();
                                    Globals.theApp.dsStiErgebnis.MoveNext();
                                }
                            }
                        }
                        // This block never loads the sample record with Read before writing to it,
                        // so the Read happens here, before the flag is set and saved.
                        this.Dataset.Read();
                        this.Dataset.Field("StiCalculated").lVal = 1;
                        this.Dataset.SaveDs();
                    }
                    this.Dataset.MoveNext();
                }
            }
            // Reached once the block for the current type has finished. timerPoltererfassung, with
            // its 250 ms interval, is switched on before returning true.
            Globals.theApp.ShowMessageOk("Berechnung erfolgreich abgeschlossen!");
            timerPoltererfassung.Enabled = true;
            return true;
        }
    }
}
