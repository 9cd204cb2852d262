/*
 * Writes fixed-width summary lines into rtbAusdruck for the Stkl, Gu, Ri and So levels, with
 * volumes kept as integer hundredths and shown with two decimals. Each method prints its level's
 * totals and then clears them. PrintZusStkl also adds volume times lMzStkl to the weighted sums of
 * both Ri and So. PrintZusGu leaves a placeholder, and PrintZusRi later replaces it with that
 * grade's share of the group volume. So grade lines must be printed before their group's
 * PrintZusRi call, while lFmRi still holds the group total.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using Sense;
using Resco.Controls;
namespace BraroNix
{
    public partial class FormVorschau: FormKeyb
    {
        /// <summary>
        /// Prints one Stkl line: the seven code strings, then lFmStkl as a two-decimal value; for
        /// example, 12345 becomes " 123.45".
        /// </summary>
        private void PrintZusStkl()
        {
            rtbAusdruck.SelectedText = strHa + " " + strSo + " " + strVs + " " + strLa + " "
             + strRi + " " + strGu + " " + strStkl + "   ";

            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (lFmStkl.Value / 100.0f)) + " " + strEinheit; LineFeed();

            // Both upper levels gain volume times lMzStkl, so dividing by their volume later gives
            // a volume-weighted mean. For example, 1000·20 + 3000·30 = 110000, and over 4000 that
            // is 27.5, shown as 28.
            lMzRi = lMzRi + (lFmStkl * lMzStkl);
            lMzSo = lMzSo + (lFmStkl * lMzStkl);
            // Clearing here starts the next Stkl line at zero, while the upper levels keep their
            // own sums.
            lFmStkl = 0;
        }
        private void PrintZusGu()
        {
            // A Gu of three spaces writes neither a line nor a marker, but lFmGu is still cleared.
            if (strGu != "   ")
            {
                rtbAusdruck.SelectedText = "                    " + strGu + "        ";
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (lFmGu.Value / 100.0f)) + " " + strEinheit;
                // The marker reserves four characters for the grade's percentage, which PrintZusRi
                // fills in once the group total is known.
                rtbAusdruck.SelectedText = "%%%%"; LineFeed();
            }
            lFmGu = 0;
        }
        private void PrintZusRi()
        {
            rtbAusdruck.SelectionFont = fontBold;
            rtbAusdruck.SelectedText = strHa + " " + strSo + " " + strVs + " " + strLa + " "
            + strRi + "            ";
            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (lFmRi.Value / 100.0f)) + " " + strEinheit;
            // The group line always stands for 100 percent of its own volume.
            rtbAusdruck.SelectedText = " 100  ";
            // Only these So codes get the mean, total length, mean length per piece, mean volume
            // per piece and count. P and B get blanks and then the count, and S, IS and HS get
            // only blanks. Every line then ends with the count.
            if (strSo == "L " || strSo == "H " || strSo == "IL" || strSo == "SW")
            {
                // A zero weighted sum prints blanks instead of a mean, and the +0.5 before the int
                // cast rounds to the nearest whole number.
                if (lMzRi > 0) rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,3}", (int)(lMzRi.Value / (double)lFmRi + 0.5)) + "   ";
                else rtbAusdruck.SelectedText = "      ";
                // Integer division drops the hundredths of the length total.
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,5}", lLaeRi / 100) + "  ";
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", ((lLaeRi.Value / (float?)lStkRi) / 100)) + "  ";
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", ((lFmRi.Value / (float?)lStkRi) / 100)) + "   ";
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,5}", lStkRi) + " ";
            }
            if (strSo == "P " || strSo == "B ")
            {
                rtbAusdruck.SelectedText = "                              ";
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,5}", (lStkRi)) + " ";
            }
            if (strSo == "S " || strSo == "IS" || strSo == "HS")
            {
                rtbAusdruck.SelectedText = "                                    ";
            }
            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,5}", lStkRi);;
            LineFeed();
            LineFeed();

            int index;
            // Each pass replaces the first marker in both TempText and Rtf with a four-wide
            // number, so text lengths stay the same. For example, volume 25.50 with lFmRi 10200
            // gives 25.5·10000/10200 = 25.0, printed as "  25".
            do
            {
                index = rtbAusdruck.TempText.IndexOf("%%%%");
                if (index > 0)
                {
                    // The grade volume sits 14 characters before the marker as a 7-wide field: 7
                    // for the number, 1 space and the 6 characters of strEinheit ("fm oR "), which
                    // "%%%%" follows directly. Changing the unit length or the spacing in PrintZusGu
                    // shifts this offset.
                    double volume = Convert.ToDouble(rtbAusdruck.TempText.Substring(rtbAusdruck.TempText.IndexOf("%%%%") - 14, 7), CultureInfo.InvariantCulture);
                    rtbAusdruck.TempText = rtbAusdruck.TempText.Remove(index, 4);
                    rtbAusdruck.TempText = rtbAusdruck.TempText.Insert(index, String.Format(CultureInfo.InvariantCulture, "{0,4}", (int)(volume * 10000/(double)lFmRi + 0.5)));
                    // Rtf contains markup, so its marker position is searched for separately from
                    // TempText's.
                    index = rtbAusdruck.Rtf.IndexOf("%%%%");
                    rtbAusdruck.Rtf = rtbAusdruck.Rtf.Remove(index, 4);
                    rtbAusdruck.Rtf = rtbAusdruck.Rtf.Insert(index, String.Format(CultureInfo.InvariantCulture, "{0,4}", (int)(volume * 10000 / (double)lFmRi + 0.5)));
                }
            } while (index > 0);
            // The reset comes after the loop, because the loop divides by lFmRi.
            lFmRi = 0;
            lStkRi = 0;
            lNrnRi = 0;
            lLaeRi = 0;
            lMzRi = 0;
        }
        /// <summary>
        /// Prints the So total line in the same column layout as PrintZusRi but with blanks where
        /// the percentage stands, followed by a dashed rule.
        /// </summary>
        private void PrintZusSo()
        {
            rtbAusdruck.SelectionFont = fontBold;
            rtbAusdruck.SelectedText = strHa + " " + strSo + "                         ";
            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", (lFmSo.Value / 100.0f)) + " " + strEinheit;
            rtbAusdruck.SelectedText = "      ";
            if (strSo == "L " || strSo == "H " || strSo == "IL" || strSo == "SW")
            {
                if (lMzSo > 0) rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,3}", (int)(lMzSo.Value / (double)lFmSo + 0.5)) + "   ";
                else rtbAusdruck.SelectedText = "      ";
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,5}", lLaeSo / 100) + "  ";
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", ((lLaeSo.Value / (float?)lStkSo) / 100)) + "  ";
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", ((lFmSo.Value / (float?)lStkSo) / 100)) + "   ";
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,5}", lStkSo) + " ";
            }
            if (strSo == "P " || strSo == "B ")
            {
                rtbAusdruck.SelectedText = "                              ";
                rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,5}", (lStkSo)) + " ";
            }
            if (strSo == "S " || strSo == "IS" || strSo == "HS")
            {
                rtbAusdruck.SelectedText = "                                    ";
            }
            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,5}", lStkSo);;
            LineFeed(); LineFeed();
            rtbAusdruck.SelectedText = "--------------------------------------------------------------------------------------------";
            LineFeed();
            // Clearing the So totals, including the weighted sum fed by PrintZusStkl, starts the
            // next So block from zero.
            lFmSo = 0;
            lStkSo = 0;
            lNrnSo = 0;
            lLaeSo = 0;
            lMzSo = 0;
        }
    }
}
