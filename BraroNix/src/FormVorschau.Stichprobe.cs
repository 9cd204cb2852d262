/*
 * Renders a text report into the preview's rich text box rtbAusdruck, with one report block for
 * each dsStiKopf record that belongs to the selected dsLos records of the current file. The single
 * method walks three levels of shared data sets on Globals.theApp. It loops over dsLos, then over
 * the dsStiKopf records for each lot, and then over that header's dsStiEingabe and dsStiErgebnis
 * rows, moving each cursor itself. Output is appended piece by piece: the code sets SelectionFont
 * and then assigns SelectedText, with LineFeed and FormFeed from the rest of the form ending lines
 * and pages. The Sti_Type value (1 to 4) chooses which sections, labels and sums are written.
 */
namespace BraroNix
{
    using Sense;
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class FormVorschau : FormKeyb
    {
        /// <summary>
        /// Reads the data sets in order and writes text at the current insertion point of
        /// rtbAusdruck. Other code therefore sees the cursors of dsLos, dsStiKopf, dsWaldort,
        /// dsStiEingabe and dsStiErgebnis moved or reset after this method returns. The insertion
        /// point, fonts and page counters belong to the form, so calls to this method and other
        /// report writers must not run at the same time.
        /// </summary>
        private void Stichprobe()
        {
            // Only the first header skips the page break, so no empty page comes before the first
            // block. Every later header starts on a new page.
            bool ersteStichprobe = true;
            // An iLos of zero selects every lot of the current file. Any other value narrows the
            // filter to that one Losnummer, so normally only one lot record is read.
            if (this.iLos == 0)
            {
                Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File);
            }
            else
            {
                Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File + " AND Losnummer = " + this.iLos);
            }
            // This is the outer loop over lots. It ends only through MoveNext at the bottom of the
            // loop, so every path inside must leave dsLos where it was.
            while (!Globals.theApp.dsLos.Eof)
            {
                // Finds the headers of the current lot by matching Losnummer_Holz to the lot's
                // Losnummer. The filter text is built by plain concatenation of the nullable
                // value.
                Globals.theApp.dsStiKopf.Reset("ID_FILE = " + Globals.ID_File + " AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                while (!Globals.theApp.dsStiKopf.Eof)
                {
                    // Between two headers, iAusdruckType is set to 0 only for the FormFeed call.
                    // After that, iPage is reset to 1, so each header block numbers its pages from
                    // 1 again.
                    if (!ersteStichprobe)
                    {
                        this.iAusdruckType = 0;
                        this.FormFeed();
                        this.iPage = 1;
                        this.iAusdruckType = 4;
                    }
                    ersteStichprobe = false;
                    this.iAusdruckType = 4;
                    // iStichType must be set before KopfLos runs. The cast reads Value directly,
                    // so a header with an empty Sti_Type throws InvalidOperationException here.
                    this.iStichType = (int) Globals.theApp.dsStiKopf.Load("Sti_Type").lVal.Value;
                    this.KopfLos();
                    this.rtbAusdruck.SelectionFont = this.fontBold;
                    // Writes the title for the four known types. Any other Sti_Type value writes
                    // no title, but the two line feeds still follow.
                    switch (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal)
                    {
                        case 1L:
                            this.rtbAusdruck.SelectedText = "- Stichprobe IL -";
                            break;

                        case 2L:
                            this.rtbAusdruck.SelectedText = "- Stichprobe Mittenstärke -";
                            break;

                        case 3L:
                            this.rtbAusdruck.SelectedText = "- Stichprobe Stirnflächenverfahren -";
                            break;

                        case 4L:
                            this.rtbAusdruck.SelectedText = "- Sektions-Raummaßverfahren -";
                            break;
                    }
                    this.LineFeed();
                    this.LineFeed();
                    this.rtbAusdruck.SelectionFont = this.fontBold;
                    // The identification line differs only in its letter (P, M or F) or, for type
                    // 4, in the word "Kopf". The number and remark fields are padded so that they
                    // line up across the types.
                    switch (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal)
                    {
                        case 1L:
                            this.rtbAusdruck.SelectedText = "Stichprobe   P     " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").GetFormatedValue() + "      Bemerkung: " + Globals.theApp.dsStiKopf.Load("Sti_Name").GetFormatedValue();
                            break;

                        case 2L:
                            this.rtbAusdruck.SelectedText = "Stichprobe   M     " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").GetFormatedValue() + "      Bemerkung: " + Globals.theApp.dsStiKopf.Load("Sti_Name").GetFormatedValue();
                            break;

                        case 3L:
                            this.rtbAusdruck.SelectedText = "Stichprobe   F     " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").GetFormatedValue() + "      Bemerkung: " + Globals.theApp.dsStiKopf.Load("Sti_Name").GetFormatedValue();
                            break;

                        case 4L:
                            this.rtbAusdruck.SelectedText = "Kopf   R           " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").GetFormatedValue() + "      Bemerkung: " + Globals.theApp.dsStiKopf.Load("Sti_Name").GetFormatedValue();
                            break;
                    }
                    this.LineFeed();
                    this.LineFeed();
                    // The Polter_Nr line is written only for positive numbers. ConvertToLong is
                    // applied to the nullable value, so an empty field skips the line as well.
                    if (((ClassAppBase) Globals.theApp).ConvertToLong(Globals.theApp.dsStiKopf.Load("Polter_Nr").lVal) > 0L)
                    {
                        this.rtbAusdruck.SelectedText = "Polternummer          " + Globals.theApp.dsStiKopf.Load("Polter_Nr").GetFormatedValue();
                        this.LineFeed();
                        this.LineFeed();
                    }
                    // When WO_Index is empty, the fixed word "keinen" is printed and no lookup is
                    // made.
                    if (!Globals.theApp.dsStiKopf.Load("WO_Index").lVal.HasValue)
                    {
                        this.rtbAusdruck.SelectedText = "Waldort               keinen";
                    }
                    else
                    {
                        // Looks up the matching forest location record and prints its four parts
                        // joined by hyphens. For example, the parts 12, 3, a and 1 print as
                        // "12-3-a-1". The code does not check whether a matching record was found
                        // before it loads the fields.
                        Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File + " AND Waldortnummer = " + Globals.theApp.dsStiKopf.Load("WO_Index").lVal);
                        this.rtbAusdruck.SelectedText = "Waldort               " + Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue();
                    }
                    this.LineFeed();
                    this.LineFeed();
                    this.LineFeed();
                    // The type 4 header leaves out the "HA" caption but keeps the line the same
                    // width. The value row below prints four blanks in the place of Holzart, so
                    // the columns stay aligned with it.
                    if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 4L)
                    {
                        this.rtbAusdruck.SelectedText = "Stichprobenkopf           SO VS   LAH    HS1 HS2         B BHD ";
                    }
                    else
                    {
                        this.rtbAusdruck.SelectedText = "Stichprobenkopf       HA  SO VS   LAH    HS1 HS2         B BHD ";
                    }
                    // Types 2, 3 and 4 get an extra "Länge" caption at the end of the header line.
                    // That caption matches the Bestelllaenge value printed at the end of the value
                    // row.
                    if ((Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 2L) || (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 3L) || (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 4L))
                    {
                        this.rtbAusdruck.SelectedText = "Länge";
                    }
                    this.LineFeed();
                    this.rtbAusdruck.SelectedText = "                      ---------------------------------------------------";
                    this.LineFeed();
                    this.rtbAusdruck.SelectedText = "                      ";
                    // The 22 blanks written just before this step indent the value row to the same
                    // column as the dashed rule.
                    if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 4L)
                    {
                        this.rtbAusdruck.SelectedText = "    ";
                    }
                    else
                    {
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Holzart").GetFormatedValue() + " ";
                    }
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Sorte").GetFormatedValue() + " ";
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Verwendungssorte").GetFormatedValue() + " ";
                    // Unlike the fields around it, Laengenaushaltung is printed without a trailing
                    // space. The next field therefore follows it directly.
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Laengenaushaltung").GetFormatedValue();
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Entrindungszustand").GetFormatedValue() + " ";
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Holzschaden_Code1").GetFormatedValue() + " ";
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Holzschaden_Code2").GetFormatedValue() + "    ";
                    // Takes the second and third characters of the formatted Rottennummer. The
                    // formatted text must be at least three characters long, or Substring throws
                    // ArgumentOutOfRangeException.
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Rottennummer").GetFormatedValue().Substring(1, 2);
                    this.rtbAusdruck.SelectedText = " ";
                    // Prints only the second character of the formatted Rottenteil. The formatted
                    // text therefore needs at least two characters.
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Rottenteil").GetFormatedValue().Substring(1, 1) + " ";
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("MBT_Befahrbarkeit").GetFormatedValue() + " ";
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("BHD_Gruppe").GetFormatedValue() + "   ";
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Bestelllaenge").GetFormatedValue() + "  ";
                    this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Polternummer").GetFormatedValue();
                    this.LineFeed();
                    this.LineFeed();
                    // The Kostenart line is written only when a code is present.
                    if (Globals.theApp.dsStiKopf.Load("Kostenart_Code").lVal.HasValue)
                    {
                        // The code is looked up in Globals.long_kostenart, and its position is
                        // used to index the parallel text_kostenart array. A code that is missing
                        // from long_kostenart gives index -1, and reading text_kostenart then
                        // throws IndexOutOfRangeException.
                        this.rtbAusdruck.SelectedText = "                      Kostenart      " + Globals.text_kostenart[Array.IndexOf<long>(Globals.long_kostenart, Globals.theApp.dsStiKopf.Load("Kostenart_Code").lVal.Value)];
                        this.LineFeed();
                        this.LineFeed();
                    }
                    this.rtbAusdruck.SelectedText = "                      Messung Mi-D          " + Globals.theApp.dsStiKopf.Load("Sti_Riabzug").GetFormatedValue();
                    this.LineFeed();
                    this.rtbAusdruck.SelectedText = "                      Gesamtstückzahl       " + Globals.theApp.dsStiKopf.Load("Ges_Stueckzahl").GetFormatedValue();
                    this.LineFeed();
                    // The sampling share is reported only for types 2 and 3.
                    if ((Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 2L) || (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 3L))
                    {
                        // dsStiEingabe is filtered to this header's type and number before
                        // Probestaemme is called on the entry form. It is filtered again further
                        // down before its rows are listed.
                        Globals.theApp.dsStiEingabe.Reset("ID_FILE = " + Globals.ID_File + " AND Sti_Type = " + Globals.theApp.dsStiKopf.Load("Sti_Type").lVal + " AND Sti_Nummer = " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal);
                        long probestaemme = Globals.theApp.formStiEingabe.Probestaemme();
                        long gesStueckzahl = Globals.ConvertToLong(Globals.theApp.dsStiKopf.Load("Ges_Stueckzahl").lVal);
                        // This is integer arithmetic, so the percentage is truncated. For example,
                        // 37 sampled stems out of 250 gives 3700 / 250 = 14. When the total count
                        // is zero or empty, the value is left blank, which avoids a division by
                        // zero.
                        this.rtbAusdruck.SelectedText = "                      Stichprobenumfang [%] " + (gesStueckzahl != 0L ? ((probestaemme * 100L) / gesStueckzahl).ToString() : string.Empty);
                        this.LineFeed();
                    }
                    // The Abstand line appears only for type 3, and only when the field is not
                    // empty.
                    if ((Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 3L) && !Globals.theApp.dsStiKopf.Load("Abstand").IsEmpty)
                    {
                        this.rtbAusdruck.SelectedText = "                      Abstand Mark.         " + Globals.theApp.dsStiKopf.Load("Abstand").GetFormatedValue();
                        this.LineFeed();
                    }
                    this.LineFeed();
                    // All four types print the same five Anteil_Guete fields. Only the captions
                    // differ: types 1 and 4 use N/F/K/NFK/O, and types 2 and 3 use B/C, B, C, D
                    // and OA.
                    switch (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal)
                    {
                        case 1L:
                            this.rtbAusdruck.SelectedText = "                      Qualitätsanteile [%]  N      F      K      NFK    O";
                            this.LineFeed();
                            this.rtbAusdruck.SelectedText = "                                            " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_N").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_F").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_K").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_O").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_5").GetFormatedValue();
                            break;

                        case 2L:
                            this.rtbAusdruck.SelectedText = "                      Qualitätsanteile [%]  B/C    B      C      D      OA";
                            this.LineFeed();
                            this.rtbAusdruck.SelectedText = "                                            " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_N").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_F").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_K").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_O").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_5").GetFormatedValue();
                            break;

                        case 3L:
                            this.rtbAusdruck.SelectedText = "                      Qualitätsanteile [%]  B/C    B      C      D      OA";
                            this.LineFeed();
                            this.rtbAusdruck.SelectedText = "                                            " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_N").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_F").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_K").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_O").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_5").GetFormatedValue();
                            break;

                        // Type 4 first prints up to three species with their shares, and then the
                        // quality shares.
                        case 4L:
                            this.rtbAusdruck.SelectedText = "                      HA-Anteile [%]        ";
                            // Each species column appears only when its Holzart field is filled,
                            // and the shares line below repeats the same three tests. A share
                            // therefore always sits under its own species, and a skipped species
                            // does not leave a gap.
                            if (!Globals.theApp.dsStiKopf.Load("Holzart_1").IsEmpty)
                            {
                                this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Holzart_1").GetFormatedValue() + "    ";
                            }
                            if (!Globals.theApp.dsStiKopf.Load("Holzart_2").IsEmpty)
                            {
                                this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Holzart_2").GetFormatedValue() + "    ";
                            }
                            if (!Globals.theApp.dsStiKopf.Load("Holzart_3").IsEmpty)
                            {
                                this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Holzart_3").GetFormatedValue();
                            }
                            this.LineFeed();
                            this.rtbAusdruck.SelectedText = "                                            ";
                            // The shares are chosen by whether Holzart_1 to Holzart_3 is filled,
                            // not by whether the share field itself is filled.
                            if (!Globals.theApp.dsStiKopf.Load("Holzart_1").IsEmpty)
                            {
                                this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Anteil_Holzart_1").GetFormatedValue() + "    ";
                            }
                            if (!Globals.theApp.dsStiKopf.Load("Holzart_2").IsEmpty)
                            {
                                this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Anteil_Holzart_2").GetFormatedValue() + "    ";
                            }
                            if (!Globals.theApp.dsStiKopf.Load("Holzart_3").IsEmpty)
                            {
                                this.rtbAusdruck.SelectedText = Globals.theApp.dsStiKopf.Load("Anteil_Holzart_3").GetFormatedValue();
                            }
                            this.LineFeed();
                            this.LineFeed();
                            this.rtbAusdruck.SelectedText = "                      Qualitätsanteile [%]  N      F      K      NFK    O";
                            this.LineFeed();
                            this.rtbAusdruck.SelectedText = "                                            " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_N").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_F").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_K").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_O").GetFormatedValue() + "    " + Globals.theApp.dsStiKopf.Load("Anteil_Guete_5").GetFormatedValue();
                            break;
                    }
                    // The recorded entries and the results always start on a new page after the
                    // header block.
                    this.FormFeed();
                    this.rtbAusdruck.SelectionFont = this.fontBold;
                    // menge first collects the sum of Masse in this section. It is then reassigned
                    // at the diameter step, and reset to 0 before the results table reuses it as
                    // the sum of Produktionsmenge.
                    double? menge = 0;
                    // Types 1 to 3 list the individual entries. Type 4 instead prints the fixed
                    // section layout in the else branch.
                    if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal != 4L)
                    {
                        this.rtbAusdruck.SelectedText = "StPr-Erfassung        ";
                        this.rtbAusdruck.SelectionFont = this.fontReg;
                        this.rtbAusdruck.SelectedText = "DMmR   Rk   Ra   DMoR  Summe Lä[m]  Stück     ";
                        // Type 3 shows the side of each entry in the last column. The other types
                        // show the volume there.
                        if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 3L)
                        {
                            this.rtbAusdruck.SelectedText = "vo/hi";
                        }
                        else
                        {
                            this.rtbAusdruck.SelectedText = "fm oR";
                        }
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "                      ---------------------------------------------------";
                        this.LineFeed();
                        // Lists every entry of this header in the data set's order.
                        Globals.theApp.dsStiEingabe.Reset("ID_FILE = " + Globals.ID_File + " AND Sti_Type = " + Globals.theApp.dsStiKopf.Load("Sti_Type").lVal + " AND Sti_Nummer = " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal);
                        // Both sums start at zero but are nullable. If one row has an empty
                        // Laenge, zeilenLaenge becomes null, and laengenSumme stays null from then
                        // on.
                        double? laengenSumme = 0;
                        long? stueckSumme = 0;
                        while (!Globals.theApp.dsStiEingabe.Eof)
                        {
                            this.rtbAusdruck.SelectedText = "                     ";
                            this.rtbAusdruck.SelectedText = Globals.theApp.dsStiEingabe.Load("Durchmesser_oR").GetFormatedValue() + "   ";
                            // Computes the diameter minus the bark value and right-aligns it in
                            // three characters. For example, Durchmesser_oR 34 and Rindenabzug 2
                            // give " 32". ConvertToLong is applied to both fields, so an empty
                            // field counts as it converts.
                            string durchmesserOhneRinde = string.Format("{0,3}", Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Durchmesser_oR").lVal) - Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Rindenabzug").lVal));
                            this.rtbAusdruck.SelectedText = Globals.theApp.dsStiEingabe.Load("Rindenkennzeichen").GetFormatedValue() + "  " + Globals.theApp.dsStiEingabe.Load("Rindenabzug").GetFormatedValue() + "   " + durchmesserOhneRinde + "     ";
                            // Multiplies pieces by length and divides by 100, so that the length
                            // value is shown scaled by a hundredth. For example, 5 pieces with
                            // Laenge 400 give 20.00, printed as "  20.00". Stueckzahl is read with
                            // Value, so an empty count throws InvalidOperationException.
                            double? zeilenLaenge = (double) Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal.Value * Globals.theApp.dsStiEingabe.Load("Laenge").lVal / 100.0;
                            this.rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", new object[] { zeilenLaenge }) + "   ";
                            laengenSumme += zeilenLaenge;
                            this.rtbAusdruck.SelectedText = Globals.theApp.dsStiEingabe.Load("Stueckzahl").GetFormatedValue() + "   ";
                            // Adding the nullable count makes stueckSumme null for good once any
                            // row has an empty Stueckzahl. A null sum then prints as blank in the
                            // total line.
                            stueckSumme += Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal;
                            // Type 3 prints the side text instead of the volume.
                            if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 3L)
                            {
                                // "vorne" gets one more leading space than any other side text. It
                                // therefore ends in the same column as a value that is one
                                // character longer.
                                if (Globals.theApp.dsStiEingabe.Load("Seite").GetNoSpacesValue() == "vorne")
                                {
                                    this.rtbAusdruck.SelectedText = "   " + Globals.theApp.dsStiEingabe.Load("Seite").GetNoSpacesValue();
                                }
                                else
                                {
                                    this.rtbAusdruck.SelectedText = "  " + Globals.theApp.dsStiEingabe.Load("Seite").GetNoSpacesValue();
                                }
                            }
                            else
                            {
                                this.rtbAusdruck.SelectedText = Globals.theApp.dsStiEingabe.Load("Masse").GetFormatedValue();
                            }
                            // Masse is added for every type, including type 3, where it is not
                            // printed. The value is divided by 100, so 1250 adds 12.5. An empty
                            // Masse throws InvalidOperationException at Value.
                            menge += Globals.theApp.dsStiEingabe.Load("Masse").lVal.Value / 100.0;
                            this.LineFeed();
                            Globals.theApp.dsStiEingabe.MoveNext();
                        }
                        this.rtbAusdruck.SelectedText = "                      ---------------------------------------------------";
                        this.LineFeed();
                        // Type 3 has no volume column, so its total line shows only the piece
                        // count. The StPr-Menge line below is left out for type 3 in the same way.
                        if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal != 3L)
                        {
                            this.rtbAusdruck.SelectedText = "                      Summe           " + string.Format(CultureInfo.InvariantCulture, "                 {0,7:0}    {1,7:0.00}", new object[] { stueckSumme, menge });
                        }
                        else
                        {
                            this.rtbAusdruck.SelectedText = "                      Summe           " + string.Format(CultureInfo.InvariantCulture, "                 {0,7:0}", new object[] { stueckSumme });
                        }
                        this.LineFeed();
                        this.LineFeed();
                        // The LineFeed after this block runs for every type. Type 3 therefore
                        // still gets an empty line where the volume would have been.
                        if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal != 3L)
                        {
                            this.rtbAusdruck.SelectedText = "                      StPr-Menge                          " + string.Format(CultureInfo.InvariantCulture, "{0,9:0.00} fm oR", new object[] { menge });
                        }
                        this.LineFeed();
                        // Applies d = sqrt(4·V / (π·L)) to the summed volume and summed length,
                        // with 10000 turning square metres into square centimetres. For example,
                        // menge 2.0 and laengenSumme 100 give sqrt(80000 / 100 / 3.1416) ≈ 15.96.
                        // A null laengenSumme throws at Value. A zero sum does not throw but gives
                        // Infinity or NaN.
                        menge = new double?(Math.Sqrt(4.0 * menge.Value * 10000.0 / laengenSumme.Value / 3.1416));
                        // The mean diameter printed on this line is the header's Mittendurchmesser
                        // field, formatted to a width of three with no decimals.
                        this.rtbAusdruck.SelectedText = "                      Mittlerer MiD                          " + string.Format(CultureInfo.InvariantCulture, "{0,3:0}    cm oR", new object[] { Globals.theApp.dsStiKopf.Load("Mittendurchmesser").lVal });
                        this.LineFeed();
                        this.LineFeed();
                        this.LineFeed();
                        this.rtbAusdruck.SelectionFont = this.fontBold;
                        this.rtbAusdruck.SelectedText = "StPr-Ergebnisse       ";
                    }
                    else
                    {
                        this.rtbAusdruck.SelectionFont = this.fontBold;
                        this.rtbAusdruck.SelectedText = "Sektions-Raummaßverfahren";
                        this.LineFeed();
                        this.LineFeed();
                        // The rows of type 4 entries are addressed by position, not read in
                        // sequence. The filtered set must therefore hold them in a fixed order,
                        // with at least 28 rows (indexes 0 to 27).
                        Globals.theApp.dsStiEingabe.Reset("ID_FILE = " + Globals.ID_File + " AND Sti_Type = " + Globals.theApp.dsStiKopf.Load("Sti_Type").lVal + " AND Sti_Nummer = " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal);
                        this.rtbAusdruck.SelectionFont = this.fontReg;
                        this.rtbAusdruck.SelectedText = "Polterseite                                            vorne       hinten";
                        this.LineFeed();
                        // Rows 0 to 3 hold the pile length, the section length, and the lengths of
                        // part A and part B, each with a front and a back value.
                        Globals.theApp.dsStiEingabe.Index = 0;
                        this.rtbAusdruck.SelectedText = "Polterlänge L-AB (m)                                  " + Globals.theApp.dsStiEingabe.Load("Vorne").GetFormatedValue() + "       " + Globals.theApp.dsStiEingabe.Load("Hinten").GetFormatedValue();
                        this.LineFeed();
                        Globals.theApp.dsStiEingabe.Index = 1;
                        this.rtbAusdruck.SelectedText = "Sektionslänge L-S (m)                                 " + Globals.theApp.dsStiEingabe.Load("Vorne").GetFormatedValue() + "       " + Globals.theApp.dsStiEingabe.Load("Hinten").GetFormatedValue();
                        this.LineFeed();
                        Globals.theApp.dsStiEingabe.Index = 2;
                        this.rtbAusdruck.SelectedText = "Länge Polterteil A (m)                                " + Globals.theApp.dsStiEingabe.Load("Vorne").GetFormatedValue() + "       " + Globals.theApp.dsStiEingabe.Load("Hinten").GetFormatedValue();
                        // Takes the mean of the front and back values and rounds half up by adding
                        // 0.5 before truncating. For example, 1250 and 1263 give 2513 / 2 =
                        // 1256.5, plus 0.5, which is 1257, printed as 12.57. The value is kept in
                        // hundredths for the volume step.
                        long laengeA = (long) ((((Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) + Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Hinten").lVal)) / 2f) + 0.5));
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "D. Länge Polterteil A L-A (m)                         " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) laengeA) / 100f });
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "-------------------------------------------------------------------------";
                        this.LineFeed();
                        Globals.theApp.dsStiEingabe.Index = 3;
                        this.rtbAusdruck.SelectedText = "Länge Polterteil B (m)                                " + Globals.theApp.dsStiEingabe.Load("Vorne").GetFormatedValue() + "       " + Globals.theApp.dsStiEingabe.Load("Hinten").GetFormatedValue();
                        // Part B's mean length is rounded in the same way as part A's, from row 3.
                        long laengeB = (long) ((((Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) + Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Hinten").lVal)) / 2f) + 0.5));
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "D. Länge Polterteil B L-B (m)                         " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) laengeB) / 100f });
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "-------------------------------------------------------------------------";
                        this.LineFeed();
                        double summeHoehen = 0.0;
                        // Rows 4 to 23 hold up to twenty section heights. They are numbered 1 to
                        // 20 in the printout (i - 3).
                        for (int i = 4; i <= 0x17; i++)
                        {
                            Globals.theApp.dsStiEingabe.Index = i;
                            // A height row is printed and summed only if at least one side is
                            // positive. All-zero rows are skipped, so the numbering can show gaps.
                            if ((Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) > 0L) || (Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Hinten").lVal) > 0L))
                            {
                                if (i == 4)
                                {
                                    this.rtbAusdruck.SelectedText = "Sektionshöhen                              ";
                                }
                                else if (i == 5)
                                {
                                    this.rtbAusdruck.SelectedText = "Polterteil A                               ";
                                }
                                else
                                {
                                    this.rtbAusdruck.SelectedText = "                                           ";
                                }
                                // The first height row that is printed gets the "Sektionshöhen"
                                // label only if it is row 4, and the "Polterteil A" label only if
                                // it is row 5. Any other row gets blanks of the same width.
                                this.rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "{0,2}. H-A (m)", new object[] { i - 3 });
                                this.rtbAusdruck.SelectedText = Globals.theApp.dsStiEingabe.Load("Vorne").GetFormatedValue() + "       " + Globals.theApp.dsStiEingabe.Load("Hinten").GetFormatedValue();
                                this.LineFeed();
                                // The sum adds the front and back values of each printed row in
                                // hundredths. It is divided by 100 only for display.
                                summeHoehen += Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal) + Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Hinten").lVal);
                            }
                        }
                        // Row 24 holds the mean height of part A. Only its front value is read,
                        // and that is printed as stored.
                        Globals.theApp.dsStiEingabe.Index = 0x18;
                        long hoeheA = Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal);
                        this.rtbAusdruck.SelectedText = "-------------------------------------------------------------------------";
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "Summe Sektionshöhen A (m)                             " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { summeHoehen / 100.0 });
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "D. Höhe Polterteil A H-A (m)                          " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) hoeheA) / 100f });
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "-------------------------------------------------------------------------";
                        this.LineFeed();
                        Globals.theApp.dsStiEingabe.Index = 0x19;
                        this.rtbAusdruck.SelectedText = "Höhe Polterteil B (m)                                 " + Globals.theApp.dsStiEingabe.Load("Vorne").GetFormatedValue() + "       " + Globals.theApp.dsStiEingabe.Load("Hinten").GetFormatedValue();
                        this.LineFeed();
                        Globals.theApp.dsStiEingabe.Index = 0x1a;
                        // Row 26 holds the mean height of part B, again from its front value only.
                        // Row 25 above is only shown, not used in any calculation.
                        long hoeheB = Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal);
                        this.rtbAusdruck.SelectedText = "D. Höhe Polterteil B H-B (m)                          " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) hoeheB) / 100f });
                        this.LineFeed();
                        this.LineFeed();
                        this.LineFeed();
                        this.rtbAusdruck.SelectionFont = this.fontBold;
                        this.rtbAusdruck.SelectedText = "Ergebnisse";
                        this.LineFeed();
                        this.rtbAusdruck.SelectionFont = this.fontReg;
                        this.rtbAusdruck.SelectedText = "Poltertiefe           mittlere             mittlere             Volumen";
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "                       Länge                 Höhe              Polterteil";
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "                    Polterteil A         Polterteil A              A     ";
                        this.LineFeed();
                        this.LineFeed();
                        // Multiplies Bestelllaenge, the mean length and the mean height, divides
                        // by 10000, and rounds half up to whole hundredths. For example, 200 ×
                        // 1257 × 250 / 10000 = 6285 gives 62.85. An empty Bestelllaenge throws
                        // InvalidOperationException at Value.
                        long volumenA = (long) ((((((float) Globals.theApp.dsStiKopf.Load("Bestelllaenge").lVal.Value) * ((float) laengeA)) * hoeheA) / 10000f) + 0.5);
                        this.rtbAusdruck.SelectedText = "   " + Globals.theApp.dsStiKopf.Load("Bestelllaenge").GetFormatedValue() + "               " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) laengeA) / 100f }) + "               " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) hoeheA) / 100f }) + "               " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) volumenA) / 100f });
                        this.LineFeed();
                        this.LineFeed();
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "  mittlere            mittlere             Volumen              Polter-";
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "   Länge                Höhe             Polterteil B           volumen  ";
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "Polterteil B        Polterteil B                                         ";
                        this.LineFeed();
                        this.LineFeed();
                        // Part B's volume uses the same formula with laengeB and hoeheB. The last
                        // column prints the sum of both parts divided by 100.
                        long volumenB = (long) ((((((float) Globals.theApp.dsStiKopf.Load("Bestelllaenge").lVal.Value) * ((float) laengeB)) * hoeheB) / 10000f) + 0.5);
                        this.rtbAusdruck.SelectedText = " " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) laengeB) / 100f }) + "               " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) hoeheB) / 100f }) + "               " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) volumenB) / 100f }) + "               " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) (volumenA + volumenB)) / 100f });
                        this.LineFeed();
                        this.LineFeed();
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "Unterlagen-         Gesamtvolumen";
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = " volumen";
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "(geschätzt)";
                        this.LineFeed();
                        this.LineFeed();
                        Globals.theApp.dsStiEingabe.Index = 0x1b;
                        // Row 27's front value holds the estimated base volume. It is added to
                        // both part volumes before dividing by 100, which gives the total.
                        this.rtbAusdruck.SelectedText = " " + Globals.theApp.dsStiEingabe.Load("Vorne").GetFormatedValue() + "               " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { ((float) ((volumenA + volumenB) + Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal))) / 100f });
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "-------------------------------------------------------------------------";
                        this.LineFeed();
                        this.rtbAusdruck.SelectionFont = this.fontBold;
                        double reduktion = 0.96;
                        // The factor comes from GetReduktion, using the header's grades, its three
                        // species and its ordered length. It replaces the starting value of 0.96.
                        reduktion = Globals.theApp.GetReduktion(Globals.theApp.dsStiKopf.Load("Sorte").GetFormatedValue(), Globals.theApp.dsStiKopf.Load("Verwendungssorte").GetFormatedValue(), Globals.theApp.dsStiKopf.Load("Holzart_1").GetFormatedValue(), Globals.theApp.dsStiKopf.Load("Holzart_2").GetFormatedValue(), Globals.theApp.dsStiKopf.Load("Holzart_3").GetFormatedValue(), Globals.ConvertToLong(Globals.theApp.dsStiKopf.Load("Bestelllaenge").lVal));
                        // This line uses no InvariantCulture. The factor is therefore formatted
                        // with the current culture's decimal separator, unlike the figures around
                        // it.
                        this.rtbAusdruck.SelectedText = string.Format(" Raummaßberechnung mit Reduktionsfaktor RVR von {0:0.00}", reduktion);
                        this.LineFeed();
                        // This line relies on dsStiEingabe still being on row 27. If any step
                        // between the total line and here moves Index, the base volume in the
                        // reduced total changes.
                        this.rtbAusdruck.SelectedText = "          " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", new object[] { (((float) ((volumenA + volumenB) + Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Vorne").lVal))) / 100f) * reduktion }) + " (Rm m.R)";
                        this.LineFeed();
                        this.LineFeed();
                        this.LineFeed();
                        this.rtbAusdruck.SelectionFont = this.fontBold;
                        this.rtbAusdruck.SelectedText = "Ergebnisse            ";
                    }
                    this.rtbAusdruck.SelectionFont = this.fontReg;
                    this.rtbAusdruck.SelectedText = "PolNr   HolzNr  HA  SO VS   LAH  QU  ST     Menge PE";
                    this.LineFeed();
                    this.rtbAusdruck.SelectedText = "                      -------------------------------------------------------";
                    this.LineFeed();
                    // Every type ends with the result rows that belong to this header's type and
                    // number.
                    Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File + " AND Sti_Type = " + Globals.theApp.dsStiKopf.Load("Sti_Type").lVal + " AND Sti_Nummer = " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal);
                    // The sum is reset here because menge may still hold the entry sum or the
                    // diameter result from the section above.
                    menge = 0;
                    while (!Globals.theApp.dsStiErgebnis.Eof)
                    {
                        this.rtbAusdruck.SelectedText = "                      ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("Polter_Nr").GetFormatedValue() + "  ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("Holznummer").GetFormatedValue() + "  ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("Holzart").GetFormatedValue() + " ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue() + " ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("Verwendungssorte").GetFormatedValue() + " ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("Laengenaushaltung").GetFormatedValue() + " ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("Guete").GetFormatedValue() + " ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("Staerkeklasse").GetFormatedValue() + " ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("Produktionsmenge").GetFormatedValue() + " ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("P_einheit_kurz").GetFormatedValue() + " ";
                        this.rtbAusdruck.SelectedText = Globals.theApp.dsStiErgebnis.Load("EST_Kennzeichen").GetFormatedValue();
                        // Each Produktionsmenge is divided by 100 before it is added. For example,
                        // 1250 and 830 add up to 20.80. ConvertToDouble is used here, so an empty
                        // quantity does not throw.
                        menge += Globals.ConvertToDouble(Globals.theApp.dsStiErgebnis.Load("Produktionsmenge").lVal) / 100.0;
                        this.LineFeed();
                        Globals.theApp.dsStiErgebnis.MoveNext();
                    }
                    this.rtbAusdruck.SelectedText = "                      -------------------------------------------------------";
                    this.LineFeed();
                    // Type 4 totals are labelled "rm mR". All other types are labelled "fm oR".
                    if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 4L)
                    {
                        this.rtbAusdruck.SelectedText = "                      Summe               " + string.Format(CultureInfo.InvariantCulture, "                      {0,7:0.00} rm mR", new object[] { menge });
                    }
                    else
                    {
                        this.rtbAusdruck.SelectedText = "                      Summe               " + string.Format(CultureInfo.InvariantCulture, "                      {0,7:0.00} fm oR", new object[] { menge });
                    }
                    this.LineFeed();
                    this.LineFeed();
                    if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal == 4L)
                    {
                        this.rtbAusdruck.SelectedText = "                      Menge insgesamt                         " + string.Format(CultureInfo.InvariantCulture, "{0,9:0.00} rm mR", new object[] { menge });
                    }
                    else
                    {
                        this.rtbAusdruck.SelectedText = "                      Menge insgesamt                         " + string.Format(CultureInfo.InvariantCulture, "{0,9:0.00} fm oR", new object[] { menge });
                    }
                    // The piece count and the mass per piece are printed only for types other than
                    // 4.
                    if (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal != 4L)
                    {
                        this.LineFeed();
                        this.rtbAusdruck.SelectedText = "                      Gesamtstückzahl                         " + string.Format(CultureInfo.InvariantCulture, "{0,6:0}    Stück", new object[] { Globals.theApp.dsStiKopf.Load("Ges_Stueckzahl").lVal });
                        this.LineFeed();
                        // Divides the result total by the header's total piece count. For example,
                        // 12.50 over 50 pieces gives 0.25. A null count makes the quotient null,
                        // which prints as blank. A zero count gives Infinity or NaN, and this does
                        // not throw.
                        this.rtbAusdruck.SelectedText = "                      Stückmasse                              " + string.Format(CultureInfo.InvariantCulture, "{0,9:0.00} fm oR", new object[] { menge / Globals.theApp.dsStiKopf.Load("Ges_Stueckzahl").lVal });
                    }
                    // Moves to the next header of the same lot. The next pass then starts with the
                    // page break from the top of this loop.
                    Globals.theApp.dsStiKopf.MoveNext();
                }
                // Moves to the next lot only after all of its headers are printed. With a non-zero
                // iLos the filter usually leaves just one lot.
                Globals.theApp.dsLos.MoveNext();
            }
        }
    }
}
