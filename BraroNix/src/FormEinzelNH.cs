/*
 * Enters NH wood one record at a time into dsHolz, filtered to Sorte NH and the current ID_FILE.
 * Each new record is given Losnummer_Holz 996 and the unit "fm oR ". Ende builds a new record from
 * the last stored one, Test checks the fields in a fixed order, and Calc keeps holzart_code and
 * Festmeter_oR in step with what was typed. The Waldort box is display only. Tapping it switches
 * to the Waldort selection or entry form, and InitDialog recognizes that return and only refreshes
 * the Waldort text, keeping the record that is being entered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Einzelerfassung von NH-Holz für HABs der Art "X": Holzsätze der Sorte NH im Los 996
    /// (dsHolz), wie sie FormHolz für diese HABs anlegt.
    /// </summary>
    public class FormEinzelNH : FormDb
    {
        private MyLabel lbUeber;
        private MyLabel lbHolznummer;
        private TextBoxDb tbHolznummer;
        private MyLabel lbHolzart;
        private TextBoxDb tbHolzart;
        private MyLabel lbBHD_Gruppe;
        private TextBoxDb tbBHD_Gruppe;
        private MyLabel lbMBT_Befahrbarkeit;
        private TextBoxDb tbMBT_Befahrbarkeit;
        private MyLabel lbProduktionsmenge;
        private TextBoxDb tbProduktionsmenge;
        private MyLabel lbBemerkung_holz;
        private TextBoxDb tbBemerkung_holz;
        private MyLabel lbWaldort;
        private TextBoxDb tbWaldort;

        public FormEinzelNH(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsHolz;
            Keyboard = Keyboards.keyb_ziffern;

            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbHolznummer.Bounds = new Rectangle(0, 40, 120, 30);
            tbHolznummer.Bounds = new Rectangle(0, 70, 120, 35);
            lbHolzart.Bounds = new Rectangle(120, 40, 100, 30);
            tbHolzart.Bounds = new Rectangle(120, 70, 100, 35);
            lbBHD_Gruppe.Bounds = new Rectangle(220, 40, 100, 30);
            tbBHD_Gruppe.Bounds = new Rectangle(220, 70, 100, 35);
            lbMBT_Befahrbarkeit.Bounds = new Rectangle(320, 40, 100, 30);
            tbMBT_Befahrbarkeit.Bounds = new Rectangle(320, 70, 100, 35);
            lbProduktionsmenge.Bounds = new Rectangle(420, 40, 160, 30);
            tbProduktionsmenge.Bounds = new Rectangle(420, 70, 160, 35);
            lbWaldort.Bounds = new Rectangle(580, 40, 220, 30);
            tbWaldort.Bounds = new Rectangle(580, 70, 220, 35);
            lbBemerkung_holz.Bounds = new Rectangle(0, 125, 150, 30);
            tbBemerkung_holz.Bounds = new Rectangle(150, 120, 650, 35);

            tbHolznummer.SetProperties(Dataset.Field("Holznummer"), 1, null, lbHolznummer, null, 0);
            tbHolzart.SetProperties(Dataset.Field("Holzart"), 1, Keyboards.keyb_holzart, lbHolzart, null, 1);
            tbBHD_Gruppe.SetProperties(Dataset.Field("BHD_Gruppe"), 1, Keyboards.keyb_bhd, lbBHD_Gruppe, null, 2);
            tbMBT_Befahrbarkeit.SetProperties(Dataset.Field("MBT_Befahrbarkeit"), 1, Keyboards.keyb_bef, lbMBT_Befahrbarkeit, null, 3);
            tbProduktionsmenge.SetProperties(Dataset.Field("Produktionsmenge"), 1, null, lbProduktionsmenge, null, 4);
            tbBemerkung_holz.SetProperties(Dataset.Field("Bemerkung_holz"), 1, Keyboards.keyb_alpha, lbBemerkung_holz, null, 5);
            // Der Waldort wird nicht bearbeitet, sondern nur als Text gezeigt; Antippen öffnet die Auswahl.
            tbWaldort.SetProperties(new ClassDbField("Waldort", ValidationType.Text, 100, 0), 1, null, lbWaldort, null, 6);
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_ziffern;
            // On return from Waldort selection or entry, the dataset is not reset, so the unsaved
            // record and its WO_Index stay in place.
            if (Globals.theApp.oldForm == Globals.theApp.formSelWaldort || Globals.theApp.oldForm == Globals.theApp.formWaldort)
            {
                SetWaldort();
                tbProduktionsmenge.Focus();
                return;
            }
            lbUeber.Text = "NH-Holz Einzelerfassung - HAB-Name: " + Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(' ');
            // Only NH records of the current file are loaded here.
            Dataset.Reset("Sorte = 'NH' AND ID_FILE = " + Globals.ID_File.ToString());
            Page = 1;
            ShowPage();
            Ende();
        }

        /// <summary>
        /// Neuer Satz hinter dem letzten: Holznummer + 1, Holzart, BHD, Befahrbarkeit und Waldort
        /// bleiben vom letzten Satz stehen.
        /// </summary>
        private void Ende()
        {
            Dataset.MoveLast();
            // With no stored NH records the fields are cleared and numbering starts at 1.
            // Otherwise the last record is read and its Holznummer is increased by one, for
            // example 41 becomes 42. Holzart, BHD_Gruppe, MBT_Befahrbarkeit and WO_Index carry
            // over, while quantity, volume and remark are emptied.
            if (Dataset.Eof)
            {
                ClearFields();
                Field("Holznummer").lVal = 1;
            }
            else
            {
                Dataset.Read();
                Field("Holznummer").lVal = Field("Holznummer").lVal + 1;
                Field("Produktionsmenge").lVal = null;
                Field("Festmeter_oR").lVal = null;
                Field("Bemerkung_holz").strVal = null;
            }
            // Moving past the last record places the prepared values on the new-record position.
            // The fixed fields are set after that move.
            Dataset.MoveNext();
            Field("ID_FILE").lVal = Globals.ID_File;
            Field("Sorte").strVal = "NH";
            Field("Losnummer_Holz").lVal = 996;
            Field("P_einheit_kurz").strVal = "fm oR ";
            // bChanged is reset so that the prefilled values alone do not count as a change.
            bChanged = false;
            FillEdit();
            SetWaldort();
            // For the very first record the Holzart field gets focus. After that, the values
            // carried over allow entry to start at the quantity.
            if (Dataset.RecordCount == 0)
                tbHolzart.Focus();
            else
                tbProduktionsmenge.Focus();
        }

        public override void Read()
        {
            base.Read();
            SetWaldort();
        }

        private void SetWaldort()
        {
            string strWaldort = "kein Waldort";
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
            // Scans every Waldort of the file and matches its Waldortnummer against WO_Index. If
            // several match, the last one wins. Without a match the text stays "kein Waldort".
            while (!Globals.theApp.dsWaldort.Eof)
            {
                if (Field("WO_Index").lVal != null && Field("WO_Index").lVal == Globals.theApp.dsWaldort.Load("Waldortnummer").lVal)
                    strWaldort = Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue();
                Globals.theApp.dsWaldort.MoveNext();
            }
            tbWaldort.SetValue(strWaldort);
        }

        public override void FieldEntered(string lastfield)
        {
            if (lastfield == "Waldort")
            {
                // Focus moves to the quantity before switching forms, so the Waldort box is not
                // left as the active field.
                tbProduktionsmenge.Focus();
                Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
                if (!Globals.theApp.dsWaldort.Eof)
                {
                    // Hilf 2 is passed to the selection form, or to both Waldort forms when none
                    // exist yet. Answering anything but "Ja" leaves this form showing the quantity
                    // field.
                    Globals.theApp.formSelWaldort.Hilf = 2;
                    theApp.SwitchToForm(Globals.theApp.formSelWaldort);
                }
                else if (Globals.theApp.ShowMessage3Buttons("Es wurden noch keine Waldorte definiert! Wollen Sie diese jetzt eingeben?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes)
                {
                    Globals.theApp.formSelWaldort.Hilf = 2;
                    Globals.theApp.formWaldort.Hilf = 2;
                    theApp.SwitchToForm(Globals.theApp.formWaldort);
                }
            }
        }

        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            // The Holzart text is looked up in Globals.text_holzart, and holzart_code takes the
            // entry at the same index in Globals.holzart_code. A text not in the list leaves
            // holzart_code unchanged.
            if (lastfield == "Holzart" && Array.IndexOf(Globals.text_holzart, Field("Holzart").GetFormatedValue()) != -1)
                Field("holzart_code").lVal = Globals.holzart_code[Array.IndexOf(Globals.text_holzart, Field("Holzart").GetFormatedValue())];
            if (lastfield == "Produktionsmenge")
                Field("Festmeter_oR").lVal = Field("Produktionsmenge").lVal;
        }

        /// <summary>
        /// Prüfungen wie in der Holzerfassung für dieselben Felder.
        /// </summary>
        protected override TextBoxDb Test()
        {
            // The checks run in a fixed order. The first failure shows a message and returns the
            // box to focus. Holznummer rejects null, zero, and anything from 900000 upward.
            if (Field("Holznummer").lVal == null || Field("Holznummer").lVal == 0 || Field("Holznummer").lVal >= 900000)
            {
                theApp.ShowMessageHard("Holznummer ungültig (1-899999)!", 1, 1);
                return tbHolznummer;
            }
            if (Field("Holzart").IsEmpty)
            {
                theApp.ShowMessageHard("Holzart fehlt!", 1, 1);
                return tbHolzart;
            }
            if (Array.IndexOf(Globals.text_holzart, Field("Holzart").GetFormatedValue()) == -1)
            {
                theApp.ShowMessageHard("Holzart unzulässig!", 1, 1);
                return tbHolzart;
            }
            // BHD_Gruppe must be one of Globals.long_bhd. Befahrbarkeit is compared by its
            // formatted text against Globals.long_bef.
            if (Field("BHD_Gruppe").lVal == null || Array.IndexOf(Globals.long_bhd, Field("BHD_Gruppe").lVal) == -1)
            {
                theApp.ShowMessageHard("BHD-Gruppe unzulässig!", 1, 1);
                return tbBHD_Gruppe;
            }
            if (Field("MBT_Befahrbarkeit").IsEmpty || Array.IndexOf(Globals.long_bef, Field("MBT_Befahrbarkeit").GetFormatedValue()) == -1)
            {
                theApp.ShowMessageHard("Befahrbarkeit ungültig!", 1, 1);
                return tbMBT_Befahrbarkeit;
            }
            if (Field("Produktionsmenge").lVal == null || Field("Produktionsmenge").lVal == 0)
            {
                theApp.ShowMessageHard("Produktionsmenge eingeben!", 1, 1);
                return tbProduktionsmenge;
            }
            // A missing WO_Index (null or 0) sends focus to the quantity box, because the Waldort
            // box itself cannot be edited.
            if (Field("WO_Index").lVal == null || Field("WO_Index").lVal == 0)
            {
                theApp.ShowMessageHard("Waldort fehlt!", 1, 1);
                return tbProduktionsmenge;
            }
            // The remark must contain none of the listed characters, which include both quote
            // marks and both slashes.
            if (Field("Bemerkung_holz").GetFormatedValue().IndexOfAny(new char[] { '<', '>', '?', '"', ':', '|', '\\', '/', '*', '\'' }) >= 0)
            {
                theApp.ShowMessageHard("In der Bemerkung befindet sich ein unerlaubtes Sonderzeichen!", 1, 1);
                return tbBemerkung_holz;
            }
            return null;
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            this.Focus();
            // bChanged is taken before saving, so the state before SaveDs decides whether
            // ClearFallpruefung runs.
            bool bGeaendert = bChanged;
            if (SaveDs())
            {
                if (bGeaendert)
                    Globals.theApp.formSelFile.ClearFallpruefung();
                // After a successful save, a new record is always prepared, not the next stored
                // one.
                Ende();
            }
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            theApp.SwitchToForm(Globals.theApp.formSelDsg);
        }

        public override void MoveNext()
        {
            this.Focus();
            // Nothing happens on the new-record position or when Abspeichern refuses.
            if (Dataset.Eof || !Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveNext();
            if (Dataset.Eof)
                Ende();
            else
                Read();
            tbProduktionsmenge.Focus();
        }

        public override void MovePrev()
        {
            this.Focus();
            // Nothing happens with no records, or on the first stored record (Bof without Eof).
            // From the new-record position the step goes to the last stored record.
            if (Dataset.RecordCount == 0 || (Dataset.Bof && !Dataset.Eof) || !Globals.theApp.Abspeichern(this))
                return;
            if (Dataset.Eof)
                Dataset.MoveLast();
            else
                Dataset.MovePrev();
            Read();
            tbProduktionsmenge.Focus();
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lbUeber = Neu(new MyLabel(), "lbUeber", "");
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.lbHolznummer = Neu(new MyLabel(), "lbHolznummer", "Holznr.");
            this.tbHolznummer = Neu(new TextBoxDb(), "tbHolznummer", "");
            this.lbHolzart = Neu(new MyLabel(), "lbHolzart", "HA");
            this.tbHolzart = Neu(new TextBoxDb(), "tbHolzart", "");
            this.lbBHD_Gruppe = Neu(new MyLabel(), "lbBHD_Gruppe", "BHD");
            this.tbBHD_Gruppe = Neu(new TextBoxDb(), "tbBHD_Gruppe", "");
            this.lbMBT_Befahrbarkeit = Neu(new MyLabel(), "lbMBT_Befahrbarkeit", "Bef.");
            this.tbMBT_Befahrbarkeit = Neu(new TextBoxDb(), "tbMBT_Befahrbarkeit", "");
            this.lbProduktionsmenge = Neu(new MyLabel(), "lbProduktionsmenge", "Menge fm oR");
            this.tbProduktionsmenge = Neu(new TextBoxDb(), "tbProduktionsmenge", "");
            this.lbBemerkung_holz = Neu(new MyLabel(), "lbBemerkung_holz", "Bemerkung:");
            this.tbBemerkung_holz = Neu(new TextBoxDb(), "tbBemerkung_holz", "");
            this.lbWaldort = Neu(new MyLabel(), "lbWaldort", "Waldort");
            this.tbWaldort = Neu(new TextBoxDb(), "tbWaldort", "");
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "FormEinzelNH";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the name and text, turns off TabStop, adds the control to the form, and returns it
        /// typed, so each field in InitializeComponent is created in a single line.
        /// </summary>
        private T Neu<T>(T c, string name, string text) where T : Control
        {
            c.Name = name;
            c.Text = text;
            c.TabStop = false;
            this.Controls.Add(c);
            return c;
        }
        #endregion
    }
}
