// Stand-in for the GeoViewer map control: raster maps placed by a world file (lon/lat), symbols and labels on them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace GeoViewer
{
    public enum SymbolForm { Point, Triangle, Square }

    public enum Zoom { Scale10000, Scale100000 }

    public class Symbol
    {
        public Color Color = Color.Red;
        public SymbolForm Form = SymbolForm.Point;
        public int Size = 10;
    }

    public class Map
    {
        public string Name;
        public string Path;
        public string Layer;
        public Zoom ZoomVon;
        public Zoom ZoomBis;
        public Color TransparentColor = Color.Transparent;
    }

    public class MapCache
    {
        public string Directory;
        public long MapCacheSplit;
        public int MatrixX, MatrixY, MatrixPixelX, MatrixPixelY;
        public int Touch = 10;
        public int Erstinitialisierung;
    }

    public class GeoViewerEventArgs : EventArgs
    {
        public int X, Y;
        public double XKoord, YKoord;
    }

    // Element der Positionslisten: Koordinaten in Grad (XKoord/YKoord), absolute Pixel beim aktuellen Maßstab (X/Y)
    public struct position
    {
        public string ID;
        public string text;
        public double X, Y, XKoord, YKoord;
        public int text_X, text_Y;
        public Rectangle rect;
        public Symbol symbol;
        public Font font;
    }

    public class GeoViewerControl : UserControl
    {
        public delegate void MyMouseDown(object sender, GeoViewerEventArgs e);
        public delegate void MyMouseUp(object sender, GeoViewerEventArgs e);
        public event MyMouseDown GeoViewerMouseDown;
        public event MyMouseUp GeoViewerMouseUp;

        public string strIniPath;
        public string strPositionPath;
        public bool bPaintOnInit = true;
        public bool bPaint = true;
        public bool bShowPolter = false;
        public bool bZoomActPosition = false;
        public bool bActivePolter = false;
        public bool bEnablePanelDragDrop = false;
        public Color colActive = Color.Yellow;
        public int iLabelHeight = 22;
        public int iMarkPolter = -1;
        public int iPrintPolter = -1;
        public double lDefScale = 10000;
        public double[] lStufen = new double[] { 10000 };
        public position[] posPolter = new position[1];
        public position[] posPolter1 = new position[0];
        public Timer timer1 = new Timer();

        private class MapImage
        {
            public Image img;
            public ImageAttributes attr = new ImageAttributes();
            public double dLeft, dTop, dPixX, dPixY;
        }

        private List<MapImage> mapImages = new List<MapImage>();
        private List<position> labels = new List<position>();
        private Symbol symbolActive = new Symbol();
        private Font fontActive;
        private double dScale = 10000;
        private double dCenterX, dCenterY, dCos = 1;
        private int iTouch = 10;
        private bool bDown, bPan;
        private Point ptDown, ptLast;

        public GeoViewerControl()
        {
            DoubleBuffered = true;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        public double lScale
        {
            get { return dScale; }
            set { dScale = value; SetAbs(); Redraw(); }
        }

        // Grad je Bildschirmpixel beim Maßstab 1:lScale (96 dpi, 111320 m je Breitengrad)
        private double DegY { get { return dScale * 0.0254 / 96 / 111320; } }
        private double DegX { get { return DegY / dCos; } }

        public double AbsToPixX(double x, int iMap) { return x - dCenterX / DegX + Width / 2.0; }
        public double AbsToPixY(double y, int iMap) { return y + dCenterY / DegY + Height / 2.0; }

        private void SetAbs()
        {
            for (int i = 0; i < posPolter1.Length; i++)
            {
                posPolter1[i].X = posPolter1[i].XKoord / DegX;
                posPolter1[i].Y = -posPolter1[i].YKoord / DegY;
            }
        }

        private void Redraw()
        {
            if (bPaint) Invalidate();
        }

        // Karten laden; null bei Erfolg, sonst der Fehlertext
        public string AddMap(MapCache mapcache, Map[] maps)
        {
            iTouch = mapcache.Touch;
            mapImages.Clear();
            foreach (Map map in maps)
            {
                try
                {
                    // Lage aus der Weltdatei neben dem Bild (.png -> .pgw, .tif -> .tfw)
                    string strFile = Path.Combine(strIniPath ?? "", map.Path);
                    string strExt = Path.GetExtension(strFile);
                    string[] world = File.ReadAllLines(Path.ChangeExtension(strFile, strExt.Substring(1, 1) + strExt.Substring(strExt.Length - 1) + "w"));
                    MapImage mapImage = new MapImage();
                    mapImage.img = Image.FromFile(strFile);
                    mapImage.dPixX = double.Parse(world[0], CultureInfo.InvariantCulture);
                    mapImage.dPixY = double.Parse(world[3], CultureInfo.InvariantCulture);
                    mapImage.dLeft = double.Parse(world[4], CultureInfo.InvariantCulture) - mapImage.dPixX / 2;
                    mapImage.dTop = double.Parse(world[5], CultureInfo.InvariantCulture) - mapImage.dPixY / 2;
                    if (map.TransparentColor != Color.Transparent) mapImage.attr.SetColorKey(map.TransparentColor, map.TransparentColor);
                    mapImages.Add(mapImage);
                }
                catch (Exception e)
                {
                    return "Karte " + map.Name + " kann nicht geladen werden: " + e.Message;
                }
            }
            MapImage first = mapImages[0];
            dCenterX = first.dLeft + first.img.Width * first.dPixX / 2;
            dCenterY = first.dTop + first.img.Height * first.dPixY / 2;
            dCos = Math.Cos(dCenterY * Math.PI / 180);
            SetAbs();
            if (bPaintOnInit) Invalidate();
            return null;
        }

        public void ActivePoint(Symbol symbol, Font font)
        {
            symbolActive = symbol;
            fontActive = font;
        }

        // Der Ersatz zeichnet direkt ohne Puffer
        public void SetMaxSize(int iWidth, int iHeight)
        {
        }

        public void PointAdd(string strId, double x, double y, Symbol symbol, string strText, Font font)
        {
            position pos = new position();
            pos.ID = strId;
            pos.text = strText;
            pos.XKoord = x;
            pos.YKoord = y;
            pos.X = x / DegX;
            pos.Y = -y / DegY;
            pos.symbol = symbol;
            pos.font = font;
            Array.Resize(ref posPolter1, posPolter1.Length + 1);
            posPolter1[posPolter1.Length - 1] = pos;
            Redraw();
        }

        public void LabelAdd(string strId, double x, double y, string strText, Font font)
        {
            position pos = new position();
            pos.ID = strId;
            pos.text = strText;
            pos.XKoord = x;
            pos.YKoord = y;
            pos.font = font;
            labels.Add(pos);
            Redraw();
        }

        // Position (Polter) setzen
        public void PolterAdd(double x, double y)
        {
            posPolter[0].XKoord = x;
            posPolter[0].YKoord = y;
            bShowPolter = true;
            Redraw();
        }

        public void PerformClearElement(string strId)
        {
            posPolter1 = Array.FindAll(posPolter1, p => p.ID != strId);
            labels.RemoveAll(p => p.ID == strId);
            Redraw();
        }

        public void PerformClearAll()
        {
            posPolter1 = new position[0];
            labels.Clear();
            posPolter[0] = new position();
            ResetActivePolter();
        }

        public void SetActivePolter(string strId)
        {
            iMarkPolter = Array.FindIndex(posPolter1, p => p.ID == strId);
            bActivePolter = iMarkPolter >= 0;
            Redraw();
        }

        public void ResetActivePolter()
        {
            bActivePolter = false;
            iMarkPolter = -1;
            Redraw();
        }

        // Verschobene Symbole (X/Y) in Koordinaten übernehmen
        public void PerformOptimalLayout()
        {
            for (int i = 0; i < posPolter1.Length; i++)
            {
                posPolter1[i].XKoord = posPolter1[i].X * DegX;
                posPolter1[i].YKoord = -posPolter1[i].Y * DegY;
            }
            Redraw();
        }

        // ZoomOut: nächstkleinere Maßstabszahl (Taste Plus), ZoomIn: nächstgrößere (Taste Minus)
        public void PerformZoomOut()
        {
            for (int i = lStufen.Length - 1; i >= 0; i--)
                if (lStufen[i] < dScale)
                {
                    lScale = lStufen[i];
                    return;
                }
        }

        public void PerformZoomIn()
        {
            foreach (double dStufe in lStufen)
                if (dStufe > dScale)
                {
                    lScale = dStufe;
                    return;
                }
        }

        public void PerformMoveToCenter(double x, double y)
        {
            dCenterX = x;
            dCenterY = y;
            Redraw();
        }

        // Mittelpunkt und Maßstab so, dass alle Elemente (ohne Elemente die erste Karte) mit 50 Pixel Rand sichtbar sind
        public new void PerformAutoScale()
        {
            List<position> all = new List<position>(posPolter1);
            all.AddRange(labels);
            if (bShowPolter) all.Add(posPolter[0]);
            double x0 = double.MaxValue, x1 = double.MinValue, y0 = double.MaxValue, y1 = double.MinValue;
            foreach (position pos in all)
            {
                x0 = Math.Min(x0, pos.XKoord);
                x1 = Math.Max(x1, pos.XKoord);
                y0 = Math.Min(y0, pos.YKoord);
                y1 = Math.Max(y1, pos.YKoord);
            }
            if (all.Count == 0)
            {
                if (mapImages.Count == 0) return;
                MapImage first = mapImages[0];
                x0 = first.dLeft;
                x1 = first.dLeft + first.img.Width * first.dPixX;
                y1 = first.dTop;
                y0 = first.dTop + first.img.Height * first.dPixY;
            }
            dCenterX = (x0 + x1) / 2;
            dCenterY = (y0 + y1) / 2;
            double dScaleX = (x1 - x0) * dCos * 111320 * 96 / 0.0254 / Math.Max(1, Width - 100);
            double dScaleY = (y1 - y0) * 111320 * 96 / 0.0254 / Math.Max(1, Height - 100);
            lScale = Math.Max(Math.Ceiling(Math.Max(dScaleX, dScaleY)), lStufen[0]);
        }

        public new void Paint()
        {
            Invalidate();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Invalidate();
        }

        private Point KoordToPix(double x, double y)
        {
            return new Point((int)((x - dCenterX) / DegX + Width / 2.0), (int)((dCenterY - y) / DegY + Height / 2.0));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            foreach (MapImage m in mapImages)
            {
                // nur den sichtbaren Ausschnitt des Kartenbildes zeichnen
                double dLeft = (m.dLeft - dCenterX) / DegX + Width / 2.0, dTop = (dCenterY - m.dTop) / DegY + Height / 2.0;
                double dZoomX = m.dPixX / DegX, dZoomY = -m.dPixY / DegY;
                RectangleF rectMap = new RectangleF((float)dLeft, (float)dTop, (float)(m.img.Width * dZoomX), (float)(m.img.Height * dZoomY));
                Rectangle rectDest = Rectangle.Round(RectangleF.Intersect(rectMap, ClientRectangle));
                if (rectDest.Width <= 0 || rectDest.Height <= 0) continue;
                g.DrawImage(m.img, rectDest, (float)((rectDest.X - dLeft) / dZoomX), (float)((rectDest.Y - dTop) / dZoomY),
                    (float)(rectDest.Width / dZoomX), (float)(rectDest.Height / dZoomY), GraphicsUnit.Pixel, m.attr);
            }
            foreach (position pos in labels)
            {
                Point pt = KoordToPix(pos.XKoord, pos.YKoord);
                DrawLabel(g, pos.text, pos.font, pt.X, pt.Y, Color.White);
            }
            for (int i = 0; i < posPolter1.Length; i++)
            {
                int x = (int)AbsToPixX(posPolter1[i].X, 0), y = (int)AbsToPixY(posPolter1[i].Y, 0);
                DrawSymbol(g, posPolter1[i].symbol, x, y);
                posPolter1[i].rect = DrawLabel(g, posPolter1[i].text, posPolter1[i].font, x + posPolter1[i].symbol.Size / 2 + 2 + posPolter1[i].text_X,
                    y + posPolter1[i].text_Y, bActivePolter && i == iMarkPolter ? colActive : Color.White);
            }
            if (bShowPolter)
            {
                Point pt = KoordToPix(posPolter[0].XKoord, posPolter[0].YKoord);
                DrawSymbol(g, symbolActive, pt.X, pt.Y);
            }
        }

        private void DrawSymbol(Graphics g, Symbol symbol, int x, int y)
        {
            int r = symbol.Size / 2;
            using (Brush brush = new SolidBrush(symbol.Color))
            {
                if (symbol.Form == SymbolForm.Square) g.FillRectangle(brush, x - r, y - r, symbol.Size, symbol.Size);
                else if (symbol.Form == SymbolForm.Triangle) g.FillPolygon(brush, new Point[] { new Point(x, y - r), new Point(x + r, y + r), new Point(x - r, y + r) });
                else g.FillEllipse(brush, x - r, y - r, symbol.Size, symbol.Size);
            }
        }

        // Texttafel links an (x, y) mittig; liefert ihr Rechteck
        private Rectangle DrawLabel(Graphics g, string strText, Font font, int x, int y, Color colBack)
        {
            if (string.IsNullOrEmpty(strText)) return Rectangle.Empty;
            font = font ?? Font;
            Rectangle rect = new Rectangle(x, y - iLabelHeight / 2, (int)g.MeasureString(strText, font).Width + 6, iLabelHeight);
            using (Brush brush = new SolidBrush(colBack)) g.FillRectangle(brush, rect);
            g.DrawRectangle(Pens.Black, rect);
            g.DrawString(strText, font, Brushes.Black, rect.X + 3, rect.Y + (iLabelHeight - font.Height) / 2);
            return rect;
        }

        private GeoViewerEventArgs Args(MouseEventArgs e)
        {
            GeoViewerEventArgs args = new GeoViewerEventArgs();
            args.X = e.X;
            args.Y = e.Y;
            args.XKoord = dCenterX + (e.X - Width / 2.0) * DegX;
            args.YKoord = dCenterY - (e.Y - Height / 2.0) * DegY;
            return args;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            bDown = true;
            bPan = false;
            ptDown = ptLast = e.Location;
            if (GeoViewerMouseDown != null) GeoViewerMouseDown(this, Args(e));
        }

        // Karte verschieben, sobald die Maus weiter als Touch bewegt wird
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!bDown || !bEnablePanelDragDrop || bActivePolter) return;
            if (!bPan && Math.Abs(e.X - ptDown.X) < iTouch && Math.Abs(e.Y - ptDown.Y) < iTouch) return;
            bPan = true;
            dCenterX -= (e.X - ptLast.X) * DegX;
            dCenterY += (e.Y - ptLast.Y) * DegY;
            ptLast = e.Location;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bDown = false;
            if (GeoViewerMouseUp != null) GeoViewerMouseUp(this, Args(e));
        }
    }
}
