/*
 * Lists the extrapolated result records of one method for the current file; only the remark and
 * the forest location can be changed. InitDialog filters dsStiErgebnis by ID_FILE and by the
 * method number from formStich.Hilf. Read always refreshes the key texts through SetKeybTexts,
 * which scans the set for the current record's sample number to fill the summary keys and up to
 * five record keys. btSti_Click repeats that window calculation to map a key back to a record, so
 * the two must stay in step. Zeigen returns to the result keyboard after each action, while the
 * remark box switches to the alphabetic one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Hochgerechnete Ergebnissätze (dsStiErgebnis) der Stichproben des Verfahrens von FormStich.
    /// Sti1..Sti5 wählen einen Satz der aktuellen Stichprobe, die Infotasten zeigen deren Summen;
    /// Waldort und Bemerkung können gesetzt werden.
    /// </summary>
    public class FormStiErgebnis : FormDb
    {
        private MyLabel lbUeber;
        private MyLabel lbBemerkung_holz;
        private TextBoxDb tbBemerkung_holz;
        private ButtonKeyb btSti1;
        private ButtonKeyb btSti2;
        private ButtonKeyb btSti3;
        private ButtonKeyb btSti4;
        private ButtonKeyb btSti5;
        private ButtonKeyb btWaldort;

        // Anzeigefelder: Feldname, Überschrift, x, Breite
        private static readonly object[][] oAnzeige = {
            new object[] { "Sti_Nummer", "Sti", 0, 50 }, new object[] { "Polter_Nr", "PolNr", 50, 90 },
            new object[] { "Holznummer", "HolzNr", 140, 115 }, new object[] { "Losnummer_Holz", "Los", 255, 55 },
            new object[] { "Holzart", "HA", 310, 60 }, new object[] { "Sorte", "SO", 370, 50 },
            new object[] { "Verwendungssorte", "VS", 420, 70 }, new object[] { "Guete", "QU", 490, 60 },
            new object[] { "Staerkeklasse", "ST", 550, 70 }, new object[] { "Ges_Stueckzahl", "Stück", 620, 80 },
            new object[] { "Produktionsmenge", "Menge", 0, 120 }, new object[] { "P_einheit_kurz", "PE", 120, 100 },
            new object[] { "Festmeter_oR", "fm oR", 220, 120 } };
        /// <summary>
        /// Same order as key slots 6–10 of keyb_stiergebnis, so Array.IndexOf(sender) gives the
        /// slot offset.
        /// </summary>
        private ButtonKeyb[] btSti;

        /// <summary>
        /// Builds a disabled label and text box pair for each oAnzeige entry. Only the remark box
        /// stays enabled, with the alphabetic keyboard.
        /// </summary>
        public FormStiErgebnis(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsStiErgebnis;
            Keyboard = Keyboards.keyb_stiergebnis;
            btSti = new ButtonKeyb[] { btSti1, btSti2, btSti3, btSti4, btSti5 };

            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            for (int k = 0; k < oAnzeige.Length; k++)
            {
                int y = k < 10 ? 40 : 125;
                MyLabel lb = Neu(new MyLabel(), "lb" + (string)oAnzeige[k][0], (string)oAnzeige[k][1]);
                lb.Bounds = new Rectangle((int)oAnzeige[k][2], y, (int)oAnzeige[k][3], 30);
                TextBoxDb tb = Neu(new TextBoxDb(), "tb" + (string)oAnzeige[k][0], "");
                tb.Bounds = new Rectangle((int)oAnzeige[k][2], y + 30, (int)oAnzeige[k][3], 35);
                tb.SetProperties(Dataset.Field((string)oAnzeige[k][0]), 1, null, lb, null, k);
                tb.Enabled = false;
            }
            lbBemerkung_holz.Bounds = new Rectangle(0, 225, 150, 30);
            tbBemerkung_holz.Bounds = new Rectangle(150, 220, 650, 35);
            tbBemerkung_holz.SetProperties(Dataset.Field("Bemerkung_holz"), 1, Keyboards.keyb_alpha, lbBemerkung_holz, null, 20);
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_stiergebnis;
            int iTyp = Globals.theApp.formStich.Hilf;
            Dataset.Reset("ID_FILE = " + Globals.ID_File.ToString() + " AND Sti_Type = " + iTyp.ToString());
            // iTyp must be between 0 and 4 to index the headings; 4 has a heading here as well.
            lbUeber.Text = "Ergebnisse - " + new string[] { "", "Stichprobe IL", "Stichprobe MiD-Standardlänge", "Stirnflächenverfahren", "Sektions-Raummaß" }[iTyp];
            Page = 1;
            ShowPage();
            // An empty set clears the fields and tells the user. SetKeybTexts below still runs, so
            // old key texts are blanked in that case too.
            if (Dataset.Eof)
            {
                ClearFields();
                Globals.theApp.ShowMessageOk("Keine Ergebnisse vorhanden!");
            }
            else
                Read();
            SetKeybTexts();
            Zeigen();
        }

        // Die Bemerkung wird nur über die Taste "Bem." bearbeitet; sonst gilt keyb_stiergebnis.
        private void Zeigen()
        {
            this.Focus();
            SetKeyboard(Keyboards.keyb_stiergebnis);
        }

        // "Bem." oder Antippen der schon aktiven Bemerkung öffnet die Buchstabentastatur.
        public override void FieldEnteredEx(string lastfield)
        {
            if (lastfield == "Bemerkung_holz")
                SetKeyboard(Keyboards.keyb_alpha);
        }

        /// <summary>
        /// Füllt die Infotasten mit den Summen der Stichprobe des aktuellen Satzes, die Tasten
        /// Sti1..Sti5 mit bis zu fünf ihrer Sätze und die Waldorttaste.
        /// </summary>
        private void SetKeybTexts()
        {
            // Keys 0–5 hold the sums, 6–10 the record keys and 11 the forest location. Keys 0–10
            // are cleared first, so an empty set or a short sample leaves no stale text.
            ClassKey[] keys = Keyboards.keyb_stiergebnis.keys;
            for (int k = 0; k < 11; k++)
                keys[k].Text1 = "";
            if (!Dataset.Eof)
            {
                int iIndex = Dataset.Index;
                // Results belong to the same sample when Sti_Nummer matches. The whole set is
                // scanned, and the cursor is restored afterwards.
                long? lSti = Field("Sti_Nummer").lVal;
                long lSaetze = 0, lStk = 0, lMenge = 0, lFm = 0;
                int iErster = -1;
                Dataset.MoveFirst();
                while (!Dataset.Eof)
                {
                    if (Dataset.Load("Sti_Nummer").lVal == lSti)
                    {
                        if (iErster == -1) iErster = Dataset.Index;
                        // Fünf Sätze ab dem ersten der Stichprobe, der aktuelle immer dabei.
                        int k = Dataset.Index - Math.Max(iErster, iIndex - 4);
                        if (k >= 0 && k < 5)
                            keys[6 + k].Text1 = (Dataset.Index == iIndex ? "> " : "") + Dataset.Load("Guete").GetNoSpacesValue() + "\n" + Dataset.Load("Ges_Stueckzahl").GetNoSpacesValue() + " St.";
                        lSaetze++;
                        lStk += Globals.ConvertToLong(Dataset.Load("Ges_Stueckzahl").lVal);
                        lMenge += Globals.ConvertToLong(Dataset.Load("Produktionsmenge").lVal);
                        lFm += Globals.ConvertToLong(Dataset.Load("Festmeter_oR").lVal);
                    }
                    Dataset.MoveNext();
                }
                Dataset.Index = iIndex;
                keys[0].Text1 = "Stichprobe\n" + Field("Sti_Nummer").GetNoSpacesValue();
                keys[1].Text1 = "Ergebnissätze\n" + lSaetze.ToString();
                keys[2].Text1 = "Stück\n" + lStk.ToString();
                keys[3].Text1 = "Polter\n" + Field("Polter_Nr").GetNoSpacesValue();
                // Menge and fm are summed as stored integers and shown divided by 100 with two
                // decimals, so 1234 shows as 12.34.
                keys[4].Text1 = "Menge " + Field("P_einheit_kurz").GetNoSpacesValue() + "\n" + (lMenge / 100.0).ToString("0.00");
                keys[5].Text1 = "fm oR\n" + (lFm / 100.0).ToString("0.00");
            }
            // Waldorttext wie in FormStich: Distrikt-Abteilung-Unterabteilung-Bestand
            string strWaldort = "kein Waldort";
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
            while (!Globals.theApp.dsWaldort.Eof)
            {
                // The explicit null check is needed because two null long? values compare equal in
                // C#. The scan does not stop at a match, so the last matching location wins.
                if (Field("WO_Index").lVal != null && Field("WO_Index").lVal == Globals.theApp.dsWaldort.Load("Waldortnummer").lVal)
                    strWaldort = Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue();
                Globals.theApp.dsWaldort.MoveNext();
            }
            keys[11].Text1 = "Waldort:\n" + strWaldort;
            Invalidate();
        }

        public override void Read()
        {
            base.Read();
            SetKeybTexts();
        }

        protected override TextBoxDb Test()
        {
            // Sonderzeichen wie in der Holzerfassung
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
            // At Eof there is no result record to save. A changed remark or location resets the
            // file's Fallprüfung; the cursor then moves to the next result and stays on the last
            // one at the end.
            if (Dataset.Eof)
                return;
            bool bGeaendert = bChanged;
            if (SaveDs())
            {
                if (bGeaendert)
                    Globals.theApp.formSelFile.ClearFallpruefung();
                Dataset.MoveNext();
                if (Dataset.Eof)
                    Dataset.MoveLast();
                Read();
                Zeigen();
            }
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            // While the alphabetic keyboard is open, the first close only returns to the result
            // keyboard. The form is left on a later close, after saving.
            if (ActKeyboard != Keyboards.keyb_stiergebnis)
            {
                Zeigen();
                return;
            }
            if (!Globals.theApp.Abspeichern(this))
                return;
            theApp.SwitchToForm(Globals.theApp.formStich);
        }

        public override void MoveNext()
        {
            this.Focus();
            // Unlike the entry form, there is no new-record position after the last result, so
            // stepping stops at the last index.
            if (Dataset.Index >= Dataset.RecordCount - 1 || !Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveNext();
            Read();
            Zeigen();
        }

        public override void MovePrev()
        {
            this.Focus();
            if (Dataset.Bof || !Globals.theApp.Abspeichern(this))
                return;
            Dataset.MovePrev();
            Read();
            Zeigen();
        }

        private void btSti_Click(object sender, EventArgs e)
        {
            int k = Array.IndexOf(btSti, sender);
            // An empty key text marks a slot with no record behind it.
            if (Dataset.Eof || Keyboards.keyb_stiergebnis.keys[6 + k].Text1 == "" || !Globals.theApp.Abspeichern(this))
                return;
            // Die Taste zeigt den k-ten Satz ab Fensteranfang; derselbe Anfang wie in SetKeybTexts.
            int iIndex = Dataset.Index;
            long? lSti = Field("Sti_Nummer").lVal;
            Dataset.MoveFirst();
            // Finds the first record of the current sample. That record exists, because the
            // current record itself matches.
            while (Dataset.Load("Sti_Nummer").lVal != lSti)
                Dataset.MoveNext();
            Dataset.Index = Math.Max(Dataset.Index, iIndex - 4) + k;
            Read();
            Zeigen();
        }

        /// <summary>
        /// Schaltet den Waldort des Satzes auf den nächsten Waldort des HABs, nach dem letzten auf
        /// "kein Waldort".
        /// </summary>
        private void btWaldort_Click(object sender, EventArgs e)
        {
            if (Dataset.Eof)
                return;
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
            // A record without a location starts by taking the first one. Each pass notes whether
            // the current location was just seen, so the next pass takes the following number. If
            // the current location is the last one, is not found, or there are no locations, the
            // result is null. Example with locations 3, 5 and 8: null becomes 3, 5 becomes 8, 8
            // becomes null.
            bool bNaechster = Field("WO_Index").lVal == null;
            long? lWaldort = null;
            while (!Globals.theApp.dsWaldort.Eof && lWaldort == null)
            {
                if (bNaechster)
                    lWaldort = Globals.theApp.dsWaldort.Load("Waldortnummer").lVal;
                bNaechster = Globals.theApp.dsWaldort.Load("Waldortnummer").lVal == Field("WO_Index").lVal;
                Globals.theApp.dsWaldort.MoveNext();
            }
            Field("WO_Index").lVal = lWaldort;
            // WO_Index has no text box, so the change flag is set by hand; the record then counts
            // as changed for the save in btEnter_Click.
            bChanged = true;
            SetKeybTexts();
            Zeigen();
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Only the fixed controls are created here; the display fields come from oAnzeige in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lbUeber = Neu(new MyLabel(), "lbUeber", "");
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.lbBemerkung_holz = Neu(new MyLabel(), "lbBemerkung_holz", "Bemerkung:");
            this.tbBemerkung_holz = Neu(new TextBoxDb(), "tbBemerkung_holz", "");
            this.btSti1 = Neu(new ButtonKeyb(), "btSti1", "");
            this.btSti2 = Neu(new ButtonKeyb(), "btSti2", "");
            this.btSti3 = Neu(new ButtonKeyb(), "btSti3", "");
            this.btSti4 = Neu(new ButtonKeyb(), "btSti4", "");
            this.btSti5 = Neu(new ButtonKeyb(), "btSti5", "");
            this.btWaldort = Neu(new ButtonKeyb(), "btWaldort", "");
            this.btSti1.Click += new System.EventHandler(this.btSti_Click);
            this.btSti2.Click += new System.EventHandler(this.btSti_Click);
            this.btSti3.Click += new System.EventHandler(this.btSti_Click);
            this.btSti4.Click += new System.EventHandler(this.btSti_Click);
            this.btSti5.Click += new System.EventHandler(this.btSti_Click);
            this.btWaldort.Click += new System.EventHandler(this.btWaldort_Click);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "FormStiErgebnis";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets a control's name and text, turns TabStop off, adds the control to the form and
        /// returns it typed.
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
