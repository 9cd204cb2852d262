/*
 * Edits the presets in dsStiVorbel for the current file and for the sample method given by Hilf,
 * one record at a time. The constructor builds one labelled text box per field through
 * FormVorbel.FelderAnlegen. InitDialog fits the sort keys and visible boxes to the method, then
 * opens an empty record past the last one through Ende. Read and Ende both end in Anzeigen, which
 * refreshes the heading, the Verwendungssorte keyboard and the Waldort key. Test runs the shared
 * FormVorbel.Pruefen first and then the rules for each method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Vorbelegung der anderen Aufnahmeverfahren (dsStiVorbel); Hilf ist das Verfahren (Sti_Type
    /// 1 IL, 2 Mittendurchmesser, 3 Stirnfläche, 4 Sektions-Raummaß). FormStich übernimmt die
    /// nicht leeren Felder aus strFelder in einen neuen Stichprobenkopf.
    /// </summary>
    public class FormStiVorbel : FormDb
    {
        /// <summary>
        /// Dataset field names in display order. The constructor's text, width and keyboard arrays
        /// run parallel to this list, and the fixed indexes 7 (Sorte), 9 (Losnummer_Holz) and 12
        /// (Bestelllaenge) depend on it, so an inserted field shifts all of them.
        /// </summary>
        public string[] strFelder = { "Holzart", "Holzart_1", "Anteil_Holzart_1", "Holzart_2", "Anteil_Holzart_2", "Holzart_3", "Anteil_Holzart_3", "Sorte", "Verwendungssorte",
            "Losnummer_Holz", "Wer", "Wie", "Bestelllaenge", "Farbe", "Abstand", "Holzschaden_Code1", "Holzschaden_Code2", "BHD_Gruppe", "MBT_Befahrbarkeit", "Laengenaushaltung",
            "Entrindungszustand", "Kostenart_Code", "Vermessungsart", "Entlohnungsart", "Rottennummer", "Rottenteil", "Polternummer", "WO_Index" };
        /// <summary>
        /// Indexed directly by Hilf 1 to 4; slot 0 only keeps that mapping aligned.
        /// </summary>
        private static readonly string[] strVerfahren = { "", "Stichprobe IL", "Stichprobe Mittendurchmesser", "Stichprobe Stirnflächenverfahren", "Sektions-Raummaßverfahren" };
        public TextBoxDb tbLosnummer_Holz;
        private TextBoxDb[] tbFelder;
        private MyLabel lbUeber;

        public FormStiVorbel(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            // This must be set before FelderAnlegen, which binds every box through
            // form.Dataset.Field.
            Dataset = Globals.theApp.dsStiVorbel;
            Keyboard = Keyboards.keyb_stivorbel;
            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            // Alle Felder aus strFelder außer WO_Index (Waldorteingabe) und dazu die Bemerkung.
            string[] felder = new string[strFelder.Length];
            // The copy stops one short of the end, so Sti_Name takes the WO_Index slot and the
            // array keeps 28 entries, parallel to the texts, widths and keyboards.
            Array.Copy(strFelder, felder, strFelder.Length - 1);
            felder[strFelder.Length - 1] = "Sti_Name";
            tbFelder = FormVorbel.FelderAnlegen(this, felder,
                new string[] { "HA", "HA1", "%1", "HA2", "%2", "HA3", "%3", "SO", "VS", "Los", "wer", "wie", "Best.Lä", "Farbe", "Abstand", "HS1", "HS2", "BHD", "Bef.", "LAH",
                    "Entr.", "KoArt", "VA", "LO", "Rotte", "R.teil", "Pol.", "Bemerkung" },
                new int[] { 80, 80, 60, 80, 60, 80, 60, 80, 80, 80, 80, 80, 100, 80, 100, 60, 60, 60, 60, 80, 60, 80, 60, 60, 80, 80, 100, 280 },
                new ClassKeyboard[] { Keyboards.keyb_stich_ha, Keyboards.keyb_stich_ha1, null, Keyboards.keyb_stich_ha2, null, Keyboards.keyb_stich_ha3, null, Keyboards.keyb_stich_so,
                    Keyboards.keyb_stich_vs, null, Keyboards.keyb_wer, Keyboards.keyb_wie, null, Keyboards.keyb_farbe, Keyboards.keyb_stich_abstand, Keyboards.keyb_holzschaden1,
                    Keyboards.keyb_holzschaden2, Keyboards.keyb_bhd, Keyboards.keyb_bef, Keyboards.keyb_lah_il, Keyboards.keyb_alpha, null, Keyboards.keyb_stich_va, Keyboards.keyb_stich_lo,
                    null, null, null, Keyboards.keyb_alpha });
            tbLosnummer_Holz = tbFelder[9];
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_stivorbel;
            // Zurück aus Los- oder Waldortauswahl bzw. -eingabe: die Eingabe geht weiter.
            if (Globals.theApp.oldForm == Globals.theApp.formSelLos || Globals.theApp.oldForm == Globals.theApp.formLos ||
                Globals.theApp.oldForm == Globals.theApp.formSelWaldort || Globals.theApp.oldForm == Globals.theApp.formWaldort)
            {
                SetWaldort();
                tbLosnummer_Holz.Focus();
                return;
            }
            // Sorten je Verfahren wie in FormStich; Sektions-Raummaß mit drei Holzarten und Anteilen.
            Keyboards.keyb_stich_so.keys[1].Text1 = (Hilf == 1) ? "IL" : (Hilf == 4) ? "S " : "L ";
            Keyboards.keyb_stich_so.keys[2].Text1 = (Hilf == 4) ? "IS" : "";
            Keyboards.keyb_stich_so.keys[3].Text1 = "";
            // Page is set to 1 below, so boxes on page 2 stay off the screen. When Hilf is not 4,
            // Holzart (i = 0) goes to page 1 and the three species with their shares (i = 1..6) go
            // to page 2. For Hilf 4 the comparison flips, so only Holzart_1..3 and their shares
            // are shown.
            for (int i = 0; i < 7; i++)
                tbFelder[i].Page = ((i == 0) == (Hilf != 4)) ? 1u : 2u;
            // Bestelllaenge is hidden for IL, and Test likewise skips its range check when Hilf is
            // 1.
            tbFelder[12].Page = (Hilf == 1) ? 2u : 1u;
            Dataset.Reset("ID_FILE = " + Globals.ID_File + " AND Sti_Type = " + Hilf);
            Page = 1;
            ShowPage();
            Ende();
        }

        /// <summary>
        /// MoveLast followed by MoveNext leaves the cursor past the end (Eof). ClearFields and the
        /// key values ID_FILE, Sti_Type and StiCalculated = 0 then form a new record, which
        /// Anzeigen shows as "(neu)".
        /// </summary>
        private void Ende()
        {
            Dataset.MoveLast();
            Dataset.MoveNext();
            ClearFields();
            Field("ID_FILE").lVal = Globals.ID_File;
            Field("Sti_Type").lVal = Hilf;
            Field("StiCalculated").lVal = 0;
            Anzeigen();
        }

        private void Anzeigen()
        {
            // Shows the 1-based position: Index 2 of 5 records gives "3 von 5".
            lbUeber.Text = "Vorbelegung " + strVerfahren[Hilf] + " " + (Dataset.Eof ? "(neu)" : (Dataset.Index + 1) + " von " + Dataset.RecordCount);
            Globals.theApp.SetVsKeyb(Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()), "   ");
            SetWaldort();
            tbLosnummer_Holz.Focus();
        }

        /// <summary>
        /// Zeigt den Waldort (WO_Index) auf der Waldorttaste wie FormStich im Feld Waldort.
        /// </summary>
        private void SetWaldort()
        {
            string strWaldort = "kein Waldort";
            // This scan moves the shared dsWaldort cursor and stops at the first Waldortnummer
            // equal to WO_Index. With no match, or with no Waldorte at all, the key keeps "kein
            // Waldort".
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File);
            for (; !Globals.theApp.dsWaldort.Eof; Globals.theApp.dsWaldort.MoveNext())
                if (Field("WO_Index").lVal == Globals.theApp.dsWaldort.Load("Waldortnummer").lVal)
                {
                    strWaldort = Globals.theApp.dsWaldort.Load("Distrikt").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Abteilung").GetFormatedValue() + "-" +
                        Globals.theApp.dsWaldort.Load("Unterabteilung").GetFormatedValue() + "-" + Globals.theApp.dsWaldort.Load("Bestand").GetFormatedValue();
                    break;
                }
            Keyboards.keyb_stivorbel.keys[0].Text1 = "Waldort:\n" + strWaldort;
            Keyboards.keyb_stivorbel.Refresh(0, this);
        }

        public override void Read()
        {
            base.Read();
            Anzeigen();
        }

        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            if (lastfield == "Sorte")
                Globals.theApp.SetVsKeyb(Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()), "   ");
        }

        protected override TextBoxDb Test()
        {
            TextBoxDb t = FormVorbel.Pruefen(this, tbFelder);
            if (t != null)
                return t;
            // Verfahrensregeln aus FormStich.Test.cs für die vorbelegten Werte.
            string strSorte = Field("Sorte").GetFormatedValue();
            // An empty Sorte passes. A filled one must fit the method: IL for 1, "L " for 2 and 3,
            // and "S " or IS for 4.
            if (!Field("Sorte").IsEmpty && !((Hilf == 1 && strSorte == "IL") || ((Hilf == 2 || Hilf == 3) && strSorte == "L ") || (Hilf == 4 && (strSorte == "S " || strSorte == "IS"))))
            {
                theApp.ShowMessageHard("Sorte unzulässig!");
                return tbFelder[7];
            }
            // For every method except IL, a filled Bestelllaenge must lie in 200..680 inclusive;
            // 199 or 681 sends focus to box 12.
            if (Hilf != 1 && !Field("Bestelllaenge").IsEmpty && (Field("Bestelllaenge").lVal < 200 || Field("Bestelllaenge").lVal > 680))
            {
                theApp.ShowMessageHard("Bestelllänge unzulässig!");
                return tbFelder[12];
            }
            // Each filled Holzart_i needs a nonzero share, which is reported on box 2 * i (2, 4 or
            // 6). The filled shares must total 0 or 100: 60 + 40 passes, while 60 + 30 gives 90
            // and sends focus to the first share.
            if (Hilf == 4)
            {
                long lSumme = 0;
                for (int i = 1; i <= 3; i++)
                {
                    if (!Field("Holzart_" + i).IsEmpty && Globals.ConvertToLong(Field("Anteil_Holzart_" + i).lVal) == 0)
                    {
                        theApp.ShowMessageHard("Eingabe fehlt!");
                        return tbFelder[2 * i];
                    }
                    lSumme += Globals.ConvertToLong(Field("Anteil_Holzart_" + i).lVal);
                }
                if (lSumme != 0 && lSumme != 100)
                {
                    theApp.ShowMessageHard("Summe der Anteile <> 100%!");
                    return tbFelder[2];
                }
            }
            return null;
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            this.Focus();
            // A failed save keeps the record open. After a save, the next preset is shown, or a
            // new empty record after the last one.
            if (!SaveDs())
                return;
            Dataset.MoveNext();
            if (Dataset.Eof) Ende(); else Read();
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            theApp.SwitchToForm(Globals.theApp.formSelDsg);
        }

        public override void MoveNext()
        {
            if (Dataset.Eof) return;
            this.Focus();
            // Navigation goes on only when Abspeichern returns true for the current record.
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

        private void btWo_Click(object sender, EventArgs e)
        {
            // If this file has no Waldorte, the user may enter them straight away. Hilf 6 is set
            // on the chosen form, and InitDialog keeps the current record when either Waldort form
            // returns here.
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File);
            Globals.theApp.formSelWaldort.Hilf = 6;
            if (!Globals.theApp.dsWaldort.Eof)
                theApp.SwitchToForm(Globals.theApp.formSelWaldort);
            else if (theApp.ShowMessage3Buttons("Es wurden noch keine Waldorte definiert! Wollen Sie diese jetzt eingeben?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes)
            {
                Globals.theApp.formWaldort.Hilf = 6;
                theApp.SwitchToForm(Globals.theApp.formWaldort);
            }
        }

        private void btLose_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File);
            Globals.theApp.formSelLos.Hilf = 6;
            if (!Globals.theApp.dsLos.Eof)
                theApp.SwitchToForm(Globals.theApp.formSelLos);
            else if (theApp.ShowMessage3Buttons("Es wurden noch keine Lose definiert! Wollen Sie diese jetzt eingeben?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes)
            {
                Globals.theApp.formLos.Hilf = 6;
                theApp.SwitchToForm(Globals.theApp.formLos);
            }
        }

        private void btVorbel_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            theApp.SwitchToForm(Globals.theApp.formVorbel);
        }

        private void btLoeschen_Click(object sender, EventArgs e)
        {
            // The new record past the end is not stored yet, so deleting it only plays a sound.
            if (Dataset.Eof)
            {
                theApp.PlayHard();
                return;
            }
            if (theApp.ShowMessage3Buttons("Wollen Sie diese Vorbelegung wirklich löschen?", "Ja", "Nein", "Abbruch", 1) != DialogResult.Yes)
                return;
            Dataset.DeleteDs();
            // Deleting the last record leaves the cursor at Eof, which opens a fresh record.
            if (!Dataset.Eof) Read(); else Ende();
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
            this.SuspendLayout();
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.Controls.Add(this.lbUeber);
            FormVorbel.TastenAnlegen(this, new string[] { "btWo", "btLose", "btVorbel", "btLoeschen" },
                this.btWo_Click, this.btLose_Click, this.btVorbel_Click, this.btLoeschen_Click);
            this.Name = "FormStiVorbel";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
