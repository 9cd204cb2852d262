/*
 * Builds a summary of the timber records for the current file. The handler first writes a fixed
 * text template into listBox1. It then narrows dsHolz either to the whole file or to the combo-box
 * filters, and walks the records once, adding up counts and quantities per group of Sorte codes.
 * Finally it overwrites chosen template rows with formatted totals, stores per-category totals in
 * the m_l fields, and switches the form so that only listBox1 shows and btGesamt is highlighted.
 * Quantities are held in hundredths and divided by 100 for display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Resco.Controls.CommonControls;
using Resco.Controls.SmartGrid;

namespace BraroNix
{
    // Class declaration
    public partial class FormVorschau : Sense.FormKeyb

    {
        #region Methods

        //*****************************************************************************
        private void btGesamt_Click(object sender, EventArgs e)
        {
            // The template rows must be added before the totals, because later code replaces items
            // by index (2, 4, 7, 10, 13, 14). Adding, removing or reordering these Add calls
            // shifts those indexes.
            Cursor.Current = Cursors.WaitCursor;
            listBox1.Items.Clear();
            listBox1.Items.Add("Langholz     Einzel-Erfassung      Summ-Erfassung");
            listBox1.Items.Add("             Menge     Stämme      Menge      Nrn");
            listBox1.Items.Add("                                                 ");
            listBox1.Items.Add("   øMZ    øLä    øMiD     øfm                    ");
            listBox1.Items.Add("                                                 ");
            listBox1.Items.Add("                                                 ");
            listBox1.Items.Add("Schichtholz                        Menge      Nrn");
            listBox1.Items.Add("                                                 ");
            listBox1.Items.Add("                                                 ");
            listBox1.Items.Add("Baum                       Stk     Menge      Nrn");
            listBox1.Items.Add("                                                 ");
            listBox1.Items.Add("                                                 ");
            listBox1.Items.Add("Sonstige                           Menge      Nrn");
            listBox1.Items.Add("                                                 ");
            listBox1.Items.Add("                                                 ");


            // With bAllgemein set, every record of the file is read. Otherwise a filter string is
            // built from the combo boxes.
            if (bAllgemein)
                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File);
            else
            {
                string sReset;
                sReset = "ID_FILE = " + Globals.ID_File;
                // A combo adds a condition only when its text differs from its dash placeholder,
                // and each combo has its own dash count. Single quotes are doubled, so O'B becomes
                // O''B inside the literal.
                if (cbHA.Text != "---") sReset = sReset + " AND Holzart = '" + cbHA.Text.Replace("'", "''") + "'";
                if (cbSo.Text != "--") sReset = sReset + " AND Sorte = '" + cbSo.Text.Replace("'", "''") + "'";
                if (cbGu.Text != "---") sReset = sReset + " AND Guete = '" + cbGu.Text.Replace("'", "''") + "'";
                if (cbStkl.Text != "----") sReset = sReset + " AND Staerkeklasse = '" + cbStkl.Text.Replace("'", "''") + "'";
                if (cbLos.Text != "---")
                {
                    long lLos;
                    // The TryParse result is not checked, so text that is not a number gives 0 and
                    // the condition becomes Losnummer_Holz = 0.
                    long.TryParse(cbLos.Text, out lLos);
                    sReset = sReset + " AND Losnummer_Holz = " + lLos;
                }
                if (cbRo.Text != "---")
                {
                    long lRo;
                    long.TryParse(cbRo.Text, out lRo);
                    sReset = sReset + " AND Rottennummer = " + lRo;
                }
                // The finished string is passed to Reset before the loop reads records until Eof.
                Globals.theApp.dsHolz.Reset(sReset);
            }

            // These are the Langholz single-entry accumulators: the stem count, the sum of
            // lengths, the sum of quantities, and the quantity weighted by Messzahl().
            long? lStk = 0;
            long? lLgnt = 0;
            long? lMgnt = 0;
            long? lvfm = 0;

            // Records marked as summed entries are counted here, separately from single stems.
            long? lEh = 0;
            long? lVfmh = 0;

            long? BoSuma = 0;
            long? BoStm = 0;
            long? BoMenge = 0;

            long? SoStk = 0;
            long? SoMenge = 0;

            long? HsStk = 0;
            long? HsMenge = 0;
            long? NhStk = 0;
            long? NhMenge = 0;

            while (!Globals.theApp.dsHolz.Eof)
            {
                // Sorte codes are two characters, so one-letter codes are compared with a trailing
                // space, as in "L ".
                if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "L " ||
                    Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "H " ||
                    Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "IL" ||
                    Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "SW")
                {
                    // A record whose sumbem is "*Sum*" goes only into lEh and lVfmh, so it does
                    // not affect the per-stem averages.
                    if (Globals.theApp.dsHolz.Load("sumbem").GetFormatedValue() != "*Sum*")
                    {
                        // A record with Klammer_Kategorie "f" adds length and quantity but is not
                        // counted as a stem.
                        if (Globals.theApp.dsHolz.Load("Klammer_Kategorie").GetFormatedValue() != "f") lStk = lStk + 1;
                        lLgnt = lLgnt + Globals.theApp.dsHolz.Load("Laenge").lVal;
                        lMgnt = lMgnt + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                        // Messzahl() is called while the cursor is on this record. Dividing lvfm
                        // by lMgnt later gives a quantity-weighted mean.
                        lvfm = lvfm + Messzahl() * Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                    }
                    else
                    {
                        lEh = lEh + 1;
                        lVfmh = lVfmh + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                    }
                }
                // Each group check is a separate if, but a record has one Sorte value, so it falls
                // into at most one group.
                if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "S " || Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "IS")
                {
                    SoStk = SoStk + 1;
                    SoMenge = SoMenge + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                }

                if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "B ")
                {
                    BoStm = BoStm + 1;
                    BoMenge = BoMenge + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                    // BoStm counts records, while BoSuma sums their Stueckzahl field.
                    BoSuma = BoSuma + Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                }
                if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "HS")
                {
                    HsStk = HsStk + 1;
                    HsMenge = HsMenge + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                }
                if (Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() == "NH")
                {
                    NhStk = NhStk + 1;
                    NhMenge = NhMenge + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                }

                // MoveNext must stay the last step of the loop, or the loop never reaches Eof.
                Globals.theApp.dsHolz.MoveNext();
            }

            // The lStk > 0 guard keeps the per-stem averages below from dividing by zero.
            if (lStk > 0)
            {
                // Example: lMgnt 12345 shows as 123.45 fm oR, followed by the stem count.
                listBox1.Items[2] = "     " + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,7:0.00}", lMgnt / 100f) + " fm oR" + "     " + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0}", lStk);

                double SMZ;
                // This formula gives a diameter from the mean cross-section, quantity divided by
                // length. Example: lMgnt 100 and lLgnt 1000 give sqrt(4·100·10000/1000/3.1416) =
                // sqrt(1273.2) ≈ 35.7.
                SMZ = Math.Sqrt(4 * (double)lMgnt * 10000 / (double)lLgnt / 3.1416);
                // Row 4 holds four values: the weighted mean Messzahl, the mean length (lLgnt 3000
                // over 2 stems gives 15.00), the derived diameter, and the mean quantity per stem.
                listBox1.Items[4] = string.Concat(new string[] {
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lvfm / (float)lMgnt),
                    " ",
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lLgnt / (float)lStk / 100f),
                    "  ",
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0.0}", SMZ),
                    "  ",
                    string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lMgnt / (float)lStk / 100f)
                    });
            }
            else
            {
                // When there are no single entries, this fixed-width blank keeps the summed-entry
                // columns appended below at the same position.
                listBox1.Items[2] = "                             ";
            }
            if (lEh > 0)
            {
                // The summed-entry quantity and count are appended to row 2 rather than replacing
                // it.
                listBox1.Items[2] = listBox1.Items[2] + " " + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,7:0.00}", lVfmh / 100f) + " fm oR" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0}", lEh);
            }
            if (SoStk > 0)
            {
                // A template row is overwritten only when its group has records. Otherwise the
                // blank placeholder stays.
                listBox1.Items[7] = "                              " + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,7:0.00}", SoMenge / 100f) + " rm mR" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0}", SoStk);
            }
            if (BoStm > 0)
            {
                listBox1.Items[10] = "                        " + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0}", BoSuma) + " " + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0.00}", BoMenge / 100f) + " fm oR" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0}", BoStm);
            }
            if (HsStk > 0)
            {
                listBox1.Items[13] = "HS                            " + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,7:0.00}", HsMenge / 100f) + "  s mR" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0}", HsStk);
            }
            if (NhStk > 0)
            {
                listBox1.Items[14] = "NH                            " + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,7:0.00}", NhMenge / 100f) + " fm oR" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,6:0}", NhStk);
            }

            // The totals stay in hundredths. Langholz includes both single and summed entries, and
            // Sonstige combines NH and HS.
            m_lLangFm = (long)(lMgnt + lVfmh);
            m_lSchichtFm = (long)SoMenge;
            m_lStangFm = (long)BoMenge;
            m_lSonstFm = (long)(NhMenge + HsMenge);
            Cursor.Current = Cursors.Default;
            // btGesamt is set to white as the active view and the other category buttons to grey,
            // matching the single visible list box.
            btGesamt.BackColor = Color.White;
            btLangholz.BackColor = Color.LightGray;
            btSchichtholz.BackColor = Color.LightGray;
            btStangen.BackColor = Color.LightGray;
            btSonstige.BackColor = Color.LightGray;
            listBox1.Visible = true;
            listBox2.Visible = false;
            listBox3.Visible = false;
            listBox4.Visible = false;
            listBox5.Visible = false;
            listBox1.Focus();
        }
        #endregion
    }
}
