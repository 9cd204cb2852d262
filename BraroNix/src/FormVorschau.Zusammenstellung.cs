/*
 * Writes a summary page for each lot into the rich text box rtbAusdruck, with a form feed between
 * lots. For each lot with non-'NH' wood entries it writes the lot header, the forest locations
 * those entries belong to, a table grouped by Holzart, Sorte, Verwendungssorte, Laengenaushaltung,
 * Entrindungszustand, Guete and Staerkeklasse, and then the lot totals per unit. The table comes
 * from one pass over rows read in that sort order. Running totals sit in shared fields of the
 * form, and PrintZusStkl, PrintZusGu, PrintZusRi and PrintZusSo are called, innermost first,
 * whenever a key they depend on changes. The cursors dsLos, dsHolz and dsWaldort on Globals.theApp
 * are reset and stepped here, so their positions decide what each Load returns.
 */
using System.Globalization;
using Resco.Controls.OutlookControls;

namespace BraroNix
{
    public partial class FormVorschau : Sense.FormKeyb
    {
        /// <summary>
        /// Covers every lot of the current file when iLos is 0, otherwise only lot iLos. Text is
        /// inserted at the current selection of rtbAusdruck, so fonts, texts and line feeds land in
        /// the order of the calls.
        /// </summary>
        void Zusammenstellung()
        {
            // Stays true until the first lot has been written, so no form feed is emitted before
            // the first lot and the output does not open with an empty page.
            bool bKopf = true;

            // Zero means no lot was chosen. Any other value narrows the lot cursor to that one
            // Losnummer.
            if (iLos == 0)
                Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File);
            else
                Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File + " AND Losnummer = " + iLos);

