/*
 * Runs the program's start-up and holds the single application object that other forms reach
 * through Globals.theApp. Every dataset and form is a public field created in InitApp, while
 * shared settings live in the static Globals and Keyboards classes. InitApp reads config.xml and
 * Database.xml, opens the base application, loads or creates the system row, builds datasets and
 * forms and checks the stored structure number. It then either polls status.txt with timerGis
 * until the GeoViewer first initialisation reports done, or goes straight to ShowFirstForm, which
 * opens formMain from a timer tick. The remaining methods serve other forms: filtering code tables
 * into keyboard arrays, Stkl labels and reduction factors, keeping Polter records in step with
 * Holz and Brennholz rows, writing and self-checking Polter .dat files, XML export and import of
 * heads, numbered database copies and FTP, FTPS or SFTP upload.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using GeoViewer;
using Microsoft.Win32;
using Resco.Controls.SmartGrid;
using Sense;

namespace BraroNix
{
	/// <summary>
	/// Extends ClassDbAppBase, whose InitApp, Backup, Restore, ExitApp and connection methods are
	/// called from here. InitApp stores this instance in Globals.theApp, and most methods below go
	/// through that field rather than this.
	/// </summary>
	public class BraroNixAppClass : ClassDbAppBase
	{
		/// <summary>
		/// Counts timerGis ticks spent waiting for status.txt while Globals.iErstinitialisierung is
		/// 1. It runs 0, 1, 2 and is then set to 3, which ends the waiting phase and lets later
		/// ticks read the file.
		/// </summary>
		int iGisCount = 0;

		#region zusätzliche Variablen
		private bool bInfo = false;
		public FormStart formStart;
		public bool bShowClose = true;
		public bool bShowCloseBraronix = true;
		/// <summary>
		/// One-shot timer created by ShowFirstForm. Its handler disables it on the first tick, so
		/// each ShowFirstForm call switches to formMain once.
		/// </summary>
		private Timer timerFirst;
		/// <summary>
		/// Stays true unless MF.GeoViewer.ini is missing from cfgIni_Pfad or formGeoViewer.InitMaps
		/// returns false during InitApp.
		/// </summary>
		public bool bGeoViewer = true;
		/// <summary>
		/// Polls every 3000 ms during start-up. It is created in InitApp but enabled only when
		/// InitMaps succeeds, and timerGis_Tick disables it once waiting for the first
		/// initialisation is over.
		/// </summary>
		private Timer timerGis;

		/// <summary>
		/// Windows API that limits which screen orientations automatic rotation may switch to;
		/// InitApp passes the landscape flag.
		/// </summary>
		[DllImport("User32.dll")]
		public static extern bool SetDisplayAutoRotationPreferences(int value);

		/// <summary>
		/// The values are single bits, so several orientations can be ORed together before the cast
		/// to int for SetDisplayAutoRotationPreferences.
		/// </summary>
		public enum ORIENTATION_PREFERENCE
		{
			ORIENTATION_PREFERENCE_NONE = 0x0,
			ORIENTATION_PREFERENCE_LANDSCAPE = 0x1,
			ORIENTATION_PREFERENCE_PORTRAIT = 0x2,
			ORIENTATION_PREFERENCE_LANDSCAPE_FLIPPED = 0x4,
			ORIENTATION_PREFERENCE_PORTRAIT_FLIPPED = 0x8
		};

		public static ServiceWrapper OServiceWrapper;

		/// <summary>
		/// Holds the one system row with Strukturnummer, Einschaltbild, Piepser, Ha1 to Ha16 and
		/// more. It is created before every other dataset because ReadSystem must fill it before
		/// formStart and SetHa read its fields.
		/// </summary>
		public SystemDataset dsSystem;
		public KopfDataset dsKopf;
		public HolzDataset dsHolz;
		public WaldortDataset dsWaldort;
		public LosDataset dsLos;
		public VorbelDataset dsVorbel;
		public BrennholzDataset dsBrennholz;
		public BrennVorbelDataset dsBrennVorbel;
		public StiVorbelDataset dsStiVorbel;
		public StiKopfDataset dsStiKopf;
		public StiEingabeDataset dsStiEingabe;
		public StiErgebnisDataset dsStiErgebnis;
		public PolterkopfDataset dsPolterKopf;
		public PoltersatzDataset dsPolterSatz;
		public PositionDataset dsPosition;
		public FormMain formMain;
		public FormEinstellungen formEinstellungen;
		public FormSystem formSystem;
		public FormUserInfo formUserInfo;
		public FormSelFile formSelFile;
		public FormSelPolter formSelPolter;
		public FormSelLos formSelLos;
		public FormSelWaldort formSelWaldort;
		public FormKopf formKopf;
		public FormPolterKopf formPolterKopf;
		public FormSelDsg formSelDsg;
		public FormSelDsgPolter formSelDsgPolter;
		public FormPolterSatz formPolterSatz;
		public FormEinzelNH formEinzelNH;
		public FormHolz formHolz;
		public FormHolzNH formHolzNH;
		public FormWaldort formWaldort;
		public FormLos formLos;
		public FormVorbel formVorbel;
		public FormBrennholz formBrennholz;
		public FormBrennVorbel formBrennVorbel;
		public FormStiVorbel formStiVorbel;
		public FormStich formStich;
		public FormStiEingabe formStiEingabe;
		public FormSektionEingabe formSektionEingabe;
		public FormStiErgebnis formStiErgebnis;
		public FormSetHa formSetHa;
		public FormVorschau formVorschau;
		public FormEingabe formEingabe;
		public FormSuche formSuche;
		public FormFolge formFolge;
		public FormGeoViewer formGeoViewer;

		/// <summary>
		/// Applied to BackColorForm in SetLayout and to every keyboard panel in InitApp, so one
		/// change here recolours both.
		/// </summary>
		public static Color colorBackground = Color.FromArgb(140, 255, 140);     //Hellgruen
		#endregion

		#region überschriebene Methoden
		/// <summary>
		/// Returns false only when CheckStructure fails, after hiding formStart and calling
		/// ExitApp. In every other case it returns true, whether or not the GeoViewer started. The
		/// order matters: ReadConfig must run before base.InitApp because it supplies dbfile and
		/// dbpassword. ReadSystem must run before formStart is shown and before SetHa, because both
		/// read dsSystem fields.
		/// </summary>
		public bool InitApp()
		{
			// Builds Globals.strVersion as Major.Minor with Minor padded to two digits, so a Minor
			// of 7 gives ".07". When Build is above zero, the character at code 96 + Build is
			// appended, so Build 1 adds 'a' and Build 2 adds 'b'.
			Globals.strVersion = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString()
			      + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString("00");
			if (Assembly.GetExecutingAssembly().GetName().Version.Build > 0)
				Globals.strVersion += ((char)(Assembly.GetExecutingAssembly().GetName().Version.Build + 96)).ToString();
			// Window defaults of 800 by 600 in windowed mode. ReadConfig below overwrites iWidth,
			// iHeight and bFullScreen from config.xml and uses the primary screen size when full
			// screen is on.
			iDefaultWidth = 800;
			iDefaultHeight = 600;
			iWidth = 800;
			iHeight = 600;
			bFullScreen = false;
			bShowClose = true;
			bShowCloseBraronix = true;
			AutoGrayDisabledTextBox = true;

			// The rotation preference is only set when the OS major version is at least 6 and the
			// minor version is also at least 2.
			if (Environment.OSVersion.Version.Major >= 6 && Environment.OSVersion.Version.Minor >= 2)
				SetDisplayAutoRotationPreferences((int)ORIENTATION_PREFERENCE.ORIENTATION_PREFERENCE_LANDSCAPE);

			ClassAppBase.AppName = "BraroNix";
			AppText = "Holzaufnahme LF ObvaTro V" + Globals.strVersion;
			icon = Properties.Resources.Icon1;
			bShowHeader = false;
			bArrowsPage = false;
			AutoNextPlane = false;


			// The result of ReadConfig is not checked. On a missing element it shows a message box
			// and returns false, leaving the Globals values read before that point in place, and
			// base.InitApp then opens whatever Globals.dbFile holds.
			ReadConfig();
			dbfile = Globals.dbFile;
			dbpassword = Globals.dbPassword;

			// Globals.theApp is assigned only after base.InitApp, so code reached from the base
			// start-up cannot use it yet.
			base.InitApp();
			Globals.theApp = (BraroNixAppClass)this;

			//Datasets
			dsSystem = new SystemDataset();

			// On an empty system table ReadSystem first writes a default row, so the Einschaltbild
			// and Einschaltmelodie checks below always find a value.
			ReadSystem();
			
			//Forms
			formStart = new FormStart(this, 0);
			formStart.theApp = (ClassAppBase)Globals.theApp;
			
			// formStart is placed at the top left, kept on top and its picture centred in the
			// client area. With a client of 800 by 600, the 480 by 460 picture lands at left (800
			// - 480) / 2 = 160 and top (600 - 460) / 2 = 70, and label1 fills the bottom 25
			// pixels. Application.DoEvents lets the form paint before the long set-up that follows
			// blocks the UI thread.
			if (dsSystem.Field("Einschaltbild").lVal == 1)
			{
				formStart.Location = new Point(0, 0);
				formStart.Show();
				formStart.TopMost = true;
				formStart.pictureBox1.Size = new Size(480, 460);
				formStart.pictureBox1.Left = (formStart.ClientSize.Width - formStart.pictureBox1.Width) / 2;
				formStart.pictureBox1.Top = (formStart.ClientSize.Height - formStart.pictureBox1.Height) / 2;
				formStart.label1.Bounds = new Rectangle(0, formStart.ClientSize.Height - 25, formStart.ClientSize.Width, 25);
				Application.DoEvents();
			}

			if (dsSystem.Field("Einschaltmelodie").lVal == 1)
			{
				// PlaySync blocks until the sound has finished, so start-up pauses for its length.
				Sound sound1 = new Sound(Properties.Resources.STARTUP);
				sound1.PlaySync();
			}

			// SetHa fills Globals.text_holzart_keyb from the Ha fields before the forms are built.
			SetHa();

			dsKopf = new KopfDataset();
			dsHolz = new HolzDataset();
			dsWaldort = new WaldortDataset();
			dsLos = new LosDataset();
			dsVorbel = new VorbelDataset();
			dsBrennholz = new BrennholzDataset();
			dsBrennVorbel = new BrennVorbelDataset();
			dsStiVorbel = new StiVorbelDataset();
			dsStiKopf = new StiKopfDataset();
			dsStiEingabe = new StiEingabeDataset();
			dsStiErgebnis = new StiErgebnisDataset();
			dsPolterKopf = new PolterkopfDataset();
			dsPolterSatz = new PoltersatzDataset();
			dsPosition = new PositionDataset();
			
			//Forms
			formMain = new FormMain(this, 0);
			formSelFile = new FormSelFile(this, 0);
			formSelDsg = new FormSelDsg(this, 0);
			formEinstellungen = new FormEinstellungen(this, 0);
			formSystem = new FormSystem(this, 0);
			formUserInfo = new FormUserInfo(this, 0);
			formSelPolter = new FormSelPolter(this, 0);
			formSelLos = new FormSelLos(this, 0);
			formSelWaldort = new FormSelWaldort(this, 0);
			formKopf = new FormKopf(this, 0);
			formPolterKopf = new FormPolterKopf(this, 0);
			formSelDsgPolter = new FormSelDsgPolter(this, 0);
			formPolterSatz = new FormPolterSatz(this, 0);
			formHolzNH = new FormHolzNH(this, 0);
			formWaldort = new FormWaldort(this, 0);
			formLos = new FormLos(this, 0);
			formHolz = new FormHolz(this, 0);
			formEinzelNH = new FormEinzelNH(this, 0);
			formStich = new FormStich(this, 0);
			formStiVorbel = new FormStiVorbel(this, 0);
			formVorbel = new FormVorbel(this, 0);
			formStiVorbel = new FormStiVorbel(this, 0);
			formStiEingabe = new FormStiEingabe(this, 0);
			formBrennholz = new FormBrennholz(this, 0);
			formBrennVorbel = new FormBrennVorbel(this, 0);
			formSektionEingabe = new FormSektionEingabe(this, 0);
			formStiErgebnis = new FormStiErgebnis(this, 0);
			formSetHa = new FormSetHa(this, 0);
			formVorschau = new FormVorschau(this, 0);
			formEingabe = new FormEingabe(this, 0);
			formSuche = new FormSuche(this, 0);
			formFolge = new FormFolge(this, 0);
			formGeoViewer = new FormGeoViewer(this, 0);

			// Both head datasets are reset with no filter once all forms exist. Restore, Sichern
			// and CheckStructure repeat this pair after changing the database.
			dsKopf.Reset(null);
			dsPolterKopf.Reset(null);
			// Each keyboard gets the same background as the forms.
			Keyboards.keyb_main.BackColor = colorBackground;
			Keyboards.keyb_selfile.BackColor = colorBackground;
			Keyboards.keyb_seldsg.BackColor = colorBackground;
			Keyboards.keyb_seldsgnh.BackColor = colorBackground;
			Keyboards.keyb_selvordef.BackColor = colorBackground;
			Keyboards.keyb_selverfahren.BackColor = colorBackground;
			Keyboards.keyb_selallverfahren.BackColor = colorBackground;
			Keyboards.keyb_ausdruck.BackColor = colorBackground;
			Keyboards.keyb_vorschau.BackColor = colorBackground;
			Keyboards.keyb_einstellungen.BackColor = colorBackground;
			Keyboards.keyb_system.BackColor = colorBackground;
			Keyboards.keyb_selwaldort.BackColor = colorBackground;
			Keyboards.keyb_sellos.BackColor = colorBackground;
			Keyboards.keyb_selekt.BackColor = colorBackground;
			Keyboards.keyb_suche.BackColor = colorBackground;
			Keyboards.keyb_backup.BackColor = colorBackground;
			Keyboards.keyb_selpolter.BackColor = colorBackground;
			Keyboards.keyb_seldsgpolter.BackColor = colorBackground;
			Keyboards.keyb_selfilepolter.BackColor = colorBackground;

			// CheckStructure(false) may offer to rebuild the database. A refusal or a failed
			// backup ends the program here.
			if (!CheckStructure(false))
			{
				formStart.Hide();
				ExitApp();
				return false;
			}

			// Progress text goes to formStart.label1 when formStart is shown, otherwise to the
			// info box via ShowInfo; timerGis_Tick makes the same choice.
			if (dsSystem.Field("Einschaltbild").lVal == 1)
				formStart.label1.Text = "GeoViewer wird gestartet...";
			else
				ShowInfo("GeoViewer wird gestartet...");
			Application.DoEvents();

			// error.txt and status.txt in cfgPosition_Pfad are removed so that timerGis_Tick and
			// timerFirst_Tick only see files written during this run. Any exception from the
			// deletes, such as a missing folder, is ignored.
			try
			{
				System.IO.File.Delete(Globals.cfgPosition_Pfad + "\\error.txt");
				System.IO.File.Delete(Globals.cfgPosition_Pfad + "\\status.txt");
			}
			catch
			{
			}
			// After display changes, ChangeResolution may restart the program when it runs full
			// screen.
			SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;
			timerGis = new Timer();
			timerGis.Tick += timerGis_Tick;
			timerGis.Interval = 3000;

			// Without MF.GeoViewer.ini, Globals.iErstinitialisierung keeps whatever value it
			// already had. With the file, the key Erstinitialisierung of section Matrix is read
			// through ConvertToInt.
			if (!File.Exists(Globals.cfgIni_Pfad + "\\MF.GeoViewer.ini"))
				bGeoViewer = false;
			else
			{
				IniParser iniParserInit = new IniParser(Globals.cfgIni_Pfad + "\\MF.GeoViewer.ini");
				Globals.iErstinitialisierung = Globals.theApp.ConvertToInt(iniParserInit.GetValue("Matrix", "Erstinitialisierung"));
			}
			// InitMaps decides the path. On success timerGis takes over and ShowFirstForm runs
			// from its tick; on failure bGeoViewer is cleared and ShowFirstForm is called at once.
			// Both paths return true.
			if (Globals.theApp.formGeoViewer.InitMaps())
			{
				// A value of 1 makes timerGis_Tick wait for status.txt and show the percentage it
				// holds.
				if (Globals.iErstinitialisierung ==1)
				{
					if (dsSystem.Field("Einschaltbild").lVal == 1)
						formStart.label1.Text = "GeoViewer Erstinitialisierung läuft...";
					else
						ShowInfo("GeoViewer Erstinitialisierung läuft...");
					Application.DoEvents();
				}
				timerGis.Enabled = true;
				// The counter restarts at zero so timerGis_Tick gets its full waiting window.
				iGisCount = 0;
				return true;
			}
			else
			{
				bGeoViewer = false;
				ShowFirstForm();
				return true;
			}
		}

		/// <summary>
		/// Handler for SystemEvents.DisplaySettingsChanged, subscribed in InitApp.
		/// </summary>
		private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
		{
			ChangeResolution();
		}

		/// <summary>
		/// Only acts in full-screen mode, where ReadConfig set iWidth and iHeight to the primary
		/// screen size. The check is marshalled to the UI thread through activeForm.Invoke, which
		/// needs activeForm to be non-null. If the primary screen no longer matches, for example
		/// 1920 by 1080 stored and 1280 by 800 now, the program restarts so that ReadConfig takes
		/// the new size.
		/// </summary>
		private void ChangeResolution()
		{
			if (bFullScreen)
			{

				activeForm.Invoke(new Action(() =>
				{
					if (iWidth != Screen.PrimaryScreen.Bounds.Width || iHeight != Screen.PrimaryScreen.Bounds.Height)
					{
						Application.Restart();
						return;
					}
				}));
			}
		}

		/// <summary>
		/// Hides the info box and starts timerFirst instead of switching forms directly. The switch
		/// to formMain therefore happens on a later message-loop tick, about 100 ms on.
		/// </summary>
		private void ShowFirstForm()
		{
			Globals.theApp.HideInfo();
			timerFirst = new Timer();
			timerFirst.Tick += timerFirst_Tick;
			timerFirst.Interval = 100;
			timerFirst.Enabled = true;
		}

		/// <summary>
		/// activeForm is cleared before SwitchToForm and read back afterwards to place formMain at
		/// the top left, so this relies on SwitchToForm setting activeForm. If cfgPosition_Pfad
		/// holds an error.txt, its first line is shown in an OK message.
		/// </summary>
		private void timerFirst_Tick(object sender, EventArgs e)
		{
			timerFirst.Enabled = false;
			activeForm = null;
			formStart.Hide();
			Globals.theApp.SwitchToForm(Globals.theApp.formMain);
			activeForm.Location = new Point(0, 0);

			if (File.Exists(Globals.cfgPosition_Pfad + "\\error.txt"))
			{
				// Read with Encoding.Default, the system ANSI code page, whereas status.txt is
				// read as ASCII.
				StreamReader sr = new StreamReader(Globals.cfgPosition_Pfad + "\\error.txt", System.Text.Encoding.Default);
				Globals.theApp.ShowMessageOk(sr.ReadLine());
				sr.Close();
			}
		}

		/// <summary>
		/// formMain is disposed before the base class shuts the application down.
		/// </summary>
		public override void ExitApp()
		{
			formMain.Dispose();
			base.ExitApp();
		}

		public override void WriteLog(string strText)
		{
			Globals.WriteLog(strText);
		}
		#endregion

		#region GeoViewer
		/// <summary>
		/// While iErstinitialisierung is 1 and iGisCount is below 3, the handler waits for
		/// status.txt. The first two ticks without the file just count up. A file found sets
		/// iGisCount to 3 and is read in the same tick. A third tick still without the file sets
		/// iErstinitialisierung to 2, which ends the wait about 9 s after the timer started. When
		/// iErstinitialisierung is not 1, the timer stops and ShowFirstForm runs.
		/// </summary>
		private void timerGis_Tick(object sender, EventArgs e)
		{
			if (Globals.iErstinitialisierung == 1 && iGisCount < 3)
			{
				// Abfrage Erstinitialisierung für den GeoViewer (erstes mal)
				if (iGisCount < 2)
				{
					if (!File.Exists(Globals.cfgPosition_Pfad + "\\status.txt"))
					{
						iGisCount++;
						return;
					}
					else
						iGisCount = 3;
				}
				else
				{
					iGisCount =3;
					Globals.iErstinitialisierung =2;
				}
			}

			if (Globals.iErstinitialisierung ==1)
			{
				// A read that fails, for example while the file is being written, just returns, so
				// the next tick tries again.
				try
				{
					StreamReader reader = new StreamReader(Globals.cfgPosition_Pfad + "\\status.txt", System.Text.Encoding.ASCII);
					string strDummy = reader.ReadLine();
					reader.Close();
					// The line "999" deletes the file, sets iErstinitialisierung to 2 and calls
					// formGeoViewer.ErstinitialisierungEnde, then falls through to stop the timer.
					// Any other line is shown as a percentage and the timer keeps running.
					if (strDummy == "999")
					{
						System.IO.File.Delete(Globals.cfgPosition_Pfad + "\\status.txt");
						Globals.iErstinitialisierung = 2;
						formGeoViewer.ErstinitialisierungEnde();
					}
					else
					{
						if (dsSystem.Field("Einschaltbild").lVal == 1)
							formStart.label1.Text = "GeoViewer Erstinitialisierung läuft..." + strDummy + " %";
						else
							ShowInfo("GeoViewer Erstinitialisierung läuft...\n" + strDummy + " %");
						Application.DoEvents();
						return;
					}
				}
				catch
				{
					return;
				}
			}
			// Reached when iErstinitialisierung was never 1, after "999", or when status.txt never
			// appeared.
			timerGis.Enabled = false;
			ShowFirstForm();
		}
		#endregion

		#region von anderen Forms benutzte Methoden

		/// <summary>
		/// Returns true when the form has no unsaved changes. Otherwise it clears bChanged before
		/// showing the store message and returns false. A second call then returns true because the
		/// flag is already cleared.
		/// </summary>
		public bool Abspeichern(FormDb form)
		{
			if (form.bChanged == true)
			{
				form.bChanged = false;
				Globals.theApp.ShowMessageStore("Abspeichern ?!");
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Loads the single system row, creating it when the table is empty. The new row gets
		/// Globals.gStruktur as Strukturnummer, 1 in each flag, and the first 16 entries of
		/// Globals.text_holzart_keyb in Ha1 to Ha16. Doppelte_Hnr is forced back to 1 and saved
		/// whenever it holds anything else. Piepser sets the base class Sounds flag.
		/// </summary>
		public void ReadSystem()
		{
			dsSystem.Reset();
			if (dsSystem.Eof)
			{
				dsSystem.ClearFields();
				dsSystem.Field("Strukturnummer").lVal = Globals.gStruktur;
				dsSystem.Field("Einschaltbild").lVal = 1;
				dsSystem.Field("Einschaltmelodie").lVal = 1;
				dsSystem.Field("Piepser").lVal = 1;
				dsSystem.Field("Doppelte_Hnr").lVal = 1;
				dsSystem.Field("Modus").lVal = 1;
				dsSystem.Field("Auto_Backup").lVal = 1;
				// Ha1 takes text_holzart_keyb[0] and Ha16 takes [15], so the array must hold at
				// least 16 entries.
				for (int i = 1; i <= 16; i++)
					dsSystem.Field("Ha" + i.ToString()).strVal = Globals.text_holzart_keyb[i - 1];
				dsSystem.SaveDs();
			}
			dsSystem.Read();
			if (dsSystem.Field("Doppelte_Hnr").lVal != 1)
			{
				dsSystem.Field("Doppelte_Hnr").lVal = 1;
				dsSystem.SaveDs();
			}

			if (dsSystem.Field("Piepser").lVal == 1)
				Sounds = true;
			else
				Sounds = false;
		}

		/// <summary>
		/// Builds the 48-slot Holzart keyboard array. Slots 0 to 15 come from the Ha fields and
		/// also label keys 10 to 25 of keyb_setha. Slots 16 to 47 are blanked and then filled in
		/// order with the first 41 entries of Globals.text_holzart that are not yet in the array.
		/// </summary>
		public void SetHa()
		{
			for (int i = 1; i <= 16; i++)
			{
				Globals.text_holzart_keyb[i - 1] = dsSystem.Field("Ha" + i.ToString()).GetFormatedValue();
				Keyboards.keyb_setha.keys[i + 9].Text1 = Globals.text_holzart_keyb[i - 1];
			}
			// Blanking slots 16 to 47 first matters because Array.IndexOf below searches the whole
			// array. Entries left from an earlier call would otherwise count as already present
			// and be skipped.
			for (int i = 16; i < 48; i++)
				Globals.text_holzart_keyb[i] = "   ";
			// j walks text_holzart from 1 to 41 and k the target slot from 17 to 48, both 1-based.
			// If Ha1 to Ha16 held text_holzart entries 1 to 16, those are skipped and entries 17
			// to 41 land in slots 17 to 41, leaving slots 42 to 48 as three spaces.
			int j = 1;
			int k = 17;
			while (j <= 41 && k <= 48)
			{
				string str = Globals.text_holzart[j - 1];
				if (Array.IndexOf(Globals.text_holzart_keyb, str) == -1)
				{
					Globals.text_holzart_keyb[k - 1] = str;
					k++;
				}
				j++;
			}
			// The same array instance is assigned four times, and SetHa writes into it element by
			// element, so a later SetHa call changes all four keyboard arrays at once.
			Keyboards.keyb_holzart.text_array = Globals.text_holzart_keyb;
			Keyboards.keyb_holzart.value_text_array = Globals.text_holzart_keyb;
			Keyboards.keyb_stich_ha.text_array = Globals.text_holzart_keyb;
			Keyboards.keyb_stich_ha.value_text_array = Globals.text_holzart_keyb;
		}

		/// <summary>
		/// Maps a two-character Sorte code to the bit flag tested against the type_vs, type_stkl
		/// and type_guete masks. "P " and "B " share 4. Any other value gives 0, including a code
		/// without its trailing space such as "L". A 0 matches no mask, so the keyboard setters
		/// then build empty lists.
		/// </summary>
		public long GetSorteType(string strSorte)
		{
			long lType = 0;
			if (strSorte == "L ")
				lType = 1;
			if (strSorte == "H ")
				lType = 2;
			if (strSorte == "P ")
				lType = 4;
			if (strSorte == "B ")
				lType = 4;
			if (strSorte == "S ")
				lType = 8;
			if (strSorte == "SW")
				lType = 16;
			if (strSorte == "IL")
				lType = 32;
			if (strSorte == "IS")
				lType = 64;
			if (strSorte == "HS")
				lType = 128;
			if (strSorte == "NH")
				lType = 256;
			return lType;
		}

		/// <summary>
		/// Builds the VS keyboard for a Sorte flag and a Guete in two passes over the same
		/// conditions. The first pass counts matches to size text_vs_keyb and long_vs_keyb exactly,
		/// and the second fills them, so both passes must stay identical or the fill runs past or
		/// short of the arrays. An entry qualifies when its type_vs mask contains lType. Under flag
		/// 32 a non-blank Guete narrows the list: N, F, K or NFK allow only PH; O allows SL, GL,
		/// NL, BH and BA; any other Guete allows nothing. Under flag 1, SW is left out unless Guete
		/// is OA or blank.
		/// </summary>
		public void SetVsKeyb(long lType, string strGuete)
		{
			int j = 0;
			for (int i = 0; i < Globals.text_vs.Length; i++)
				if ((Globals.type_vs[i] & lType) != 0)
					if ((strGuete == "   ") || !(lType == 32) || ((lType == 32) && ((strGuete == "N  ") || (strGuete == "F  ") || (strGuete == "K  ") || (strGuete == "NFK")) && (Globals.long_vs[i] == "PH  ")) || ((lType == 32) && (strGuete == "O  ") && ((Globals.long_vs[i] == "SL  ") || (Globals.long_vs[i] == "GL  ") || (Globals.long_vs[i] == "NL  ") || (Globals.long_vs[i] == "BH  ") || (Globals.long_vs[i] == "BA  "))))
						if (!((lType == 1) && (Globals.long_vs[i] == "SW  ") && (strGuete != "OA ")) || (strGuete == "   "))
							j++;
			Globals.text_vs_keyb = new string[j];
			Globals.long_vs_keyb = new string[j];
			j = 0;
			for (int i = 0; i < Globals.text_vs.Length; i++)
				if ((Globals.type_vs[i] & lType) != 0)
					if ((strGuete == "   ") || !(lType == 32) || ((lType == 32) && ((strGuete == "N  ") || (strGuete == "F  ") || (strGuete == "K  ") || (strGuete == "NFK")) && (Globals.long_vs[i] == "PH  ")) || ((lType == 32) && (strGuete == "O  ") && ((Globals.long_vs[i] == "SL  ") || (Globals.long_vs[i] == "GL  ") || (Globals.long_vs[i] == "NL  ") || (Globals.long_vs[i] == "BH  ") || (Globals.long_vs[i] == "BA  "))))
						if (!((lType == 1) && (Globals.long_vs[i] == "SW  ") && (strGuete != "OA ")) || (strGuete == "   "))
						{
							Globals.text_vs_keyb[j] = Globals.text_vs[i];
							Globals.long_vs_keyb[j++] = Globals.long_vs[i];
						}
			Keyboards.keyb_vs.text_array = Globals.text_vs_keyb;
			Keyboards.keyb_vs.value_text_array = Globals.long_vs_keyb;
			// The page count rounds up: 25 entries with a page_length of 12 give (24 / 12) + 1 = 3
			// pages. 0 entries give (-1 / 12) + 1 = 1 page, because integer division truncates
			// toward zero. Both keyboards go back to page 1.
			Keyboards.keyb_vs.tot_pages = ((j - 1) / Keyboards.keyb_vs.page_length) + 1;
			Keyboards.keyb_vs.act_page = 1;
			Keyboards.keyb_stich_vs.text_array = Globals.text_vs_keyb;
			Keyboards.keyb_stich_vs.value_text_array = Globals.long_vs_keyb;
			Keyboards.keyb_stich_vs.tot_pages = ((j - 1) / Keyboards.keyb_stich_vs.page_length) + 1;
			Keyboards.keyb_stich_vs.act_page = 1;
		}

		/// <summary>
		/// Same two-pass count-then-fill as SetVsKeyb, with only the type_stkl mask as filter. Text
		/// and value arrays are the same instance, so a key returns the label it shows.
		/// </summary>
		public void SetStklKeyb(long lType)
		{
			int j = 0;
			for (int i = 0; i < Globals.text_stkl.Length; i++)
				if ((Globals.type_stkl[i] & lType) != 0)
					j++;
			Globals.text_stkl_keyb = new string[j];
			j = 0;
			for (int i = 0; i < Globals.text_stkl.Length; i++)
				if ((Globals.type_stkl[i] & lType) != 0)
					Globals.text_stkl_keyb[j++] = Globals.text_stkl[i];
			Keyboards.keyb_stkl.text_array = Globals.text_stkl_keyb;
			Keyboards.keyb_stkl.value_text_array = Globals.text_stkl_keyb;
			Keyboards.keyb_stkl.tot_pages = ((j - 1) / Keyboards.keyb_stkl.page_length) + 1;
			Keyboards.keyb_stkl.act_page = 1;
		}

		/// <summary>
		/// Filters Guete entries for a Sorte flag and the chosen VS, again counting first and
		/// filling second with identical conditions. A four-space VS passes the first test for
		/// every Guete in the mask. Under flag 32, PH allows N, F, K and NFK, and SL, GL, NL, BH or
		/// BA allow O. Under flag 1 with SW, only OA and the three-space entry remain. Under flags
		/// 8 and 64, BH or BA allow only O, and any other VS removes O.
		/// </summary>
		public void SetGueteKeyb(long lType, string strVerwendungssorte)
		{
			int j = 0;
			for (int i = 0; i < Globals.text_guete.Length; i++)
				if ((Globals.type_guete[i] & lType) != 0)
					if ((strVerwendungssorte == "    ") || !(lType == 32) || ((lType == 32) && ((Globals.text_guete[i] == "N  ") || (Globals.text_guete[i] == "F  ") || (Globals.text_guete[i] == "K  ") || (Globals.text_guete[i] == "NFK")) && (strVerwendungssorte == "PH  ")) || ((lType == 32) && (Globals.text_guete[i] == "O  ") && ((strVerwendungssorte == "SL  ") || (strVerwendungssorte == "GL  ") || (strVerwendungssorte == "NL  ") || (strVerwendungssorte == "BH  ") || (strVerwendungssorte == "BA  "))))
						if (!((lType == 1) && (strVerwendungssorte == "SW  ") && (Globals.text_guete[i] != "OA ")) || (Globals.text_guete[i] == "   "))
							if (!(((lType == 64) || (lType == 8)) && ((strVerwendungssorte == "BH  ") || (strVerwendungssorte == "BA  ")) && (Globals.text_guete[i] != "O  ")) || (Globals.text_guete[i] == "   "))
								if (!(((lType == 64) || (lType == 8)) && (strVerwendungssorte != "BH  ") && (strVerwendungssorte != "BA  ") && (Globals.text_guete[i] == "O  ")) || (Globals.text_guete[i] == "   "))
									j++;
			Globals.text_guete_keyb = new string[j];
			j = 0;
			for (int i = 0; i < Globals.text_guete.Length; i++)
				if ((Globals.type_guete[i] & lType) != 0)
					if ((strVerwendungssorte == "    ") || !(lType == 32) || ((lType == 32) && ((Globals.text_guete[i] == "N  ") || (Globals.text_guete[i] == "F  ") || (Globals.text_guete[i] == "K  ") || (Globals.text_guete[i] == "NFK")) && (strVerwendungssorte == "PH  ")) || ((lType == 32) && (Globals.text_guete[i] == "O  ") && ((strVerwendungssorte == "SL  ") || (strVerwendungssorte == "GL  ") || (strVerwendungssorte == "NL  ") || (strVerwendungssorte == "BH  ") || (strVerwendungssorte == "BA  "))))
						if (!((lType == 1) && (strVerwendungssorte == "SW  ") && (Globals.text_guete[i] != "OA ")) || (Globals.text_guete[i] == "   "))
							if (!(((lType == 64) || (lType == 8)) && ((strVerwendungssorte == "BH  ") || (strVerwendungssorte == "BA  ")) && (Globals.text_guete[i] != "O  ")) || (Globals.text_guete[i] == "   "))
								if (!(((lType == 64) || (lType == 8)) && (strVerwendungssorte != "BH  ") && (strVerwendungssorte != "BA  ") && (Globals.text_guete[i] == "O  ")) || (Globals.text_guete[i] == "   "))
									Globals.text_guete_keyb[j++] = Globals.text_guete[i];
			Keyboards.keyb_guete.text_array = Globals.text_guete_keyb;
			Keyboards.keyb_guete.value_text_array = Globals.text_guete_keyb;
			Keyboards.keyb_guete.tot_pages = ((j - 1) / Keyboards.keyb_guete.page_length) + 1;
			Keyboards.keyb_guete.act_page = 1;
		}

		/// <summary>
		/// Finds the Sti head that was current and opens the matching input form. The current
		/// Sti_Nummer and Sti_Type are read before dsStiKopf.Reset, because the filter string is
		/// built from the current row before Reset runs. Heads are filtered by ID_FILE = -1 in
		/// Volumenermittlung mode, otherwise by Globals.ID_File, and then scanned to the same
		/// number.
		/// </summary>
		public DialogResult CheckStiEingabe()
		{
			int iStich = (int)Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal;
			if (Globals.bVolumenermittlung)
				Globals.theApp.dsStiKopf.Reset("ID_FILE = -1 AND Sti_Type = " + Globals.theApp.dsStiKopf.Load("Sti_Type").lVal);
			else
				Globals.theApp.dsStiKopf.Reset("ID_FILE = " + Globals.ID_File + " AND Sti_Type = " + Globals.theApp.dsStiKopf.Load("Sti_Type").lVal);
			while (!Globals.theApp.dsStiKopf.Eof)
			{
				if (Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal == iStich)
					break;
				Globals.theApp.dsStiKopf.MoveNext();
			}
			DialogResult ret = DialogResult.No;
			if (Globals.bVolumenermittlung)
				Globals.theApp.dsStiEingabe.Reset("ID_FILE = -1 AND Sti_Type = " + Globals.theApp.dsStiKopf.Load("Sti_Type").lVal + " AND Sti_Nummer = " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal);
			else
				Globals.theApp.dsStiEingabe.Reset("ID_FILE = " + Globals.ID_File + " AND Sti_Type = " + Globals.theApp.dsStiKopf.Load("Sti_Type").lVal + " AND Sti_Nummer = " + Globals.theApp.dsStiKopf.Load("Sti_Nummer").lVal);
			// Without element rows the user picks Ja, Nein or Abbruch; with rows the result is Yes
			// directly. Only Yes opens a form: formSektionEingabe for Sti_Type 4 and
			// formStiEingabe for any other type. The dialog result goes back to the caller either
			// way.
			if (Globals.theApp.dsStiEingabe.Eof)
				ret = Globals.theApp.ShowMessage3Buttons("Keine Elementsätze gefunden! Wollen Sie jetzt neue Daten anlegen?", "Ja", "Nein", "Abbruch");
			else
				ret = DialogResult.Yes;
			if (ret == DialogResult.Yes)
			{
				Globals.theApp.dsStiKopf.Read();
				if (Globals.theApp.dsStiKopf.Field("Sti_Type").lVal == 4)
					Globals.theApp.SwitchToForm(Globals.theApp.formSektionEingabe);
				else
					Globals.theApp.SwitchToForm(Globals.theApp.formStiEingabe);
			}
			return ret;
		}

		/// <summary>
		/// Returns the stkl_code of the first entry whose type_stkl mask contains lType and whose
		/// text equals strStkl exactly, padding included. Returns null when none matches.
		/// </summary>
		public long? GetStklCode(long lType, string strStkl)
		{
			for (int i = 0; i < Globals.text_stkl.Length; i++)
			{
				if ((Globals.type_stkl[i] & lType) != 0)
					if (Globals.text_stkl[i] == strStkl)
						return Globals.stkl_code[i];
			}
			return null;
		}

		/// <summary>
		/// Maps lDm to a four-character Stkl label by inclusive ranges. 27 gives "2b  ", 15 or 16
		/// give "1b1 ", 45 gives "4   ", and anything from 80 up gives "8   ". Values below 7 keep
		/// four spaces.
		/// </summary>
		public string GetStkl(long lDm)
		{
			string strStkl = "    ";

			if ((lDm >= 7) && (lDm <= 9)) strStkl = "0b  ";
			if ((lDm >= 10) && (lDm <= 14)) strStkl = "1a  ";
			if ((lDm >= 15) && (lDm <= 16)) strStkl = "1b1 ";
			if ((lDm >= 17) && (lDm <= 19)) strStkl = "1b2 ";
			if ((lDm >= 20) && (lDm <= 24)) strStkl = "2a  ";
			if ((lDm >= 25) && (lDm <= 29)) strStkl = "2b  ";
			if ((lDm >= 30) && (lDm <= 34)) strStkl = "3a  ";
			if ((lDm >= 35) && (lDm <= 39)) strStkl = "3b  ";
			if ((lDm >= 40) && (lDm <= 49)) strStkl = "4   ";
			if ((lDm >= 50) && (lDm <= 59)) strStkl = "5   ";
			if ((lDm >= 60) && (lDm <= 69)) strStkl = "6   ";
			if ((lDm >= 70) && (lDm <= 79)) strStkl = "7   ";
			if (lDm >= 80) strStkl = "8   ";
			return strStkl;
		}
	
		/// <summary>
		/// Picks one code_art from up to three Holzart values, classes it together with LAE into
		/// Rohdichte and Beharzbarkeit, and looks up a factor. Three-space values are skipped.
		/// Every other value must be present in Globals.text_holzart, since Array.IndexOf otherwise
		/// returns -1 and the holzart_code lookup fails.
		/// </summary>
		public double GetReduktion(string HS, string VS, string HA1, string HA2, string HA3, long LAE)
		{
			int Beharzbarkeit = 0;
			int Rohdichte = 0;
			long code_art = 0;
			long code_art1 = 0;
			long code_art2 = 0;
			long code_art3 = 0;

			if (HA1 != "   ")
				code_art1 = Globals.holzart_code[Array.IndexOf(Globals.text_holzart, HA1)];
			if (HA2 != "   ")
				code_art2 = Globals.holzart_code[Array.IndexOf(Globals.text_holzart, HA2)];
			if (HA3 != "   ")
				code_art3 = Globals.holzart_code[Array.IndexOf(Globals.text_holzart, HA3)];
			// code_art starts at 0, so this block always runs and takes a single non-zero code as
			// it is. With two or three codes the next blocks collapse them: all at most 49 give
			// 20, all at least 70 give 70, and all from 50 to 69 give 50. A mix such as 20 and 55
			// leaves 0, which yields Rohdichte 2 below.
			if (code_art == 0)
			{
				if ((code_art1 != 0) && (code_art2 == 0) && (code_art3 == 0))
					code_art = code_art1;
				if ((code_art1 == 0) && (code_art2 != 0) && (code_art3 == 0))
					code_art = code_art2;
				if ((code_art1 == 0) && (code_art2 == 0) && (code_art3 != 0))
					code_art = code_art3;
			}
			if (code_art == 0)
			{
				//Fichte
				if (((code_art1 == 0 || code_art1 <= 49) && (code_art2 == 0 || code_art2 <= 49) && (code_art3 == 0 || code_art3 <= 49)))
				{
					code_art = 20;
				}
			}
			if (code_art == 0)
			{
				//Eiche
				if (((code_art1 == 0 || code_art1 >= 70) && (code_art2 == 0 || code_art2 >= 70) && (code_art3 == 0 || code_art3 >= 70)))
				{
					code_art = 70;
				}
			}
			if (code_art == 0)
			{
				//Buche
				if (((code_art1 == 0 || (code_art1 >= 50 && code_art1 < 70)) && (code_art2 == 0 || (code_art2 >= 50 && code_art2 < 70)) && (code_art3 == 0 || (code_art3 >= 50 && code_art3 < 70))))
				{
					code_art = 50;
				}
			}
			// LAE from 200 to 249 gives Beharzbarkeit 1, 250 to 299 gives 2, and 300 to 400 gives
			// 3. Anything else leaves 0, which matches no row of the table and returns 0.960.
			if (LAE >= 200 && LAE <= 249)
				Beharzbarkeit = 1;
			if (LAE >= 250 && LAE <= 299)
				Beharzbarkeit = 2;
			if (LAE >= 300 && LAE <= 400)
				Beharzbarkeit = 3;
			// Codes 50 to 69 give Rohdichte 1, codes from 70 up give 3, and codes below 50 give 4.
			// When no code was resolved, Rohdichte is 2.
			if (code_art > 0)
			{
				if ((code_art >= 50) && (code_art < 70))
					Rohdichte = 1;
				else if (code_art >= 70)
					Rohdichte = 3;
				else if (code_art < 50)
					Rohdichte = 4;

			}
			else
				Rohdichte = 2;
			// Only IS with PH, BH or BA, and S with BH, use the table; every other combination
			// returns 0.960. In the table each step up in Rohdichte or in Beharzbarkeit lowers the
			// factor by 0.010, from 0.960 for 1 and 1 to 0.910 for 4 and 3. Example: IS, PH, one
			// Holzart with code 20 and LAE 260 give Rohdichte 4 and Beharzbarkeit 2, so 0.920.
			if ((HS == "IS" && VS == "PH  ") || (HS == "IS" && VS == "BH  ") || (HS == "IS" && VS == "BA  ") || (HS == "S " && VS == "BH  "))
			{
				if (Rohdichte == 1 && Beharzbarkeit == 1)
					return 0.960d;
				else if (Rohdichte == 1 && Beharzbarkeit == 2)
					return 0.950d;
				else if (Rohdichte == 1 && Beharzbarkeit == 3)
					return 0.940d;
				else if (Rohdichte == 2 && Beharzbarkeit == 1)
					return 0.950d;
				else if (Rohdichte == 2 && Beharzbarkeit == 2)
					return 0.940d;
				else if (Rohdichte == 2 && Beharzbarkeit == 3)
					return 0.930d;
				else if (Rohdichte == 3 && Beharzbarkeit == 1)
					return 0.940d;
				else if (Rohdichte == 3 && Beharzbarkeit == 2)
					return 0.930d;
				else if (Rohdichte == 3 && Beharzbarkeit == 3)
					return 0.920d;
				else if (Rohdichte == 4 && Beharzbarkeit == 1)
					return 0.930d;
				else if (Rohdichte == 4 && Beharzbarkeit == 2)
					return 0.920d;
				else if (Rohdichte == 4 && Beharzbarkeit == 3)
					return 0.910d;
			}
			return 0.960d;
		}

		/// <summary>
		/// Checks the target folder first, then runs the base database backup and copies config.xml
		/// and Database.xml from the program folder, overwriting older copies. Each step has its
		/// own try block, so a failed database backup still lets the two files be copied. Failures
		/// are only shown as messages; nothing is returned to the caller.
		/// </summary>
		public void Backup(string strPfad)
		{
			if (!System.IO.Directory.Exists(strPfad))
			{
				Globals.theApp.ShowMessageOk("Datensicherung: Pfad '" + strPfad + "' nicht gefunden!");
				return;
			}
			try
			{
				base.Backup(strPfad);
			}
			catch (Exception ex)
			{
				// An inner exception's message is shown first, then the outer one, as two separate
				// messages.
				if (ex.InnerException != null)
					ShowMessageOk("Backup: " + ex.InnerException.Message);
				if (ex != null)
					ShowMessageOk("Backup: "  + ex.Message);
			}
			try
			{
				System.IO.File.Copy(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\config.xml", strPfad + "\\config.xml", true);
			}
			catch (Exception ex)
			{
				if (ex != null)
					ShowMessageOk("config: " + ex.Message);
			}
			try
			{
				System.IO.File.Copy(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\Database.xml", strPfad + "\\Database.xml", true);
			}
			catch (Exception ex)
			{
				if (ex != null)
					ShowMessageOk("Database: " + ex.Message);
			}
		}

		/// <summary>
		/// Mirrors Backup in the other direction, without checking that strPfad exists. A failing
		/// step is reported and the next one still runs. Afterwards the system row, the Ha arrays,
		/// the configuration and both head datasets are reloaded so memory reflects the restored
		/// files.
		/// </summary>
		public void Restore(string strPfad)
		{
			try
			{
				base.Restore(strPfad);
			}
			catch (Exception ex)
			{
				if (ex.InnerException != null)
					ShowMessageOk("Restore: " + ex.InnerException.Message);
				if (ex != null)
					ShowMessageOk("Restore: " + ex.Message);
			}
			try
			{
				System.IO.File.Copy(strPfad + "\\config.xml", Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\config.xml", true);
			}
			catch (Exception ex)
			{
				if (ex != null)
					ShowMessageOk("config: " + ex.Message);
			}
			try
			{
				System.IO.File.Copy(strPfad + "\\Database.xml", Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\Database.xml", true);
			}
			catch (Exception ex)
			{
				if (ex != null)
					ShowMessageOk("Database: " + ex.Message);
			}
			Globals.theApp.ReadSystem();
			Globals.theApp.SetHa();
			Globals.theApp.ReadConfig();
			Globals.theApp.dsKopf.Reset(null);
			Globals.theApp.dsPolterKopf.Reset(null);
		}

		/// <summary>
		/// Reads config.xml and then Database.xml from the program folder. Under &lt;BraroNix&gt;,
		/// fenster with vollbild, breite and hoehe, backup/pfad and ausdruck/pfad are required.
		/// email is optional, but when present all four of its children are required; temp, ftp,
		/// gis, gps and darstellung are optional. A missing required element throws, its message is
		/// shown and false is returned, so settings after that point keep their previous values.
		/// </summary>
		public bool ReadConfig()
		{
			try
			{
				using (StreamReader sr = new StreamReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\config.xml", System.Text.Encoding.UTF8))
				{
					XmlDocument xmldoc = new XmlDocument();
					xmldoc.Load(sr);
					XmlNode xmlnode = xmldoc.SelectSingleNode("BraroNix");
					if (xmlnode == null)
						throw new Exception("config.xml\n<BraroNix> fehlt!");

					XmlNode xmlnode2 = xmlnode.SelectSingleNode("fenster");
					if (xmlnode2 == null)
						throw new Exception("config.xml\n<fenster> fehlt!");
					
					XmlNode xmlnode3 = xmlnode2.SelectSingleNode("vollbild");
					if (xmlnode3 == null)
						throw new Exception("config.xml\n<vollbild> fehlt!");
					else
						bFullScreen = xmlnode3.InnerText == "1" ? true : false;
					
					XmlNode xmlnode4 = xmlnode2.SelectSingleNode("breite");
					if (xmlnode4 == null)
						throw new Exception("config.xml\n<breite> fehlt!");
					else
						iWidth = ConvertToInt(xmlnode4.InnerText);

					XmlNode xmlnode5 = xmlnode2.SelectSingleNode("hoehe");
					if (xmlnode5 == null)
						throw new Exception("config.xml\n<hoehe> fehlt!");
					else
						iHeight = ConvertToInt(xmlnode5.InnerText);

					// In full screen the configured breite and hoehe are replaced by the primary
					// screen size; ChangeResolution later compares against these values.
					if (bFullScreen)
					{
						iHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
						iWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;

					}

					// Only the value PC, in any letter case, clears Globals.bTablet; any other
					// value or a missing element leaves it unchanged.
					XmlNode xmlnode6 = xmlnode2.SelectSingleNode("darstellung");
					if (xmlnode6 != null)
						if (xmlnode6.InnerText.ToUpper() == "PC")
							Globals.bTablet = false;

					XmlNode xmlnode7 = xmlnode.SelectSingleNode("email");
					if (xmlnode7 == null)
						Globals.cfgIsEmail = false;
					else
					{
						XmlNode xmlnode8 = xmlnode7.SelectSingleNode("adresse");
						if (xmlnode8 == null)
							throw new Exception("config.xml\n<adresse> fehlt!");
						else
							Globals.cfgAdresse = xmlnode8.InnerText;

						XmlNode xmlnode9 = xmlnode7.SelectSingleNode("betreff_senden");
						if (xmlnode9 == null)
							throw new Exception("config.xml\n<betreff_senden> fehlt!");
						else
							Globals.cfgBetreff_Senden = xmlnode9.InnerText;

						XmlNode xmlnode10 = xmlnode7.SelectSingleNode("betreff_protokoll");
						if (xmlnode10 == null)
							throw new Exception("config.xml\n<betreff_protokoll> fehlt!");
						else
							Globals.cfgBetreff_Protokoll = xmlnode10.InnerText;
						
						XmlNode xmlnode11 = xmlnode7.SelectSingleNode("betreff_update");
						if (xmlnode11 == null)
							throw new Exception("config.xml\n<betreff_update> fehlt!");
						else
							Globals.cfgBetreff_Update = xmlnode11.InnerText;
					}
					
					XmlNode xmlnode12 = xmlnode.SelectSingleNode("backup");
					if (xmlnode12 == null)
						throw new Exception("config.xml\n<backup> fehlt!");
					else
					{
						XmlNode xmlnode13 = xmlnode12.SelectSingleNode("pfad");
						if (xmlnode13 == null)
							throw new Exception("config.xml\n<pfad> fehlt!");
						else
							Globals.cfgBackup_Pfad = xmlnode13.InnerText;
					}

					XmlNode xmlnode14 = xmlnode.SelectSingleNode("ausdruck");
					if (xmlnode14 == null)
						throw new Exception("config.xml\n<ausdruck> fehlt!");
					else
					{
						// The ausdruck and temp paths pass through Path.GetFullPath, so relative
						// entries become absolute against the working directory at the time of
						// reading.
						XmlNode xmlnode15 = xmlnode14.SelectSingleNode("pfad");
						if (xmlnode15 == null)
							throw new Exception("config.xml\n<pfad> fehlt!");
						else
							Globals.cfgAusdruck_Pfad = Path.GetFullPath(xmlnode15.InnerText);
					}

					XmlNode xmlnode16 = xmlnode.SelectSingleNode("temp");
					if (xmlnode16 != null)
					{
						XmlNode xmlnode17 = xmlnode16.SelectSingleNode("pfad");
						if (xmlnode17 != null)
							Globals.cfgTemp_Pfad = Path.GetFullPath(xmlnode17.InnerText);
					}
					XmlNode xmlnode18 = xmlnode.SelectSingleNode("ftp");
					if (xmlnode18 != null)
					{
						XmlNode xmlnode19 = xmlnode18.SelectSingleNode("server");
						if (xmlnode19 != null)
							Globals.cfgFtpServer = xmlnode19.InnerText;

						XmlNode xmlnode20 = xmlnode18.SelectSingleNode("protokoll");
						if (xmlnode20 != null)
							Globals.cfgFtpProtokoll = xmlnode20.InnerText;

						XmlNode xmlnode21 = xmlnode18.SelectSingleNode("benutzer");
						if (xmlnode21 != null)
							Globals.cfgFtpBenutzer = xmlnode21.InnerText;

						XmlNode xmlnode22 = xmlnode18.SelectSingleNode("passwort");
						if (xmlnode22 != null)
							Globals.cfgFtpPasswort = xmlnode22.InnerText;

						XmlNode xmlnode23 = xmlnode18.SelectSingleNode("pfad");
						if (xmlnode23 != null)
							Globals.cfgFtpPfad = xmlnode23.InnerText;

						XmlNode xmlnode24 = xmlnode18.SelectSingleNode("port");
						if (xmlnode24 != null)
							Globals.cfgFtpPort = ConvertToInt(xmlnode24.InnerText);
					}
					// Temp-Pfad anlegen
					if (!System.IO.Directory.Exists(Globals.cfgTemp_Pfad))
						System.IO.Directory.CreateDirectory(Globals.cfgTemp_Pfad);

					// The gis paths start at the program folder, and pfad_position and pfad_ini
					// override them. An empty value falls back to the program folder. A single
					// backslash becomes an empty string, so names built later as path +
					// "\status.txt" become "\status.txt", which Windows resolves at the root of
					// the current drive.
					Globals.cfgGis_Pfad = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
					Globals.cfgPosition_Pfad = Globals.cfgGis_Pfad;
					Globals.cfgIni_Pfad = Globals.cfgGis_Pfad;
					XmlNode xmlnode25 = xmlnode.SelectSingleNode("gis");
					if (xmlnode25 != null)
					{
						XmlNode xmlnode26 = xmlnode25.SelectSingleNode("pfad_position");
						if (xmlnode26 != null)
							Globals.cfgPosition_Pfad = xmlnode26.InnerText;
						else
							Globals.cfgPosition_Pfad = Globals.cfgGis_Pfad;
						if (Globals.cfgPosition_Pfad == "")
							Globals.cfgPosition_Pfad = Globals.cfgGis_Pfad;
						if (Globals.cfgPosition_Pfad == "\\")
							Globals.cfgPosition_Pfad = "";

						XmlNode xmlnode27 = xmlnode25.SelectSingleNode("pfad_ini");
						if (xmlnode27 != null)
							Globals.cfgIni_Pfad = xmlnode27.InnerText;
						else
							Globals.cfgIni_Pfad = Globals.cfgGis_Pfad;
						if (Globals.cfgIni_Pfad == "")
							Globals.cfgIni_Pfad = Globals.cfgGis_Pfad;
						if (Globals.cfgIni_Pfad == "\\")
							Globals.cfgIni_Pfad = "";
					}
					XmlNode xmlnode28 = xmlnode.SelectSingleNode("gps");
					if (xmlnode28 != null)
					{
						XmlNode xmlnode29 = xmlnode28.SelectSingleNode("schwellenwert");
						if (xmlnode29 != null)
							Globals.cfgGps_Schwellenwert = Globals.ConvertToLong(xmlnode29.InnerText);
					}
					sr.Close();
				}
				using (StreamReader sr = new StreamReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\Database.xml", System.Text.Encoding.UTF8))
				{
					XmlDocument xmldoc = new XmlDocument();
					xmldoc.Load(sr);
					XmlNode xmlnode30 = xmldoc.SelectSingleNode("BraroNix");
					if (xmlnode30 == null)
						throw new Exception("Database.xml\n<BraroNix> fehlt!");
					XmlNode xmlnode31 = xmlnode30.SelectSingleNode("SQL");
					if (xmlnode31 == null)
						throw new Exception("Database.xml\n<SQL> fehlt!");
					XmlNode xmlnode32 = xmlnode31.SelectSingleNode("dbfile");
					if (xmlnode32 == null)
						throw new Exception("Database.xml\n<dbfile> fehlt!");
					else
						Globals.dbFile = xmlnode32.InnerText;
					XmlNode xmlnode33 = xmlnode31.SelectSingleNode("dbpassword");
					if (xmlnode33 == null)
						throw new Exception("Database.xml\n<dbpassword> fehlt!");
					else
						Globals.dbPassword = xmlnode33.InnerText;

					WindowsIdentity user = WindowsIdentity.GetCurrent();
					string strName = user.Name;
					// Without a backslash LastIndexOf returns -1, and Substring(0, Length) keeps
					// the whole name.
					int index = strName.LastIndexOf('\\');
					strName = strName.Substring(index + 1, strName.Length - index - 1);
					Globals.dbName = Globals.dbName.Replace("%USERNAME%", strName);
					Globals.dbFile = Globals.dbFile.Replace("%USERNAME%", strName);
					Globals.dbPassword = Globals.dbPassword.Replace("%USERNAME%", strName);
					sr.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true when the stored Strukturnummer equals Globals.gStruktur. For a restore
		/// check (bWh true) a mismatch is only reported, and the method returns false. Otherwise
		/// the user may choose to rebuild. An automatic backup through Sichern(true, 0) must
		/// succeed first; then all fifteen tables are dropped and ReadSystem creates a fresh system
		/// row with the current structure number. After that the Ha arrays and head datasets are
		/// reloaded.
		/// </summary>
		public bool CheckStructure(bool bWh)
		{
			if (dsSystem.Field("Strukturnummer").lVal != Globals.gStruktur)
			{
				if (bWh)
				{
					ShowMessageOk("Datenwiederherstellung nicht möglich, da Datensicherung alte Datenstruktur hat!");
					return false;
				}
				if (ShowMessageYesNo("Datenbankstruktur falsch! Soll Datenbank gelöscht und neu aufgebaut werden?", "OK", "Abbruch") == DialogResult.Yes)
				{
					if (!Sichern(true, 0))
						return false;

					dsSystem.DeleteTable();
					dsKopf.DeleteTable();
					dsHolz.DeleteTable();
					dsWaldort.DeleteTable();
					dsLos.DeleteTable();
					dsVorbel.DeleteTable();
					dsStiVorbel.DeleteTable();
					dsStiKopf.DeleteTable();
					dsStiEingabe.DeleteTable();
					dsStiErgebnis.DeleteTable();
					dsPolterKopf.DeleteTable();
					dsPolterSatz.DeleteTable();
					dsBrennVorbel.DeleteTable();
					dsBrennholz.DeleteTable();
					dsPosition.DeleteTable();
					ReadSystem();
					SetHa();
					dsKopf.Reset(null);
					dsPolterKopf.Reset(null);
				}
				else
					return false;
			}
			return true;
		}
		#endregion

		#region weitere Methoden
		/// <summary>
		/// Fills the style arrays and fields inherited from the base class: button styles 0 to 4,
		/// label styles 0 to 3, text box styles 0 and 1, and the list view header and item styles.
		/// Button 0, button 2 and label 1 use larger font sizes in landscape, and label 1 takes the
		/// form background colour.
		/// </summary>
		protected override void SetLayout()
		{
			FontGeneral = "Tahoma";
			FontFixed = "Lucida Console";

			BackColorForm = colorBackground;

			BackColorPanel = GetColor("Black");

			if (orientation == Orientation.Landscape)
				FontSizeButton[0] = GetFontSize(16);
			else
				FontSizeButton[0] = GetFontSize(13);
			FontStyleButton[0] = GetFontStyle("Bold");
			ForeColorButton[0] = GetColor("Black");
			BackColorButton[0] = GetColor("Transparent");
			BackColorFocusedButton[0] = GetColor("Transparent");
			BackColorPressedButton[0] = GetColor("DimGray");

			FontSizeButton[1] = GetFontSize(10);
			FontStyleButton[1] = GetFontStyle("Bold");
			ForeColorButton[1] = GetColor("Black");
			BackColorButton[1] = GetColor("Transparent");
			BackColorFocusedButton[1] = GetColor("Transparent");
			BackColorPressedButton[1] = GetColor("LightGray");

			if (orientation == Orientation.Landscape)
				FontSizeButton[2] = GetFontSize(12);
			else
				FontSizeButton[2] = GetFontSize(11);
			FontStyleButton[2] = GetFontStyle("Bold");
			ForeColorButton[2] = GetColor("Black");
			BackColorButton[2] = GetColor("Transparent");
			BackColorFocusedButton[2] = GetColor("Transparent");
			BackColorPressedButton[2] = GetColor("DimGray");

			FontSizeButton[3] = GetFontSize(12);
			FontStyleButton[3] = GetFontStyle("Bold");
			ForeColorButton[3] = GetColor("Black");
			BackColorButton[3] = GetColor("White");
			BackColorFocusedButton[3] = GetColor("Transparent");
			BackColorPressedButton[3] = GetColor("DimGray");

			FontSizeButton[4] = GetFontSize(10);
			FontStyleButton[4] = GetFontStyle("Bold");
			ForeColorButton[4] = GetColor("Black");
			BackColorButton[4] = GetColor("White");
			BackColorFocusedButton[4] = GetColor("Transparent");
			BackColorPressedButton[4] = GetColor("DimGray");

			FontSizeLabel[0] = GetFontSize(18);
			FontStyleLabel[0] = GetFontStyle("Bold");
			ForeColorLabel[0] = GetColor("Black");
			BackColorLabel[0] = GetColor("Transparent");

			if (orientation == Orientation.Landscape)
				FontSizeLabel[1] = GetFontSize(15);
			else
				FontSizeLabel[1] = GetFontSize(13);
			FontStyleLabel[1] = GetFontStyle("Bold");
			ForeColorLabel[1] = GetColor("Black");
			BackColorLabel[1] = BackColorForm;

			FontSizeLabel[2] = GetFontSize(14);
			FontStyleLabel[2] = GetFontStyle("Bold");
			ForeColorLabel[2] = GetColor("White");
			BackColorLabel[2] = GetColor("Black");

			FontSizeLabel[3] = GetFontSize(18);
			FontStyleLabel[3] = GetFontStyle("Bold");
			ForeColorLabel[3] = GetColor("Black");
			BackColorLabel[3] = GetColor("LightGray");

			FontSizeTextBox[0] = GetFontSize(15);
			FontStyleTextBox[0] = GetFontStyle("Bold");
			ForeColorTextBox[0] = GetColor("Black");
			BackColorTextBox[0] = GetColor("White");
			SelectionBackColorTextBox[0] = GetColor("Green");
			SelectionForeColorTextBox[0] = GetColor("White");
			DisabledBackColorTextBox[0] = GetColor("LightGray");
			DisabledForeColorTextBox[0] = GetColor("Black");

			FontSizeTextBox[1] = GetFontSize(20);
			FontStyleTextBox[1] = GetFontStyle("Bold");
			ForeColorTextBox[1] = GetColor("Black");
			BackColorTextBox[1] = GetColor("White");
			SelectionBackColorTextBox[1] = GetColor("Green");
			SelectionForeColorTextBox[1] = GetColor("White");
			DisabledBackColorTextBox[1] = GetColor("LightGray");
			DisabledForeColorTextBox[1] = GetColor("Black");

			FontSizeListViewHeader = GetFontSize(15);
			FontStyleListViewHeader = GetFontStyle("Bold");
			BackColorListViewHeader = System.Drawing.Color.Black;
			ForeColorListViewHeader = System.Drawing.Color.White;

			FontSizeListViewItem = GetFontSize(15);
			FontStyleListViewItem = GetFontStyle("Bold");
			ForeColorListViewItem = GetColor("Black");
			BackColorListViewItem = GetColor("White");
			BackColorFocusedListViewItem = GetColor("DarkGreen");
			ForeColorFocusedListViewItem = GetColor("White");
			BackColorKey = GetColor("DimGray");

		}

		/// <summary>
		/// Rewrites the XML exports in the backup folder. Every *.xml there is deleted first. Then
		/// each head whose Hab_Name starts with MODELL-HAB or MUSTER- is written, with its Waldort,
		/// Los, Vorbel, BrennVorbel and StiVorbel rows, into one file named after Hab_Name without
		/// spaces. ModellWiederherstellen reads these files back.
		/// </summary>
		public void ModellSichern()
		{
			string strPfad = Globals.cfgBackup_Pfad;

			string[] files = System.IO.Directory.GetFiles(Globals.cfgBackup_Pfad, "*.xml");
			foreach (string file in files)
			{
				System.IO.File.Delete(file);
			}
			Globals.theApp.dsKopf.MoveFirst();
			while (!Globals.theApp.dsKopf.Eof)
			{
				if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) == "MODELL-HAB" || Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 7) == "MUSTER-")
				{
					// The head dataset is briefly filtered to its own identity so that only that
					// row is written. The full list is then reloaded and Index restored, so the
					// loop carries on from the same row, and ExportTable and the file name below
					// read the right Identity and Hab_Name.
					int iOldIndex = Globals.theApp.dsKopf.Index;
					Globals.theApp.dsKopf.Reset("identity_id = " + Globals.theApp.dsKopf.Identity);
					Globals.theApp.dsKopf.WriteXml(System.IO.Path.Combine(Globals.cfgTemp_Pfad, "temp.xml"));
					XmlDocument xmlTemp = new XmlDocument();
					xmlTemp.Load(System.IO.Path.Combine(Globals.cfgTemp_Pfad, "temp.xml"));
					Globals.theApp.dsKopf.Reset(null);
					Globals.theApp.dsKopf.Index = iOldIndex;
					ExportTable(Globals.theApp.dsWaldort, ref xmlTemp);
					ExportTable(Globals.theApp.dsLos, ref xmlTemp);
					ExportTable(Globals.theApp.dsVorbel, ref xmlTemp);
					ExportTable(Globals.theApp.dsBrennVorbel, ref xmlTemp);
					ExportTable(Globals.theApp.dsStiVorbel, ref xmlTemp);
					xmlTemp.Save(System.IO.Path.Combine(Globals.cfgBackup_Pfad, Globals.theApp.dsKopf.Load("Hab_Name").GetNoSpacesValue() + ".xml"));
				}
				Globals.theApp.dsKopf.MoveNext();
			}
		}

		/// <summary>
		/// Appends the rows of a dataset that belong to the current head to xmldoc. The rows go
		/// through temp.xml in cfgTemp_Pfad. Their elements are renamed from ds.TableName to the
		/// fixed names Waldort, Los, Vorbel, BrennVorbel or StiVorbel, which ImportFile looks for.
		/// Each is then copied under a new element named ds.TableName at the root. Only these five
		/// datasets get a new name.
		/// </summary>
		public void ExportTable(ClassDbDataset ds, ref XmlDocument xmldoc)
		{
			ds.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity);
			ds.WriteXml(System.IO.Path.Combine(Globals.cfgTemp_Pfad, "temp.xml"));
			XmlDocument xmlTemp = new XmlDocument();
			xmlTemp.Load(System.IO.Path.Combine(Globals.cfgTemp_Pfad, "temp.xml"));

			XmlNode xmlnodeTable = xmldoc.CreateNode(XmlNodeType.Element, ds.TableName, "");
			xmldoc.DocumentElement.AppendChild(xmlnodeTable);
			string strNewTableName = "";
			if (ds == Globals.theApp.dsWaldort)
				strNewTableName = "Waldort";
			if (ds == Globals.theApp.dsLos)
				strNewTableName = "Los";
			if (ds == Globals.theApp.dsVorbel)
				strNewTableName = "Vorbel";
			if (ds == Globals.theApp.dsBrennVorbel)
				strNewTableName = "BrennVorbel";
			if (ds == Globals.theApp.dsStiVorbel)
				strNewTableName = "StiVorbel";
			// XmlNode names are read-only, so the rename is done on an XDocument built from
			// xmlTemp, and the result is loaded back into xmlTemp.
			XDocument d = XDocument.Load(new XmlNodeReader(xmlTemp));
			foreach (XElement descendant in d.Descendants())
				if (descendant.Name.LocalName == ds.TableName)
					descendant.Name = strNewTableName;
			xmlTemp.Load(d.CreateReader());
			d = null;
			// ImportNode with deep set copies each row into xmldoc before it is appended. Clearing
			// InnerText afterwards only empties the temporary copy and leaves the number of
			// matching nodes unchanged.
			for (int i = 0; i < xmlTemp.SelectSingleNode("Dataset").SelectNodes(strNewTableName).Count; i++)
			{
				XmlNode xnodeNew = xmldoc.ImportNode(xmlTemp.SelectSingleNode("Dataset").SelectNodes(strNewTableName)[i], true);
				xmlnodeTable.AppendChild(xnodeNew);
				xmlTemp.SelectSingleNode("Dataset").SelectNodes(strNewTableName)[i].InnerText = "";
			}
		}

		/// <summary>
		/// Replaces the stored MODELL-HAB and MUSTER- heads with the exported files. For each such
		/// head, the child rows in the five tables are cleared by ID_FILE and the head is deleted.
		/// Then every *.xml in cfgBackup_Pfad is imported as a new head.
		/// </summary>
		public void ModellWiederherstellen()
		{
			Globals.theApp.dsKopf.MoveFirst();
			while (!Globals.theApp.dsKopf.Eof)
			{
				if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) == "MODELL-HAB" || Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 7) == "MUSTER-")
				{
					Globals.theApp.dsWaldort.ClearTable("ID_FILE = " + Globals.theApp.dsKopf.Identity);
					Globals.theApp.dsLos.ClearTable("ID_FILE = " + Globals.theApp.dsKopf.Identity);
					Globals.theApp.dsVorbel.ClearTable("ID_FILE = " + Globals.theApp.dsKopf.Identity);
					Globals.theApp.dsBrennVorbel.ClearTable("ID_FILE = " + Globals.theApp.dsKopf.Identity);
					Globals.theApp.dsStiVorbel.ClearTable("ID_FILE = " + Globals.theApp.dsKopf.Identity);
					// MoveNext is skipped after DeleteDs, so the loop tests whatever row the
					// dataset is on after the delete.
					Globals.theApp.dsKopf.DeleteDs();
				}
				else Globals.theApp.dsKopf.MoveNext();
			}
			string[] files = System.IO.Directory.GetFiles(Globals.cfgBackup_Pfad, "*.xml");
			foreach (string file in files)
			{
				XmlDocument xmlDoc = new XmlDocument();

				xmlDoc.Load(file);
				// ImportFile receives the InnerXml of the loaded file and parses it again.
				ImportFile(xmlDoc.InnerXml);
			}
		}

		/// <summary>
		/// Adds one head and its child rows from an XML export whose root element is Dataset. The
		/// Kopfdaten section is required; the child sections are optional. The head is written
		/// first because, after Update, its new Identity becomes the ID_FILE of every child row.
		/// </summary>
		public void ImportFile(string xml)
		{
			// import xml file

			XmlDocument xmlFile = new XmlDocument();

			xmlFile.LoadXml(xml);

			XmlNode xnodeDataset = xmlFile.SelectSingleNode("Dataset");

			ImportTable(Globals.theApp.dsKopf, xnodeDataset.SelectSingleNode("Kopfdaten"), null, 0);

			Globals.theApp.dsKopf.Update();
			long? id = Globals.theApp.dsKopf.Identity;

			XmlNode xnodeWaldort = xnodeDataset.SelectSingleNode("Waldortdaten");
			if (xnodeWaldort != null)
			{
				// Each section is imported row by row with SaveDsNoUpdate and written once by
				// Update after its loop.
				Globals.theApp.dsWaldort.Reset();
				for (int i = 0; i < xnodeWaldort.SelectNodes("Waldort").Count; i++)
				{
					ImportTable(Globals.theApp.dsWaldort, xnodeWaldort.SelectNodes("Waldort")[i], id, i);
				}
				Globals.theApp.dsWaldort.Update();
			}

			XmlNode xnodeLos = xnodeDataset.SelectSingleNode("Losdaten");
			if (xnodeLos != null)
			{
				Globals.theApp.dsLos.Reset();
				for (int i = 0; i < xnodeLos.SelectNodes("Los").Count; i++)
				{
					ImportTable(Globals.theApp.dsLos, xnodeLos.SelectNodes("Los")[i], id, i);
				}
				Globals.theApp.dsLos.Update();
			}

			XmlNode xnodeVorbel = xnodeDataset.SelectSingleNode("Vorbeldaten");
			if (xnodeVorbel != null)
			{
				Globals.theApp.dsVorbel.Reset();
				for (int i = 0; i < xnodeVorbel.SelectNodes("Vorbel").Count; i++)
				{
					ImportTable(Globals.theApp.dsVorbel, xnodeVorbel.SelectNodes("Vorbel")[i], id, i);
				}
				Globals.theApp.dsVorbel.Update();
			}

			XmlNode xnodeBrennVorbel = xnodeDataset.SelectSingleNode("BrennVorbeldaten");
			if (xnodeBrennVorbel != null)
			{
				Globals.theApp.dsBrennVorbel.Reset();
				for (int i = 0; i < xnodeBrennVorbel.SelectNodes("BrennVorbel").Count; i++)
				{
					ImportTable(Globals.theApp.dsBrennVorbel, xnodeBrennVorbel.SelectNodes("BrennVorbel")[i], id, i);
				}
				Globals.theApp.dsBrennVorbel.Update();
			}

			XmlNode xnodeStiVorbel = xnodeDataset.SelectSingleNode("StiVorbeldaten");
			if (xnodeStiVorbel != null)
			{
				Globals.theApp.dsStiVorbel.Reset();
				for (int i = 0; i < xnodeStiVorbel.SelectNodes("StiVorbel").Count; i++)
				{
					ImportTable(Globals.theApp.dsStiVorbel, xnodeStiVorbel.SelectNodes("StiVorbel")[i], id, i);
				}
				Globals.theApp.dsStiVorbel.Update();
			}
		}

		/// <summary>
		/// Appends one new row at the end of dataset: MoveLast then MoveNext step past the last
		/// row, and ClearFields empties the values. ID_FILE comes only from id, so an ID_FILE
		/// element in the file never overrides it. Child elements without a text first child are
		/// skipped, and elements with no matching field are ignored. Strings longer than the field
		/// are cut to its Length.
		/// </summary>
		private void ImportTable(ClassDbDataset dataset, XmlNode node, long? id, long idx)
		{
			dataset.MoveLast();
			dataset.MoveNext();
			dataset.ClearFields();
			if (id != null)
				dataset.Field("ID_FILE").lVal = id;
			foreach (XmlNode node2 in node)
			{
				if (node2.HasChildNodes == false || node2.FirstChild.NodeType != XmlNodeType.Text)
					continue;
				for (int i = 0; i < dataset.Fields.Length; i++)
				{
					string strName = dataset.Fields[i].Name;
					if (strName == node2.Name)
					{
						if (strName == "ID_FILE")
							continue;
						if (dataset.Fields[i].Type == Sense.ValidationType.String)
						{
							if (node2.InnerText.Length > dataset.Field(strName).Length)
								node2.InnerText = node2.InnerText.Substring(0, dataset.Field(strName).Length);
							dataset.Field(strName).strVal = node2.InnerText;
						}
						// Numbers are stored scaled by 10 to the power of After and rounded by
						// adding 0.5 before the cast. "12.34" with After 2 gives 1234.0 + 0.5 and
						// is cast to 1234, even when the product lands just below 1234.
						if (dataset.Fields[i].Type == Sense.ValidationType.Number)
							dataset.Field(strName).lVal = (long)(Globals.theApp.ConvertToDouble(node2.InnerText) * Math.Pow(10, dataset.Fields[i].After) + 0.5d);
					}
				}
			}
			dataset.SaveDsNoUpdate();
		}

		/// <summary>
		/// Copies the database file into cfgBackup_Pfad under a four-digit sequence number, as
		/// NNNN_Kind plus Globals.dbext. The four automatic kinds (Auto, Version, Delete, Konvert)
		/// are counted together and Manu separately. The highest number is shared, so each new copy
		/// gets one more than any existing file. Returns false when anything throws; the system
		/// row, Ha arrays, configuration and head datasets are reloaded in both cases.
		/// </summary>
		public bool Sichern(bool bAuto, int iType)
		{
			bool bGesichert = true;
			try
			{
				string strPfad = Globals.cfgBackup_Pfad;
				DirectoryInfo directory = new DirectoryInfo(strPfad);
				int iMin;
				int iMax;

				int iAnzahl = 0;
				iMin = 10000;
				iMax = 0;
				// The ???? pattern matches exactly four characters; their number updates iMin and
				// iMax, and each file raises iAnzahl.
				foreach (var item in directory.GetFiles("????_Auto" + Globals.dbext))
				{
					int iDummy = Globals.theApp.ConvertToInt(item.Name.Substring(0, 4));
					if (iDummy < iMin)
						iMin = iDummy;
					if (iDummy > iMax)
						iMax = iDummy;
					iAnzahl++;
				}
				foreach (var item in directory.GetFiles("????_Version" + Globals.dbext))
				{
					int iDummy = Globals.theApp.ConvertToInt(item.Name.Substring(0, 4));
					if (iDummy < iMin)
						iMin = iDummy;
					if (iDummy > iMax)
						iMax = iDummy;
					iAnzahl++;
				}
				foreach (var item in directory.GetFiles("????_Delete" + Globals.dbext))
				{
					int iDummy = Globals.theApp.ConvertToInt(item.Name.Substring(0, 4));
					if (iDummy < iMin)
						iMin = iDummy;
					if (iDummy > iMax)
						iMax = iDummy;
					iAnzahl++;
				}
				foreach (var item in directory.GetFiles("????_Konvert" + Globals.dbext))
				{
					int iDummy = Globals.theApp.ConvertToInt(item.Name.Substring(0, 4));
					if (iDummy < iMin)
						iMin = iDummy;
					if (iDummy > iMax)
						iMax = iDummy;
					iAnzahl++;
				}
				// An automatic run with 50 or more automatic copies deletes all four kinds at the
				// lowest number, one number per call. File.Delete on a name that does not exist
				// does nothing.
				if (bAuto)
					if (iAnzahl >= 50)
					{
						System.IO.File.Delete(strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMin) + "_Auto" + Globals.dbext);
						System.IO.File.Delete(strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMin) + "_Version" + Globals.dbext);
						System.IO.File.Delete(strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMin) + "_Delete" + Globals.dbext);
						System.IO.File.Delete(strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMin) + "_Konvert" + Globals.dbext);
					}

				// iAnzahl and iMin restart for Manu files, but iMax carries on, so the new number
				// stays above every kind.
				iAnzahl = 0;
				iMin = 10000;
				foreach (var item in directory.GetFiles("????_Manu" + Globals.dbext))
				{
					int iDummy = Globals.theApp.ConvertToInt(item.Name.Substring(0, 4));
					if (iDummy < iMin)
						iMin = iDummy;
					if (iDummy > iMax)
						iMax = iDummy;
					iAnzahl++;
				}
				// A manual run with 20 or more Manu files deletes the one with the lowest number.
				if (!bAuto)
					if (iAnzahl >= 20)
					{
						System.IO.File.Delete(strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMin) + "_Manu" + Globals.dbext);
					}
				// At 9999 the numbering wraps: every file matching ????_* with the database
				// extension is deleted, and the next copy is numbered 0001.
				if (iMax == 9999)
				{
					iMax = 0;
					// Alle dbs löschen (min = 0)
					foreach (var item in directory.GetFiles("????_*" + Globals.dbext))
						System.IO.File.Delete(item.FullName);
				}

				// Datenbankverbindung schließen
				CloseConnection();
				// The connection is closed around the copy of dbfile + Globals.dbext. Example:
				// 0003_Auto, 0004_Version and 0007_Manu give iMax 7, so iType 0 writes 0008_Auto
				// and stores its path in Globals.konvert_db. iType 1, 2 and 3 choose Version,
				// Delete and Konvert, and an automatic run with any other iType copies nothing.
				// File.Copy without overwrite throws if the target already exists.
				if (bAuto)
				{
					if (iType == 0)
					{
						// Datenbank in neue Datei kopieren
						System.IO.File.Copy(dbfile + Globals.dbext, strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMax + 1) + "_Auto" + Globals.dbext);
						Globals.konvert_db = strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMax + 1) + "_Auto" + Globals.dbext;
					}
					else if (iType == 1)
					{
						// Datenbank in neue Datei kopieren
						System.IO.File.Copy(dbfile + Globals.dbext, strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMax + 1) + "_Version" + Globals.dbext);
						Globals.konvert_db = strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMax + 1) + "_Version" + Globals.dbext;
					}
					else if (iType == 2)
					{
						// Datenbank in neue Datei kopieren
						System.IO.File.Copy(dbfile + Globals.dbext, strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMax + 1) + "_Delete" + Globals.dbext);
						Globals.konvert_db = strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMax + 1) + "_Delete" + Globals.dbext;
					}
					else if (iType == 3)
					{
						// Datenbank in neue Datei kopieren
						System.IO.File.Copy(dbfile + Globals.dbext, strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMax + 1) + "_Konvert" + Globals.dbext);
						Globals.konvert_db = strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMax + 1) + "_Konvert" + Globals.dbext;
					}
				}
				else
					// Datenbank in neue Datei kopieren
					System.IO.File.Copy(dbfile + Globals.dbext, strPfad + Globals.strSlash + string.Format("{0,4:0000}", iMax + 1) + "_Manu" + Globals.dbext);
				// Datenbankverbindung öffnen
				OpenConnection();
			}
			catch (Exception ex)
			{
				ShowMessageOk(ex.Message);
				// A failed copy may leave the connection closed and its tables cleared: it is opened
				// again and the data reloaded below, as after a backup.
				CloseConnection();
				OpenConnection();
				bGesichert = false;
			}
			Globals.theApp.ReadSystem();
			Globals.theApp.SetHa();
			Globals.theApp.ReadConfig();
			Globals.theApp.dsKopf.Reset(null);
			Globals.theApp.dsPolterKopf.Reset(null);
			return bGesichert;
		}

		/// <summary>
		/// Styles a preview grid by the screen factors, and the int casts truncate. With fFactorY
		/// 1.5 the header is 31 * 1.5 = 46.5, stored as 46, and rows are 25 * 1.5 = 37.5, stored as
		/// 37. It also writes Globals.theApp.GridRowHeight, which ConfigGrid writes too, so the
		/// grid configured last decides that value.
		/// </summary>
		public void ConfigPrevGrid(MyGrid myGrid1)
		{
			myGrid1.ColumnHeaderHeight = (int)(31 * Globals.theApp.fFactorY);
			float f = 15 * Globals.theApp.fFactorFont;
			myGrid1.HeaderStyle.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.HeaderStyle.ForeColor = GetColor("OrangeLight");
			myGrid1.HeaderStyle.BackColor = GetColor("Black");
			myGrid1.HeaderGridLineColor = myGrid1.HeaderStyle.ForeColor;
			Globals.theApp.GridRowHeight = (int)(25 * Globals.theApp.fFactorY);
			myGrid1.RowHeight = Globals.theApp.GridRowHeight;
			f = 11 * Globals.theApp.fFactorFont;
			myGrid1.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.ForeColor = GetColor("Black");
			myGrid1.AlternatingForeColor = GetColor("Black");
			myGrid1.BackColor = Color.LightGreen;
			myGrid1.AlternatingBackColor = Color.LightGreen;
			myGrid1.GridLines = false;
			myGrid1.GridLineColor = myGrid1.ForeColor;
			myGrid1.LosblattStyle.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.RedStyle.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SummeStyle.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SummeStyle1.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SummeStyle2.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SummeStyle3.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SummeStyle4.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SelektionStyle.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.ScrollWidth = (int)(30 * fFactorY);
			myGrid1.vScrollBar1.UpButtonHeight = (int)(30 * fFactorY);
			myGrid1.vScrollBar1.DownButtonHeight = (int)(30 * fFactorY);
		}

		/// <summary>
		/// Works like ConfigPrevGrid for input grids: header and rows are 33 and 30 times fFactorY,
		/// fonts are larger, the background is white and selections are green.
		/// </summary>
		public void ConfigGrid(MyGrid myGrid1)
		{
			myGrid1.SelectionBackColor = GetColor("Green");
			myGrid1.SelectionForeColor = GetColor("White");

			myGrid1.ColumnHeaderHeight = (int)(Globals.theApp.iDefaultHeight * 50 / 1000);
			myGrid1.ColumnHeaderHeight = (int)(33 * Globals.theApp.fFactorY);
			float f = 15 * Globals.theApp.fFactorFont;
			myGrid1.HeaderStyle.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.HeaderStyle.ForeColor = GetColor("White");
			myGrid1.HeaderStyle.BackColor = GetColor("Black");
			myGrid1.HeaderGridLineColor = GetColor("White");
			Globals.theApp.GridRowHeight = (int)(30 * Globals.theApp.fFactorY);
			myGrid1.RowHeight = Globals.theApp.GridRowHeight;
			f = 14 * Globals.theApp.fFactorFont;
			myGrid1.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.ForeColor = GetColor("Black");
			myGrid1.AlternatingForeColor = GetColor("Black");
			myGrid1.BackColor = GetColor("White");
			myGrid1.AlternatingBackColor = GetColor("White");
			myGrid1.GridLineColor = myGrid1.ForeColor;
			myGrid1.LosblattStyle.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.RedStyle.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SummeStyle.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SummeStyle1.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SummeStyle2.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SummeStyle3.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SummeStyle4.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.SelektionStyle.Font = new Font(Globals.theApp.FontGeneral, f, FontStyle.Bold);
			myGrid1.ScrollWidth = (int)(30 * fFactorY);
			myGrid1.vScrollBar1.UpButtonHeight = (int)(30 * fFactorY);
			myGrid1.vScrollBar1.DownButtonHeight = (int)(30 * fFactorY);
		}

		/// <summary>
		/// Keeps Polter records in step when the current Holz or Brennholz row changes its
		/// Polter_Nr or Losnummer_Holz, or when bForce is set. It first finds whether other rows
		/// still use the old and the new pair, and whether dsPolterSatz holds a record for each.
		/// Then it renames, deletes or recalculates those records, saving the current row in
		/// between when bSpeichern is set.
		/// </summary>
		public void PolterAktualisieren(long lOldPolter, long lOldLos, long lNewPolter, long lNewLos, bool bSpeichern, bool bLoeschen, bool bForce)
		{
			if (((lOldPolter != lNewPolter) || (lOldLos != lNewLos)) || bForce)
			{
				bool bOldInUse = false;
				bool bNewInUse = false;
				bool bOldPolter = false;
				bool bNewPolter = false;

				int iIndex = Globals.theApp.dsHolz.Index;
				Globals.theApp.dsHolz.MoveFirst();
				while (!Globals.theApp.dsHolz.Eof)
				{
					// The row at the saved Index is the one being edited and is skipped, except
					// with bLoeschen, where it is counted as well.
					if ((Globals.theApp.dsHolz.Index != iIndex) || bLoeschen)
					{
						// A pair counts only when Polter_Nr is above 0 and Losnummer_Holz matches
						// too, so a Polter number of 0 never marks a pair as used.
						if ((lOldPolter > 0) && (lOldPolter == Globals.theApp.dsHolz.Load("Polter_Nr").lVal) && (lOldLos == Globals.theApp.dsHolz.Load("Losnummer_Holz").lVal))
							bOldInUse = true;
						if ((lNewPolter > 0) && (lNewPolter == Globals.theApp.dsHolz.Load("Polter_Nr").lVal) && (lNewLos == Globals.theApp.dsHolz.Load("Losnummer_Holz").lVal))
							bNewInUse = true;
					}
					Globals.theApp.dsHolz.MoveNext();
				}
				Globals.theApp.dsHolz.Index = iIndex;

				// dsBrennholz is scanned the same way, skipping its own current row.
				int iIndexBrennholz = Globals.theApp.dsBrennholz.Index;
				Globals.theApp.dsBrennholz.MoveFirst();
				while (!Globals.theApp.dsBrennholz.Eof)
				{
					if ((Globals.theApp.dsBrennholz.Index != iIndexBrennholz) || bLoeschen)
					{
						if ((lOldPolter > 0) && (lOldPolter == Globals.theApp.dsBrennholz.Load("Polter_Nr").lVal) && (lOldLos == Globals.theApp.dsBrennholz.Load("Losnummer_Holz").lVal))
							bOldInUse = true;
						if ((lNewPolter > 0) && (lNewPolter == Globals.theApp.dsBrennholz.Load("Polter_Nr").lVal) && (lNewLos == Globals.theApp.dsBrennholz.Load("Losnummer_Holz").lVal))
							bNewInUse = true;
					}
					Globals.theApp.dsBrennholz.MoveNext();
				}
				Globals.theApp.dsBrennholz.Index = iIndexBrennholz;

				// dsPolterSatz is only scanned when dsPolterKopf is not at Eof. Otherwise
				// bOldPolter and bNewPolter stay false, and no record is renamed, deleted or
				// recalculated.
				if (!Globals.theApp.dsPolterKopf.Eof)
				{
					Globals.theApp.dsPolterSatz.MoveFirst();
					while (!Globals.theApp.dsPolterSatz.Eof)
					{
						if ((lOldPolter == Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal) && (lOldLos == Globals.theApp.dsPolterSatz.Load("Losnummer").lVal))
							bOldPolter = true;
						if ((lNewPolter == Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal) && (lNewLos == Globals.theApp.dsPolterSatz.Load("Losnummer").lVal))
							bNewPolter = true;
						Globals.theApp.dsPolterSatz.MoveNext();
					}
				}
				// A forced call with an unchanged pair treats the old pair as in use and the new
				// one as not. Only the recalculation of the old record follows from that.
				if (((lOldPolter == lNewPolter) && (lOldLos == lNewLos)) && bForce)
				{
					bOldInUse = true;
					bNewInUse = false;
				}
				// Rename case: the new pair is used nowhere else, the old pair is no longer used,
				// and an old record exists. Example: moving the only row from Polter 5 Los 2 to
				// Polter 6 Los 2 turns record 5/2 into 6/2. Neither pair then counts as in use, so
				// nothing is recalculated below.
				if (lNewPolter > 0 && !bNewInUse && !bOldInUse && bOldPolter)
				{
					// ggf. Polternr und Los im PolterFile ändern
					Globals.theApp.dsPolterSatz.MoveFirst();
					while (!Globals.theApp.dsPolterSatz.Eof)
					{
						if ((lOldPolter == Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal) && (lOldLos == Globals.theApp.dsPolterSatz.Load("Losnummer").lVal))
						{
							Globals.theApp.dsPolterSatz.Read();
							Globals.theApp.dsPolterSatz.Field("Polter_Nr").lVal = lNewPolter;
							Globals.theApp.dsPolterSatz.Field("Losnummer").lVal = lNewLos;
							Globals.theApp.dsPolterSatz.SaveDs();
							break;
						}
						Globals.theApp.dsPolterSatz.MoveNext();
					}
				}
				// Delete case: the old pair is no longer used and has a record, while the new pair
				// already has rows or is 0. Example: moving the last 5/2 row onto 6/2, which other
				// rows use, deletes record 5/2, and the last block recalculates 6/2 when it has a
				// record.
				if ((bNewInUse || lNewPolter == 0) && !bOldInUse && bOldPolter)
				{
					// ggf. PolterFile löschen
					Globals.theApp.dsPolterSatz.MoveFirst();
					while (!Globals.theApp.dsPolterSatz.Eof)
					{
						if ((lOldPolter == Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal) && (lOldLos == Globals.theApp.dsPolterSatz.Load("Losnummer").lVal))
						{
							Globals.theApp.dsPolterSatz.DeleteDs();
							if (bLoeschen)
								Globals.theApp.ShowMessageOk("Polterdaten wurden ebenfalls gelöscht!");
							break;
						}
						Globals.theApp.dsPolterSatz.MoveNext();
					}
				}
				// The current row is saved before the recalculations below. It goes to dsHolz when
				// formHolz is the active form and to dsBrennholz otherwise.
				if (bSpeichern)
				{
					if (Globals.theApp.activeForm == Globals.theApp.formHolz)
						Globals.theApp.dsHolz.SaveDs();
					else
						Globals.theApp.dsBrennholz.SaveDs();
				}

				Globals.iPoltererfassung = 1;
				// A record whose pair is still used by rows is read, refreshed by
				// formPolterSatz.PolterAktualisieren and saved. The loops break after the first
				// match, so only one record per pair is touched.
				if (lOldPolter > 0 && bOldInUse && bOldPolter)
				{
					Globals.theApp.dsPolterSatz.MoveFirst();
					while (!Globals.theApp.dsPolterSatz.Eof)
					{
						if ((lOldPolter == Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal) && (lOldLos == Globals.theApp.dsPolterSatz.Load("Losnummer").lVal))
						{
							Globals.theApp.dsPolterSatz.Read();
							Globals.theApp.formPolterSatz.PolterAktualisieren();
							Globals.theApp.dsPolterSatz.SaveDs();
							if (bLoeschen)
								Globals.theApp.ShowMessageOk("Polterdaten wurden aktualisiert!");
							break;
						}
						Globals.theApp.dsPolterSatz.MoveNext();
					}
				}
				if (lNewPolter > 0 && bNewInUse && bNewPolter)
				{
					Globals.theApp.dsPolterSatz.MoveFirst();
					while (!Globals.theApp.dsPolterSatz.Eof)
					{
						if ((lNewPolter == Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal) && (lNewLos == Globals.theApp.dsPolterSatz.Load("Losnummer").lVal))
						{
							Globals.theApp.dsPolterSatz.Read();
							Globals.theApp.formPolterSatz.PolterAktualisieren();
							Globals.theApp.dsPolterSatz.SaveDs();
							break;
						}
						Globals.theApp.dsPolterSatz.MoveNext();
					}
				}
			}
		}

		/// <summary>
		/// Writes the Polter head in dsPolterKopf and its records to a .dat file in cfgTemp_Pfad,
		/// then checks it by reading it back. The name joins strSerial with the date as yyyyMMdd
		/// and the time as HHmmss plus three digits for Millisecond + iPos. A time of 09:05:07 with
		/// 120 ms and iPos 3 ends in _090507123.dat, and a sum above 999 yields four digits. Each
		/// pass of the outer loop writes the file anew, and iAlready records how many problems were
		/// already met.
		/// </summary>
		public void CreatePolterFile(string strSerial, DateTime now, int iPos)
		{
			int iAlready = 0;
			string strFile = Globals.cfgTemp_Pfad + "\\" + strSerial + "_" + string.Format("{0,4:0000}", now.Year) + string.Format("{0,2:00}", now.Month) + string.Format("{0,2:00}", now.Day) + "_" + string.Format("{0,2:00}", now.Hour) + string.Format("{0,2:00}", now.Minute) + string.Format("{0,2:00}", now.Second) + string.Format("{0,3:000}", now.Millisecond + iPos) + ".dat";

			while (true)
			{
				StreamWriter sw = null;
				try
				{
					// A failed delete or open waits 10 seconds and tries once more. A second
					// failure shows a message, calls Globals.Reboot, switches to no form and
					// returns.
					System.IO.File.Delete(strFile);
					sw = new StreamWriter(strFile, false, System.Text.Encoding.Default);
				}
				catch (Exception ex)
				{
					if (iAlready == 0)
					{
						Globals.WriteLog(strFile + " 1.Versuch - " + ex.Message);
						System.Threading.Thread.Sleep(10000);
						iAlready = 1;
						continue;
					}
					else
					{
						Globals.WriteLog(strFile + " 2.Versuch - " + ex.Message);
						Globals.theApp.ShowMessageOk("Fehler beim Erstellen/Löschen einer Datei. Bitte Reset durchführen und HAB erneut übertragen!", "Reset");
						Globals.Reboot();
						Globals.theApp.SwitchToForm(null);
						return;
					}
				}
				int Lines = 0;
				// Kopf
				Lines++;
				// The first line is a fixed header text that the check below expects to start with
				// TD0.
				sw.WriteLine("TD0V4.06  ");
				int i = 2;
				// Anzahl_Due of the head is raised by one before the K line is written, so the
				// line carries the new count.
				Globals.theApp.dsPolterKopf.Read();
				Globals.theApp.dsPolterKopf.Field("Anzahl_Due").lVal = ++Globals.theApp.dsPolterKopf.Field("Anzahl_Due").lVal;
				Lines++;
				// Lines take the prefix 02 from i, then K for the head or P for a record. The head
				// line ends with the head Identity right-aligned in eight characters, which the
				// check below compares with the last eight characters of each P line.
				sw.WriteLine(string.Format("{0,2:00}", i) + 'K'
					+ Globals.theApp.dsPolterKopf.Field("Anzahl_Due").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Hab_Nr").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Hab_Name").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Forstamt").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Forstrevier").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Betrieb").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Ersteller").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Datum_Tag").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Datum_Monat").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Datum_Jahr").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Kommentar_Polterkopf").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Interne_ID").GetFormatedValue()
					+ Globals.theApp.dsPolterKopf.Load("Due_Status").GetFormatedValue()
					+ string.Format("{0,8:0}", Globals.theApp.dsPolterKopf.Identity));
				// Saetze
				Globals.theApp.dsPolterSatz.Reset("ID_FILE = " + Globals.theApp.dsPolterKopf.Identity);
				// dsPolterSatz is reset to the records of this head. Each record's Anzahl_Due is
				// raised and saved after its line is written, and Lines counts every line written.
				while (!Globals.theApp.dsPolterSatz.Eof)
				{
					string sItu;
					// A Produktionsmenge of zero writes nine spaces; otherwise a space, the
					// formatted value and a trailing 0 are written.
					if (Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Produktionsmenge").lVal) == 0)
						sItu = "         ";
					else
						sItu = " " + Globals.theApp.dsPolterSatz.Load("Produktionsmenge").GetFormatedValue() + "0";
					Lines++;
					sw.WriteLine(string.Format("{0,2:00}", i) + 'P'
					+ Globals.theApp.dsPolterSatz.Load("Polter_Nr").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("Losnummer").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("Einheit").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("Stueckzahl").GetFormatedValue()
					+ sItu
					+ Globals.theApp.dsPolterSatz.Load("Longitude_Grad").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("Longitude_Min").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("Longitude_Sek").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("Latitude_Grad").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("Latitude_Min").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("Latitude_Sek").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("Kommentar").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("Interne_ID").GetFormatedValue()
					+ Globals.theApp.dsPolterSatz.Load("ID_FILE").GetFormatedValue());
					Globals.theApp.dsPolterSatz.Read();
					Globals.theApp.dsPolterSatz.Field("Anzahl_Due").lVal = ++Globals.theApp.dsPolterSatz.Field("Anzahl_Due").lVal;
					Globals.theApp.dsPolterSatz.SaveDs();
					Globals.theApp.dsPolterSatz.MoveNext();
				}

				i++;
				sw.Close();

				// Checkfile
				int iLinesRead = 0;
				StreamReader sr = null;
				string text;
				bool bNeuSchreiben = false;
				bool bNeuPruefen = true;
				// The first line must start with TD0, the second with 02K and later lines with
				// 02P. Every later line longer than eight characters must end with the same eight
				// characters as the 02K line. On the first failure the file is logged and
				// rewritten from scratch. On the second, only lines passing the same tests are
				// copied to a .tmp file that replaces the original, and the check repeats; a third
				// failure shows an alert and reboots.
				while (bNeuPruefen)
				{
					bNeuPruefen = false;
					sr = new StreamReader(strFile, System.Text.Encoding.Default);
					iLinesRead = 0;
					string strIdInHab = "";
					while ((text = sr.ReadLine()) != null)
					{
						bool bKopf = true;
						bool bPolter = true;
						bool bSame = true;

						iLinesRead++;
						// strIdInHab is taken from the 02K line. In a file without that line,
						// later lines are compared with an empty string and fail the identity
						// test.
						if (text.Length > 8)
							if (text.Substring(0, 3) == "02K")
								strIdInHab = text.Substring(text.Length - 8, 8);
						if (text.Length < 3)
							bKopf = false;
						else if (iLinesRead == 1 && text.Substring(0, 3) != "TD0")
							bKopf = false;
						else if (iLinesRead == 2 && text.Substring(0, 3) != "02K")
							bKopf = false;
						else if (iLinesRead > 2 && text.Substring(0, 3) != "02P")
							bPolter = false;
						if (iLinesRead > 2)
							if (text.Length > 8)
								if (text.Substring(text.Length - 8, 8) != strIdInHab)
									bSame = false;
						if (!bKopf || bPolter == false || bSame == false)
						{
							sr.Close();
							if (iAlready == 0)
							{
								iAlready = 1;
								Globals.CopyFileToLog(strFile);
								if (!bKopf)
									Globals.WriteLog(strFile + " 1.Versuch - Falsche Datenkennung bei Header oder Kopf!");
								if (!bPolter)
									Globals.WriteLog(strFile + " 1.Versuch - Falsche Datenkennung bei PEF " + Globals.theApp.dsPolterKopf.Load("Hab_Name").GetNoSpacesValue() + "!");
								if (!bSame)
									Globals.WriteLog(strFile + " 1.Versuch - Datenvermischung von 2 Dateien!");
								bNeuSchreiben = true;
								break;
							}
							else if (iAlready == 1)
							{
								iAlready = 2;
								sr = new StreamReader(strFile, System.Text.Encoding.Default);
								StreamWriter sw2 = new StreamWriter(strFile + ".tmp", false, System.Text.Encoding.Default);
								iLinesRead = 0;
								while ((text = sr.ReadLine()) != null)
								{
									bool bKopf2 = true;
									iLinesRead++;
									if (text.Length > 8)
										if (text.Substring(0, 3) == "02K")
											strIdInHab = text.Substring(text.Length - 8, 8);
									if (text.Length < 3)
										bKopf2 = false;
									else if (iLinesRead == 1 && text.Substring(0, 3) != "TD0")
										bKopf2 = false;
									else if (iLinesRead == 2 && text.Substring(0, 3) != "02K")
										bKopf2 = false;
									else if (iLinesRead > 2 && text.Substring(0, 3) != "02P")
										bKopf2 = false;
									if (iLinesRead > 2)
										if (text.Length > 8)
											if (text.Substring(text.Length - 8, 8) != strIdInHab)
												bKopf2 = false;
									if (bKopf2)
										sw2.WriteLine(text);
								}
								sw2.Close();
								sr.Close();
								System.IO.File.Delete(strFile);
								System.IO.File.Move(strFile + ".tmp", strFile);
								bNeuPruefen = true;
								break;
							}
							else
							{
								// Alert
								Globals.CopyFileToLog(strFile);
								// The log gets the last reason that applied, while each failing
								// test also shows its own message before Globals.Reboot.
								string strLog = "";
								if (!bKopf)
									strLog = strFile + " 2.Versuch - Falsche Datenkennung bei Header oder Kopf!";
								if (!bPolter)
									strLog = strFile + " 2.Versuch - Falsche Datenkennung bei PEF " + Globals.theApp.dsPolterKopf.Load("Hab_Name").GetNoSpacesValue() + "!";
								if (!bSame)
									strLog = strFile + " 2.Versuch - Datenvermischung von 2 Dateien!";
								Globals.WriteLog(strLog);
								if (!bKopf)
									Globals.theApp.ShowMessageOk("Falsche Datenkennung bei Header oder Kopf!", "Reset");
								if (!bPolter)
									Globals.theApp.ShowMessageOk("Falsche Datenkennung bei PEF " + Globals.theApp.dsPolterKopf.Load("Hab_Name").GetNoSpacesValue() + "!", "Reset");
								if (!bSame)
									Globals.theApp.ShowMessageOk("Falsche Datenkennung bei Header oder Kopf!", "Reset");
								Globals.Reboot();
								Globals.theApp.SwitchToForm(null);
								return;
							}
						}
					}
				}
				// After a first failure the outer loop starts again, writing a new file and
				// raising the Anzahl_Due counters once more.
				if (bNeuSchreiben)
					continue;
				sr.Close();
				// Success needs as many lines read as were written, and the file is then copied to
				// the log. A first mismatch logs and rewrites the file; a later one shows an
				// alert, reboots and returns.
				if (Lines == iLinesRead)
				{
					Globals.CopyFileToLog(strFile);
					break;
				}
				if (iAlready != 0)
				{
					Globals.CopyFileToLog(strFile);
					Globals.WriteLog(strFile + " 2.Versuch - Zeilenanzahl nicht korrekt!");
					Globals.theApp.ShowMessageOk(strFile + " - Zeilenanzahl nicht korrekt!", "Reset");
					Globals.Reboot();
					Globals.theApp.SwitchToForm(null);
					return;
				}
				iAlready = 1;
				Globals.CopyFileToLog(strFile);
				Globals.WriteLog(strFile + " 1.Versuch - Zeilenanzahl nicht korrekt!");
			}
		}

		/// <summary>
		/// Uploads source to dest with a WinSCP session chosen by Globals.cfgFtpProtokoll: SFTP,
		/// plain FTP, or FTPS with explicit TLS. Any other value opens no session, so nothing is
		/// uploaded and no error is raised. A cfgFtpPort of 0 keeps the library's default port. A
		/// failing PutFiles closes the session and rethrows with only the message.
		/// </summary>
		public void FtpUpload(string dest, string source)
		{
			WinSCP.Session session = null;
			if (Globals.cfgFtpProtokoll == "SFTP")
			{
				WinSCP.SessionOptions sessionOptions1 = new WinSCP.SessionOptions
				{
					Protocol = WinSCP.Protocol.Sftp,
					HostName = Globals.cfgFtpServer,
					UserName = Globals.cfgFtpBenutzer,
					Password = Globals.cfgFtpPasswort,
				};
				if (Globals.cfgFtpPort != 0)
					sessionOptions1.PortNumber = Globals.cfgFtpPort;
				session = new WinSCP.Session();
				// The host key fingerprint passed to Open is the MD5 fingerprint returned by
				// ScanFingerprint for the same server settings.
				string fingerprint = session.ScanFingerprint(sessionOptions1, "MD5");
				WinSCP.SessionOptions sessionOptions = new WinSCP.SessionOptions
				{
					Protocol = WinSCP.Protocol.Sftp,
					HostName = Globals.cfgFtpServer,
					UserName = Globals.cfgFtpBenutzer,
					Password = Globals.cfgFtpPasswort,
					SshHostKeyFingerprint =  fingerprint
				};
				if (Globals.cfgFtpPort != 0)
					sessionOptions.PortNumber = Globals.cfgFtpPort;
				session.Open(sessionOptions);
			}
			if (Globals.cfgFtpProtokoll == "FTP")
			{
				WinSCP.SessionOptions sessionOptions = new WinSCP.SessionOptions
				{
					Protocol = WinSCP.Protocol.Ftp,
					HostName = Globals.cfgFtpServer,
					UserName = Globals.cfgFtpBenutzer,
					Password = Globals.cfgFtpPasswort,
				};
				if (Globals.cfgFtpPort != 0)
					sessionOptions.PortNumber = Globals.cfgFtpPort;
				session = new WinSCP.Session();
				session.Open(sessionOptions);
			}
			if (Globals.cfgFtpProtokoll == "FTPS")
			{
				WinSCP.SessionOptions sessionOptions = new WinSCP.SessionOptions
				{
					Protocol = WinSCP.Protocol.Ftp,
					FtpSecure = WinSCP.FtpSecure.Explicit,
					HostName = Globals.cfgFtpServer,
					UserName = Globals.cfgFtpBenutzer,
					Password = Globals.cfgFtpPasswort,
				};
				if (Globals.cfgFtpPort != 0)
					sessionOptions.PortNumber = Globals.cfgFtpPort;
				session = new WinSCP.Session();
				session.Open(sessionOptions);
			}
			if (session != null)
			{
				try
				{
					session.PutFiles(source, dest);
				}
				catch (Exception ex)
				{
					session.Close();
					throw new Exception(ex.Message);
				}
				session.Close();
			}
		}
		#endregion
	}
}
