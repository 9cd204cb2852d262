/*
 * Provides a settings and data-backup screen for a Windows CE device, calling coredll.dll directly
 * for clock, volume and event work. The constructor first lets InitializeComponent build the
 * controls, then overrides their bounds, fonts, picker formats and slider ranges. InitDialog
 * returns the screen to its landing state by hiding every sub-panel. Close and Enter look at which
 * panel is visible (date/time via dtpDatum, backup via lbBackup, otherwise neither) to decide
 * between staying here and going back to formMain. Sliders take effect as soon as they move, and
 * the backup buttons hand their work to Globals.theApp after a confirmation prompt.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;

using Sense;
using Microsoft.Win32;

namespace BraroNix
{
    public class FormSystem : FormKeyb
    {
        public FormSystem(ClassAppBase app, int theme)
            : base(app, theme)
        {
            // InitializeComponent must run first: every line below overwrites a designer value and
            // would be reset if the order were swapped.
            InitializeComponent();

            // Close-button visibility comes from the shared application flags, not from this form.
            this.ShowCloseButton = Globals.theApp.bShowClose;
            this.ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;

            lbUeber.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20, System.Drawing.FontStyle.Bold);
            lbUeber.Bounds = new System.Drawing.Rectangle(0, 0, 800, 35);
            lbUeber.BackColor = System.Drawing.Color.DarkGray;

            lbBackup.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20, System.Drawing.FontStyle.Bold);
            lbBackup.BackColor = System.Drawing.Color.DarkGray;
            lbBackup1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20, System.Drawing.FontStyle.Bold);
            lbBackup2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20, System.Drawing.FontStyle.Bold);
            lbBackup3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20, System.Drawing.FontStyle.Bold);

            lbBackup.Bounds = new System.Drawing.Rectangle(0, 0, 800, 35);
            // Backup rows stack 40 px apart (y = 0, 40, 80, 120), and the last two are indented to
            // x = 160.
            lbBackup1.Bounds = new System.Drawing.Rectangle(0, 40, 800, 35);
            lbBackup2.Bounds = new System.Drawing.Rectangle(160, 80, 640, 35);
            lbBackup3.Bounds = new System.Drawing.Rectangle(160, 120, 640, 35);

            lbDatum.Bounds = new System.Drawing.Rectangle(20, 70, 200, 40);
            dtpDatum.Bounds = new System.Drawing.Rectangle(220, 70, 200, 40);
            lbDatum.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
            dtpDatum.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
            lbUhrzeit.Bounds = new System.Drawing.Rectangle(20, 130, 200, 40);
            dtpUhrzeit.Bounds = new System.Drawing.Rectangle(220, 130, 200, 40);
            lbUhrzeit.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
            dtpUhrzeit.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
            lbLautst.Bounds = new System.Drawing.Rectangle(20, 200, 200, 40);
            tBarLautst.Bounds = new System.Drawing.Rectangle(220, 200, 200, 40);
            lbLautst.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
            lbBel_Dev.Bounds = new System.Drawing.Rectangle(20, 270, 200, 40);
            lbBel_Dev.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
            lbBel_Batt_D.Bounds = new System.Drawing.Rectangle(20, 320, 200, 40);
            tBarBel_Batt_D.Bounds = new System.Drawing.Rectangle(220, 320, 200, 40);
            lbBel_Batt_D.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);
            lbBel_Ext_D.Bounds = new System.Drawing.Rectangle(20, 370, 200, 80);
            tBarBel_Ext_D.Bounds = new System.Drawing.Rectangle(220, 390, 200, 40);
            lbBel_Ext_D.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Bold);

            this.ActKeyboard = Keyboards.keyb_backup;
            // CustomFormat only takes effect while Format is Custom, so Format must be switched
            // here as well.
            dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpUhrzeit.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpDatum.CustomFormat = "dd.MM.yyyy";
            dtpUhrzeit.CustomFormat = "HH:mm:ss";
            // Volume uses six steps, 1..6, to match the six cases in tBarLautst_ValueChanged;
            // outside that range the default case gives full volume.
            tBarLautst.Minimum = 1;
            tBarLautst.Maximum = 6;
            tBarLautst.SmallChange = 1;
            tBarLautst.LargeChange = 1;
            // Both backlight sliders span 0..31, and that value is written unchanged to the
            // registry.
            tBarBel_Ext_D.Minimum = 0;
            tBarBel_Ext_D.Maximum = 31;
            tBarBel_Ext_D.SmallChange = 1;
            tBarBel_Ext_D.LargeChange = 4;
            tBarBel_Batt_D.Minimum = 0;
            tBarBel_Batt_D.Maximum = 31;
            tBarBel_Batt_D.SmallChange = 1;
            tBarBel_Batt_D.LargeChange = 4;

            // timer1 refreshes the date and time pickers every 500 ms; it stays off until
            // something enables it.
            this.timer1.Enabled = false;
            this.timer1.Interval = 500;

            // timerBackup is off at start, and its 1000 ms interval comes from the designer.
            timerBackup.Enabled = false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Eight 16-bit fields in the native SYSTEMTIME order; the struct is passed by reference to
        /// SetLocalTime, so the field order and types must not change.
        /// </summary>
        public struct SYSTEMTIME
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int waveOutGetVolume(int hwo, ref long theVolume);
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int waveOutSetVolume(int hwo, long theVolume);
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern System.IntPtr CreateEvent(
               IntPtr lpEventAttributes, // SD
               bool bManualReset, // reset type
               bool bInitialState, // initial state
               string lpName // object name
               );
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool SetEvent(IntPtr hEvent);
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool EventModify(IntPtr hEvent, int ef);
        [System.Runtime.InteropServices.DllImport("coredll.dll", SetLastError = true)]
        internal static extern int CloseHandle(IntPtr hObject);
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern System.Boolean SetLocalTime(
             [In] ref SYSTEMTIME theDateTime
             );

        /// <summary>
        /// Gates the feedback sound in tBarLautst_ValueChanged, which plays only while this is
        /// false.
        /// </summary>
        private bool bInitDialog = true;

        /// <summary>
        /// Resets to the landing view: only the heading stays visible, and the date, volume,
        /// backlight and backup controls are all hidden.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();

            lbUeber.Visible = true;

            dtpDatum.Visible = false;
            dtpUhrzeit.Visible = false;
            lbUhrzeit.Visible = false;
            lbDatum.Visible = false;
            tBarLautst.Visible = false;
            lbLautst.Visible = false;
            lbBel_Dev.Visible = false;
            lbBel_Batt_D.Visible = false;
            tBarBel_Batt_D.Visible = false;
            lbBel_Ext_D.Visible = false;
            tBarBel_Ext_D.Visible = false;
            lbBackup.Visible = false;
            lbBackup1.Visible = false;
            lbBackup2.Visible = false;
            lbBackup3.Visible = false;

            SetKeyboard(Keyboards.keyb_backup);
            // Hilf comes from the base class; a value of 1 runs the System button handler once,
            // and the field is then cleared so it does not run again.
            if (Hilf == 1)
            {
                btSystem_Click(null, null);
                Hilf = 0;
            }
        }

        /// <summary>
        /// Close has three outcomes. With the date panel open it leaves only once the clock passes
        /// the check; with the backup panel open it stops that panel's timer and resets; otherwise
        /// it goes to formMain.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            if (dtpDatum.Visible == true)
            {
                DateTime zeit = System.DateTime.Now;
                // Packs year and month as year*100+month so one integer compare suffices; for
                // example, year 2010 month 5 gives 201005, which is below 201312, so the prompt
                // shows and the panel stays open.
                if (zeit.Year * 100 + zeit.Month < 201312)
                {
                    Globals.theApp.ShowMessageOk("Bitte Datum und Uhrzeit einstellen!");
                }
                else
                {
                    // timer1 is stopped before leaving so it no longer writes the pickers while
                    // they are hidden.
                    this.timer1.Enabled = false;
                    InitDialog();
                }
                return;
            }

            if (lbBackup.Visible == true)
            {
                this.timerBackup.Enabled = false;
                InitDialog();
                return;
            }
            Globals.theApp.SwitchToForm(Globals.theApp.formMain);
        }

        /// <summary>
        /// Mirrors btClose_Click, but on the date panel it first writes the picker values to the
        /// device clock.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            if (dtpDatum.Visible == true)
            {
                // Stops the live refresh first; otherwise a tick could replace the user's values
                // with the current time while they are being read.
                this.timer1.Enabled = false;

                SYSTEMTIME st = new SYSTEMTIME();
                // The date fields come from dtpDatum and the time fields from dtpUhrzeit, since
                // each picker only shows its own part.
                st.wYear = (short)(dtpDatum.Value.Year);
                st.wMonth = (short)(dtpDatum.Value.Month);
                // DayOfWeek counts from Sunday = 0, the same numbering SYSTEMTIME uses, so the
                // cast carries over directly.
                st.wDayOfWeek = (short)(dtpDatum.Value.DayOfWeek);
                st.wDay = (short)(dtpDatum.Value.Day);
                st.wHour = (short)(dtpUhrzeit.Value.Hour);
                st.wMinute = (short)(dtpUhrzeit.Value.Minute);
                st.wSecond = (short)(dtpUhrzeit.Value.Second);
                st.wMilliseconds = (short)(dtpUhrzeit.Value.Millisecond);
                SetLocalTime(ref st);

                // Reads the clock back after setting it and repeats the same year*100+month check,
                // so an unchanged or still-too-early clock keeps the panel open.
                DateTime zeit = System.DateTime.Now;
                if (zeit.Year * 100 + zeit.Month < 201312)
                {
                    Globals.theApp.ShowMessageOk("Bitte Datum und Uhrzeit einstellen!");
                }
                else
                    InitDialog();
                return;
            }

            if (lbBackup.Visible == true)
            {
                InitDialog();
                return;
            }
            Globals.theApp.SwitchToForm(Globals.theApp.formMain);
        }

        private void btSystem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps the slider step to a waveOut volume word whose two 16-bit halves are equal. Each
        /// step adds 0x3333 per half, a fifth of 0xFFFF, so step 1 is silent and step 6 is full
        /// scale.
        /// </summary>
        private void tBarLautst_ValueChanged(object sender, EventArgs e)
        {
            long vol = 0;

            switch (tBarLautst.Value)
            {
                case 1: vol = 0; break;
                case 2: vol = 0x33333333; break;
                case 3: vol = 0x66666666; break;
                case 4: vol = 0x99999999; break;
                case 5: vol = 0xcccccccc; break;
                case 6: vol = 0xffffffff; break;
                default: vol = 0xffffffff; break;
            }
            // The handle argument is 0, and the call's return value is not checked.
            waveOutSetVolume(0, vol);
            if (bInitDialog == false)
                Globals.theApp.PlayHard();
        }

        /// <summary>
        /// Saves the battery backlight level, then signals the change. The two steps have separate
        /// catch blocks, so a failed registry write does not stop the signal.
        /// </summary>
        private void tBarBel_Batt_D_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\BackLight", "DCbrightness", tBarBel_Batt_D.Value);
            }
            catch (Exception) { }

            try
            {
                // Opens or creates the named auto-reset event, pulses it so anything waiting on
                // that name wakes and can re-read the value, then closes this handle.
                IntPtr hEvent = CreateEvent(IntPtr.Zero, false, false, "BackLightChangeEvent");
                EventModify(hEvent, 3/*EVENT_PULSE*/);
                CloseHandle(hEvent);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same two steps as the battery handler, but the slider value is written to the
        /// ACbrightness entry.
        /// </summary>
        private void tBarBel_Ext_D_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\ControlPanel\\BackLight", "ACbrightness", tBarBel_Ext_D.Value);
            }
            catch (Exception) { }

            try
            {
                IntPtr hEvent = CreateEvent(IntPtr.Zero, false, false, "BackLightChangeEvent");
                EventModify(hEvent, 3/*EVENT_PULSE*/);
                CloseHandle(hEvent);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Keeps both pickers showing the running clock; each picker only displays its own part of
        /// the shared DateTime.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DateTime Tag = System.DateTime.Now;
            dtpDatum.Value = Tag;
            dtpUhrzeit.Value = Tag;
        }

        private void btEmail_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formEingabe);
            return;
        }

        /// <summary>
        /// Toggles the Auto_Backup flag through a yes/no prompt. Only the value 1 counts as
        /// enabled: then "No" turns it off. Any other value goes to the second branch, where "Yes"
        /// sets 1. The data set is saved in every case, even when the answer leaves the flag
        /// unchanged.
        /// </summary>
        private void btBackup_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ConvertToInt(Globals.theApp.dsSystem.Field("Auto_Backup").lVal) == 1)
            {
                if (Globals.theApp.ShowMessageYesNo("Automatische Datensicherung aktivieren?", "JA", "NEIN") == DialogResult.No)
                    Globals.theApp.dsSystem.Field("Auto_Backup").lVal = 0;
            }
            else
            {
                // This branch uses the ShowMessageYesNo1 variant instead of ShowMessageYesNo.
                if (Globals.theApp.ShowMessageYesNo1("Automatische Datensicherung aktivieren?", "JA", "NEIN") == DialogResult.Yes)
                    Globals.theApp.dsSystem.Field("Auto_Backup").lVal = 1;
            }

            Globals.theApp.dsSystem.SaveDs();
        }

        private void btWiederherstellen_Click(object sender, EventArgs e)
        {
            FormRestore fForm = new FormRestore("Auswahl Datensicherungen");
            fForm.SetApp(Globals.theApp);
            fForm.ShowDialog();
        }

        private void btSichern_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo("Wollen Sie die Daten sichern?") == DialogResult.Yes)
            {
                // Sichern is called with false and 0 as its arguments.
                Globals.theApp.Sichern(false, 0);
            }
        }

        /// <summary>
        /// Shows a live clock in lbBackup as dd.MM.yyyy, three spaces, then HH:mm:ss. The {0,2:00}
        /// format pads each part to two digits, so day 5 becomes "05".
        /// </summary>
        private void timerBackup_Tick(object sender, EventArgs e)
        {
            DateTime t = System.DateTime.Now;
            lbBackup.Text = String.Format("{0,2:00}", (t.Day)) + "." + String.Format("{0,2:00}", (t.Month)) + "." + (t.Year).ToString()
                 + "   " + String.Format("{0,2:00}", (t.Hour))
                 + ":" + String.Format("{0,2:00}", (t.Minute))
            + ":" + String.Format("{0,2:00}", (t.Second));
        }

        private void btModellSichern_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo("Wollen Sie die Modell- und Muster-HABs sichern?") == DialogResult.Yes)
            {
                Globals.theApp.ModellSichern();
            }
        }

        private void btModellWiederherstellen_Click(object sender, EventArgs e)
        {
            if (Globals.theApp.ShowMessageYesNo("Wollen Sie die Modell- und Muster-HABs wiederherstellen?") == DialogResult.Yes)
            {
                Globals.theApp.ModellWiederherstellen();
            }
        }

        /// <summary>
        /// Asks for confirmation only while the application has an active form. Yes clears the
        /// active form before the base close logic runs, and No cancels the close.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (Globals.theApp.activeForm != null)
                if (Globals.theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == DialogResult.Yes)
                {
                    Globals.theApp.SwitchToForm(null);
                    base.OnFormClosing(e);
                }
                else e.Cancel = true;
        }

        /// <summary>
        /// Owns timer1 and timerBackup, which are created with this container, so Dispose releases
        /// them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout for a 300x300 client area; the constructor later overrides the
        /// positions and fonts.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Resco.Controls.OutlookControls.ImageMargin imageMargin1 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            Resco.Controls.OutlookControls.ImageMargin imageMargin2 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            Resco.Controls.OutlookControls.ImageMargin imageMargin3 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            Resco.Controls.OutlookControls.ImageMargin imageMargin4 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            Resco.Controls.OutlookControls.ImageMargin imageMargin5 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            Resco.Controls.OutlookControls.ImageMargin imageMargin6 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            Resco.Controls.OutlookControls.ImageMargin imageMargin7 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            Resco.Controls.OutlookControls.ImageMargin imageMargin8 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            Resco.Controls.OutlookControls.ImageMargin imageMargin9 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            Resco.Controls.OutlookControls.ImageMargin imageMargin10 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            Resco.Controls.OutlookControls.ImageMargin imageMargin11 = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbUeber = new Sense.MyLabel();
            this.btSystem = new Sense.ButtonKeyb();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.dtpUhrzeit = new System.Windows.Forms.DateTimePicker();
            this.lbUhrzeit = new Sense.MyLabel();
            this.lbDatum = new Sense.MyLabel();
            this.tBarLautst = new System.Windows.Forms.TrackBar();
            this.lbLautst = new Sense.MyLabel();
            this.lbBel_Dev = new Sense.MyLabel();
            this.lbBel_Batt_D = new Sense.MyLabel();
            this.tBarBel_Batt_D = new System.Windows.Forms.TrackBar();
            this.lbBel_Ext_D = new Sense.MyLabel();
            this.tBarBel_Ext_D = new System.Windows.Forms.TrackBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btEmail = new Sense.ButtonKeyb();
            this.btBackup = new Sense.ButtonKeyb();
            this.lbBackup1 = new Sense.MyLabel();
            this.lbBackup2 = new Sense.MyLabel();
            this.lbBackup3 = new Sense.MyLabel();
            this.lbBackup = new Sense.MyLabel();
            this.btSichern = new Sense.ButtonKeyb();
            this.btWiederherstellen = new Sense.ButtonKeyb();
            this.btModellSichern = new Sense.ButtonKeyb();
            this.btModellWiederherstellen = new Sense.ButtonKeyb();
            this.timerBackup = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lbUeber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUhrzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarLautst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLautst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBel_Dev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBel_Batt_D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarBel_Batt_D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBel_Ext_D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarBel_Ext_D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBackup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBackup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBackup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSichern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btWiederherstellen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btModellSichern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btModellWiederherstellen)).BeginInit();
            this.SuspendLayout();
            // 
            // lbUeber
            // 
            this.lbUeber.BorderCornerSize = 1;
            this.lbUeber.BorderSize = 0;
            this.lbUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbUeber.Enabled = false;
            this.lbUeber.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbUeber.ImageMargin = imageMargin1;
            this.lbUeber.Location = new System.Drawing.Point(8, 0);
            this.lbUeber.Margin = new System.Windows.Forms.Padding(2);
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Size = new System.Drawing.Size(208, 20);
            this.lbUeber.Style = Sense.MyLabel.enumStyle.Rechteck;
            this.lbUeber.TabIndex = 60;
            this.lbUeber.Text = "Datensicherung";
            // 
            // btSystem
            // 
            this.btSystem.Active = true;
            this.btSystem.Location = new System.Drawing.Point(106, 199);
            this.btSystem.Margin = new System.Windows.Forms.Padding(2);
            this.btSystem.Name = "btSystem";
            this.btSystem.Size = new System.Drawing.Size(72, 20);
            this.btSystem.Style = Sense.ButtonKeyb.enumStyle.KeybSwitchMaximized;
            this.btSystem.TabIndex = 5;
            this.btSystem.TabStop = false;
            this.btSystem.Text = "System";
            this.btSystem.Click += new System.EventHandler(this.btSystem_Click);
            // 
            // dtpDatum
            // 
            this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDatum.Location = new System.Drawing.Point(128, 37);
            this.dtpDatum.Margin = new System.Windows.Forms.Padding(2);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(90, 20);
            this.dtpDatum.TabIndex = 8;
            // 
            // dtpUhrzeit
            // 
            this.dtpUhrzeit.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpUhrzeit.Location = new System.Drawing.Point(128, 58);
            this.dtpUhrzeit.Margin = new System.Windows.Forms.Padding(2);
            this.dtpUhrzeit.Name = "dtpUhrzeit";
            this.dtpUhrzeit.ShowUpDown = true;
            this.dtpUhrzeit.Size = new System.Drawing.Size(90, 20);
            this.dtpUhrzeit.TabIndex = 9;
            // 
            // lbUhrzeit
            // 
            this.lbUhrzeit.BorderCornerSize = 1;
            this.lbUhrzeit.BorderSize = 0;
            this.lbUhrzeit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbUhrzeit.Enabled = false;
            this.lbUhrzeit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbUhrzeit.ImageMargin = imageMargin2;
            this.lbUhrzeit.Location = new System.Drawing.Point(32, 58);
            this.lbUhrzeit.Margin = new System.Windows.Forms.Padding(2);
            this.lbUhrzeit.Name = "lbUhrzeit";
            this.lbUhrzeit.Size = new System.Drawing.Size(62, 18);
            this.lbUhrzeit.Style = Sense.MyLabel.enumStyle.LabelNormal;
            this.lbUhrzeit.TabIndex = 58;
            this.lbUhrzeit.Text = "Uhrzeit:";
            // 
            // lbDatum
            // 
            this.lbDatum.BorderCornerSize = 1;
            this.lbDatum.BorderSize = 0;
            this.lbDatum.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbDatum.Enabled = false;
            this.lbDatum.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbDatum.ImageMargin = imageMargin3;
            this.lbDatum.Location = new System.Drawing.Point(32, 37);
            this.lbDatum.Margin = new System.Windows.Forms.Padding(2);
            this.lbDatum.Name = "lbDatum";
            this.lbDatum.Size = new System.Drawing.Size(62, 18);
            this.lbDatum.Style = Sense.MyLabel.enumStyle.LabelNormal;
            this.lbDatum.TabIndex = 59;
            this.lbDatum.Text = "Datum:";
            // 
            // tBarLautst
            // 
            this.tBarLautst.Location = new System.Drawing.Point(162, 112);
            this.tBarLautst.Margin = new System.Windows.Forms.Padding(2);
            this.tBarLautst.Name = "tBarLautst";
            this.tBarLautst.Size = new System.Drawing.Size(54, 45);
            this.tBarLautst.TabIndex = 13;
            this.tBarLautst.ValueChanged += new System.EventHandler(this.tBarLautst_ValueChanged);
            // 
            // lbLautst
            // 
            this.lbLautst.BorderCornerSize = 1;
            this.lbLautst.BorderSize = 0;
            this.lbLautst.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbLautst.Enabled = false;
            this.lbLautst.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbLautst.ImageMargin = imageMargin4;
            this.lbLautst.Location = new System.Drawing.Point(96, 112);
            this.lbLautst.Margin = new System.Windows.Forms.Padding(2);
            this.lbLautst.Name = "lbLautst";
            this.lbLautst.Size = new System.Drawing.Size(75, 23);
            this.lbLautst.Style = Sense.MyLabel.enumStyle.LabelNormal;
            this.lbLautst.TabIndex = 57;
            this.lbLautst.Text = "Lautstärke:";
            // 
            // lbBel_Dev
            // 
            this.lbBel_Dev.BorderCornerSize = 1;
            this.lbBel_Dev.BorderSize = 0;
            this.lbBel_Dev.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbBel_Dev.Enabled = false;
            this.lbBel_Dev.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbBel_Dev.ImageMargin = imageMargin5;
            this.lbBel_Dev.Location = new System.Drawing.Point(2, 146);
            this.lbBel_Dev.Margin = new System.Windows.Forms.Padding(2);
            this.lbBel_Dev.Name = "lbBel_Dev";
            this.lbBel_Dev.Size = new System.Drawing.Size(80, 24);
            this.lbBel_Dev.Style = Sense.MyLabel.enumStyle.LabelNormal;
            this.lbBel_Dev.TabIndex = 54;
            this.lbBel_Dev.Text = "Beleuchtung:";
            // 
            // lbBel_Batt_D
            // 
            this.lbBel_Batt_D.BorderCornerSize = 1;
            this.lbBel_Batt_D.BorderSize = 0;
            this.lbBel_Batt_D.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbBel_Batt_D.Enabled = false;
            this.lbBel_Batt_D.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbBel_Batt_D.ImageMargin = imageMargin6;
            this.lbBel_Batt_D.Location = new System.Drawing.Point(85, 146);
            this.lbBel_Batt_D.Margin = new System.Windows.Forms.Padding(2);
            this.lbBel_Batt_D.Name = "lbBel_Batt_D";
            this.lbBel_Batt_D.Size = new System.Drawing.Size(48, 21);
            this.lbBel_Batt_D.Style = Sense.MyLabel.enumStyle.LabelNormal;
            this.lbBel_Batt_D.TabIndex = 55;
            this.lbBel_Batt_D.Text = "Batterie:";
            // 
            // tBarBel_Batt_D
            // 
            this.tBarBel_Batt_D.Location = new System.Drawing.Point(169, 152);
            this.tBarBel_Batt_D.Margin = new System.Windows.Forms.Padding(2);
            this.tBarBel_Batt_D.Name = "tBarBel_Batt_D";
            this.tBarBel_Batt_D.Size = new System.Drawing.Size(50, 45);
            this.tBarBel_Batt_D.TabIndex = 18;
            this.tBarBel_Batt_D.ValueChanged += new System.EventHandler(this.tBarBel_Batt_D_ValueChanged);
            // 
            // lbBel_Ext_D
            // 
            this.lbBel_Ext_D.BorderCornerSize = 1;
            this.lbBel_Ext_D.BorderSize = 0;
            this.lbBel_Ext_D.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbBel_Ext_D.Enabled = false;
            this.lbBel_Ext_D.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbBel_Ext_D.ImageMargin = imageMargin7;
            this.lbBel_Ext_D.Location = new System.Drawing.Point(78, 168);
            this.lbBel_Ext_D.Margin = new System.Windows.Forms.Padding(2);
            this.lbBel_Ext_D.Name = "lbBel_Ext_D";
            this.lbBel_Ext_D.Size = new System.Drawing.Size(65, 33);
            this.lbBel_Ext_D.Style = Sense.MyLabel.enumStyle.LabelNormal;
            this.lbBel_Ext_D.TabIndex = 56;
            this.lbBel_Ext_D.Text = "externe Versorgung:";
            // 
            // tBarBel_Ext_D
            // 
            this.tBarBel_Ext_D.Location = new System.Drawing.Point(166, 184);
            this.tBarBel_Ext_D.Margin = new System.Windows.Forms.Padding(2);
            this.tBarBel_Ext_D.Name = "tBarBel_Ext_D";
            this.tBarBel_Ext_D.Size = new System.Drawing.Size(50, 45);
            this.tBarBel_Ext_D.TabIndex = 20;
            this.tBarBel_Ext_D.ValueChanged += new System.EventHandler(this.tBarBel_Ext_D_ValueChanged);
            // 
            // btEmail
            // 
            this.btEmail.Active = true;
            this.btEmail.Location = new System.Drawing.Point(106, 219);
            this.btEmail.Margin = new System.Windows.Forms.Padding(2);
            this.btEmail.Name = "btEmail";
            this.btEmail.Size = new System.Drawing.Size(72, 20);
            this.btEmail.Style = Sense.ButtonKeyb.enumStyle.KeybSwitchMaximized;
            this.btEmail.TabIndex = 25;
            this.btEmail.TabStop = false;
            this.btEmail.Text = "Email";
            this.btEmail.Click += new System.EventHandler(this.btEmail_Click);
            // 
            // btBackup
            // 
            this.btBackup.Active = true;
            this.btBackup.Location = new System.Drawing.Point(106, 240);
            this.btBackup.Margin = new System.Windows.Forms.Padding(2);
            this.btBackup.Name = "btBackup";
            this.btBackup.Size = new System.Drawing.Size(72, 20);
            this.btBackup.Style = Sense.ButtonKeyb.enumStyle.KeybSwitchMaximized;
            this.btBackup.TabIndex = 33;
            this.btBackup.TabStop = false;
            this.btBackup.Text = "Backup";
            this.btBackup.Click += new System.EventHandler(this.btBackup_Click);
            // 
            // lbBackup1
            // 
            this.lbBackup1.BorderCornerSize = 1;
            this.lbBackup1.BorderSize = 0;
            this.lbBackup1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbBackup1.Enabled = false;
            this.lbBackup1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbBackup1.ImageMargin = imageMargin8;
            this.lbBackup1.Location = new System.Drawing.Point(2, 219);
            this.lbBackup1.Margin = new System.Windows.Forms.Padding(2);
            this.lbBackup1.Name = "lbBackup1";
            this.lbBackup1.Size = new System.Drawing.Size(102, 20);
            this.lbBackup1.Style = Sense.MyLabel.enumStyle.LabelNormal;
            this.lbBackup1.TabIndex = 53;
            this.lbBackup1.Text = "Letzte Sicherung:";
            // 
            // lbBackup2
            // 
            this.lbBackup2.BorderCornerSize = 1;
            this.lbBackup2.BorderSize = 0;
            this.lbBackup2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbBackup2.Enabled = false;
            this.lbBackup2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbBackup2.ImageMargin = imageMargin9;
            this.lbBackup2.Location = new System.Drawing.Point(1, 240);
            this.lbBackup2.Margin = new System.Windows.Forms.Padding(2);
            this.lbBackup2.Name = "lbBackup2";
            this.lbBackup2.Size = new System.Drawing.Size(86, 20);
            this.lbBackup2.Style = Sense.MyLabel.enumStyle.LabelNormal;
            this.lbBackup2.TabIndex = 52;
            this.lbBackup2.Text = "DatumBackup";
            // 
            // lbBackup3
            // 
            this.lbBackup3.BorderCornerSize = 1;
            this.lbBackup3.BorderSize = 0;
            this.lbBackup3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbBackup3.Enabled = false;
            this.lbBackup3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbBackup3.ImageMargin = imageMargin10;
            this.lbBackup3.Location = new System.Drawing.Point(1, 262);
            this.lbBackup3.Margin = new System.Windows.Forms.Padding(2);
            this.lbBackup3.Name = "lbBackup3";
            this.lbBackup3.Size = new System.Drawing.Size(80, 20);
            this.lbBackup3.Style = Sense.MyLabel.enumStyle.LabelNormal;
            this.lbBackup3.TabIndex = 51;
            this.lbBackup3.Text = "PathBackup";
            // 
            // lbBackup
            // 
            this.lbBackup.BorderCornerSize = 1;
            this.lbBackup.BorderSize = 0;
            this.lbBackup.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbBackup.Enabled = false;
            this.lbBackup.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbBackup.ImageMargin = imageMargin11;
            this.lbBackup.Location = new System.Drawing.Point(0, 199);
            this.lbBackup.Margin = new System.Windows.Forms.Padding(2);
            this.lbBackup.Name = "lbBackup";
            this.lbBackup.Size = new System.Drawing.Size(103, 20);
            this.lbBackup.Style = Sense.MyLabel.enumStyle.LabelNormal;
            this.lbBackup.TabIndex = 50;
            this.lbBackup.Text = "02.09.2009 15:45";
            this.lbBackup.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            // 
            // btSichern
            // 
            this.btSichern.Active = true;
            this.btSichern.Location = new System.Drawing.Point(194, 199);
            this.btSichern.Margin = new System.Windows.Forms.Padding(2);
            this.btSichern.Name = "btSichern";
            this.btSichern.Size = new System.Drawing.Size(72, 20);
            this.btSichern.Style = Sense.ButtonKeyb.enumStyle.KeybSwitchMaximized;
            this.btSichern.TabIndex = 48;
            this.btSichern.TabStop = false;
            this.btSichern.Text = "Sichern";
            this.btSichern.Click += new System.EventHandler(this.btSichern_Click);
            // 
            // btWiederherstellen
            // 
            this.btWiederherstellen.Active = true;
            this.btWiederherstellen.Location = new System.Drawing.Point(181, 219);
            this.btWiederherstellen.Margin = new System.Windows.Forms.Padding(2);
            this.btWiederherstellen.Name = "btWiederherstellen";
            this.btWiederherstellen.Size = new System.Drawing.Size(112, 20);
            this.btWiederherstellen.Style = Sense.ButtonKeyb.enumStyle.KeybSwitchMaximized;
            this.btWiederherstellen.TabIndex = 49;
            this.btWiederherstellen.TabStop = false;
            this.btWiederherstellen.Text = "Wiederherstellen";
            this.btWiederherstellen.Click += new System.EventHandler(this.btWiederherstellen_Click);
            // 
            // btModellSichern
            // 
            this.btModellSichern.Active = true;
            this.btModellSichern.Location = new System.Drawing.Point(194, 199);
            this.btModellSichern.Margin = new System.Windows.Forms.Padding(2);
            this.btModellSichern.Name = "btModellSichern";
            this.btModellSichern.Size = new System.Drawing.Size(72, 20);
            this.btModellSichern.Style = Sense.ButtonKeyb.enumStyle.KeybSwitchMaximized;
            this.btModellSichern.TabIndex = 48;
            this.btModellSichern.TabStop = false;
            this.btModellSichern.Text = "Modell Sichern";
            this.btModellSichern.Click += new System.EventHandler(this.btModellSichern_Click);
            // 
            // btModellWiederherstellen
            // 
            this.btModellWiederherstellen.Active = true;
            this.btModellWiederherstellen.Location = new System.Drawing.Point(181, 219);
            this.btModellWiederherstellen.Margin = new System.Windows.Forms.Padding(2);
            this.btModellWiederherstellen.Name = "btModellWiederherstellen";
            this.btModellWiederherstellen.Size = new System.Drawing.Size(112, 20);
            this.btModellWiederherstellen.Style = Sense.ButtonKeyb.enumStyle.KeybSwitchMaximized;
            this.btModellWiederherstellen.TabIndex = 49;
            this.btModellWiederherstellen.TabStop = false;
            this.btModellWiederherstellen.Text = "Modell Wiederherstellen";
            this.btModellWiederherstellen.Click += new System.EventHandler(this.btModellWiederherstellen_Click);
            // 
            // timerBackup
            // 
            this.timerBackup.Interval = 1000;
            this.timerBackup.Tick += new System.EventHandler(this.timerBackup_Tick);
            // 
            // FormSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.btModellWiederherstellen);
            this.Controls.Add(this.btModellSichern);
            this.Controls.Add(this.btWiederherstellen);
            this.Controls.Add(this.btSichern);
            this.Controls.Add(this.lbBackup);
            this.Controls.Add(this.lbBackup3);
            this.Controls.Add(this.lbBackup2);
            this.Controls.Add(this.lbBackup1);
            this.Controls.Add(this.btBackup);
            this.Controls.Add(this.btEmail);
            this.Controls.Add(this.lbBel_Dev);
            this.Controls.Add(this.lbBel_Batt_D);
            this.Controls.Add(this.tBarBel_Batt_D);
            this.Controls.Add(this.lbBel_Ext_D);
            this.Controls.Add(this.tBarBel_Ext_D);
            this.Controls.Add(this.tBarLautst);
            this.Controls.Add(this.lbLautst);
            this.Controls.Add(this.dtpDatum);
            this.Controls.Add(this.dtpUhrzeit);
            this.Controls.Add(this.lbUhrzeit);
            this.Controls.Add(this.lbDatum);
            this.Controls.Add(this.lbUeber);
            this.Controls.Add(this.btSystem);
            this.Location = new System.Drawing.Point(0, 52);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormSystem";
            ((System.ComponentModel.ISupportInitialize)(this.lbUeber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUhrzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarLautst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbLautst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBel_Dev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBel_Batt_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarBel_Batt_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBel_Ext_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBarBel_Ext_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBackup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBackup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBackup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSichern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btWiederherstellen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btModellSichern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btModellWiederherstellen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Sense.MyLabel lbUeber;
        private Sense.ButtonKeyb btSystem;
        private System.Windows.Forms.DateTimePicker dtpDatum;
        private System.Windows.Forms.DateTimePicker dtpUhrzeit;
        private Sense.MyLabel lbUhrzeit;
        private Sense.MyLabel lbDatum;
        private System.Windows.Forms.TrackBar tBarLautst;
        private Sense.MyLabel lbLautst;
        private Sense.MyLabel lbBel_Dev;
        private Sense.MyLabel lbBel_Batt_D;
        private System.Windows.Forms.TrackBar tBarBel_Batt_D;
        private Sense.MyLabel lbBel_Ext_D;
        private System.Windows.Forms.TrackBar tBarBel_Ext_D;
        /// <summary>
        /// Drives the live date and time refresh in timer1_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Sense.ButtonKeyb btEmail;
        private Sense.ButtonKeyb btBackup;
        private Sense.MyLabel lbBackup1;
        private Sense.MyLabel lbBackup2;
        private Sense.MyLabel lbBackup3;
        private Sense.MyLabel lbBackup;
        private Sense.ButtonKeyb btSichern;
        private Sense.ButtonKeyb btWiederherstellen;
        private Sense.ButtonKeyb btModellSichern;
        private Sense.ButtonKeyb btModellWiederherstellen;
        /// <summary>
        /// Drives the live clock text in lbBackup through timerBackup_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timerBackup;
        #endregion
    }
}
