/*
 * Edits one header record of Globals.theApp.dsKopf on a touch screen, split into page 1 and page
 * 2, plus page 32 for the area share with a digit keyboard. The constructor styles the controls,
 * places them and binds each text box to a dsKopf field. Enter and MoveNext move from page 1 to
 * page 2, and MovePrev moves back. Enter on page 2 saves the header, stores its identity in
 * Globals.ID_File and then maintains rows of other datasets keyed by that ID_FILE. Close saves
 * through Abspeichern and goes to the form chosen by Hilf.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    public partial class FormKopf : FormDb
    {
        bool bPlausi1;

        /// <summary>
        /// The form's dataset is the application-wide dsKopf, so the cursor position set elsewhere
        /// decides which header is edited.
        /// </summary>
        public FormKopf(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();

            // Both close-button flags come from application settings, so every FormKopf instance
            // shows the same buttons.
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;

            // Dataset must be assigned before the SetProperties calls below, because each of them
            // resolves its field through Dataset.Field.
            base.Dataset = Globals.theApp.dsKopf;
            // The alphabetic keyboard is the form default; single fields override it through the
            // keyboard argument of SetProperties.
            Keyboard = Keyboards.keyb_alpha;

            // Fonts and bounds set here replace the designer values, so layout changes belong in
            // this constructor.
            lbUeber.Font = Globals.FontLabel;
            lbUeber.BackColor = Color.DarkGray;
            lbProzent1.Font = Globals.FontLabel;
            lbProzent2.Font = Globals.FontLabel;
            lbHab_Name.Font = Globals.FontLabel;
            lbForstamt.Font = Globals.FontLabel;
            lbForstrevier.Font = Globals.FontLabel;
            lbBetrieb.Font = Globals.FontLabel;
            lbHHJahr.Font = Globals.FontLabel;
            lbHABArt.Font = Globals.FontLabel;
            lbPPS.Font = Globals.FontLabel;
            lbAufnahmeart.Font = Globals.FontLabel;
            lbAufnahmenummer.Font = Globals.FontLabel;
            lbPlannummer.Font = Globals.FontLabel;
            lbEinschlagsursache.Font = Globals.FontLabel;
            lbProduktionstag.Font = Globals.FontLabel;
            lbProduktionsmonat.Font = Globals.FontLabel;
            lbProduktionsjahr.Font = Globals.FontLabel;
            lbErsteller.Font = Globals.FontLabel;
            lbErstelldatum_Tag.Font = Globals.FontLabel;
            lbErstelldatum_Monat.Font = Globals.FontLabel;
            lbErstelldatum_Jahr.Font = Globals.FontLabel;
            lbKommentar1_HABKopf.Font = Globals.FontLabel;

            tbHab_Name.Font = Globals.FontEdit;
            tbForstamt.Font = Globals.FontEdit;
            tbForstrevier.Font = Globals.FontEdit;
            tbBetrieb.Font = Globals.FontEdit;
            tbHHJahr.Font = Globals.FontEdit;
            tbHABArt.Font = Globals.FontEdit;
            tbPPS.Font = Globals.FontEdit;
            tbAufnahmeart.Font = Globals.FontEdit;
            tbAufnahmenummer.Font = Globals.FontEdit;
            tbPlannummer.Font = Globals.FontEdit;
            tbEinschlagsursache.Font = Globals.FontEdit;
            tbProduktionstag.Font = Globals.FontEdit;
            tbProduktionsmonat.Font = Globals.FontEdit;
            tbProduktionsjahr.Font = Globals.FontEdit;
            tbErsteller.Font = Globals.FontEdit;
            tbErstelldatum_Tag.Font = Globals.FontEdit;
            tbErstelldatum_Monat.Font = Globals.FontEdit;
            tbErstelldatum_Jahr.Font = Globals.FontEdit;
            tbKommentar1_HABKopf.Font = Globals.FontEdit;
            tbKommentar2_HABKopf.Font = Globals.FontEdit;
            tbProzent.Font = Globals.FontEdit;

            // The title label spans the full 800-pixel width; page 2 reuses it to show the HAB
            // name.
            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbHab_Name.Bounds = new Rectangle(0, 10, 150, 30);
            tbHab_Name.Bounds = new Rectangle(150, 5, 550, 35);



            // Page 1 uses a left column of labels 80 wide at x 0 with boxes at x 80, in rows 39
            // pixels apart (y 79, 118, 157, 196), and a right column starting at x 290.
            lbForstamt.Bounds = new Rectangle(0, 79, 80, 30);
            tbForstamt.Bounds = new Rectangle(80, 74, 100, 35);

            lbForstrevier.Bounds = new Rectangle(0, 118, 80, 30);
            tbForstrevier.Bounds = new Rectangle(80, 113, 100, 35);

            lbBetrieb.Bounds = new Rectangle(0, 157, 80, 30);
            tbBetrieb.Bounds = new Rectangle(80, 152, 100, 35);

            // Replaces the designer caption "HHJahr:" with the shorter "GJ:" so it fits the
            // 80-pixel label.
            lbHHJahr.Text = "GJ:";
            lbHHJahr.Bounds = new Rectangle(0, 196, 80, 30);
            tbHHJahr.Bounds = new Rectangle(80, 191, 100, 35);

            lbHABArt.Bounds = new Rectangle(290, 79, 120, 30);
            tbHABArt.Bounds = new Rectangle(410, 74, 100, 35);

            lbAufnahmeart.Text = "Aufnahmeart:";
            lbAufnahmeart.Bounds = new Rectangle(290, 118, 150, 30);
            tbAufnahmeart.Bounds = new Rectangle(440, 113, 50, 35);
            // The number box ends at x 600, the same right edge as tbEinschlagsursache below it.
            lbAufnahmenummer.Bounds = new Rectangle(500, 118, 50, 30);
            tbAufnahmenummer.Bounds = new Rectangle(550, 113, 50, 35);

            // Plannummer gets the same label rectangle as Aufnahmeart above, so the two groups
            // only stay apart if the paging never shows both at once.
            lbPlannummer.Bounds = new Rectangle(290, 118, 120, 30);
            tbPlannummer.Bounds = new Rectangle(410, 113, 100, 35);

            lbEinschlagsursache.Bounds = new Rectangle(290, 157, 250, 30);
            tbEinschlagsursache.Bounds = new Rectangle(550, 152, 50, 35);

            lbPPS.Bounds = new Rectangle(290, 196, 120, 30);
            tbPPS.Bounds = new Rectangle(410, 191, 200, 35);


            // Page 2 controls reuse the y positions of page 1 (for example Produktionstag and
            // Forstamt both at y 79), so they rely on paging in the same way.
            lbProduktionstag.Bounds = new Rectangle(0, 79, 160, 30);
            tbProduktionstag.Bounds = new Rectangle(160, 74, 50, 35);

            // The separator labels are 15 pixels wide, so day, month and year read as one date,
            // for example 05 . 11 / 2023.
            lbProduktionsmonat.Bounds = new Rectangle(210, 79, 15, 30);
            tbProduktionsmonat.Bounds = new Rectangle(225, 74, 50, 35);

            lbProduktionsjahr.Bounds = new Rectangle(275, 79, 15, 30);
            tbProduktionsjahr.Bounds = new Rectangle(290, 74, 90, 35);

            lbErsteller.Bounds = new Rectangle(0, 118, 160, 30);
            tbErsteller.Bounds = new Rectangle(160, 113, 640, 35);

            lbErstelldatum_Tag.Bounds = new Rectangle(0, 157, 160, 30);
            tbErstelldatum_Tag.Bounds = new Rectangle(160, 152, 50, 35);

            lbErstelldatum_Monat.Bounds = new Rectangle(210, 157, 15, 30);
            tbErstelldatum_Monat.Bounds = new Rectangle(225, 152, 50, 35);

            lbErstelldatum_Jahr.Bounds = new Rectangle(275, 157, 15, 30);
            tbErstelldatum_Jahr.Bounds = new Rectangle(290, 152, 90, 35);

            lbKommentar1_HABKopf.Bounds = new Rectangle(0, 196, 160, 30);
            tbKommentar1_HABKopf.Bounds = new Rectangle(160, 191, 640, 35);

            tbKommentar2_HABKopf.Bounds = new Rectangle(160, 230, 640, 35);

            // Flächenanteil (page 32) left of the digit keyboard.
            lbProzent1.Bounds = new Rectangle(10, 305, 230, 35);
            // The box is 5 pixels higher than its labels (y 300 against 305), matching the 5-pixel
            // offset used for all the other label and box pairs.
            tbProzent.Bounds = new Rectangle(245, 300, 80, 35);
            lbProzent2.Bounds = new Rectangle(330, 305, 30, 35);



            // AutoNext is turned off for the name field only, before SetProperties binds it.
            tbHab_Name.AutoNext = false;
            // Fields shown together on page 1 share the second argument 2097153, while the page 2
            // fields use 2 or 8. Only tbHABArt, tbEinschlagsursache, tbAufnahmeart and tbProzent
            // get their own keyboard; the rest use the form default.
            tbHab_Name.SetProperties(Dataset.Field("Hab_Name"), 2097153, null, lbHab_Name, null, 0);
            tbForstamt.SetProperties(Dataset.Field("Forstamt"), 2097153, null, lbForstamt, null, 1);
            tbForstrevier.SetProperties(Dataset.Field("Forstrevier"), 2097153, null, lbForstrevier, null, 2);
            tbBetrieb.SetProperties(Dataset.Field("Betrieb"), 2097153, null, lbBetrieb, null, 3);
            tbHHJahr.SetProperties(Dataset.Field("HHJahr"), 2097153, null, lbHHJahr, null, 4);
            tbHABArt.SetProperties(Dataset.Field("HABArt"), 2097153, Keyboards.keyb_habart, lbHABArt, null, 5);
            tbPlannummer.SetProperties(Dataset.Field("Plannummer"), 2097153, null, lbPlannummer, null, 6);
            tbEinschlagsursache.SetProperties(Dataset.Field("Einschlagsursache"), 2097153, Keyboards.keyb_einschlagsursache, lbEinschlagsursache, null, 7);
            tbPPS.SetProperties(Dataset.Field("PPS"), 2097153, null, lbPPS, null, 8);
            tbAufnahmeart.SetProperties(Dataset.Field("Aufnahmeart"), 8, Keyboards.keyb_aufnahmeart, lbAufnahmeart, null, 9);
            tbAufnahmenummer.SetProperties(Dataset.Field("Aufnahmenummer"), 8, null, lbAufnahmenummer, null, 10);
            tbProduktionstag.SetProperties(Dataset.Field("Produktionstag"), 2, null, lbProduktionstag, null, 11); 
            tbProduktionsmonat.SetProperties(Dataset.Field("Produktionsmonat"), 2, null, lbProduktionsmonat, null, 12);
            tbProduktionsjahr.SetProperties(Dataset.Field("Produktionsjahr"), 2, null, lbProduktionsjahr, null, 13);
            tbErsteller.SetProperties(Dataset.Field("Ersteller"), 2, null, lbErsteller, null, 14);
            tbErstelldatum_Tag.SetProperties(Dataset.Field("Erstelldatum_Tag"), 2, null, lbErstelldatum_Tag, null, 15);
            tbErstelldatum_Monat.SetProperties(Dataset.Field("Erstelldatum_Monat"), 2, null, lbErstelldatum_Monat, null, 16);
            tbErstelldatum_Jahr.SetProperties(Dataset.Field("Erstelldatum_Jahr"), 2, null, lbErstelldatum_Jahr, null, 17);
            tbKommentar1_HABKopf.SetProperties(Dataset.Field("Kommentar1_HABKopf"), 2, null, lbKommentar1_HABKopf, null, 18);
            // The second comment line has no label of its own and sits under the label of the
            // first comment line.
            tbKommentar2_HABKopf.SetProperties(Dataset.Field("Kommentar2_HABKopf"), 2, null, null, null, 19);
            // The share is stored in the dsKopf field Einschlagswert00 and uses the digit
            // keyboard. It is the only binding that passes another text box, tbEinschlagsursache,
            // as its fifth argument.
            tbProzent.SetProperties(Dataset.Field("Einschlagswert00"), 32, Keyboards.keyb_ziffern, null, tbEinschlagsursache, 6);
        }

        /// <summary>
        /// Saving comes first, and if Abspeichern returns false the form stays open with nothing
        /// else done.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;

            // While the digit keyboard is active, Close only returns focus to Einschlagsursache
            // and does not leave the form.
            if (ActKeyboard == Keyboards.keyb_ziffern)
            {
                tbEinschlagsursache.Focus();
            }
            else
            {
                // Hilf chooses the return target: -1 goes to the main form, -2 to file selection,
                // and any other value to formSelDsg.
                if (Hilf == -1)
                    theApp.SwitchToForm(Globals.theApp.formMain);
                else if (Hilf == -2)
                    theApp.SwitchToForm(Globals.theApp.formSelFile);
                else
                    theApp.SwitchToForm(Globals.theApp.formSelDsg);
            }
        }

        /// <summary>
        /// Enter works in three ways. On page 32 it only moves focus, on page 1 it moves to page 2,
        /// and on any other page it saves.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            // Focus is moved to the form before bChanged is read, so the active text box loses
            // focus first.
            this.Focus();
            if (bChanged)
            {
                // Any change to the header resets Fallpruefung and Due_Status to 0 before any
                // save.
                Field("Fallpruefung").lVal = 0;
                Field("Due_Status").lVal = 0;

                // When dsKopf is at Eof there is no current header to read HABArt from, so the
                // cleanup is skipped.
                if (!Dataset.Eof)
                {
                    // For any HABArt other than "X", every dsHolz row with Sorte 'NH' in the
                    // current file is deleted. The dsHolz Index is saved and restored around
                    // ClearTable so its position does not change.
                    if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() != "X")
                    {
                        int ax = Globals.theApp.dsHolz.Index;
                        Globals.theApp.dsHolz.ClearTable("Sorte = 'NH' AND ID_FILE = " + Globals.ID_File);
                        Globals.theApp.dsHolz.Index = ax;
                    }
                }
            }

            // Page 32 (share entry) only returns focus to Einschlagsursache, and page 1 advances to page 2. Any
            // other page saves the header.
            if (Page == 32)
            {
                tbEinschlagsursache.Focus();
            }
            else if (Page == 1)
            {
                // This block matches MoveNext and must stay in step with it. The title shows the
                // trimmed name, so "FORST A   " becomes "HAB-Name: FORST A".
                lbUeber.Visible = true;
                lbUeber.Text = "HAB-Name: " + Field("Hab_Name").GetFormatedValue().TrimEnd(' ');
                Page = 2;
                ShowPage();
                tbProduktionstag.Focus();
            }
            else
            {
                // A failed SaveDs leaves the form on its current page, so neither the follow-up
                // work nor the switch to formSelDsg happens.
                if (SaveDs())
                {
                    // The saved header's identity becomes the file key that all later ID_FILE
                    // filters here and in other forms use.
                    Globals.ID_File = Globals.theApp.dsKopf.Identity;

                    // For HABArt "X", the file is given a lot with Losnummer 996 named "NH-Holz"
                    // and Ermittlungsart_PM 50. The Eof check after the filtered Reset means it is
                    // only created once, so repeated saves add no duplicates.
                    if (Field("HABArt").GetFormatedValue() == "X")
                    {
                        Globals.theApp.dsLos.Reset("Losnummer = 996 AND ID_FILE = " + Globals.ID_File);
                        if (Globals.theApp.dsLos.Eof)
                        {
                            Globals.theApp.dsLos.ClearFields();
                            Globals.theApp.dsLos.Field("ID_FILE").lVal = Globals.ID_File;
                            Globals.theApp.dsLos.Field("Losnummer").lVal = 996;
                            Globals.theApp.dsLos.Field("Losname").strVal = "NH-Holz";
                            Globals.theApp.dsLos.Field("Ermittlungsart_PM").lVal = 50;
                            Globals.theApp.dsLos.SaveDs();
                        }
                    }

                    // When the form was opened from file selection (Hilf -2), the first header
                    // whose name begins with "MODELL-HAB" serves as a template. Its rows in five
                    // datasets are written again under the new ID_File.
                    if (Hilf == -2)
                    {
                        // The dsKopf position is saved before the scan and restored after it, so
                        // dsKopf points at the header just saved again.
                        int axdsKopf = Globals.theApp.dsKopf.Index;
                        Globals.theApp.dsKopf.MoveFirst();
                        while (!Globals.theApp.dsKopf.Eof)
                        {
                            if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) == "MODELL-HAB")
                            {
                                // lx holds the template's identity and is compared with each row's
                                // ID_FILE. If it is null, no row matches and nothing is written.
                                long? lx = Globals.theApp.dsKopf.Identity;
                                Cursor.Current = Cursors.WaitCursor;
                                // Reset(null) removes any filter, so every row of dsLos is
                                // scanned, not just those of the current file.
                                Globals.theApp.dsLos.Reset(null);
                                while (!Globals.theApp.dsLos.Eof)
                                {
                                    if (Globals.theApp.dsLos.Load("ID_FILE").lVal == lx)
                                    {
                                        // For each matching row, the row is read and its ID_FILE
                                        // is set to the new file. The cursor is moved past the
                                        // last row before SaveDsNoUpdate, and the saved Index then
                                        // puts the scan back on the row it was reading.
                                        int axdsLos = Globals.theApp.dsLos.Index;
                                        Globals.theApp.dsLos.Read();
                                        Globals.theApp.dsLos.Field("ID_FILE").lVal = Globals.ID_File;
                                        Globals.theApp.dsLos.MoveLast();
                                        Globals.theApp.dsLos.MoveNext();
                                        Globals.theApp.dsLos.SaveDsNoUpdate();
                                        Globals.theApp.dsLos.Index = axdsLos;
                                    }
                                    Globals.theApp.dsLos.MoveNext();
                                }
                                // Update runs once after the whole scan, because each row was
                                // saved with SaveDsNoUpdate.
                                Globals.theApp.dsLos.Update();

                                // The same read, rekey, save and restore pattern is repeated for
                                // dsWaldort, dsVorbel, dsBrennVorbel and dsStiVorbel, each
                                // finished by one Update.
                                Globals.theApp.dsWaldort.Reset(null);
                                while (!Globals.theApp.dsWaldort.Eof)
                                {
                                    if (Globals.theApp.dsWaldort.Load("ID_FILE").lVal == lx)
                                    {
                                        int axdsWaldort = Globals.theApp.dsWaldort.Index;
                                        Globals.theApp.dsWaldort.Read();
                                        Globals.theApp.dsWaldort.Field("ID_FILE").lVal = Globals.ID_File;
                                        Globals.theApp.dsWaldort.MoveLast();
                                        Globals.theApp.dsWaldort.MoveNext();
                                        Globals.theApp.dsWaldort.SaveDsNoUpdate();
                                        Globals.theApp.dsWaldort.Index = axdsWaldort;
                                    }
                                    Globals.theApp.dsWaldort.MoveNext();
                                }
                                Globals.theApp.dsWaldort.Update();

                                Globals.theApp.dsVorbel.Reset(null);
                                while (!Globals.theApp.dsVorbel.Eof)
                                {
                                    if (Globals.theApp.dsVorbel.Load("ID_FILE").lVal == lx)
                                    {
                                        int axdsVorbel = Globals.theApp.dsVorbel.Index;
                                        Globals.theApp.dsVorbel.Read();
                                        Globals.theApp.dsVorbel.Field("ID_FILE").lVal = Globals.ID_File;
                                        Globals.theApp.dsVorbel.MoveLast();
                                        Globals.theApp.dsVorbel.MoveNext();
                                        Globals.theApp.dsVorbel.SaveDsNoUpdate();
                                        Globals.theApp.dsVorbel.Index = axdsVorbel;
                                    }
                                    Globals.theApp.dsVorbel.MoveNext();
                                }
                                Globals.theApp.dsVorbel.Update();

                                Globals.theApp.dsBrennVorbel.Reset(null);
                                while (!Globals.theApp.dsBrennVorbel.Eof)
                                {
                                    if (Globals.theApp.dsBrennVorbel.Load("ID_FILE").lVal == lx)
                                    {
                                        int axdsBrennVorbel = Globals.theApp.dsBrennVorbel.Index;
                                        Globals.theApp.dsBrennVorbel.Read();
                                        Globals.theApp.dsBrennVorbel.Field("ID_FILE").lVal = Globals.ID_File;
                                        Globals.theApp.dsBrennVorbel.MoveLast();
                                        Globals.theApp.dsBrennVorbel.MoveNext();
                                        Globals.theApp.dsBrennVorbel.SaveDsNoUpdate();
                                        Globals.theApp.dsBrennVorbel.Index = axdsBrennVorbel;
                                    }
                                    Globals.theApp.dsBrennVorbel.MoveNext();
                                }
                                Globals.theApp.dsBrennVorbel.Update();

                                Globals.theApp.dsStiVorbel.Reset(null);
                                while (!Globals.theApp.dsStiVorbel.Eof)
                                {
                                    if (Globals.theApp.dsStiVorbel.Load("ID_FILE").lVal == lx)
                                    {
                                        int axdsStiVorbel = Globals.theApp.dsStiVorbel.Index;
                                        Globals.theApp.dsStiVorbel.Read();
                                        Globals.theApp.dsStiVorbel.Field("ID_FILE").lVal = Globals.ID_File;
                                        Globals.theApp.dsStiVorbel.MoveLast();
                                        Globals.theApp.dsStiVorbel.MoveNext();
                                        Globals.theApp.dsStiVorbel.SaveDsNoUpdate();
                                        Globals.theApp.dsStiVorbel.Index = axdsStiVorbel;
                                    }
                                    Globals.theApp.dsStiVorbel.MoveNext();
                                }
                                Globals.theApp.dsStiVorbel.Update();

                                Cursor.Current = Cursors.Default;

                                // Only the first header found with the "MODELL-HAB" prefix is
                                // used; break ends the dsKopf scan.
                                break;
                            }
                            Globals.theApp.dsKopf.MoveNext();
                        }
                        Globals.theApp.dsKopf.Index = axdsKopf;

                    }

                    // After any successful save, including the template copy, control moves to
                    // formSelDsg whatever the value of Hilf.
                    theApp.SwitchToForm(Globals.theApp.formSelDsg);
                }
            }
        }

        /// <summary>
        /// Paging forward only acts on page 1; on any other page the call does nothing.
        /// </summary>
        public override void MoveNext()
        {
            if (Page == 1)
            {
                lbUeber.Visible = true;
                lbUeber.Text = "HAB-Name: " + Field("Hab_Name").GetFormatedValue().TrimEnd(' ');
                Page = 2;
                ShowPage();
                tbProduktionstag.Focus();
            }
        }

        /// <summary>
        /// Paging back only acts on page 2. It hides the title again, since page 1 shows the name
        /// in its own text box.
        /// </summary>
        public override void MovePrev()
        {
            if (Page == 2)
            {
                lbUeber.Visible = false;
                Page = 1;
                ShowPage();
                tbHab_Name.Focus();
            }
        }
    }
}
