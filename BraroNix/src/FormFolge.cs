/*
 * Deletes a range of dsHolz records by Holznummer, with the bounds, colour and all-colours switch
 * kept in the system record (dsSystem). Start validates the input, saves changed settings, counts
 * the matching records with Passt, and asks for confirmation with that count. It then deletes them
 * one by one, updating the pile quantity for non-sum records. Both Start and Abort return to
 * formHolz, and Enter and Close map to those two actions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Löschen in Folge (aus FormHolz): löscht die Stämme der Holzerfassung mit Holznummer von
    /// FolgeNr1 bis FolgeNr2 in der Farbe FolgeFarbe, bei FolgeAlle = 1 in allen Farben
    /// (Systemdaten). FormHolz liest beim Zurückkehren neu ein.
    /// </summary>
    public class FormFolge : FormDb
    {
        private MyLabel lbUeber;
        private MyLabel lbFolgeNr1;
        private TextBoxDb tbFolgeNr1;
        private MyLabel lbFolgeNr2;
        private TextBoxDb tbFolgeNr2;
        private MyLabel lbFarbe;
        private TextBoxDb tbFarbe;
        private MyLabel lbFolgeAlle;
        private TextBoxDb tbFolgeAlle;
        private ButtonKeyb btStarten;
        private ButtonKeyb btAbbruch;

        public FormFolge(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsSystem;
            Keyboard = Keyboards.keyb_suche;

            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbFolgeNr1.Bounds = new Rectangle(0, 65, 300, 30);
            tbFolgeNr1.Bounds = new Rectangle(300, 60, 120, 35);
            lbFolgeNr2.Bounds = new Rectangle(0, 115, 300, 30);
            tbFolgeNr2.Bounds = new Rectangle(300, 110, 120, 35);
            lbFarbe.Bounds = new Rectangle(0, 165, 300, 30);
            tbFarbe.Bounds = new Rectangle(300, 160, 80, 35);
            lbFolgeAlle.Bounds = new Rectangle(0, 215, 500, 30);
            tbFolgeAlle.Bounds = new Rectangle(500, 210, 50, 35);
            tbFolgeNr1.SetProperties(Dataset.Field("FolgeNr1"), 1, null, lbFolgeNr1, null, 0);
            tbFolgeNr2.SetProperties(Dataset.Field("FolgeNr2"), 1, null, lbFolgeNr2, null, 1);
            tbFarbe.SetProperties(Dataset.Field("FolgeFarbe"), 1, Keyboards.keyb_farbe, lbFarbe, null, 2);
            tbFolgeAlle.SetProperties(Dataset.Field("FolgeAlle"), 1, null, lbFolgeAlle, null, 3);
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_suche;
            Read();
            Page = 1;
            ShowPage();
            tbFolgeNr1.Focus();
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            btStarten_Click(sender, e);
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            btAbbruch_Click(sender, e);
        }

        /// <summary>
        /// Both bounds are inclusive. lNr is nullable, so a record without Holznummer never
        /// matches. FolgeAlle must be exactly 1 to skip the colour comparison, which otherwise
        /// compares the formatted texts. Example: FolgeNr1 10, FolgeNr2 20, FolgeAlle 0 and colour
        /// "rot" match every "rot" record numbered 10 to 20.
        /// </summary>
        private bool Passt(ClassDbDataset ds)
        {
            long? lNr = ds.Load("Holznummer").lVal;
            return lNr >= Field("FolgeNr1").lVal && lNr <= Field("FolgeNr2").lVal &&
                (Field("FolgeAlle").lVal == 1 || ds.Load("Farbe").GetFormatedValue() == Field("FolgeFarbe").GetFormatedValue());
        }

        private void btStarten_Click(object sender, EventArgs e)
        {
            this.Focus();
            // Both bounds are required, and the lower bound may not be greater than the upper
            // bound. Equal bounds select a single Holznummer.
            if (Field("FolgeNr1").lVal == null || Field("FolgeNr2").lVal == null || Field("FolgeNr1").lVal > Field("FolgeNr2").lVal)
            {
                theApp.ShowMessageHard("Holznummern ungültig!", 1, 1);
                tbFolgeNr1.Focus();
                return;
            }
            // A colour is only required when FolgeAlle is not 1, and that includes an empty
            // FolgeAlle.
            if (Field("FolgeAlle").lVal != 1 && Array.IndexOf(Globals.long_farbe, Field("FolgeFarbe").GetFormatedValue()) == -1)
            {
                theApp.ShowMessageHard("Farbe unzulässig!", 1, 1);
                tbFarbe.Focus();
                return;
            }
            // Changed range settings are written to the system record before any deletion, so they
            // stay stored even if the user later declines.
            if (bChanged) Dataset.SaveDs();
            bChanged = false;

            ClassDbDataset ds = Globals.theApp.dsHolz;
            int n = 0;
            // The first pass only counts, so the confirmation can name the number of records. A
            // count of zero ends here without asking.
            for (ds.MoveFirst(); !ds.Eof; ds.MoveNext())
                if (Passt(ds)) n++;
            if (n == 0)
            {
                theApp.ShowMessageOk("Keine Stämme in diesem Bereich!");
                return;
            }
            if (theApp.ShowMessageYesNo("Wollen Sie " + n + " Stämme wirklich löschen?") != DialogResult.Yes)
                return;
            ds.MoveFirst();
            // The loop advances only when a record is skipped. After a deletion it resets Index to
            // where the deleted record stood and tests that position again.
            while (!ds.Eof)
            {
                if (!Passt(ds))
                {
                    ds.MoveNext();
                    continue;
                }
                // Wie beim Löschen eines Einzelstamms: Menge aus dem Polter nehmen (Summenstämme
                // zählen dort nicht).
                long lPolter_Nr = Globals.ConvertToLong(ds.Load("Polter_Nr").lVal);
                long lLosnummer = Globals.ConvertToLong(ds.Load("Losnummer_Holz").lVal);
                // These values are read before DeleteDs because the record is gone afterwards.
                // Records marked "*Sum*" are not deducted from the pile.
                bool bSum = ds.Load("sumbem").GetFormatedValue() == "*Sum*";
                int iIndex = ds.Index;
                ds.DeleteDs();
                if (!bSum) Globals.theApp.PolterAktualisieren(lPolter_Nr, lLosnummer, 0, 0, false, true, false);
                ds.Index = iIndex;
            }
            // ClearFallpruefung runs only after at least one deletion, because the earlier returns
            // leave the method before this point.
            Globals.theApp.formSelFile.ClearFallpruefung();
            theApp.SwitchToForm(Globals.theApp.formHolz);
        }

        private void btAbbruch_Click(object sender, EventArgs e)
        {
            // No save happens on this path. The system record is read again before returning to
            // formHolz.
            Dataset.Read();
            theApp.SwitchToForm(Globals.theApp.formHolz);
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
            this.lbFolgeNr1 = new Sense.MyLabel();
            this.tbFolgeNr1 = new Sense.TextBoxDb();
            this.lbFolgeNr2 = new Sense.MyLabel();
            this.tbFolgeNr2 = new Sense.TextBoxDb();
            this.lbFarbe = new Sense.MyLabel();
            this.tbFarbe = new Sense.TextBoxDb();
            this.lbFolgeAlle = new Sense.MyLabel();
            this.tbFolgeAlle = new Sense.TextBoxDb();
            this.btStarten = new Sense.ButtonKeyb();
            this.btAbbruch = new Sense.ButtonKeyb();
            this.SuspendLayout();
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.lbUeber.Text = "Löschen in Folge";
            this.lbFolgeNr1.Name = "lbFolgeNr1";
            this.lbFolgeNr1.Text = "von Holznummer:";
            this.tbFolgeNr1.Name = "tbFolgeNr1";
            this.tbFolgeNr1.TabStop = false;
            this.lbFolgeNr2.Name = "lbFolgeNr2";
            this.lbFolgeNr2.Text = "bis Holznummer:";
            this.tbFolgeNr2.Name = "tbFolgeNr2";
            this.tbFolgeNr2.TabStop = false;
            this.lbFarbe.Name = "lbFarbe";
            this.lbFarbe.Text = "Farbe:";
            this.tbFarbe.Name = "tbFarbe";
            this.tbFarbe.TabStop = false;
            this.lbFolgeAlle.Name = "lbFolgeAlle";
            this.lbFolgeAlle.Text = "alle Farben (1 = ja, 0 = nein):";
            this.tbFolgeAlle.Name = "tbFolgeAlle";
            this.tbFolgeAlle.TabStop = false;
            this.btStarten.Name = "btStarten";
            this.btStarten.TabStop = false;
            this.btStarten.Click += new System.EventHandler(this.btStarten_Click);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.TabStop = false;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            this.Controls.Add(this.lbUeber);
            this.Controls.Add(this.lbFolgeNr1);
            this.Controls.Add(this.tbFolgeNr1);
            this.Controls.Add(this.lbFolgeNr2);
            this.Controls.Add(this.tbFolgeNr2);
            this.Controls.Add(this.lbFarbe);
            this.Controls.Add(this.tbFarbe);
            this.Controls.Add(this.lbFolgeAlle);
            this.Controls.Add(this.tbFolgeAlle);
            this.Controls.Add(this.btStarten);
            this.Controls.Add(this.btAbbruch);
            this.Name = "FormFolge";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
