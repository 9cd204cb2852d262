/*
 * Writes a multi-section printout into the rich text box rtbAusdruck from data sets on
 * Globals.theApp, each filtered to the current Globals.ID_File. The sections are the dsKopf header
 * fields, then volumes by Waldort and Holzart, volumes by Los, a Stichproben summary when
 * dsStiKopf has records, and stem volumes per Sorte. Each table is gathered by scanning the data
 * sets into a temporary DataTable, ordered with Select, and walked row by row, comparing each row
 * with the previous one to find group changes and print group lines and subtotals. The dsHolz,
 * dsBrennholz, dsStiErgebnis, dsLos and dsWaldort cursors are re-filtered with Reset many times,
 * so their filters and positions afterwards are those of the last scan here. Text is appended at
 * the caret through SelectedText, with SelectionFont set before each insert.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace BraroNix
{
    public partial class FormVorschau : Sense.FormKeyb
    {
        /// <summary>
        /// Reads every section from Globals.theApp data sets filtered by Globals.ID_File and leaves
        /// those sets with changed filters and cursor positions. Callers should therefore not
        /// expect any data set cursor to be where it was before the call.
        /// </summary>
        private void Titelblatt()
        {
            // The print type is set to 1 before Kopf() is called, so Kopf sees this value when it
            // writes its part.
            iAusdruckType = 1;
            Kopf();

            // SelectionFont applies to text inserted after it. Assigning SelectedText inserts at
            // the caret and moves the caret past the new text, so every assignment in this method
            // appends. The bold font set here stays in force for all header fields below, because
            // the font is not changed again until the Holzmenge heading.
            rtbAusdruck.SelectionFont = fontBold;
            // Labels are padded to 22 characters so values start in a fixed column. The 22-space
            // strings written later in the header indent follow-up lines to that same column.
            rtbAusdruck.SelectedText = "HAB-Name              " + Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue();
            LineFeed();
            // The date is concatenated as day.month.year from three separate fields exactly as
            // GetFormatedValue returns them. Nothing is parsed or validated, so a missing part
            // simply leaves an empty piece between the dots.
            rtbAusdruck.SelectedText = "Einschlagsbeginn      " + Globals.theApp.dsKopf.Load("Produktionstag").GetFormatedValue() + "." + Globals.theApp.dsKopf.Load("Produktionsmonat").GetFormatedValue() + "." + Globals.theApp.dsKopf.Load("Produktionsjahr").GetFormatedValue();
            LineFeed();
            LineFeed();
            // The HABArt code is printed, followed by its text. The text is found at the position
            // where Array.IndexOf finds the same code in Globals.long_habart, used as the index
            // into Globals.text_habart. The code must therefore be present in long_habart, because
            // IndexOf returns -1 when it is not.
            rtbAusdruck.SelectedText = "HAB-Art             " + Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() + " " + Globals.text_habart[Array.IndexOf(Globals.long_habart, Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue())];
            LineFeed();
            LineFeed();
            // The damage table is printed only when Einschlagsursache is exactly "J". For any
            // other value the whole block is skipped and the output continues with Ersteller.
            if (Globals.theApp.dsKopf.Load("Einschlagsursache").GetFormatedValue() == "J")
            {
                // The field names Einschlagswert{r}{c} form a grid. The first digit selects the
                // damage row (0 to 4, in the order Wind/Sturm, Schnee/Duft, Insekten, Trockenheit,
                // Sonst.herk. Ursachen). The second digit selects the column in this header's
                // order: Eiche, Buche, Fichte, Kiefer.
                rtbAusdruck.SelectedText = "Einschlags-           Schadensart/HA-Gruppe [%]          Eiche  Buche  Fichte  Kiefer";
                LineFeed();
                // This label opens the first table line. The first printed damage row continues on
                // the same line directly after it, because no LineFeed comes in between.
                rtbAusdruck.SelectedText = "verurs. Schäden       ";
                // A damage row is printed only when at least one of its four values is greater
                // than 0, so rows that are all zero are left out. If no row qualifies, the label
                // line stays without a row.
                if (Globals.theApp.dsKopf.Load("Einschlagswert00").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert01").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert02").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert03").lVal > 0)
                {
                    rtbAusdruck.SelectedText = "Wind/Sturm                           " + Globals.theApp.dsKopf.Load("Einschlagswert00").GetFormatedValue() + "    " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert01").GetFormatedValue() + "     " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert02").GetFormatedValue() + "     " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert03").GetFormatedValue();
                    LineFeed();
                    // After each printed row, 22 spaces indent the next line so the following row
                    // starts under the Schadensart column. After the last printed row this indent
                    // is followed directly by the two LineFeeds below.
                    rtbAusdruck.SelectedText = "                      ";
                }
                if (Globals.theApp.dsKopf.Load("Einschlagswert10").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert11").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert12").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert13").lVal > 0)
                {
                    rtbAusdruck.SelectedText = "Schnee/Duft                          " + Globals.theApp.dsKopf.Load("Einschlagswert10").GetFormatedValue() + "    " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert11").GetFormatedValue() + "     " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert12").GetFormatedValue() + "     " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert13").GetFormatedValue();
                    LineFeed();
                    rtbAusdruck.SelectedText = "                      ";
                }
                if (Globals.theApp.dsKopf.Load("Einschlagswert20").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert21").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert22").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert23").lVal > 0)
                {
                    rtbAusdruck.SelectedText = "Insekten                             " + Globals.theApp.dsKopf.Load("Einschlagswert20").GetFormatedValue() + "    " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert21").GetFormatedValue() + "     " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert22").GetFormatedValue() + "     " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert23").GetFormatedValue();
                    LineFeed();
                    rtbAusdruck.SelectedText = "                      ";
                }
                if (Globals.theApp.dsKopf.Load("Einschlagswert30").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert31").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert32").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert33").lVal > 0)
                {
                    rtbAusdruck.SelectedText = "Trockenheit                          " + Globals.theApp.dsKopf.Load("Einschlagswert30").GetFormatedValue() + "    " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert31").GetFormatedValue() + "     " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert32").GetFormatedValue() + "     " +
                                                                                               Globals.theApp.dsKopf.Load("Einschlagswert33").GetFormatedValue();
                    LineFeed();
                    rtbAusdruck.SelectedText = "                      ";
                }
                if (Globals.theApp.dsKopf.Load("Einschlagswert40").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert41").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert42").lVal > 0 || Globals.theApp.dsKopf.Load("Einschlagswert43").lVal > 0)
                {
                    rtbAusdruck.SelectedText = "Sonst.herk. Ursachen                 " + Globals.theApp.dsKopf.Load("Einschlagswert40").GetFormatedValue() + "    " +
                                                                                                         Globals.theApp.dsKopf.Load("Einschlagswert41").GetFormatedValue() + "     " +
                                                                                                         Globals.theApp.dsKopf.Load("Einschlagswert42").GetFormatedValue() + "     " +
                                                                                                         Globals.theApp.dsKopf.Load("Einschlagswert43").GetFormatedValue();
                    LineFeed();
                    rtbAusdruck.SelectedText = "                      ";
                }
                LineFeed();
                LineFeed();
            }
            // Ersteller and its date print whether or not the damage table was written, so these
            // lines always follow the HAB-Art block or the table.
            rtbAusdruck.SelectedText = "Ersteller             " + Globals.theApp.dsKopf.Load("Ersteller").GetFormatedValue();
            LineFeed();
            rtbAusdruck.SelectedText = "Datum                 " + Globals.theApp.dsKopf.Load("Erstelldatum_Tag").GetFormatedValue() + "." + Globals.theApp.dsKopf.Load("Erstelldatum_Monat").GetFormatedValue() + "." + Globals.theApp.dsKopf.Load("Erstelldatum_Jahr").GetFormatedValue();
            LineFeed();
            // The comment block is written only when at least one of the two comment fields is
            // non-empty. IsEmpty is checked separately for each field to decide on the label and
            // the indent.
            if (Globals.theApp.dsKopf.Load("Kommentar1_HABKopf").IsEmpty == false || Globals.theApp.dsKopf.Load("Kommentar2_HABKopf").IsEmpty == false)
            {
                if (Globals.theApp.dsKopf.Load("Kommentar1_HABKopf").IsEmpty == false)
                {
                    rtbAusdruck.SelectedText = "Kommentar             " + Globals.theApp.dsKopf.Load("Kommentar1_HABKopf").GetFormatedValue();
                    LineFeed();
                    // The 22-space indent is written only when a second comment follows, so
                    // Kommentar2 lands under the text of Kommentar1 rather than under the label.
                    if (Globals.theApp.dsKopf.Load("Kommentar2_HABKopf").IsEmpty == false)
                        rtbAusdruck.SelectedText = "                      ";
                }
                if (Globals.theApp.dsKopf.Load("Kommentar2_HABKopf").IsEmpty == false)
                {
                    // When Kommentar1 is empty, Kommentar2 is written at the current caret with
                    // neither a label nor an indent.
                    rtbAusdruck.SelectedText = Globals.theApp.dsKopf.Load("Kommentar2_HABKopf").GetFormatedValue();
                    LineFeed();
                }
            }
            LineFeed();
            LineFeed();
            LineFeed();
            // In RTF mode a FormFeed is issued when fewer than five lines remain between iLine and
            // iMaxLines. The same check comes before each later section, so a section does not
            // start with less than five lines left on the current page.
            if (bRtf == true)
                if ((iMaxLines - iLine) < 5)
                    FormFeed();
            rtbAusdruck.SelectionFont = fontBold;
            // The heading line mixes fonts: the section title is bold and the column captions that
            // follow on the same line are regular. Each later heading uses the same pattern.
            rtbAusdruck.SelectedText = "Holzmenge             ";
            rtbAusdruck.SelectionFont = fontReg;
            rtbAusdruck.SelectedText = "Waldort                             HA       fmoR   NH fmoR  Summe fmoR";
            LineFeed();
            rtbAusdruck.SelectedText = "inkl. Stichproben     -----------------------------------------------------------------------";
            LineFeed();
            System.Data.DataTable dtResultTable = new DataTable("TITEL");
            dtResultTable.Columns.Add("Waldortnummer");
            dtResultTable.Columns.Add("Distrikt");
            dtResultTable.Columns.Add("Abteilung");
            dtResultTable.Columns.Add("Unterabteilung");
            dtResultTable.Columns.Add("Bestand");
            dtResultTable.Columns.Add("Flaeche");
            dtResultTable.Columns.Add("Holzart");
            dtResultTable.Columns.Add("Festmeter_oR");
            dtResultTable.Columns.Add("Festmeter_NH");
            // dsWaldort is filtered to the current file. The loop below walks it record by record,
            // then makes one extra pass for wood that has no Waldort.
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File);
            // The loop runs once per Waldort record and then once more after Eof. Each pass
            // re-filters dsHolz, dsBrennholz and dsStiErgebnis to the rows belonging to that pass,
            // and copies them into dtResultTable with the current Waldort columns. The break near
            // the end of the loop body ends the loop after the Eof pass.
            while (true)
            {
                // On the Eof pass the Waldort fields are cleared and the three wood sets are
                // filtered to rows whose WO_Index IS NULL. This collects the volume not assigned
                // to any Waldort. The same pass also runs when the file has no Waldort records at
                // all.
                if (Globals.theApp.dsWaldort.Eof == true)
                {
                    Globals.theApp.dsWaldort.ClearFields();
                    // Waldortnummer 0 marks the unassigned group. The printing loop prints
                    // "keinen" instead of a Waldort name when it sees 0.
                    Globals.theApp.dsWaldort.Field("Waldortnummer").lValEx = 0;
                    Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File + " AND WO_Index IS NULL");
                    Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File + " AND WO_Index IS NULL");
                    Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File + " AND WO_Index IS NULL");
                }//if (Globals.theApp.dsWaldort.Eof == true)
                else
                {
                    // Read loads the current record so that Field("Waldortnummer") and the other
                    // Field values below belong to it. The wood sets are then filtered by that
                    // number through WO_Index.
                    Globals.theApp.dsWaldort.Read();
                    Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File + " AND WO_Index = " + Globals.theApp.dsWaldort.Field("Waldortnummer").lVal.ToString());
                    Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File + " AND WO_Index = " + Globals.theApp.dsWaldort.Field("Waldortnummer").lVal.ToString());
                    Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File + " AND WO_Index = " + Globals.theApp.dsWaldort.Field("Waldortnummer").lVal.ToString());
                }
                while (Globals.theApp.dsHolz.Eof == false)
                {
                    // Festmeter_oR is held in hundredths, so dividing by 100 gives the printed
                    // value; 1234 becomes 12.34. Rows with Sorte "NH" put this volume into the
                    // Festmeter_NH column and 0 into Festmeter_oR. All other sorts do the reverse,
                    // which feeds the separate oR and NH columns of the printout.
                    if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() != "NH")
                        dtResultTable.Rows.Add(Globals.theApp.dsWaldort.Field("Waldortnummer").lVal,
                                               Globals.theApp.dsWaldort.Field("Distrikt").GetFormatedValue(),
                                               Globals.theApp.dsWaldort.Field("Abteilung").GetFormatedValue(),
                                               Globals.theApp.dsWaldort.Field("Unterabteilung").GetFormatedValue(),
                                               Globals.theApp.dsWaldort.Field("Bestand").GetFormatedValue(),
                                               Globals.theApp.dsWaldort.Field("Flaeche").lVal,
                                               Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue(),
                                               Globals.ConvertToDouble(Globals.theApp.dsHolz.Load("Festmeter_oR").lVal) / 100,
                                               0);
                    else
                        dtResultTable.Rows.Add(Globals.theApp.dsWaldort.Field("Waldortnummer").lVal,
                                               Globals.theApp.dsWaldort.Field("Distrikt").GetFormatedValue(),
                                               Globals.theApp.dsWaldort.Field("Abteilung").GetFormatedValue(),
                                               Globals.theApp.dsWaldort.Field("Unterabteilung").GetFormatedValue(),
                                               Globals.theApp.dsWaldort.Field("Bestand").GetFormatedValue(),
                                               Globals.theApp.dsWaldort.Field("Flaeche").lVal,
                                               Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue(),
                                               0,
                                               Globals.ConvertToDouble(Globals.theApp.dsHolz.Load("Festmeter_oR").lVal) / 100);
                    Globals.theApp.dsHolz.MoveNext();
                }
                // Brennholz volume is always booked as Festmeter_oR, with 0 for NH, regardless of
                // its Sorte.
                while (Globals.theApp.dsBrennholz.Eof == false)
                {
                    dtResultTable.Rows.Add(Globals.theApp.dsWaldort.Field("Waldortnummer").lVal,
                                           Globals.theApp.dsWaldort.Field("Distrikt").GetFormatedValue(),
                                           Globals.theApp.dsWaldort.Field("Abteilung").GetFormatedValue(),
                                           Globals.theApp.dsWaldort.Field("Unterabteilung").GetFormatedValue(),
                                           Globals.theApp.dsWaldort.Field("Bestand").GetFormatedValue(),
                                           Globals.theApp.dsWaldort.Field("Flaeche").lVal,
                                           Globals.theApp.dsBrennholz.Load("Holzart").GetFormatedValue(),
                                           Globals.ConvertToDouble(Globals.theApp.dsBrennholz.Load("Festmeter_oR").lVal) / 100,
                                           0);
                    Globals.theApp.dsBrennholz.MoveNext();
                }
                // Stichproben results (dsStiErgebnis) are also booked entirely as Festmeter_oR, so
                // the printout's "inkl. Stichproben" totals include them.
                while (Globals.theApp.dsStiErgebnis.Eof == false)
                {
                    dtResultTable.Rows.Add(Globals.theApp.dsWaldort.Field("Waldortnummer").lVal,
                                           Globals.theApp.dsWaldort.Field("Distrikt").GetFormatedValue(),
                                           Globals.theApp.dsWaldort.Field("Abteilung").GetFormatedValue(),
                                           Globals.theApp.dsWaldort.Field("Unterabteilung").GetFormatedValue(),
                                           Globals.theApp.dsWaldort.Field("Bestand").GetFormatedValue(),
                                           Globals.theApp.dsWaldort.Field("Flaeche").lVal,
                                           Globals.theApp.dsStiErgebnis.Load("Holzart").GetFormatedValue(),
                                           Globals.ConvertToDouble(Globals.theApp.dsStiErgebnis.Load("Festmeter_oR").lVal) / 100,
                                           0);
                    Globals.theApp.dsStiErgebnis.MoveNext();
                }
                // The Eof test comes after copying, so the unassigned pass adds its rows before
                // the loop ends. Otherwise MoveNext advances to the next Waldort, and the Eof test
                // at the top of the loop decides whether the next pass is a normal pass or the
                // unassigned pass.
                if (Globals.theApp.dsWaldort.Eof == true)
                {
                    break;
                }//if (Globals.theApp.dsWaldort.Eof == true)
                Globals.theApp.dsWaldort.MoveNext();
            }//while (true)
            // lFlaeche sums the area of every Waldort header printed in the first pass. The second
            // pass prints this sum as the total area on its "alle" line.
            long lFlaeche = 0;
            System.Data.DataRow[] rows;
            // Pass 0 groups the rows by Waldortnummer and then Holzart, giving per-Waldort blocks.
            // Pass 1 sorts only by Holzart and forces every Waldortnummer to 0, so all rows form
            // one block with totals per Holzart across all Waldorte.
            for (int iAll = 0; iAll < 2; iAll++)
            {
                if (iAll == 0)
                    rows = dtResultTable.Select(null, "Waldortnummer, Holzart");
                else
                    rows = dtResultTable.Select(null, "Holzart");

                // d1 and d2 hold the oR and NH sums of the current Holzart group. d3 and d4 hold
                // the sums of the current Waldort block, which in pass 1 is the grand total.
                double d1 = 0;
                double d2 = 0;
                double d3 = 0;
                double d4 = 0;
                double d5 = 0;
                double d6 = 0;
                int i = 0;
                // Each output line is opened when its group starts, either by the Waldort label or
                // by a 58-space indent. The line is closed only when the group ends, by writing
                // the Holzart and its sums, because the sums are not known until then.
                for (; i < rows.GetLength(0); i++)
                {
                    // Pass 1 sets Waldortnummer to 0 before it is compared with the previous row,
                    // which was already set to 0. A Waldort change can therefore never be detected
                    // in this pass.
                    if (iAll == 1)
                        rows[i]["Waldortnummer"] = 0;
                    // When the Waldort or the Holzart differs from the previous row, the previous
                    // group's line is completed with its Holzart, its oR and NH sums and their
                    // total, and is ended with a LineFeed.
                    if (i > 0)
                    {
                        if (Convert.ToInt32(rows[i - 1]["Waldortnummer"]) != Convert.ToInt32(rows[i]["Waldortnummer"]) ||
                            rows[i - 1]["Holzart"].ToString() != rows[i]["Holzart"].ToString())
                        {
                            rtbAusdruck.SelectedText = rows[i - 1]["Holzart"].ToString();
                            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "   {0,7:0.00}   {1,7:0.00}     {2,7:0.00}", d1, d2, d1 + d2);
                            LineFeed();
                            rtbAusdruck.SelectionFont = fontReg;
                        }
                    }
                    // iText classifies the row. 3 means the first row, 2 means a new Waldort, 1
                    // means a new Holzart within the same Waldort, and 0 means the same group
                    // continues with no output.
                    int iText = 0;
                    if (i == 0)
                        iText = 3;
                    else if (Convert.ToInt32(rows[i - 1]["Waldortnummer"]) != Convert.ToInt32(rows[i]["Waldortnummer"]))
                        iText = 2;
                    else if (rows[i - 1]["Holzart"].ToString() != rows[i]["Holzart"].ToString())
                        iText = 1;

                    // On a Waldort change the finished block's subtotal is printed in bold on its
                    // own line, and all four group sums are reset. The reset happens before the
                    // new row is added, so the new block starts from zero.
                    if (iText == 2)
                    {
                        rtbAusdruck.SelectedText = "                                                             ";
                        rtbAusdruck.SelectionFont = fontBold;
                        rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "   {0,7:0.00}   {1,7:0.00}     {2,7:0.00}", d3, d4, d3 + d4);
                        LineFeed();
                        d3 = 0;
                        d4 = 0;
                        d1 = 0;
                        d2 = 0;
                    }
                    // A new block gets a blank line, except for the very first block, and then a
                    // bold label line. The first Holzart line of the block continues on this same
                    // line after the area field.
                    if (iText == 2 || iText == 3)
                    {
                        if (iText == 2)
                            LineFeed();
                        rtbAusdruck.SelectionFont = fontBold;
                        rtbAusdruck.SelectedText = "                      ";
                        // Waldortnummer 0 prints "keinen" in pass 0, for the unassigned group, and
                        // "alle" in pass 1, where every row is 0. Any other number prints
                        // Distrikt-Abteilung-Unterabteilung-Bestand.
                        if (Convert.ToInt32(rows[i]["Waldortnummer"]) == 0)
                            if (iAll == 0)
                                rtbAusdruck.SelectedText = "keinen     ";
                            else
                                rtbAusdruck.SelectedText = "alle       ";
                        else
                            rtbAusdruck.SelectedText = rows[i]["Distrikt"] + "-" + rows[i]["Abteilung"] + "-" + rows[i]["Unterabteilung"] + "-" + rows[i]["Bestand"];
                        rtbAusdruck.SelectionFont = fontReg;
                        rtbAusdruck.SelectedText = "       ";
                        // Pass 0 prints each Waldort's Flaeche and adds it to lFlaeche. Flaeche is
                        // in tenths of a hectare, so 125 prints as " 12.5 ha". A DBNull area, from
                        // a null lVal or from the cleared unassigned group, prints blanks of the
                        // same width instead.
                        if (iAll == 0)
                        {
                            if (rows[i]["Flaeche"] != DBNull.Value)
                            {
                                lFlaeche += Convert.ToInt32(rows[i]["Flaeche"]);
                                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,5:0.0}", (Convert.ToInt32(rows[i]["Flaeche"]) / 10.0)) + " ha          ";
                            }
                            else
                                rtbAusdruck.SelectedText = "                  ";
                        } else
                        {
                            // Pass 1 prints the area accumulated in pass 0, or blanks when that
                            // sum is 0.
                            if (lFlaeche == 0)
                                rtbAusdruck.SelectedText = "                  ";
                            else
                                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,5:0.0}", (lFlaeche / 10.0)) + " ha          ";
                        }
                    }//if (iText == 2 || iText == 3)
                    // A new Holzart within the same block starts a fresh line indented by 58
                    // spaces. Only the Holzart sums are reset, so the Waldort subtotal keeps
                    // growing.
                    if (iText == 1)
                    {
                        rtbAusdruck.SelectedText = "                                                          ";
                        d1 = 0;
                        d2 = 0;
                    }
                    // Every row adds to both the Holzart sums and the Waldort sums. Example: BU
                    // 1.00 oR, BU 0.50 NH and FI 2.00 oR in one Waldort print "BU 1.00 0.50 1.50",
                    // then "FI 2.00 0.00 2.00", and finally the bold subtotal "3.00 0.50 3.50".
                    d1 += Convert.ToDouble(rows[i]["Festmeter_oR"]);
                    d2 += Convert.ToDouble(rows[i]["Festmeter_NH"]);
                    d3 += Convert.ToDouble(rows[i]["Festmeter_oR"]);
                    d4 += Convert.ToDouble(rows[i]["Festmeter_NH"]);
                    d5 += Convert.ToDouble(rows[i]["Festmeter_oR"]);
                    d6 += Convert.ToDouble(rows[i]["Festmeter_NH"]);
                }//for (; i < rows.GetLength(0); i++)

                // After the last row the open Holzart line and the block subtotal are still
                // unprinted, so both are written here. The i > 0 guard skips this when the table
                // is empty, because rows[i - 1] would not exist.
                if (i > 0)
                {
                    rtbAusdruck.SelectedText = rows[i - 1]["Holzart"].ToString();
                    rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "   {0,7:0.00}   {1,7:0.00}     {2,7:0.00}", d1, d2, d1 + d2);
                    LineFeed();
                    rtbAusdruck.SelectedText = "                                                             ";
                    rtbAusdruck.SelectionFont = fontBold;
                    rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "   {0,7:0.00}   {1,7:0.00}     {2,7:0.00}", d3, d4, d3 + d4);
                    LineFeed();
                }
                // The dashed separator follows only the per-Waldort pass, so it divides the
                // Waldort blocks from the "alle" summary.
                if (iAll == 0)
                {
                    rtbAusdruck.SelectedText = "                      -----------------------------------------------------------------------";
                    LineFeed();
                }
            }
            LineFeed();
            LineFeed();
            LineFeed();
            if (bRtf == true)
                if ((iMaxLines - iLine) < 5)
                    FormFeed();
            rtbAusdruck.SelectionFont = fontBold;
            // This Lose table lists, per Los, volume and quantity grouped by Holzart, Sorte and
            // Entrindungszustand, with a bold volume subtotal per Los.
            rtbAusdruck.SelectedText = "Lose ";
            rtbAusdruck.SelectionFont = fontReg;
            rtbAusdruck.SelectedText = "(ohne NH)        ";
            rtbAusdruck.SelectedText = "Nr  Name                            HA  SO        Menge PE         fmoR";
            LineFeed();
            rtbAusdruck.SelectedText = "inkl. Stichproben     -----------------------------------------------------------------------";
            LineFeed();
            // This new string-column table replaces the previous one. Menge holds raw quantities,
            // which are divided only when they are printed.
            dtResultTable = new DataTable("TITEL");
            dtResultTable.Columns.Add("Losnummer");
            dtResultTable.Columns.Add("Losname");
            dtResultTable.Columns.Add("Holzart");
            dtResultTable.Columns.Add("Sorte");
            dtResultTable.Columns.Add("Entrindungszustand");
            dtResultTable.Columns.Add("Festmeter_oR");
            dtResultTable.Columns.Add("Menge");
            // Each Los record of the file re-filters the three wood sets to rows whose
            // Losnummer_Holz equals its Losnummer. Wood without a matching Los record does not
            // appear in this table.
            Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File);
            while (Globals.theApp.dsLos.Eof == false)
            {
                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File + " AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File + " AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File + " AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                while (Globals.theApp.dsHolz.Eof == false)
                {
                    // Holz rows with Sorte "NH" are skipped entirely, as the heading says. For the
                    // kept rows, Menge comes from Produktionsmenge for "S ", "IS" and "HS", from
                    // Stueckzahl for "P " and "B ", and is 0 for every other sort. The comparisons
                    // rely on two-character, space-padded codes from GetFormatedValue.
                    if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() != "NH")
                    {
                        long? lMenge;
                        if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "S " || Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "IS" || Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "HS")
                            lMenge = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                        else if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "P " || Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "B ")
                            lMenge = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                        else
                            lMenge = 0;
                        dtResultTable.Rows.Add(Globals.theApp.dsLos.Load("Losnummer").GetFormatedValue(),
                                               Globals.theApp.dsLos.Load("Losname").GetFormatedValue(),
                                               Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue(),
                                               Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue(),
                                               Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue(),
                                               Globals.ConvertToDouble(Globals.theApp.dsHolz.Load("Festmeter_oR").lVal) / 100,
                                               lMenge);
                    }
                    Globals.theApp.dsHolz.MoveNext();
                }
                while (Globals.theApp.dsStiErgebnis.Eof == false)
                {
                    // For Stichproben results only "S " and "IS" carry a Produktionsmenge. Every
                    // other sort contributes volume with Menge 0.
                    long? lMenge;
                    if (Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue() == "S " || Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue() == "IS")
                        lMenge = Globals.theApp.dsStiErgebnis.Load("Produktionsmenge").lVal;
                    else
                        lMenge = 0;
                    dtResultTable.Rows.Add(Globals.theApp.dsLos.Load("Losnummer").GetFormatedValue(),
                                           Globals.theApp.dsLos.Load("Losname").GetFormatedValue(),
                                           Globals.theApp.dsStiErgebnis.Load("Holzart").GetFormatedValue(),
                                           Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue(),
                                           Globals.theApp.dsStiErgebnis.Load("Entrindungszustand").GetFormatedValue(),
                                           Globals.ConvertToDouble(Globals.theApp.dsStiErgebnis.Load("Festmeter_oR").lVal) / 100,
                                           lMenge);
                    Globals.theApp.dsStiErgebnis.MoveNext();
                }
                // Brennholz uses the same Menge rule as the Stichproben results. Its
                // Entrindungszustand is fixed to two spaces, so it groups and prints with a blank
                // column where Holz rows show their value.
                while (Globals.theApp.dsBrennholz.Eof == false)
                {
                    long? lMenge;
                    if (Globals.theApp.dsBrennholz.Load("Sorte").GetFormatedValue() == "S " || Globals.theApp.dsBrennholz.Load("Sorte").GetFormatedValue() == "IS")
                        lMenge = Globals.theApp.dsBrennholz.Load("Produktionsmenge").lVal;
                    else
                        lMenge = 0;
                    dtResultTable.Rows.Add(Globals.theApp.dsLos.Load("Losnummer").GetFormatedValue(),
                                           Globals.theApp.dsLos.Load("Losname").GetFormatedValue(),
                                           Globals.theApp.dsBrennholz.Load("Holzart").GetFormatedValue(),
                                           Globals.theApp.dsBrennholz.Load("Sorte").GetFormatedValue(),
                                           "  ",
                                           Globals.ConvertToDouble(Globals.theApp.dsBrennholz.Load("Festmeter_oR").lVal) / 100,
                                           lMenge);
                    Globals.theApp.dsBrennholz.MoveNext();
                }
                Globals.theApp.dsLos.MoveNext();
            }
            // The sort order matches the group keys below. Rows sharing Losnummer, Holzart, Sorte
            // and Entrindungszustand become adjacent and are merged into one printed line.
            rows = dtResultTable.Select(null, "Losnummer, Holzart, Sorte, Entrindungszustand");
            // The whole print loop, including the final flush, runs only when the table has rows.
            // Without rows the section shows just its heading.
            if (rows.GetLength(0) > 0)
            {
                double d1 = 0;
                double d2 = 0;
                long l1 = 0;
                long l2 = 0;
                int i = 0;
                for (; i < rows.GetLength(0); i++)
                {
                    // When any of the four keys changes, the previous group's line is completed.
                    // All four Sorte-dependent formats are 26 characters wide after the prefix, so
                    // the fmoR value always ends in the same column.
                    if (i > 0)
                    {
                        if (rows[i - 1]["Losnummer"].ToString() != rows[i]["Losnummer"].ToString() ||
                            rows[i - 1]["Holzart"].ToString() != rows[i]["Holzart"].ToString() ||
                            rows[i - 1]["Sorte"].ToString() != rows[i]["Sorte"].ToString() ||
                            rows[i - 1]["Entrindungszustand"].ToString() != rows[i]["Entrindungszustand"].ToString())
                        {
                            rtbAusdruck.SelectedText = rows[i - 1]["Holzart"].ToString() + " " + rows[i - 1]["Sorte"].ToString() + " " + rows[i - 1]["Entrindungszustand"].ToString();
                            if (rows[i - 1]["Sorte"].ToString() == "P ")
                                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "    {0,6} Stck    {1,7:0.00}", l1, d1);
                            else if (rows[i - 1]["Sorte"].ToString() == "S " || rows[i - 1]["Sorte"].ToString() == "IS")
                                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "   {0,7:0.00} rm mR   {1,7:0.00}", (l1 / 100.0), d1);
                            else if (rows[i - 1]["Sorte"].ToString() == "HS")
                                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "   {0,7:0.00} s mR    {1,7:0.00}", (l1 / 100.0), d1);
                            else 
                                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "                   {0,7:0.00}", d1);
                            LineFeed();
                            rtbAusdruck.SelectionFont = fontReg;
                        }
                    }
                    // Same classification as in the Waldort table. A Losnummer change counts as 2,
                    // and a change in Holzart, Sorte or Entrindungszustand inside the same Los
                    // counts as 1.
                    int iText = 0;
                    if (i == 0)
                        iText = 3;
                    else if (rows[i - 1]["Losnummer"].ToString() != rows[i]["Losnummer"].ToString())
                        iText = 2;
                    else if (rows[i - 1]["Holzart"].ToString() != rows[i]["Holzart"].ToString() ||
                             rows[i - 1]["Sorte"].ToString() != rows[i]["Sorte"].ToString() ||
                             rows[i - 1]["Entrindungszustand"].ToString() != rows[i]["Entrindungszustand"].ToString())
                        iText = 1;

                    // On a Los change the previous Los's volume subtotal is printed in bold, and
                    // the Los and group sums are reset before the new row is counted.
                    if (iText == 2)
                    {
                        rtbAusdruck.SelectedText = "                                                                   ";
                        rtbAusdruck.SelectionFont = fontBold;
                        rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "                   {0,7:0.00}", d2);
                        LineFeed();
                        d2 = 0;
                        l2 = 0;
                        d1 = 0;
                        l1 = 0;
                    }
                    // A new Los gets a blank line, except the first, then a bold "Losnummer
                    // Losname" label. Its first group line continues on the same line after two
                    // spaces.
                    if (iText == 2 || iText == 3)
                    {
                        if (iText == 2)
                            LineFeed();
                        rtbAusdruck.SelectionFont = fontBold;
                        rtbAusdruck.SelectedText = "                      ";
                        rtbAusdruck.SelectedText = rows[i]["Losnummer"] + " " + rows[i]["Losname"];
                        rtbAusdruck.SelectionFont = fontReg;
                        rtbAusdruck.SelectedText = "  ";
                    }
                    // A new group inside the same Los starts a fresh line indented by 58 spaces
                    // and resets only the group sums.
                    if (iText == 1)
                    {
                        rtbAusdruck.SelectedText = "                                                          ";
                        d1 = 0;
                        l1 = 0;
                    }
                    // Menge is parsed back from its string column with Convert.ToInt32 and summed
                    // alongside the volume. d2 collects the Los volume that the bold subtotal
                    // prints.
                    d1 += Convert.ToDouble(rows[i]["Festmeter_oR"]);
                    l1 += Convert.ToInt32(rows[i]["Menge"]);
                    d2 += Convert.ToDouble(rows[i]["Festmeter_oR"]);
                    l2 += Convert.ToInt32(rows[i]["Menge"]);
                }

                // The last group line and the last Los subtotal are still open when the loop ends,
                // so they are printed here using the same formats as the loop. The enclosing
                // row-count check makes rows[i - 1] valid.
                rtbAusdruck.SelectedText = rows[i - 1]["Holzart"].ToString() + " " + rows[i - 1]["Sorte"].ToString() + " " + rows[i - 1]["Entrindungszustand"].ToString();
                if (rows[i - 1]["Sorte"].ToString() == "P ")
                    rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "    {0,6} Stck    {1,7:0.00}", l1, d1);
                else if (rows[i - 1]["Sorte"].ToString() == "S " || rows[i - 1]["Sorte"].ToString() == "IS")
                    rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "   {0,7:0.00} rm mR   {1,7:0.00}", (l1 / 100.0), d1);
                else if (rows[i - 1]["Sorte"].ToString() == "HS")
                    rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "   {0,7:0.00} s mR    {1,7:0.00}", (l1 / 100.0), d1);
                else
                    rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "                   {0,7:0.00}", d1);
                LineFeed();
                rtbAusdruck.SelectedText = "                                                                   ";
                rtbAusdruck.SelectionFont = fontBold;
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "                   {0,7:0.00}", d2);
                LineFeed();
            }//if (rows.GetLength(0) > 0)
            // The Stichproben section, including its page check and heading, is printed only when
            // dsStiKopf has at least one record for the file.
            Globals.theApp.dsStiKopf.Reset("ID_FILE = " + Globals.ID_File);
            if (Globals.theApp.dsStiKopf.Eof == false)
            {
                LineFeed();
                LineFeed();
                LineFeed();
                if (bRtf == true)
                    if ((iMaxLines - iLine) < 5)
                        FormFeed();
                rtbAusdruck.SelectionFont = fontBold;
                rtbAusdruck.SelectedText = "Stichproben";
                LineFeed();
                rtbAusdruck.SelectionFont = fontReg;
                rtbAusdruck.SelectedText = "AArt  Los  Nr  PolNr  Bemerkung                                 HA  SO   Menge PE        fmoR";
                LineFeed();
                rtbAusdruck.SelectedText = "---------------------------------------------------------------------------------------------";
                LineFeed();
                dtResultTable = new DataTable("TITEL");
                dtResultTable.Columns.Add("Stitype");
                dtResultTable.Columns.Add("Losnummer");
                dtResultTable.Columns.Add("Stinummer");
                dtResultTable.Columns.Add("Polternummer");
                dtResultTable.Columns.Add("Stiname");
                dtResultTable.Columns.Add("Holzart");
                dtResultTable.Columns.Add("Sorte");
                dtResultTable.Columns.Add("Produktionsmenge");
                dtResultTable.Columns.Add("Festmeter_oR");
                // Each dsStiKopf record has its dsStiErgebnis rows summed and then becomes one to
                // four table rows. Type 4 gives one row per matching Holzart_1, Holzart_2 and
                // Holzart_3; other types give a single row under the head's own Holzart.
                while (Globals.theApp.dsStiKopf.Eof == false)
                {
                    // The sums are nullable longs. If any added lVal is null, lifted arithmetic
                    // makes that sum null, and the later "> 0" test on a null is false, so that
                    // row is not added.
                    long? lFM = 0;
                    long? l1FM = 0;
                    long? l2FM = 0;
                    long? l1Menge = 0;
                    long? l2Menge = 0;
                    long? l3FM = 0;
                    long? lMenge = 0;
                    long? l3Menge = 0;
                    // The result rows are matched to the current head by both Sti_Type and
                    // Sti_Nummer.
                    Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File + " AND Sti_Type = " + Globals.theApp.dsStiKopf.Load("Sti_Type").lVal + " AND Sti_Nummer = " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal);
                    while (Globals.theApp.dsStiErgebnis.Eof == false)
                    {
                        // For type 4, a result is added to every Holzart slot whose code it
                        // equals. If two slots hold the same Holzart, the result counts in both.
                        // The sums map Holzart_1 to l2, Holzart_2 to l1 and Holzart_3 to l3.
                        if (Globals.ConvertToInt(Globals.theApp.dsStiKopf.Load("Sti_Type").lVal) == 4)
                        {
                            if (Globals.theApp.dsStiErgebnis.Load("Holzart").GetFormatedValue() == Globals.theApp.dsStiKopf.Load("Holzart_1").GetFormatedValue())
                            {
                                l2Menge = l2Menge + Globals.theApp.dsStiErgebnis.Load("Produktionsmenge").lVal;
                                l2FM = l2FM + Globals.theApp.dsStiErgebnis.Load("Festmeter_oR").lVal;
                            }
                            if (Globals.theApp.dsStiErgebnis.Load("Holzart").GetFormatedValue() == Globals.theApp.dsStiKopf.Load("Holzart_2").GetFormatedValue())
                            {
                                l1Menge = l1Menge + Globals.theApp.dsStiErgebnis.Load("Produktionsmenge").lVal;
                                l1FM = l1FM + Globals.theApp.dsStiErgebnis.Load("Festmeter_oR").lVal;
                            }
                            if (Globals.theApp.dsStiErgebnis.Load("Holzart").GetFormatedValue() == Globals.theApp.dsStiKopf.Load("Holzart_3").GetFormatedValue())
                            {
                                l3Menge = l3Menge + Globals.theApp.dsStiErgebnis.Load("Produktionsmenge").lVal;
                                l3FM = l3FM + Globals.theApp.dsStiErgebnis.Load("Festmeter_oR").lVal;
                            }
                        }
                        else
                        {
                            // For other types all results are summed into one volume. Menge counts
                            // only "S " and "IS" results, so other sorts leave it at 0.
                            if (Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue() == "S " || Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue() == "IS")
                                lMenge = lMenge + Globals.theApp.dsStiErgebnis.Load("Produktionsmenge").lVal;
                            lFM = lFM + Globals.theApp.dsStiErgebnis.Load("Festmeter_oR").lVal;
                        }
                        Globals.theApp.dsStiErgebnis.MoveNext();
                    }
                    // A row is added only for a slot with volume above 0. Menge and volume are
                    // divided by 100 before storing, so 1234 is stored as 12.34. The head's
                    // Holzart_n code is printed instead of the results' own codes.
                    if (l2FM > 0)
                        dtResultTable.Rows.Add(Globals.theApp.dsStiKopf.Load("Sti_Type").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Losnummer_Holz").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sti_Nummer").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Polter_Nr").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sti_Name").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Holzart_1").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sorte").GetFormatedValue(),
                                               l2Menge.Value / 100.0,
                                               l2FM.Value / 100.0);
                    if (l1FM > 0)
                        dtResultTable.Rows.Add(Globals.theApp.dsStiKopf.Load("Sti_Type").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Losnummer_Holz").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sti_Nummer").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Polter_Nr").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sti_Name").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Holzart_2").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sorte").GetFormatedValue(),
                                               l1Menge.Value / 100.0,
                                               l1FM.Value / 100.0);
                    if (l3FM > 0)
                        dtResultTable.Rows.Add(Globals.theApp.dsStiKopf.Load("Sti_Type").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Losnummer_Holz").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sti_Nummer").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Polter_Nr").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sti_Name").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Holzart_3").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sorte").GetFormatedValue(),
                                               l3Menge.Value / 100.0,
                                               l3FM.Value / 100.0);
                    // lFM stays 0 for type-4 heads, because their volume goes into the three slot
                    // sums. This row is therefore produced only for other types.
                    if (lFM > 0)
                        dtResultTable.Rows.Add(Globals.theApp.dsStiKopf.Load("Sti_Type").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Losnummer_Holz").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sti_Nummer").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Polter_Nr").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sti_Name").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Holzart").GetFormatedValue(),
                                               Globals.theApp.dsStiKopf.Load("Sorte").GetFormatedValue(),
                                               lMenge.Value / 100.0,
                                               lFM.Value / 100.0);
                    Globals.theApp.dsStiKopf.MoveNext();
                }//while (Globals.theApp.dsStiKopf.Eof == false)
                // Rows are printed one per line in the order Stitype, Losnummer, Stinummer,
                // Holzart, Sorte, without grouping or totals.
                rows = dtResultTable.Select(null, "Stitype, Losnummer, Stinummer, Holzart, Sorte");
                for (int i = 0; i < rows.GetLength(0); i++)
                {
                    rtbAusdruck.SelectionFont = fontBold;
                    // Types 1 to 4 print as the letters P, M, F and R. Any other type prints no
                    // letter, which shifts the rest of that line left by three characters.
                    if (rows[i]["Stitype"].ToString() == "1")
                        rtbAusdruck.SelectedText = "  P";
                    else if (rows[i]["Stitype"].ToString() == "2")
                        rtbAusdruck.SelectedText = "  M";
                    else if (rows[i]["Stitype"].ToString() == "3")
                        rtbAusdruck.SelectedText = "  F";
                    else if (rows[i]["Stitype"].ToString() == "4")
                        rtbAusdruck.SelectedText = "  R";
                    rtbAusdruck.SelectedText = "   ";
                    rtbAusdruck.SelectedText = rows[i]["Losnummer"] + "  " + rows[i]["Stinummer"] + " " + rows[i]["Polternummer"];
                    rtbAusdruck.SelectionFont = fontReg;
                    // The 13 blanks equal the width of a formatted Menge, seven digits plus " rm
                    // mR", so the volume column stays aligned when no Menge is shown.
                    string sMenge = "             ";
                    // The cast works because the column is a string. A zero Menge was stored from
                    // 0 / 100.0, whose text is "0", so zero-quantity rows skip the Menge field.
                    if ((string)rows[i]["Produktionsmenge"] != "0")
                        sMenge = String.Format(CultureInfo.InvariantCulture, "{0,7:0.00} rm mR", (Convert.ToDouble(rows[i]["Produktionsmenge"])));
                    rtbAusdruck.SelectedText = "  " + rows[i]["Stiname"] + "  " + rows[i]["Holzart"].ToString() + " " + rows[i]["Sorte"].ToString() + " " + sMenge + String.Format(CultureInfo.InvariantCulture, "  {0,7:0.00}", (Convert.ToDouble(rows[i]["Festmeter_oR"])));
                    LineFeed();
                }
            }//if (Globals.theApp.dsStiKopf.Eof == false)
            LineFeed();
            LineFeed();
            LineFeed();
            if (bRtf == true)
                if ((iMaxLines - iLine) < 5)
                    FormFeed();
            // The Stückmassen table collects volume and stem counts per Sorte from Holz and from
            // Stichproben results, for long and related grades.
            dtResultTable = new DataTable("TITEL");
            dtResultTable.Columns.Add("Sorte");
            dtResultTable.Columns.Add("Festmeter_oR");
            dtResultTable.Columns.Add("Stueck");
            // dsHolz is filtered to the whole file. The Los scan below rewinds it with MoveFirst
            // once per Los record, then once more for the collection pass.
            Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File);
            // Both arrays are sized by dsLos.RecordCount under its last Reset filter, the current
            // file. Entry i pairs a Losnummer with a flag for that Los.
            int[] aiLosnummer = new int[Globals.theApp.dsLos.RecordCount];
            bool[] abHolzmass = new bool[Globals.theApp.dsLos.RecordCount];
            for (int i = 0; i < Globals.theApp.dsLos.RecordCount; i++)
            {
                // Setting Index positions dsLos on record i, so Load reads that Los's number.
                Globals.theApp.dsLos.Index = i;
                aiLosnummer[i] = (int)Globals.theApp.dsLos.Load("Losnummer").lVal;
                // A Los's flag starts true. It turns false as soon as one of its Holz rows has a
                // Laengenaushaltung other than four blanks, and the scan of that Los stops there.
                abHolzmass[i] = true;
                Globals.theApp.dsHolz.MoveFirst();
                while (Globals.theApp.dsHolz.Eof == false)
                {
                    if (aiLosnummer[i] == (int)Globals.theApp.dsHolz.Load("Losnummer_Holz").lVal)
                    {
                        if (Globals.theApp.dsHolz.Load("Laengenaushaltung").GetFormatedValue() != "    ")
                        {
                            abHolzmass[i] = false;
                            break;
                        }
                    }
                    Globals.theApp.dsHolz.MoveNext();
                }
            }
            Globals.theApp.dsHolz.MoveFirst();
            while (Globals.theApp.dsHolz.Eof == false)
            {
                // Holz rows whose sumbem is "*Sum*" are skipped, which matches the heading's "Ohne
                // summarisch erfaßtes Langholz".
                if (Globals.theApp.dsHolz.Load("sumbem").GetFormatedValue() != "*Sum*")
                {
                    // Only the sorts "L ", "H ", "IL" and "SW" from dsHolz take part. All other
                    // Holz rows are ignored here.
                    if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "L " || Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "H " ||
                        Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "IL" || Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "SW")
                    {
                        bool bLoeschen = true;
                        // "L " rows are kept only when their Los flag is true, meaning that no
                        // Holz row of the Los has a Laengenaushaltung. If the Los number is not in
                        // the array, bLoeschen stays true and the row is kept.
                        if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "L ")
                        {
                            for (int i = 0; i < Globals.theApp.dsLos.RecordCount; i++)
                                if ((int)Globals.theApp.dsHolz.Load("Losnummer_Holz").lVal == aiLosnummer[i])
                                    bLoeschen = abHolzmass[i];
                        }
                        if (bLoeschen == true)
                        {
                            // "IL" rows are kept only with Laengenaushaltung "bf  ". The else
                            // belongs to the inner Klammer_Kategorie test, so rows with "f" still
                            // add their volume but count 0 stems, while all other kept rows count
                            // one stem each.
                            if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() != "IL" || Globals.theApp.dsHolz.Load("Laengenaushaltung").GetFormatedValue() == "bf  ")
                                if (Globals.theApp.dsHolz.Load("Klammer_Kategorie").GetFormatedValue() != "f")
                                    dtResultTable.Rows.Add(Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue(),
                                                           Globals.ConvertToDouble(Globals.theApp.dsHolz.Load("Festmeter_oR").lVal) / 100,
                                                           1);
                                else
                                    dtResultTable.Rows.Add(Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue(),
                                                           Globals.ConvertToDouble(Globals.theApp.dsHolz.Load("Festmeter_oR").lVal) / 100,
                                                           0);
                        }
                    }
                }
                Globals.theApp.dsHolz.MoveNext();
            }
            // Stichproben results of the file are added next, except type 4. Here "L " is always
            // excluded and "IL" still needs "bf  ", but no whitelist applies, so every other Sorte
            // is taken. Stems come from Ges_Stueckzahl.
            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File);
            while (Globals.theApp.dsStiErgebnis.Eof == false)
            {
                if (Globals.theApp.dsStiErgebnis.Load("Sti_Type").lVal != 4)
                {
                    bool bLoeschen = true;
                    if (Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue() == "L ")
                        bLoeschen = false;
                    if (bLoeschen == true)
                    {
                        if (Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue() != "IL" || Globals.theApp.dsStiErgebnis.Load("Laengenaushaltung").GetFormatedValue() == "bf  ")
                            dtResultTable.Rows.Add(Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue(),
                                                   Globals.ConvertToDouble(Globals.theApp.dsStiErgebnis.Load("Festmeter_oR").lVal) / 100,
                                                   Globals.theApp.dsStiErgebnis.Load("Ges_Stueckzahl").lVal);
                    }
                }
                Globals.theApp.dsStiErgebnis.MoveNext();
            }
            // Sorting by Sorte alone puts Holz rows and Stichproben rows of the same sort next to
            // each other, and they are summed together.
            rows = dtResultTable.Select(null, "Sorte");
            // Heading and table are printed only when at least one row qualified; otherwise the
            // section produces no output.
            if (rows.GetLength(0) > 0)
            {
                rtbAusdruck.SelectionFont = fontBold;
                rtbAusdruck.SelectedText = "Stückmassen           ";
                rtbAusdruck.SelectionFont = fontReg;
                rtbAusdruck.SelectedText = "Ohne summarisch erfaßtes Langholz   SO       fmoR   øfmoR/rmmR   Stämme";
                LineFeed();
                rtbAusdruck.SelectedText = "des Langholzes        -----------------------------------------------------------------------";
                LineFeed();
                double d1 = 0;
                double d2 = 0;
                long l1 = 0;
                long l2 = 0;
                int i = 0;
                // Each Sorte group is printed when the next row's Sorte differs. d1/l1 are the
                // group sums, and d2/l2 run across all rows for the bold total.
                for (; i < rows.GetLength(0); i++)
                {
                    if (i > 0)
                    {
                        if (rows[i - 1]["Sorte"].ToString() != rows[i]["Sorte"].ToString())
                        {
                            rtbAusdruck.SelectedText = "                                                          ";
                            rtbAusdruck.SelectedText = rows[i - 1]["Sorte"].ToString();
                            // The middle value is the average volume per stem. For example, 10.00
                            // fmoR over 8 stems prints 1.25. With 0 stems the division is
                            // floating-point and yields infinity or NaN instead of an exception.
                            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "    {0,7:0.00} {1,7:0.00}        {2,6}", d1, d1 / l1, l1);
                            LineFeed();
                            d1 = 0;
                            l1 = 0;
                        }
                    }
                    d1 += Convert.ToDouble(rows[i]["Festmeter_oR"]);
                    // Globals.ConvertToLong reads the Stueck text, which comes from the literal 1
                    // or 0 or from Ges_Stueckzahl.
                    l1 += Globals.ConvertToLong(rows[i]["Stueck"]);
                    d2 += Convert.ToDouble(rows[i]["Festmeter_oR"]);
                    l2 += Globals.ConvertToLong(rows[i]["Stueck"]);
                }//for (; i < rows.GetLength(0); i++)

                // The last Sorte group is still unprinted after the loop, so it is written here.
                // The enclosing check guarantees that rows[i - 1] exists.
                rtbAusdruck.SelectedText = "                                                          ";
                rtbAusdruck.SelectedText = rows[i - 1]["Sorte"].ToString();
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "    {0,7:0.00} {1,7:0.00}        {2,6}", d1, d1 / l1, l1);
                LineFeed();
                // 60 blanks equal the 58-blank indent plus a two-character Sorte code, so the bold
                // grand total lines up with the Sorte rows above.
                rtbAusdruck.SelectedText = "                                                            ";
                rtbAusdruck.SelectionFont = fontBold;
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "    {0,7:0.00} {1,7:0.00}        {2,6}", d2, d2 / l2, l2);
                LineFeed();
            }
        }
    }
}
