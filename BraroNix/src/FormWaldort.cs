/*
 * Edits the forest-location records of the current file in dsWaldort, one record at a time, from a
 * touch keyboard. InitDialog limits the dataset to rows whose ID_FILE is Globals.ID_File, then
 * Ende opens a blank new record after the last row. Each move, jump, return or switch to another
 * form first calls Globals.theApp.Abspeichern and goes ahead only when it returns true. Moving
 * past the last row, or having no rows, always ends in Ende again. Test guards each save: the
 * number must be nonzero and unique, and any Unterabteilung must start with a letter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Waldorte des HABs (dsWaldort). Hilf nennt den Aufrufer, zu dem Zurück führt: 1 HAB-Menü,
    /// 2 Holz (bzw. Einzel-NH), 3 Stichprobe, 6 Stichprobenvorbelegung, 7 Brennholz.
    /// </summary>
    public class FormWaldort : FormDb
    {
        private MyLabel lbUeber;
        private MyLabel lbWaldortnummer;
        private TextBoxDb tbWaldortnummer;
        private MyLabel lbDistrikt;
        private TextBoxDb tbDistrikt;
        private MyLabel lbAbteilung;
        private TextBoxDb tbAbteilung;
        private MyLabel lbUnterabteilung;
        private TextBoxDb tbUnterabteilung;
        private MyLabel lbBestand;
        private TextBoxDb tbBestand;
        private MyLabel lbFlaeche;
        private TextBoxDb tbFlaeche;
        private ButtonKeyb btAnfang;
        private ButtonKeyb btEnde;
        private ButtonKeyb btLosbeschreibung;
        private ButtonKeyb btVorbelegung;
        private ButtonKeyb btLoeschen;

        public FormWaldort(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsWaldort;
            Keyboard = Keyboards.keyb_waldort;

            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbWaldortnummer.Bounds = new Rectangle(0, 55, 200, 30);
            tbWaldortnummer.Bounds = new Rectangle(200, 50, 80, 35);
            lbDistrikt.Bounds = new Rectangle(0, 110, 200, 30);
            tbDistrikt.Bounds = new Rectangle(200, 105, 80, 35);
            lbAbteilung.Bounds = new Rectangle(400, 110, 200, 30);
            tbAbteilung.Bounds = new Rectangle(600, 105, 80, 35);
            lbUnterabteilung.Bounds = new Rectangle(0, 165, 200, 30);
            tbUnterabteilung.Bounds = new Rectangle(200, 160, 80, 35);
            lbBestand.Bounds = new Rectangle(400, 165, 200, 30);
            tbBestand.Bounds = new Rectangle(600, 160, 80, 35);
            lbFlaeche.Bounds = new Rectangle(0, 220, 200, 30);
            tbFlaeche.Bounds = new Rectangle(200, 215, 100, 35);
            // Only tbUnterabteilung gets keyb_alpha. The other boxes pass null for that argument.
            tbWaldortnummer.SetProperties(Dataset.Field("Waldortnummer"), 1, null, lbWaldortnummer, null, 0);
            tbDistrikt.SetProperties(Dataset.Field("Distrikt"), 1, null, lbDistrikt, null, 1);
            tbAbteilung.SetProperties(Dataset.Field("Abteilung"), 1, null, lbAbteilung, null, 2);
            tbUnterabteilung.SetProperties(Dataset.Field("Unterabteilung"), 1, Keyboards.keyb_alpha, lbUnterabteilung, null, 3);
            tbBestand.SetProperties(Dataset.Field("Bestand"), 1, null, lbBestand, null, 4);
            tbFlaeche.SetProperties(Dataset.Field("Flaeche"), 1, null, lbFlaeche, null, 5);
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_waldort;
            // The filter keeps the dataset on this file's rows, so the scans in Ende and Test
            // compare only numbers within the same file.
            Dataset.Reset("ID_FILE = " + Globals.ID_File);
            Page = 1;
            ShowPage();
            // The form opens on a blank new record, not on the first stored one.
            Ende();
        }

        /// <summary>
        /// Neuer Waldort hinter dem letzten, mit der nächsten freien Waldortnummer.
        /// </summary>
        private void Ende()
        {
            // The scan takes the largest stored number and adds one. For example, 3, 7 and 5 give
            // 8, and an empty dataset gives 1. The loop leaves the dataset at Eof, which Anzeigen
            // reads as a new record.
            long lNr = 0;
            for (Dataset.MoveFirst(); !Dataset.Eof; Dataset.MoveNext())
                lNr = Math.Max(lNr, Globals.ConvertToLong(Dataset.Load("Waldortnummer").lVal));
            ClearFields();
            // ClearFields empties every field, so the file ID is set again here to tie the new
            // record to the current file.
            Field("ID_FILE").lVal = Globals.ID_File;
            tbWaldortnummer.SetValue(lNr + 1);
            Anzeigen();
        }

        private void Anzeigen()
        {
            // Index counts from 0, so index 2 of 5 rows shows "Waldort 3 von 5".
            lbUeber.Text = "Waldort " + (Dataset.Eof ? "(neu)" : (Dataset.Index + 1) + " von " + Dataset.RecordCount);
            tbWaldortnummer.Focus();
        }

        public override void Read()
        {
            base.Read();
            Anzeigen();
        }

        protected override TextBoxDb Test()
        {
            // Each check returns the box holding the bad value, and null is returned only when
            // every check passes. A missing number and 0 are both refused.
            if (Field("Waldortnummer").lVal == null || Field("Waldortnummer").lVal == 0)
            {
                theApp.ShowMessageHard("Waldortnummer fehlt!", 1, 1);
                return tbWaldortnummer;
            }
            // WO_Index der Datensätze verweist auf die Waldortnummer, sie muss im HAB eindeutig sein.
            int iIndex = Dataset.Index;
            for (Dataset.MoveFirst(); !Dataset.Eof; Dataset.MoveNext())
                if (Dataset.Index != iIndex && Dataset.Load("Waldortnummer").lVal == Field("Waldortnummer").lVal)
                {
                    Dataset.Index = iIndex;
                    theApp.ShowMessageHard("Waldortnummer bereits vorhanden!", 1, 1);
                    return tbWaldortnummer;
                }
            Dataset.Index = iIndex;
            // Die Unterabteilung wird in der Übertragung als Buchstabenposition geschrieben.
            string strUa = Field("Unterabteilung").GetFormatedValue().ToLower();
            if (!Field("Unterabteilung").IsEmpty && (strUa[0] < 'a' || strUa[0] > 'z'))
            {
                theApp.ShowMessageHard("Unterabteilung unzulässig!", 1, 1);
                return tbUnterabteilung;
            }
            return null;
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            // Focus leaves the text box before saving. A successful save goes straight on to a new
            // record with the next number.
            this.Focus();
            if (SaveDs())
                Ende();
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            // Each Hilf value maps to one caller form. Hilf 2 picks formEinzelNH when HABArt is
            // "X", otherwise formHolz. Any value not listed here switches nowhere.
            if (Hilf == 1) theApp.SwitchToForm(Globals.theApp.formSelDsg);
            if (Hilf == 2)
                if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() == "X")
                    theApp.SwitchToForm(Globals.theApp.formEinzelNH);
                else
                    theApp.SwitchToForm(Globals.theApp.formHolz);
            if (Hilf == 3) theApp.SwitchToForm(Globals.theApp.formStich);
            if (Hilf == 6) theApp.SwitchToForm(Globals.theApp.formStiVorbel);
            if (Hilf == 7) theApp.SwitchToForm(Globals.theApp.formBrennholz);
        }

        public override void MoveNext()
        {
            // At Eof the form is already on the new record, so there is nothing further to move
            // to.
            if (Dataset.Eof) return;
            this.Focus();
            if (!Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveNext();
            // Stepping past the last row opens a new record instead of showing an empty one.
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

        private void btAnfang_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveFirst();
            // With no rows, MoveFirst leaves Eof and a new record is opened.
            if (!Dataset.Eof) Read(); else Ende();
        }

        private void btEnde_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveLast();
            if (!Dataset.Eof) Read(); else Ende();
        }

        private void btLoeschen_Click(object sender, EventArgs e)
        {
            // The unsaved new record cannot be deleted, so only a sound plays.
            if (Dataset.Eof)
            {
                theApp.PlayHard();
                return;
            }
            if (theApp.ShowMessage3Buttons("Wollen Sie diesen Waldort wirklich löschen?", "Ja", "Nein", "Abbruch", 1) != DialogResult.Yes)
                return;
            // Only "Ja" deletes. Afterwards the form shows the row the dataset now stands on, or
            // opens a new record if none is left.
            Dataset.DeleteDs();
            if (!Dataset.Eof) Read(); else Ende();
        }

        private void btLosbeschreibung_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Globals.theApp.formLos.Hilf = 0;
            theApp.SwitchToForm(Globals.theApp.formLos);
        }

        private void btVorbelegung_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            theApp.SwitchToForm(Globals.theApp.formVorbel);
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
            this.lbWaldortnummer = new Sense.MyLabel();
            this.tbWaldortnummer = new Sense.TextBoxDb();
            this.lbDistrikt = new Sense.MyLabel();
            this.tbDistrikt = new Sense.TextBoxDb();
            this.lbAbteilung = new Sense.MyLabel();
            this.tbAbteilung = new Sense.TextBoxDb();
            this.lbUnterabteilung = new Sense.MyLabel();
            this.tbUnterabteilung = new Sense.TextBoxDb();
            this.lbBestand = new Sense.MyLabel();
            this.tbBestand = new Sense.TextBoxDb();
            this.lbFlaeche = new Sense.MyLabel();
            this.tbFlaeche = new Sense.TextBoxDb();
            this.btAnfang = new Sense.ButtonKeyb();
            this.btEnde = new Sense.ButtonKeyb();
            this.btLosbeschreibung = new Sense.ButtonKeyb();
            this.btVorbelegung = new Sense.ButtonKeyb();
            this.btLoeschen = new Sense.ButtonKeyb();
            this.SuspendLayout();
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.lbWaldortnummer.Name = "lbWaldortnummer";
            this.lbWaldortnummer.Text = "Waldortnummer:";
            this.tbWaldortnummer.Name = "tbWaldortnummer";
            this.tbWaldortnummer.TabStop = false;
            this.lbDistrikt.Name = "lbDistrikt";
            this.lbDistrikt.Text = "Distrikt:";
            this.tbDistrikt.Name = "tbDistrikt";
            this.tbDistrikt.TabStop = false;
            this.lbAbteilung.Name = "lbAbteilung";
            this.lbAbteilung.Text = "Abteilung:";
            this.tbAbteilung.Name = "tbAbteilung";
            this.tbAbteilung.TabStop = false;
            this.lbUnterabteilung.Name = "lbUnterabteilung";
            this.lbUnterabteilung.Text = "Unterabteilung:";
            this.tbUnterabteilung.Name = "tbUnterabteilung";
            this.tbUnterabteilung.TabStop = false;
            this.tbUnterabteilung.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.lbBestand.Name = "lbBestand";
            this.lbBestand.Text = "Bestand:";
            this.tbBestand.Name = "tbBestand";
            this.tbBestand.TabStop = false;
            this.lbFlaeche.Name = "lbFlaeche";
            this.lbFlaeche.Text = "Fläche (ha):";
            this.tbFlaeche.Name = "tbFlaeche";
            this.tbFlaeche.TabStop = false;
            this.btAnfang.Name = "btAnfang";
            this.btAnfang.TabStop = false;
            this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
            this.btEnde.Name = "btEnde";
            this.btEnde.TabStop = false;
            this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
            this.btLosbeschreibung.Name = "btLosbeschreibung";
            this.btLosbeschreibung.TabStop = false;
            this.btLosbeschreibung.Click += new System.EventHandler(this.btLosbeschreibung_Click);
            this.btVorbelegung.Name = "btVorbelegung";
            this.btVorbelegung.TabStop = false;
            this.btVorbelegung.Click += new System.EventHandler(this.btVorbelegung_Click);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.TabStop = false;
            this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
            this.Controls.Add(this.lbUeber);
            this.Controls.Add(this.lbWaldortnummer);
            this.Controls.Add(this.tbWaldortnummer);
            this.Controls.Add(this.lbDistrikt);
            this.Controls.Add(this.tbDistrikt);
            this.Controls.Add(this.lbAbteilung);
            this.Controls.Add(this.tbAbteilung);
            this.Controls.Add(this.lbUnterabteilung);
            this.Controls.Add(this.tbUnterabteilung);
            this.Controls.Add(this.lbBestand);
            this.Controls.Add(this.tbBestand);
            this.Controls.Add(this.lbFlaeche);
            this.Controls.Add(this.tbFlaeche);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btLosbeschreibung);
            this.Controls.Add(this.btVorbelegung);
            this.Controls.Add(this.btLoeschen);
            this.Name = "FormWaldort";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
