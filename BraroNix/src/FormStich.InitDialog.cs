/*
 * Prepares the sample-header form each time it is shown, and picks the path by which form was
 * active before. Coming back from a selection or lookup form only refreshes some values and sets
 * focus. Coming back from a detail entry form re-reads the current record, with the record before
 * it as reference. Any other entry rebuilds the layout for the procedure in Hilf (1 to 4) and
 * filters the datasets by file. Ende then moves to the last record. SetGueteO enables or locks the
 * quality-share fields from the current record's Verwendungssorte.
 */
using Sense;
using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;

namespace BraroNix
{
    public partial class FormStich : FormDb
    {
        public override void InitDialog()
        {
            // The base setup and the form keyboard are applied before the branch, so every path
            // below runs with them in place.
            base.InitDialog();
            base.Keyboard = Keyboards.keyb_stich;
            // The two selection forms need no reload here; they differ from the next branches only
            // in what, if anything, is refreshed before focus goes to tbPolterNr.
            if (Globals.theApp.oldForm == Globals.theApp.formSelLos)
            {
                this.tbPolterNr.Focus();
            }
            else if (Globals.theApp.oldForm == Globals.theApp.formLos)
            {
                this.tbPolterNr.Focus();
            }
            else if (Globals.theApp.oldForm == Globals.theApp.formSelWaldort)
            {
                // SetWaldort runs only after returning from the Waldort selection form. Focus is
                // set afterwards, once the fields have their values.
                SetWaldort();
                this.tbPolterNr.Focus();
            }
            else if (Globals.theApp.oldForm == Globals.theApp.formWaldort)
            {
                Read();
                this.tbPolterNr.Focus();
            }
            else if ((Globals.theApp.oldForm == Globals.theApp.formStiEingabe) && !base.Dataset.Eof)
            {
                // The cursor steps back one record so that SetPrevString takes that record's
                // values, then steps forward again so that Read loads the current record. At Bof
                // there is no earlier record, so the reference string is left as it was.
                if (!base.Dataset.Bof)
                {
                    base.Dataset.MovePrev();
                    SetPrevString();
                    base.Dataset.MoveNext();
                }
                this.Read();
                // After sample-unit entry the cursor lands on the piece count. After section entry
                // it lands on tbPolterNr instead.
                this.tbGes_Stueckzahl.Focus();
            }
            else if ((Globals.theApp.oldForm == Globals.theApp.formSektionEingabe) && !base.Dataset.Eof)
            {
                if (!base.Dataset.Bof)
                {
                    base.Dataset.MovePrev();
                    SetPrevString();
                    base.Dataset.MoveNext();
                }
                this.Read();
                this.tbPolterNr.Focus();
            }
            else
            {
                // The header text trims only the trailing spaces of the padded Hab_Name value.
                this.lbUeber.Text = "HAB-Name: " + Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(new char[] { ' ' });
                // In the default layout the ten header fields sit in one row at y 126 with height
                // 31. Each is 80 units wide, and the x positions step by 80 from 0 to 720. Every
                // value is scaled by the screen factors and truncated by the int cast. For
                // example, with fFactorX 1.5, tbPolterNr gets x 120 and width 120.
                tbSti_Nummer.Bounds = new Rectangle((int)(0f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(80f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                tbPolterNr.Bounds = new Rectangle((int)(80f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(80f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                tbHolzart.Bounds = new Rectangle((int)(160f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(80f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                tbSorte.Bounds = new Rectangle((int)(240f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(80f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                tbVerwendungssorte.Bounds = new Rectangle((int)(320f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(80f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                tbLosnummer_Holz.Bounds = new Rectangle((int)(400f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(80f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                tbWer.Bounds = new Rectangle((int)(480f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(80f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                tbWie.Bounds = new Rectangle((int)(560f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(80f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                tbGes_Stueckzahl.Bounds = new Rectangle((int)(640f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(80f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                tbMittendurchmesser.Bounds = new Rectangle((int)(720f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(80f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));

                // By default the single-species field is on page 1 and the three mixed-species
                // fields and their shares get 32768. Case 4 reverses this assignment.
                tbHolzart.Page = 1;
                tbHolzart1.Page = 32768;
                tbHolzart2.Page = 32768;
                tbHolzart3.Page = 32768;
                tbAnteil_Holzart1.Page = 32768;
                tbAnteil_Holzart2.Page = 32768;
                tbAnteil_Holzart3.Page = 32768;
                this.lbSti_Name.Text = "Bemerkung:";
                this.myGrid1.Visible = true;
                this.myGrid2.Visible = false;
                // Each of Hilf 1 to 4 sets the title, the field pages, the length keyboard, the
                // key texts of keyb_stich_so and the headers of myGrid3. keyb_stich_so is reached
                // through Keyboards rather than through this form, so the key texts changed here
                // stay as set until the next assignment.
                switch (base.Hilf)
                {
                    // Case 1 is the only case that puts tbStaerkeklasse on page 4, and it keeps
                    // tbBestelllaenge off page 1.
                    case 1:
                        this.lbUeber1.Text = "Stichprobenkopf - Stichprobe IL";
                        this.tbGes_Stueckzahl.Page = 1;
                        this.tbMittendurchmesser.Page = 1;
                        this.tbStaerkeklasse.Page = 4;
                        this.tbBestelllaenge.Page = 32768;
                        this.tbFarbe.Page = 32768;
                        this.tbPolternummer.Page = 32768;
                        this.tbAbstand.Page = 32768;
                        this.tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_il;
                        Keyboards.keyb_stich_so.keys[1].Text1 = "IL";
                        Keyboards.keyb_stich_so.keys[2].Text1 = "";
                        Keyboards.keyb_stich_so.keys[3].Text1 = "";
                        this.tbAnteil_Guete_5.Page = 1;
                        // In every procedure case, Konfig is called after the page numbers are
                        // assigned and before the grid headers are set.
                        Konfig();

                        this.myGrid3.Columns[0].HeaderText = "N";
                        this.myGrid3.Columns[1].HeaderText = "F";
                        this.myGrid3.Columns[2].HeaderText = "K";
                        this.myGrid3.Columns[3].HeaderText = "NFK";
                        this.myGrid3.Columns[4].HeaderText = "O";
                        this.myGrid3.Columns[5].HeaderText = "";
                        this.myGrid3.Columns[6].HeaderText = "";
                        this.myGrid3.Columns[7].HeaderText = "";
                        break;
                    // Case 2 matches case 3, except that tbAbstand keeps page 32768 and grid
                    // column 7 gets no header.
                    case 2:
                        this.lbUeber1.Text = "Stichprobenkopf - Stichprobe MiD Standardlängen";
                        this.tbGes_Stueckzahl.Page = 1;
                        this.tbMittendurchmesser.Page = 1;
                        this.tbStaerkeklasse.Page = 32768;
                        this.tbFarbe.Page = 32768;
                        this.tbPolternummer.Page = 32768;
                        this.tbAbstand.Page = 32768;
                        this.tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_l;
                        Keyboards.keyb_stich_so.keys[1].Text1 = "L ";
                        Keyboards.keyb_stich_so.keys[2].Text1 = "";
                        Keyboards.keyb_stich_so.keys[3].Text1 = "";
                        this.tbAnteil_Guete_5.Page = 1;
                        this.tbBestelllaenge.Page = 1;
                        Konfig();

                        this.myGrid3.Columns[0].HeaderText = "BC";
                        this.myGrid3.Columns[1].HeaderText = "B";
                        this.myGrid3.Columns[2].HeaderText = "C";
                        this.myGrid3.Columns[3].HeaderText = "D";
                        this.myGrid3.Columns[4].HeaderText = "OA";
                        this.myGrid3.Columns[5].HeaderText = "Best.Lä";
                        this.myGrid3.Columns[6].HeaderText = "";
                        this.myGrid3.Columns[7].HeaderText = "";
                        break;
                    // Case 3 is the only case that puts tbAbstand on page 1, and the header text
                    // of grid column 7 is set to match.
                    case 3:
                        this.lbUeber1.Text = "Stichprobenkopf - Stichprobe Stirnflächenverfahren";
                        this.tbGes_Stueckzahl.Page = 1;
                        this.tbMittendurchmesser.Page = 1;
                        this.tbStaerkeklasse.Page = 32768;
                        this.tbFarbe.Page = 32768;
                        this.tbAbstand.Page = 1;
                        this.tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_l;
                        Keyboards.keyb_stich_so.keys[1].Text1 = "L ";
                        Keyboards.keyb_stich_so.keys[2].Text1 = "";
                        Keyboards.keyb_stich_so.keys[3].Text1 = "";
                        this.tbAnteil_Guete_5.Page = 1;
                        this.tbBestelllaenge.Page = 1;
                        this.tbPolternummer.Page = 32768;
                        Konfig();

                        this.myGrid3.Columns[0].HeaderText = "BC";
                        this.myGrid3.Columns[1].HeaderText = "B";
                        this.myGrid3.Columns[2].HeaderText = "C";
                        this.myGrid3.Columns[3].HeaderText = "D";
                        this.myGrid3.Columns[4].HeaderText = "OA";
                        this.myGrid3.Columns[5].HeaderText = "Best.Lä";
                        this.myGrid3.Columns[6].HeaderText = "";
                        this.myGrid3.Columns[7].HeaderText = "Abstand";
                        break;
                    // Case 4 narrows the row. Sti_Nummer spans 0 to 35 and tbPolterNr spans 35 to
                    // 110. Sorte through Wie pack into 500 to 800; for example, tbWie runs from
                    // 748 to 800, the same right edge as the default row. The species fields stay
                    // at the default positions set above.
                    case 4:
                        this.tbSti_Nummer.Bounds = new Rectangle((int)(0f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(35f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                        this.tbPolterNr.Bounds = new Rectangle((int)(35f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(75f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                        this.tbSorte.Bounds = new Rectangle((int)(500f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(65f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                        this.tbVerwendungssorte.Bounds = new Rectangle((int)(565f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(65f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                        this.tbLosnummer_Holz.Bounds = new Rectangle((int)(630f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(65f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                        this.tbWer.Bounds = new Rectangle((int)(695f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(53f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                        this.tbWie.Bounds = new Rectangle((int)(748f * Globals.theApp.fFactorX), (int)(126f * Globals.theApp.fFactorY), (int)(52f * Globals.theApp.fFactorX), (int)(31f * Globals.theApp.fFactorY));
                        this.tbHolzart.Page = 32768;
                        this.tbHolzart1.Page = 1;
                        this.tbHolzart2.Page = 1;
                        this.tbHolzart3.Page = 1;
                        this.tbAnteil_Holzart1.Page = 1;
                        this.tbAnteil_Holzart2.Page = 1;
                        this.tbAnteil_Holzart3.Page = 1;
                        this.lbUeber1.Text = "Kopfsatz - Sektions-Raummaßverfahren";
                        this.lbSti_Name.Text = "Bemerkung:";
                        this.tbGes_Stueckzahl.Page = 32768;
                        this.tbMittendurchmesser.Page = 32768;
                        this.tbStaerkeklasse.Page = 32768;
                        this.tbAbstand.Page = 32768;
                        this.tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_l;
                        Keyboards.keyb_stich_so.keys[1].Text1 = "S ";
                        Keyboards.keyb_stich_so.keys[2].Text1 = "IS";
                        Keyboards.keyb_stich_so.keys[3].Text1 = "";
                        this.tbAnteil_Guete_5.Page = 1;
                        this.tbBestelllaenge.Page = 1;
                        this.tbPolternummer.Page = 32768;
                        this.tbFarbe.Page = 1;
                        Konfig();

                        this.myGrid3.Columns[0].HeaderText = "N";
                        this.myGrid3.Columns[1].HeaderText = "F";
                        this.myGrid3.Columns[2].HeaderText = "K";
                        this.myGrid3.Columns[3].HeaderText = "NFK";
                        this.myGrid3.Columns[4].HeaderText = "O";
                        this.myGrid3.Columns[5].HeaderText = "Best.Lä";
                        this.myGrid3.Columns[6].HeaderText = "Farbe";
                        this.myGrid3.Columns[7].HeaderText = "";
                        // Only case 4 swaps which of the two grids is visible.
                        this.myGrid1.Visible = false;
                        this.myGrid2.Visible = true;
                        break;
                    // Any other Hilf value keeps the common setup and skips Konfig and the grid
                    // header changes.
                    default:
                        break;
                }
                // The main dataset is filtered by file and by Sti_Type equal to Hilf, so each
                // procedure sees only records of its own type. dsHolz and dsBrennholz are filtered
                // by file alone.
                base.Dataset.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + base.Hilf.ToString());
                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString());
                Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File.ToString());
                // When bVolumenermittlung is set, this replaces the filter above with ID_FILE = -1
                // and keeps the Sti_Type condition.
                if (Globals.bVolumenermittlung)
                    base.Dataset.Reset("ID_FILE = -1 AND Sti_Type = " + base.Hilf.ToString());
                // Ende comes last because it reads a record and shows the page, so it needs the
                // filters, checks and preset values already in place.
                SetPlausis(true);
                InitVorbel();
                Ende();
            }
        }
        /// <summary>
        /// Ende leaves the cursor just past the last record for the current filter. If that record
        /// exists, its values have already been taken by SetPrevString and Read before the cursor
        /// moves on.
        /// </summary>
        private void Ende()
        {
            this.Focus();
            base.Dataset.MoveLast();
            // The previous-record reference is cleared first, so an empty result leaves no
            // reference from an earlier load.
            ClearPrev();
            // If MoveLast leaves Eof set, as with no matching records, nothing is read and the
            // cursor stays where it is.
            if (!base.Dataset.Eof)
            {
                SetPrevString();
                Read();
                base.Dataset.MoveNext();
            }

            // The form always reopens on page 1 before the page is drawn, focused and its fields
            // set.
            base.Page = 1;

            ShowPage();
            this.tbPolterNr.Focus();
            SetFields();
        }

        /// <summary>
        /// Each call first sets all five quality fields back to editable and white, so locks from
        /// an earlier record never carry over. The rules that follow apply only for Hilf 1 and 4;
        /// Hilf 2 and 3 leave every field editable.
        /// </summary>
        private void SetGueteO()
        {
            tbAnteil_Guete_5.Enabled = true;
            tbAnteil_Guete_N.Enabled = true;
            tbAnteil_Guete_F.Enabled = true;
            tbAnteil_Guete_O.Enabled = true;
            tbAnteil_Guete_K.Enabled = true;
            tbAnteil_Guete_5.BackColor = Color.White;
            tbAnteil_Guete_N.BackColor = Color.White;
            tbAnteil_Guete_F.BackColor = Color.White;
            tbAnteil_Guete_O.BackColor = Color.White;
            tbAnteil_Guete_K.BackColor = Color.White;

            if (base.Hilf == 1)
            {
                // The match uses the formatted value, padded to four characters, so the trailing
                // spaces are part of the compared code. In this group Guete_5 is set to 100 and
                // stays editable, while the other four shares are set to 0 and locked grey. The
                // (long?) cast turns 100.0 into 100.
                if ((base.Field("Verwendungssorte").GetFormatedValue() == "SL  ") || (base.Field("Verwendungssorte").GetFormatedValue() == "GL  ") ||
                     (base.Field("Verwendungssorte").GetFormatedValue() == "NL  ") || (base.Field("Verwendungssorte").GetFormatedValue() == "BH  ") ||
                     (base.Field("Verwendungssorte").GetFormatedValue() == "BA  "))
                {
                    tbAnteil_Guete_5.SetValue((long?)100.0);
                    tbAnteil_Guete_N.SetValue((long?)0.0);
                    tbAnteil_Guete_F.SetValue((long?)0.0);
                    tbAnteil_Guete_K.SetValue((long?)0.0);
                    tbAnteil_Guete_O.SetValue((long?)0.0);
                    tbAnteil_Guete_N.Enabled = false;
                    tbAnteil_Guete_F.Enabled = false;
                    tbAnteil_Guete_K.Enabled = false;
                    tbAnteil_Guete_O.Enabled = false;
                    tbAnteil_Guete_N.BackColor = Color.LightGray;
                    tbAnteil_Guete_F.BackColor = Color.LightGray;
                    tbAnteil_Guete_O.BackColor = Color.LightGray;
                    tbAnteil_Guete_K.BackColor = Color.LightGray;
                }
                // This is a separate test and not an else. Because the codes exclude each other,
                // at most one of the two rules applies. A PH record locks only Guete_5, at 0, and
                // leaves the other shares editable.
                if (base.Field("Verwendungssorte").GetFormatedValue() == "PH  ")
                {
                    tbAnteil_Guete_5.SetValue((long?)0.0);
                    tbAnteil_Guete_5.Enabled = false;
                    tbAnteil_Guete_5.BackColor = Color.LightGray;
                }
            }
            // In Hilf 4, BH and BA take the same rule as the Hilf 1 group. Every other value, even
            // an empty one, locks Guete_5 at 0. For example, "SL  " keeps Guete_5 at 100 and
            // editable in Hilf 1, but fixes it at 0 in Hilf 4.
            if (base.Hilf == 4)
            {
                if ((base.Field("Verwendungssorte").GetFormatedValue() == "BH  ") || (base.Field("Verwendungssorte").GetFormatedValue() == "BA  "))
                {
                    tbAnteil_Guete_5.SetValue((long?)100.0);
                    tbAnteil_Guete_N.SetValue((long?)0.0);
                    tbAnteil_Guete_F.SetValue((long?)0.0);
                    tbAnteil_Guete_K.SetValue((long?)0.0);
                    tbAnteil_Guete_O.SetValue((long?)0.0);
                    tbAnteil_Guete_N.Enabled = false;
                    tbAnteil_Guete_F.Enabled = false;
                    tbAnteil_Guete_K.Enabled = false;
                    tbAnteil_Guete_O.Enabled = false;
                    tbAnteil_Guete_N.BackColor = Color.LightGray;
                    tbAnteil_Guete_F.BackColor = Color.LightGray;
                    tbAnteil_Guete_O.BackColor = Color.LightGray;
                    tbAnteil_Guete_K.BackColor = Color.LightGray;

                }
                else
                {
                    tbAnteil_Guete_5.SetValue((long?)0.0);
                    tbAnteil_Guete_5.Enabled = false;
                    tbAnteil_Guete_5.BackColor = Color.LightGray;
                }
            }
        }
    }
}
