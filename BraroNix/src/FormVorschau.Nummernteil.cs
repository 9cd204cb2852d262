/*
 * Builds the "Nummernteil" section of the print preview by writing plain text into rtbAusdruck,
 * one block per lot of the current file. The lot cursor dsLos drives an outer loop. For each lot,
 * the timber cursor dsHolz is re-queried several times: once to decide whether the lot is printed,
 * then once per forest location taken from dsWaldort. All three cursors are shared application
 * state reached through Globals.theApp, so every Reset replaces the previous result set. Columns
 * line up only through fixed-width formatted values and literal space padding.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using Resco.Controls.CommonControls;
using WinSCP;
using Sense;
using System.Globalization;

namespace BraroNix
{
    public partial class FormVorschau : Sense.FormKeyb
    {
        /// <summary>
        /// Writes one block per lot that has matching timber. Each block has a header, rows grouped
        /// by forest location, and per-unit totals. The NH checkbox switches between printing only
        /// Sorte NH and printing everything except NH.
        /// </summary>
        private void Nummernteil()
        {
            // Stays true until the first lot is printed, so no form feed goes in front of the
            // first block.
            Boolean bFirst = true;

            // An iLos of 0 selects every lot of the current file; any other value restricts the
            // cursor to that one lot number.
            if (iLos == 0)
                Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File.ToString());
            else
                Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Losnummer = " + iLos.ToString());

            // The same Sorte clause is appended to every per-location timber query below, so those
            // rows match the existence check made for the lot.
            string strSorte = checkNurNh.Checked ? " AND Sorte = 'NH'" : " AND Sorte <> 'NH'";
            while (!Globals.theApp.dsLos.Eof)
            {
                if (checkNurNh.Checked)
                {
                    Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sorte = 'NH' AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                }
                else
                {
                    Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sorte <> 'NH' AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                }

                // This query only decides whether the lot is printed at all. The same Sorte filter
                // is applied when timber is loaded per forest location below.
                if (!Globals.theApp.dsHolz.Eof)
                {
                    // From the second printed lot on, FormFeed runs with iAusdruckType 0. The page
                    // counter is then reset to 1 and the type set back to 2 before KopfLos writes
                    // the next lot header.
                    if (bFirst == false)
                    {
                        iAusdruckType = 0;
                        FormFeed();
                        iPage = 1;
                        iAusdruckType = 2;
                    }

                    bFirst = false;

                    iAusdruckType = 2;
                    KopfLos();
                    rtbAusdruck.SelectionFont = fontBold;
                    if (checkNurNh.Checked)
                        rtbAusdruck.SelectedText = "- Nummernteil NH-Holz -";
                    else
                        rtbAusdruck.SelectedText = "- Nummernteil -";
                    LineFeed();
                    LineFeed();
                    // The column header is laid out by hand to match the spacing of the row text
                    // built below.
                    rtbAusdruck.SelectedText = "F    PolNr HolzNr  HA  SO VS LAH  QU  ST  Lä[m] DMmR Rk Ra DMoR Menge PE  wer wie HS1/2  B BHD";
                    LineFeed();
                    rtbAusdruck.SelectedText = "----------------------------------------------------------------------------------------------";
                    LineFeed();

                    // Totals are kept per lot, in the stored integer units of Produktionsmenge.
                    // They are divided by 100 only when printed.
                    Int64 sumfm = 0;
                    Int64 sumrm = 0;
                    Int64 sums = 0;

                    // The forest location cursor is reset for each lot because the loop below
                    // walks it to Eof.
                    Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
                    // True during the first pass, which handles timber that has no forest location
                    // (WO_Index IS NULL). Later passes use the current dsWaldort record.
                    Boolean bFirstDone = true;

                    while (true)
                    {
                        if (bFirstDone == true)
                            Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND WO_Index IS NULL AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal + strSorte);
                        else
                            Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND WO_Index = " + Globals.theApp.dsWaldort.Load("Waldortnummer").lVal + " AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal + strSorte);

                        if (!Globals.theApp.dsHolz.Eof)
                        {
                            rtbAusdruck.SelectionFont = fontBold;
                            // Rows without a location are printed under "keinen". Otherwise the
                            // four location fields are joined with dashes.
                            if (bFirstDone == true)
                                rtbAusdruck.SelectedText = "Waldort               keinen";
                            else
                                rtbAusdruck.SelectedText = "Waldort               " + Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue();

                            LineFeed();

                            while (!Globals.theApp.dsHolz.Eof)
                            {
                                // Only the first two characters of Verwendungssorte are printed,
                                // to fit the VS column.
                                rtbAusdruck.SelectedText = Globals.theApp.dsHolz.Load("Farbe").GetFormatedValue() + " " +
                                                           Globals.theApp.dsHolz.Load("Polter_Nr").GetFormatedValue() + " " +
                                                           Globals.theApp.dsHolz.Load("Holznummer").GetFormatedValue() + Globals.theApp.dsHolz.Load("Klammer_Kategorie").GetFormatedValue() + " " +
                                                           Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue() + " " +
                                                           Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() + " " +
                                                           Globals.theApp.dsHolz.Load("Verwendungssorte").GetFormatedValue().Substring(0, 2) + " " +
                                                           Globals.theApp.dsHolz.Load("Laengenaushaltung").GetFormatedValue() + " " +
                                                           Globals.theApp.dsHolz.Load("Guete").GetFormatedValue() + " " +
                                                           Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue();

                                // The middle columns depend on the two-character Sorte code, and
                                // single-letter codes carry a trailing space. Each branch pads to
                                // keep the quantity column aligned, and a Sorte matching none of
                                // the branches writes nothing here.
                                if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "L " ||
                                     Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "IL" ||
                                     Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "SW" ||
                                     Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "H ")
                                {
                                    // Subtracts Rindenabzug from Durchmesser_oR and right-aligns
                                    // the result in three characters. For example, 35 and 2 give "
                                    // 33".
                                    String cSpaces = String.Format("{0,3}", Globals.ConvertToLong(Globals.theApp.dsHolz.Load("Durchmesser_oR").lVal) - Globals.ConvertToLong(Globals.theApp.dsHolz.Load("Rindenabzug").lVal));
                                    rtbAusdruck.SelectedText = Globals.theApp.dsHolz.Load("Laenge").GetFormatedValue() + Globals.theApp.dsHolz.Load("Durchmesser_oR").GetFormatedValue() + " " + Globals.theApp.dsHolz.Load("Rindenkennzeichen").GetFormatedValue() + Globals.theApp.dsHolz.Load("Rindenabzug").GetFormatedValue() + " " + cSpaces;
                                }

                                // P and B rows show the piece count in place of the length and
                                // diameter columns.
                                if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "P " ||
                                    Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "B ")
                                {
                                    rtbAusdruck.SelectedText = "   " + Globals.theApp.dsHolz.Load("Stueckzahl").GetFormatedValue() + "            ";
                                }

                                // S, IS and NH rows show Rollenlaenge; HS rows are blank in these
                                // columns.
                                if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "S " ||
                                    Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "IS")
                                {
                                    rtbAusdruck.SelectedText = " " + Globals.theApp.dsHolz.Load("Rollenlaenge").GetFormatedValue() + "                ";
                                }

                                if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "HS")
                                {
                                    rtbAusdruck.SelectedText = "                    ";
                                }

                                if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "NH")
                                {
                                    rtbAusdruck.SelectedText = " " + Globals.theApp.dsHolz.Load("Rollenlaenge").GetFormatedValue() + "                ";
                                }

                                // The quantity is printed as formatted and added to the total
                                // whose unit text matches exactly, trailing spaces included. A
                                // unit matching none of the three is printed but not summed.
                                rtbAusdruck.SelectedText = Globals.theApp.dsHolz.Load("Produktionsmenge").GetFormatedValue();

                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                                    sumfm = sumfm + Globals.ConvertToLong(Globals.theApp.dsHolz.Load("Produktionsmenge").lVal);
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                                    sumrm = sumrm + Globals.ConvertToLong(Globals.theApp.dsHolz.Load("Produktionsmenge").lVal);
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                                    sums = sums + Globals.ConvertToLong(Globals.theApp.dsHolz.Load("Produktionsmenge").lVal);

                                // An asterisk in sumbem marks the row with "S"; otherwise a space
                                // keeps the column width.
                                if (Globals.theApp.dsHolz.Load("sumbem").GetFormatedValue() == "*")
                                    rtbAusdruck.SelectedText = "S";
                                else
                                    rtbAusdruck.SelectedText = " ";

                                // The unit label is chosen from the space-stripped unit value,
                                // while the sums above compare the padded value.
                                switch (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetNoSpacesValue())
                                {
                                    case "fm oR":
                                        rtbAusdruck.SelectedText = "FMoR ";
                                        break;
                                    case "rm mR":
                                        rtbAusdruck.SelectedText = "RMmR ";
                                        break;
                                    case "s mR":
                                        rtbAusdruck.SelectedText = "S mR ";
                                        break;
                                }

                                rtbAusdruck.SelectedText = Globals.theApp.dsHolz.Load("Wer").GetNoSpacesValue() + " " +
                                            Globals.theApp.dsHolz.Load("Wie").GetFormatedValue() + " " +
                                            Globals.theApp.dsHolz.Load("Holzschaden_Code1").GetFormatedValue() + "/" +
                                            Globals.theApp.dsHolz.Load("Holzschaden_Code2").GetFormatedValue() + " " +
                                            Globals.theApp.dsHolz.Load("MBT_Befahrbarkeit").GetFormatedValue() + " " +
                                            Globals.theApp.dsHolz.Load("BHD_Gruppe").GetFormatedValue();

                                LineFeed();

                                // A non-empty remark goes on its own indented line below the
                                // timber row.
                                if (!Globals.theApp.dsHolz.Load("Bemerkung_holz").IsEmpty)
                                {
                                    rtbAusdruck.SelectedText = "            " + Globals.theApp.dsHolz.Load("Bemerkung_holz").GetFormatedValue();
                                    LineFeed();
                                }

                                // Advancing to Eof ends the row loop for this location.
                                Globals.theApp.dsHolz.MoveNext();
                            }
                        }

                        // If there are no forest locations at all, only the pass for unassigned
                        // timber runs.
                        if (Globals.theApp.dsWaldort.Eof)
                            break;

                        // After the first pass the cursor is not advanced, so its first record is
                        // used next. Each later pass advances once. With locations A and B the
                        // passes are: none, A, B, then Eof ends the loop.
                        if (bFirstDone == true)
                            bFirstDone = false;
                        else
                            Globals.theApp.dsWaldort.MoveNext();

                        if (Globals.theApp.dsWaldort.Eof)
                            break;
                    }

                    // The totals list fm, rm and s in that order, and only non-zero ones are
                    // shown. The first shown total carries the "Summe Los:" label, and the others
                    // are indented to the same column. For example, sumfm 1250 prints as 12.50 fm
                    // oR.
                    rtbAusdruck.SelectedText = "----------------------------------------------------------------------------------------------";
                    LineFeed();
                    if (sumfm > 0)
                    {
                        rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "                                 Summe Los:{0,11:0.00} fm oR", sumfm / 100.0);
                        LineFeed();
                        if (sumrm > 0)
                        {
                            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "                                           {0,11:0.00} rm mR", sumrm / 100.0);
                            LineFeed();
                        }
                        if (sums > 0)
                        {
                            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "                                           {0,11:0.00} s mR", sums / 100.0);
                            LineFeed();
                        }
                    }
                    else
                    {
                        // With no fm total, rm (if any) takes the label line and s follows it
                        // unlabelled.
                        if (sumrm > 0)
                        {
                            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "                                 Summe Los:{0,11:0.00} rm mR", sumrm / 100.0);
                            LineFeed();
                            if (sums > 0)
                            {
                                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "                                           {0,11:0.00} s mR", sums / 100.0);
                                LineFeed();
                            }
                        }
                        else
                        {
                            // If only s is non-zero it gets the label itself. If all three are
                            // zero, no total is printed.
                            if (sums > 0)
                            {
                                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "                                 Summe Los:{0,11:0.00} s mR", sums / 100.0);
                                LineFeed();
                            }
                        }
                    }

                }
                // Lots whose timber check found nothing are skipped without output but still
                // advance the lot cursor.
                Globals.theApp.dsLos.MoveNext();
            }
        }
    }
}
