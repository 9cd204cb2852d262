/*
 * Edits the header of a pile-recording case held in dsPolterKopf, and InitDialog picks the mode
 * from Hilf. With -1 a case is created by hand. With -2 the header is copied from the HAB
 * currently loaded in dsKopf. Any other value reads the current record for editing. For -2 it
 * first searches dsPolterKopf for a record with the same Interne_ID, and if one exists it switches
 * to editing it, so this path never creates a second case for the same HAB. Enter resets the check
 * flags when something changed, saves, stores the record identity in Globals.ID_Polter and moves
 * on. Erfassung and Zurueck are static so that FormPolterSatz can use the same routing back to the
 * calling capture form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Kopfdaten eines Poltererfassungsfalls (dsPolterKopf). Hilf -2 übernimmt den Kopf des
    /// gewählten HABs samt Interne_ID, Hilf -1 legt einen Fall von Hand an, sonst wird bearbeitet.
    /// </summary>
    public class FormPolterKopf : FormDb
    {
        /// <summary>
        /// Each label and text-box pair is created in InitializeComponent, then placed and bound to
        /// a dsPolterKopf field in the constructor; the last SetProperties argument numbers the
        /// boxes 0 to 9 in screen order.
        /// </summary>
        private MyLabel lbUeber;
        private MyLabel lbHab_Name;
        private TextBoxDb tbHab_Name;
        private MyLabel lbHab_Nr;
        private TextBoxDb tbHab_Nr;
        private MyLabel lbForstamt;
        private TextBoxDb tbForstamt;
        private MyLabel lbForstrevier;
        private TextBoxDb tbForstrevier;
        private MyLabel lbBetrieb;
        private TextBoxDb tbBetrieb;
        private MyLabel lbErsteller;
        private TextBoxDb tbErsteller;
        private MyLabel lbDatum_Tag;
        private TextBoxDb tbDatum_Tag;
        private MyLabel lbDatum_Monat;
        private TextBoxDb tbDatum_Monat;
        private MyLabel lbDatum_Jahr;
        private TextBoxDb tbDatum_Jahr;
        private MyLabel lbKommentar_Polterkopf;
        private TextBoxDb tbKommentar_Polterkopf;

        public FormPolterKopf(ClassAppBase app, int theme)
            : base(app, theme)
        {
            // The controls must exist before the Bounds and SetProperties calls below, and Dataset
            // must be assigned before the bindings, because each SetProperties call reads
            // Dataset.Field.
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsPolterKopf;
            Keyboard = Keyboards.keyb_alpha;

            // Fixed pixel layout for the 800x600 client area: the rows start at 40, 84, 128, 172
            // and 216, 44 pixels apart, and each label sits 5 pixels below the top of its box.
            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbHab_Name.Bounds = new Rectangle(0, 45, 150, 30);
            tbHab_Name.Bounds = new Rectangle(150, 40, 450, 35);
            lbHab_Nr.Bounds = new Rectangle(600, 45, 100, 30);
            tbHab_Nr.Bounds = new Rectangle(700, 40, 100, 35);
            lbForstamt.Bounds = new Rectangle(0, 89, 150, 30);
            tbForstamt.Bounds = new Rectangle(150, 84, 80, 35);
            lbForstrevier.Bounds = new Rectangle(250, 89, 110, 30);
            tbForstrevier.Bounds = new Rectangle(360, 84, 60, 35);
            lbBetrieb.Bounds = new Rectangle(440, 89, 90, 30);
            tbBetrieb.Bounds = new Rectangle(530, 84, 90, 35);
            lbErsteller.Bounds = new Rectangle(0, 133, 150, 30);
            tbErsteller.Bounds = new Rectangle(150, 128, 650, 35);
            // The date row places the day box, a "." label, the month box, another "." label and
            // the year box side by side, so it reads as day.month.year.
            lbDatum_Tag.Bounds = new Rectangle(0, 177, 150, 30);
            tbDatum_Tag.Bounds = new Rectangle(150, 172, 50, 35);
            lbDatum_Monat.Bounds = new Rectangle(200, 177, 15, 30);
            tbDatum_Monat.Bounds = new Rectangle(215, 172, 50, 35);
            lbDatum_Jahr.Bounds = new Rectangle(265, 177, 15, 30);
            tbDatum_Jahr.Bounds = new Rectangle(280, 172, 90, 35);
            lbKommentar_Polterkopf.Bounds = new Rectangle(0, 221, 150, 30);
            tbKommentar_Polterkopf.Bounds = new Rectangle(150, 216, 650, 35);

            // Binds each box to its field in dsPolterKopf and to the label in front of it.
            tbHab_Name.SetProperties(Dataset.Field("Hab_Name"), 1, null, lbHab_Name, null, 0);
            tbHab_Nr.SetProperties(Dataset.Field("Hab_Nr"), 1, null, lbHab_Nr, null, 1);
            tbForstamt.SetProperties(Dataset.Field("Forstamt"), 1, null, lbForstamt, null, 2);
            tbForstrevier.SetProperties(Dataset.Field("Forstrevier"), 1, null, lbForstrevier, null, 3);
            tbBetrieb.SetProperties(Dataset.Field("Betrieb"), 1, null, lbBetrieb, null, 4);
            tbErsteller.SetProperties(Dataset.Field("Ersteller"), 1, null, lbErsteller, null, 5);
            tbDatum_Tag.SetProperties(Dataset.Field("Datum_Tag"), 1, null, lbDatum_Tag, null, 6);
            tbDatum_Monat.SetProperties(Dataset.Field("Datum_Monat"), 1, null, lbDatum_Monat, null, 7);
            tbDatum_Jahr.SetProperties(Dataset.Field("Datum_Jahr"), 1, null, lbDatum_Jahr, null, 8);
            tbKommentar_Polterkopf.SetProperties(Dataset.Field("Kommentar_Polterkopf"), 1, null, lbKommentar_Polterkopf, null, 9);
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_alpha;
            // Taking over a HAB: before anything is cleared, check whether a case with this HAB's
            // Interne_ID already exists.
            if (Hilf == -2)
            {
                // Zu einem HAB gibt es nur einen Fall: ein vorhandener wird zum Bearbeiten geöffnet.
                string strID = Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue();
                // Linear scan from the start of dsPolterKopf; it stops on the first record with a
                // matching formatted Interne_ID, or at Eof when there is none.
                Dataset.Reset(null);
                while (!Dataset.Eof && Dataset.Load("Interne_ID").GetFormatedValue() != strID)
                    Dataset.MoveNext();
                // A match leaves the dataset positioned on that record; setting Hilf to 0 sends
                // InitDialog into the Read branch below instead of creating a new record.
                if (!Dataset.Eof)
                {
                    Globals.theApp.ShowMessageOk("Zu diesem HAB existiert bereits ein Poltererfassungsfall!");
                    Hilf = 0;
                }
            }
            if (Hilf == -1 || Hilf == -2)
            {
                // Both creation modes start from empty fields and then fill only what they know.
                ClearFields();
                if (Hilf == -1)
                {
                    // A hand-made case takes forest office, district and creator from the system
                    // settings in dsSystem.
                    tbForstamt.SetValue(Globals.theApp.dsSystem.Field("Forstamt_Nummer").lVal);
                    tbForstrevier.SetValue(Globals.theApp.dsSystem.Field("Forstrevier_Nummer").lVal);
                    tbErsteller.SetValue(Globals.theApp.dsSystem.Field("Ersteller_Name").strVal);
                    // A fresh GUID becomes the link key. No dsKopf record carries it, so
                    // FormPolterSatz finds no HAB for a hand-made case.
                    Field("Interne_ID").strVal = Guid.NewGuid().ToString();
                }
                else
                {
                    // HAB-Übernahme: gleiche Interne_ID verbindet HAB und Poltererfassungsfall.
                    foreach (string s in new string[] { "Hab_Name", "Hab_Nr", "Forstamt", "Forstrevier", "Betrieb", "Ersteller", "Interne_ID" })
                    {
                        ClassDbField k = Globals.theApp.dsKopf.Load(s);
                        // The copy method is chosen by the type of the target field: numeric
                        // fields go through lVal, all others through strVal.
                        if (Field(s).Type == ValidationType.Numeric) Field(s).lVal = k.lVal;
                        else Field(s).strVal = k.strVal;
                    }
                }
                // MoveLast followed by MoveNext places the dataset past the last record, the same
                // position FormPolterSatz.Ende uses for a new record.
                Dataset.MoveLast();
                Dataset.MoveNext();
                // DateTime.Now is read once, so day, month and year always come from the same
                // moment, even at midnight.
                DateTime now = DateTime.Now;
                Field("Datum_Tag").lVal = now.Day;
                Field("Datum_Monat").lVal = now.Month;
                Field("Datum_Jahr").lVal = now.Year;
                // A new case starts with zero for Anzahl_Due and Due_Status and with Fallpruefung
                // 0, meaning not yet checked.
                Field("Anzahl_Due").lVal = 0;
                Field("Due_Status").lVal = 0;
                Field("Fallpruefung").lVal = 0;
                // Copies the field values set above into the text boxes.
                FillEdit();
            }
            else
                Read();
            lbUeber.Text = "Poltererfassungsfall - Kopfdaten";
            Page = 1;
            ShowPage();
            tbHab_Name.Focus();
        }

        protected override TextBoxDb Test()
        {
            // Only the name is mandatory. The return value is the box to focus on error, and null
            // means the record passes.
            if (Field("Hab_Name").IsEmpty)
            {
                theApp.ShowMessageHard("Name fehlt!", 1, 1);
                return tbHab_Name;
            }
            return null;
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            // When Abspeichern returns false, the form stays open.
            if (!Globals.theApp.Abspeichern(this))
                return;
            // From a capture form, Zurueck(true) returns there with the discard flag set.
            // Otherwise the list depends on Hilf: 0 (editing) returns to formSelDsgPolter, and a
            // creation mode returns to formSelPolter.
            if (Erfassung())
                Zurueck(true);
            else if (Hilf == 0)
                theApp.SwitchToForm(Globals.theApp.formSelDsgPolter);
            else
                theApp.SwitchToForm(Globals.theApp.formSelPolter);
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            this.Focus();
            // Geänderte Kopfdaten verlangen eine neue Fallprüfung.
            if (bChanged)
            {
                // Both flags drop to 0 together, so a previously checked case must be checked
                // again.
                Field("Fallpruefung").lVal = 0;
                Field("Due_Status").lVal = 0;
            }
            if (SaveDs())
            {
                // FormPolterSatz filters its piles with "ID_FILE = " plus this identity, so
                // ID_Polter must be set before switching there.
                Globals.ID_Polter = Dataset.Identity;
                // Hilf goes back to 0 so that the next InitDialog opens this case for editing
                // rather than creating another.
                Hilf = 0;
                // Aus Holz-, Stichproben- oder Brennholzerfassung geht es weiter zum Polter des Satzes.
                if (Erfassung())
                    theApp.SwitchToForm(Globals.theApp.formPolterSatz);
                else
                    theApp.SwitchToForm(Globals.theApp.formSelDsgPolter);
            }
        }

        /// <summary>
        /// Aufruf aus der Holz- (iPoltererfassung 1), Stichproben- (2) oder Brennholzerfassung (3).
        /// </summary>
        public static bool Erfassung()
        {
            // True only for 1, 2 or 3; for example, 0 (pile management) or 4 gives false.
            return Globals.iPoltererfassung >= 1 && Globals.iPoltererfassung <= 3;
        }

        /// <summary>
        /// Zurück zur Erfassung; bAbbruch sagt Holz- und Brennholzerfassung, ob der neue
        /// Datensatz ohne Polter verworfen werden soll.
        /// </summary>
        public static void Zurueck(bool bAbbruch)
        {
            // Value 3 returns to firewood capture and 2 to sample capture (which gets no discard
            // flag). Every other value, including 1, returns to wood capture.
            if (Globals.iPoltererfassung == 3)
            {
                Globals.theApp.formBrennholz.bPolterAbbruch = bAbbruch;
                Globals.theApp.SwitchToForm(Globals.theApp.formBrennholz);
            }
            else if (Globals.iPoltererfassung == 2)
                Globals.theApp.SwitchToForm(Globals.theApp.formStich);
            else
            {
                Globals.theApp.formHolz.bPolterAbbruch = bAbbruch;
                Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
            }
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Every control is created through Neu with its tab stop switched off; the name and
        /// creator boxes convert input to upper case.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lbUeber = Neu(new MyLabel(), "lbUeber", "");
            this.lbHab_Name = Neu(new MyLabel(), "lbHab_Name", "Name:");
            this.tbHab_Name = Neu(new TextBoxDb(), "tbHab_Name", "");
            this.lbHab_Nr = Neu(new MyLabel(), "lbHab_Nr", "HAB-Nr.:");
            this.tbHab_Nr = Neu(new TextBoxDb(), "tbHab_Nr", "");
            this.lbForstamt = Neu(new MyLabel(), "lbForstamt", "FA:");
            this.tbForstamt = Neu(new TextBoxDb(), "tbForstamt", "");
            this.lbForstrevier = Neu(new MyLabel(), "lbForstrevier", "FU:");
            this.tbForstrevier = Neu(new TextBoxDb(), "tbForstrevier", "");
            this.lbBetrieb = Neu(new MyLabel(), "lbBetrieb", "Betr.:");
            this.tbBetrieb = Neu(new TextBoxDb(), "tbBetrieb", "");
            this.lbErsteller = Neu(new MyLabel(), "lbErsteller", "Ersteller:");
            this.tbErsteller = Neu(new TextBoxDb(), "tbErsteller", "");
            this.lbDatum_Tag = Neu(new MyLabel(), "lbDatum_Tag", "Datum:");
            this.tbDatum_Tag = Neu(new TextBoxDb(), "tbDatum_Tag", "");
            this.lbDatum_Monat = Neu(new MyLabel(), "lbDatum_Monat", ".");
            this.tbDatum_Monat = Neu(new TextBoxDb(), "tbDatum_Monat", "");
            this.lbDatum_Jahr = Neu(new MyLabel(), "lbDatum_Jahr", ".");
            this.tbDatum_Jahr = Neu(new TextBoxDb(), "tbDatum_Jahr", "");
            this.lbKommentar_Polterkopf = Neu(new MyLabel(), "lbKommentar_Polterkopf", "Kommentar:");
            this.tbKommentar_Polterkopf = Neu(new TextBoxDb(), "tbKommentar_Polterkopf", "");
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.tbHab_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbErsteller.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "FormPolterKopf";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets name and text, disables the tab stop and adds the control to the form. It returns
        /// the same instance typed as T, so the caller's field keeps the concrete control type.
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
