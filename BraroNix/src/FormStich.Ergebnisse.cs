/*
 * Handles the closing and results steps of the sample-entry form, and both button handlers do
 * nothing while Globals.bVolumenermittlung is set. Each handler first saves through
 * Globals.theApp.Abspeichern. It then either runs Abschluss on the sample records or checks that
 * every record is calculated before switching to the results form. CheckAllStiNr scans the current
 * file for repeated sample numbers and leaves Dataset refiltered, so callers reset the filter and
 * index afterwards. Festmeter and KorrStk read and update the shared Globals.theApp.dsStiErgebnis
 * result set.
 */
using System;
using System.Windows.Forms;
using Sense;
using Resco.Controls.CommonControls;
using BraroNix.Forms.AuszahlungsMittel;
using System.Data;

namespace BraroNix
{
    public partial class FormStich : FormDb
    {
        /// <summary>
        /// Takes a percentage of the result row's Produktionsmenge, chosen by sort type and wood
        /// group. The predicted type uses 70 for laub and 65 for nadel, and Mischsortierung uses 52
        /// and 65. Adding 0.5 before the cast rounds halves up, e.g. 35 laub predicted gives 24.5 +
        /// 0.5 = 25. A null or zero quantity, another sort type, or a Holzart in neither list
        /// returns 0.
        /// </summary>
        private long Festmeter()
        {
            EStiType eStiType = (EStiType)Globals.theApp.GetSorteType(Dataset.Load("Sorte").GetFormatedValue());
            if (eStiType.Equals(EStiType.eST_predictedFi))
            {
                if (Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal != null && Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal != 0)
                {
                    if (Array.IndexOf(Globals.text_holzart_laub, Globals.theApp.dsStiErgebnis.Field("Holzart").GetFormatedValue()) != -1)
                        return (long)(Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal.Value * 70.0f / 100.0f + 0.5);
                    if (Array.IndexOf(Globals.text_holzart_nadel, Globals.theApp.dsStiErgebnis.Field("Holzart").GetFormatedValue()) != -1)
                        return (long)(Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal.Value * 65.0f / 100.0f + 0.5);
                }
                else
                    return 0;
            }
           // A predicted-type row whose Holzart is in neither list falls through to here and, not
           // being Mischsortierung, reaches the final return 0.
           if (eStiType.Equals(EStiType.eST_Mischsortierung))
            {
                if (Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal != null && Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal != 0)
                {
                    if (Array.IndexOf(Globals.text_holzart_laub, Globals.theApp.dsStiErgebnis.Field("Holzart").GetFormatedValue()) != -1)
                        return (long)(Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal.Value * 52.0f / 100.0f + 0.5);
                    if (Array.IndexOf(Globals.text_holzart_nadel, Globals.theApp.dsStiErgebnis.Field("Holzart").GetFormatedValue()) != -1)
                        return (long)(Globals.theApp.dsStiErgebnis.Field("Produktionsmenge").lVal.Value * 65.0f / 100.0f + 0.5);
                }
                else
                    return 0;
            }
            return 0;
        }

        /// <summary>
        /// Steps the result set back to the nearest earlier row whose Guete equals strGu, skipping
        /// the current row itself, then adds lStk to that row's Ges_Stueckzahl and saves. Lifted
        /// nullable addition stores null if either count is null.
        /// </summary>
        private void KorrStk(String strGu, long? lStk)
        {
            Globals.theApp.dsStiErgebnis.MovePrev();
            while (Globals.theApp.dsStiErgebnis.Load("Guete").GetFormatedValue() != strGu)
                Globals.theApp.dsStiErgebnis.MovePrev();
      
            Globals.theApp.dsStiErgebnis.Read();
            Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal = Globals.theApp.dsStiErgebnis.Field("Ges_Stueckzahl").lVal + lStk;
            Globals.theApp.dsStiErgebnis.SaveDs();            
        }

