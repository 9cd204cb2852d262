/*
 * Lets the user pick one dsKopf record in a grid and runs every action on that record from here:
 * creating, deleting, copying it to the MODELL-HAB record, running the Fallpruefung checks,
 * toggling its Due_Status mark, and writing all marked records into fixed-width .dat files that
 * are read back, verified and then mailed through Outlook interop or uploaded by FTP. The form has
 * two modes, held in Hilf: 1 when opened normally and 2 when reached from formSelPolter, where
 * several buttons lead to the polter forms instead. All data goes through the shared record sets
 * on Globals.theApp, which each keep one current-record cursor, so most methods save, move and
 * restore Index around their scans. SetFile must run before any action on the selected record,
 * because it moves dsKopf to the grid's active row and, in mode 1, stores that record's Identity
 * in Globals.ID_File, from which every child-table filter here is built.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Sense;
using Resco.Controls.SmartGrid;


namespace BraroNix
{
    /// <summary>
    /// Derives from FormKeyb and overrides its close, enter and init hooks; its InitDialog override
    /// rebuilds the grid and decides the mode each time it runs.
    /// </summary>
    public class FormSelFile : FormKeyb
    {
        /// <summary>
        /// Outlook application object, created anew on each send in mail mode; only btSend_Click
        /// uses it.
        /// </summary>
        private Microsoft.Office.Interop.Outlook.Application oApp;

        /// <summary>
        /// Holds one row per dsKopf record in dsKopf order, so a grid row index can be used
        /// directly as dsKopf.Index.
        /// </summary>
        private MyGrid myGrid1;
        private Column column1;
        private Column column2;
        private Column column3;
        private Column column4;
        /// <summary>
        /// Title label; the constructor frames its designer text with extra asterisks and gives it
        /// a fixed full-width position.
        /// </summary>
        private MyLabel lbUeber;
        /// <summary>
        /// Owns timerMail, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ButtonKeyb btNeu;
        private ButtonKeyb btLoeschen;
        private ButtonKeyb btModell;
        private ButtonKeyb btFallpruefung;
        private ButtonKeyb btDueMark;
        private ButtonKeyb btSend;
        /// <summary>
        /// Calls CheckMail every 300000 ms, i.e. five minutes, and only runs in mode 1; the mode-1
        /// handlers that switch to another form turn it off first.
        /// </summary>
        private Timer timerMail;

        /// <summary>
        /// Close-button visibility comes from application-wide settings, and the designer layout is
        /// replaced by fixed bounds 800 pixels wide; the mail timer stays off until InitDialog
        /// starts it.
        /// </summary>
        public FormSelFile(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            this.ShowCloseButton = Globals.theApp.bShowClose;
            this.ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            // Example: the designer text "* Auswahl der angelegten HAB *" becomes "*** Auswahl der
            // angelegten HAB ***".
            lbUeber.Text = "**" + lbUeber.Text + "**";

            lbUeber.Bounds = new Rectangle(0, 0, 800, 40);
            myGrid1.Bounds = new Rectangle(0, 50, 800, 380);

            // Default key layout only; InitDialog sets the layout for the actual mode.
            ActKeyboard = Keyboards.keyb_selfile;
            timerMail.Enabled = false;
        }
        /// <summary>
        /// In mode 2 returns to formSelPolter and leaves the timer as it is; in mode 1 stops the
        /// mail timer before going back to formMain, so CheckMail is not polled while another form
        /// is active.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            if (Hilf == 2)
            {
                Globals.theApp.SwitchToForm(Globals.theApp.formSelPolter);
            }
            else
            {
                timerMail.Enabled = false;
                Globals.theApp.SwitchToForm(Globals.theApp.formMain);
            }
        }
        /// <summary>
        /// Does nothing unless SetFile finds a selected row. In mode 2 it hands the selected record
        /// to formPolterKopf with Hilf -2; in mode 1 it stops the timer and opens formSelDsg with
        /// Globals.ID_File already pointing at the chosen record.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                if (Hilf == 2)
                {
                    Globals.theApp.formPolterKopf.Hilf = -2;
                    Globals.theApp.SwitchToForm(Globals.theApp.formPolterKopf);
                }
                else
                {
                    timerMail.Enabled = false;
                    Globals.theApp.SwitchToForm(Globals.theApp.formSelDsg);
                }
            }
        }
        /// <summary>
        /// Rebuilds the whole grid from dsKopf each time it runs, so any method that changes dsKopf
        /// can call it to refresh the list; it also sets the mode, picks the key layout and, in
        /// mode 1, starts mail polling.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();

            // The title font scales with the application's font factor; a factor of 1.5 gives 20 ×
            // 1.5 = 30 points.
            lbUeber.Font = new Font(FontFamily.GenericSansSerif, 20 * Globals.theApp.fFactorFont, FontStyle.Bold);

            // The mode depends only on the previous form: coming from formSelPolter gives 2, any
            // other predecessor gives 1.
            if (Globals.theApp.oldForm == Globals.theApp.formSelPolter) Hilf = 2; else Hilf = 1;

            Globals.theApp.ConfigGrid(myGrid1);

            myGrid1.Rows.Clear();
            // Mode 1 loads every record; mode 2 leaves out records whose Hab_Name starts with
            // MODELL-HAB, so the model record never shows in the polter selection. Grid rows are
            // added in the order the filtered records are visited, which keeps grid index and
            // dsKopf.Index aligned.
            if (Hilf == 1) Globals.theApp.dsKopf.Reset(null); else Globals.theApp.dsKopf.Reset("SUBSTRING(Hab_Name, 1, 10) <> 'MODELL-HAB'");
            Globals.theApp.dsKopf.MoveFirst();
            while (!Globals.theApp.dsKopf.Eof)
            {
                Row row;
                string strFallpruefung;
                string strDueStatus;

                // A Fallpruefung value of 1 shows "OK" and a Due_Status of 1 shows "m"; any other
                // value, null included, shows blanks.
                if (Globals.theApp.dsKopf.Load("Fallpruefung").lVal == 1) strFallpruefung = "OK"; else strFallpruefung = "  ";
                if (Globals.theApp.dsKopf.Load("Due_Status").lVal == 1) strDueStatus = "m"; else strDueStatus = " "; 

                // The four cells are name, check flag, mark flag and Anzahl_Due, in the order of
                // the four designer columns.
                row  = new Row(new string[] { Globals.theApp.dsKopf.Load("Hab_Name").GetNoSpacesValue(), strFallpruefung, strDueStatus, Globals.theApp.dsKopf.Load("Anzahl_Due").GetNoSpacesValue() });
                row.Height = myGrid1.RowHeight;

                myGrid1.Rows.Add(row);

                // Selects the row of the record chosen last in mode 1, so the selection survives
                // each rebuild of the grid.
                if (Globals.ID_File == Globals.theApp.dsKopf.Identity) myGrid1.ActiveRowIndex = myGrid1.Rows.Count - 1;

                Globals.theApp.dsKopf.MoveNext();
            }

            // When no record has been chosen yet and the grid has rows, the first row becomes
            // active; an empty grid leaves the selection as it is.
            if (Globals.ID_File == null) if (myGrid1.Rows.Count > 0) myGrid1.ActiveRowIndex = 0;
            myGrid1.Focus();

            // Clears any filter left on dsHolz by earlier screens or by Fallpruefung.
            Globals.theApp.dsHolz.Reset(null);

            if (Hilf == 2)
            {
                SetKeyboard(Keyboards.keyb_selfilepolter);
            }
            else
            {
                SetKeyboard(Keyboards.keyb_selfile);

                // Polls once right away, then every 300000 ms (five minutes) through
                // timerMail_Tick.
                CheckMail();

                timerMail.Interval = 300000;
                timerMail.Enabled = true;
            }
        }
        /// <summary>
        /// Moves dsKopf onto the grid's active row and returns true, or returns false when the
        /// table is empty or no row is active. Only mode 1 updates Globals.ID_File, so in mode 2
        /// the global keeps the record chosen earlier while dsKopf points at the polter selection.
        /// Each button handler that acts on one record calls this first.
        /// </summary>
        private bool SetFile()
        {
            if ((Globals.theApp.dsKopf.RecordCount > 0 && myGrid1.ActiveRowIndex > -1))
            {
                // Valid only because InitDialog adds exactly one grid row per dsKopf record in the
                // same order; active row 3 selects the fourth record.
                Globals.theApp.dsKopf.Index = myGrid1.ActiveRowIndex;

                if (Hilf == 1) Globals.ID_File = Globals.theApp.dsKopf.Identity;

                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// In mode 2 behaves like Enter. In mode 1 opens formKopf to create a new record and tells
        /// it through Hilf whether to prefill from the MODELL-HAB record: -1 without prefill, -2
        /// when such a record exists and the user answers Yes.
        /// </summary>
        private void btNeu_Click(object sender, EventArgs e)
        {
            if (Hilf == 2)
            {
                btEnter_Click(sender, e);
            }
            else
            {
                Globals.theApp.formKopf.Hilf = -1; // -1=Neu anlegen ohne Modell-Hab einzublenden

                timerMail.Enabled = false;

                // The scan below moves the shared cursor, so the selected position is saved here
                // and restored after the scan.
                int iIndex = Globals.theApp.dsKopf.Index;

                // Modell-Hab vorhanden?
                Globals.theApp.dsKopf.MoveFirst();
                while (!Globals.theApp.dsKopf.Eof)
                {
                    // Stops at the first record whose formatted Hab_Name starts with MODELL-HAB,
                    // so the question is asked at most once; Substring(0, 10) needs a formatted
                    // name at least ten characters long.
                    if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) == "MODELL-HAB")
                    {
                        // Ja 
                        if (Globals.theApp.ShowMessageYesNo("Vorbelegungen aus Modell-HAB übernehmen?") == DialogResult.Yes) Globals.theApp.formKopf.Hilf = -2; // -2=Neu anlegen und Modell-Hab einblenden
                        break;
                    }
                    Globals.theApp.dsKopf.MoveNext();
                }
                Globals.theApp.dsKopf.Index = iIndex;

                Globals.theApp.SwitchToForm(Globals.theApp.formKopf);
            }
        }
        /// <summary>
        /// Key handler for the file list: Left and Right are marked handled and replaced by the key
        /// codes 33 and 34 sent through Externals.SendKey, Return runs the Enter handler and Escape
        /// the close handler. Other keys pass through unhandled.
        /// </summary>
        private void lbFiles_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Key ist links
                case Keys.Left:
                    e.Handled = true;
                    Externals.SendKey((char)33);
                    break;
                // Key ist rechts
                case Keys.Right:
                    e.Handled = true;
                    Externals.SendKey((char)34);
                    break;
                // Key ist Enter
                case Keys.Return:
                    e.Handled = true;
                    btEnter_Click(sender, e);
                    return;
                // Key ist Escape 
                case Keys.Escape:
                    e.Handled = true;
                    btClose_Click(sender, e);
                    break;
            }
        }
        /// <summary>
        /// In mode 2 this button opens formPolterKopf with Hilf -1 instead of deleting. In mode 1
        /// it deletes the selected record and its child rows after confirmation, with a second
        /// warning when Anzahl_Due is 0, which the message text treats as never sent. The model
        /// record skips that second warning. Any answer but Yes leaves everything untouched.
        /// </summary>
        private void btLoeschen_Click(object sender, EventArgs e)
        {
            if (Hilf == 2)
            {
                Globals.theApp.formPolterKopf.Hilf = -1;
                Globals.theApp.SwitchToForm(Globals.theApp.formPolterKopf);
            }
            else
                if (SetFile())
                {
                    DialogResult result;

                    if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) == "MODELL-HAB")
                        result = Globals.theApp.ShowMessage3Buttons("Modell-HAB wirklich löschen?", "Ja", "Nein", "Abbruch", 1);
                    else
                        result = Globals.theApp.ShowMessage3Buttons("Wollen Sie das HAB " + Globals.theApp.dsKopf.Load("Hab_Name").GetNoSpacesValue() + " wirklich löschen?", "Ja", "Nein", "Abbruch", 1);

                    if (result == DialogResult.Yes)
                    {
                        if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) != "MODELL-HAB")
                            if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopf.Load("Anzahl_Due").lVal) == 0)
                                if (Globals.theApp.ShowMessage3Buttons("A C H T U N G !!! Datei wurde noch nicht gesendet!!! Datei trotzdem löschen?", "Ja", "Nein", "Abbruch", 1) != DialogResult.Yes)
                                    return;

                        Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        // Child rows are removed from ten tables by ID_FILE before the header
                        // itself, using Globals.ID_File, which SetFile has just set to the
                        // selected record in this mode.
                        Globals.theApp.dsLos.ClearTable("ID_FILE = " + Globals.ID_File.ToString());
                        Globals.theApp.dsWaldort.ClearTable("ID_FILE = " + Globals.ID_File.ToString());
                        Globals.theApp.dsVorbel.ClearTable("ID_FILE = " + Globals.ID_File.ToString());
                        Globals.theApp.dsHolz.ClearTable("ID_FILE = " + Globals.ID_File.ToString());
                        Globals.theApp.dsBrennVorbel.ClearTable("ID_FILE = " + Globals.ID_File.ToString());
                        Globals.theApp.dsBrennholz.ClearTable("ID_FILE = " + Globals.ID_File.ToString());
                        Globals.theApp.dsStiVorbel.ClearTable("ID_FILE = " + Globals.ID_File.ToString());
                        Globals.theApp.dsStiKopf.ClearTable("ID_FILE = " + Globals.ID_File.ToString());
                        Globals.theApp.dsStiEingabe.ClearTable("ID_FILE = " + Globals.ID_File.ToString());
                        Globals.theApp.dsStiErgebnis.ClearTable("ID_FILE = " + Globals.ID_File.ToString());

                        // The grid row is removed first, at the dsKopf.Index of the record about
                        // to be deleted, so grid rows and table rows stay aligned one for one.
                        myGrid1.Rows.RemoveAt(Globals.theApp.dsKopf.Index);
                        Globals.theApp.dsKopf.DeleteDs();

                        Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
        }
        /// <summary>
        /// Turns the selected record into the new MODELL-HAB template: any existing model record is
        /// deleted with its Los, Waldort and preset rows, the selected header is saved again as a
        /// new record named MODELL-HAB with counters and flags reset, and its Los rows and three
        /// kinds of preset rows are copied onto that new record. Choosing the model record itself
        /// only calls PlayHard. The grid is rebuilt at the end.
        /// </summary>
        private void btModell_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) == "MODELL-HAB")
                {
                    Globals.theApp.PlayHard();
                }
                else
                {
                    // Bezug auf altes Hab merken
                    long? ID_OldHab = Globals.theApp.dsKopf.Identity;

                    // Vorhandenes Modell-Hab löschen
                    Globals.theApp.dsKopf.MoveFirst();
                    // Deletes each record whose name starts with MODELL-HAB together with its rows
                    // in dsLos, dsWaldort and the three preset tables; holz data and sample tables
                    // are not touched here. The grid row is removed before DeleteDs so both stay
                    // aligned.
                    while (!Globals.theApp.dsKopf.Eof)
                    {
                        if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) == "MODELL-HAB")
                        {
                            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                            Globals.theApp.dsLos.ClearTable("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
                            Globals.theApp.dsWaldort.ClearTable("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
                            Globals.theApp.dsVorbel.ClearTable("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
                            Globals.theApp.dsBrennVorbel.ClearTable("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
                            Globals.theApp.dsStiVorbel.ClearTable("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());

                            myGrid1.Rows.RemoveAt(Globals.theApp.dsKopf.Index);
                            Globals.theApp.dsKopf.DeleteDs();

                            Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }
                        Globals.theApp.dsKopf.MoveNext();
                    }

                    // Neuen Datensatz suchen, zum Schreiben muss bereits gelesen worden sein daher vorher positionieren
                    Globals.theApp.dsKopf.MoveFirst();
                    // The selected record is found again by its Identity, because the deletions
                    // above can shift positions; Read below needs the cursor on it.
                    while (!Globals.theApp.dsKopf.Eof)
                    {
                        if (ID_OldHab == Globals.theApp.dsKopf.Identity)
                        {
                            break;
                        }
                        Globals.theApp.dsKopf.MoveNext();
                    }

                    // Neues Modell-Hab anlegen
                    Globals.theApp.dsKopf.Read();
                    // The field buffer now holds the selected record; the fields set here
                    // overwrite that copy, while every other header field is carried into the
                    // model unchanged.
                    Globals.theApp.dsKopf.Field("Hab_Name").strVal = "MODELL-HAB";
                    Globals.theApp.dsKopf.Field("Modell").lVal = 1;
                    Globals.theApp.dsKopf.Field("Anzahl_Due").lVal = 0;
                    Globals.theApp.dsKopf.Field("Due_Status").lVal = 0;
                    Globals.theApp.dsKopf.Field("Fallpruefung").lVal = 0;
                    Globals.theApp.dsKopf.Field("Produktionstag").lVal = 0;
                    Globals.theApp.dsKopf.Field("Produktionsmonat").lVal = 0;
                    Globals.theApp.dsKopf.Field("Produktionsjahr").lVal = 0;
                    Globals.theApp.dsKopf.Field("Kommentar1_HABKopf").strVal = null;
                    Globals.theApp.dsKopf.Field("Kommentar2_HABKopf").strVal = null;
                    Globals.theApp.dsKopf.Field("PPS").lVal = 0;
                    // A fresh Interne_ID, so the model does not share the value that Fallpruefung
                    // and btSend use to find the matching polter header.
                    Globals.theApp.dsKopf.Field("Interne_ID").strVal = Guid.NewGuid().ToString();
                    // Moving past the last record before SaveDs stores the buffer as a new record
                    // rather than over the selected one; the Identity read next belongs to that
                    // new record.
                    Globals.theApp.dsKopf.MoveLast();
                    Globals.theApp.dsKopf.MoveNext();

                    Globals.theApp.dsKopf.SaveDs();

                    // Bezug auf neues Modell-Hab merken
                    long? ID_NewHab = Globals.theApp.dsKopf.Identity;

                    // The copies below keep Globals.ID_File as the source and ID_NewHab as the
                    // target; both must be set before these loops start.
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    
                    // Los aktualisieren
                    Globals.theApp.dsLos.Reset(null);
                    // Copies each Los row of the selected record with the same read, move-past-end
                    // and save pattern, pointing ID_FILE at the model and clearing Los_Typ and
                    // Kunde_Name.
                    while (!Globals.theApp.dsLos.Eof)
                    {
                        if (Globals.theApp.dsLos.Load("ID_FILE").lVal == Globals.ID_File)
                        {
                            // Los numbers 800 through 899 are not copied: 799 and 900 are copied,
                            // 850 is not.
                            if ((Globals.theApp.dsLos.Load("Losnummer").lVal < 800) || (Globals.theApp.dsLos.Load("Losnummer").lVal > 899))
                            {
                                // The cursor is moved past the end for each save, so the scan
                                // position is kept here and restored before MoveNext continues
                                // with the next row.
                                int iIndex = Globals.theApp.dsLos.Index;

                                Globals.theApp.dsLos.Read();
                                Globals.theApp.dsLos.Field("ID_FILE").lVal = ID_NewHab;
                                Globals.theApp.dsLos.Field("Los_Typ").strVal = null;
                                Globals.theApp.dsLos.Field("Kunde_Name").strVal = null;
                                Globals.theApp.dsLos.MoveLast();
                                Globals.theApp.dsLos.MoveNext();
                                // Rows appended during the loop carry the new ID_FILE, so if the
                                // scan reaches them they fail the ID test and are not copied
                                // again. Each row is saved with SaveDsNoUpdate and Update is
                                // called once after the loop.
                                Globals.theApp.dsLos.SaveDsNoUpdate();

                                Globals.theApp.dsLos.Index = iIndex;
                            }
                        }
                        Globals.theApp.dsLos.MoveNext();
                    }
                    Globals.theApp.dsLos.Update();

                    // Vorbelegungen setzen
                    Globals.theApp.dsVorbel.Reset(null);
                    // Same copy pattern for preset rows; only ID_FILE changes.
                    while (!Globals.theApp.dsVorbel.Eof)
                    {
                        if (Globals.theApp.dsVorbel.Load("ID_FILE").lVal == Globals.ID_File)
                        {
                            int iIndex = Globals.theApp.dsVorbel.Index;

                            Globals.theApp.dsVorbel.Read();
                            Globals.theApp.dsVorbel.Field("ID_FILE").lVal = ID_NewHab;
                            Globals.theApp.dsVorbel.MoveLast();
                            Globals.theApp.dsVorbel.MoveNext();
                            Globals.theApp.dsVorbel.SaveDsNoUpdate();

                            Globals.theApp.dsVorbel.Index = iIndex;
                        }
                        Globals.theApp.dsVorbel.MoveNext();
                    }
                    Globals.theApp.dsVorbel.Update();

                    // Brennholzvorbelegungen setzen
                    Globals.theApp.dsBrennVorbel.Reset(null);
                    // Same copy pattern for the Brennholz preset rows.
                    while (!Globals.theApp.dsBrennVorbel.Eof)
                    {
                        if (Globals.theApp.dsBrennVorbel.Load("ID_FILE").lVal == Globals.ID_File)
                        {
                            int iIndex = Globals.theApp.dsBrennVorbel.Index;

                            Globals.theApp.dsBrennVorbel.Read();
                            Globals.theApp.dsBrennVorbel.Field("ID_FILE").lVal = ID_NewHab;
                            Globals.theApp.dsBrennVorbel.MoveLast();
                            Globals.theApp.dsBrennVorbel.MoveNext();
                            Globals.theApp.dsBrennVorbel.SaveDsNoUpdate();

                            Globals.theApp.dsBrennVorbel.Index = iIndex;
                        }
                        Globals.theApp.dsBrennVorbel.MoveNext();
                    }
                    Globals.theApp.dsBrennVorbel.Update();

                    // Stichprobenvorbelegungen setzen
                    Globals.theApp.dsStiVorbel.Reset(null);
                    // Same copy pattern for the sample preset rows, followed by one Update.
                    while (!Globals.theApp.dsStiVorbel.Eof)
                    {
                        if (Globals.theApp.dsStiVorbel.Load("ID_FILE").lVal == Globals.ID_File)
                        {
                            int iIndex = Globals.theApp.dsStiVorbel.Index;

                            Globals.theApp.dsStiVorbel.Read();
                            Globals.theApp.dsStiVorbel.Field("ID_FILE").lVal = ID_NewHab;
                            Globals.theApp.dsStiVorbel.MoveLast();
                            Globals.theApp.dsStiVorbel.MoveNext();
                            Globals.theApp.dsStiVorbel.SaveDsNoUpdate();

                            Globals.theApp.dsStiVorbel.Index = iIndex;
                        }
                        Globals.theApp.dsStiVorbel.MoveNext();
                    }
                    Globals.theApp.dsStiVorbel.Update();

                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    
                    // Rebuilds the grid so the deleted old model disappears and the new one is
                    // listed.
                    InitDialog();
                }
            }
        }
        /// <summary>
        /// Undoes a passed Fallpruefung on the current dsKopf record: both Fallpruefung and
        /// Due_Status go back to 0, and unless HABArt is "X" the dsHolz rows with Sorte 'NH' for
        /// Globals.ID_File are removed, which are the rows Fallpruefung creates through InsertNH.
        /// Does nothing when the flag is not 1.
        /// </summary>
        public void ClearFallpruefung()
        {
            if (Globals.theApp.dsKopf.Load("Fallpruefung").lVal == 1)
            {
                Globals.theApp.dsKopf.Read();
                Globals.theApp.dsKopf.Field("Fallpruefung").lVal = 0;
                Globals.theApp.dsKopf.Field("Due_Status").lVal = 0;
                Globals.theApp.dsKopf.SaveDs();

                if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() != "X")
                {
                    // ClearTable moves the dsHolz cursor, so the caller's position is restored
                    // afterwards.
                    int iIndex = Globals.theApp.dsHolz.Index;
                    Globals.theApp.dsHolz.ClearTable("Sorte = 'NH' AND ID_FILE = " + Globals.ID_File.ToString());
                    Globals.theApp.dsHolz.Index = iIndex;
                }
            }
        }
        /// <summary>
        /// Validates the current dsKopf record, which must be the selected one with Globals.ID_File
        /// equal to its Identity, and on success sets its Fallpruefung flag to 1. Each failing rule
        /// shows a message and returns false at once, so only the first problem found is reported.
        /// For HABArt "N" the NH summary rows are generated and written before the final polter
        /// count comparison runs.
        /// </summary>
        public bool Fallpruefung()
        {
            string strTyp;

            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Waits one second with the wait cursor shown before the checks start.
            System.Threading.Thread.Sleep(1000);

            Globals.theApp.dsStiKopf.Reset("ID_FILE = " + Globals.ID_File.ToString());
            // formStich.CheckAllStiNr runs after dsStiKopf is filtered to this record and before
            // the StiCalculated test below reads that table.
            Globals.theApp.formStich.CheckAllStiNr();

            // Stichproben wurden nicht alle mit 'OK' abgeschlossen?
            Globals.theApp.dsStiKopf.MoveFirst();
            // Every sample header must have StiCalculated = 1; the first that does not aborts the
            // check, with Sti_Type 1 to 4 shown as a one-letter suffix and any other type shown
            // without one.
            while (!Globals.theApp.dsStiKopf.Eof)
            {
                if (Globals.theApp.dsStiKopf.Load("StiCalculated").lVal != 1)
                {
                    switch (Globals.theApp.dsStiKopf.Load("Sti_Type").lVal)
                    {
                        case 1:
                            strTyp = " (P)";
                            break;
                        case 2:
                            strTyp = " (M)";
                            break;
                        case 3:
                            strTyp = " (F)";
                            break;
                        case 4:
                            strTyp = " (R)";
                            break;
                        default:
                            strTyp = "";
                            break;
                    }
                    // StichNr
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Fehler: Stichprobe Nr. " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal + strTyp + " nicht abgeschlossen!");
                    return false;
                }
                Globals.theApp.dsStiKopf.MoveNext();
            }

            // Min. 1 Holzeingabe vorhanden?
            Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString());
            // Fails only when all three sources are empty for this ID_FILE: dsHolz, dsBrennholz
            // and dsStiErgebnis.
            if (Globals.theApp.dsHolz.Eof)
            {
                Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File.ToString());
                if (Globals.theApp.dsBrennholz.Eof)
                {
                    Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString());
                    if (Globals.theApp.dsStiErgebnis.Eof)
                    {
                        Cursor.Current = System.Windows.Forms.Cursors.Default;
                        Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Fehler: keine Holzdaten vorhanden!");
                        return false;
                    }
                }
            }

            // Eiche
            if (
                (Globals.theApp.dsKopf.Load("Einschlagswert00").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert00").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert10").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert10").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert20").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert20").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert30").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert30").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert40").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert40").lVal != 0)
                )
            {
                // For each species group, a non-null, non-zero value in any of its five
                // Einschlagswert fields requires at least one row with holzart_code in the group's
                // range in any of the three data tables. The last digit of the field name picks
                // the group: 0 for codes up to 19, 1 for 20–49, 2 for 50–79, 3 for 80 and above.
                // Example: Einschlagswert21 = 3 with holz rows coded only 55 fails here with the
                // second group's message.
                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code <= 19");
                if (Globals.theApp.dsHolz.Eof)
                {
                    Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code <= 19");
                    if (Globals.theApp.dsStiErgebnis.Eof)
                    {
                        Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code <= 19");
                        if (Globals.theApp.dsBrennholz.Eof)
                        {
                            Cursor.Current = System.Windows.Forms.Cursors.Default;
                            Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Fehler: Einschlagsverursachender Schaden - Kein Datensatz der HA-Gruppe 'Eiche' gefunden!");
                            return false;
                        }
                    }
                }
            }

            // Buche
            if (
                (Globals.theApp.dsKopf.Load("Einschlagswert01").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert01").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert11").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert11").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert21").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert21").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert31").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert31").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert41").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert41").lVal != 0)
                )
            {
                // Group of fields ending in 1, range 20 to 49 inclusive.
                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code >= 20 AND holzart_code <= 49");
                if (Globals.theApp.dsHolz.Eof)
                {
                    Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code >= 20 AND holzart_code <= 49");
                    if (Globals.theApp.dsStiErgebnis.Eof)
                    {
                        Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code >= 20 AND holzart_code <= 49");
                        if (Globals.theApp.dsBrennholz.Eof)
                        {
                            Cursor.Current = System.Windows.Forms.Cursors.Default;
                            Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Fehler: Einschlagsverursachender Schaden - Kein Datensatz der HA-Gruppe 'Buche' gefunden!");
                            return false;
                        }
                    }
                }
            }

            // Fichte
            if (
                (Globals.theApp.dsKopf.Load("Einschlagswert02").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert02").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert12").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert12").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert22").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert22").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert32").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert32").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert42").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert42").lVal != 0)
                )
            {
                // Group of fields ending in 2, range 50 to 79 inclusive.
                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code >= 50 AND holzart_code <= 79");
                if (Globals.theApp.dsHolz.Eof)
                {
                    Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code >= 50 AND holzart_code <= 79");
                    if (Globals.theApp.dsStiErgebnis.Eof)
                    {
                        Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code >= 50 AND holzart_code <= 79");
                        if (Globals.theApp.dsBrennholz.Eof)
                        {
                            Cursor.Current = System.Windows.Forms.Cursors.Default;
                            Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Fehler: Einschlagsverursachender Schaden - Kein Datensatz der HA-Gruppe 'Fichte' gefunden!");
                            return false;
                        }
                    }
                }
            }

            // Kiefer
            if (
                (Globals.theApp.dsKopf.Load("Einschlagswert03").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert03").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert13").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert13").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert23").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert23").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert33").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert33").lVal != 0) ||
                (Globals.theApp.dsKopf.Load("Einschlagswert43").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert43").lVal != 0)
                )
            {
                // Group of fields ending in 3, every code from 80 upward.
                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code >= 80");
                if (Globals.theApp.dsHolz.Eof)
                {
                    Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code >= 80");
                    if (Globals.theApp.dsStiErgebnis.Eof)
                    {
                        Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND holzart_code >= 80");
                        if (Globals.theApp.dsBrennholz.Eof)
                        {
                            Cursor.Current = System.Windows.Forms.Cursors.Default;
                            Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Fehler: Einschlagsverursachender Schaden - Kein Datensatz der HA-Gruppe 'Kiefer' gefunden!");
                            return false;
                        }
                    }
                }
            }

            // Hanglagenindex(WO_Index) aber kein Waldort vorhanden
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
            // Only when the record has no Waldort rows: then any holz row or sample result with a
            // WO_Index other than 0 or null is an error. With Waldort rows present, WO_Index
            // values are not checked here.
            if (Globals.theApp.dsWaldort.Eof)
            {
                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND WO_Index <> 0 AND WO_Index IS NOT NULL");
                if (!Globals.theApp.dsHolz.Eof)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Fehler: Waldortindex ohne Waldort gefunden!");
                    return false;
                }

                Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND WO_Index <> 0 AND WO_Index IS NOT NULL");
                if (!Globals.theApp.dsStiErgebnis.Eof)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Fehler: Waldortindex ohne Waldort gefunden!");
                    return false;
                }
            }

            // NH-Holz
            if (Globals.theApp.dsKopf.Load("HABArt").GetNoSpacesValue() == "N")
            {
                // LosNH
                Globals.theApp.dsLos.Reset("Losnummer = 996 AND ID_FILE = " + Globals.ID_File.ToString());
                // Makes sure Los 996 exists for the record, creating it with the name "NH-Holz"
                // and Ermittlungsart_PM 50 when missing; every NH summary row created below uses
                // Losnummer_Holz 996.
                if (Globals.theApp.dsLos.Eof)
                {
                    // ClearFields starts from an empty buffer, so the new Los row takes no values
                    // from the row loaded last.
                    Globals.theApp.dsLos.ClearFields();
                    Globals.theApp.dsLos.Field("ID_FILE").lVal = Globals.ID_File;
                    Globals.theApp.dsLos.Field("Losnummer").lVal = Convert.ToInt64(996);
                    Globals.theApp.dsLos.Field("Losname").strVal = "NH-Holz";
                    Globals.theApp.dsLos.Field("Ermittlungsart_PM").lVal = Convert.ToInt64(50);
                    Globals.theApp.dsLos.SaveDs();
                }
                // iCount is taken before InsertNH appends anything, so this loop only feeds
                // original rows, and iIndexNH marks where the generated summary rows begin.
                // Example: 12 holz rows give iIndexNH 12, and summaries go to positions 12, 13 and
                // so on.
                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString());
                int iCount = Globals.theApp.dsHolz.RecordCount;
                int iIndexNH = iCount;
                for (int i = 0; i < iCount; i++)
                {
                    Globals.theApp.dsHolz.Index = i;
                    InsertNH(iIndexNH, Globals.theApp.dsHolz.Load("WO_Index").lVal, Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue(), Globals.theApp.dsHolz.Load("BHD_Gruppe").lVal, Globals.theApp.dsHolz.Load("MBT_Befahrbarkeit").GetFormatedValue(), Globals.ConvertToLong(Globals.theApp.dsHolz.Load("Festmeter_oR").lVal));
                }

                // Brennholz rows and sample results are summed into the same summary rows in
                // dsHolz, again searched from iIndexNH.
                Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File.ToString());
                iCount = Globals.theApp.dsBrennholz.RecordCount;
                for (int i = 0; i < iCount; i++)
                {
                    Globals.theApp.dsBrennholz.Index = i;
                    InsertNH(iIndexNH, Globals.theApp.dsBrennholz.Load("WO_Index").lVal, Globals.theApp.dsBrennholz.Load("Holzart").GetFormatedValue(), Globals.theApp.dsBrennholz.Load("BHD_Gruppe").lVal, Globals.theApp.dsBrennholz.Load("MBT_Befahrbarkeit").GetFormatedValue(), Globals.ConvertToLong(Globals.theApp.dsBrennholz.Load("Festmeter_oR").lVal));
                }

                Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString());
                iCount = Globals.theApp.dsStiErgebnis.RecordCount;
                for (int i = 0; i < iCount; i++)
                {
                    Globals.theApp.dsStiErgebnis.Index = i;
                    InsertNH(iIndexNH, Globals.theApp.dsStiErgebnis.Load("WO_Index").lVal, Globals.theApp.dsStiErgebnis.Load("Holzart").GetFormatedValue(), Globals.theApp.dsStiErgebnis.Load("BHD_Gruppe").lVal, Globals.theApp.dsStiErgebnis.Load("MBT_Befahrbarkeit").GetFormatedValue(), Globals.ConvertToLong(Globals.theApp.dsStiErgebnis.Load("Festmeter_oR").lVal));
                }

                // Second pass over the generated summary rows only.
                Globals.theApp.dsHolz.Index = iIndexNH;

                // Generated rows are numbered upward from 950000; three summaries get 950000,
                // 950001 and 950002.
                long lNummer = 950000;

                while (!Globals.theApp.dsHolz.Eof)
                {
                    Globals.theApp.dsHolz.Read();
                    Globals.theApp.dsHolz.Field("Holznummer").lVal = lNummer++;
                    // Festmeter_oR is the NH_Proz share of the summed Gesamtmenge, rounded half up
                    // by adding 0.5 before truncation: 123 at 6 percent is 7.38 + 0.5 = 7.88,
                    // stored as 7; at 17 percent 20.91 + 0.5 = 21.41, stored as 21. Gesamtmenge
                    // must have a value, since .Value is read.
                    Globals.theApp.dsHolz.Field("Festmeter_oR").lVal = (long)(((float)Globals.theApp.dsHolz.Field("Gesamtmenge").lVal.Value) * ((float?)Globals.theApp.dsHolz.Field("NH_Proz").lVal) / 100 + 0.5);
                    // Produktionsmenge takes the same computed share.
                    Globals.theApp.dsHolz.Field("Produktionsmenge").lVal = Globals.theApp.dsHolz.Field("Festmeter_oR").lVal;

                    Globals.theApp.dsHolz.SaveDsNoUpdate();
                    Globals.theApp.dsHolz.MoveNext();
                }
                // One Update commits the Gesamtmenge additions from InsertNH and the fields
                // written in this loop.
                Globals.theApp.dsHolz.Update();
            }

            // Polterverwaltung-Mengenbilanz
            Globals.theApp.dsPolterKopf.Reset(null);
            while (!Globals.theApp.dsPolterKopf.Eof)
            {
                // Links the record to a polter header through equal Interne_ID; only the first
                // match counts, and dsPolterSatz is filtered to that header's rows.
                if (Globals.theApp.dsPolterKopf.Load("Interne_ID").GetFormatedValue() == Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue())
                {
                    Globals.theApp.dsPolterSatz.Reset("ID_FILE = " + Globals.theApp.dsPolterKopf.Identity.ToString());
                    break;
                }
                Globals.theApp.dsPolterKopf.MoveNext();
            }
            // Eof here means no polter header matched, and the count balance is skipped.
            if (!Globals.theApp.dsPolterKopf.Eof)
            {
                // For each polter row, the target count of its Los is the sum of Stueckzahl over
                // all polter rows with that Los, and the actual count is summed from holz rows and
                // sample results with the same Losnummer_Holz. A Los with several polter rows is
                // therefore checked once per row, with the same result each time.
                while (!Globals.theApp.dsPolterSatz.Eof)
                {
                    long iLosSoll = Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Losnummer").lVal);

                    int iIndex = Globals.theApp.dsPolterSatz.Index;
                    long iStkSoll = 0;
                    // The inner scan reuses the dsPolterSatz cursor, so the outer position is
                    // saved and restored around it.
                    Globals.theApp.dsPolterSatz.MoveFirst();
                    while (!Globals.theApp.dsPolterSatz.Eof)
                    {
                        if (iLosSoll == Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Losnummer").lVal)) iStkSoll += Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Stueckzahl").lVal);
                        Globals.theApp.dsPolterSatz.MoveNext();
                    }
                    Globals.theApp.dsPolterSatz.Index = iIndex;

                    long iStkIst = 0;
                    Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
                    while (!Globals.theApp.dsHolz.Eof)
                    {
                        if (iLosSoll == Globals.ConvertToLong(Globals.theApp.dsHolz.Load("Losnummer_Holz").lVal))
                        {
                            // A holz row with empty Stueckzahl counts as one piece. Example:
                            // polter rows for Los 5 with 10 and 4 pieces give 14; holz rows for
                            // Los 5 with counts 11, empty, empty, empty give 11 + 3 = 14 and pass.
                            if (Globals.theApp.dsHolz.Load("Stueckzahl").IsEmpty) iStkIst++; else iStkIst += Globals.ConvertToLong(Globals.theApp.dsHolz.Load("Stueckzahl").lVal);
                        }
                        Globals.theApp.dsHolz.MoveNext();
                    }

                    Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
                    while (!Globals.theApp.dsStiErgebnis.Eof)
                    {
                        if (iLosSoll == Globals.ConvertToLong(Globals.theApp.dsStiErgebnis.Load("Losnummer_Holz").lVal))
                        {
                            // Sample results add Ges_Stueckzahl, or 1 when it is empty.
                            if (Globals.theApp.dsStiErgebnis.Load("Ges_Stueckzahl").IsEmpty) iStkIst++; else iStkIst += Globals.ConvertToLong(Globals.theApp.dsStiErgebnis.Load("Ges_Stueckzahl").lVal);
                        }
                        Globals.theApp.dsStiErgebnis.MoveNext();
                    }

                    // Any difference aborts with the Los number in the message.
                    if (iStkSoll != iStkIst)
                    {
                        Globals.theApp.ShowMessageOk("Fallprüfung: Die Stückzahl in der Polterverwaltung unterscheidet sich von der Stückzahl im Los. Bitte korrigieren! (Los " + iLosSoll + ")");
                        return false;
                    }

                    Globals.theApp.dsPolterSatz.MoveNext();
                }
            }

            // Reached only when every rule passed; this flag is what btFallpruefung, btDueMark and
            // the grid's check column read.
            Globals.theApp.dsKopf.Read();
            Globals.theApp.dsKopf.Field("Fallpruefung").lVal = 1;
            Globals.theApp.dsKopf.SaveDs();

            Cursor.Current = System.Windows.Forms.Cursors.Default;

            return true;
        }
        /// <summary>
        /// Adds lFm to the generated NH summary row matching the given WO_Index, Holzart,
        /// BHD_Gruppe and MBT_Befahrbarkeit, or appends a new summary row for that key. Only rows
        /// from iIndexNH onward are searched, so original holz rows are never changed. Example: two
        /// calls for the same key with 10 and 5 give one row with Gesamtmenge 15; a different
        /// BHD_Gruppe gives a second row.
        /// </summary>
        private void InsertNH(int iIndexNH, long? lWO, string strHA, long? lBHD, string strBef, long lFm)
        {
            Globals.theApp.dsHolz.Index = iIndexNH;
            while (!Globals.theApp.dsHolz.Eof)
            {
                // A null WO_Index or BHD_Gruppe matches only null, because comparing two null
                // long? values with == yields true.
                if (Globals.theApp.dsHolz.Load("WO_Index").lVal == lWO && Globals.theApp.dsHolz.Load("Holzart").GetFormatedValue() == strHA && Globals.theApp.dsHolz.Load("BHD_Gruppe").lVal == lBHD && Globals.theApp.dsHolz.Load("MBT_Befahrbarkeit").GetFormatedValue() == strBef)
                {
                    Globals.theApp.dsHolz.Read();
                    Globals.theApp.dsHolz.Field("Gesamtmenge").lVal = Globals.theApp.dsHolz.Field("Gesamtmenge").lVal + lFm;
                    Globals.theApp.dsHolz.SaveDsNoUpdate();

                    break;
                }
                Globals.theApp.dsHolz.MoveNext();
            }
            // Eof after the loop means no match was found, since a match breaks out before the
            // end; after a match the cursor stays on the matched row.
            if (Globals.theApp.dsHolz.Eof)
            {
                // New summary rows get Sorte 'NH', which is what ClearFallpruefung deletes, and
                // sumbem "*Sum*", which makes btSend flag them with "S".
                Globals.theApp.dsHolz.ClearFields();

                Globals.theApp.dsHolz.Field("ID_FILE").lVal = Globals.ID_File;
                Globals.theApp.dsHolz.Field("Losnummer_Holz").lVal = 996;
                Globals.theApp.dsHolz.Field("WO_Index").lVal = lWO;
                Globals.theApp.dsHolz.Field("Holzart").strVal = strHA;
                Globals.theApp.dsHolz.Field("Sorte").strVal = "NH";
                // holzart_code comes from two parallel arrays: the position of strHA in
                // Globals.text_holzart picks the code at the same position in
                // Globals.holzart_code, so strHA must appear there exactly as formatted, trailing
                // spaces included.
                Globals.theApp.dsHolz.Field("holzart_code").lVal = Globals.holzart_code[Array.IndexOf(Globals.text_holzart, strHA)];
                Globals.theApp.dsHolz.Field("BHD_Gruppe").lVal = lBHD;
                Globals.theApp.dsHolz.Field("MBT_Befahrbarkeit").strVal = strBef;
                Globals.theApp.dsHolz.Field("Gesamtmenge").lVal = lFm;

                // NH_Proz depends on the species list below and BHD_Gruppe 1 to 4; a species not
                // listed or a BHD_Gruppe outside 1–4 keeps 0, which later yields a Festmeter_oR of
                // 0. Example: "Bu " gives 10 with BHD_Gruppe 1 and 8 with 3.
                int iNH_Proz = 0;
                switch (strHA)
                {
                    case "ALä":
                    case "Dou":
                    case "ELä":
                    case "Fi ":
                    case "Gra":
                    case "JLä":
                    case "Ofi":
                    case "Pro":
                    case "Sfi":
                    case "Ta ":
                    case "Thu":
                    case "Tsu":
                    case "ÜFi":
                    case "ÜNh":
                    case "ÜTa":
                        if (lBHD == 2) iNH_Proz = 6;
                        if (lBHD == 3) iNH_Proz = 5;
                        if (lBHD == 1) iNH_Proz = 7;
                        if (lBHD == 4) iNH_Proz = 5;
                        break;
                    case "Asp":
                    case "Bah":
                    case "Bir":
                    case "Eka":
                    case "Erl":
                    case "Es ":
                    case "Hbu":
                    case "Kir":
                    case "Lin":
                    case "Nus":
                    case "Pap":
                    case "Rei":
                    case "Rob":
                    case "Sah":
                    case "ÜEl":
                    case "ÜLh":
                    case "Ulm":
                    case "Wei":
                        if (lBHD == 2) iNH_Proz = 15;
                        if (lBHD == 3) iNH_Proz = 15;
                        if (lBHD == 1) iNH_Proz = 17;
                        if (lBHD == 4) iNH_Proz = 15;
                        break;
                    case "Bu ":
                        if (lBHD == 2) iNH_Proz = 8;
                        if (lBHD == 3) iNH_Proz = 8;
                        if (lBHD == 1) iNH_Proz = 10;
                        if (lBHD == 4) iNH_Proz = 8;
                        break;
                    case "Ki ":
                    case "Ski":
                    case "ÜKi":
                    case "Wey":
                        if (lBHD == 2) iNH_Proz = 10;
                        if (lBHD == 3) iNH_Proz = 10;
                        if (lBHD == 1) iNH_Proz = 14;
                        if (lBHD == 4) iNH_Proz = 10;
                        break;
                    case "Sei":
                    case "Tei":
                    case "ÜEi":
                        if (lBHD == 2) iNH_Proz = 12;
                        if (lBHD == 3) iNH_Proz = 12;
                        if (lBHD == 1) iNH_Proz = 15;
                        if (lBHD == 4) iNH_Proz = 12;
                        break;
                    default:
                        break;
                }

                Globals.theApp.dsHolz.Field("NH_Proz").lVal = iNH_Proz;
                Globals.theApp.dsHolz.Field("P_einheit_kurz").strVal = "fm oR ";
                Globals.theApp.dsHolz.Field("sumbem").strVal = "*Sum*";

                Globals.theApp.dsHolz.SaveDsNoUpdate();
            }
            // Pauses 10 ms after each call, whether a row was updated or appended.
            System.Threading.Thread.Sleep(10);
        }
        /// <summary>
        /// Runs Fallpruefung on the selected record unless its flag is already 1. On success the
        /// grid is rebuilt and SetFile is called again to put dsKopf back on the selected row,
        /// which InitDialog moved; for HABArt "N" the user then goes to formHolzNH with the mail
        /// timer stopped.
        /// </summary>
        private void btFallpruefung_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                if (Globals.theApp.dsKopf.Load("Fallpruefung").lVal == 1)
                {
                    Globals.theApp.ShowMessageOk("Fallprüfung wurde bereits erfolgreich durchgeführt!");
                }
                else
                {
                    if (Fallpruefung())
                    {
                        InitDialog();
                        SetFile();

                        if (Globals.theApp.dsKopf.Load("HABArt").GetNoSpacesValue() == "N")
                        {
                            timerMail.Enabled = false;

                            Globals.theApp.SwitchToForm(Globals.theApp.formHolzNH);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Toggles Due_Status of the selected record, the mark btSend uses to pick records. A
        /// record without a passed check must first pass Fallpruefung, which the user can start
        /// here; declining or a failed check ends the handler. Marking a record whose Anzahl_Due is
        /// above 0 needs a confirmation, and a second one when HHJahr is earlier than the current
        /// year. Unmarking needs none.
        /// </summary>
        private void btDueMark_Click(object sender, EventArgs e)
        {
            if (SetFile())
            {
                bool bDirekt = false;

                if (Globals.theApp.dsKopf.Load("Fallpruefung").lVal != 1)
                {
                    if (Globals.theApp.ShowMessage3Buttons("Für dieses HAB wurde keine Fallprüfung durchgeführt! Soll diese jetzt gestartet werden?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes)
                    {
                        if (!Fallpruefung()) return;
                        InitDialog();
                        SetFile();

                        // Remembers that the check was started here, so the follow-up below runs
                        // after the toggle.
                        bDirekt = true;
                    }
                    else return;
                }

                Globals.theApp.dsKopf.Read();
                bool bUmschalten = true;
                if (Globals.ConvertToInt(Globals.theApp.dsKopf.Field("Due_Status").lVal) == 0)
                {
                    if (Globals.ConvertToInt(Globals.theApp.dsKopf.Field("Anzahl_Due").lVal) > 0)
                    {
                        // The year question is only asked after the first one was confirmed; No at
                        // either keeps the status unchanged.
                        if (Globals.theApp.ShowMessageYesNo("HAB wurde bereits versendet. Trotzdem fortsetzen?", "OK", "Abbruch") == DialogResult.No) bUmschalten = false;
                        else if (Globals.ConvertToInt(Globals.theApp.dsKopf.Field("HHJahr").lVal) < DateTime.Now.Year)
                        {
                            if (Globals.theApp.ShowMessageYesNo("Achtung, HAB hat altes Geschäftjahr! Trotzdem fortsetzen?", "OK", "Abbruch") == DialogResult.No) bUmschalten = false;
                        }
                    }
                }

                if (bUmschalten)
                {
                    // 0 becomes 1 and any other value becomes 0; SaveDs writes the buffer filled
                    // by Read above.
                    if (Globals.theApp.ConvertToInt(Globals.theApp.dsKopf.Field("Due_Status").lVal) == 0) Globals.theApp.dsKopf.Field("Due_Status").lVal = 1; else Globals.theApp.dsKopf.Field("Due_Status").lVal = 0;
                    Globals.theApp.dsKopf.SaveDs();
                    InitDialog();
                }

                // Only when the check was started from here: dsKopf is realigned with the grid
                // and, for HABArt "N", the form moves on to formHolzNH as btFallpruefung would.
                if (bDirekt)
                {
                    SetFile();

                    if (Globals.theApp.dsKopf.Load("HABArt").GetNoSpacesValue() == "N")
                    {
                        timerMail.Enabled = false;

                        Globals.theApp.SwitchToForm(Globals.theApp.formHolzNH);
                    }
                }
            }
        }
        /// <summary>
        /// Sends every record marked with Due_Status 1. After confirmation it clears old .dat files
        /// and matching .rtf printouts, writes one .dat file per marked record, reads it back to
        /// verify layout and line count, retries once and, if a second try also fails, shows a
        /// message and calls Globals.Reboot. Polter files can be created alongside. Files are then
        /// mailed or only uploaded, depending on Globals.cfgIsEmail; only after that succeeds are
        /// the marks cleared and Anzahl_Due raised, so after a mail or upload error the records
        /// stay marked.
        /// </summary>
        private void btSend_Click(object sender, EventArgs e)
        {
            // DueStatus prüfen
            bool bOk = false;
            // Only tests whether at least one record is marked; the cursor ends at Eof and is
            // moved to the start again before the write loop.
            Globals.theApp.dsKopf.MoveFirst();
            while (!Globals.theApp.dsKopf.Eof)
            {
                if (Globals.theApp.dsKopf.Load("Due_Status").lVal == 1) bOk = true;
                Globals.theApp.dsKopf.MoveNext();
            }
            if (!bOk)
            {
                Globals.theApp.ShowMessageOk("Es sind keine Dateien zur Datenübertragung markiert!");
                return;
            }

            if (Globals.theApp.ShowMessageYesNo("Wollen Sie Ihre Daten übertragen?") == DialogResult.Yes)
            {
                bool bPoltfileYes = false;
                // The answer applies to every marked record in this run.
                if (Globals.theApp.ShowMessageYesNo("Soll der zugehörige Polterfall mit dem HAB übertragen werden?") == DialogResult.Yes) bPoltfileYes = true;

                // One timestamp for the whole run, so the file names of one run differ only by the
                // counter added below.
                DateTime Now = DateTime.Now;

                var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                string login = identity.Name;
                int index = login.LastIndexOf('\\');
                login = login.Substring(index + 1, login.Length - index - 1);

                string strFile, strOldDel;

                // Files from earlier runs are removed first, because the mail and upload steps
                // send every .dat file in the temp folder and every matching .rtf in the printout
                // folder, not only those created now.
                string[] fArray = Directory.GetFiles(Globals.cfgTemp_Pfad + "\\", "*.dat");
                foreach (string element in fArray)
                {
                    File.Delete(element);
                }
                if (Directory.Exists(Globals.cfgAusdruck_Pfad))
                {
                    fArray = Directory.GetFiles(Globals.cfgAusdruck_Pfad + "\\", "*_*-*-*-*.rtf");
                    foreach (string element in fArray)
                    {
                        File.Delete(element);
                    }
                }

                Globals.theApp.dsKopf.MoveFirst();
                int iCounter = 0;
                while (!Globals.theApp.dsKopf.Eof)
                {
                    if (Globals.theApp.dsKopf.Load("Due_Status").lVal == 1)
                    {
                        // Records with sample results get an RTF sample printout first.
                        // Globals.ID_File is switched to this record for the printout and restored
                        // afterwards, together with dsKopf.Index.
                        Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity);
                        if (!Globals.theApp.dsStiErgebnis.Eof)
                        {
                            long? iOldID_FILE;
                            int lOldIndex;
                            iOldID_FILE = Globals.ID_File;
                            lOldIndex = Globals.theApp.dsKopf.Index;
                            Globals.ID_File = Globals.theApp.dsKopf.Identity;

                            Globals.theApp.formVorschau.bTitelblatt = false;
                            Globals.theApp.formVorschau.bZusammen = false;
                            Globals.theApp.formVorschau.bNummernteil = false;
                            Globals.theApp.formVorschau.bStichprobe = true;
                            Globals.theApp.formVorschau.bRtf = true;
                            Globals.theApp.formVorschau.iLos = 0;
                            Globals.theApp.formVorschau.Ausdruck();

                            Globals.ID_File = iOldID_FILE;
                            Globals.theApp.dsKopf.Index = lOldIndex;
                        }

                        // counter tracks retries for this record's file: 0 before any failure, 1
                        // after the first, 2 after the cleanup pass. File creation, layout check
                        // and line count share it, so a second failure of any kind escalates.
                        int counter = 0;

                        // Name pattern login_yyyyMMdd_HHmmss followed by milliseconds plus a
                        // per-run counter, zero-padded to three digits. Example: 45 ms gives "045"
                        // for the first marked record and "046" for the second; a sum above 999
                        // takes four digits.
                        strFile = Globals.cfgTemp_Pfad + "\\" + login + "_" + string.Format("{0,4:0000}", Now.Year) + string.Format("{0,2:00}", Now.Month) + string.Format("{0,2:00}", Now.Day) + "_" + string.Format("{0,2:00}", Now.Hour) + string.Format("{0,2:00}", Now.Minute) + string.Format("{0,2:00}", Now.Second) + string.Format("{0,3:000}", Now.Millisecond + (iCounter++)) + ".dat";

                        // Loops while bTransfer is true; each retry path sets it and continues,
                        // which writes the whole file again from the start.
                        bool bTransfer = true;
                        while (bTransfer)
                        {
                            bTransfer = false;

                            StreamWriter sw = null;
                            try
                            {
                                // Temporäre Datei löschen falls vorhanden
                                File.Delete(strFile);

                                // Temporäre Datei zum schreiben neu anlegen
                                sw = new StreamWriter(strFile, false, Encoding.Default);
                            }
                            catch (Exception ex)
                            {
                                // First failure to delete or open the file: it is logged, the code
                                // waits ten seconds and tries once more.
                                if (counter == 0)
                                {
                                    Globals.WriteLog(strFile + " 1.Versuch - " + ex.Message);

                                    System.Threading.Thread.Sleep(10000);
                                    counter = 1;
                                    bTransfer = true;
                                    continue;
                                }
                                else
                                {
                                    // Second failure: the user is told to reset, Globals.Reboot is
                                    // called and the handler returns with no record unmarked.
                                    Globals.WriteLog(strFile + " 2.Versuch - " + ex.Message);

                                    Globals.theApp.ShowMessageOk("Fehler beim Erstellen/Löschen einer Datei. Bitte Reset durchführen und HAB erneut übertragen!", "Reset");
                                    Globals.Reboot();

                                    Globals.theApp.SwitchToForm(null); // Damit Mainform ignoriert wird!

                                    return;
                                }
                            }
                            // iLineCount counts each line written, for comparison with the lines
                            // read back.
                            int iLineCount = 0;

                            iLineCount++;
                            // Header line; the verification below requires the first line to start
                            // with "TD0".
                            sw.WriteLine("TD0V4.06  ");

                            // Declared inside the retry loop, so each file starts at 1, written as
                            // the prefix "01" on every record line; the verification accepts only
                            // that prefix.
                            int iLoscount = 1;
                            Globals.theApp.dsKopf.Read();
                            // Only the field buffer is raised here and no SaveDs follows in this
                            // loop, so the K line carries the count this transfer will have; the
                            // stored count is raised after mailing or upload. Example: stored 2, K
                            // line shows 3, stored 3 after success.
                            Globals.theApp.dsKopf.Field("Anzahl_Due").lVal = Globals.theApp.dsKopf.Field("Anzahl_Due").lVal + 1;

                            iLineCount++;

                            string text_Habart = Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue();
                            // HABArt "X" is written to the file as "N".
                            if (text_Habart == "X") text_Habart = "N";

                            // K line: header fields joined in their formatted widths, closed by
                            // the record Identity right-aligned in eight characters; those last
                            // eight characters are the reference that later lines are checked
                            // against.
                            sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "K" +
                            Globals.theApp.dsKopf.Field("Anzahl_Due").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Forstamt").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Forstrevier").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Betrieb").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Plannummer").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("HHJahr").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Produktionstag").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Produktionsmonat").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Produktionsjahr").GetFormatedValue() +
                            text_Habart +
                            Globals.theApp.dsKopf.Load("PPS").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Ersteller").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Kommentar1_HABKopf").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Kommentar2_HABKopf").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue() +
                            Globals.theApp.dsKopf.Load("Due_Status").GetFormatedValue() +
                            string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)
                            );

                            // One L line per Los that has at least one holz row, sample header or
                            // Brennholz row; Los rows without data are left out.
                            Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity);
                            while (!Globals.theApp.dsLos.Eof)
                            {
                                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString() + " AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                                Globals.theApp.dsStiKopf.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString() + " AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);
                                Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString() + " AND Losnummer_Holz = " + Globals.theApp.dsLos.Load("Losnummer").lVal);

                                if (!Globals.theApp.dsHolz.Eof || !Globals.theApp.dsStiKopf.Eof || !Globals.theApp.dsBrennholz.Eof)
                                {
                                    iLineCount++;
                                    sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "L" +
                                    Globals.theApp.dsLos.Load("Losnummer").GetFormatedValue() +
                                    Globals.theApp.dsLos.Load("Los_Holzschaden").GetFormatedValue() +
                                    Globals.theApp.dsLos.Load("Ermittlungsart_PM").GetFormatedValue() +
                                    Globals.theApp.dsLos.Load("Losname").GetFormatedValue() +
                                    Globals.theApp.dsLos.Load("Kunde_Name").GetFormatedValue() +
                                    Globals.theApp.dsLos.Load("Lagerort").GetFormatedValue() +
                                    Globals.theApp.dsLos.Load("Kommentar_Loskopf").GetFormatedValue() +
                                    Globals.theApp.dsLos.Load("ID_FILE").GetFormatedValue()
                                   );
                                }
                                Globals.theApp.dsLos.MoveNext();
                            }

                            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
                            while (!Globals.theApp.dsWaldort.Eof)
                            {
                                // A Waldort gets a W line only if holz rows, sample headers or
                                // Brennholz rows use its Waldortnummer as WO_Index.
                                Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString() + " AND WO_Index = " + Globals.theApp.dsWaldort.Load("Waldortnummer").lVal);
                                Globals.theApp.dsStiKopf.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString() + " AND WO_Index = " + Globals.theApp.dsWaldort.Load("Waldortnummer").lVal);
                                Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString() + " AND WO_Index = " + Globals.theApp.dsWaldort.Load("Waldortnummer").lVal);

                                if (!Globals.theApp.dsHolz.Eof || !Globals.theApp.dsStiKopf.Eof || !Globals.theApp.dsBrennholz.Eof)
                                {
                                    string strLine = string.Format("{0,2:00}", iLoscount) + "W";

                                    strLine = strLine + Globals.theApp.dsWaldort.Load("Waldortnummer").GetFormatedValue();
                                    // Empty Distrikt, Abteilung and Bestand fields are written as
                                    // a right-aligned 0 of the same width: "  " becomes " 0" and "
                                    // " becomes "  0".
                                    if (Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue() == "  ") strLine = strLine + " 0"; else strLine = strLine + Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue();
                                    if (Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue() == "   ") strLine = strLine + "  0"; else strLine = strLine + Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue();
                                    // Unterabteilung letters become numbers: the lower-cased
                                    // character code minus 96, right-aligned in two places; "a"
                                    // (97) gives " 1", and "C" is lowered to "c" (99) and gives "
                                    // 3".
                                    if (Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue() == " ") strLine = strLine + " 0"; else strLine = strLine + string.Format("{0,2:0}", Convert.ToByte(Char.ToLower(Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue()[0])) - 64 - 32);
                                    if (Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue() == "  ") strLine = strLine + " 0"; else strLine = strLine + Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue();

                                    // Like the other detail lines, a W line ends with the
                                    // formatted ID_FILE, which the check below compares with the K
                                    // line's last eight characters.
                                    strLine = strLine + Globals.theApp.dsWaldort.Load("ID_FILE").GetFormatedValue();

                                    iLineCount++;
                                    sw.WriteLine(strLine);
                                }
                                Globals.theApp.dsWaldort.MoveNext();
                            }

                            // One S line per non-null, non-zero Einschlagswert field, each with
                            // its own fixed code after the prefix and the Identity in eight
                            // characters at the end.
                            if (Globals.theApp.dsKopf.Load("Einschlagswert00").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert00").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0110" + Globals.theApp.dsKopf.Load("Einschlagswert00").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert01").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert01").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0120" + Globals.theApp.dsKopf.Load("Einschlagswert01").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert02").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert02").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0150" + Globals.theApp.dsKopf.Load("Einschlagswert02").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert03").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert03").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0180" + Globals.theApp.dsKopf.Load("Einschlagswert03").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert10").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert10").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0210" + Globals.theApp.dsKopf.Load("Einschlagswert10").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert11").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert11").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0220" + Globals.theApp.dsKopf.Load("Einschlagswert11").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert12").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert12").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0250" + Globals.theApp.dsKopf.Load("Einschlagswert12").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert13").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert13").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0280" + Globals.theApp.dsKopf.Load("Einschlagswert13").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert20").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert20").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0310" + Globals.theApp.dsKopf.Load("Einschlagswert20").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert21").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert21").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0320" + Globals.theApp.dsKopf.Load("Einschlagswert21").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert22").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert22").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0350" + Globals.theApp.dsKopf.Load("Einschlagswert22").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert23").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert23").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0380" + Globals.theApp.dsKopf.Load("Einschlagswert23").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert30").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert30").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0610" + Globals.theApp.dsKopf.Load("Einschlagswert30").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert31").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert31").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0620" + Globals.theApp.dsKopf.Load("Einschlagswert31").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert32").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert32").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0650" + Globals.theApp.dsKopf.Load("Einschlagswert32").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert33").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert33").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0680" + Globals.theApp.dsKopf.Load("Einschlagswert33").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert40").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert40").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0710" + Globals.theApp.dsKopf.Load("Einschlagswert40").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert41").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert41").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0720" + Globals.theApp.dsKopf.Load("Einschlagswert41").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert42").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert42").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0750" + Globals.theApp.dsKopf.Load("Einschlagswert42").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }
                            if (Globals.theApp.dsKopf.Load("Einschlagswert43").lVal != null && Globals.theApp.dsKopf.Load("Einschlagswert43").lVal != 0) { iLineCount++; sw.WriteLine(string.Format("{0,2:00}", iLoscount) + "S0780" + Globals.theApp.dsKopf.Load("Einschlagswert43").GetFormatedValue() + string.Format("{0,8:0}", Globals.theApp.dsKopf.Identity)); }

                            // lZaehl numbers the groups marked through Klammer_Kategorie across
                            // all holz rows of this file.
                            long lZaehl = 0;
                            Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
                            while (!Globals.theApp.dsHolz.Eof)
                            {
                                string strLine = string.Format("{0,2:00}", iLoscount) + "H";

                                // GetSorteType maps the Sorte text to a code; below, each field is
                                // written only for the codes listed at it and replaced by blanks
                                // of the same width otherwise, so the columns keep their
                                // positions.
                                long lSorteCode = Globals.theApp.GetSorteType(Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue());

                                if ((lSorteCode == 1 || lSorteCode == 2 || lSorteCode == 16) || lSorteCode == 32)
                                {
                                    // "K" opens a group and raises lZaehl, "f" continues the
                                    // current group with the same number, anything else gives "N"
                                    // and four blanks. Example: K, f, f, K gives J 1, J 1, J 1, J
                                    // 2.
                                    if (Globals.theApp.dsHolz.Load("Klammer_Kategorie").GetFormatedValue() == "K")
                                    {
                                        strLine = strLine + "J";
                                        lZaehl++;
                                        strLine = strLine + string.Format("{0,4:0}", lZaehl);
                                    }
                                    else
                                    {
                                        if (Globals.theApp.dsHolz.Load("Klammer_Kategorie").GetFormatedValue() == "f")
                                        {
                                            strLine = strLine + "J";
                                            strLine = strLine + string.Format("{0,4:0}", lZaehl);
                                        }
                                        else
                                        {
                                            strLine = strLine + "N";
                                            strLine = strLine + "    ";
                                        }
                                    }
                                }
                                else
                                {
                                    // Sorte codes other than 1, 2, 16 and 32 get a blank flag and
                                    // four blanks.
                                    strLine = strLine + " ";
                                    strLine = strLine + "    ";
                                }

                                strLine = strLine + Globals.theApp.dsHolz.Load("Klammer_Kategorie").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("MBT_Befahrbarkeit").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("BHD_Gruppe").GetFormatedValue();
                                if ((lSorteCode == 1 || lSorteCode == 2 || lSorteCode == 16) || lSorteCode == 32) strLine = strLine + Globals.theApp.dsHolz.Load("Rindenkennzeichen").GetFormatedValue(); else strLine = strLine + "    ";
                                strLine = strLine + Globals.theApp.dsHolz.Load("Losnummer_Holz").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Holznummer").GetFormatedValue();
                                // A blank Farbe is written as "-  ".
                                if (Globals.theApp.dsHolz.Load("Farbe").GetFormatedValue() != "   ") strLine = strLine + Globals.theApp.dsHolz.Load("Farbe").GetFormatedValue(); else strLine = strLine + "-  ";
                                // Rows created by InsertNH carry sumbem "*Sum*" and are flagged
                                // "S"; all other holz rows "H".
                                if (Globals.theApp.dsHolz.Load("sumbem").GetFormatedValue() == "*Sum*") strLine = strLine + "S"; else strLine = strLine + "H";
                                strLine = strLine + "     ";
                                strLine = strLine + "  ";
                                strLine = strLine + "  ";
                                strLine = strLine + Globals.theApp.dsHolz.Load("holzart_code").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Sorte").GetFormatedValue();
                                if ((lSorteCode == 1 || lSorteCode == 4 || lSorteCode == 8 || lSorteCode == 32 || lSorteCode == 64) || lSorteCode == 128) strLine = strLine + Globals.theApp.dsHolz.Load("guete_code").GetFormatedValue(); else strLine = strLine + "   ";
                                if ((lSorteCode == 1 || lSorteCode == 2 || lSorteCode == 16) || lSorteCode == 32) strLine = strLine + Globals.theApp.dsHolz.Load("stkl_code").GetFormatedValue(); else strLine = strLine + "    ";
                                strLine = strLine + Globals.theApp.dsHolz.Load("vso_code").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Rottennummer").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Rottenteil").GetFormatedValue();
                                if ((lSorteCode == 1 || lSorteCode == 2 || lSorteCode == 16) || lSorteCode == 32)
                                {
                                    strLine = strLine + Globals.theApp.dsHolz.Load("Laenge").GetFormatedValue();
                                }
                                else
                                {
                                    if (lSorteCode == 8 || lSorteCode == 64)
                                    {
                                        // Rollenlaenge is written as d.dd from its three formatted
                                        // characters with blanks turned into 0: "125" becomes "
                                        // 1.25" and " 80" becomes " 0.80", five characters like
                                        // the blank alternative.
                                        strLine = strLine + " " + Globals.theApp.dsHolz.Load("Rollenlaenge").GetFormatedValue().Substring(0, 1).Replace(' ', '0') + "." + Globals.theApp.dsHolz.Load("Rollenlaenge").GetFormatedValue().Substring(1, 2).Replace(' ', '0');
                                    }
                                    else
                                    {
                                        if (lSorteCode == 256)
                                        {
                                            // For code 256 a blank Rollenlaenge is allowed and
                                            // written as five blanks.
                                            if (Globals.theApp.dsHolz.Load("Rollenlaenge").GetFormatedValue() != "   ")
                                                strLine = strLine + " " + Globals.theApp.dsHolz.Load("Rollenlaenge").GetFormatedValue().Substring(0, 1).Replace(' ', '0') + "." + Globals.theApp.dsHolz.Load("Rollenlaenge").GetFormatedValue().Substring(1, 2).Replace(' ', '0');
                                            else
                                                strLine = strLine + "     ";
                                        }
                                        else
                                        {
                                            strLine = strLine + "     ";
                                        }
                                    }
                                }
                                // Drops the first character of the formatted Durchmesser_oR and
                                // keeps the next three.
                                if ((lSorteCode == 1 || lSorteCode == 2 || lSorteCode == 16) || lSorteCode == 32) strLine = strLine + Globals.theApp.dsHolz.Load("Durchmesser_oR").GetFormatedValue().Substring(1, 3); else strLine = strLine + "   ";
                                strLine = strLine + "   ";
                                // Produktionsmenge is framed by a leading space and a trailing
                                // literal "0".
                                strLine = strLine + " " + Globals.theApp.dsHolz.Load("Produktionsmenge").GetFormatedValue() + "0";
                                strLine = strLine + Globals.theApp.dsHolz.Load("P_einheit_kurz").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Festmeter_oR").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Rindenabzug").GetFormatedValue();
                                if ((lSorteCode == 1 || lSorteCode == 8 || lSorteCode == 64) || lSorteCode == 32) strLine = strLine + Globals.theApp.dsHolz.Load("Laengenaushaltung").GetFormatedValue(); else strLine = strLine + "    ";
                                if ((lSorteCode == 1 || lSorteCode == 8 || lSorteCode == 32 || lSorteCode == 64) || lSorteCode == 256) strLine = strLine + Globals.theApp.dsHolz.Load("est_code").GetFormatedValue(); else strLine = strLine + "  ";
                                strLine = strLine + Globals.theApp.dsHolz.Load("Holzschaden_Code1").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Holzschaden_Code2").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("WO_Index").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Polternummer").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Bemerkung_holz").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Wer").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Wie").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsHolz.Load("Polter_Nr").GetFormatedValue();
                                strLine = strLine + "       ";
                                strLine = strLine + "        ";
                                strLine = strLine + "                                        ";
                                strLine = strLine + Globals.theApp.dsHolz.Load("ID_FILE").GetFormatedValue();

                                iLineCount++;
                                sw.WriteLine(strLine);
                                Globals.theApp.dsHolz.MoveNext();
                            }

                            // Brennholz rows use the same H layout with their own fields; fixed
                            // strings fill the positions only holz rows use, and "B" stands where
                            // holz rows carry "S" or "H".
                            Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
                            while (!Globals.theApp.dsBrennholz.Eof)
                            {
                                string strLine = string.Format("{0,2:00}", iLoscount) + "H";

                                long lSorteCode = Globals.theApp.GetSorteType(Globals.theApp.dsBrennholz.Load("Sorte").GetFormatedValue());

                                strLine = strLine + " ";
                                strLine = strLine + "    ";
                                strLine = strLine + " ";
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("MBT_Befahrbarkeit").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("BHD_Gruppe").GetFormatedValue();
                                strLine = strLine + "    ";
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Losnummer_Holz").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Holznummer").GetFormatedValue();
                                strLine = strLine + "-  ";
                                strLine = strLine + "B";
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Stueckzahl").GetFormatedValue();
                                strLine = strLine + "  ";
                                strLine = strLine + "  ";
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("holzart_code").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Sorte").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("guete_code").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("stkl_code").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("vso_code").GetFormatedValue();
                                strLine = strLine + "   ";
                                strLine = strLine + "  ";
                                strLine = strLine + "     ";
                                strLine = strLine + "   ";
                                strLine = strLine + "   ";
                                strLine = strLine + " " + Globals.theApp.dsBrennholz.Load("Produktionsmenge").GetFormatedValue() + "0";
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("P_einheit_kurz").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Festmeter_oR").GetFormatedValue();
                                strLine = strLine + "  ";
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Laengenaushaltung").GetFormatedValue();
                                strLine = strLine + "  ";
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Holzschaden_Code1").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Holzschaden_Code2").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("WO_Index").GetFormatedValue();
                                strLine = strLine + "    ";
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Bemerkung_extern").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Wer").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Wie").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Polter_Nr").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Brutto_Eh").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Rettungspunkt").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("Bemerkung_intern").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsBrennholz.Load("ID_FILE").GetFormatedValue();

                                iLineCount++;
                                sw.WriteLine(strLine);
                                Globals.theApp.dsBrennholz.MoveNext();
                            }

                            // Sample results use the H layout as well; the letter from Sti_Type 1
                            // to 4 takes the place of the S/H flag, and Sti_Nummer follows
                            // Ges_Stueckzahl.
                            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
                            while (!Globals.theApp.dsStiErgebnis.Eof)
                            {
                                string strLine = string.Format("{0,2:00}", iLoscount) + "H";

                                long lSorteCode = Globals.theApp.GetSorteType(Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue());

                                strLine = strLine + " ";
                                strLine = strLine + "    ";
                                strLine = strLine + " ";
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("MBT_Befahrbarkeit").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("BHD_Gruppe").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Rindenkennzeichen").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Losnummer_Holz").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Holznummer").GetFormatedValue();
                                strLine = strLine + "-  ";
                                if (Globals.theApp.dsStiErgebnis.Load("Sti_Type").lVal == 1) strLine = strLine + "P";
                                if (Globals.theApp.dsStiErgebnis.Load("Sti_Type").lVal == 2) strLine = strLine + "M";
                                if (Globals.theApp.dsStiErgebnis.Load("Sti_Type").lVal == 3) strLine = strLine + "F";
                                if (Globals.theApp.dsStiErgebnis.Load("Sti_Type").lVal == 4) strLine = strLine + "R";
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Ges_Stueckzahl").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Sti_Nummer").GetFormatedValue();
                                strLine = strLine + "  ";
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("holzart_code").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Sorte").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("guete_code").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("stkl_code").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("vso_code").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Rottennummer").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Rottenteil").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Laenge").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Durchmesser_oR").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Durchmesser_mR").GetFormatedValue();
                                strLine = strLine + " " + Globals.theApp.dsStiErgebnis.Load("Produktionsmenge").GetFormatedValue() + "0";
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("P_einheit_kurz").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Festmeter_oR").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Rindenabzug").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Laengenaushaltung").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("est_code").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Holzschaden_Code1").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Holzschaden_Code2").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("WO_Index").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Polternummer").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Bemerkung_holz").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Wer").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Wie").GetFormatedValue();
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("Polter_Nr").GetFormatedValue();
                                strLine = strLine + "       ";
                                strLine = strLine + "        ";
                                strLine = strLine + "                                        ";
                                strLine = strLine + Globals.theApp.dsStiErgebnis.Load("ID_FILE").GetFormatedValue();

                                iLineCount++;
                                sw.WriteLine(strLine);
                                Globals.theApp.dsStiErgebnis.MoveNext();
                            }

                            iLoscount++;

                            // The writer is closed before the file is read back.
                            sw.Close();

                            bool bCompare = true;
                            int iCheckCount = 0;
                            while (bCompare)
                            {
                                bCompare = false;

                                StreamReader sr = new StreamReader(strFile, Encoding.Default);
                                iCheckCount = 0;
                                string strLine2;
                                strOldDel = "";
                                bool bFehler = false;
                                while ((strLine2 = sr.ReadLine()) != null)
                                {
                                    iCheckCount++;
                                    bool bCheck1 = true;
                                    bool bCheck2 = true;
                                    bool bCheck3 = true;

                                    if (strLine2.Length > 8) if (strLine2.Substring(0, 3) == "01K") strOldDel = strLine2.Substring(strLine2.Length - 8, 8);

                                    if (strLine2.Length < 3) bCheck1 = false;
                                    else if (iCheckCount == 1 && strLine2.Substring(0, 3) != "TD0") bCheck1 = false;
                                    else if (iCheckCount == 2 && strLine2.Substring(0, 3) != "01K") bCheck1 = false;
                                    else if (iCheckCount > 2 && strLine2.Substring(0, 3) != "01L" && strLine2.Substring(0, 3) != "01W" && strLine2.Substring(0, 3) != "01S" && strLine2.Substring(0, 3) != "01H" && strLine2.Substring(0, 3) != "01P" && strLine2.Substring(0, 3) != "01M" && strLine2.Substring(0, 3) != "01F" && strLine2.Substring(0, 3) != "01R") bCheck2 = false;

                                    if (iCheckCount > 2)
                                        if (strLine2.Length > 8)
                                            if (strLine2.Substring(strLine2.Length - 8, 8) != strOldDel) bCheck3 = false;

                                    if (bCheck1 == false || bCheck2 == false || bCheck3 == false)
                                    {
                                        sr.Close();
                                        bFehler = true;
                                        // First failure: the file is copied to the log, the
                                        // reasons are logged and the whole file is written again.
                                        if (counter == 0)
                                        {
                                            counter = 1;

                                            Globals.CopyFileToLog(strFile);

                                            if (!bCheck1) Globals.WriteLog(strFile + " 1.Versuch - Falsche Datenkennung bei Header oder Kopf!");
                                            if (!bCheck2) Globals.WriteLog(strFile + " 1.Versuch - Falsche Datenkennung bei HAB " + Globals.theApp.dsKopf.Load("Hab_Name").GetNoSpacesValue() + "!");
                                            if (!bCheck3) Globals.WriteLog(strFile + " 1.Versuch - Datenvermischung von 2 Dateien!");

                                            bTransfer = true;
                                        }
                                        else if (counter == 1) // Einmal bereinigen
                                        {
                                            // Second failure: one cleanup pass copies only the
                                            // lines that pass the same tests into a .tmp file,
                                            // which then replaces the original, and the check runs
                                            // again on the cleaned file.
                                            counter = 2;

                                            sr = new StreamReader(strFile, Encoding.Default);
                                            // sw is reused for the .tmp writer; the first writer
                                            // was closed earlier.
                                            sw = new StreamWriter(strFile + ".tmp", false, Encoding.Default);

                                            iCheckCount = 0;
                                            while ((strLine2 = sr.ReadLine()) != null)
                                            {
                                                bool bCheck = true;

                                                iCheckCount++;

                                                if (strLine2.Length > 8) if (strLine2.Substring(0, 3) == "01K") strOldDel = strLine2.Substring(strLine2.Length - 8, 8);

                                                if (strLine2.Length < 3) bCheck = false;
                                                else if (iCheckCount == 1 && strLine2.Substring(0, 3) != "TD0") bCheck = false;
                                                else if (iCheckCount == 2 && strLine2.Substring(0, 3) != "01K") bCheck = false;
                                                else if (iCheckCount > 2 && strLine2.Substring(0, 3) != "01L" && strLine2.Substring(0, 3) != "01W" && strLine2.Substring(0, 3) != "01S" && strLine2.Substring(0, 3) != "01H" && strLine2.Substring(0, 3) != "01P" && strLine2.Substring(0, 3) != "01M" && strLine2.Substring(0, 3) != "01F" && strLine2.Substring(0, 3) != "01R") bCheck = false;

                                                if (iCheckCount > 2)
                                                    if (strLine2.Length > 8)
                                                        if (strLine2.Substring(strLine2.Length - 8, 8) != strOldDel) bCheck = false;

                                                if (bCheck) sw.WriteLine(strLine2);
                                            }
                                            sw.Close();
                                            sr.Close();
                                            File.Delete(strFile);
                                            File.Move(strFile + ".tmp", strFile);
                                            // Re-runs the outer check; counter is now 2, so a
                                            // further failure ends in the reboot branch.
                                            bCompare = true;
                                        }
                                        else
                                        {
                                            // Third failure: the file is logged, messages are
                                            // shown, Globals.Reboot is called and the handler
                                            // returns without clearing any marks.
                                            Globals.CopyFileToLog(strFile);

                                            string strLog = "";
                                            if (!bCheck1) strLog = strFile + " 2.Versuch - Falsche Datenkennung bei Header oder Kopf!";
                                            if (!bCheck2) strLog = strFile + " 2.Versuch - Falsche Datenkennung bei HAB " + Globals.theApp.dsKopf.Load("Hab_Name").GetNoSpacesValue() + "!";
                                            if (!bCheck3) strLog = strFile + " 2.Versuch - Datenvermischung von 2 Dateien!";

                                            Globals.WriteLog(strLog);

                                            if (!bCheck1) Globals.theApp.ShowMessageOk("Falsche Datenkennung bei Header oder Kopf!", "Reset");
                                            if (!bCheck2) Globals.theApp.ShowMessageOk("Falsche Datenkennung bei HAB " + Globals.theApp.dsKopf.Load("Hab_Name").GetNoSpacesValue() + "!", "Reset");
                                            if (!bCheck3) Globals.theApp.ShowMessageOk("Falsche Datenkennung bei Header oder Kopf!", "Reset");
                                            Globals.Reboot();

                                            Globals.theApp.SwitchToForm(null); // Damit Mainform ignoriert wird!

                                            return;
                                        }
                                        // Stops reading at the first bad line; sr was already
                                        // closed above.
                                        break;
                                    }
                                }
                                // The reader is closed here only when no failure closed it inside
                                // the loop.
                                if (!bFehler) sr.Close();
                            }
                            // A first-attempt layout failure restarts the write loop.
                            if (bTransfer) continue;

                            // The number of lines read must equal the number written; after a
                            // cleanup pass that dropped lines the counts differ and counter is
                            // already 2, which leads to the reboot branch.
                            if (iLineCount != iCheckCount)
                            {
                                if (counter == 0)
                                {
                                    counter = 1;
                                    Globals.CopyFileToLog(strFile);
                                    Globals.WriteLog(strFile + " 1.Versuch - Zeilenanzahl nicht korrekt!");
                                    bTransfer = true;
                                    continue;
                                }
                                else
                                {
                                    Globals.CopyFileToLog(strFile);
                                    Globals.WriteLog(strFile + " 2.Versuch - Zeilenanzahl nicht korrekt!");
                                    Globals.theApp.ShowMessageOk(strFile + " - Zeilenanzahl nicht korrekt!", "Reset");
                                    Globals.Reboot();

                                    Globals.theApp.SwitchToForm(null); // Damit Mainform ignoriert wird!

                                    return;
                                }
                            }
                        }

                        // Each verified file is copied to the log.
                        Globals.CopyFileToLog(strFile);

                        // Polterfall
                        if (bPoltfileYes)
                        {
                            // With the polter option, a polter file is created for the first
                            // polter header whose Interne_ID equals this record's; iCounter has
                            // already been advanced for this record.
                            Globals.theApp.dsPolterKopf.Reset(null);
                            while (!Globals.theApp.dsPolterKopf.Eof)
                            {
                                if (Globals.theApp.dsPolterKopf.Load("Interne_ID").GetFormatedValue() == Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue())
                                {
                                    Globals.theApp.CreatePolterFile(login, Now, iCounter);
                                    break;
                                }
                                Globals.theApp.dsPolterKopf.MoveNext();
                            }
                        }
                    }

                    Globals.theApp.dsKopf.MoveNext();
                }

                // Processes pending window messages before the mail or upload step.
                Application.DoEvents();

                // Mail mode: one mail to Globals.cfgAdresse with all .dat files and matching .rtf
                // printouts attached; when an FTP server is configured each file is also uploaded,
                // under cfgFtpPfad if set and under its plain file name otherwise.
                if (Globals.cfgIsEmail)
                {
                    //E-Mail erzeugen
                    try
                    {
                        // Outlook-Objekt anlegen (oApp)
                        oApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();

                        // Outlook-Mailsystem beim User anmelden
                        oApp.Session.Logon("Outlook", null, false, false);

                        // Neue E-Mail anlegen (oMsg)
                        Microsoft.Office.Interop.Outlook.MailItem oMsg =
                            (Microsoft.Office.Interop.Outlook.MailItem)
                                      oApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                        // Folgende E-Mail-Adresse an E-Mail anhängen
                        Microsoft.Office.Interop.Outlook.Recipient oRecip =
                             (Microsoft.Office.Interop.Outlook.Recipient)
                                   oMsg.Recipients.Add(Globals.cfgAdresse);

                        // Voller Zugriff auf das Adressbuch um die E-Mail-Adresse zu überprüfen
                        oRecip.Resolve();

                        // Textfeld mit Parametertext aus Applicationkonfiguration befüllen
                        oMsg.Subject = Globals.cfgBetreff_Senden;
                        // Subject and body both take the configured cfgBetreff_Senden text.
                        oMsg.Body = Globals.cfgBetreff_Senden;

                        // Dateinamen aus Temp einlesen
                        fArray = Directory.GetFiles(Globals.cfgTemp_Pfad + "\\", "*.dat");
                        // Jede Datei an den Anhang hängen
                        foreach (string element in fArray)
                        {
                            string filename = element;
                            string source = element;

                            int position = 1;
                            int type = 1;
                            // Each file is added with its full path as both source and display
                            // name, with type and position both 1.
                            Microsoft.Office.Interop.Outlook.Attachment attachment = oMsg.Attachments.Add(filename, type, position, source);
                            attachment = null;

                            if (!string.IsNullOrEmpty(Globals.cfgFtpServer))
                            {
                                if (string.IsNullOrEmpty(Globals.cfgFtpPfad))
                                    Globals.theApp.FtpUpload(Path.GetFileName(element), element);
                                else
                                    Globals.theApp.FtpUpload(Globals.cfgFtpPfad + "/" + Path.GetFileName(element), element);
                            }
                        }

                        // Dateinamen aus Ausdruck einlesen
                        fArray = Directory.GetFiles(Globals.cfgAusdruck_Pfad + "\\", "*_*-*-*-*.rtf");
                        // Jede Datei an den Anhang hängen
                        foreach (string element in fArray)
                        {
                            string filename = element;
                            string source = element;

                            int position = 1;
                            int type = 1;
                            Microsoft.Office.Interop.Outlook.Attachment attachment = oMsg.Attachments.Add(filename, type, position, source);
                            attachment = null;

                            if (!string.IsNullOrEmpty(Globals.cfgFtpServer))
                            {
                                if (string.IsNullOrEmpty(Globals.cfgFtpPfad))
                                    Globals.theApp.FtpUpload(Path.GetFileName(element), element);
                                else
                                    Globals.theApp.FtpUpload(Globals.cfgFtpPfad + "/" + Path.GetFileName(element), element);
                            }
                        }

                        // The mail is saved and then sent; any exception in this block ends the
                        // handler without touching the marks.
                        oMsg.Save();

                        // E-Mail abschließen
                        oMsg.Send();
                        oMsg = null;
                        oRecip = null;
                    }
                    catch (Exception)
                    {
                        Cursor.Current = System.Windows.Forms.Cursors.Default;
                        Globals.theApp.ShowMessageOk("E-Mail kann nicht erzeugt werden!");
                        return;
                    }

                    // DueStatus auf 0 und Zähler in Anzahl_Due++
                    Globals.theApp.dsKopf.MoveFirst();
                    // Runs only after successful mailing: each marked record is unmarked and its
                    // stored Anzahl_Due raised by one, which equals the number written into its K
                    // line.
                    while (!Globals.theApp.dsKopf.Eof)
                    {
                        if (Globals.theApp.dsKopf.Load("Due_Status").lVal == 1)
                        {
                            Globals.theApp.dsKopf.Read();
                            Globals.theApp.dsKopf.Field("Anzahl_Due").lVal = Globals.theApp.dsKopf.Field("Anzahl_Due").lVal + 1;
                            Globals.theApp.dsKopf.Field("Due_Status").lVal = 0;
                            Globals.theApp.dsKopf.SaveDs();
                        }
                        Globals.theApp.dsKopf.MoveNext();
                    }

                    Globals.theApp.ShowMessageOk("Daten wurden in Postausgang gestellt und werden bei der nächsten Verbindung automatisch übertragen. Erfolgreich abgeschlossen erst mit Erhalt des Einleseprotokolls (WinForstPro).");
                }
                else
                {
                    // Without mail, files are only uploaded, and only when an FTP server is
                    // configured, from the same folders with the same naming as in mail mode; an
                    // exception shows its message and leaves the marks in place.
                    try
                    {
                        // Dateinamen aus Temp einlesen
                        fArray = Directory.GetFiles(Globals.cfgTemp_Pfad + "\\", "*.dat");
                        // Jede Datei per FTP hochladen
                        foreach (string element in fArray)
                        {
                            if (!string.IsNullOrEmpty(Globals.cfgFtpServer))
                            {
                                if (string.IsNullOrEmpty(Globals.cfgFtpPfad))
                                    Globals.theApp.FtpUpload(Path.GetFileName(element), element);
                                else
                                    Globals.theApp.FtpUpload(Globals.cfgFtpPfad + "/" + Path.GetFileName(element), element);
                            }
                        }

                        // Dateinamen aus Ausdruck einlesen
                        fArray = Directory.GetFiles(Globals.cfgAusdruck_Pfad + "\\", "*_*-*-*-*.rtf");
                        // Jede Datei per FTP hochladen
                        foreach (string element in fArray)
                        {
                            if (!string.IsNullOrEmpty(Globals.cfgFtpServer))
                            {
                                if (string.IsNullOrEmpty(Globals.cfgFtpPfad))
                                    Globals.theApp.FtpUpload(Path.GetFileName(element), element);
                                else
                                    Globals.theApp.FtpUpload(Globals.cfgFtpPfad + "/" + Path.GetFileName(element), element);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = System.Windows.Forms.Cursors.Default;
                        Globals.theApp.ShowMessageOk(ex.Message);
                        return;
                    }

                    // DueStatus auf 0 und Zähler in Anzahl_Due++
                    Globals.theApp.dsKopf.MoveFirst();
                    // Same unmarking and counting as in mail mode.
                    while (!Globals.theApp.dsKopf.Eof)
                    {
                        if (Globals.theApp.dsKopf.Load("Due_Status").lVal == 1)
                        {
                            Globals.theApp.dsKopf.Read();
                            Globals.theApp.dsKopf.Field("Anzahl_Due").lVal = Globals.theApp.dsKopf.Field("Anzahl_Due").lVal + 1;
                            Globals.theApp.dsKopf.Field("Due_Status").lVal = 0;
                            Globals.theApp.dsKopf.SaveDs();
                        }
                        Globals.theApp.dsKopf.MoveNext();
                    }

                    Globals.theApp.ShowMessageOk("FTP-Upload erfolgreich abgeschlossen!");
                }
                // Rebuilds the grid so cleared marks and new counts are shown.
                InitDialog();
            }
        }
        public bool CompareAttachments()
        {
            bool bCheck = true;

            return bCheck;
        }
        /// <summary>
        /// Compares a file in the LOG1 folder beside the executable with the file of the same name
        /// in \Temp as whole texts and returns false on any difference; both files must exist,
        /// since each is opened for reading.
        /// </summary>
        public bool CompareFiles(string filename)
        {
            bool bCheck = true;
            string strFileLog = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\LOG1\\" + filename;
            string strFileTemp = "\\Temp\\" + filename;
            StreamReader sr1 = new StreamReader(strFileLog);
            StreamReader sr2 = new StreamReader(strFileTemp);
            if (sr1.ReadToEnd() != sr2.ReadToEnd()) bCheck = false;
            sr1.Close();
            sr2.Close();
            return bCheck;
        }
        public void CheckMail()
        {
        }

        /// <summary>
        /// Each tick calls CheckMail; InitDialog sets the interval.
        /// </summary>
        private void timerMail_Tick(object sender, EventArgs e)
        {
            CheckMail();
        }

        /// <summary>
        /// Keeps dsKopf and, in mode 1, Globals.ID_File following the grid selection while the user
        /// moves through the rows.
        /// </summary>
        private void myGrid1_SelectionChanged(object sender, EventArgs e)
        {
            SetFile();
        }

        /// <summary>
        /// While some form is active the user must confirm quitting: Yes calls SwitchToForm(null)
        /// before the base handling, No cancels the close. With no active form the close goes ahead
        /// without the question.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (Globals.theApp.activeForm != null)
                if (Globals.theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == DialogResult.Yes)
                {
                    Globals.theApp.SwitchToForm(null); // Damit Mainform ignoriert wird!

                    base.OnFormClosing(e);
                }
                else
                    e.Cancel = true;
        }
        /// <summary>
        /// Disposes the components container, and with it timerMail, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; positions and sizes set here are partly replaced in the constructor,
        /// and the four grid columns receive name, check flag, mark flag and count from InitDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbUeber = new Sense.MyLabel();
            this.myGrid1 = new Sense.MyGrid();
            this.column1 = new Resco.Controls.SmartGrid.Column();
            this.column2 = new Resco.Controls.SmartGrid.Column();
            this.column3 = new Resco.Controls.SmartGrid.Column();
            this.column4 = new Resco.Controls.SmartGrid.Column();
            this.btNeu = new Sense.ButtonKeyb();
            this.btLoeschen = new Sense.ButtonKeyb();
            this.btModell = new Sense.ButtonKeyb();
            this.btFallpruefung = new Sense.ButtonKeyb();
            this.btDueMark = new Sense.ButtonKeyb();
            this.btSend = new Sense.ButtonKeyb();
            this.timerMail = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lbUeber
            // 
            this.lbUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbUeber.Enabled = false;
            this.lbUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbUeber.Location = new System.Drawing.Point(4, 102);
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Size = new System.Drawing.Size(86, 22);
            this.lbUeber.Style = 1;
            this.lbUeber.TabIndex = 14;
            this.lbUeber.Text = "* Auswahl der angelegten HAB *";
            // 
            // myGrid1
            // 
            this.myGrid1.ActiveColumnIndex = -1;
            this.myGrid1.ActiveRowIndex = -1;
            this.myGrid1.AllowResize = false;
            this.myGrid1.BackgroundColor = System.Drawing.Color.DarkGray;
            this.myGrid1.Columns.Add(this.column1);
            this.myGrid1.Columns.Add(this.column2);
            this.myGrid1.Columns.Add(this.column3);
            this.myGrid1.Columns.Add(this.column4);
            this.myGrid1.FullRowSelect = true;
            this.myGrid1.HeaderFont = new System.Drawing.Font("Tahoma", 4F, System.Drawing.FontStyle.Bold);
            this.myGrid1.HeaderVistaStyle = true;
            this.myGrid1.KeyNavigation = true;
            this.myGrid1.Location = new System.Drawing.Point(12, 12);
            this.myGrid1.Name = "myGrid1";
            this.myGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myGrid1.SelectionVistaStyle = true;
            this.myGrid1.Size = new System.Drawing.Size(200, 86);
            this.myGrid1.TabIndex = 0;
            this.myGrid1.Text = "myGrid1";
            this.myGrid1.TouchScrolling = true;
            this.myGrid1.SelectionChanged += new System.EventHandler(this.myGrid1_SelectionChanged);
            // 
            // column1
            // 
            this.column1.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column1.HeaderStyle = "HeaderStyle";
            this.column1.HeaderText = "HAB-Name";
            this.column1.MinimumWidth = 400;
            this.column1.Name = "column1";
            this.column1.Width = 400;
            // 
            // column2
            // 
            this.column2.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.column2.HeaderStyle = "HeaderStyle";
            this.column2.HeaderText = "FP";
            this.column2.MinimumWidth = 130;
            this.column2.Name = "column2";
            this.column2.Width = 130;
            // 
            // column3
            // 
            this.column3.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.column3.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedCells;
            this.column3.HeaderStyle = "HeaderStyle";
            this.column3.HeaderText = "DÜ";
            this.column3.MinimumWidth = 130;
            this.column3.Name = "column3";
            this.column3.Width = 130;
            // 
            // column4
            // 
            this.column4.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleCenter;
            this.column4.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.DisplayedCells;
            this.column4.HeaderStyle = "HeaderStyle";
            this.column4.HeaderText = "Anz";
            this.column4.Name = "column3";
            this.column4.Width = 5;
            // 
            // btNeu
            // 
            this.btNeu.Active = true;
            this.btNeu.Location = new System.Drawing.Point(2, 195);
            this.btNeu.Margin = new System.Windows.Forms.Padding(2);
            this.btNeu.Name = "btNeu";
            this.btNeu.Size = new System.Drawing.Size(56, 20);
            this.btNeu.Style = 1;
            this.btNeu.TabIndex = 5;
            this.btNeu.TabStop = false;
            this.btNeu.Text = "Neu";
            this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
            // 
            // btLoeschen
            // 
            this.btLoeschen.Active = true;
            this.btLoeschen.Location = new System.Drawing.Point(169, 195);
            this.btLoeschen.Margin = new System.Windows.Forms.Padding(2);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new System.Drawing.Size(70, 20);
            this.btLoeschen.Style = 1;
            this.btLoeschen.TabIndex = 8;
            this.btLoeschen.TabStop = false;
            this.btLoeschen.Text = "Loeschen";
            this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
            // 
            // btModell
            // 
            this.btModell.Active = true;
            this.btModell.Location = new System.Drawing.Point(60, 195);
            this.btModell.Margin = new System.Windows.Forms.Padding(2);
            this.btModell.Name = "btModell";
            this.btModell.Size = new System.Drawing.Size(56, 20);
            this.btModell.Style = 1;
            this.btModell.TabIndex = 9;
            this.btModell.TabStop = false;
            this.btModell.Text = "Modell";
            this.btModell.Click += new System.EventHandler(this.btModell_Click);
            // 
            // btFallpruefung
            // 
            this.btFallpruefung.Active = true;
            this.btFallpruefung.Location = new System.Drawing.Point(2, 226);
            this.btFallpruefung.Margin = new System.Windows.Forms.Padding(2);
            this.btFallpruefung.Name = "btFallpruefung";
            this.btFallpruefung.Size = new System.Drawing.Size(56, 20);
            this.btFallpruefung.Style = 1;
            this.btFallpruefung.TabIndex = 10;
            this.btFallpruefung.TabStop = false;
            this.btFallpruefung.Text = "Fallpr.";
            this.btFallpruefung.Click += new System.EventHandler(this.btFallpruefung_Click);
            // 
            // btDueMark
            // 
            this.btDueMark.Active = true;
            this.btDueMark.Location = new System.Drawing.Point(60, 226);
            this.btDueMark.Margin = new System.Windows.Forms.Padding(2);
            this.btDueMark.Name = "btDueMark";
            this.btDueMark.Size = new System.Drawing.Size(61, 20);
            this.btDueMark.Style = 1;
            this.btDueMark.TabIndex = 11;
            this.btDueMark.TabStop = false;
            this.btDueMark.Text = "DueMark";
            this.btDueMark.Click += new System.EventHandler(this.btDueMark_Click);
            // 
            // btSend
            // 
            this.btSend.Active = true;
            this.btSend.Location = new System.Drawing.Point(124, 224);
            this.btSend.Margin = new System.Windows.Forms.Padding(2);
            this.btSend.Name = "btSend";
            this.btSend.Size = new System.Drawing.Size(61, 20);
            this.btSend.Style = 1;
            this.btSend.TabIndex = 12;
            this.btSend.TabStop = false;
            this.btSend.Text = "Send";
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // timerMail
            // 
            this.timerMail.Tick += new System.EventHandler(this.timerMail_Tick);
            // 
            // FormSelFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.myGrid1);
            this.Controls.Add(this.btSend);
            this.Controls.Add(this.btDueMark);
            this.Controls.Add(this.btFallpruefung);
            this.Controls.Add(this.btModell);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.btNeu);
            this.Controls.Add(this.lbUeber);
            this.Location = new System.Drawing.Point(0, 52);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormSelFile";
            this.ResumeLayout(false);

        }
    }
}
