/*
 * Edits the wood presets in dsVorbel for the current file and hosts static helpers shared with the
 * other preset forms. FelderAnlegen lays out the labelled boxes and TastenAnlegen the command
 * keys. Pruefen checks only filled fields, after KeybTexte has refreshed the selection lists for
 * the current Sorte. InitDialog opens a new record past the last one through Ende, and both Read
 * and Ende end in Anzeigen. Navigation and most keys that leave the form pass Abspeichern first,
 * while Los selection and Holzarten leave the record open for InitDialog to resume.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Holzdatenvorbelegung (dsVorbel): Vorgaben, die FormHolz über die Vorbelegungsliste in
    /// einen neuen Stamm übernimmt. Leere Felder bleiben in der Erfassung unverändert.
    /// </summary>
    public class FormVorbel : FormDb
    {
        /// <summary>
        /// The field order fixes the indexes used below: 5 Laenge, 8 Losnummer_Holz, 13
        /// Laengenaushaltung and 21 Bemerkung_vorbel. The constructor's three arrays run parallel
        /// to this list.
        /// </summary>
        private static readonly string[] strFelder = { "Holzart", "Sorte", "Verwendungssorte", "Staerkeklasse", "Guete", "Laenge", "Rollenlaenge", "Farbe", "Losnummer_Holz",
            "Wer", "Wie", "BHD_Gruppe", "MBT_Befahrbarkeit", "Laengenaushaltung", "Holzschaden_Code1", "Holzschaden_Code2", "Entrindungszustand", "Polternummer", "Kostenart_Code",
            "Rottennummer", "Rottenteil", "Bemerkung_vorbel" };
        public TextBoxDb tbLosnummer_Holz;
        public TextBoxDb tbBemerkung_vorbel;
        private TextBoxDb tbLaengenaushaltung;
        private TextBoxDb[] tbFelder;
        private MyLabel lbUeber;

        public FormVorbel(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsVorbel;
            Keyboard = Keyboards.keyb_vorbel;
            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            tbFelder = FelderAnlegen(this, strFelder,
                new string[] { "HA", "SO", "VS", "ST", "QU", "Länge", "RoLä", "Farbe", "Los", "wer", "wie", "BHD", "Bef.", "LAH", "HS1", "HS2", "Entr.", "Pol.", "KoArt", "Rotte", "R.teil", "Bemerkung" },
                new int[] { 80, 80, 80, 80, 80, 100, 80, 80, 80, 80, 80, 80, 80, 80, 80, 80, 80, 80, 80, 80, 80, 640 },
                new ClassKeyboard[] { Keyboards.keyb_holzart, Keyboards.keyb_sorte, Keyboards.keyb_vs, Keyboards.keyb_stkl, Keyboards.keyb_guete, null, null, Keyboards.keyb_farbe, null,
                    Keyboards.keyb_wer, Keyboards.keyb_wie, Keyboards.keyb_bhd, Keyboards.keyb_bef, Keyboards.keyb_lah_l, Keyboards.keyb_holzschaden1, Keyboards.keyb_holzschaden2, Keyboards.keyb_alpha, null, null,
                    null, null, Keyboards.keyb_alpha });
            tbLosnummer_Holz = tbFelder[8];
            tbLaengenaushaltung = tbFelder[13];
            tbBemerkung_vorbel = tbFelder[21];
        }

        #region Gemeinsame Teile der Vorbelegungen (auch FormBrennVorbel, FormStiVorbel)

        /// <summary>
        /// Legt je Feld eine Überschrift (wie die Spaltenköpfe der Erfassung) und ein Eingabefeld
        /// an, zeilenweise von links nach rechts über der Tastatur.
        /// </summary>
        internal static TextBoxDb[] FelderAnlegen(FormDb form, string[] felder, string[] texte, int[] breiten, ClassKeyboard[] keybs)
        {
            // All arrays are read by the same index i, so texte, breiten and keybs need at least
            // felder.Length entries. The returned boxes keep the felder order, which callers rely
            // on for their fixed indexes.
            TextBoxDb[] tb = new TextBoxDb[felder.Length];
            int x = 0, y = 32;
            for (int i = 0; i < felder.Length; i++)
            {
                // A new row starts when the next box would pass 800 pixels, and rows are 58 apart.
                // Here HA..Los end at x = 740, so "wer" would reach 820 and instead starts the
                // second row at y = 90.
                if (x + breiten[i] > 800)
                {
                    x = 0;
                    y += 58;
                }
                MyLabel lb = new MyLabel();
                lb.Name = "lb" + felder[i];
                lb.Text = texte[i];
                lb.Style = LabelStyles.LS_EDITCANCEL;
                lb.Bounds = new Rectangle(x, y, breiten[i], 22);
                tb[i] = new TextBoxDb();
                // Die Holzartentastaturen der Stichprobe schreiben in tbHolzart1..3.
                tb[i].Name = "tb" + felder[i].Replace("Holzart_", "Holzart");
                tb[i].TabStop = false;
                tb[i].Bounds = new Rectangle(x, y + 22, breiten[i], 35);
                form.Controls.Add(lb);
                form.Controls.Add(tb[i]);
                // Every box goes on page 1 with its position i as the last argument.
                tb[i].SetProperties(form.Dataset.Field(felder[i]), 1, keybs[i], lb, null, i);
                x += breiten[i];
            }
            return tb;
        }

        /// <summary>
        /// Tasten der Bildschirmtastatur, die ihr Steuerelement über den Namen aufruft.
        /// </summary>
        internal static void TastenAnlegen(FormDb form, string[] namen, params EventHandler[] handler)
        {
            // Pairs namen[i] with handler[i]; if handler is shorter than namen, the loop throws
            // IndexOutOfRangeException.
            for (int i = 0; i < namen.Length; i++)
            {
                ButtonKeyb bt = new ButtonKeyb();
                bt.Name = namen[i];
                bt.TabStop = false;
                bt.Click += handler[i];
                form.Controls.Add(bt);
            }
        }

        private static bool HatFeld(FormDb form, string name)
        {
            // Lets KeybTexte serve datasets that have no Guete field.
            return Array.Exists(form.Dataset.Fields, f => f.Name == name);
        }

        /// <summary>
        /// Auswahllisten für Verwendungssorte, Qualität und Stärkeklasse nach der Sorte.
        /// </summary>
        internal static void KeybTexte(FormDb form)
        {
            // The Sorte type drives all three lists. Qualities are built for the current
            // Verwendungssorte, and Verwendungssorten for the current Guete, or for three spaces
            // when no Guete field exists.
            long lTyp = Globals.theApp.GetSorteType(form.Field("Sorte").GetFormatedValue());
            Globals.theApp.SetStklKeyb(lTyp);
            Globals.theApp.SetGueteKeyb(lTyp, form.Field("Verwendungssorte").GetFormatedValue());
            Globals.theApp.SetVsKeyb(lTyp, HatFeld(form, "Guete") ? form.Field("Guete").GetFormatedValue() : "   ");
        }

        /// <summary>
        /// Prüft die ausgefüllten Felder wie die Erfassung (FormHolz.Test.cs, FormBrennholz.Test.cs,
        /// FormStich.Test.cs); leere Felder bleiben offen. Liefert das erste falsche Feld.
        /// </summary>
        internal static TextBoxDb Pruefen(FormDb form, TextBoxDb[] tb)
        {
            // The lists are refreshed before the lookups below. Boxes are checked in tb order, and
            // the first error shows a message and is returned.
            KeybTexte(form);
            foreach (TextBoxDb t in tb)
            {
                ClassDbField f = t.DbField;
                // Empty boxes and numeric zeros count as unfilled and are skipped, so a preset may
                // leave any field open.
                if (f.IsEmpty || (f.Type == ValidationType.Numeric && f.lVal == 0))
                    continue;
                string s = f.GetFormatedValue();
                string strFehler = null;
                switch (f.Name)
                {
                    case "Holzart":
                    case "Holzart_1":
                    case "Holzart_2":
                    case "Holzart_3":
                        if (Array.IndexOf(Globals.text_holzart, s) == -1) strFehler = "Holzart unzulässig!";
                        break;
                    case "Sorte":
                        if (Array.IndexOf(Globals.text_sorte, s) == -1) strFehler = "Sorte unzulässig!";
                        break;
                    case "Verwendungssorte":
                        if (Array.IndexOf(Globals.long_vs_keyb, s) == -1) strFehler = "Verwendungssorte ungültig!!!";
                        break;
                    case "Staerkeklasse":
                        if (Array.IndexOf(Globals.text_stkl_keyb, s) == -1) strFehler = "Stärkeklasse unzulässig!";
                        break;
                    case "Guete":
                        if (Array.IndexOf(Globals.text_guete_keyb, s) == -1) strFehler = "Qualität unzulässig!";
                        break;
                    case "Farbe":
                        if (Array.IndexOf(Globals.long_farbe, s) == -1) strFehler = "Farbe unzulässig!";
                        break;
                    case "BHD_Gruppe":
                        // BHD_Gruppe and the Holzschaden codes are looked up as numbers; the other
                        // fields are looked up by formatted text.
                        if (Array.IndexOf(Globals.long_bhd, f.lVal.Value) == -1) strFehler = "BHD-Gruppe unzulässig!";
                        break;
                    case "MBT_Befahrbarkeit":
                        if (Array.IndexOf(Globals.long_bef, s) == -1) strFehler = "Befahrbarkeit ungültig!";
                        break;
                    case "Laengenaushaltung":
                        if (Array.IndexOf(Globals.lah_l, s) == -1 && Array.IndexOf(Globals.long_la, s) == -1) strFehler = "Längenaushaltung unzulässig!";
                        break;
                    case "Holzschaden_Code1":
                        if (Array.IndexOf(Globals.long_holzschaden, f.lVal.Value) == -1) strFehler = "Holzschaden 1 unzulässig!";
                        break;
                    case "Holzschaden_Code2":
                        // Code 2 needs a valid code, a nonzero Code 1 and a value that differs
                        // from Code 1. For example, 3 and 3 gives "identisch", and 3 with Code 1
                        // at 0 gives "unzulässig".
                        if (Array.IndexOf(Globals.long_holzschaden, f.lVal.Value) == -1 || Globals.ConvertToLong(form.Field("Holzschaden_Code1").lVal) == 0) strFehler = "Holzschaden 2 unzulässig!";
                        else if (f.lVal == form.Field("Holzschaden_Code1").lVal) strFehler = "Holzschaden 1 und 2 identisch!";
                        break;
                    case "Ermittlungsart_PM":
                        if (Array.IndexOf(Globals.long_ermittlungsart, f.lVal.Value) == -1) strFehler = "Art der Maßermittlung unzulässig!";
                        break;
                    case "Wer":
                        // The two values combine as Wer * 10 + Wie: Wer 2 with Wie 3 gives 23,
                        // which is allowed, while 3 with 2 gives 32, which is not. With Wie empty,
                        // Wer passes on its own.
                        long lWerWie = f.lVal.Value * 10 + Globals.ConvertToLong(form.Field("Wie").lVal);
                        if (!form.Field("Wie").IsEmpty && Array.IndexOf(new long[] { 11, 12, 13, 21, 22, 23, 31, 33, 44 }, lWerWie) == -1) strFehler = "Kombination unzulässig!";
                        break;
                    case "Losnummer_Holz":
                        // A filled Los must exist among this file's Lose. The scan moves the
                        // shared dsLos cursor.
                        Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File);
                        while (!Globals.theApp.dsLos.Eof && Globals.theApp.dsLos.Load("Losnummer").lVal != f.lVal)
                            Globals.theApp.dsLos.MoveNext();
                        if (Globals.theApp.dsLos.Eof) strFehler = "Los nicht gespeichert! Bitte eintragen!";
                        break;
                    case "Bemerkung_vorbel":
                    case "Sti_Name":
                        // Sti_Name from FormStiVorbel shares this special-character check with
                        // Bemerkung_vorbel.
                        if (s.IndexOfAny("<>?\":|\\/*'".ToCharArray()) >= 0) strFehler = "In der Bemerkung befindet sich ein unerlaubtes Sonderzeichen!";
                        break;
                }
                if (strFehler != null)
                {
                    Globals.theApp.ShowMessageHard(strFehler, 1, 1);
                    return t;
                }
            }
            return null;
        }
        #endregion

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_vorbel;
            // Zurück aus Losauswahl, Loseingabe oder Holzarten: die Eingabe geht weiter.
            if (Globals.theApp.oldForm == Globals.theApp.formSelLos || Globals.theApp.oldForm == Globals.theApp.formLos || Globals.theApp.oldForm == Globals.theApp.formSetHa)
            {
                tbLosnummer_Holz.Focus();
                return;
            }
            Dataset.Reset("ID_FILE = " + Globals.ID_File);
            Page = 1;
            ShowPage();
            Ende();
        }

        private void Ende()
        {
            // Moves past the last record and clears the fields, leaving only ID_FILE set, which
            // gives a new empty preset.
            Dataset.MoveLast();
            Dataset.MoveNext();
            ClearFields();
            Field("ID_FILE").lVal = Globals.ID_File;
            Anzeigen();
        }

        private void Anzeigen()
        {
            lbUeber.Text = "Holzdatenvorbelegung " + (Dataset.Eof ? "(neu)" : (Dataset.Index + 1) + " von " + Dataset.RecordCount);
            // Runs the Sorte branch of Calc so the keyboards, including the Längenaushaltung
            // keyboard, match the record just shown before any input.
            Calc("Sorte");
            // Länge hat keine eigene Tastatur, so steht die Vorbelegungstastatur bereit.
            tbFelder[5].Focus();
        }

        public override void Read()
        {
            base.Read();
            Anzeigen();
        }

        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            if (lastfield == "Sorte" || lastfield == "Verwendungssorte" || lastfield == "Guete")
                KeybTexte(this);
            // Only a Sorte change swaps this keyboard; Anzeigen calls Calc("Sorte") so a loaded
            // record gets it too.
            if (lastfield == "Sorte")
                tbLaengenaushaltung.Keyboard = (Globals.theApp.GetSorteType(Field("Sorte").GetFormatedValue()) == 32) ? Keyboards.keyb_lah_il : Keyboards.keyb_lah_l;
        }

        protected override TextBoxDb Test()
        {
            return Pruefen(this, tbFelder);
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            this.Focus();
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

        private void btAnfang_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveFirst();
            if (!Dataset.Eof) Read(); else Ende();
        }

        private void btEnde_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveLast();
            if (!Dataset.Eof) Read(); else Ende();
        }

        /// <summary>
        /// Übernimmt die aktuelle (am Ende die letzte) Vorbelegung in eine neue.
        /// </summary>
        private void btKopieren_Click(object sender, EventArgs e)
        {
            // There is nothing to copy without a stored preset, and a failed Abspeichern also
            // stops the copy.
            if (Dataset.RecordCount == 0 || !Globals.theApp.Abspeichern(this))
                return;
            // On the new record the cursor steps back to the last preset, and Read loads its
            // values. MoveLast and MoveNext then move past the end with no ClearFields, unlike
            // Ende, so those values now form a new record. bChanged marks it unsaved, and Anzeigen
            // shows "(neu)".
            if (Dataset.Eof) Dataset.MovePrev();
            Read();
            Dataset.MoveLast();
            Dataset.MoveNext();
            bChanged = true;
            Anzeigen();
        }

        private void btLoeschen_Click(object sender, EventArgs e)
        {
            if (Dataset.Eof)
            {
                theApp.PlayHard();
                return;
            }
            if (theApp.ShowMessage3Buttons("Wollen Sie diese Vorbelegung wirklich löschen?", "Ja", "Nein", "Abbruch", 1) != DialogResult.Yes)
                return;
            Dataset.DeleteDs();
            if (!Dataset.Eof) Read(); else Ende();
        }

        private void btLose_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File);
            // Sets Hilf 1 on the target form, and InitDialog keeps the current record when either
            // Los form returns.
            Globals.theApp.formSelLos.Hilf = 1;
            if (!Globals.theApp.dsLos.Eof)
                theApp.SwitchToForm(Globals.theApp.formSelLos);
            else if (theApp.ShowMessage3Buttons("Es wurden noch keine Lose definiert! Wollen Sie diese jetzt eingeben?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes)
            {
                Globals.theApp.formLos.Hilf = 1;
                theApp.SwitchToForm(Globals.theApp.formLos);
            }
        }

        private void btSetHa_Click(object sender, EventArgs e)
        {
            Globals.theApp.formSetHa.Hilf = 1;
            theApp.SwitchToForm(Globals.theApp.formSetHa);
        }

        private void btLosbeschreibung_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            // formLos gets Hilf 0 here, whereas btLose_Click sets 1.
            Globals.theApp.formLos.Hilf = 0;
            theApp.SwitchToForm(Globals.theApp.formLos);
        }

        private void btWaldort_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Globals.theApp.formWaldort.Hilf = 1;
            theApp.SwitchToForm(Globals.theApp.formWaldort);
        }

        private void btEinzelstamm_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            // A HAB whose Hab_Name starts with MODELL-HAB (ordinal comparison) blocks entry, even
            // after the presets were saved.
            if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().StartsWith("MODELL-HAB", StringComparison.Ordinal))
            {
                theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
                return;
            }
            // HABArt X goes to formEinzelNH; every other HAB goes to formHolz with bSummarisch
            // cleared.
            if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() == "X")
                theApp.SwitchToForm(Globals.theApp.formEinzelNH);
            else
            {
                Globals.theApp.formHolz.bSummarisch = false;
                theApp.SwitchToForm(Globals.theApp.formHolz);
            }
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Creates only the heading and the command keys; the field boxes are built in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
            this.SuspendLayout();
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.Controls.Add(this.lbUeber);
            TastenAnlegen(this, new string[] { "btLosbeschreibung", "btWaldort", "btEinzelstamm", "btSetHa", "btAnfang", "btEnde", "btLose", "btKopieren", "btLoeschen" },
                this.btLosbeschreibung_Click, this.btWaldort_Click, this.btEinzelstamm_Click, this.btSetHa_Click, this.btAnfang_Click, this.btEnde_Click,
                this.btLose_Click, this.btKopieren_Click, this.btLoeschen_Click);
            this.Name = "FormVorbel";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
