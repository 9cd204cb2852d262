/*
 * Holds the application-wide state of a forms program: screen size and scale factors, the design
 * tables that derived classes fill in SetLayout, the visible form, and shared dialogs and sounds.
 * InitApp must run first. It derives orientation and scale factors from iWidth/iHeight and
 * iDefaultWidth/iDefaultHeight, creates the reusable info and message forms and three sounds, and
 * then calls the virtual SetLayout. SwitchToForm moves visibility from one FormBase to the next,
 * and passing null ends the program through ExitApp. The message helpers open modal dialogs owned
 * by activeForm, play a sound, and take their captions from GetKonfigString. Several converters
 * return fallback values instead of throwing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using System.Reflection;
using System.IO;

namespace Sense
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets the instance be used by reference from another
    /// AppDomain.
    /// </summary>
    public class ClassAppBase : MarshalByRefObject
    {
        /// <summary>
        /// portrait and Landscape are aliases that share the underlying values of Hoch and Quer, so
        /// a comparison gives the same result under either name.
        /// </summary>
        public enum Orientation
        {
            Hoch,
            Quer,
            portrait = Hoch,
            Landscape = Quer
        };

        // Verschiedenes ==========================================================
        private Sound soundKeyboard;
        /// <summary>
        /// Both sounds are created in InitApp. PlayHard and PlaySoft null-check them, so a call
        /// made before InitApp is silent.
        /// </summary>
        private Sound soundHard;
        private Sound soundSoft;
        public System.Drawing.Icon icon;
        /// <summary>
        /// Backing field for PanelTopHeight. InitApp sets it to 35 in landscape and 50 in portrait.
        /// </summary>
        private int paneltopheight;
        /// <summary>
        /// Backing fields for activeForm and oldForm. SwitchToForm is the code that keeps them in
        /// step with form visibility.
        /// </summary>
        private FormBase active;
        private FormBase old;
        /// <summary>
        /// Static, so every instance shares it. It is also an input to the license keys in
        /// ClassDbAppBase.
        /// </summary>
        public static string AppName;
        private string apptext;
        public Orientation orientation;
        /// <summary>
        /// When true, InitApp hides the taskbar and ExitApp shows it again, and SwitchToForm leaves
        /// form positions alone.
        /// </summary>
        public bool bFullScreen = true;
        /// <summary>
        /// These must be set before InitApp, which compares them to pick the orientation and
        /// divides them by the default sizes.
        /// </summary>
        public int iWidth;
        public int iHeight;
        /// <summary>
        /// Set these to the design resolution before InitApp. If they stay 0, the float division in
        /// InitApp yields Infinity, or NaN when the size is also 0.
        /// </summary>
        public float iDefaultWidth = 0;
        public float iDefaultHeight = 0;
        public float fFactorX;
        public float fFactorY;
        /// <summary>
        /// Scales font sizes in GetFontSize relative to a reference height: 600 in landscape, 854
        /// in portrait.
        /// </summary>
        public float fFactorFont;
        /// <summary>
        /// Only PlayKeyboard reads this. PlayHard and PlaySoft play whatever its value.
        /// </summary>
        private bool sounds = false;
        private bool autonextplane = true;
        public bool bReverse = false;
        public bool bShowHeader = true;
        public bool bShowHeaderIcon = true;
        public bool bArrowsPage = true;

        /// <summary>
        /// ShowMessageOk and ShowMessage3Buttons reassign these fields and dispose the form through
        /// using when the dialog closes.
        /// </summary>
        public FormAttention formAttention = null;
        public FormQuestion formQuestion = null;
        public Form3Question form3Question = null;
        public Form4Question form4Question = null;
        public static FormFullMessage formFullMessage;
        /// <summary>
        /// Created once in InitApp and reused by ShowInfo and HideInfo. Before InitApp it is null,
        /// and those methods return early.
        /// </summary>
        public FormInfo formInfo;
        /// <summary>
        /// Created once in InitApp and reused by the ShowMessage* methods. Only HideMessage
        /// null-checks it.
        /// </summary>
        public FormMessage formMessage;

        // design params =========================================================
        public string FontGeneral = "Tahoma";
        public string FontFixed = "Lucida Console";

        public Color BackColorForm = Color.LightSteelBlue;
        public Color BackColorSelection = Color.Yellow;
        /// <summary>
        /// The field initializer parses the hex string through GetColor's '#' branch, which goes to
        /// HexStringToColor.
        /// </summary>
        public Color BackColorTab = ClassAppBase.GetColor("#293133");
        

        /// <summary>
        /// These per-control tables have ten slots. Until an entry is assigned it holds 0,
        /// FontStyle.Regular or Color.Empty.
        /// </summary>
        public float[] FontSizeLabel = new float[10];
        public FontStyle[] FontStyleLabel = new FontStyle[10];
        public Color[] ForeColorLabel = new Color[10];
        public Color[] BackColorLabel = new Color[10];
        public Color BackColorPanel = Color.Black;

        public float[] FontSizeTextBox = new float[10];
        public FontStyle[] FontStyleTextBox = new FontStyle[10];
        public Color[] ForeColorTextBox = new Color[10];
        public Color[] BackColorTextBox = new Color[10];
        public Color[] SelectionBackColorTextBox = new Color[10];
        public Color[] SelectionForeColorTextBox = new Color[10];
        public Color[] DisabledBackColorTextBox = new Color[10];
        public Color[] DisabledForeColorTextBox = new Color[10];
        public Boolean AutoGrayDisabledTextBox =  false;

        public float[] FontSizeButton = new float[10];
        public FontStyle[] FontStyleButton = new FontStyle[10];
        public Color[] ForeColorButton = new Color[10];
        public Color[] BackColorButton = new Color[10];
        public Color[] BackColorFocusedButton = new Color[10];
        public Color[] BackColorPressedButton = new Color[10];

        /// <summary>
        /// Plain pixel values. Nothing in this class scales them by fFactorX or fFactorY.
        /// </summary>
        public int ColumnHeaderHeight = 35;
        public int GridRowHeight = 40;
        
        public float FontSizeListViewHeader = 20;
        public float FontSizeListViewItem = 20;

        public FontStyle FontStyleListViewHeader = FontStyle.Bold;
        public FontStyle FontStyleListViewItem = FontStyle.Bold;

        public Color BackColorListViewHeader = Color.DimGray;
        public Color ForeColorListViewHeader = Color.White;
        public Color ForeColorListViewItem = Color.Black;
        public Color BackColorListViewItem = Color.White;
        public Color BackColorFocusedListViewItem = Color.Blue;
        public Color ForeColorFocusedListViewItem = Color.White;
        public Color BackColorKey = Color.Silver;

        /// <summary>
        /// Initialisierung der APP
        /// </summary>
        /// <returns>true bei Erfolg</returns>
        public Boolean InitApp()
        {
            // A width greater than the height counts as landscape. A square screen falls to Hoch.
            if (iHeight < iWidth)
                orientation = Orientation.Quer; else orientation = Orientation.Hoch;
            // Worked example: an 800x480 screen with an 800x480 default gives fFactorX = fFactorY
            // = 1.0 and fFactorFont = 480/600 = 0.8. A 480x854 portrait screen gives fFactorFont =
            // 1.0.
            if (iHeight < iWidth)
            {
                // iWidth is an int and iDefaultWidth a float, so this is a float division with no
                // truncation.
                fFactorX = iWidth / iDefaultWidth;
                fFactorY = iHeight / iDefaultHeight;
                PanelTopHeight = 35;
                fFactorFont = ((float)iHeight / (float)600);
            }
            else
            {
                fFactorX = iWidth / iDefaultWidth;
                fFactorY = iHeight / iDefaultHeight;
                PanelTopHeight = 50;
                fFactorFont = ((float)iHeight / (float)854);
            }

            // Starting with no active form means the first SwitchToForm takes the "change form"
            // branch and centres the window in windowed mode.
            activeForm = null;
            oldForm = null;
            
            // Show followed by Hide creates the window once, so later ShowInfo calls only toggle
            // its visibility.
            formInfo = new FormInfo();
            formInfo.theApp = this;
            formInfo.Show();
            formInfo.Hide();

            formMessage = new FormMessage();
            formMessage.theApp = this;
            formMessage.Show();
            formMessage.Hide();

            // Each sound is built from an embedded resource of the project.
            soundKeyboard = new Sound(Properties.Resources.Keyboard);
            soundHard = new Sound(Properties.Resources.PlausiHart);
            soundSoft = new Sound(Properties.Resources.PlausiWeich);

            if (bFullScreen)
                TaskbarHide.Taskbar.Hide();

            // SetLayout runs last so overrides can use the scale factors, PanelTopHeight and
            // GetFontSize already computed above.
            SetLayout();

            // This path returns true in every case. Failures surface as exceptions.
            return true;
        }

        /// <summary>
        /// virtuelle Beendigung der APP
        /// </summary>
        public virtual void ExitApp()
        {
            // Restores the taskbar that InitApp hid. Overrides call this base version.
            if (bFullScreen)
                TaskbarHide.Taskbar.Show();
        }

        /// <summary>
        /// Umschalten auf ein neues Formular
        /// </summary>
        /// <param name="form">neues zu aktivierendes Formular</param>
        public virtual void SwitchToForm(FormBase form)
        {
            // Hiding runs before activeForm changes, because HideInfo returns early when
            // activeForm is null and uses it for the repaint.
            HideMessage();
            HideInfo();

            // A null form is the request to end the program. The virtual ExitApp runs before
            // Application.Exit, so derived cleanup happens first.
            if (form == null)
            {
                // Programm beenden
                ExitApp();
                activeForm = null;
                Application.Exit();
            }
            else if (activeForm == form)
            {
                // das gleiche Formular -> nur refresh
                activeForm.InitDialog();
            }
            else
            {
                // Formular wechseln
                oldForm = activeForm;
                // activeForm is updated before Show and InitDialog, so dialogs opened during
                // InitDialog are owned by the new form.
                activeForm = form;
                form.Enabled = true;
                // Windowed mode reuses the previous form's position, or centres the first form.
                // Example: a 1920x1040 working area with an 800x600 app gives (560, 220).
                if (!bFullScreen)
                {
                    if (oldForm != null)
                        form.DesktopLocation = oldForm.DesktopLocation;
                    else
                        form.DesktopLocation = new Point((Screen.PrimaryScreen.WorkingArea.Width - iWidth) / 2, (Screen.PrimaryScreen.WorkingArea.Height - iHeight) / 2);
                }
                // The new form is shown before the old one is hidden.
                form.Show();
                
                // Keeps the form that was active on entry, so that form is the one hidden even if
                // InitDialog changes oldForm.
                FormBase oldForm2 = oldForm;
                form.InitDialog();

                if (oldForm2 != null)
                {
                    // The old form is also disabled, and is enabled again when it becomes the
                    // target of a later switch.
                    oldForm2.Hide();
                    oldForm2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Wartecursor im Vordergrund anzeigen
        /// </summary>
        /// <param name="bShow">true silber Wartecursor einschalten</param>
        public void ShowWaitCursor(Boolean bShow, string text = null)
        {
            // The default text goes through GetKonfigString, so an override can replace it.
            if (text == null)
                text = GetKonfigString("Allgemein", "Bitte warten, Vorgang kann etwas dauern...");
            if (bShow)
            {
                // Exceptions from ShowInfo are swallowed, so a failure to show the text still lets
                // the wait cursor be set below.
                try
                {
                    ShowInfo(text);
                }
                catch
                {
                }
            }
            else
            {
                HideInfo();
            }
            // Applies to all open forms of the application, and is reset when bShow is false.
            Application.UseWaitCursor = (bShow);
        }

        /// <summary>
        /// setzt das Layout (Aussehen) aller Elemente
        /// </summary>
        protected virtual void SetLayout()
        {
        }

        /// <summary>
        /// skaliert eine Fontgröße, richtig für alle Bildschirmauflösungen
        /// </summary>
        /// <param name="size">nominelle Größe</param>
        /// <returns>aktuelle Fontgröße</returns>
        public float GetFontSize(float size)
        {
            // Example: size 20 with fFactorFont 0.8 gives 16. Before InitApp the factor is 0, so
            // every result is 0.
            float r = size * fFactorFont;
            return r;
        }

        /// <summary>
        /// ermittelt den FontStyle aus einem String
        /// </summary>
        /// <param name="style">Fontstile logisch</param>
        /// <returns>wandelt den String in eine Konstante um</returns>
        public FontStyle GetFontStyle(string style)
        {
            // The match is exact and case-sensitive, and each call yields a single style. Anything
            // else, "bold" included, gives Regular.
            if (style == "Bold")
                return FontStyle.Bold;
            else if (style == "Italic")
                return FontStyle.Italic;
            else if (style == "Regular")
                return FontStyle.Regular;
            else if (style == "Underline")
                return FontStyle.Underline;
            else
                return FontStyle.Regular;
        }

        /// <summary>
        /// erzeugt eine Farbe aus einem String
        /// </summary>
        /// <param name="hexColor">Farbe In Stringeform</param>
        /// <returns>Farbe</returns>
        public static Color HexStringToColor(string hexColor)
        {
            // Non-hex characters such as '#' or spaces are dropped first, so "#1A2B3C" and "1A 2B
            // 3C" both become "1A2B3C".
            string hc = ExtractHexDigits(hexColor);
            // Exactly six hex digits are required. Three-digit shorthand or eight-digit ARGB input
            // returns Gray.
            if (hc.Length != 6)
            {
                return Color.Gray;
            }
            // Example: "1A2B3C" splits into "1A", "2B" and "3C", which parse to 26, 43 and 60.
            string r = hc.Substring(0, 2);
            string g = hc.Substring(2, 2);
            string b = hc.Substring(4, 2);
            Color color = Color.Gray;
            try
            {
                // The catch covers characters the filter passes but hex parsing rejects. The regex
                // \d also matches non-ASCII digits.
                int ri = Int32.Parse(r, System.Globalization.NumberStyles.HexNumber);
                int gi = Int32.Parse(g, System.Globalization.NumberStyles.HexNumber);
                int bi = Int32.Parse(b, System.Globalization.NumberStyles.HexNumber);
                color = Color.FromArgb(ri, gi, bi);
            }
            catch
            {
                return Color.Gray;
            }
            return color;
        }

        /// <summary>
        /// extrahiert die Hex-Ziffern
        /// </summary>
        /// <param name="input">string</param>
        /// <returns>nur Ziffern</returns>
        private static string ExtractHexDigits(string input)
        {
            // remove any characters that are not digits (like #)
            System.Text.RegularExpressions.Regex isHexDigit = new System.Text.RegularExpressions.Regex("[abcdefABCDEF\\d]+", System.Text.RegularExpressions.RegexOptions.Compiled);
            // Each character is tested on its own and appended, giving "" when no character
            // matches.
            string newnum = "";
            string str = input;
            foreach (char c in str)
            {
                if (isHexDigit.IsMatch(c.ToString()))
                    newnum += c.ToString();
            }
            return newnum;
        }

        /// <summary>
        /// erzeugt aus einem String eine Farbe
        /// </summary>
        /// <param name="color">Farbe in Extform</param>
        /// <returns>Farbe</returns>
        public static Color GetColor(string color)
        {
            // Callers must pass a non-empty string, because indexing the first character of ""
            // throws. A leading '#' selects hex parsing, with Gray as its fallback.
            if (color[0] == '#')
            {
                return HexStringToColor(color);
            }
            // Names match exactly and case-sensitively. GreenPale, LightOrange, YellowLight,
            // YellowMedium, OrangeLight and BlueLight map to fixed RGB values rather than to
            // framework named colors.
            switch (color)
            {
                case "Beige": return Color.Beige;
                case "Black": return Color.Black;
                case "Blue": return Color.Blue;
                case "BlueViolet": return Color.BlueViolet;
                case "Brown": return Color.Brown;
                case "Cyan": return Color.Cyan;
                case "Chocolate": return Color.Chocolate;
                case "DarkBlue": return Color.DarkBlue;
                case "DarkGray": return Color.DarkGray;
                case "DarkGreen": return Color.DarkGreen;
                case "DarkOrange": return Color.DarkOrange;
                case "DarkRed": return Color.DarkRed;
                case "DarkSeaGreen": return Color.DarkSeaGreen;
                case "DarkSlateBlue": return Color.DarkSlateBlue;
                case "DarkSlateGray": return Color.DarkSlateGray;
                case "DeepSkyBlue": return Color.DeepSkyBlue;
                case "DimGray": return Color.DimGray;
                case "DodgerBlue": return Color.DodgerBlue;
                case "Fuchsia": return Color.Fuchsia;
                case "Gold": return Color.Gold;
                case "Gray": return Color.Gray;
                case "Green": return Color.Green;
                case "Honeydew": return Color.Honeydew;
                case "Khaki": return Color.Khaki;
                case "LightBlue": return Color.LightBlue;
                case "LightCyan": return Color.LightCyan;
                case "LightGray": return Color.LightGray;
                case "LightGreen": return Color.LightGreen;
                case "MintCream": return Color.MintCream;
                case "GreenPale": return Color.FromArgb(200, 255, 200);
                case "PaleGreen": return Color.PaleGreen;
                case "LightSeaGreen": return Color.LightSeaGreen;
                case "LightSkyBlue": return Color.LightSkyBlue;
                case "LightSlateGray": return Color.LightSlateGray;
                case "LightSteelBlue": return Color.LightSteelBlue;
                case "LightYellow": return Color.LightYellow;
                case "Lime": return Color.Lime;
                case "Magenta": return Color.Magenta;
                case "Maroon": return Color.Maroon;
                case "MidnightBlue": return Color.MidnightBlue;
                case "NavajoWhite": return Color.NavajoWhite;
                case "Navy": return Color.Navy;
                case "Olive": return Color.Olive;
                case "Orange": return Color.Orange;
                case "OrangeRed": return Color.OrangeRed;
                case "LightOrange": return Color.FromArgb(255, 200, 70);
                case "Purple": return Color.Purple;
                case "Red": return Color.Red;
                case "Salmon": return Color.Salmon;
                case "SandyBrown": return Color.SandyBrown;
                case "SeaGreen": return Color.SeaGreen;
                case "Silver": return Color.Silver;
                case "SkyBlue": return Color.SkyBlue;
                case "SlateBlue": return Color.SlateBlue;
                case "SlateGray": return Color.SlateGray;
                case "Snow": return Color.Snow;
                case "SpringGreen": return Color.SpringGreen;
                case "SteelBlue": return Color.SteelBlue;
                case "Teal": return Color.Teal;
                case "Transparent": return Color.Transparent;
                case "Turquoise": return Color.Turquoise;
                case "Violet": return Color.Violet;
                case "Wheat": return Color.Wheat;
                case "White": return Color.White;
                case "WhiteSmoke": return Color.WhiteSmoke;
                case "Yellow": return Color.Yellow;
                case "YellowLight": return Color.FromArgb(255, 255, 150);
                case "YellowMedium": return Color.FromArgb(255, 255, 100);
                case "OrangeLight": return Color.FromArgb(255, 200, 0);
                case "BlueLight": return Color.FromArgb(170, 220, 255);
            }
            // Unknown names give Transparent, unlike the hex path, whose fallback is Gray.
            return Color.Transparent;
        }

        /// <summary>
        /// Abfrage der Höhe der Top-Leiste
        /// </summary>
        public int PanelTopHeight
        {
            get
            {
                return this.paneltopheight;
            }
            set 
            {
                // A plain store: changing the value later does not move or resize any control.
                this.paneltopheight = value;
            }
        }

        /// <summary>
        /// Überschrift für die APP setzen/holen
        /// </summary>
        public string AppText
        {
            get
            {
                return this.apptext;
            }
            set
            {
                this.apptext = value;
            }
        }

        /// <summary>
        /// aktuelles sichtbares Formular
        /// </summary>
        public FormBase activeForm
        {
            get
            {
                return this.active;
            }
            // A plain store: assigning here neither shows nor hides a form. Only SwitchToForm does
            // both together.
            set
            {
                this.active = value;
            }
        }

        /// <summary>
        /// altes Formular
        /// </summary>
        public FormBase oldForm
        {
            get
            {
                return this.old;
            }
            set
            {
                this.old = value;
            }
        }

        /// <summary>
        /// Sounds an/aus zur Parameterüberschreibung
        /// </summary>
        public bool Sounds
        {
            get
            {
                return this.sounds;
            }
            set
            {
                this.sounds = value;
            }
        }

        /// <summary>
        /// AutoNextPlane
        /// </summary>
        public bool AutoNextPlane
        {
            get
            {
                return this.autonextplane;
            }
            set
            {
                // Only stored and returned here. This class does not act on it.
                this.autonextplane = value;
            }
        }

        /// <summary>
        /// Sound bei Tastendruck
        /// </summary>
        public virtual void PlayKeyboard()
        {
            // Each key click also hides any visible message form.
            HideMessage();
            // This sound has no null check. Sounds should only be set to true after InitApp has
            // created soundKeyboard.
            if (Sounds)
                soundKeyboard.PlayAsync();
        }

        /// <summary>
        /// Sound für Fehler
        /// </summary>
        public virtual void PlayHard()
        {
            if (soundHard != null)
                soundHard.PlayAsync();
        }

        /// <summary>
        /// Sound für Warnung
        /// </summary>
        public virtual void PlaySoft()
        {
            if (soundSoft != null)
                soundSoft.PlayAsync();
        }

        /// <summary>
        /// virtuelle Funktion zum holen der Konfigurationsstrings
        /// </summary>
        /// <param name="strForm">Formular</param>
        /// <param name="strText">Text</param>
        /// <returns></returns>
        public virtual string GetKonfigString(string strForm, string strText)
        {
            // The base version ignores strForm and returns the default text unchanged. An override
            // can look the pair up, for example to translate it.
            return strText;
        }

        /// <summary>
        /// OK-Message ausgeben in Form einer MessageBox ohne Auswahl
        /// </summary>
        /// <param name="text">Messagetext</param>
        /// <param name="button"></param>
        public void ShowMessageOk(string text, string button)
        {
            // The caption comes from GetKonfigString. The overload with an explicit caption skips
            // that lookup.
            string caption = GetKonfigString("Allgemein", "Achtung!");
            // using disposes the dialog when ShowDialog returns. The formAttention field keeps the
            // reference.
            using (formAttention = new FormAttention(caption, text, button))
            {
                formAttention.SetApp(this);
                PlayHard();                
                // With no active form there is no owner window, so TopMost keeps the dialog above
                // other windows.
                if (this.activeForm == null) 
                    formAttention.TopMost = true;
                formAttention.ShowDialog(activeForm);
            }
        }

        /// <summary>
        /// OK-Message ausgeben in Form einer MessageBox ohne Auswahl
        /// </summary>
        /// <param name="text">Messagetext</param>
        public void ShowMessageOk(string text)
        {
            // Uses the configured default button text.
            ShowMessageOk(text, GetKonfigString("Allgemein", "OK"));
        }

        /// <summary>
        /// OK-Message ausgeben in Form einer MessageBox ohne Auswahl
        /// </summary>
        /// <param name="text">Messagetext</param>
        /// <param name="button"></param>
        /// <param name="caption"></param>
        public void ShowMessageOk(string text,string button,string caption)
        {
            // Same flow as the two-argument overload, but the caller supplies the caption text
            // directly.
            using (formAttention = new FormAttention(caption, text, button))
            {
                formAttention.SetApp(this);
                PlayHard();
                if (this.activeForm == null)
                    formAttention.TopMost = true;
                formAttention.ShowDialog(activeForm);
            }
        }

        /// <summary>
        /// YesNoMessage ausgeben in Form einer MessageBox
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="text"></param>
        /// <param name="iFocus"></param>
        /// <returns></returns>
        public DialogResult ShowMessageYesNoAllg(string caption, string text, string button1, string button2, int iFocus)
        {
            // Callers in this file pass 1, 2 or 0 as iFocus. The returned DialogResult is whatever
            // FormQuestion sets for the button pressed.
            formQuestion = new FormQuestion(this, caption, text, button1, button2, iFocus);
            PlaySoft();
            if (this.activeForm == null)
                formQuestion.TopMost = true;
            DialogResult erg = formQuestion.ShowDialog(activeForm);
            return erg;
        }

        /// <summary>
        /// YesNoMessage ausgeben in Form einer MessageBox mit Yes als Focus
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public DialogResult ShowMessageYesNo(string text)
           {            
            // Configured question caption and yes/no texts, with iFocus 1.
            return ShowMessageYesNoAllg(GetKonfigString("Allgemein", "Frage")
                 , text
                 , GetKonfigString("Allgemein", "JA")
                 , GetKonfigString("Allgemein", "NEIN"), 1);
        }

        /// <summary>
        /// YesNoMessage ausgeben in Form einer MessageBox mit Yes als Focus
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public DialogResult ShowMessageYesNo(string text,string button1,string button2)
        {
            // Configured caption with caller-supplied button texts, iFocus 1.
            return ShowMessageYesNoAllg(GetKonfigString("Allgemein", "Frage")
                 , text, button1, button2,1);
        }

        /// <summary>
        /// YesNoMessage ausgeben in Form einer MessageBox mit NO als Focus
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public DialogResult ShowMessageYesNo1(string text)
        {
            // Same as ShowMessageYesNo(text) except iFocus 2.
            return ShowMessageYesNoAllg(GetKonfigString("Allgemein", "Frage")
                 , text
                 , GetKonfigString("Allgemein", "JA")
                 , GetKonfigString("Allgemein", "NEIN"), 2);
        }

        /// <summary>
        /// YesNoMessage ausgeben in Form einer MessageBox mit NO als Focus
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public DialogResult ShowMessageYesNo1(string text, string button1, string button2)
        {
            // Caller-supplied button texts with iFocus 2.
            return ShowMessageYesNoAllg(GetKonfigString("Allgemein", "Frage")
                 , text
                 , button1
                 , button2, 2);
        }

        /// <summary>
        /// YesNoMessage ausgeben in Form einer MessageBox mit kein Focus
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public DialogResult ShowMessageYesNo2(string text)
        {
            // Configured texts with iFocus 0.
            return ShowMessageYesNoAllg(GetKonfigString("Allgemein", "Frage")
                 , text
                 , GetKonfigString("Allgemein", "JA")
                 , GetKonfigString("Allgemein", "NEIN"), 0);
        }

        /// <summary>
        /// YesNoMessage ausgeben in Form einer MessageBox mit kein Focus
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public DialogResult ShowMessageYesNo2(string text, string button1, string button2)
        {
            // Caller-supplied button texts with iFocus 0.
            return ShowMessageYesNoAllg(GetKonfigString("Allgemein", "Frage")
                 , text
                 , button1
                 , button2, 0);
        }

        /// <summary>
        /// YesNoMessage ausgeben in Form einer MessageBox mit 3 Button und 3 Focus-Optionen
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public DialogResult ShowMessage3Buttons(string text, string button1, string button2, string button3, int iFocus = 1)
        {
            // The caption comes from GetKonfigString, and iFocus defaults to 1.
            using (form3Question = new Form3Question(this, GetKonfigString("Allgemein", "Auswahl")
                 , text
                 , button1
                 , button2
                 , button3
                 , iFocus))
            {
                PlaySoft();
                if (this.activeForm == null)
                    form3Question.TopMost = true;
                DialogResult erg = form3Question.ShowDialog(activeForm);
                // Returning inside using still disposes the dialog before the caller gets the
                // result.
                return erg;
            }
        }

        /// <summary>
        /// YesNoMessage ausgeben in Form einer MessageBox mit 4 Button und 4 Focus-Optionen
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public DialogResult ShowMessage4Buttons(string text, string button1, string button2, string button3, string button4, int iFocus)
        {
            // A local variable is used, so the form4Question field is not assigned here.
            using (Form4Question question = new Form4Question(this, GetKonfigString("Allgemein", "Auswahl")
                 , text
                 , button1
                 , button2
                 , button3
                 , button4
                 , iFocus))
            {
                PlaySoft();
                if (this.activeForm == null)
                    question.TopMost = true;
                DialogResult erg = question.ShowDialog(activeForm);
                return erg;
            }
        }

        /// <summary>
        /// Holt die Versionsnummer als string
        /// </summary>
        /// <returns>optisch aufbereiteter Versionsstring</returns>
        public string GetAssemblyVersion()
        {
            return "V" + Assembly.GetCallingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Holt die Versionsnummer als string
        /// </summary>
        /// <returns>optisch aufbereiteter Versionsstring</returns>
        public static string GetSwVersion()
        {
            string str = "V" + String.Format("{0,4:0000}", Assembly.GetCallingAssembly().GetName().Version.Major) + "."
                                + String.Format("{0,4:0000}", Assembly.GetCallingAssembly().GetName().Version.Minor) + "."
                                + String.Format("{0,4:0000}", Assembly.GetCallingAssembly().GetName().Version.Build) + "."
                                + String.Format("{0,4:0000}", Assembly.GetCallingAssembly().GetName().Version.Revision);
            return str;
        }

        /// <summary>
        /// Startup-Offset in Array suchen
        /// </summary>
        /// <param name="array">string-Feld</param>
        /// <param name="text">aktueller Text</param>
        /// <returns>Offset-Index</returns>
        public int TextOffset(string[] array, string text)
        {
            // Returns -1 when there is no match or text is null.
            int ret = -1;
            // Null entries are skipped. The match ignores trailing whitespace only and is
            // case-sensitive, so ["A ", "B"] with "B  " gives 1.
            for (int i = 0; i < array.Length; i++)
                if (text != null && array[i] != null)
                    if (text.TrimEnd(null) == array[i].TrimEnd(null))
                    {
                        return i;
                    }
            return ret;
        }

        /// <summary>
        /// Objekte (auch string) als double konvertieren
        /// </summary>
        /// <param name="obj">string oder Objekt</param>
        /// <returns>konvertierter Wert</returns>
        public double ConvertToDouble(object obj)
        {
            double erg = 0;
            try
            {
                // Commas become dots, so "1,5" reads as 1.5. A string with both separators, such
                // as "1.234,5", fails and gives 0.
                if (obj is string)
                    obj = ((string)obj).Replace(',', '.');
                // The culture is built without user overrides, so local regional settings do not
                // change how numbers parse.
                System.Globalization.NumberFormatInfo nr = new System.Globalization.CultureInfo("de-DE", false).NumberFormat;
                nr.NumberDecimalSeparator = ".";
                // A null input gives 0, and any exception also gives 0. A result of 0 therefore
                // cannot be told apart from bad input.
                erg = Convert.ToDouble(obj, nr);
            }
            catch
            {
                erg = 0.0F;
            }
            return erg;
        }

        /// <summary>
        /// Objekte (auch string) als integer konvertieren
        /// </summary>
        /// <param name="obj">string oder Objekt</param>
        /// <returns>konvertierter Wert</returns>
        public int ConvertToInt(object obj)
        {
            int erg = 0;
            try
            {
                // This uses the current culture. Doubles round to the nearest even value, so 2.5
                // gives 2, while a string such as "2.5" fails and gives 0.
                erg = Convert.ToInt32(obj);
            }
            catch
            {
                erg = 0;
            }
            return erg;
        }

        /// <summary>
        /// Objekte (auch string) als long konvertieren
        /// </summary>
        /// <param name="obj">string oder Objekt</param>
        /// <returns>konvertierter Wert</returns>
        public long ConvertToLong(object obj)
        {
            long erg = 0;
            try
            {
                // As ConvertToInt but 64-bit. Overflow and parse errors both give 0.
                erg = Convert.ToInt64(obj);
            }
            catch
            {
                erg = 0;
            }
            return erg;
        }

        /// <summary>
        /// Close-Button gedrückt
        /// </summary>
        /// <param name="userclosing">nur bei Userclosing SenseOne beenden lassen!</param>
        public virtual void CloseButtonPressed(Boolean userclosing)
        {
        }

        /// <summary>
        /// Info-Meldung mit beliebigem Text ausgeben
        /// </summary>
        /// <param name="text">auszugebender Text</param>
        public void ShowInfo(string text)
        {
            // Does nothing before InitApp or when no form is active.
            if (formInfo == null) return;
            if (activeForm == null) return;
            formInfo.Show(text, activeForm);
            // DoEvents lets the info form paint now, even if the caller goes on to block the UI
            // thread with long work.
            Application.DoEvents();
        }

        /// <summary>
        /// Info-Meldung ausblenden
        /// </summary>
        public void HideInfo()
        {
            if (formInfo == null) return;
            if (activeForm == null) return;
            // When the form is already hidden this returns without repainting or changing focus.
            if (formInfo.Visible)
                formInfo.Hide();
            else
                return;
            
            if (activeForm != null)
            {
                // Repaints the area the info form covered, then passes the active form's handle to
                // Externals.SetForegroundWindow.
                activeForm.Invalidate();
                Externals.SetForegroundWindow(activeForm.Handle);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// ShowMessageHard
        /// </summary>
        public void ShowMessageHard(string text, int x = 1, int y = 1)
        {
            // There is no null check, so InitApp must have created formMessage. x and y are passed
            // unchanged to FormMessage.Show.
            formMessage.Show(text, activeForm, x, y);
            PlayHard();
        }

        /// <summary>
        /// ShowMessageSoft
        /// </summary>
        public void ShowMessageSoft(string text, int x = 1, int y = 1)
        {
            formMessage.Show(text, activeForm, x, y);
            PlaySoft();
        }

        /// <summary>
        /// Speichern 
        /// </summary>
        public void ShowMessageStore(string text, int x = 1, int y = 1)
        {
            // Paints the message, then refocuses the current field.
            formMessage.Show(text, activeForm, x, y);
            PlaySoft();
            Application.DoEvents();
            // The active form must be a FormDb, otherwise the cast throws InvalidCastException.
            if (((FormDb)(object)activeForm).ActField != null)
                ((FormDb)(object)activeForm).ActField.Focus();
            // Blocks the UI thread for two seconds while the message stays visible, then hides it.
            System.Threading.Thread.Sleep(2000);
            formMessage.Hide();
        }
        
        /// <summary>
        /// Message-Meldung ausblenden
        /// </summary>
        public void HideMessage()
        {
            // Returns early before InitApp. DoEvents runs only when a visible message was actually
            // hidden.
            if (formMessage == null) return;
            if (formMessage.Visible)
                formMessage.Hide();
            else
                return;
            Application.DoEvents();
        }
        
        /// <summary>
        /// File kopieren (braucht man im CF extra)
        /// </summary>
        /// <param name="src">Quelldatei</param>
        /// <param name="dst">Zieldatei</param>
        /// <param name="owerwrite">Overwrite</param>
        public static void FileCopy(string src, string dst, bool owerwrite)
        {
            // With owerwrite true, an existing destination file is replaced.
            File.Copy(src, dst, owerwrite);
        }

        /// <summary>
        /// File verschieben
        /// </summary>
        /// <param name="src">Quelldatei</param>
        /// <param name="dst">Zieldatei</param>
        public static void FileMove(string src, string dst)
        {
            // File.Move throws if the destination already exists.
            File.Move(src, dst);
        }

        /// <summary>
        /// Log-File schreiben
        /// </summary>
        /// <param name="strText"></param>
        public virtual void WriteLog(string strText)
        {
        }
    }
}
