/*
 * Handles record navigation on the wood entry form for the current file, and keeps the records
 * before the current one visible in two preview grids. InitDialog picks a path by which form was
 * active before. On a first opening it filters the dataset by the header's HABArt, sets up the
 * keyboard keys and calls Ende. Ende moves past the last record so that SetFields can prepare a
 * new entry derived from it. MoveNext and MovePrev save through Globals.theApp.Abspeichern before
 * moving, then use SetPrevString to refill the grids and Read to load the fields. ShowPage1
 * chooses the visible page and the focused field from the Sorte type.
 */
using System.Drawing;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using Sense;
using static BraroNix.Globals;

namespace BraroNix
{
    public partial class FormHolz : FormDb
    {
        #region InitDialog, Ende, Read, MoveNext, MovePrev, ClearPrev, SetPrevString, SetFields, FillEdit

        /// <summary>
        /// Runs each time the form is shown. The branch taken depends on which form was active
        /// before (Globals.theApp.oldForm), so returning from a sub-dialog keeps the current record instead
        /// of reinitialising.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            bWaldortWahl = false;
            if (Globals.theApp.oldForm == Globals.theApp.formPolterKopf || Globals.theApp.oldForm == Globals.theApp.formPolterSatz)
            {
                // Returning from pole capture while it is still running keeps the current entry
                // untouched. Only a finished capture can reach the cancel or reinitialise paths
                // below.
                if (!bPolterEnde)
                {
                    this.CentralField.Focus();
                    return;
                }
                // A cancelled pole capture steps back to the previous record and deletes it.
                // bChanged is set so the removal counts as a change.
                if (bPolterAbbruch)
                {
                    MovePrev();
                    Dataset.DeleteDs();
                    bChanged = true;
                    this.CentralField.Focus();
                    return;
                }
            }
            if (Globals.theApp.bFullScreen) Left = 0;
            if (Globals.theApp.oldForm == Globals.theApp.formSuche)
            {
                // Coming back from the search form reads the record the search left the cursor on.
                // At Eof nothing is read, so the blank new entry stays in place.
                if (!Dataset.Eof) Read();
                SetKeybTexts();
            }
            else
            {
                //Big Font
                lbMembem.Font = new Font(FontFamily.GenericSansSerif, (int)(12 * Globals.theApp.fFactorFont), FontStyle.Bold);
                lbSumbem.Font = new Font(FontFamily.GenericSansSerif, (int)(12 * Globals.theApp.fFactorFont), FontStyle.Bold);
                Keyboard = Keyboards.keyb_holz;
                this.CentralField.Focus();
                // Every related dataset is filtered to the current file's ID_FILE before any of
                // the branches below use it.
                Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File);
                Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File);
                Globals.theApp.dsStiKopf.Reset("ID_FILE = " + Globals.ID_File);
                Globals.theApp.dsPolterKopf.Reset(null);
                // Linear scan for the pole header whose Interne_ID matches the current header.
                // Only on a match are its pole records loaded, keyed by that header's Identity.
                // With no match, dsPolterSatz keeps its earlier filter.
                while (!Globals.theApp.dsPolterKopf.Eof)
                {
                    if (Globals.theApp.dsPolterKopf.Load("Interne_ID").GetFormatedValue() == Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue())
                    {
                        Globals.theApp.dsPolterSatz.Reset("ID_FILE = " + Globals.theApp.dsPolterKopf.Identity.ToString());
                        break;
                    }
                    Globals.theApp.dsPolterKopf.MoveNext();
                }
                if (Globals.theApp.oldForm == Globals.theApp.formSelLos)
                {
                    SetKeybTexts();
                    // When Hilf is 2, the lot number chosen in the lot dialog is recalculated at
                    // once and focus goes back to the central field. Otherwise the cursor is
                    // placed in the lot number box.
                    if (Hilf == 2)
                    {
                        Calc("Losnummer_Holz");
                        this.CentralField.Focus();
                    }
                    else tbLosnummer_Holz.Focus();
                }
                else if (Globals.theApp.oldForm == Globals.theApp.formLos)
                {
                    SetKeybTexts();
                    if (Hilf == 2)
                    {
                        Calc("Losnummer_Holz");
                        this.CentralField.Focus();
                    }
                    else tbLosnummer_Holz.Focus();
                }
                else if (Globals.theApp.oldForm == Globals.theApp.formSelWaldort)
                {
                    // The selected forest location is shown again, because the dialog may have
                    // changed WO_Index.
                    SetWaldort();
                    SetKeybTexts();
                    this.CentralField.Focus();
                }
                else if (Globals.theApp.oldForm == Globals.theApp.formWaldort)
                {
                    SetKeybTexts();
                    this.CentralField.Focus();
                }
                else if (Globals.theApp.oldForm == Globals.theApp.formSetHa)
                {
                    SetKeybTexts();
                    this.CentralField.Focus();
                }
                else
                {
                    // Default path, the first opening of the form: full configuration, dataset
                    // filter and keyboard layout, then Ende.
                    Konfig();
                    lbUeber.Text = "HAB-Name: " + Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(' ');
                    // For header type "X", only NH records of this file are listed. Sorte and lot
                    // number are locked grey, because SetFields fills them with NH and 996 itself.
                    // The keys for new entry, pole capture, KlSt, lot selection and preset
                    // transfer are blanked.
                    if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() == "X")
                    {
                        Dataset.Reset("Sorte = 'NH' AND ID_FILE = " + Globals.ID_File);
                        tbSorte.Enabled = false;
                        tbLosnummer_Holz.Enabled = false;
                        tbSorte.BackColor = Color.LightGray;
                        tbLosnummer_Holz.BackColor = Color.LightGray;
                        Keyboards.keyb_holz.keys[1].Control = "";
                        Keyboards.keyb_holz.keys[7].Text1 = "";
                        Keyboards.keyb_holz.keys[7].Control = "";
                        Keyboards.keyb_holz.keys[7].Icon = null;
                        Keyboards.keyb_holz.keys[7].Icon_Pressed = null;
                        Keyboards.keyb_holz.keys[8].Text1 = "";
                        Keyboards.keyb_holz.keys[8].Control = "";
                        Keyboards.keyb_holz.keys[9].Text1 = "";
                        Keyboards.keyb_holz.keys[9].Control = "";
                        Keyboards.keyb_holzetc.keys[7].Text1 = "";
                        Keyboards.keyb_holzetc.keys[7].Control = "";
                    }
                    else
                    {
                        // Any other header type lists every sort except NH. The editable fields
                        // and the blanked keys are restored, so switching header types in one
                        // session gives a consistent layout.
                        Dataset.Reset("Sorte <> 'NH' AND ID_FILE = " + Globals.ID_File);
                        tbSorte.Enabled = true;
                        tbLosnummer_Holz.Enabled = true;
                        tbSorte.BackColor = Color.White;
                        tbLosnummer_Holz.BackColor = Color.White;
                        Keyboards.keyb_holz.keys[1].Control = "btNeu";
                        Keyboards.keyb_holz.keys[7].Text1 = "\n\nPoltererfassung";
                        Keyboards.keyb_holz.keys[7].Control = "btPolter";
                      Keyboards.keyb_holz.keys[7].Icon = Properties.Resources.Wood;
                      Keyboards.keyb_holz.keys[7].Icon_Pressed = Properties.Resources.Wood;
                        Keyboards.keyb_holz.keys[8].Text1 = "KlSt";
                        Keyboards.keyb_holz.keys[8].Control = "btKlst";
                        Keyboards.keyb_holz.keys[9].Text1 = "Auswahl Lose";
                        Keyboards.keyb_holz.keys[9].Control = "btLose";
                        Keyboards.keyb_holzetc.keys[7].Text1 = "Übernahme Vorbelegung";
                        Keyboards.keyb_holzetc.keys[7].Control = "btUebernahme";
                    }
                    if (Globals.bVolumenermittlung)
                    {
                        // Volume mode overrides the filter above with ID_FILE = -1. That matches
                        // the records SetFields creates in this mode.
                        Dataset.Reset("ID_FILE = -1");
                    }
                    InitVorbel();
                    SetPlausis(true);
                    // Ende must come last, after the filter and the presets are in place, because
                    // it positions the cursor and builds the new entry.
                    Ende();
                }
            }
        }

        /// <summary>
        /// Moves the cursor past the last record and leaves the form ready for a new entry. The
        /// last record is shown in grid row 1 and the one before it in row 0. Its values are read
        /// into the fields, then MoveNext sets Eof, so SetFields derives the new entry from them.
        /// With an empty dataset the grids stay cleared and SetFields starts from blank fields.
        /// </summary>
        public void Ende()
        {
            this.Focus();
            Dataset.MoveLast();
            ClearPrev();
            if (!Dataset.Eof)
            {
                SetPrevString();
                Dataset.Read();
                Dataset.MoveNext();
            }
            SetFields();
            FillEdit();
            ShowPage1();
        }

        /// <summary>
        /// Prepares the entry at the Eof position. It relies on the fields still holding the record
        /// read last, as Ende and MoveNext leave them.
        /// </summary>
        private void SetFields()
        {
            // First record of the file: clears everything, assigns the file id (-1 in volume mode)
            // and starts numbering at 1. It presets the unit "fm oR " and bark code "auRa", plus
            // NH and lot 996 for header type "X". In summary mode, sumbem gets the "*Sum*" marker
            // that ShowPage1 checks.
            if (Dataset.RecordCount == 0)
            {
                ClearFields();
                if (Globals.bVolumenermittlung)
                    Field("ID_FILE").lVal = -1;
                else
                    Field("ID_FILE").lVal = Globals.ID_File;
                tbHolznummer.SetValue((long?)1);
                if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() == "X")
                {
                    Field("Sorte").strVal = "NH";
                    Field("Losnummer_Holz").lVal = 996;
                }
                Field("P_einheit_kurz").strVal = "fm oR ";
                tbRindenkennzeichen.SetValue("auRa");
                if (bSummarisch) Field("sumbem").strVal = "*Sum*";
                else Field("sumbem").strVal = null;

            }
            else
            {
                // The wood number continues from the previous record, so a last record numbered 41
                // gives 42.
                tbHolznummer.SetValue( Field("Holznummer").lVal +1);
                // After a "K" record the next entry gets category "f" and the grade steps down
                // one: A becomes B, B becomes C, C becomes D. Any other grade is cleared.
                // Calc("Guete") then runs the grade's dependent calculation.
                if (Field("Klammer_Kategorie").GetFormatedValue() == "K")
                {
                    tbKlammer_Kategorie.SetValue("f");
                    if (Field("Guete").GetNoSpacesValue() == "A")
                        tbGuete.SetValue("B");
                    else if (Field("Guete").GetNoSpacesValue() == "B")
                        tbGuete.SetValue("C");
                    else if (Field("Guete").GetNoSpacesValue() == "C")
                        tbGuete.SetValue("D");
                    else tbGuete.SetValue((string)null);
                    Calc("Guete");
                }
                else tbKlammer_Kategorie.SetValue((string)null);
                // When Klammer_Kategorie reads "f" at this point, the number is set one below the
                // previous record's, not one above.
                if (Field("Klammer_Kategorie").GetFormatedValue() == "f")
                    tbHolznummer.SetValue( Field("Holznummer").lVal -1);
                // The length is cleared except when the system Modus is 1, in which case it is
                // carried over from the previous record.
                if (Globals.theApp.dsSystem.Field("Modus").lVal !=1)
                    tbLaenge.SetValue((long?)null);
                // Per-piece measurements, remarks and bark deduction are always cleared. Fields
                // not named here, such as species and sort, keep the previous record's values as
                // presets.
                tbDurchmesser_oR.SetValue((long?)null);
                tbProduktionsmenge.SetValue((long?)null);
                tbStueckzahl.SetValue((long?)null);
                tbBemerkung_holz.SetValue((string)null);
                Field("membem").strVal = null;
                tbRindenabzug.SetValue((long?)null);
            }
            lbP_einheit_kurz.Text = Field("P_einheit_kurz").GetFormatedValue();
            lbMembem.Text = Field("membem").GetFormatedValue();
            lbSumbem.Text = Field("sumbem").GetFormatedValue();
            SetWaldort();
            SetKeybTexts();
            EnableRk();
            CentralField.Focus();
            // Recalculates from the new wood number and the cleared diameter, so dependent values
            // match the new entry.
            Calc("Holznummer");
            Calc("Durchmesser_oR");
        }

        /// <summary>
        /// Reads the record at the cursor through the base class, then refreshes the labels, forest
        /// location, bark deduction state, page and key texts from the loaded fields.
        /// </summary>
        public override void Read()
        {
            base.Read();
            lbP_einheit_kurz.Text = Field("P_einheit_kurz").GetFormatedValue();
            lbMembem.Text = Field("membem").GetFormatedValue();
            lbSumbem.Text = Field("sumbem").GetFormatedValue();
            SetWaldort();
            EnableRk();
            ShowPage1();
            SetKeybTexts();
        }

        /// <summary>
        /// Finds the location whose Waldortnummer equals the record's WO_Index and shows
        /// district-section-subsection-stand. The break leaves dsWaldort off Eof, so the check
        /// below only fires when no location matched, including when the file has none.
        /// </summary>
        public void SetWaldort()
        {
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File);
            while (!Globals.theApp.dsWaldort.Eof)
            {
                if (Field("WO_Index").lVal == Globals.theApp.dsWaldort.Load("Waldortnummer").lVal)
                {
                    tbWaldort.SetValue(
                        Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue() + "-" +
                        Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue() + "-" +
                        Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue() + "-" +
                        Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue());
                    break;
                }
                Globals.theApp.dsWaldort.MoveNext();
            }
            if (Globals.theApp.dsWaldort.Eof)
            {
                tbWaldort.SetValue("kein Waldort");
            }
            // Key 7 is redrawn so it reflects the updated location.
            Keyboards.keyb_holz.Refresh(7, this);
        }

        /// <summary>
        /// Steps forward after a successful save. A failed Abspeichern aborts the move. Nothing
        /// happens at Eof, because the new entry is already the last position.
        /// </summary>
        public override void MoveNext()
        {
            if (!Dataset.Eof)
            {
                this.Focus();
                if (!Globals.theApp.Abspeichern(this))
                    return;
                // The record being left is read and written to the preview grids before the cursor
                // moves on. It then appears as the previous record.
                Read();
                SetPrevString();
                Dataset.MoveNext();
                // Stepping off the last stored record reaches the new-entry position, which
                // SetFields prepares from the fields just read.
                if (Dataset.Eof)
                {
                    SetFields();
                }
                else
                {
                    Read();
                }
            }
        }

        /// <summary>
        /// Steps back after a successful save. The grids are cleared first, so they stay empty when
        /// the target record is the first one.
        /// </summary>
        public override void MovePrev()
        {
            if (!Dataset.Bof)
            {
                this.Focus();
                if (!Globals.theApp.Abspeichern(this))
                    return;
                ClearPrev();
                Dataset.MovePrev();
                // Stepping back once more lets SetPrevString show the records before the target.
                // MoveNext then restores the cursor to the target before Read loads it.
                if (!Dataset.Bof)
                {
                    Dataset.MovePrev();
                    SetPrevString();
                    Dataset.MoveNext();
                }
                Read();
            }
        }

        /// <summary>
        /// Empties the preview grids. Row sizes of 12 and 11 cells match the arrays built by
        /// MakePrevString1 and MakePrevString2.
        /// </summary>
        public void ClearPrev()
        {
            myGrid1.Rows[0].StringData = new string[12];
            myGrid1.Rows[1].StringData = new string[12];
            myGrid1.Refresh();
            myGrid2.Rows[0].StringData = new string[11];
            myGrid2.Refresh();
        }

        /// <summary>
        /// Builds grid 1's cells from the record at the cursor, with every value trimmed of spaces.
        /// Cell 10 depends on the sort type.
        /// </summary>
        private string[] MakePrevString1()
        {
            string[] sZelle = new string[12];
            sZelle[0] = Dataset.Load("Polter_Nr").GetNoSpacesValue();
            sZelle[1] = Dataset.Load("Holznummer").GetNoSpacesValue();
            sZelle[2] = Dataset.Load("Klammer_Kategorie").GetNoSpacesValue();
            sZelle[3] = Dataset.Load("Holzart").GetNoSpacesValue();
            sZelle[4] = Dataset.Load("Sorte").GetNoSpacesValue();
            sZelle[5] = Dataset.Load("Verwendungssorte").GetNoSpacesValue();
            sZelle[6] = Dataset.Load("Staerkeklasse").GetNoSpacesValue();
            sZelle[7] = Dataset.Load("Guete").GetNoSpacesValue();
            sZelle[8] = Dataset.Load("Rindenkennzeichen").GetNoSpacesValue();
            sZelle[9] = Dataset.Load("Rindenabzug").GetNoSpacesValue();
            // Sort types 1, 2, 16 and 32 show the length, 8, 64 and 256 the roll length, and 4 the
            // piece count. Any other type, including 128, leaves the cell empty.
            switch (Globals.theApp.GetSorteType(Dataset.Load("Sorte").GetFormatedValue()))
            {
                case 1:
                case 2:
                case 16:
                case 32:
                    sZelle[10] = Dataset.Load("Laenge").GetNoSpacesValue();
                    break;
                case 8:
                case 64:
                case 256:
                    sZelle[10] = Dataset.Load("Rollenlaenge").GetNoSpacesValue();
                    break;
                case 4:
                    sZelle[10] = Dataset.Load("Stueckzahl").GetNoSpacesValue();
                    break;
                default:
                    sZelle[10] = "";
                    break;
            }
            sZelle[11] = Dataset.Load("Durchmesser_oR").GetNoSpacesValue();
            return sZelle;
        }

        /// <summary>
        /// Builds grid 2's cells from the record at the cursor. Both damage codes share one cell
        /// separated by "/", and the last cell joins the first two characters of membem and sumbem.
        /// </summary>
        private string[] MakePrevString2()
        {
            string[] sZelle = new string[11];
            sZelle[0] = Dataset.Load("Farbe").GetNoSpacesValue();
            sZelle[1] = Dataset.Load("Losnummer_Holz").GetNoSpacesValue();
            sZelle[2] = Dataset.Load("Wer").GetNoSpacesValue();
            sZelle[3] = Dataset.Load("Wie").GetNoSpacesValue();
            sZelle[4] = Dataset.Load("BHD_Gruppe").GetNoSpacesValue();
            sZelle[5] = Dataset.Load("MBT_Befahrbarkeit").GetNoSpacesValue();
            sZelle[6] = Dataset.Load("Laengenaushaltung").GetNoSpacesValue();
            sZelle[7] = Dataset.Load("Holzschaden_Code1").GetNoSpacesValue() + "/" + Dataset.Load("Holzschaden_Code2").GetNoSpacesValue();
            sZelle[8] = Dataset.Load("Produktionsmenge").GetNoSpacesValue();
            sZelle[9] = Dataset.Load("P_einheit_kurz").GetNoSpacesValue();
            sZelle[10] = Dataset.Load("membem").GetFormatedValue().Substring(0, 2) + " " + Dataset.Load("sumbem").GetFormatedValue().Substring(0, 2);
            return sZelle;
        }

        /// <summary>
        /// Puts the record at the cursor in grid 1 row 1 and grid 2, and the record before it in
        /// grid 1 row 0. The cursor is moved back and forward again, so it ends where it started.
        /// At Bof, row 0 is emptied.
        /// </summary>
        public void SetPrevString()
        {
            myGrid1.Rows[1].StringData = MakePrevString1();
            myGrid2.Rows[0].StringData = MakePrevString2();
            if (Dataset.Bof)
                myGrid1.Rows[0].StringData = new string[12];
            else
            {
                Dataset.MovePrev();
                myGrid1.Rows[0].StringData = MakePrevString1();
                Dataset.MoveNext();
            }
            myGrid1.Refresh();
            myGrid2.Refresh();
        }

        /// <summary>
        /// Selects the input page and the focused field from the Sorte type. The type value is used
        /// directly as the page number.
        /// </summary>
        private void ShowPage1()
        {
            // These defaults stand for any type not listed below. Summary records focus the
            // production amount, all others the diameter.
            this.Page = 1;
            if (Field("sumbem").strVal == "*Sum*")
                this.CentralField = tbProduktionsmenge;
            else this.CentralField = tbDurchmesser_oR;
            switch (Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()))
            {
                case 1:
                    Page = 1;
                    tbProduktionsmenge.Enabled = true;
                    tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_l;
                    if (Field("sumbem").strVal == "*Sum*")
                        this.CentralField = tbProduktionsmenge;
                    else this.CentralField = tbDurchmesser_oR;
                    break;
                // Type 2 disables the production amount and always focuses the diameter, even for
                // summary records.
                case 2:
                    Page = 2;
                    tbProduktionsmenge.Enabled = false;
                    this.CentralField = tbDurchmesser_oR;
                    break;
                case 4:
                    Page = 4;
                    tbProduktionsmenge.Enabled = true;
                    this.CentralField = tbStueckzahl;
                    break;
                // Roll types 8 and 64 focus the roll length. 128 and 256 go straight to the
                // production amount, and 4 to the piece count.
                case 8:
                    Page = 8;
                    tbProduktionsmenge.Enabled = true;
                    tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_l;
                    this.CentralField = tbRollenlaenge;
                    break;
                case 16:
                    Page = 16;
                    tbProduktionsmenge.Enabled = true;
                    if (Field("sumbem").strVal == "*Sum*")
                        this.CentralField = tbProduktionsmenge;
                    else this.CentralField = tbDurchmesser_oR;
                    break;
                case 32:
                    Page = 32;
                    tbProduktionsmenge.Enabled = true;
                    tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_il;
                    if (Field("sumbem").strVal == "*Sum*")
                        this.CentralField = tbProduktionsmenge;
                    else this.CentralField = tbDurchmesser_oR;
                    break;
                case 64:
                    Page = 64;
                    tbProduktionsmenge.Enabled = true;
                    tbLaengenaushaltung.Keyboard = Keyboards.keyb_lah_l;
                    this.CentralField = tbRollenlaenge;
                    break;
                case 128:
                    Page = 128;
                    tbProduktionsmenge.Enabled = true;
                    this.CentralField = tbProduktionsmenge;
                    break;
                case 256:
                    Page = 256;
                    tbProduktionsmenge.Enabled = true;
                    this.CentralField = tbProduktionsmenge;
                    break;
            }
            // The page and central field must be set before ShowPage and the focus calls, which
            // use them.
            ShowPage();
            Focus();
            this.CentralField.Focus();
        }

        /// <summary>
        /// Bark deduction can be entered only when the bark code is "maRa". Any other code,
        /// including an empty one, locks the field.
        /// </summary>
        private void EnableRk()
        {
            if (Field("Rindenkennzeichen").GetNoSpacesValue() == "maRa")
            {
                tbRindenabzug.Enabled = true;
            }
            else
            {
                tbRindenabzug.Enabled = false;
            }
        }
        #endregion
    }
}