            // Each pass handles the lot under the cursor and advances the cursor at the end, also
            // when the lot is skipped.
            while (!Globals.theApp.dsLos.Eof)
            {
                // This query only decides whether the lot gets a summary page at all; lots with
                // only 'NH' entries are skipped. The entry queries below leave out 'NH' as well.
                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File + " AND Sorte <> 'NH' AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                // The lot has at least one non-'NH' entry. The sorted query further down uses the
                // same filter, so it is sure to return a first row.
                if (!Globals.theApp.dsHolz.Eof)
                {
                    // From the second written lot on, a page break is written. FormFeed runs with
                    // iAusdruckType 0, and the page counter restarts at 1 for the new lot.
                    if (!bKopf)
                    {
                        iAusdruckType = 0;
                        FormFeed();
                        iPage = 1;
                        iAusdruckType = 3;
                    }
                    bKopf = false;

                    // Also set here because the branch above is skipped for the first lot, and the
                    // header must still be written with type 3.
                    iAusdruckType = 3;
                    KopfLos();
                    rtbAusdruck.SelectionFont = fontBold;
                    rtbAusdruck.SelectedText = "- Zusammenstellung -";
                    LineFeed();

                    LineFeed();

                    // The location cursor starts at its first row. Each location is then tried in
                    // turn by the loop below.
                    Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File);
                    // The label is 22 characters wide, the same as the 22 spaces written after
                    // each listed location, so further locations line up under the first one.
                    rtbAusdruck.SelectedText = "Waldort               ";
                    // The first pass looks for entries without a WO_Index and prints "keinen" for
                    // them. Each later pass checks the location under the cursor and then moves
                    // on. Example: locations 1 and 2, only 2 has entries, and no entry lacks a
                    // WO_Index. Pass one prints nothing, pass two prints nothing for 1, and pass
                    // three prints the four-part code of 2 and ends the loop.
                    for (bool firstOnly = true; ; )
                    {
                        if (firstOnly)
                        {
                            Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File + " AND WO_Index IS NULL AND Sorte <> 'NH' AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                        }
                        else
                        {
                            Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File + " AND WO_Index = " + Globals.theApp.dsWaldort.Load("Waldortnummer").lVal + " AND Sorte <> 'NH' AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                        }
                        // Only locations that own at least one non-'NH' entry of this lot are
                        // listed.
                        if (!Globals.theApp.dsHolz.Eof)
                        {
                            if (firstOnly)
                                rtbAusdruck.SelectedText = "keinen";
                            else
                                rtbAusdruck.SelectedText = Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue()
                                    + "-" + Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue()
                                    + "-" + Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue()
                                    + "-" + Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue();
                            
                            // Each listed location ends its line and indents the next one to the
                            // value column. The last listed location therefore leaves an indented
                            // empty line, which the LineFeed after the loop closes.
                            LineFeed();
                            rtbAusdruck.SelectedText = "                      ";
                        }
                        // With no location rows the loop ends right after the "keinen" check. The
                        // Eof tests before and after MoveNext stop it once the last location has
                        // been tried.
                        if (Globals.theApp.dsWaldort.Eof)
                            break;
                        if (firstOnly)
                            firstOnly = false;
                        else
                            Globals.theApp.dsWaldort.MoveNext();
                        if (Globals.theApp.dsWaldort.Eof)
                            break;
                    }
                    LineFeed();

                    // Column header of the table that the four PrintZus methods fill in below.
                    rtbAusdruck.SelectedText = "HA  SO VS   LAH     QU  ST       Menge PE     QU%  øMZ     lfm  øLä[m]     øfm  Stämme   Nrn";
                    LineFeed();
                    rtbAusdruck.SelectedText = "--------------------------------------------------------------------------------------------";
                    LineFeed();

                    // The ORDER BY lists the grouping keys from outermost to innermost. The change
                    // tests below rely on this order so that rows with equal keys arrive as one
                    // unbroken run.
                    Globals.theApp.dsHolz.ExecSql("SELECT * FROM " + Globals.theApp.dsHolz.TableName + " WHERE ID_FILE = " + Globals.ID_File + " AND Sorte <> 'NH' AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal + " ORDER BY Holzart, Sorte, Verwendungssorte, Laengenaushaltung, Entrindungszustand, Guete, Staerkeklasse");
                    // The running totals and remembered keys are shared fields that still hold the
                    // previous lot's values, so they are cleared for each new lot.
                    lFmRi = 0;
                    lFmStkl = 0;
                    lFmGu = 0;
                    lFmSo = 0;
                    lFmGes = lRmGes = lSmGes = 0;
                    lStkRi = lStkSo = lStkGes1 = lStkGes2 = lStkGes3 = 0;
                    lNrnRi = lNrnSo = lNrnGes1 = lNrnGes2 = lNrnGes3 = 0;
                    lLaeRi = lLaeSo = 0;
                    lMzStkl = lMzRi = lMzSo = 0;
                    strRi = strStkl = strGu = strSo = strHa = strLa = strVs = null;

                    // The first row only seeds the remembered keys and the totals. Nothing is
                    // printed for it until a key changes or the rows run out.
                    if (!Globals.theApp.dsHolz.Eof)
                    {
                        strStkl = Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue();
                        strGu = Globals.theApp.dsHolz.Load("Guete").GetFormatedValue();
                        strRi = Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue();
                        strLa = Globals.theApp.dsHolz.Load("Laengenaushaltung").GetFormatedValue();
                        strVs = Globals.theApp.dsHolz.Load("Verwendungssorte").GetFormatedValue();
                        strSo = Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue();
                        strHa = Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue();
                        strEinheit = Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue();

                        // For sorts "P " and "B " one entry stands for Stueckzahl pieces; every
                        // other sort counts as one piece per entry, except "S ", "IS", "HS" and
                        // "L ", "H ", "IL", "SW" with Klammer_Kategorie "f". When Stueckzahl is null the
                        // piece counters for this first row keep their value from the reset above.
                        if (strSo == "P " || strSo == "B ")
                        {
                            if (Globals.theApp.dsHolz.Load("Stueckzahl").lVal != null)
                            {
                                lStkRi = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                                lStkSo = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                                // The unit strings are compared including their trailing spaces,
                                // so they must match the stored short unit exactly. Ges1, Ges2 and
                                // Ges3 belong to fm oR, rm mR and s mR in that order.
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                                    lStkGes1 = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                                    lStkGes2 = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                                    lStkGes3 = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                            }
                        }
                        else if (strSo != "S " && strSo != "IS" && strSo != "HS"
                            && !((strSo == "L " || strSo == "H " || strSo == "IL" || strSo == "SW")
                                && Globals.theApp.dsHolz.Load("Klammer_Kategorie").GetFormatedValue() == "f"))
                        {
                            lStkRi = lStkSo = 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                                lStkGes1 = 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                                lStkGes2 = 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                                lStkGes3 = 1;
                        }

                        // Nrn counts entries, not pieces, so the first row counts as one entry for
                        // its sort and for the total of its unit, whatever its sort.
                        lNrnRi = lNrnSo = 1;
                        if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                            lNrnGes1 = 1;
                        if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                            lNrnGes2 = 1;
                        if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                            lNrnGes3 = 1;

                        // The quantity seeds all four group levels and, cast to long, the lot
                        // total of its unit. The lot totals are shown divided by 100 further down.
                        // A null quantity leaves all of them at zero.
                        if (Globals.theApp.dsHolz.Load("Produktionsmenge").lVal != null)
                        {
                            lFmRi = lFmStkl = lFmGu = lFmSo = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                                lFmGes = (long)Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                                lRmGes = (long)Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                                lSmGes = (long)Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                        }
                        // A missing Laenge leaves both length totals at zero.
                        if (Globals.theApp.dsHolz.Load("Laenge").lVal != null)
                            lLaeRi = lLaeSo = Globals.theApp.dsHolz.Load("Laenge").lVal;
                        // lMzStkl is taken from Messzahl only after this row's totals are set.
                        lMzStkl = Messzahl();
                    }
                    // Steps past the seeded first row, so the loop starts with the second one.
                    Globals.theApp.dsHolz.MoveNext();
                    while (!Globals.theApp.dsHolz.Eof)
                    {
                        // Strings are compared by value. A change in any of the seven keys closes
                        // the Staerkeklasse group, and each following test drops one more inner
                        // key, so a change of an outer key also closes every group inside it.
                        // Example: a new Guete under the same Sorte prints the Stkl and Gu groups
                        // but neither Ri nor So.
                        if (strStkl != Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue()
                            || strGu != Globals.theApp.dsHolz.Load("Guete").GetFormatedValue()
                            || strRi != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue()
                            || strLa != Globals.theApp.dsHolz.Load("Laengenaushaltung").GetFormatedValue()
                            || strVs != Globals.theApp.dsHolz.Load("Verwendungssorte").GetFormatedValue()
                            || strSo != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue()
                            || strHa != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                            PrintZusStkl();

                        // The Guete group closes when Guete or any key outside it changes.
                        if (strGu != Globals.theApp.dsHolz.Load("Guete").GetFormatedValue()
                            || strRi != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue()
                            || strLa != Globals.theApp.dsHolz.Load("Laengenaushaltung").GetFormatedValue()
                            || strVs != Globals.theApp.dsHolz.Load("Verwendungssorte").GetFormatedValue()
                            || strSo != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue()
                            || strHa != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                            PrintZusGu();

                        // Laengenaushaltung and Verwendungssorte have no group of their own; a
                        // change in either closes the Entrindungszustand group.
                        if (strRi != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue()
                            || strLa != Globals.theApp.dsHolz.Load("Laengenaushaltung").GetFormatedValue()
                            || strVs != Globals.theApp.dsHolz.Load("Verwendungssorte").GetFormatedValue()
                            || strSo != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue()
                            || strHa != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                            PrintZusRi();

                        // The Sorte group closes only when Sorte or Holzart changes.
                        if (strSo != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue()
                            || strHa != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                            PrintZusSo();

                        // The remembered keys are replaced only after all four tests, so every
                        // test compares against the previous row.
                        strStkl = Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue();
                        strGu = Globals.theApp.dsHolz.Load("Guete").GetFormatedValue();
                        strRi = Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue();
                        strLa = Globals.theApp.dsHolz.Load("Laengenaushaltung").GetFormatedValue();
                        strVs = Globals.theApp.dsHolz.Load("Verwendungssorte").GetFormatedValue();
                        strSo = Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue();
                        strHa = Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue();
                        strEinheit = Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue();

                        // On later rows L, H, IL and SW add one entry, plus one piece unless
                        // Klammer_Kategorie is "f". A counter that is already null stays null.
                        if (strSo == "L " || strSo == "H " || strSo == "IL" || strSo == "SW")
                        {
                            if (Globals.theApp.dsHolz.Load("Klammer_Kategorie").GetFormatedValue() != "f")
                            {
                                lStkRi = lStkRi == null ? null : lStkRi + 1;
                                lStkSo = lStkSo == null ? null : lStkSo + 1;
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                                    lStkGes1 = lStkGes1 == null ? null : lStkGes1 + 1;
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                                    lStkGes2 = lStkGes2 == null ? null : lStkGes2 + 1;
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                                    lStkGes3 = lStkGes3 == null ? null : lStkGes3 + 1;
                            }
                            lNrnRi = lNrnRi == null ? null : lNrnRi + 1;
                            lNrnSo = lNrnSo == null ? null : lNrnSo + 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                                lNrnGes1 = lNrnGes1 == null ? null : lNrnGes1 + 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                                lNrnGes2 = lNrnGes2 == null ? null : lNrnGes2 + 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                                lNrnGes3 = lNrnGes3 == null ? null : lNrnGes3 + 1;
                        }
                        // P and B add one entry and their Stueckzahl as pieces. A null Stueckzahl
                        // adds no pieces, and the lifted addition keeps a null counter null.
                        if (strSo == "P " || strSo == "B ")
                        {
                            lNrnRi = lNrnRi == null ? null : lNrnRi + 1;
                            lNrnSo = lNrnSo == null ? null : lNrnSo + 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                                lNrnGes1 = lNrnGes1 == null ? null : lNrnGes1 + 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                                lNrnGes2 = lNrnGes2 == null ? null : lNrnGes2 + 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                                lNrnGes3 = lNrnGes3 == null ? null : lNrnGes3 + 1;
                            if (Globals.theApp.dsHolz.Load("Stueckzahl").lVal != null)
                            {
                                lStkRi = lStkRi + Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                                lStkSo = lStkSo + Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                                    lStkGes1 = lStkGes1 + Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                                    lStkGes2 = lStkGes2 + Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                                if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                                    lStkGes3 = lStkGes3 + Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                            }
                        }
                        // S, IS and HS add one entry and no pieces. On later rows, sorts outside
                        // these three groups change neither the entry nor the piece counters.
                        if (strSo == "S " || strSo == "IS" || strSo == "HS")
                        {
                            lNrnRi = lNrnRi == null ? null : lNrnRi + 1;
                            lNrnSo = lNrnSo == null ? null : lNrnSo + 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                                lNrnGes1 = lNrnGes1 == null ? null : lNrnGes1 + 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                                lNrnGes2 = lNrnGes2 == null ? null : lNrnGes2 + 1;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                                lNrnGes3 = lNrnGes3 == null ? null : lNrnGes3 + 1;
                        }

                        // The same quantity goes into all four group totals and into the lot total
                        // of its own unit. A null quantity is skipped.
                        if (Globals.theApp.dsHolz.Load("Produktionsmenge").lVal != null)
                        {
                            lFmStkl = lFmStkl + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                            lFmGu = lFmGu + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                            lFmRi = lFmRi + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                            lFmSo = lFmSo + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "fm oR ")
                                lFmGes = lFmGes + (long)Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "rm mR ")
                                lRmGes = lRmGes + (long)Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                            if (Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue() == "s mR  ")
                                lSmGes = lSmGes + (long)Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                        }

                        // Lengths are summed only at the Entrindungszustand and Sorte levels.
                        if (Globals.theApp.dsHolz.Load("Laenge").lVal != null)
                        {
                            lLaeRi = lLaeRi + Globals.theApp.dsHolz.Load("Laenge").lVal;
                            lLaeSo = lLaeSo + Globals.theApp.dsHolz.Load("Laenge").lVal;
                        }
                        // Taken again after every row, so the value is current when the next key
                        // change calls PrintZusStkl.
                        lMzStkl = Messzahl();
                        Globals.theApp.dsHolz.MoveNext();
                    }
                    // When the rows run out, the last group of every level is still open, so all
                    // four are printed here, innermost first as in the loop.
                    PrintZusStkl();
                    PrintZusGu();
                    PrintZusRi();
                    PrintZusSo();

                    // The lot totals are written in bold. Only the first unit with a positive
                    // total gets the "Summe Los:" label. Later units start with 27 spaces of the
                    // same width, so their amounts line up. When no unit total is above zero, no
                    // total line is written.
                    rtbAusdruck.SelectionFont = fontBold;
                    if (lFmGes > 0)
                    {
                        // The total is divided by 100.0 and shown with two decimals in an 11-wide
                        // field. InvariantCulture keeps '.' as the decimal sign. Example: 12345
                        // prints as "     123.45".
                        rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "                 Summe Los:{0,11:0.00} fm oR", lFmGes / 100.0);
                        rtbAusdruck.SelectedText = "                                     ";
                        // The piece count is printed only in the fm oR line. A null count formats
                        // as an empty string padded to five characters.
                        rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "{0,5}", lStkGes1) + " ";
                        rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "{0,5}", lNrnGes1);
                        LineFeed();
                        if (lRmGes > 0)
                        {
                            rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "                           {0,11:0.00} rm mR", lRmGes / 100.0);
                            rtbAusdruck.SelectedText = "                                     ";
                            // Six spaces stand in for the five-wide piece column and its
                            // separator, so the entry count stays in the same column as in the fm
                            // oR line.
                            rtbAusdruck.SelectedText = "      ";
                            rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "{0,5}", lNrnGes2);
                            LineFeed();
                        }
                        if (lSmGes > 0)
                        {
                            rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "                           {0,11:0.00} s mR ", lSmGes / 100.0);
                            rtbAusdruck.SelectedText = "                                     ";
                            rtbAusdruck.SelectedText = "      ";
                            rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "{0,5}", lNrnGes3);
                            LineFeed();
                        }
                    }
                    else if (lRmGes > 0)
                    {
                        // Without a positive fm oR total, the rm mR line carries the label, and s
                        // mR may follow it.
                        rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "                 Summe Los:{0,11:0.00} rm mR", lRmGes / 100.0);
                        rtbAusdruck.SelectedText = "                                     ";
                        rtbAusdruck.SelectedText = "      ";
                        rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "{0,5}", lNrnGes2);
                        LineFeed();
                        if (lSmGes > 0)
                        {
                            rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "                           {0,11:0.00} s mR ", lSmGes / 100.0);
                            rtbAusdruck.SelectedText = "                                     ";
                            rtbAusdruck.SelectedText = "      ";
                            rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "{0,5}", lNrnGes3);
                            LineFeed();
                        }
                    }
                    else if (lSmGes > 0)
                    {
                        // Reached only when s mR is the only unit with a positive total.
                        rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "                 Summe Los:{0,11:0.00} s mR ", lSmGes / 100.0);
                        rtbAusdruck.SelectedText = "                                     ";
                        rtbAusdruck.SelectedText = "      ";
                        rtbAusdruck.SelectedText = string.Format(CultureInfo.InvariantCulture, "{0,5}", lNrnGes3);
                        LineFeed();
                    }
                }
                // Moves to the next lot, whether or not this one was written.
                Globals.theApp.dsLos.MoveNext();
            }
        }
    }
}
