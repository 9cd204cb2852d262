/*
 * Finds a log in dsHolz by Holznummer or Polter_Nr and returns to FormHolz with that dataset
 * positioned on the log. The search number lives in a field of its own, while the two options are
 * dsSystem fields that InitDialog reads back as defaults. Starten validates the inputs and saves
 * changed options. It then scans dsHolz from the first record and either switches forms or
 * restores the old position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Stamm suchen (aus FormHolz): sucht in der Holzerfassung einen Stamm nach Holz- oder
    /// Polternummer (Systemdaten Suche1), ab dem ersten oder nach dem aktuellen Stamm (Suche2), und
    /// lässt dsHolz auf dem gefundenen Stamm stehen, den FormHolz bei der Rückkehr anzeigt.
    /// </summary>
    public class FormSuche : FormDb
    {
        private MyLabel lbUeber;
        private MyLabel lbNummer;
        private TextBoxDb tbNummer;
        private MyLabel lbSuche1;
        private TextBoxDb tbSuche1;
        private MyLabel lbSuche2;
        private TextBoxDb tbSuche2;
        private ButtonKeyb btStarten;
        private ButtonKeyb btAbbruch;

        public FormSuche(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsSystem;
            Keyboard = Keyboards.keyb_suche;

            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbNummer.Bounds = new Rectangle(0, 65, 300, 30);
            tbNummer.Bounds = new Rectangle(300, 60, 120, 35);
            lbSuche1.Bounds = new Rectangle(0, 125, 700, 30);
            tbSuche1.Bounds = new Rectangle(700, 120, 50, 35);
            lbSuche2.Bounds = new Rectangle(0, 185, 700, 30);
            tbSuche2.Bounds = new Rectangle(700, 180, 50, 35);
            // Bound to a new ClassDbField instead of dsSystem, so the searched number is not
            // stored with the options.
            tbNummer.SetProperties(new ClassDbField("Nummer", ValidationType.Nummerisch, 6, 0, 0), 1, null, lbNummer, null, 0);
            tbSuche1.SetProperties(Dataset.Field("Suche1"), 1, null, lbSuche1, null, 1);
            tbSuche2.SetProperties(Dataset.Field("Suche2"), 1, null, lbSuche2, null, 2);
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_suche;
            Read();
            // Any stored Suche1 other than 2 becomes 1, and any Suche2 other than 1 becomes 0.
            // Clearing bChanged afterwards means only the user's own edits reach the save in
            // btStarten_Click.
            if (Field("Suche1").lVal != 2) tbSuche1.SetValue(1);
            if (Field("Suche2").lVal != 1) tbSuche2.SetValue(0);
            bChanged = false;
            Page = 1;
            ShowPage();
            tbNummer.Focus();
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            btStarten_Click(sender, e);
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            btAbbruch_Click(sender, e);
        }

        private void btStarten_Click(object sender, EventArgs e)
        {
            this.Focus();
            if (tbNummer.DbField.lVal == null)
            {
                theApp.ShowMessageHard("Eingabe fehlt!", 1, 1);
                tbNummer.Focus();
                return;
            }
            // Only 1 and 2 pass this check.
            if (Globals.ConvertToLong(Field("Suche1").lVal) != 1 && Field("Suche1").lVal != 2)
            {
                theApp.ShowMessageHard("Eingabe unzulässig (1 oder 2)!", 1, 1);
                tbSuche1.Focus();
                return;
            }
            if (Globals.ConvertToLong(Field("Suche2").lVal) > 1)
            {
                theApp.ShowMessageHard("Eingabe unzulässig (0 oder 1)!", 1, 1);
                tbSuche2.Focus();
                return;
            }
            if (bChanged) Dataset.SaveDs();
            bChanged = false;

            ClassDbDataset ds = Globals.theApp.dsHolz;
            string strFeld = (Field("Suche1").lVal == 2) ? "Polter_Nr" : "Holznummer";
            int iAlt = ds.Index;
            // The search starts after the current log only when Suche2 is 1 and dsHolz stands on a
            // record: current Index 4 starts at 5. Otherwise it starts at 0.
            int iStart = (Field("Suche2").lVal == 1 && !ds.Eof) ? iAlt + 1 : 0;
            ds.MoveFirst();
            // Walks from the first record, skipping indexes below iStart, and stops at the first
            // equal value of the chosen field.
            while (!ds.Eof && (ds.Index < iStart || ds.Load(strFeld).lVal != tbNummer.DbField.lVal))
                ds.MoveNext();
            if (ds.Eof)
            {
                // When nothing is found, the old position is restored so FormHolz keeps its log.
                ds.Index = iAlt;
                theApp.ShowMessageOk("Stamm nicht gefunden!");
                tbNummer.Focus();
                return;
            }
            theApp.SwitchToForm(Globals.theApp.formHolz);
        }

        private void btAbbruch_Click(object sender, EventArgs e)
        {
            // Reloads dsSystem, dropping unsaved option edits.
            Dataset.Read();
            theApp.SwitchToForm(Globals.theApp.formHolz);
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
            this.lbNummer = new Sense.MyLabel();
            this.tbNummer = new Sense.TextBoxDb();
            this.lbSuche1 = new Sense.MyLabel();
            this.tbSuche1 = new Sense.TextBoxDb();
            this.lbSuche2 = new Sense.MyLabel();
            this.tbSuche2 = new Sense.TextBoxDb();
            this.btStarten = new Sense.ButtonKeyb();
            this.btAbbruch = new Sense.ButtonKeyb();
            this.SuspendLayout();
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.lbUeber.Text = "Stamm suchen";
            this.lbNummer.Name = "lbNummer";
            this.lbNummer.Text = "Gesuchte Nummer:";
            this.tbNummer.Name = "tbNummer";
            this.tbNummer.TabStop = false;
            this.lbSuche1.Name = "lbSuche1";
            this.lbSuche1.Text = "Suchen nach: 1 = Holznummer, 2 = Polternummer";
            this.tbSuche1.Name = "tbSuche1";
            this.tbSuche1.TabStop = false;
            this.lbSuche2.Name = "lbSuche2";
            this.lbSuche2.Text = "Suchbeginn: 0 = erster Stamm, 1 = nach aktuellem Stamm";
            this.tbSuche2.Name = "tbSuche2";
            this.tbSuche2.TabStop = false;
            this.btStarten.Name = "btStarten";
            this.btStarten.TabStop = false;
            this.btStarten.Click += new System.EventHandler(this.btStarten_Click);
            this.btAbbruch.Name = "btAbbruch";
            this.btAbbruch.TabStop = false;
            this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
            this.Controls.Add(this.lbUeber);
            this.Controls.Add(this.lbNummer);
            this.Controls.Add(this.tbNummer);
            this.Controls.Add(this.lbSuche1);
            this.Controls.Add(this.tbSuche1);
            this.Controls.Add(this.lbSuche2);
            this.Controls.Add(this.tbSuche2);
            this.Controls.Add(this.btStarten);
            this.Controls.Add(this.btAbbruch);
            this.Name = "FormSuche";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
