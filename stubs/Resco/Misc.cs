// Stands in for the Resco control library: border style, scroll bars and progress bar, written from their callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls
{
    [Flags]
    public enum RescoBorderStyle
    {
        None = 0,
        RaisedOuter = 1,
        RaisedInner = 2,
        Raised = RaisedOuter | RaisedInner,
        Single = 4,
        Solid = 8,
        Flat = 16
    }

    internal static class RescoDraw
    {
        /// <summary>Draws the border a RescoBorderStyle asks for; the flat kinds use colour and width.</summary>
        public static void Border(Graphics g, Rectangle r, RescoBorderStyle style, Color color, int size)
        {
            if (style == RescoBorderStyle.None || r.Width <= 0 || r.Height <= 0) return;
            if ((style & RescoBorderStyle.Raised) != 0)
            {
                Border3DStyle b = style == RescoBorderStyle.RaisedInner ? Border3DStyle.RaisedInner
                    : style == RescoBorderStyle.RaisedOuter ? Border3DStyle.RaisedOuter : Border3DStyle.Raised;
                ControlPaint.DrawBorder3D(g, r, b);
                return;
            }
            if (size < 1) size = 1;
            using (Pen p = new Pen(color, size))
            {
                p.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
        }

        /// <summary>StringFormat for a ContentAlignment value (0 = middle left).</summary>
        public static StringFormat Format(ContentAlignment a, bool wrap)
        {
            if (a == 0) a = ContentAlignment.MiddleLeft;
            int v = (int)a;
            StringFormat f = new StringFormat();
            f.Alignment = (v & 0x111) != 0 ? StringAlignment.Near : (v & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            f.LineAlignment = v < 0x10 ? StringAlignment.Near : v < 0x100 ? StringAlignment.Center : StringAlignment.Far;
            f.Trimming = StringTrimming.EllipsisCharacter;
            if (!wrap) f.FormatFlags = StringFormatFlags.NoWrap;
            return f;
        }
    }
}

namespace Resco.Controls.ScrollBar
{
    public enum ScrollBarTrackClickBehavior { }

    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
        public int UpButtonHeight { get; set; }
        public int DownButtonHeight { get; set; }
        public int ExtensionWidth { get; set; }
        public ScrollBarTrackClickBehavior TrackClickBehavior { get; set; }
    }

    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
        public int LeftButtonWidth { get; set; }
        public int RightButtonWidth { get; set; }
        public int ExtensionHeight { get; set; }
        public ScrollBarTrackClickBehavior TrackClickBehavior { get; set; }
    }
}

namespace Resco.Controls.ProgressBar
{
    public enum ProgressBarBorderStyle { NotSet }

    public class MarginPadding
    {
        public int Left, Top, Right, Bottom;

        public MarginPadding(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
    }

    /// <summary>Bar from 0 to 100 in BarColor over BackColor, with the value as percent text.</summary>
    public class ProgressBar : Control
    {
        private int value;

        public ProgressBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color BarColor { get; set; } = Color.ForestGreen;
        public MarginPadding BarMargins { get; set; } = new MarginPadding(0, 0, 0, 0);
        public ProgressBarBorderStyle BorderStyle { get; set; }

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(0, Math.Min(100, value)); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = new Rectangle(BarMargins.Left, BarMargins.Top,
                Width - BarMargins.Left - BarMargins.Right, Height - BarMargins.Top - BarMargins.Bottom);
            using (SolidBrush b = new SolidBrush(BarColor))
                e.Graphics.FillRectangle(b, r.X, r.Y, r.Width * value / 100, r.Height);
            using (StringFormat f = RescoDraw.Format(ContentAlignment.MiddleCenter, false))
            using (SolidBrush b = new SolidBrush(ForeColor))
                e.Graphics.DrawString(value + "%", Font, b, ClientRectangle, f);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
        }
    }
}
