// Stands in for the Resco control library: Resco.Controls.CommonControls, written from its callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.OutlookControls;

namespace Resco.Controls.CommonControls
{
    /// <summary>Designer names for the int Style of a label: the index into the app's label style arrays.</summary>
    public static class ComplexStyle
    {
        public const int Default = 1;
        public const int Desktop = 2;
        public const int Chrome = 3;
    }

    /// <summary>Text box that edits like a TextBox; its border is a RescoBorderStyle.</summary>
    public class TouchTextBox : TextBox
    {
        private RescoBorderStyle borderStyle = RescoBorderStyle.Single;

        public TouchTextBox()
        {
            AutoSize = false;
        }

        public new RescoBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == RescoBorderStyle.None ? System.Windows.Forms.BorderStyle.None
                    : (value & RescoBorderStyle.Raised) != 0 ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>Setting the text keeps the caret where it was, capped at the new length.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { int pos = SelectionStart; base.Text = value; SelectionStart = Math.Min(pos, TextLength); }
        }

        public bool BorderShadow { get; set; }
        public int BorderCornerSize { get; set; }
        public int ButtonSpace { get; set; }
        public int ButtonTextSpace { get; set; }
        public int CaretWidth { get; set; }
        public Rectangle ContentMargin { get; set; }
        public Color DisabledForeColor { get; set; }
        public Color SelectedBackColor { get; set; }
        public Color SelectedForeColor { get; set; }
    }

    public class ScrollBarProperties
    {
        public bool Enabled { get; set; } = true;
        public bool Show { get; set; } = true;
    }

    /// <summary>Panel that paints GradientBackColor once both its colours are set.</summary>
    public class TouchPanel : Panel
    {
        public TouchPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public GradientColor GradientBackColor { get; } = new GradientColor();
        public ScrollBarProperties HScrollBarProperties { get; } = new ScrollBarProperties();
        public ScrollBarProperties VScrollBarProperties { get; } = new ScrollBarProperties();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!GradientBackColor.Fill(e.Graphics, ClientRectangle)) base.OnPaintBackground(e);
        }
    }

    public class TouchContainer : Panel
    {
    }

    public class TouchCheckBox : CheckBox
    {
        public bool AutoTransparent { get; set; }

        /// <summary>Kept for the designer; the box is drawn by CheckBox in its own size.</summary>
        public Size CheckBoxSize { get; set; }
    }
}
