using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace BraroNix
{
    public partial class FormVorschau : Sense.FormKeyb
    {
        /// <summary>
        /// Written where a page ends; Ausdruck turns it into \page when the RTF is saved.
        /// </summary>
        private const string sFormFeed = @"\page ";

        /// <summary>
        /// Builds the chosen printouts in rtbAusdruck and shows them. With bRtf the text is paged
        /// and saved as "HAB-Name_Interne_ID.rtf" in cfgAusdruck_Pfad, which matches the
        /// *_*-*-*-*.rtf files the send job attaches.
        /// </summary>
        public void Ausdruck()
        {
            Cursor.Current = Cursors.WaitCursor;
            // A fixed-pitch font keeps the blank-padded columns aligned; 7 pt fits 95 characters
            // on an A4 line.
            fontReg = new Font("Courier New", bRtf ? 7 : 8, FontStyle.Regular);
            fontBold = new Font("Courier New", bRtf ? 7 : 8, FontStyle.Bold);
            rtbAusdruck.Clear();
            rtbAusdruck.SelectionFont = fontReg;
            iPage = 1;
            iLine = 0;
            // Every further printout starts on a new page numbered 1; its builder writes its own
            // header, so the feed runs with iAusdruckType 0.
            if (bTitelblatt) Titelblatt();
            if (bNummernteil) { if (rtbAusdruck.TextLength > 0) { iAusdruckType = 0; FormFeed(); iPage = 1; } Nummernteil(); }
            if (bZusammen) { if (rtbAusdruck.TextLength > 0) { iAusdruckType = 0; FormFeed(); iPage = 1; } Zusammenstellung(); }
            if (bStichprobe) { if (rtbAusdruck.TextLength > 0) { iAusdruckType = 0; FormFeed(); iPage = 1; } Stichprobe(); }
            if (bRtf)
            {
                string sRtf = rtbAusdruck.Rtf.Replace(@"\\page ", @"\page ");
                File.WriteAllText(Path.Combine(Globals.cfgAusdruck_Pfad, Globals.theApp.dsKopf.Load("Hab_Name").GetNoSpacesValue() + "_" + Globals.theApp.dsKopf.Load("Interne_ID").GetNoSpacesValue() + ".rtf"), sRtf);
                rtbAusdruck.Rtf = sRtf;
            }
            rtbAusdruck.SelectionStart = 0;
            rtbAusdruck.Visible = true;
            checkNurNh.Visible = false;
            Cursor.Current = Cursors.Default;
            this.SetKeyboard(Keyboards.keyb_empty);
        }

        /// <summary>
        /// Ends the line. In RTF output a page holds iMaxLines lines, then a new page begins.
        /// </summary>
        private void LineFeed()
        {
            rtbAusdruck.SelectedText = "\n";
            iLine++;
            if (bRtf && iLine >= iMaxLines)
                FormFeed();
        }

        /// <summary>
        /// Starts a new page: in RTF a page break, on screen a blank line. The next page gets the
        /// header of the running printout (1 Titelblatt, 2-4 lot reports, 0 none); the font in
        /// use is kept.
        /// </summary>
        private void FormFeed()
        {
            Font font = rtbAusdruck.SelectionFont;
            rtbAusdruck.SelectedText = bRtf ? "\n" + sFormFeed : "\n";
            iLine = 0;
            iPage++;
            if (iAusdruckType == 1)
                Kopf();
            else if (iAusdruckType > 1)
                KopfLos();
            rtbAusdruck.SelectionFont = font;
        }

        /// <summary>
        /// Page header: HAB number, name and page, then the office data and a rule as wide as the
        /// report lines.
        /// </summary>
        private void Kopf()
        {
            rtbAusdruck.SelectionFont = fontBold;
            rtbAusdruck.SelectedText = String.Format(CultureInfo.InvariantCulture, "{0,-85}Seite {1,3}", "Holzaufnahmebeleg     " + Globals.theApp.dsKopf.Load("Hab_Nr").GetFormatedValue() + "  " + Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue(), iPage);
            LineFeed();
            rtbAusdruck.SelectionFont = fontReg;
            rtbAusdruck.SelectedText = "Forstamt              " + Globals.theApp.dsKopf.Load("Forstamt").GetFormatedValue() + "   Revier " + Globals.theApp.dsKopf.Load("Forstrevier").GetFormatedValue() + "   Betrieb " + Globals.theApp.dsKopf.Load("Betrieb").GetFormatedValue() + "   HHJahr " + Globals.theApp.dsKopf.Load("HHJahr").GetFormatedValue();
            LineFeed();
            rtbAusdruck.SelectedText = "----------------------------------------------------------------------------------------------";
            LineFeed();
            LineFeed();
        }

        /// <summary>
        /// Page header of the lot reports: the page header and the lot dsLos stands on.
        /// </summary>
        private void KopfLos()
        {
            Kopf();
            rtbAusdruck.SelectionFont = fontBold;
            rtbAusdruck.SelectedText = "Los                   " + Globals.theApp.dsLos.Load("Losnummer").GetFormatedValue() + "  " + Globals.theApp.dsLos.Load("Losname").GetFormatedValue();
            LineFeed();
            LineFeed();
        }

        /// <summary>
        /// Marks the keys of the chosen printouts on keyb_ausdruck.
        /// </summary>
        private void SetAusdruckKeyb()
        {
            Keyboards.keyb_ausdruck.keys[1].Icon = bTitelblatt ? Properties.Resources.MARK : null;
            Keyboards.keyb_ausdruck.keys[2].Icon = bNummernteil ? Properties.Resources.MARK : null;
            Keyboards.keyb_ausdruck.keys[3].Icon = bZusammen ? Properties.Resources.MARK : null;
            Keyboards.keyb_ausdruck.keys[4].Icon = bStichprobe ? Properties.Resources.MARK : null;
        }

        // "HAB Ansicht": the printout is shown on screen only.
        private void btAusdruck_Click(object sender, EventArgs e)
        {
            bRtf = false;
            checkNurNh.Checked = false;
            SetAusdruckKeyb();
            this.SetKeyboard(Keyboards.keyb_ausdruck);
        }

        // "HAB Ausdrucken": the printout is also saved as RTF.
        private void btRtf_Click(object sender, EventArgs e)
        {
            btAusdruck_Click(sender, e);
            bRtf = true;
        }

        private void btTitel_Click(object sender, EventArgs e)
        {
            bTitelblatt = !bTitelblatt;
            SetAusdruckKeyb();
            Keyboards.keyb_ausdruck.Refresh(1, this);
        }

        private void btNummernteil_Click(object sender, EventArgs e)
        {
            bNummernteil = !bNummernteil;
            SetAusdruckKeyb();
            Keyboards.keyb_ausdruck.Refresh(2, this);
        }

        private void btZusammen_Click(object sender, EventArgs e)
        {
            bZusammen = !bZusammen;
            SetAusdruckKeyb();
            Keyboards.keyb_ausdruck.Refresh(3, this);
        }

        private void btStichprobe_Click(object sender, EventArgs e)
        {
            bStichprobe = !bStichprobe;
            SetAusdruckKeyb();
            Keyboards.keyb_ausdruck.Refresh(4, this);
        }

        private void btAusdruckStarten_Click(object sender, EventArgs e)
        {
            // The lot reports print all lots (iLos 0) or one lot picked in formSelLos, which
            // returns here and starts Ausdruck through timer1.
            if ((bNummernteil || bZusammen || bStichprobe) && Globals.theApp.ShowMessageYesNo("Ausdruck für alle Lose?") != DialogResult.Yes)
            {
                Globals.theApp.formSelLos.Hilf = 4;
                Globals.theApp.SwitchToForm(Globals.theApp.formSelLos);
                return;
            }
            iLos = 0;
            Ausdruck();
        }

        // "Starten" of the criteria screen: the preview filtered by the chosen criteria.
        private void btStarten_Click(object sender, EventArgs e)
        {
            bAllgemein = false;
            lbHA.Visible = false; cbHA.Visible = false;
            lbSo.Visible = false; cbSo.Visible = false;
            lbGu.Visible = false; cbGu.Visible = false;
            lbStkl.Visible = false; cbStkl.Visible = false;
            lbLos.Visible = false; cbLos.Visible = false;
            lbRo.Visible = false; cbRo.Visible = false;
            btAllgemein_Click(sender, e);
        }

        // "Alle Auswahlkriterien löschen": every box back to its dash placeholder.
        private void btLoeschen_Click(object sender, EventArgs e)
        {
            cbHA.Text = "---";
            cbSo.Text = "--";
            cbGu.Text = "---";
            cbStkl.Text = "----";
            cbLos.Text = "---";
            cbRo.Text = "---";
        }

        // Listbox 5: Sonstige (HS in s mR, NH in fm oR)
        // Sortierung: Sorte/Holzart
        private void btSonstige_Click(object sender, EventArgs e)
        {
            string sWhere = "";
            Cursor.Current = Cursors.WaitCursor;
            listBox5.Items.Clear();
            listBox5.Items.Add("*Stück  HA So         Menge          %");
            if (!bAllgemein)
            {
                if (cbHA.Text != "---") sWhere += " AND Holzart = '" + EscapeSqlText(cbHA.Text) + "'";
                if (cbSo.Text != "--") sWhere += " AND Sorte = '" + EscapeSqlText(cbSo.Text) + "'";
                if (cbGu.Text != "---") sWhere += " AND Guete = '" + EscapeSqlText(cbGu.Text) + "'";
                if (cbStkl.Text != "----") sWhere += " AND Staerkeklasse = '" + EscapeSqlText(cbStkl.Text) + "'";
                if (cbLos.Text != "---") sWhere += " AND Losnummer_Holz = " + ToSqlNumber(cbLos.Text);
                if (cbRo.Text != "---") sWhere += " AND Rottennummer = " + ToSqlNumber(cbRo.Text);
            }
            Globals.theApp.dsHolz.ExecSql("SELECT * FROM " + Globals.theApp.dsHolz.TableName + " WHERE ID_FILE = " + Globals.ID_File + " AND (Sorte = 'HS' OR Sorte = 'NH') " + sWhere + " ORDER BY Sorte, Holzart");
            // A line per species within a sort, a total per sort; the share is taken of
            // m_lSonstFm, as in the Gesamt view.
            long? lStueckeL = 0, lStueckeS = 0, lMengeL = 0, lMengeS = 0;
            string sS = null, sA = null;
            while (true)
            {
                bool bEof = Globals.theApp.dsHolz.Eof;
                if (lStueckeL > 0 && (bEof || sS != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue() || sA != Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue()))
                {
                    listBox5.Items.Add("." + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeL) + " " + sA + " " + sS + "       " + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lMengeL.Value / 100f) + (sS == "HS" ? "s " : "fm") + "   " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lMengeL / m_lSonstFm * 100));
                    lStueckeL = 0; lMengeL = 0;
                }
                if (lStueckeS > 0 && (bEof || sS != Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue()))
                {
                    listBox5.Items.Add("▒" + string.Format(CultureInfo.InvariantCulture, "{0,5:0}", lStueckeS) + "     " + sS + "       " + string.Format(CultureInfo.InvariantCulture, "{0,7:0.00}", lMengeS.Value / 100f) + (sS == "HS" ? "s " : "fm") + "   " + string.Format(CultureInfo.InvariantCulture, "{0,6:0.00}", (float)lMengeS / m_lSonstFm * 100));
                    lStueckeS = 0; lMengeS = 0;
                }
                if (bEof)
                    break;
                lStueckeL++; lStueckeS++;
                lMengeL = lMengeL + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal; lMengeS = lMengeS + Globals.theApp.dsHolz.Load("Produktionsmenge").lVal;
                sS = Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue(); sA = Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue();
                Globals.theApp.dsHolz.MoveNext();
            }
            Cursor.Current = Cursors.Default;
            btGesamt.BackColor = Color.LightGray;
            btLangholz.BackColor = Color.LightGray;
            btSchichtholz.BackColor = Color.LightGray;
            btStangen.BackColor = Color.LightGray;
            btSonstige.BackColor = Color.White;
            listBox1.Visible = false;
            listBox2.Visible = false;
            listBox3.Visible = false;
            listBox4.Visible = false;
            listBox5.Visible = true;
            listBox5.Focus();
        }
    }
}
