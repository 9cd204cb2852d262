/*
 * Maintains default records for firewood entry in dsBrennVorbel, limited to the current ID_FILE,
 * showing one record at a time. The fourteen field names in strFelder are passed to
 * FormVorbel.FelderAnlegen together with the captions, widths and keyboards in the constructor,
 * and the text boxes come back in tbFelder in that same order. Ende moves past the last record and
 * clears the fields for a new entry. Both Read and Ende finish in Anzeigen, which updates the
 * heading and the keyboard texts. Navigation and the side buttons first call Abspeichern and stop
 * if it returns false, and Hilf decides which form Close returns to.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Brennholzvorbelegung (dsBrennVorbel); FormBrennholz liest die Vorbelegungen bei jedem neuen
    /// Aufruf über InitVorbel ein. Hilf: 0 aus dem HAB-Menü, 7 aus der Brennholzerfassung ("neu").
    /// </summary>
    public class FormBrennVorbel : FormDb
    {
        /// <summary>
        /// Order matters: the captions, widths and keyboards in the constructor are matched to
        /// these names by position, so index 8 (Laengenaushaltung) and index 12 (Brutto_Eh) get no
        /// keyboard of their own.
        /// </summary>
        private static readonly string[] strFelder = { "Holzart", "Sorte", "Verwendungssorte", "Guete", "Wer", "Wie", "BHD_Gruppe", "MBT_Befahrbarkeit", "Laengenaushaltung",
            "Holzschaden_Code1", "Holzschaden_Code2", "Ermittlungsart_PM", "Brutto_Eh", "Bemerkung_vorbel" };
        private TextBoxDb[] tbFelder;
        private MyLabel lbUeber;

        public FormBrennVorbel(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsBrennVorbel;
            Keyboard = Keyboards.keyb_brennvorbel;
            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            // The caption, width and keyboard arrays must each have fourteen entries, one for each
            // name in strFelder. A null keyboard entry leaves that field without a field keyboard.
            tbFelder = FormVorbel.FelderAnlegen(this, strFelder,
                new string[] { "HA", "SO", "VS", "QU", "wer", "wie", "BHD", "Bef.", "LAH", "HS1", "HS2", "A.Maß", "Brutto/Eh", "Bemerkung" },
                new int[] { 80, 80, 80, 80, 80, 80, 80, 80, 80, 80, 80, 80, 120, 520 },
                new ClassKeyboard[] { Keyboards.keyb_holzart, Keyboards.keyb_stich_so, Keyboards.keyb_vs, Keyboards.keyb_guete, Keyboards.keyb_wer, Keyboards.keyb_wie, Keyboards.keyb_bhd,
                    Keyboards.keyb_bef, null, Keyboards.keyb_holzschaden1, Keyboards.keyb_holzschaden2, Keyboards.keyb_amass, null, Keyboards.keyb_alpha });
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_brennvorbel;
            // Brennholzsorten wie in FormBrennholz.
            Keyboards.keyb_stich_so.keys[1].Text1 = "IL";
            Keyboards.keyb_stich_so.keys[2].Text1 = "IS";
            Keyboards.keyb_stich_so.keys[3].Text1 = "S ";
            // When coming back from formSetHa, the dataset is not reset and the record stays as it
            // was. Only the first field gets focus again.
            if (Globals.theApp.oldForm == Globals.theApp.formSetHa)
            {
                tbFelder[0].Focus();
                return;
            }
            // Hilf records the caller: 0 for formSelDsg and 7 for formBrennholz. btClose_Click and
            // btWaldort_Click use it to choose their targets.
            if (Globals.theApp.oldForm == Globals.theApp.formSelDsg) Hilf = 0;
            if (Globals.theApp.oldForm == Globals.theApp.formBrennholz) Hilf = 7;
            Dataset.Reset("ID_FILE = " + Globals.ID_File);
            Page = 1;
            ShowPage();
            Ende();
        }

        private void Ende()
        {
            // MoveLast followed by MoveNext leaves the dataset at Eof, which is the position of a
            // new, unsaved record. ClearFields then empties it, and only ID_FILE is preset.
            Dataset.MoveLast();
            Dataset.MoveNext();
            ClearFields();
            Field("ID_FILE").lVal = Globals.ID_File;
            Anzeigen();
        }

        private void Anzeigen()
        {
            // Index is zero-based. With Index 2 and RecordCount 5 the heading reads
            // "Brennholzvorbelegung 3 von 5", and at Eof it reads "(neu)".
            lbUeber.Text = "Brennholzvorbelegung " + (Dataset.Eof ? "(neu)" : (Dataset.Index + 1) + " von " + Dataset.RecordCount);
            // Calling Calc with "Sorte" refreshes the keyboard texts through FormVorbel.KeybTexte
            // for the record now shown.
            Calc("Sorte");
            // LAH hat keine eigene Tastatur, so steht die Vorbelegungstastatur bereit.
            tbFelder[8].Focus();
        }

        public override void Read()
        {
            base.Read();
            Anzeigen();
        }

        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            // Only changes to Sorte, Verwendungssorte or Guete update the keyboard texts. Other
            // fields run just the base calculation.
            if (lastfield == "Sorte" || lastfield == "Verwendungssorte" || lastfield == "Guete")
                FormVorbel.KeybTexte(this);
        }

        protected override TextBoxDb Test()
        {
            // All checks are delegated to the shared FormVorbel.Pruefen over the full set of
            // boxes.
            return FormVorbel.Pruefen(this, tbFelder);
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            this.Focus();
            // If saving fails, the form stays on the current record. Otherwise it moves on, and
            // stepping past the last record opens a new blank entry through Ende.
            if (!SaveDs())
                return;
            Dataset.MoveNext();
            if (Dataset.Eof) Ende(); else Read();
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            // Returns to formBrennholz only when the form was opened from there (Hilf 7). In every
            // other case it returns to formSelDsg.
            theApp.SwitchToForm(Hilf == 7 ? (FormBase)Globals.theApp.formBrennholz : Globals.theApp.formSelDsg);
        }

        public override void MoveNext()
        {
            // On a new entry (Eof) there is nothing to step forward to.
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
            // If the dataset is empty, MoveFirst leaves it at Eof, so a new blank entry is shown
            // instead of reading.
            if (!Dataset.Eof) Read(); else Ende();
        }

        private void btEnde_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveLast();
            if (!Dataset.Eof) Read(); else Ende();
        }

        private void btKopieren_Click(object sender, EventArgs e)
        {
            // Copying needs at least one stored record. From a new entry it takes the last stored
            // one.
            if (Dataset.RecordCount == 0 || !Globals.theApp.Abspeichern(this))
                return;
            if (Dataset.Eof) Dataset.MovePrev();
            // Read loads the source values into the fields. MoveLast and MoveNext then move to the
            // new-record position without clearing them, and bChanged = true makes the copy count
            // as an unsaved new record.
            Read();
            Dataset.MoveLast();
            Dataset.MoveNext();
            bChanged = true;
            Anzeigen();
        }

        private void btLoeschen_Click(object sender, EventArgs e)
        {
            // A new, unsaved entry cannot be deleted, so only a sound plays.
            if (Dataset.Eof)
            {
                theApp.PlayHard();
                return;
            }
            // Only the "Ja" answer deletes. "Nein" and "Abbruch" both leave the record untouched.
            if (theApp.ShowMessage3Buttons("Wollen Sie diese Vorbelegung wirklich löschen?", "Ja", "Nein", "Abbruch", 1) != DialogResult.Yes)
                return;
            Dataset.DeleteDs();
            // After deleting, the record now at the current position is shown, or a new blank
            // entry if none remains.
            if (!Dataset.Eof) Read(); else Ende();
        }

        private void btSetHa_Click(object sender, EventArgs e)
        {
            // Hilf 5 is set before switching. On return, InitDialog sees oldForm == formSetHa and
            // only refocuses the first field.
            Globals.theApp.formSetHa.Hilf = 5;
            theApp.SwitchToForm(Globals.theApp.formSetHa);
        }

        private void btWaldort_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            // Passes 7 when this form was opened from firewood entry, and 1 otherwise.
            Globals.theApp.formWaldort.Hilf = (Hilf == 7) ? 7 : 1;
            theApp.SwitchToForm(Globals.theApp.formWaldort);
        }

        private void btEinzelstamm_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            // The comparison is ordinal and case-sensitive. Any HAB whose name starts with
            // "MODELL-HAB" blocks the switch to firewood entry.
            if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().StartsWith("MODELL-HAB", StringComparison.Ordinal))
            {
                theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
                return;
            }
            theApp.SwitchToForm(Globals.theApp.formBrennholz);
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
            this.SuspendLayout();
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.Controls.Add(this.lbUeber);
            FormVorbel.TastenAnlegen(this, new string[] { "btWaldort", "btEinzelstamm", "btSetHa", "btAnfang", "btEnde", "btKopieren", "btLoeschen" },
                this.btWaldort_Click, this.btEinzelstamm_Click, this.btSetHa_Click, this.btAnfang_Click, this.btEnde_Click, this.btKopieren_Click, this.btLoeschen_Click);
            this.Name = "FormBrennVorbel";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
