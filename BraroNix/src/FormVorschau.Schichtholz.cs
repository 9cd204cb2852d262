/*
 * Two button handlers fill a list box with a grouped summary of the wood table for the current
 * file, each limited to fixed Sorte codes and, unless bAllgemein is set, narrowed by the filter
 * combo boxes. The two static helpers turn combo text into SQL literals for that filter. Each
 * handler reads the sorted rows once, as a control-break report. It keeps the previous row's keys,
 * and when a key changes it writes the running sums of the groups that ended and resets them.
 * Amounts are held in hundredths and shown with two decimals, next to a percent share of a
 * form-level total. Last, the handler marks its own button and shows only its own list box.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BraroNix
{
    public partial class FormVorschau : Sense.FormKeyb
    {
        /// <summary>
        /// Makes text fit inside a single-quoted SQL literal by doubling each apostrophe, so O'B
        /// becomes O''B. Null yields an empty string, so the caller's concatenation never receives
        /// null.
        /// </summary>
        private static string EscapeSqlText(string sText)
        {
            return sText == null ? "" : sText.Replace("'", "''");
        }

        /// <summary>
        /// The whole text must parse as an integer under the invariant culture, with optional
        /// surrounding blanks and sign. The parsed value is then re-formatted, so " 007 " becomes
        /// 7. Any other text, including an empty one, becomes the word NULL instead of being pasted
        /// into the statement.
        /// </summary>
        private static string ToSqlNumber(string sText)
        {
            long lNum;
            return long.TryParse(sText, NumberStyles.Integer, CultureInfo.InvariantCulture, out lNum) ? lNum.ToString(CultureInfo.InvariantCulture) : "NULL";
        }

        // Listbox 3: Schichtholz FM
        // Sortierung: Holzart/Entrindung/Sorte/Guete
        private void btSchichtholz_Click(object sender, EventArgs e)
        {
            // Collects extra " AND ..." clauses; it stays empty when no filter applies, leaving
            // the base query unchanged.
            string sWhere = "";
            Cursor.Current = Cursors.WaitCursor;
            listBox3.Items.Clear();
            listBox3.Items.Add("*Stück  HA So Qu            Menge            %");
            // With bAllgemein set, every combo filter is ignored. Otherwise a combo still showing
            // its dash placeholder adds no clause for its column. Text columns are quoted and
            // passed through EscapeSqlText; lot and Rotte numbers go unquoted through ToSqlNumber.
            if (!bAllgemein)
            {
                if (cbHA.Text != "---") sWhere += " AND Holzart = '" + EscapeSqlText(cbHA.Text) + "'";
                if (cbSo.Text != "--") sWhere += " AND Sorte = '" + EscapeSqlText(cbSo.Text) + "'";
                if (cbGu.Text != "---") sWhere += " AND Guete = '" + EscapeSqlText(cbGu.Text) + "'";
                if (cbStkl.Text != "----") sWhere += " AND Staerkeklasse = '" + EscapeSqlText(cbStkl.Text) + "'";
                if (cbLos.Text != "---") sWhere += " AND Losnummer_Holz = " + ToSqlNumber(cbLos.Text);
                if (cbRo.Text != "---") sWhere += " AND Rottennummer = " + ToSqlNumber(cbRo.Text);
            }
            // 'S ' carries a trailing space to match the two-character stored code, like 'IS'. The
            // ORDER BY must follow the grouping hierarchy of the loop below: breaks are only
            // detected between adjacent rows, so any other order would split one group over
            // several lines.
            Globals.theApp.dsHolz.ExecSql("SELECT * FROM " + Globals.theApp.dsHolz.TableName + " WHERE ID_FILE = " + Globals.ID_File + " AND (Sorte = 'S ' OR Sorte = 'IS') " + sWhere + " ORDER BY Holzart, Entrindungszustand, Sorte, Guete");
            // Suffix L is the finest group (Guete), E is Sorte with Entrindungszustand, H is
            // Holzart, and S is the grand total. Each level has a piece count and an amount sum in
            // hundredths.
            long? lStuecke = 0, lStueckeL = 0, lStueckeE = 0, lStueckeH = 0, lStueckeS = 0;
            long? lSolCm = 0, lSolCmL = 0, lSolCmE = 0, lSolCmH = 0, lSolCmS = 0;
            // The keys of the previous row; they stay null until a first row exists.
            string sE = null, sG = null, sS = null, sA = null;
            // Each level is seeded from the first row. Here each row counts as exactly one piece.
            if (!Globals.theApp.dsHolz.Eof)
            {
                lStuecke = 1; lStueckeL = 1; lStueckeE = 1; lStueckeH = 1; lStueckeS = 1;
                lSolCm = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                lSolCmL = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                lSolCmE = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                lSolCmH = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                lSolCmS = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                sE = Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue();
                sG = Globals.theApp.dsHolz.Load("Guete").GetFormatedValue();
                sS = Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue();
                sA = Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue();
            }
            // Steps past the seeded row, so the loop first compares the second row with the first.
            // On an empty result the loop does not run and lStueckeS stays 0.
            Globals.theApp.dsHolz.MoveNext();
            // The breaks are checked from finest to coarsest. A change in a coarser key also meets
            // every finer condition. Example: two rows Fi/S/A followed by Ki/S/A. At the Ki row
            // the "." Guete line, then the Sorte line, then the Holzart line are each written with
            // count 2 before the Ki row is added.
            while (!Globals.theApp.dsHolz.Eof)
            {
                // Guete: Stück/Menge/%
                if (sE != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue() || sG != Globals.theApp.dsHolz.Load("Guete").GetFormatedValue() || sS != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() || sA != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                {
                    // Labels come from the previous row, since that group just ended. The count is
                    // right-aligned in five places. The amount is divided by 100 and shown in
                    // width 7 with "rm", so 1250 becomes "  12.50rm". The share is the sum over
                    // m_lSchichtFm times 100, so 1250 of 5000 gives 25.00.
                    listBox3.Items.Add("." + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeL) + " " + sA + " " + sS + " " + sG + "      " + sE + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lSolCmL.Value / 100f) + "rm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lSolCmL / m_lSchichtFm * 100));
                    // The reset happens before the current row is added below, so that row opens
                    // the new group.
                    lStueckeL = 0; lSolCmL = 0;
                }
                // Sorte/Entrindungszustand: Stück/Menge
                if (sE != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue() || sS != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() || sA != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                {
                    // This is the subtotal for Holzart, Sorte and Entrindungszustand, marked "▒".
                    // It leaves out the Guete column, with blanks holding the alignment.
                    listBox3.Items.Add("▒" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeE) + " " + sA + " " + sS + "          " + sE + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lSolCmE.Value / 100f) + "rm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lSolCmE / m_lSchichtFm * 100));
                    lStueckeE = 0; lSolCmE = 0;
                }
                // Holzart/Entrindungszustand: Stück/Menge
                if (sE != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue() || sA != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                {
                    // The unsuffixed pair is reset when Entrindungszustand or Holzart changes; no
                    // line is written for it.
                    lStuecke = 0; lSolCm = 0;
                }
                // Holzart: Stück/Menge
                if (sA != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                {
                    // This is the Holzart subtotal, also marked "▒". It shows only the species
                    // before the amount and share.
                    listBox3.Items.Add("▒" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeH) + " " + sA + "               " + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lSolCmH.Value / 100f) + "rm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lSolCmH / m_lSchichtFm * 100));
                    lStueckeH = 0; lSolCmH = 0;
                }
                // The row is counted at every level only after any flush, so it lands in the
                // groups that contain it.
                lStuecke++; lStueckeL++; lStueckeE++; lStueckeH++; lStueckeS++;
                lSolCm = lSolCm + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; lSolCmL = lSolCmL + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; lSolCmE = lSolCmE + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; lSolCmH = lSolCmH + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; lSolCmS = lSolCmS + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                // Stores this row's keys for the comparison with the next row.
                sE = Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue(); sG = Globals.theApp.dsHolz.Load("Guete").GetFormatedValue(); sS = Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue(); sA = Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue();
                Globals.theApp.dsHolz.MoveNext();
            }
            // A positive lStueckeS means at least one row was read. No key change follows the
            // final row, so its open Guete, Sorte and Holzart groups are written here. Then comes
            // the "░" grand total over all rows.
            if (lStueckeS > 0)
            {
                listBox3.Items.Add("." + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeL) + " " + sA + " " + sS + " " + sG + "      " + sE + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lSolCmL.Value / 100f) + "rm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lSolCmL / m_lSchichtFm * 100));
                listBox3.Items.Add("▒" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeE) + " " + sA + " " + sS + "          " + sE + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lSolCmE.Value / 100f) + "rm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lSolCmE / m_lSchichtFm * 100));
                listBox3.Items.Add("▒" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeH) + " " + sA + "               " + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lSolCmH.Value / 100f) + "rm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lSolCmH / m_lSchichtFm * 100));
                listBox3.Items.Add("░" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeS) + "                   " + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lSolCmS.Value / 100f) + "rm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lSolCmS / m_lSchichtFm * 100));
            }
            // Restores the cursor and marks this button white and the other four light gray. Only
            // listBox3 stays visible, and it takes the focus.
            Cursor.Current = Cursors.Default;
            btGesamt.BackColor = Color.LightGray;
            btLangholz.BackColor = Color.LightGray;
            btSchichtholz.BackColor = Color.White;
            btStangen.BackColor = Color.LightGray;
            btSonstige.BackColor = Color.LightGray;
            listBox1.Visible = false;
            listBox2.Visible = false;
            listBox3.Visible = true;
            listBox4.Visible = false;
            listBox5.Visible = false;
            listBox3.Focus();
        }

        // Listbox 4: Stangen Fm
        // Sortierung: Holzart/Entrindung/Sorte
        private void btStangen_Click(object sender, EventArgs e)
        {
            // Builds the same filter as the Schichtholz list, except that no Guete clause is
            // added.
            string sWhere = "";
            Cursor.Current = Cursors.WaitCursor;
            listBox4.Items.Clear();
            listBox4.Items.Add("*Stück  HA So     Stkl      Menge            %");
            if (!bAllgemein)
            {
                if (cbHA.Text != "---") sWhere += " AND Holzart = '" + EscapeSqlText(cbHA.Text) + "'";
                if (cbSo.Text != "--") sWhere += " AND Sorte = '" + EscapeSqlText(cbSo.Text) + "'";
                if (cbStkl.Text != "----") sWhere += " AND Staerkeklasse = '" + EscapeSqlText(cbStkl.Text) + "'";
                if (cbLos.Text != "---") sWhere += " AND Losnummer_Holz = " + ToSqlNumber(cbLos.Text);
                if (cbRo.Text != "---") sWhere += " AND Rottennummer = " + ToSqlNumber(cbRo.Text);
            }
            // Only Sorte 'B ' rows are read. The sort ends with Staerkeklasse, which forms the
            // finest group in this list.
            Globals.theApp.dsHolz.ExecSql("SELECT * FROM " + Globals.theApp.dsHolz.TableName + " WHERE ID_FILE = " + Globals.ID_File + " AND (Sorte = 'B ') " + sWhere + " ORDER BY Holzart, Entrindungszustand, Sorte, Staerkeklasse");
            long? lStuecke = 0, lStueckeL = 0, lStueckeE = 0, lStueckeH = 0, lStueckeS = 0;
            long? lStCm = 0, lStCmL = 0, lStCmE = 0, lStCmH = 0, lStCmS = 0;
            string sE = null, sG = null, sS = null, sA = null;
            // The piece count comes from the Stueckzahl column rather than one per row. So every
            // level is seeded with the first row's Stueckzahl and its Produktionsmenge.
            if (!Globals.theApp.dsHolz.Eof)
            {
                lStuecke = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                lStueckeL = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                lStueckeE = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                lStueckeH = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                lStueckeS = Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                lStCm = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                lStCmL = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                lStCmE = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                lStCmH = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                lStCmS = Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                sE = Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue();
                // In this handler sG holds Staerkeklasse, so the finest break is per strength
                // class.
                sG = Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue();
                sS = Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue();
                sA = Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue();
            }
            Globals.theApp.dsHolz.MoveNext();
            // The breaks follow the same finest-to-coarsest order as the Schichtholz loop. A
            // Holzart change therefore writes the strength-class line, the Sorte line and the
            // Holzart line, in that order.
            while (!Globals.theApp.dsHolz.Eof)
            {
                // Staerkeklasse: Stück/Menge/%
                if (sE != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue() || sG != Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue() || sS != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() || sA != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                {
                    // The strength class is printed in the column the Schichtholz list uses for
                    // Guete. The amount is labelled "fm" and its share is taken of m_lStangFm, so
                    // 300 of 1200 shows 3.00fm and 25.00.
                    listBox4.Items.Add("." + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeL) + " " + sA + " " + sS + "     " + sG + " " + sE + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lStCmL.Value / 100f) + "fm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lStCmL / m_lStangFm * 100));
                    lStueckeL = 0; lStCmL = 0;
                }
                // Sorte/Entrindungszustand: Stück/Menge
                if (sE != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue() || sS != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() || sA != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                {
                    listBox4.Items.Add("▒" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeE) + " " + sA + " " + sS + "          " + sE + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lStCmE.Value / 100f) + "fm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lStCmE / m_lStangFm * 100));
                    lStueckeE = 0; lStCmE = 0;
                }
                // Holzart/Entrindungszustand: Stück/Menge
                if (sE != Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue() || sA != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                {
                    // As in the Schichtholz loop, the unsuffixed pair is reset without any line
                    // being written.
                    lStuecke = 0; lStCm = 0;
                }
                // Holzart: Stück/Menge
                if (sA != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue())
                {
                    listBox4.Items.Add("▒" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeH) + " " + sA + "               " + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lStCmH.Value / 100f) + "fm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lStCmH / m_lStangFm * 100));
                    lStueckeH = 0; lStCmH = 0;
                }
                // Piece counts add up Stueckzahl: rows of 3 and 4 in one class give 7.
                lStuecke = lStuecke + Globals.theApp.dsHolz.Load("Stueckzahl").lVal; lStueckeL = lStueckeL + Globals.theApp.dsHolz.Load("Stueckzahl").lVal; lStueckeE = lStueckeE + Globals.theApp.dsHolz.Load("Stueckzahl").lVal; lStueckeH = lStueckeH + Globals.theApp.dsHolz.Load("Stueckzahl").lVal; lStueckeS = lStueckeS + Globals.theApp.dsHolz.Load("Stueckzahl").lVal;
                lStCm = lStCm + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; lStCmL = lStCmL + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; lStCmE = lStCmE + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; lStCmH = lStCmH + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; lStCmS = lStCmS + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                // Remembers this row's keys, including its strength class, for the next
                // comparison.
                sE = Globals.theApp.dsHolz.Load("Entrindungszustand").GetFormatedValue(); sG = Globals.theApp.dsHolz.Load("Staerkeklasse").GetFormatedValue(); sS = Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue(); sA = Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue();
                Globals.theApp.dsHolz.MoveNext();
            }
            // Here the test depends on the summed Stueckzahl, not just on a row having been read.
            // If the rows hold only zero pieces, the final group lines and the total are not
            // written.
            if (lStueckeS > 0)
            {
                listBox4.Items.Add("." + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeL) + " " + sA + " " + sS + "     " + sG + " " + sE + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lStCmL.Value / 100f) + "fm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lStCmL / m_lStangFm * 100));
                listBox4.Items.Add("▒" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeE) + " " + sA + " " + sS + "          " + sE + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lStCmE.Value / 100f) + "fm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lStCmE / m_lStangFm * 100));
                listBox4.Items.Add("▒" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeH) + " " + sA + "               " + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lStCmH.Value / 100f) + "fm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lStCmH / m_lStangFm * 100));
                // This is the grand-total line over every 'B ' row that matches the filter.
                listBox4.Items.Add("░" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeS) + "                   " + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lStCmS.Value / 100f) + "fm        " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lStCmS / m_lStangFm * 100));
            }
            // Same display switch as the Schichtholz list: only listBox4 is shown and focused, and
            // btStangen alone is white.
            Cursor.Current = Cursors.Default;
            btGesamt.BackColor = Color.LightGray;
            btLangholz.BackColor = Color.LightGray;
            btSchichtholz.BackColor = Color.LightGray;
            btStangen.BackColor = Color.White;
            btSonstige.BackColor = Color.LightGray;
            listBox1.Visible = false;
            listBox2.Visible = false;
            listBox3.Visible = false;
            listBox4.Visible = true;
            listBox5.Visible = false;
            listBox4.Focus();
        }
    }
}
