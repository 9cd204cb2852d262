/*
 * Loads map settings from MF.GeoViewer.ini, shows the configured maps in the GeoViewer control,
 * and lets the user view, place or move positions on them. InitMaps must run first: it parses the
 * scale steps, the map list, the matrix and cache settings, the symbols and the fonts, then
 * registers the maps with the control. ShowPosition fills the control from an XML string and sets
 * msg. InitDialog lays out the control and the key strip, then starts timer1, whose single tick
 * centres or autoscales the map and makes the controls visible. The mouse handlers share
 * iMouseDownX/Y to tell a tap from a drag, and the Back and Return buttons write results to other
 * forms and switch to them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Sense;
using GeoViewer;
using BraroNix.Properties;
using GeoFramework;
using System.IO;
using System.Linq;

namespace BraroNix
{
    public partial class FormGeoViewer : FormBase
    {
        #region Variablen
        /// <summary>
        /// Mode chosen by ShowPosition; InitDialog, both mouse handlers, buttonReturn_Click and
        /// timer1_Tick branch on it.
        /// </summary>
        private PositionMsg msg;
        public string strCaption = "demo";
        public string strIniPath;
        /// <summary>
        /// While true, mouse-up handling returns at once.
        /// </summary>
        private bool bText = false;
        /// <summary>
        /// Reset to false by InitDialog; while true, both mouse handlers return before touching any
        /// state.
        /// </summary>
        private bool bPrintscreen = false;
        /// <summary>
        /// Overwritten by ShowFixKeys from the app size or ClientSize; after that call iHeight
        /// excludes the fixed-key strip.
        /// </summary>
        public int iWidth;
        public int iHeight;
        /// <summary>
        /// Public flag for the first paint of the form.
        /// </summary>
        public bool bFirstPaint = true;
        public int iPrintPolter = -1;
        public int iMarkText = -1;
        /// <summary>
        /// Pixel block size from [Matrix] X-Pixel/Y-Pixel; zero when a matrix count (X/Y) is used
        /// instead.
        /// </summary>
        private int iIniBlockWidth;
        private int iIniBlockHeight;
        /// <summary>
        /// Matrix count from [Matrix] X/Y; zero selects pixel mode, which decides how MapCache is
        /// configured in InitMaps.
        /// </summary>
        private double iIniMatrixX;
        private double iIniMatrixY;
        /// <summary>
        /// Per-map arrays; InitMaps sizes them all to the final map count, so index i matches
        /// strMapPath[i].
        /// </summary>
        public double[] dUtmX;
        public double[] dUtmY;
        public double[] dPixelWidth;
        public double[] dPixelHeight;
        public ZoneLetter[] zoneletter;
        public int[] zonenumber;
        private int[] iBlockWidth;
        private int[] iBlockHeight;
        private double[] iMatrixX;
        private double[] iMatrixY;
        public double[] iMapWidthPx;
        public double[] iMapHeightPx;
        public double[] iMapWidthCm;
        public double[] iMapHeightCm;
        /// <summary>
        /// Scale steps parsed from the ini; lStufenOrigin keeps an untouched copy so InitDialog can
        /// undo the step that timer1_Tick inserts.
        /// </summary>
        public double[] lStufen;
        public double[] lStufenOrigin;
        /// <summary>
        /// One map name per scale step, the same length as lStufen.
        /// </summary>
        public string[] strZoomMaps;
        public int iZoomMapStart;
        public int iZoomMapEnd;
        public bool bCanSetPolter = false;
        /// <summary>
        /// Per-map position records, sized in InitMaps.
        /// </summary>
        public position[] posCenter;
        private position[] posCorner;
        public position[] posPolter;
        private position[] posPolterOld;
        public double[] dPixelsX;
        public double[] dPixelsY;
        private string[] strMapName;
        public string[] strMapPath;
        /// <summary>
        /// Transparent colour for each map, taken from an optional ":COLOR" suffix on the ini key.
        /// </summary>
        private Color[] colMapTransparentColor;
        public Symbol symbolPos0;
        public Symbol symbolPos1;
        public Font font0;
        public Font font1;
        public Font font2;
        /// <summary>
        /// From [Matrix] Erstinitialisierung; when 1, %Forstamt% placeholders stay in map names and
        /// paths, and the value is passed on to MapCache.
        /// </summary>
        private int iErstinitialisierung = 0;
        /// <summary>
        /// Pixel distance below which a press and release count as a tap rather than a pan.
        /// </summary>
        private int iTouch = 10;
        public string strPrintPfad = "";
        public string strPrintListe = "";
        // Anfangswert entscheidet bei Neustart über Abfuhrkartenbreich
        public string strForstamt = "";
        /// <summary>
        /// Cleared when [Fenster] Vollbild is 0.
        /// </summary>
        public bool bVollbild = true;
        private int iFixtasten = 0;
        /// <summary>
        /// Colour, size and form name for the three position symbols; defaults apply when the ini
        /// keys are absent.
        /// </summary>
        private string strPosColor = "";
        private int iPosGroesse = 20;
        private string strPosForm = "Punkt";
        private string strPosColor1 = "";
        public int iPosGroesse1 = 10;
        private string strPosForm1 = "Punkt";
        private string strPosColor2 = "";
        public int iPosGroesse2 = 10;
        private string strPosForm2 = "Punkt";
        /// <summary>
        /// ID, text and coordinates of the polter last tapped in ABFUHRKARTE mode, kept so that
        /// Back can put the point back where it was.
        /// </summary>
        private string strId;
        private string strText;
        private double xkoord;
        private double ykoord;
        /// <summary>
        /// Current and default map scale; [Massstab]/[Zoom] Standard sets both.
        /// </summary>
        public double lScale = 10000;
        public double lDefScale = 10000;
        public double iDpi = 200;
        public bool bZoomMaps = false;
        /// <summary>
        /// Start out as empty two-dimensional arrays.
        /// </summary>
        public position[,] posPolter1 = new position[0, 0];
        public position[,] posText = new position[0, 0];
        /// <summary>
        /// Label height, font size and bold flag (1 = bold) from the [Design] section.
        /// </summary>
        public int iLabelHeight = 22;
        public float iLabelFont = 11;
        public int iLabelBold = 1;

        /// <summary>
        /// Screen position of the last mouse-down, compared with the mouse-up position; -1 before
        /// the first press.
        /// </summary>
        private int iMouseDownX = -1;
        private int iMouseDownY = -1;

        /// <summary>
        /// Map cache directory and split value, passed unchanged to MapCache.
        /// </summary>
        private string strMapCache = "";
        private long lMapCacheSplit = 100000;

        /// <summary>
        /// Value of [Lizenz] Lizenz, or null when the key is absent.
        /// </summary>
        private string strLizenzIni = null;
        /// <summary>
        /// Set on mouse-down when the marked polter's label or symbol is hit, and consumed and
        /// cleared on the next mouse-up.
        /// </summary>
        private bool bDragDropLabel = false;
        private bool bDragDropSymbol = false;
        #endregion

        /// <summary>
        /// Keeps keyboard focus on btDummy, which is parked off-screen, so that its KeyDown handler
        /// receives Escape. The map and the key panel stay hidden until timer1_Tick has positioned
        /// the map.
        /// </summary>
        public FormGeoViewer(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();

            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;

            lbHeader.Text = "GeoViewer";
            iconForm.BackgroundImage = Resources.Karte;

            // Moved out of view but still visible, so it can keep holding the focus.
            btDummy.Left = -1000;
            btDummy.Focus();

            textBox1.Font = new Font("Tahoma", 11, FontStyle.Bold);
            textBox1.Visible = false;

            // Any focus the map control gets is handed back to btDummy.
            geoViewerControl1.Enter += new EventHandler(geoViewerControl1_Enter);

            panel1.Visible = false;
            geoViewerControl1.Visible = false;
            // Stops the control from painting during initialisation; ShowPosition controls
            // painting later through bPaint and Paint().
            geoViewerControl1.bPaintOnInit = false;
        }

        // GeoViewer Map initialisieren
        public bool InitMaps()
        {
            string text1 = "";

            // GeoViewer -Ini-Pfad
            geoViewerControl1.strPositionPath = Globals.cfgPosition_Pfad;
            geoViewerControl1.strIniPath = Globals.cfgIni_Pfad;

            // Ini-Datei
            IniParser data = new IniParser(Globals.cfgIni_Pfad + "\\MF.GeoViewer.ini");
            // The parser is built before the file check; a missing file shows a message and
            // returns false before any array is created.
            if (File.Exists(Globals.cfgIni_Pfad + "\\MF.GeoViewer.ini"))
            {
                // Tafelgröße
                if (data.GetValue("Design", "Text-Groesse") != null) iLabelFont = int.Parse(data.GetValue("Design", "Text-Groesse"));
                if (data.GetValue("Design", "Text-Hoehe") != null) iLabelHeight = int.Parse(data.GetValue("Design", "Text-Hoehe"));
                if (data.GetValue("Design", "Text-Fett") != null) iLabelBold = int.Parse(data.GetValue("Design", "Text-Fett"));

                // Printscreen variablen
                if (data.GetValue("Printscreen", "Pfad") != null)
                {
                    strPrintPfad = data.GetValue("Printscreen", "Pfad");
                }
                // Makes sure the print path ends in a backslash, so "Print" becomes "Print\"; an
                // empty path stays empty.
                if (strPrintPfad != "")
                    if (strPrintPfad[strPrintPfad.Length - 1] != '\\') strPrintPfad += '\\';
                // Errors from creating the print directory are swallowed, so a bad path does not
                // stop start-up.
                try
                {
                    if (strPrintPfad != null) Directory.CreateDirectory(strPrintPfad);
                    Directory.CreateDirectory(strPrintPfad);
                }
                catch
                {
                }

                if (data.GetValue("MapCache", "MapCache") != null)
                {
                    strMapCache = data.GetValue("MapCache", "MapCache");
                }
                if (data.GetValue("MapCache", "MapCacheSplit") != null) lMapCacheSplit = long.Parse(data.GetValue("MapCache", "MapCacheSplit"));

                // X and X-Pixel exclude each other; when both are present, X-Pixel wins because it
                // is read later and zeroes iIniMatrixX. The same holds for Y and Y-Pixel.
                if (data.GetValue("Matrix", "X") != null)
                {
                    iIniMatrixX = int.Parse(data.GetValue("Matrix", "X"));
                    iIniBlockWidth = 0;
                }
                if (data.GetValue("Matrix", "X-Pixel") != null)
                {
                    iIniMatrixX = 0;
                    iIniBlockWidth = int.Parse(data.GetValue("Matrix", "X-Pixel"));
                }
                if (data.GetValue("Matrix", "Y") != null)
                {
                    iIniMatrixY = int.Parse(data.GetValue("Matrix", "Y"));
                    iIniBlockHeight = 0;
                }
                if (data.GetValue("Matrix", "Y-Pixel") != null)
                {
                    iIniMatrixY = 0;
                    iIniBlockHeight = int.Parse(data.GetValue("Matrix", "Y-Pixel"));
                }
                // Touch-Area - min. Pixel-Entfernung für Mausklick anstatt Verschieben
                if (data.GetValue("Matrix", "Touch") != null) iTouch = int.Parse(data.GetValue("Matrix", "Touch"));
                if (data.GetValue("Matrix", "Erstinitialisierung") != null) iErstinitialisierung = int.Parse(data.GetValue("Matrix", "Erstinitialisierung"));

                // Info
                // Matrix-Info
                if (iIniMatrixX == 0) text1 = String.Format("{0,4:0000}x{1,4:0000}", iIniBlockWidth, iIniBlockHeight);
                else text1 = String.Format("{0,3:000}x{1,3:000}", iIniMatrixX, iIniMatrixY);

                // Maßstab-Stufen
                string strStufenart = "Zoom";
                // When [Massstab] has a Stufen key, that section supplies both Stufen and
                // Standard; otherwise [Zoom] is used.
                if (data.GetValue("Massstab", "Stufen") != null) strStufenart = "Massstab";
                if (data.GetValue(strStufenart, "Stufen") != null)
                {
                    string text = data.GetValue(strStufenart, "Stufen");
                    // The comma count sizes the array: "5000,10000,25000" has 2 commas and gives 3
                    // entries.
                    int com = text.Length - text.Replace(",", "").Length;
                    lStufen = new double[com + 1];
                    com = 0;
                    while (text.Length > 0)
                    {
                        // Each pass parses the text before the first comma and removes it together
                        // with the comma; the last segment has no comma and is parsed whole.
                        // InvariantCulture requires a dot as the decimal separator.
                        int pos = text.IndexOf(',');
                        if (pos > 0)
                        {
                            lStufen[com++] = double.Parse(text.Substring(0, pos), CultureInfo.InvariantCulture);
                            text = text.Remove(0, pos + 1);
                        }
                        else
                        {
                            lStufen[com++] = double.Parse(text, CultureInfo.InvariantCulture);
                            text = "";
                        }
                    }
                    // Untouched copy that InitDialog clones back after timer1_Tick has inserted an
                    // extra step.
                    lStufenOrigin = (double[])lStufen.Clone();
                }
                if (data.GetValue(strStufenart, "Standard") != null)
                {
                    // Parsed with the current culture, unlike the step list.
                    lScale = double.Parse(data.GetValue(strStufenart, "Standard"));
                    lDefScale = lScale;
                }

                // Karten
                Dictionary<string, string> Maps = data.GetSection("Maps");
                // Keys starting with ';' are comment lines; counting them lets the arrays be sized
                // to the real map entries only.
                int iKommentar = 0;
                // Anzahl Kommentarzeilen ermitteln
                foreach (KeyValuePair<string, string> key in Maps) if (key.Key[0] == ';') iKommentar++;
                if (Maps != null)
                {
                    // Arrays dimensionieren
                    int MapsLength = Maps.Count - iKommentar;
                    strMapName = new string[MapsLength];
                    strMapPath = new string[MapsLength];
                    colMapTransparentColor = new Color[MapsLength];
                    // Needs lStufen, so a Stufen key must have been read.
                    strZoomMaps = new string[lStufen.Length];
                    int iMap = 0;
                    foreach (KeyValuePair<string, string> key in Maps)
                    {
                        if (key.Key[0] == ';') continue;
                        // The key is padded with five spaces before its first five characters are
                        // compared with "Zoom_", so keys shorter than five characters do not
                        // throw.
                        string strMapName1 = key.Key;

                        // Zoombereich prüfen
                        if ((strMapName1 + "     ").Substring(0, 5) == "Zoom_")
                        {
                            // Pfad ist hinten
                            strMapName1 = strMapName1.Substring(strMapName1.IndexOf(':') + 1, strMapName1.Length - strMapName1.IndexOf(':') - 1);

                            // A key "Zoom_100000-500000:Name" gives "Zoom_100000-500000" here and
                            // "Name" (plus any ":COLOR" suffix) as the map name.
                            string strMap1 = key.Key.Substring(0, key.Key.IndexOf(':'));
                            // Zoom_100000-500000
                            bZoomMaps = true;
                            // A range "100000-500000" is split at '-'; a single value such as
                            // "25000" gives the same lower and upper bound.
                            string strTmpZoomVon = strMap1.Substring(5, strMap1.Length - 5);
                            string strTmpZoombis;
                            if (strTmpZoomVon.IndexOf('-') == -1) strTmpZoombis = strTmpZoomVon;
                            else
                            {
                                strTmpZoombis = strTmpZoomVon.Substring(strTmpZoomVon.IndexOf('-') + 1, strTmpZoomVon.Length - strTmpZoomVon.IndexOf('-') - 1);
                                strTmpZoomVon = strTmpZoomVon.Substring(0, strTmpZoomVon.IndexOf('-'));
                            }
                            // Each step with lower <= value <= upper gets this map; for
                            // overlapping ranges a later Zoom_ entry overwrites an earlier one.
                            for (int i = 0; i < lStufen.Length; i++)
                                if (lStufen[i] >= int.Parse(strTmpZoomVon) && lStufen[i] <= int.Parse(strTmpZoombis))
                                    if (iErstinitialisierung == 1) strZoomMaps[i] = strMapName1;
                                    else strZoomMaps[i] = strMapName1.Replace("%Forstamt%", strForstamt);
                        }

                        // Transparent-Farbe bestimmen
                        if (strMapName1.Contains(":"))
                        {
                            // The text after ':' is upper-cased and mapped by GetColor, so
                            // "Name:white" gives Color.White; names GetColor does not know give
                            // Brown.
                            colMapTransparentColor[iMap] = GetColor(strMapName1.Substring(strMapName1.IndexOf(':') + 1, strMapName1.Length - strMapName1.IndexOf(':') - 1).ToUpper());
                            strMapName1 = strMapName1.Substring(0, strMapName1.IndexOf(':'));
                        }
                        else colMapTransparentColor[iMap] = Color.Transparent;

                        // The placeholder is kept only on first initialisation; otherwise it is
                        // replaced with strForstamt, which ShowPosition may have set earlier.
                        if (iErstinitialisierung == 1)
                        {
                            strMapName[iMap] = strMapName1;
                            strMapPath[iMap] = key.Value;
                        }
                        else
                        {
                            strMapName[iMap] = strMapName1.Replace("%Forstamt%", strForstamt);
                            strMapPath[iMap] = key.Value.Replace("%Forstamt%", strForstamt);
                        }

                        // Zoom_-Karte prüfen
                        if ((key.Key + "     ").Substring(0, 5) != "Zoom_")
                        {
                            // zur Zeit nicht gezoomte Karte
                            for (int i = 0; i < strZoomMaps.Length; i++) if (strZoomMaps[i] == null) strZoomMaps[i] = strMapName[iMap];
                        }
                        // Before this step, a non-zoom entry has filled every zoom step that is
                        // still null, so only the first plain map lands there; a later Zoom_ entry
                        // still overwrites its own range.
                        iMap++;
                    }
                }

                // Window and fixed-key sizes; ShowFixKeys overwrites iWidth and iHeight again.
                if (data.GetValue("Fenster", "Vollbild") != null) if (int.Parse(data.GetValue("Fenster", "Vollbild")) == 0) bVollbild = false;
                if (data.GetValue("Fenster", "Hoehe") != null) iHeight = int.Parse(data.GetValue("Fenster", "Hoehe"));
                if (data.GetValue("Fenster", "Breite") != null) iWidth = int.Parse(data.GetValue("Fenster", "Breite"));

                if (data.GetValue("Fixtasten", "Hoehe") != null) iFixtasten = int.Parse(data.GetValue("Fixtasten", "Hoehe"));

                // The Positions-* and Position0-* keys set the same fields; Position0 is read
                // later and wins.
                if (data.GetValue("Design", "Positions-Groesse") != null) iPosGroesse = int.Parse(data.GetValue("Design", "Positions-Groesse"));
                if (data.GetValue("Design", "Positions-Form") != null) strPosForm = data.GetValue("Design", "Positions-Form");
                if (data.GetValue("Design", "Positions-Farbe") != null) strPosColor = data.GetValue("Design", "Positions-Farbe");

                if (data.GetValue("Design", "Position0-Groesse") != null) iPosGroesse = int.Parse(data.GetValue("Design", "Position0-Groesse"));
                if (data.GetValue("Design", "Position0-Form") != null) strPosForm = data.GetValue("Design", "Position0-Form");
                if (data.GetValue("Design", "Position0-Farbe") != null) strPosColor = data.GetValue("Design", "Position0-Farbe");

                if (data.GetValue("Design", "Position1-Groesse") != null) iPosGroesse1 = int.Parse(data.GetValue("Design", "Position1-Groesse"));
                if (data.GetValue("Design", "Position1-Form") != null) strPosForm1 = data.GetValue("Design", "Position1-Form");
                if (data.GetValue("Design", "Position1-Farbe") != null) strPosColor1 = data.GetValue("Design", "Position1-Farbe");

                if (data.GetValue("Design", "Position2-Groesse") != null) iPosGroesse2 = int.Parse(data.GetValue("Design", "Position2-Groesse"));
                if (data.GetValue("Design", "Position2-Form") != null) strPosForm2 = data.GetValue("Design", "Position2-Form");
                if (data.GetValue("Design", "Position2-Farbe") != null) strPosColor2 = data.GetValue("Design", "Position2-Farbe");

                // Background colour the control uses for the active label.
                if (data.GetValue("Design", "Text-Hintergrundfarbe-Aktiv") != null) geoViewerControl1.colActive = GetColor(data.GetValue("Design", "Text-Hintergrundfarbe-Aktiv").ToUpper());

                if (data.GetValue("Lizenz", "Lizenz") != null) strLizenzIni = data.GetValue("Lizenz", "Lizenz");

                // Form names map as "Dreieck" to Triangle and "Quadrat" to Square; any other value
                // gives Point.
                symbolPos0 = new Symbol();
                symbolPos0.Color = GetColor(strPosColor.ToUpper());
                if (strPosForm == "Dreieck") symbolPos0.Form = SymbolForm.Triangle;
                else if (strPosForm == "Quadrat") symbolPos0.Form = SymbolForm.Square;
                else symbolPos0.Form = SymbolForm.Point;
                symbolPos0.Size = iPosGroesse;
                symbolPos1 = new Symbol();
                symbolPos1.Color = GetColor(strPosColor1.ToUpper());
                if (strPosForm1 == "Dreieck") symbolPos1.Form = SymbolForm.Triangle;
                else if (strPosForm1 == "Quadrat") symbolPos1.Form = SymbolForm.Square;
                else symbolPos1.Form = SymbolForm.Point;
                symbolPos1.Size = iPosGroesse1;

                // All three fonts share size and style; iLabelBold must be exactly 1 for bold.
                FontStyle style = FontStyle.Regular;
                if (iLabelBold == 1) style = FontStyle.Bold;
                font0 = new Font("Tahoma", iLabelFont, style);
                font1 = new Font("Tahoma", iLabelFont, style);
                font2 = new Font("Tahoma", iLabelFont, style);
            }
            else
            {
                // Hides the wait cursor before showing the message, so the user can answer it.
                Globals.theApp.ShowWaitCursor(false);
                Globals.theApp.ShowMessageOk("GeoViewer.ini fehlt, GeoViewer kann nicht gestartet werden!");
                return false;
            }

            // bei Directory einlesen
            try
            {
                // When the first map path ends in "%Forstamt%.tif", the folder before the
                // placeholder is scanned and the whole map list is replaced by one entry per .tif
                // file. The placeholder is still there only when iErstinitialisierung is 1,
                // because otherwise it was replaced above.
                if (strMapPath.Length > 0)
                {
                    // Directory auslesen
                    if (strMapPath[0].IndexOf("%Forstamt%.tif") != -1)
                    {
                        {
                            DirectoryInfo dirInfo = new DirectoryInfo(strMapPath[0].Substring(0, (strMapPath[0].IndexOf("%Forstamt%.tif"))));
                            FileInfo[] fi;
                            fi = dirInfo.GetFiles("*.tif");
                            int i = fi.Length;
                            strMapName = new string[i];
                            strMapPath = new string[i];
                            // Each map of the folder takes the transparent color of the entry it replaces.
                            colMapTransparentColor = Enumerable.Repeat(colMapTransparentColor[0], i).ToArray();
                            for (int j = 0; j < i; j++)
                            {
                                // Strips the extension in three spellings, so "A12.TIF" becomes
                                // the map name "A12".
                                strMapName[j] = fi[j].Name.Replace(".tif", "").Replace(".TIF", "").Replace(".Tif", "");
                                strMapPath[j] = fi[j].FullName;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors while reading the folder, such as a missing directory, end start-up with
                // the exception text.
                Globals.theApp.ShowWaitCursor(false);
                Globals.theApp.ShowMessageOk(e.Message + " GeoViewer kann nicht gestartet werden!");
                return false;

            }

            // Arrays initialisieren
            if (strMapPath.Length == 0)
            {
                // An empty map list, for example a folder with no .tif files, ends start-up here.
                Globals.theApp.ShowWaitCursor(false);
                Globals.theApp.ShowMessageOk("GeoViewer kann nicht gestartet werden, da keine Karte konfiguriert ist!");
                return false;
            }

            // Sized from the final map list, which may come from the folder scan rather than the
            // ini.
            dUtmX = new double[strMapPath.Length];
            dUtmY = new double[strMapPath.Length];
            dPixelWidth = new double[strMapPath.Length];
            dPixelHeight = new double[strMapPath.Length];
            zoneletter = new ZoneLetter[strMapPath.Length];
            zonenumber = new int[strMapPath.Length];
            iBlockWidth = new int[strMapPath.Length];
            iBlockHeight = new int[strMapPath.Length];
            iMatrixY = new double[strMapPath.Length];
            iMatrixX = new double[strMapPath.Length];
            iMatrixY = new double[strMapPath.Length];
            iMapWidthPx = new double[strMapPath.Length];
            iMapHeightPx = new double[strMapPath.Length];
            iMapWidthCm = new double[strMapPath.Length];
            iMapHeightCm = new double[strMapPath.Length];
            posCenter = new position[strMapPath.Length];
            posCorner = new position[strMapPath.Length];
            posPolter = new position[strMapPath.Length];
            posPolterOld = new position[strMapPath.Length];
            dPixelsX = new double[strMapPath.Length];
            dPixelsY = new double[strMapPath.Length];

            // The cache gets either pixel block sizes or a matrix count, depending on which mode
            // the [Matrix] section chose.
            MapCache mapcache = new MapCache();
            mapcache.Directory = strMapCache;
            mapcache.MapCacheSplit = lMapCacheSplit;
            if (iIniMatrixX == 0)
            {
                mapcache.MatrixPixelX = iIniBlockWidth;
                mapcache.MatrixPixelY = iIniBlockHeight;
            }
            else
            {
                mapcache.MatrixX = (int)iIniMatrixX;
                mapcache.MatrixY = (int)iIniMatrixY;
            }
            mapcache.Touch = iTouch;
            mapcache.Erstinitialisierung = iErstinitialisierung;

            Map[] maps = new Map[strMapPath.Length];
            // die GeoViewer-Karten belegen
            for (int i = 0; i < strMapPath.Length; i++)
            {
                maps[i] = new Map();
                maps[i].Name = strMapName[i];
                // Every map gets the same zoom range.
                maps[i].ZoomVon = Zoom.Scale10000;
                maps[i].ZoomBis = Zoom.Scale100000;
                // A path of the form base?query is split at the first '?': the base becomes Path
                // and the query becomes Layer.
                if (strMapPath[i].Contains("http://"))
                {
                    int page = strMapPath[i].IndexOf('?');
                    maps[i].Path = strMapPath[i].Substring(0, page);
                    maps[i].Layer = strMapPath[i].Substring(page + 1, strMapPath[i].Length - page - 1);
                }
                else
                {
                    maps[i].Path = strMapPath[i];
                }
                maps[i].TransparentColor = colMapTransparentColor[i];
            }

            // The steps and the default scale must be set before AddMap.
            geoViewerControl1.lStufen = lStufen;
            geoViewerControl1.lScale = lDefScale;
            geoViewerControl1.lDefScale = lDefScale;
            geoViewerControl1.bEnablePanelDragDrop = true;

            // AddMap returns null on success, otherwise an error text that is shown to the user.
            string strError = geoViewerControl1.AddMap(mapcache, maps);

            if (strError == null)
            {
                // Registers the active-point symbol and font, which are used for the active
                // polter.
                geoViewerControl1.ActivePoint(symbolPos0, font0);
                geoViewerControl1.iLabelHeight = iLabelHeight;
            }
            else
            {
                // The result comes from Globals.theApp.bGeoViewer, which this method clears on
                // failure but does not set on success.
                Globals.theApp.bGeoViewer = false;
                Globals.theApp.ShowWaitCursor(false);
                Globals.theApp.ShowMessageOk(strError);
            }
            return Globals.theApp.bGeoViewer;
        }

        /// <summary>
        /// Resets the state of each showing: lays out the keys, clears print mode, hides the
        /// controls, and restores the original scale steps, undoing any step that the previous
        /// timer tick inserted. timer1 then completes positioning once the form is showing.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            ShowFixKeys(msg == PositionMsg.ABFUHRKARTE);

            geoViewerControl1.iPrintPolter = -1;
            bPrintscreen = false;
            BackColor = Color.White;

            panel1.Visible = false;
            geoViewerControl1.Visible = false;
            // Needs lStufenOrigin from InitMaps; a fresh clone keeps the stored original
            // unchanged.
            lStufen = (double[])lStufenOrigin.Clone();
            geoViewerControl1.lStufen = lStufen;

            // The tick runs once, because timer1_Tick disables the timer first.
            timer1.Enabled = true;
        }

        // Fixtasten anzeigen
        private void ShowFixKeys(bool bAbfuhrkarte)
        {
            // Uses the app size in full-screen mode, otherwise the form's client size.
            if (Globals.theApp.bFullScreen)
            {
                iWidth = Globals.theApp.iWidth;
                iHeight = Globals.theApp.iHeight;
            }
            else
            {
                iWidth = ClientSize.Width;
                iHeight = ClientSize.Height;
            }
            int iBreite;

            // The key strip is as high as the empty keyboard image, scaled by the app's vertical
            // factor.
            int iFixHeight = (int)(Keyboards.keyb_empty.Height * Globals.theApp.fFactorY);
            geoViewerControl1.Bounds = new Rectangle(0, 0, iWidth, iHeight - iFixHeight);
            geoViewerControl1.SetMaxSize(geoViewerControl1.Width, geoViewerControl1.Height);
            panel1.Bounds = new Rectangle(0, iHeight - iFixHeight, iWidth, iFixHeight);

            // Four buttons each iWidth/4-2 wide with 2 px gaps, and the last one takes the rest.
            // For iWidth 480: width 118, with Back 1-119, Plus 121-239, Minus 241-359, Return from
            // 361 and width 480-359-3 = 118.
            iBreite = iWidth / 4 - 2;
            buttonBack.Bounds = new Rectangle(1, 2, iBreite, iFixHeight - 3);
            buttonPlus.Bounds = new Rectangle(buttonBack.Right + 2, 2, iBreite, iFixHeight - 3);
            buttonMinus.Bounds = new Rectangle(buttonPlus.Right + 2, 2, iBreite, iFixHeight - 3);
            buttonReturn.Bounds = new Rectangle(buttonMinus.Right + 2, 2, iWidth - buttonMinus.Right - 3, iFixHeight - 3);

            // Images may grow up to 5 px less than the button height.
            buttonBack.MaxStretchImageSize = new Size(buttonBack.Height - 5, buttonBack.Height - 5);
            buttonPlus.MaxStretchImageSize = new Size(buttonPlus.Height - 5, buttonPlus.Height - 5);
            buttonMinus.MaxStretchImageSize = new Size(buttonMinus.Height - 5, buttonMinus.Height - 5);
            buttonReturn.MaxStretchImageSize = new Size(buttonReturn.Height - 5, buttonReturn.Height - 5);

            // From here on iHeight holds only the map area's height.
            iHeight -= iFixHeight;
        }

        /// <summary>
        /// With an active polter, Back undoes the move: the point is re-added at the coordinates
        /// and with the text saved when its label was tapped. Otherwise the form switches back to
        /// whichever of formSelPolter or formPolterSatz opened it.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // evtl. ActivePolter zurücksetzen
            if (geoViewerControl1.bActivePolter)
            {
                geoViewerControl1.ResetActivePolter();
                geoViewerControl1.PerformClearElement(strId);
                geoViewerControl1.PointAdd(strId, xkoord, ykoord, symbolPos1, strText, font1);
                geoViewerControl1.PerformOptimalLayout();
            }
            else
            {
                if (Globals.theApp.oldForm == Globals.theApp.formSelPolter)
                {
                    Globals.theApp.SwitchToForm(Globals.theApp.formSelPolter);
                    Enabled = true;
                }
                if (Globals.theApp.oldForm == Globals.theApp.formPolterSatz)
                {
                    Globals.theApp.SwitchToForm(Globals.theApp.formPolterSatz);
                    Enabled = true;
                }
                Globals.theApp.AutoGrayDisabledTextBox = true;
            }
        }

        /// <summary>
        /// Shared by all four buttons, so that a button never keeps focus and key presses keep
        /// reaching btDummy_KeyDown.
        /// </summary>
        private void buttonBack_GotFocus(object sender, EventArgs e)
        {
            btDummy.Focus();
        }


        // Verschlüsseln einer Zahl
        private long Crypt(long num)
        {
            // Example: 5 becomes 20, squared gives 400, times 11 gives 4400, and shifting left by
            // 10 gives 4505600.
            num += 15;
            num *= num;
            long c = num * 11;
            c <<= 10;
            return c;
        }

        // Entschlüsseln einer Zahl
        private long Decrypt(long num)
        {
            // Reverses Crypt: 4505600 >> 10 is 4400, 4400 / 11 is 400, its root is 20, and 20 - 15
            // is 5. A value that is not a multiple of 11 after the shift returns long.MaxValue.
            long x = num >> 10;
            if (x % 11 == 0) return ((int)Math.Sqrt((double)x / 11) - 15);
            return long.MaxValue;
        }

        private void buttonPlus_Click(object sender, EventArgs e)
        {
            geoViewerControl1.PerformZoomOut();
        }

        private void buttonMinus_Click(object sender, EventArgs e)
        {
            geoViewerControl1.PerformZoomIn();
        }

        // Click Button Fertig 
        private void buttonReturn_Click(object sender, EventArgs e)
        {
            // POSITION and NOPOSITION return a coordinate; ALLPOSITION only goes back; other modes
            // do nothing here.
            if (msg == PositionMsg.POSITION || msg == PositionMsg.NOPOSITION)
            {
                // Without a shown polter there is nothing to return, so the form stays open.
                if (geoViewerControl1.bShowPolter)
                {
                    // XKoord is taken as longitude and YKoord as latitude.
                    Position pos1 = new Position((Longitude)geoViewerControl1.posPolter[0].XKoord, (Latitude)geoViewerControl1.posPolter[0].YKoord);

                    Globals.theApp.formPolterSatz.tbLongGrad.SetValue(pos1.Longitude.Hours);
                    Globals.theApp.formPolterSatz.tbLongMin.SetValue(pos1.Longitude.Minutes);
                    // Seconds are stored as hundredths in a long, so 12.34 s is saved as 1234.
                    Globals.theApp.formPolterSatz.tbLongSek.SetValue(Globals.ConvertToLong(pos1.Longitude.Seconds * 100));
                    Globals.theApp.formPolterSatz.tbLatGrad.SetValue(pos1.Latitude.Hours);
                    Globals.theApp.formPolterSatz.tbLatMin.SetValue(pos1.Latitude.Minutes);
                    Globals.theApp.formPolterSatz.tbLatSek.SetValue(Globals.ConvertToLong(pos1.Latitude.Seconds * 100));

                    // An empty dataset gets cleared fields and so a new record; otherwise the
                    // first record is read and overwritten.
                    Globals.theApp.dsPosition.Reset(null);
                    if (Globals.theApp.dsPosition.Eof) Globals.theApp.dsPosition.ClearFields();
                    else Globals.theApp.dsPosition.Read();

                    Globals.theApp.dsPosition.Field("Longitude_Grad").lVal = pos1.Longitude.Hours;
                    Globals.theApp.dsPosition.Field("Longitude_Min").lVal = pos1.Longitude.Minutes;
                    Globals.theApp.dsPosition.Field("Longitude_Sek").lVal = Globals.ConvertToLong(pos1.Longitude.Seconds * 100);
                    Globals.theApp.dsPosition.Field("Latitude_Grad").lVal = pos1.Latitude.Hours;
                    Globals.theApp.dsPosition.Field("Latitude_Min").lVal = pos1.Latitude.Minutes;
                    Globals.theApp.dsPosition.Field("Latitude_Sek").lVal = Globals.ConvertToLong(pos1.Latitude.Seconds * 100);

                    Globals.theApp.dsPosition.SaveDs();
                }
                else return;
                // Reached only after the coordinates have been saved.
                Globals.theApp.SwitchToForm(Globals.theApp.formPolterSatz);
                Enabled = true;
                Globals.theApp.AutoGrayDisabledTextBox = true;
            }
            else if (msg == PositionMsg.ALLPOSITION)
            {
                // Wieder zum übergeordneten Formular zurück
                Globals.theApp.SwitchToForm(Globals.theApp.formSelPolter);
                Enabled = true;
                Globals.theApp.AutoGrayDisabledTextBox = true;

            }
        }

        /// <summary>
        /// Escape on the focused dummy button acts like Back.
        /// </summary>
        private void btDummy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                buttonBack_Click(sender, e);
        }

        /// <summary>
        /// Keeps focus on btDummy whenever the map control would take it.
        /// </summary>
        private void geoViewerControl1_Enter(object sender, EventArgs e)
        {
            btDummy.Focus();
        }

        //Dragging
        private void geoViewerControl1_GeoViewerMouseUp(object sender, GeoViewerEventArgs e)
        {
            // A drag moves only the polter marked in the control. Its label offset or its symbol
            // position grows by the pixel distance between press and release: a press at (100,50)
            // and a release at (130,45) add 30 and -5.
            if (bPrintscreen) return;
            if (bText) return;

            if (bDragDropLabel)
            {
                geoViewerControl1.posPolter1[geoViewerControl1.iMarkPolter].text_X += e.X - iMouseDownX;
                geoViewerControl1.posPolter1[geoViewerControl1.iMarkPolter].text_Y += e.Y - iMouseDownY;
                // A label move only needs a repaint, while a symbol move also needs the layout to
                // be recomputed.
                geoViewerControl1.Invalidate();
                bDragDropLabel = false;
            }
            if (bDragDropSymbol)
            {
                geoViewerControl1.posPolter1[geoViewerControl1.iMarkPolter].X += e.X - iMouseDownX;
                geoViewerControl1.posPolter1[geoViewerControl1.iMarkPolter].Y += e.Y - iMouseDownY;
                geoViewerControl1.PerformOptimalLayout();
                bDragDropSymbol = false;
            }

            // A tap counts only when both axis distances are below iTouch: with iTouch 10, a 9 px
            // movement places a polter and a 10 px movement is a pan.
            if (bCanSetPolter)
            {
                if (Math.Abs(iMouseDownX - e.X) < iTouch && Math.Abs(iMouseDownY - e.Y) < iTouch)
                {
                    geoViewerControl1.PolterAdd(e.XKoord, e.YKoord);
                }
            }
        }

        /// <summary>
        /// Stores the press position for the mouse-up handler. In ABFUHRKARTE mode with an active
        /// polter, a press on the marked polter's label or symbol starts a drag, and any other
        /// press moves the active point to the tapped spot. Without an active polter, a press on a
        /// label makes that polter active and stores its data for Back.
        /// </summary>
        private void geoViewerControl1_GeoViewerMouseDown(object sender, GeoViewerEventArgs e)
        {
            if (bPrintscreen) return;
            iMouseDownX = e.X;
            iMouseDownY = e.Y;

            if (msg == PositionMsg.ABFUHRKARTE)
            {
                if (geoViewerControl1.bActivePolter)
                {
                    // Test ob klick ins label oder aufs symbol klick
                    bDragDropLabel = false;
                    // Both flags are cleared first, so a stale drag cannot be applied on mouse-up.
                    bDragDropSymbol = false;
                    for (int i = 0; i < geoViewerControl1.posPolter1.GetLength(0); i++)
                    {
                        if (iMouseDownX >= geoViewerControl1.posPolter1[i].rect.Left && iMouseDownX <= geoViewerControl1.posPolter1[i].rect.Right &&
                            iMouseDownY >= geoViewerControl1.posPolter1[i].rect.Top && iMouseDownY <= geoViewerControl1.posPolter1[i].rect.Bottom)
                        {
                            if (geoViewerControl1.iMarkPolter == i)
                            {
                                bDragDropLabel = true;
                                return;
                            }
                        }
                        // The symbol's hit box is a square of symbol.Size centred on its pixel
                        // position: pixel (200,120) with size 20 gives left 190 and top 110,
                        // tested with inclusive bounds.
                        Rectangle rectSymbol = new Rectangle((int)geoViewerControl1.AbsToPixX(geoViewerControl1.posPolter1[i].X, 0) - geoViewerControl1.posPolter1[i].symbol.Size / 2,
                                                                (int)geoViewerControl1.AbsToPixY(geoViewerControl1.posPolter1[i].Y, 0) - geoViewerControl1.posPolter1[i].symbol.Size / 2,
                                                                geoViewerControl1.posPolter1[i].symbol.Size, geoViewerControl1.posPolter1[i].symbol.Size);
                        if (iMouseDownX >= rectSymbol.Left && iMouseDownX <= rectSymbol.Right &&
                            iMouseDownY >= rectSymbol.Top && iMouseDownY <= rectSymbol.Bottom)
                        {
                            if (geoViewerControl1.iMarkPolter == i)
                            {
                                bDragDropSymbol = true;
                                return;
                            }
                        }
                    }

                    // The active point is re-created at the press location and keeps the text
                    // stored in strText.
                    geoViewerControl1.PerformClearElement(strId);
                    geoViewerControl1.PointAdd(strId, e.XKoord, e.YKoord, symbolPos1, strText, font1);
                    geoViewerControl1.SetActivePolter(strId);
                    geoViewerControl1.PerformOptimalLayout();
                }
                else // click on label activates the pole
                {
                    for (int i = 0; i < geoViewerControl1.posPolter1.GetLength(0); i++)
                    {
                        if (iMouseDownX >= geoViewerControl1.posPolter1[i].rect.Left && iMouseDownX <= geoViewerControl1.posPolter1[i].rect.Right &&
                            iMouseDownY >= geoViewerControl1.posPolter1[i].rect.Top && iMouseDownY <= geoViewerControl1.posPolter1[i].rect.Bottom)
                        {
                            // The first label whose rectangle contains the press wins; its data is
                            // kept for the restore in buttonBack_Click.
                            strId = geoViewerControl1.posPolter1[i].ID;
                            geoViewerControl1.SetActivePolter(strId);
                            strText = geoViewerControl1.posPolter1[i].text;
                            xkoord = geoViewerControl1.posPolter1[i].XKoord;
                            ykoord = geoViewerControl1.posPolter1[i].YKoord;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Activating the hidden button, for example by pressing Enter on it, behaves like Return.
        /// </summary>
        private void btDummy_Click(object sender, EventArgs e)
        {
            buttonReturn_Click(sender, e);
        }

        /// <summary>
        /// Matches upper-case colour names exactly, so callers call ToUpper first; a few names such
        /// as GREENPALE are fixed RGB values, and any other text gives Brown.
        /// </summary>
        public Color GetColor(string color)
        {
            switch (color)
            {
                // Standardfarben
                case "BEIGE":
                    return Color.Beige;
                case "BLACK":
                    return Color.Black;
                case "BLUE":
                    return Color.Blue;
                case "BLUEVIOLET":
                    return Color.BlueViolet;
                case "BROWN":
                    return Color.Brown;
                case "CYAN":
                    return Color.Cyan;
                case "CHOCOLATE":
                    return Color.Chocolate;
                case "DARKBLUE":
                    return Color.DarkBlue;
                case "DARKGRAY":
                    return Color.DarkGray;
                case "DARKGREEN":
                    return Color.DarkGreen;
                case "DARKORANGE":
                    return Color.DarkOrange;
                case "DARKRED":
                    return Color.DarkRed;
                case "DARKSEAGREEN":
                    return Color.DarkSeaGreen;
                case "DARKSLATEBLUE":
                    return Color.DarkSlateBlue;
                case "DARKSLATEGRAY":
                    return Color.DarkSlateGray;
                case "DEEPSKYBLUE":
                    return Color.DeepSkyBlue;
                case "DIMGRAY":
                    return Color.DimGray;
                case "DODGERBLUE":
                    return Color.DodgerBlue;
                case "FUCHSIA":
                    return Color.Fuchsia;
                case "GOLD":
                    return Color.Gold;
                case "GRAY":
                    return Color.Gray;
                case "GREEN":
                    return Color.Green;
                case "HONEYDEW":
                    return Color.Honeydew;
                case "KHAKI":
                    return Color.Khaki;
                case "LIGHTBLUE":
                    return Color.LightBlue;
                case "LIGHTCYAN":
                    return Color.LightCyan;
                case "LIGHTGRAY":
                    return Color.LightGray;
                case "LIGHTGREEN":
                    return Color.LightGreen;
                case "MINTCREAM":
                    return Color.MintCream;
                case "GREENPALE":
                    return Color.FromArgb(200, 255, 200);
                case "PALEGREEN":
                    return Color.PaleGreen;
                case "LIGHTSEAGREEN":
                    return Color.LightSeaGreen;
                case "LIGHTSKYBLUE":
                    return Color.LightSkyBlue;
                case "LIGHTSLATEGRAY":
                    return Color.LightSlateGray;
                case "LIGHTSTEELBLUE":
                    return Color.LightSteelBlue;
                case "LIGHTYELLOW":
                    return Color.LightYellow;
                case "LIME":
                    return Color.Lime;
                case "MAGENTA":
                    return Color.Magenta;
                case "MAROON":
                    return Color.Maroon;
                case "MIDNIGHTBLUE":
                    return Color.MidnightBlue;
                case "NAVAJOWHITE":
                    return Color.NavajoWhite;
                case "NAVY":
                    return Color.Navy;
                case "OLIVE":
                    return Color.Olive;
                case "ORANGE":
                    return Color.Orange;
                case "ORANGERED":
                    return Color.OrangeRed;
                case "LIGHTORANGE":
                    return Color.FromArgb(255, 200, 70);
                case "PURPLE":
                    return Color.Purple;
                case "RED":
                    return Color.Red;
                case "SALMON":
                    return Color.Salmon;
                case "SANDYBROWN":
                    return Color.SandyBrown;
                case "SEAGREEN":
                    return Color.SeaGreen;
                case "SILVER":
                    return Color.Silver;
                case "SKYBLUE":
                    return Color.SkyBlue;
                case "SLATEBLUE":
                    return Color.SlateBlue;
                case "SLATEGRAY":
                    return Color.SlateGray;
                case "SNOW":
                    return Color.Snow;
                case "SPRINGGREEN":
                    return Color.SpringGreen;
                case "STEELBLUE":
                    return Color.SteelBlue;
                case "TEAL":
                    return Color.Teal;
                case "TRANSPARENT":
                    return Color.Transparent;
                case "TURQUOISE":
                    return Color.Turquoise;
                case "VIOLET":
                    return Color.Violet;
                case "WHEAT":
                    return Color.Wheat;
                case "WHITE":
                    return Color.White;
                case "WHITESMOKE":
                    return Color.WhiteSmoke;
                case "YELLOW":
                    return Color.Yellow;
                case "YELLOWLIGHT":
                    return Color.FromArgb(255, 255, 150);
                case "YELLOWMEDIUM":
                    return Color.FromArgb(255, 255, 100);
                case "ORANGELIGHT":
                    return Color.FromArgb(255, 200, 0);
                case "BLUELIGHT":
                    return Color.FromArgb(170, 220, 255);
                default:
                    return Color.Brown; // undefined
            }
        }
        #region Polter zuweisen/entfernen
        /// <summary>
        /// Rebuilds the control's content from XML: painting is off while everything is cleared and
        /// refilled, and one paint runs at the end. Position0 gives the polter, each Position1 a
        /// point with symbolPos1, and each Position2 a label with font2. With the caption "basis",
        /// texts are blanked and Position2 is skipped.
        /// </summary>
        public void ShowPosition(string strXml, PositionMsg parMsg)
        {
            geoViewerControl1.bPaint = false;
            geoViewerControl1.PerformClearAll();
            geoViewerControl1.lScale = lDefScale;
            msg = parMsg;
            // Only the two single-position modes let a tap place a polter.
            if (msg == PositionMsg.POSITION || msg == PositionMsg.NOPOSITION) bCanSetPolter = true;
            else bCanSetPolter = false;
            geoViewerControl1.bZoomActPosition = false;

            XmlDocument doc1 = new XmlDocument();
            // The XML must have a GeoViewer root; Forstamt and Position0 are optional.
            doc1.LoadXml(strXml);
            XmlNode node1 = (XmlNode)doc1.SelectSingleNode("GeoViewer").SelectSingleNode("Forstamt");
            if (node1 != null)
                strForstamt = node1.InnerText;
            XmlNode node = (XmlNode)doc1.SelectSingleNode("GeoViewer").SelectSingleNode("Position0");
            if (node != null)
            {
                // gueltige Position
                string strLatitude = node.SelectSingleNode("Latitude").InnerText;
                string strLongitude = node.SelectSingleNode("Longitude").InnerText;
                // Clears the field; inside the loop below, a local strText hides the field, so the
                // loop never changes it.
                if (strCaption == "basis") strText = "";
                if (strLatitude != "" && strLongitude != "")
                {
                    // The hemisphere is fixed to north and east; the resulting longitude is passed
                    // as X and the latitude as Y.
                    Position btemppos = new Position(strLatitude + " N", strLongitude + " E", CultureInfo.InvariantCulture);
                    geoViewerControl1.PolterAdd((double)btemppos.Longitude, (double)btemppos.Latitude);
                }
            }
            int iTaskPositions = 0;
            for (int idx = 0; idx <= 1; idx++)
            {
                if (strCaption == "basis" && idx == 1) break;
                XmlNodeList Data;
                if (idx == 0) Data = doc1.SelectSingleNode("GeoViewer").SelectNodes("Position1");
                else Data = doc1.SelectSingleNode("GeoViewer").SelectNodes("Position2");
                int iCount = 0;
                if (Data != null)
                {
                    iCount = Data.Count;
                    for (int i = 0; i < iCount; i++)
                    {
                        // Each Position1/Position2 element must contain ID, Latitude, Longitude
                        // and Text; entries with an empty coordinate are skipped.
                        string strID = Data[i].SelectSingleNode("ID").InnerText;
                        string strLatitude = Data[i].SelectSingleNode("Latitude").InnerText;
                        string strLongitude = Data[i].SelectSingleNode("Longitude").InnerText;
                        string strText = Data[i].SelectSingleNode("Text").InnerText;
                        if (strCaption == "basis") strText = "";
                        if (strLatitude != "" && strLongitude != "")
                        {
                            Position btemppos = new Position(strLatitude + " N", strLongitude + " E", CultureInfo.InvariantCulture);
                            if (idx == 0)
                                geoViewerControl1.PointAdd(strID, (double)btemppos.Longitude, (double)btemppos.Latitude, symbolPos1, strText, font1);
                            else geoViewerControl1.LabelAdd(strID, (double)btemppos.Longitude, (double)btemppos.Latitude, strText, font2);
                        }
                    }
                }
            }
            // Asks the control to zoom to the current position when NOPOSITION comes with no task
            // positions.
            if (msg == PositionMsg.NOPOSITION)
                if (iTaskPositions == 0) geoViewerControl1.bZoomActPosition = true;
            // buttonReturn_Click relies on this flag to decide whether a coordinate can be
            // returned.
            if (msg == PositionMsg.POSITION) geoViewerControl1.bShowPolter = true;
            else geoViewerControl1.bShowPolter = false;
            geoViewerControl1.bPaint = true;
            geoViewerControl1.Paint();
        }
        #endregion

        /// <summary>
        /// Runs once after InitDialog: positions the map, then shows the control and the key panel,
        /// so the unpositioned state is never visible.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // Zoom/Scale und Position bestimmen
            if (msg == PositionMsg.POSITION) geoViewerControl1.PerformMoveToCenter(geoViewerControl1.posPolter[0].XKoord, geoViewerControl1.posPolter[0].YKoord);
            // A longitude of 0 means ShowPosition added no polter, so the map is not centred.
            if (msg == PositionMsg.NOPOSITION) if (geoViewerControl1.posPolter[0].XKoord != 0) geoViewerControl1.PerformMoveToCenter(geoViewerControl1.posPolter[0].XKoord, geoViewerControl1.posPolter[0].YKoord);
            if (msg == PositionMsg.ALLPOSITION || msg == PositionMsg.ABFUHRKARTE)
            {
                // After autoscaling, the computed scale is inserted into the control's step list
                // so that zooming can return to it. The loop finds the first larger step, gives -1
                // for an exact match, and gives Length when the scale is above all steps, which
                // appends it.
                geoViewerControl1.PerformAutoScale();
                geoViewerControl1.PerformOptimalLayout();
                // den eingestellten Zoomfaktor in die Stufen einfügen
                int i;
                for (i = 0; i < lStufen.Length; i++)
                {
                    if (geoViewerControl1.lScale < lStufen[i])
                        break;
                    if (geoViewerControl1.lScale == lStufen[i])
                    {
                        i = -1;
                        break;
                    }
                }
                if (i != -1)
                {
                    // Example: steps 5000, 10000, 25000 with scale 15000 give i = 2 and the new
                    // list 5000, 10000, 15000, 25000; j shifts later indices back by one. Only the
                    // control gets the new array.
                    geoViewerControl1.lStufen = new double[lStufen.Length + 1];
                    int j = 0;
                    for (int k = 0; k < geoViewerControl1.lStufen.Length; k++)
                    {
                        if (k == i)
                        {
                            geoViewerControl1.lStufen[k] = geoViewerControl1.lScale;
                            j = 1;
                        }
                        else geoViewerControl1.lStufen[k] = lStufen[k - j];
                    }
                }

            }
            geoViewerControl1.Visible = true;
            panel1.Visible = true;
        }

        /// <summary>
        /// The base form's Enter acts like Return, and its Close acts like Back.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {
            buttonReturn_Click(sender, e);
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            buttonBack_Click(sender, e);
        }

        public void ErstinitialisierungEnde()
        {
            // Starts the control's own timer again once first initialisation has finished.
            geoViewerControl1.timer1.Enabled = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing needs confirmation only while an active form exists. Yes switches forms off
            // before the base handling; No cancels the close. With no active form the method does
            // nothing.
            if (Globals.theApp.activeForm != null)
                if (Globals.theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == DialogResult.Yes)
                {
                    Globals.theApp.SwitchToForm(null); //Switch off LockWindow
                    base.OnFormClosing(e);
                }
                else
                    e.Cancel = true;
        }
    }

}
