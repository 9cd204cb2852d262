/*
 * Edits the lot descriptions in dsLos for the current file, one record at a time, with a blank new
 * entry after the last lot. InitDialog filters dsLos through strFilter and opens on that new entry
 * via Ende. MoveNext and MovePrev run Abspeichern before stepping, and btLoeschen removes the
 * shown lot. Test checks a lot before SaveDs stores it. btEnter then either starts the next new
 * entry or, depending on Hilf, writes the lot number into the calling form and returns there
 * through btClose_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Losbeschreibung (dsLos) des HABs; die Brennholzlose 800-899 und das NH-Los 996 legt das
    /// Programm selbst an und bleiben hier wie in FormSelLos außen vor. Hilf nennt den Aufrufer
    /// (wie FormSelLos): 0 HAB-Menü, 1 Vorbelegung, 2 Holz, 3 Stichprobe, 6 Stichprobenvorbelegung,
    /// 4/5 über die Losauswahl. Aus einer Erfassung heraus geht das gespeicherte Los in den Aufrufer.
    /// </summary>
    public class FormLos : FormDb
    {
        /// <summary>
        /// InitDialog appends the file id, so the string must end with 'ID_FILE = '. Lots 800 to
        /// 899 and 996 never load, so the record count, navigation and the duplicate check in Test
        /// see only the lots entered here.
        /// </summary>
        private static readonly string strFilter = "(Losnummer < 800 OR Losnummer > 899) AND Losnummer <> 996 AND ID_FILE = ";
        private MyLabel lbUeber;
        private MyLabel lbLosnummer;
        private TextBoxDb tbLosnummer;
        private MyLabel lbLosname;
        private TextBoxDb tbLosname;
        private MyLabel lbProduktionsmass;
        private TextBoxDb tbProduktionsmass;
        private MyLabel lbErmittlungsart_PM;
        private TextBoxDb tbErmittlungsart_PM;
        private MyLabel lbVerkaufsmass;
        private TextBoxDb tbVerkaufsmass;
        private MyLabel lbErmittlungsart_VM;
        private TextBoxDb tbErmittlungsart_VM;
        private MyLabel lbLos_Holzschaden;
        private TextBoxDb tbLos_Holzschaden;
        private MyLabel lbLaengenzugabe;
        private TextBoxDb tbLaengenzugabe;
        private MyLabel lbZopf;
        private TextBoxDb tbZopf_von;
        private TextBoxDb tbZopf_bis;
        private MyLabel lbLaenge;
        private TextBoxDb tbLaenge_von;
        private TextBoxDb tbLaenge_bis;
        private MyLabel lbLagerort;
        private TextBoxDb tbLagerort;
        private MyLabel lbKunde_Name;
        private TextBoxDb tbKunde_Name;
        private MyLabel lbKommentar_Loskopf;
        private TextBoxDb tbKommentar_Loskopf;
        private ButtonKeyb btLoeschen;

        public FormLos(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsLos;
            Keyboard = Keyboards.keyb_alphalos;

            // Sieben Zeilen zu 35 Punkten zwischen Überschrift und Tastatur (ab y 275).
            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbLosnummer.Bounds = new Rectangle(0, 33, 150, 30);
            tbLosnummer.Bounds = new Rectangle(150, 31, 80, 34);
            lbLosname.Bounds = new Rectangle(240, 33, 120, 30);
            tbLosname.Bounds = new Rectangle(360, 31, 440, 34);
            lbProduktionsmass.Bounds = new Rectangle(0, 68, 150, 30);
            tbProduktionsmass.Bounds = new Rectangle(150, 66, 80, 34);
            lbErmittlungsart_PM.Bounds = new Rectangle(240, 68, 320, 30);
            tbErmittlungsart_PM.Bounds = new Rectangle(560, 66, 80, 34);
            lbVerkaufsmass.Bounds = new Rectangle(0, 103, 150, 30);
            tbVerkaufsmass.Bounds = new Rectangle(150, 101, 80, 34);
            lbErmittlungsart_VM.Bounds = new Rectangle(240, 103, 320, 30);
            tbErmittlungsart_VM.Bounds = new Rectangle(560, 101, 80, 34);
            lbLos_Holzschaden.Bounds = new Rectangle(0, 138, 150, 30);
            tbLos_Holzschaden.Bounds = new Rectangle(150, 136, 80, 34);
            lbLaengenzugabe.Bounds = new Rectangle(240, 138, 320, 30);
            tbLaengenzugabe.Bounds = new Rectangle(560, 136, 80, 34);
            lbZopf.Bounds = new Rectangle(0, 173, 150, 30);
            tbZopf_von.Bounds = new Rectangle(150, 171, 80, 34);
            tbZopf_bis.Bounds = new Rectangle(235, 171, 80, 34);
            lbLaenge.Bounds = new Rectangle(330, 173, 230, 30);
            tbLaenge_von.Bounds = new Rectangle(560, 171, 100, 34);
            tbLaenge_bis.Bounds = new Rectangle(665, 171, 100, 34);
            lbLagerort.Bounds = new Rectangle(0, 208, 150, 30);
            tbLagerort.Bounds = new Rectangle(150, 206, 270, 34);
            lbKunde_Name.Bounds = new Rectangle(430, 208, 100, 30);
            tbKunde_Name.Bounds = new Rectangle(530, 206, 270, 34);
            lbKommentar_Loskopf.Bounds = new Rectangle(0, 243, 150, 30);
            tbKommentar_Loskopf.Bounds = new Rectangle(150, 241, 650, 34);
            // Each box is bound to a dsLos column; only the measure, method and damage boxes get a
            // selection keyboard of their own.
            tbLosnummer.SetProperties(Dataset.Field("Losnummer"), 1, null, lbLosnummer, null, 0);
            tbLosname.SetProperties(Dataset.Field("Losname"), 1, null, lbLosname, null, 1);
            tbProduktionsmass.SetProperties(Dataset.Field("Produktionsmaß"), 1, Keyboards.keyb_produktionsmass, lbProduktionsmass, null, 2);
            tbErmittlungsart_PM.SetProperties(Dataset.Field("Ermittlungsart_PM"), 1, Keyboards.keyb_ermittlungsart_pm, lbErmittlungsart_PM, null, 3);
            tbVerkaufsmass.SetProperties(Dataset.Field("Verkaufsmaß"), 1, Keyboards.keyb_verkaufsmass, lbVerkaufsmass, null, 4);
            tbErmittlungsart_VM.SetProperties(Dataset.Field("Ermittlungsart_VM"), 1, Keyboards.keyb_ermittlungsart_vm, lbErmittlungsart_VM, null, 5);
            tbLos_Holzschaden.SetProperties(Dataset.Field("Los_Holzschaden"), 1, Keyboards.keyb_schaden, lbLos_Holzschaden, null, 6);
            tbLaengenzugabe.SetProperties(Dataset.Field("Laengenzugabe"), 1, null, lbLaengenzugabe, null, 7);
            tbZopf_von.SetProperties(Dataset.Field("Zopf_von"), 1, null, lbZopf, null, 8);
            // The to-boxes have no label of their own; lbZopf and lbLaenge name each pair through
            // the from-box.
            tbZopf_bis.SetProperties(Dataset.Field("Zopf_bis"), 1, null, null, null, 9);
            tbLaenge_von.SetProperties(Dataset.Field("Laenge_von"), 1, null, lbLaenge, null, 10);
            tbLaenge_bis.SetProperties(Dataset.Field("Laenge_bis"), 1, null, null, null, 11);
            tbLagerort.SetProperties(Dataset.Field("Lagerort"), 1, null, lbLagerort, null, 12);
            tbKunde_Name.SetProperties(Dataset.Field("Kunde_Name"), 1, null, lbKunde_Name, null, 13);
            tbKommentar_Loskopf.SetProperties(Dataset.Field("Kommentar_Loskopf"), 1, null, lbKommentar_Loskopf, null, 14);
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_alphalos;
            // Reapplies the filter with the current file id each time the form opens, so a change
            // of file takes effect here.
            Dataset.Reset(strFilter + Globals.ID_File);
            Page = 1;
            ShowPage();
            // The form always opens on a blank new entry rather than on an existing lot.
            Ende();
        }

        private void Ende()
        {
            // MoveLast then MoveNext puts the cursor past the last lot, the new-entry position.
            // ClearFields empties the fields, and ID_FILE is set at once so the saved lot belongs
            // to the current file.
            Dataset.MoveLast();
            Dataset.MoveNext();
            ClearFields();
            Field("ID_FILE").lVal = Globals.ID_File;
            FillEdit();
            Anzeigen();
        }

        private void Anzeigen()
        {
            // Index is zero-based: the third of five lots shows 'Losbeschreibung 3 von 5', and the
            // new-entry position shows '(neu)'.
            lbUeber.Text = "Losbeschreibung " + (Dataset.Eof ? "(neu)" : (Dataset.Index + 1) + " von " + Dataset.RecordCount);
            tbLosnummer.Focus();
        }

        public override void Read()
        {
            // After base.Read loads the record, the heading and focus are refreshed.
            base.Read();
            Anzeigen();
        }

        /// <summary>
        /// Shows a message and returns the box of the first failing check, or returns null when all
        /// checks pass; later checks can rely on the earlier ones having held.
        /// </summary>
        protected override TextBoxDb Test()
        {
            // A number that converts to 0 is not a valid lot.
            long lNr = Globals.ConvertToLong(Field("Losnummer").lVal);
            if (lNr == 0)
            {
                theApp.ShowMessageHard("Los-Nummer ungültig!", 1, 1);
                return tbLosnummer;
            }
            // Example: 850 and 996 are refused, while 799 and 900 pass.
            if ((lNr >= 800 && lNr <= 899) || lNr == 996)
            {
                theApp.ShowMessageHard("Los-Nummer für Brennholz/NH-Holz reserviert!", 1, 1);
                return tbLosnummer;
            }
            // The scan moves the cursor, so the position is saved and restored on both exits.
            // Skipping iIndex keeps an existing lot from matching its own number when it is saved
            // again.
            int iIndex = Dataset.Index;
            for (Dataset.MoveFirst(); !Dataset.Eof; Dataset.MoveNext())
                if (Dataset.Index != iIndex && Dataset.Load("Losnummer").lVal == lNr)
                {
                    Dataset.Index = iIndex;
                    theApp.ShowMessageHard("Los-Nummer bereits vorhanden!", 1, 1);
                    return tbLosnummer;
                }
            Dataset.Index = iIndex;
            // The production measure and its method are required: each converted value must appear
            // in its code list, long_produktionsmass or long_ermittlungsart.
            if (Array.IndexOf(Globals.long_produktionsmass, Globals.ConvertToLong(Field("Produktionsmaß").lVal)) == -1)
            {
                theApp.ShowMessageHard("Produktionsmaß fehlt!", 1, 1);
                return tbProduktionsmass;
            }
            // Die Holzerfassung prüft ihre Stämme gegen die Art der Maßermittlung des Loses.
            if (Array.IndexOf(Globals.long_ermittlungsart, Globals.ConvertToLong(Field("Ermittlungsart_PM").lVal)) == -1)
            {
                theApp.ShowMessageHard("Art der Maßermittlung fehlt!", 1, 1);
                return tbErmittlungsart_PM;
            }
            // The sale measure, its method and the damage code are optional. Only a value that is
            // set must be in its list, and the sale measure uses the same list as the production
            // measure.
            if (!Field("Verkaufsmaß").IsEmpty && Array.IndexOf(Globals.long_produktionsmass, Field("Verkaufsmaß").lVal.Value) == -1)
            {
                theApp.ShowMessageHard("Verkaufsmaß unzulässig!", 1, 1);
                return tbVerkaufsmass;
            }
            if (!Field("Ermittlungsart_VM").IsEmpty && Array.IndexOf(Globals.long_ermittlungsart, Field("Ermittlungsart_VM").lVal.Value) == -1)
            {
                theApp.ShowMessageHard("Art der Maßermittlung unzulässig!", 1, 1);
                return tbErmittlungsart_VM;
            }
            if (!Field("Los_Holzschaden").IsEmpty && Array.IndexOf(Globals.long_schaden, Field("Los_Holzschaden").lVal.Value) == -1)
            {
                theApp.ShowMessageHard("Holzschaden unzulässig!", 1, 1);
                return tbLos_Holzschaden;
            }
            // A from value greater than the to value is refused, e.g. Zopf 30 to 20. An empty to
            // value skips the check, and an empty from value compares false on the nullable values
            // and passes.
            if (!Field("Zopf_bis").IsEmpty && Field("Zopf_von").lVal > Field("Zopf_bis").lVal)
            {
                theApp.ShowMessageHard("Zopf ungültig!", 1, 1);
                return tbZopf_bis;
            }
            if (!Field("Laenge_bis").IsEmpty && Field("Laenge_von").lVal > Field("Laenge_bis").lVal)
            {
                theApp.ShowMessageHard("Länge ungültig!", 1, 1);
                return tbLaenge_bis;
            }
            return null;
        }

        /// <summary>
        /// Saves the lot; if SaveDs fails, the form stays on the record. From the menu (Hilf 0) the
        /// form stays open on a fresh new entry. Otherwise the saved number goes to the caller, the
        /// caller is marked changed, and btClose_Click returns there.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            this.Focus();
            if (!SaveDs())
                return;
            if (Hilf == 0)
            {
                Ende();
                return;
            }
            // Das neue Los wird wie bei der Auswahl in FormSelLos in den Aufrufer übernommen.
            long? lNr = Field("Losnummer").lVal;
            if (Hilf == 1)
            {
                Globals.theApp.formVorbel.tbLosnummer_Holz.SetValue(lNr);
                Globals.theApp.formVorbel.bChanged = true;
            }
            // The log form is only changed when the lot differs from its current Losnummer_Holz,
            // and its Hilf is set to 2 again.
            if (Hilf == 2 && Globals.theApp.dsHolz.Field("Losnummer_Holz").lVal != lNr)
            {
                Globals.theApp.formHolz.tbLosnummer_Holz.SetValue(lNr);
                Globals.theApp.formHolz.bChanged = true;
                Globals.theApp.formHolz.Hilf = 2;
            }
            if (Hilf == 3)
            {
                Globals.theApp.formStich.tbLosnummer_Holz.SetValue(lNr);
                // Changing the lot of a sample header sets StiCalculated back to 0.
                Globals.theApp.dsStiKopf.Field("StiCalculated").lVal = 0;
                Globals.theApp.formStich.bChanged = true;
            }
            if (Hilf == 6)
            {
                Globals.theApp.formStiVorbel.tbLosnummer_Holz.SetValue(lNr);
                Globals.theApp.formStiVorbel.bChanged = true;
            }
            // Hilf 4 and 5 hand nothing over and only return to the lot selection.
            btClose_Click(sender, e);
        }

        /// <summary>
        /// Each Hilf value leads back to one form; any other value switches nowhere.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            if (Hilf == 0) theApp.SwitchToForm(Globals.theApp.formSelDsg);
            if (Hilf == 1) theApp.SwitchToForm(Globals.theApp.formVorbel);
            if (Hilf == 2) theApp.SwitchToForm(Globals.theApp.formHolz);
            if (Hilf == 3) theApp.SwitchToForm(Globals.theApp.formStich);
            if (Hilf == 4 || Hilf == 5) theApp.SwitchToForm(Globals.theApp.formSelLos);
            if (Hilf == 6) theApp.SwitchToForm(Globals.theApp.formStiVorbel);
        }

        public override void MoveNext()
        {
            // At the new-entry position there is nothing further. Stepping past the last lot opens
            // a fresh new entry through Ende.
            if (Dataset.Eof) return;
            this.Focus();
            if (!Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveNext();
            if (Dataset.Eof) Ende(); else Read();
        }

        public override void MovePrev()
        {
            if (Dataset.Bof) return;
            this.Focus();
            if (!Globals.theApp.Abspeichern(this))
                return;
            Dataset.MovePrev();
            Read();
        }

        private void btLoeschen_Click(object sender, EventArgs e)
        {
            if (Dataset.Eof)
            {
                theApp.PlayHard();
                return;
            }
            if (theApp.ShowMessage3Buttons("Wollen Sie dieses Los wirklich löschen?", "Ja", "Nein", "Abbruch", 1) != DialogResult.Yes)
                return;
            // If a record follows the deleted one, it is read; otherwise Ende opens a new entry.
            // The new-entry position itself cannot be deleted.
            Dataset.DeleteDs();
            if (!Dataset.Eof) Read(); else Ende();
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Only btLoeschen gets a Click handler here; positions and bindings are set in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
            this.lbLosnummer = new Sense.MyLabel();
            this.tbLosnummer = new Sense.TextBoxDb();
            this.lbLosname = new Sense.MyLabel();
            this.tbLosname = new Sense.TextBoxDb();
            this.lbProduktionsmass = new Sense.MyLabel();
            this.tbProduktionsmass = new Sense.TextBoxDb();
            this.lbErmittlungsart_PM = new Sense.MyLabel();
            this.tbErmittlungsart_PM = new Sense.TextBoxDb();
            this.lbVerkaufsmass = new Sense.MyLabel();
            this.tbVerkaufsmass = new Sense.TextBoxDb();
            this.lbErmittlungsart_VM = new Sense.MyLabel();
            this.tbErmittlungsart_VM = new Sense.TextBoxDb();
            this.lbLos_Holzschaden = new Sense.MyLabel();
            this.tbLos_Holzschaden = new Sense.TextBoxDb();
            this.lbLaengenzugabe = new Sense.MyLabel();
            this.tbLaengenzugabe = new Sense.TextBoxDb();
            this.lbZopf = new Sense.MyLabel();
            this.tbZopf_von = new Sense.TextBoxDb();
            this.tbZopf_bis = new Sense.TextBoxDb();
            this.lbLaenge = new Sense.MyLabel();
            this.tbLaenge_von = new Sense.TextBoxDb();
            this.tbLaenge_bis = new Sense.TextBoxDb();
            this.lbLagerort = new Sense.MyLabel();
            this.tbLagerort = new Sense.TextBoxDb();
            this.lbKunde_Name = new Sense.MyLabel();
            this.tbKunde_Name = new Sense.TextBoxDb();
            this.lbKommentar_Loskopf = new Sense.MyLabel();
            this.tbKommentar_Loskopf = new Sense.TextBoxDb();
            this.btLoeschen = new Sense.ButtonKeyb();
            this.SuspendLayout();
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.lbLosnummer.Name = "lbLosnummer";
            this.lbLosnummer.Text = "Los-Nr.:";
            this.tbLosnummer.Name = "tbLosnummer";
            this.tbLosnummer.TabStop = false;
            this.lbLosname.Name = "lbLosname";
            this.lbLosname.Text = "Name:";
            this.tbLosname.Name = "tbLosname";
            this.tbLosname.TabStop = false;
            this.lbProduktionsmass.Name = "lbProduktionsmass";
            this.lbProduktionsmass.Text = "Prod.-Maß:";
            // Die Auswahltastaturen schreiben in Felder dieser Namen (Keyboards.cs).
            this.tbProduktionsmass.Name = "tbProduktionsmaß";
            this.tbProduktionsmass.TabStop = false;
            this.lbErmittlungsart_PM.Name = "lbErmittlungsart_PM";
            this.lbErmittlungsart_PM.Text = "Art der Maßermittlung PM:";
            this.tbErmittlungsart_PM.Name = "tbErmittlungsart_PM";
            this.tbErmittlungsart_PM.TabStop = false;
            this.lbVerkaufsmass.Name = "lbVerkaufsmass";
            this.lbVerkaufsmass.Text = "Verk.-Maß:";
            this.tbVerkaufsmass.Name = "tbVerkaufsmaß";
            this.tbVerkaufsmass.TabStop = false;
            this.lbErmittlungsart_VM.Name = "lbErmittlungsart_VM";
            this.lbErmittlungsart_VM.Text = "Art der Maßermittlung VM:";
            this.tbErmittlungsart_VM.Name = "tbErmittlungsart_VM";
            this.tbErmittlungsart_VM.TabStop = false;
            this.lbLos_Holzschaden.Name = "lbLos_Holzschaden";
            this.lbLos_Holzschaden.Text = "Schaden:";
            this.tbLos_Holzschaden.Name = "tbLos_Holzschaden";
            this.tbLos_Holzschaden.TabStop = false;
            this.lbLaengenzugabe.Name = "lbLaengenzugabe";
            this.lbLaengenzugabe.Text = "Längenzugabe (cm):";
            this.tbLaengenzugabe.Name = "tbLaengenzugabe";
            this.tbLaengenzugabe.TabStop = false;
            this.lbZopf.Name = "lbZopf";
            this.lbZopf.Text = "Zopf:";
            this.tbZopf_von.Name = "tbZopf_von";
            this.tbZopf_von.TabStop = false;
            this.tbZopf_bis.Name = "tbZopf_bis";
            this.tbZopf_bis.TabStop = false;
            this.lbLaenge.Name = "lbLaenge";
            this.lbLaenge.Text = "Länge von-bis:";
            this.tbLaenge_von.Name = "tbLaenge_von";
            this.tbLaenge_von.TabStop = false;
            this.tbLaenge_bis.Name = "tbLaenge_bis";
            this.tbLaenge_bis.TabStop = false;
            this.lbLagerort.Name = "lbLagerort";
            this.lbLagerort.Text = "Lagerort:";
            this.tbLagerort.Name = "tbLagerort";
            this.tbLagerort.TabStop = false;
            this.lbKunde_Name.Name = "lbKunde_Name";
            this.lbKunde_Name.Text = "Kunde:";
            this.tbKunde_Name.Name = "tbKunde_Name";
            this.tbKunde_Name.TabStop = false;
            this.lbKommentar_Loskopf.Name = "lbKommentar_Loskopf";
            this.lbKommentar_Loskopf.Text = "Kommentar:";
            this.tbKommentar_Loskopf.Name = "tbKommentar_Loskopf";
            this.tbKommentar_Loskopf.TabStop = false;
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.TabStop = false;
            this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
            this.Controls.Add(this.lbUeber);
            this.Controls.Add(this.lbLosnummer);
            this.Controls.Add(this.tbLosnummer);
            this.Controls.Add(this.lbLosname);
            this.Controls.Add(this.tbLosname);
            this.Controls.Add(this.lbProduktionsmass);
            this.Controls.Add(this.tbProduktionsmass);
            this.Controls.Add(this.lbErmittlungsart_PM);
            this.Controls.Add(this.tbErmittlungsart_PM);
            this.Controls.Add(this.lbVerkaufsmass);
            this.Controls.Add(this.tbVerkaufsmass);
            this.Controls.Add(this.lbErmittlungsart_VM);
            this.Controls.Add(this.tbErmittlungsart_VM);
            this.Controls.Add(this.lbLos_Holzschaden);
            this.Controls.Add(this.tbLos_Holzschaden);
            this.Controls.Add(this.lbLaengenzugabe);
            this.Controls.Add(this.tbLaengenzugabe);
            this.Controls.Add(this.lbZopf);
            this.Controls.Add(this.tbZopf_von);
            this.Controls.Add(this.tbZopf_bis);
            this.Controls.Add(this.lbLaenge);
            this.Controls.Add(this.tbLaenge_von);
            this.Controls.Add(this.tbLaenge_bis);
            this.Controls.Add(this.lbLagerort);
            this.Controls.Add(this.tbLagerort);
            this.Controls.Add(this.lbKunde_Name);
            this.Controls.Add(this.tbKunde_Name);
            this.Controls.Add(this.lbKommentar_Loskopf);
            this.Controls.Add(this.tbKommentar_Loskopf);
            this.Controls.Add(this.btLoeschen);
            this.Name = "FormLos";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
