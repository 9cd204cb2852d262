/*
 * Main menu form of the application. The constructor sets up the close buttons, the label of the
 * first keyboard key and both timers, and InitDialog then starts them. The date timer runs only if
 * the system clock reads a month before 2013-12; it then sends the user to the system form. The
 * mail timer calls formSelFile.CheckMail every five minutes. Most buttons stop the mail timer
 * before switching forms through Globals.theApp.SwitchToForm, while closing asks the user to
 * confirm first.
 */
using System;
using System.Windows.Forms;

using Resco.Controls.OutlookControls;


using GeoViewer;
using System.IO;

using Sense;

namespace BraroNix 
{
    public partial class FormMain : FormKeyb
    {

        public FormMain(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();

            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;

            // The version string from Globals is appended to the two-line label of key 0 of the
            // main keyboard.
            Keyboards.keyb_main.keys[0].Text1 = "Holzaufnahme\nForstamt Beispielland V" + Globals.strVersion;
            ActKeyboard = Keyboards.keyb_main;

            // The date timer stays off until InitDialog has checked the clock; its 100 ms interval
            // makes the prompt appear almost at once after that.
            timerDatum.Enabled = false;
            timerDatum.Interval = 100;

            timerMail.Enabled = false;
        }

        public override void InitDialog() 
        {
            base.InitDialog();

            DateTime dateTime = DateTime.Now;
            int year = dateTime.Year;
            int month = dateTime.Month;
            // Packs year and month into one comparable number, e.g. May 2013 gives 2013 * 100 + 5
            // = 201305, which is below 201312 and so starts the date prompt.
            int datum = year * 100 + month;

            if (datum < 201312)
                timerDatum.Enabled = true;

            timerMail.Interval = 300000; // 5 Min.
            timerMail.Enabled = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {

            // The confirmation and the base call happen only while activeForm is set; otherwise
            // this override does nothing.
            if (Globals.theApp.activeForm != null)
            {
                if (Globals.theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == System.Windows.Forms.DialogResult.Yes)
                {
                    Globals.theApp.SwitchToForm(null);
                    base.OnFormClosing(e);
                }
                else
                    e.Cancel = true;
            }
        }

        public override void btClose_Click(Object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == System.Windows.Forms.DialogResult.Yes)
            {
                Globals.theApp.SwitchToForm(null);
            }
        }

        private void btAuswahl_Click(object sender, EventArgs e)
        {

            // Within this class, only InitDialog turns the mail timer back on.
            timerMail.Enabled = false;
            Globals.iPoltererfassung = 0;
            Globals.theApp.SwitchToForm(Globals.theApp.formSelPolter);
        }

        private void btNeu_Click(object sender, EventArgs e)
        {
            timerMail.Enabled = false;
            Globals.theApp.SwitchToForm(Globals.theApp.formSelFile);
        }

        private void btUserInfo_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 100; i++)
                Globals.theApp.dsHolz.ExecSql("SELECT * FROM Holzdaten WHERE ID_FILE = 0");
            timerMail.Enabled = false;
            Globals.theApp.SwitchToForm(Globals.theApp.formUserInfo);
        }

        private void btEinstellungen_Click(object sender, EventArgs e)
        {
            timerMail.Enabled = false;
            Globals.theApp.SwitchToForm(Globals.theApp.formEinstellungen);
        }

        private void btInfo_Click(object sender, EventArgs e)
        {
            // The local manual takes precedence over the copy on drive P; if neither file exists,
            // the click does nothing.
            if (File.Exists(@"C:\HEPWFP\Handbuch\HEP-Handbuch.pdf"))
                System.Diagnostics.Process.Start(@"C:\HEPWFP\Handbuch\HEP-Handbuch.pdf");
            else if (File.Exists(@"P:\HEPWFP\HEP-Handbuch.pdf"))
                System.Diagnostics.Process.Start(@"P:\HEPWFP\HEP-Handbuch.pdf");
        }

        private void btSystem_Click(object sender, EventArgs e)
        {
            timerMail.Enabled = false;
            // Hilf is 0 for a normal visit, and timerDatum_Tick sets it to 1 instead.
            Globals.theApp.formSystem.Hilf = 0;
            Globals.theApp.SwitchToForm(Globals.theApp.formSystem);
        }

        private void timerDatum_Tick(object sender, EventArgs e)
        {
            // The timer is turned off first so that the prompt is shown only once.
            timerDatum.Enabled = false;
            Globals.theApp.ShowMessageOk("Bitte Datum und Uhrzeit einstellen!");
            Globals.theApp.formSystem.Hilf = 1;
            Globals.theApp.SwitchToForm(Globals.theApp.formSystem);
        }

        private void timerMail_Tick(object sender, EventArgs e)
        {
            Globals.theApp.formSelFile.CheckMail();
        }
    }
}
