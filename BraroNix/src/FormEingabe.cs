/*
 * Edits the Email field of the system record (dsSystem) in a single text box. InitDialog reads the
 * current record and focuses the box. Close saves through Abspeichern, then reads the record again
 * before returning to formSystem. Enter returns there only when SaveDs succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Eingabe der E-Mail-Adresse (Systemdaten Email), aufgerufen aus FormSystem.
    /// </summary>
    public class FormEingabe : FormDb
    {
        private MyLabel lbUeber;
        private MyLabel lbEmail;
        private TextBoxDb tbEmail;

        public FormEingabe(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsSystem;
            Keyboard = Keyboards.keyb_alpha;

            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbEmail.Bounds = new Rectangle(0, 85, 150, 30);
            tbEmail.Bounds = new Rectangle(150, 80, 450, 35);
            tbEmail.SetProperties(Dataset.Field("Email"), 1, null, lbEmail, null, 0);
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_alpha;
            Read();
            Page = 1;
            ShowPage();
            tbEmail.Focus();
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            // Reads the system record again after Abspeichern, so the stored state is loaded
            // before going back.
            Dataset.Read();
            theApp.SwitchToForm(Globals.theApp.formSystem);
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            // If SaveDs fails, the form stays open so the address can be corrected.
            if (SaveDs())
                theApp.SwitchToForm(Globals.theApp.formSystem);
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
            this.lbEmail = new Sense.MyLabel();
            this.tbEmail = new Sense.TextBoxDb();
            this.SuspendLayout();
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.lbUeber.Text = "E-Mail-Adresse";
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Text = "E-Mail:";
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.TabStop = false;
            this.Controls.Add(this.lbUeber);
            this.Controls.Add(this.lbEmail);
            this.Controls.Add(this.tbEmail);
            this.Name = "FormEingabe";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
