/*
 * Edits the Forstamt, Forstrevier and Ersteller details in dsSystem over three pages that share
 * the same six rows. Page is a bit value of 1, 2 or 4, and box i belongs to page 1 << (i / 6), so
 * one set of row labels serves all three pages. MoveNext and MovePrev shift Page. Enter on the
 * last page saves and returns to the main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// User-Info: Angaben zu Forstamt, Forstrevier und Ersteller in den Systemdaten, je eine Seite
    /// (Page 1, 2, 4). FormKopf übernimmt Forstamt_Nummer, Forstrevier_Nummer und Ersteller_Name
    /// als Vorgaben eines neuen HABs.
    /// </summary>
    public class FormUserInfo : FormDb
    {
        private static readonly string[] strGruppen = { "Forstamt", "Forstrevier", "Ersteller" };
        private static readonly string[] strTeile = { "Nummer", "Name", "Adresse1", "Adresse2", "Telefon", "Fax" };
        private MyLabel lbUeber;
        private MyLabel[] lbTeile = new MyLabel[6];
        private TextBoxDb[] tbFelder = new TextBoxDb[18];

        public FormUserInfo(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsSystem;
            Keyboard = Keyboards.keyb_alpha;

            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            for (int j = 0; j < 6; j++)
                lbTeile[j].Bounds = new Rectangle(0, 45 + j * 40, 150, 30);
            // Drei Seiten mit denselben sechs Zeilen; die Nummer ist ein kurzes Zahlenfeld.
            for (int i = 0; i < 18; i++)
            {
                tbFelder[i].Bounds = new Rectangle(150, 40 + (i % 6) * 40, (i % 6 == 0) ? 100 : 450, 35);
                // Box i binds group i / 6 and part i % 6. For example, i = 7 gives
                // Forstrevier_Name on page 2, and i = 12 gives Ersteller_Nummer on page 4.
                tbFelder[i].SetProperties(Dataset.Field(strGruppen[i / 6] + "_" + strTeile[i % 6]), (uint)(1 << (i / 6)), null, null, null, i);
            }
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_alpha;
            Read();
            Page = 1;
            ShowPage();
            tbFelder[0].Focus();
        }

        public override void ShowPage()
        {
            base.ShowPage();
            // Maps Page 1, 2 and 4 to groups 0, 1 and 2.
            lbUeber.Text = "User-Info - " + strGruppen[Page == 4 ? 2 : (int)Page - 1];
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            // Nicht gespeicherte Eingaben verwerfen, die Systemdaten werden überall gelesen.
            Dataset.Read();
            theApp.SwitchToForm(Globals.theApp.formMain);
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            this.Focus();
            // Only the last page saves, so leaving the form through Enter always goes through
            // SaveDs.
            if (Page == 4)
            {
                if (SaveDs())
                    theApp.SwitchToForm(Globals.theApp.formMain);
            }
            else
                MoveNext();
        }

        public override void MoveNext()
        {
            if (Page == 4) return;
            // Doubling steps 1 to 2 to 4, and focus moves to the first box of the new page.
            // MovePrev halves back the same way.
            Page = Page << 1;
            ShowPage();
            tbFelder[Page == 2 ? 6 : 12].Focus();
        }

        public override void MovePrev()
        {
            if (Page == 1) return;
            Page = Page >> 1;
            ShowPage();
            tbFelder[Page == 1 ? 0 : 6].Focus();
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
            this.SuspendLayout();
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.Controls.Add(this.lbUeber);
            string[] texte = { "Nummer:", "Name:", "Adresse:", "", "Telefon:", "Fax:" };
            for (int j = 0; j < 6; j++)
            {
                this.lbTeile[j] = new Sense.MyLabel();
                this.lbTeile[j].Name = "lb" + strTeile[j];
                this.lbTeile[j].Text = texte[j];
                this.Controls.Add(this.lbTeile[j]);
            }
            for (int i = 0; i < 18; i++)
            {
                this.tbFelder[i] = new Sense.TextBoxDb();
                this.tbFelder[i].Name = "tb" + strGruppen[i / 6] + "_" + strTeile[i % 6];
                this.tbFelder[i].TabStop = false;
                this.Controls.Add(this.tbFelder[i]);
            }
            this.Name = "FormUserInfo";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