        private void btAbschluss_Click(object sender, EventArgs e)  //wird bei Abschluss des Polteraufmaß aufgerufen
        {
            if (Globals.bVolumenermittlung)
            {
                return;
            }


            if (Globals.theApp.Abspeichern(this))
            {
               
                // The index is kept because CheckAllStiNr and the Reset below move the dataset
                // cursor.
                int iIdx = Dataset.Index;
                CheckAllStiNr();
              
                // Restores the filter to the current file and sort type, since CheckAllStiNr left
                // it filtered by file only.
                Dataset.Reset("ID_FILE = " + Globals.ID_File.ToString()+ " AND Sti_Type = " + Hilf.ToString());
                Dataset.Index = iIdx;
                if (this.Abschluss())
                {
                    // Reapplied because Abschluss can move the cursor; past the end, SetFields is
                    // called instead of Read.
                    Dataset.Index = iIdx;
                   if (Dataset.Eof)
                        SetFields();
                   else
                        Read();
                    tbPolterNr.Focus();
                }
            }
        }

        private void btErgebnisse_Click(object sender, EventArgs e)
        {
            if (Globals.bVolumenermittlung)
            {
                return;
            }
            if (Globals.theApp.Abspeichern(this))
            {

                // Headers whose Hab_Name starts with MODELL-HAB block the switch; the ordinal
                // comparison is case-sensitive.
                if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().StartsWith("MODELL-HAB", StringComparison.Ordinal))
                {
                    this.theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
                }
                else
                {
                    if (Globals.theApp.Abspeichern(this))
                    {
                        if (Dataset.Eof)
                        {
                            theApp.ShowMessageOk("Kopfsatz wurde noch nicht gespeichert!!! -> daher kein Wechsel möglich!");
                            return;
                        }

                        int iIdx = Dataset.Index;
                        Dataset.MoveFirst();
                        while (!Dataset.Eof)
                        {
                            // Stops at the first row whose StiCalculated is not 1, null included;
                            // only when every row is 1 does the loop end and the results form
                            // open.
                            if (!(Dataset.Load("StiCalculated").lVal == 1))
                            {
                                // Yes runs Abschluss and opens the results form only on success;
                                // No and Abbruch both restore the saved row and focus.
                                if (theApp.ShowMessage3Buttons("Stichproben wurden nicht vollständig abgeschlossen! Soll der Abschluß jetzt durchgeführt werden?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes)
                                {
                                    if (Abschluss())
                                    {

                                        theApp.SwitchToForm(Globals.theApp.formStiErgebnis);
                                    }
                                }
                                else
                                {
                                    Dataset.Index = iIdx;
                                    tbPolterNr.Focus();
                                }
                                return;
                            }
                            Dataset.MoveNext();
                        }

                        this.theApp.SwitchToForm(Globals.theApp.formStiErgebnis);
                    }
                }
            }
        }


        /// <summary>
        /// Sets all three plausibility flags to the same value.
        /// </summary>
        private void SetPlausis(bool bSet)
        {
            bPlausi1 = bSet;
            bPlausi2 = bSet;
            bPlausi3 = bSet;
        }

        /// <summary>
        /// Compares each record's Sti_Nummer with every later record of the current file across all
        /// sample types, so work grows with the square of the record count. A null number in a
        /// later row never matches. Any repeat disables the form and shows an error message.
        /// Dataset is left filtered by file only.
        /// </summary>
        public void CheckAllStiNr()
        {
            if (Globals.bVolumenermittlung)
            {
                return;
            }

            bool bHit = false;
            int iIdx = 0;
            
            Dataset.Reset("ID_FILE = " + Globals.ID_File.ToString());
            while (!Dataset.Eof)
            {
                long lSti = Globals.ConvertToLong(Dataset.Load("Sti_Nummer").lVal);
                Dataset.MoveNext();
                while (!Dataset.Eof)
                {
                    if (Dataset.Load("Sti_Nummer").lVal == lSti)
                        bHit=true;
                    Dataset.MoveNext();
                }
                // The inner loop ran the cursor to the end, so the outer position is restored and
                // advanced by one.
                Dataset.Index = ++iIdx;
            }
            if (bHit)
            {
                this.Enabled = false;
                theApp.ShowMessageOk("Stichprobenfehler! Merken Sie sich die zuletzt gemachten Eingaben und setzen Sie sich sofort mit der QuaroRio-Hotline in Verbindung!");
            }
        }
    }

}
