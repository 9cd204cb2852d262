/*
 * An ImageButton that is disabled and not auto-sized, used as a label, with an integer Style
 * (default 1) and named constants for it.
 */
using Resco.Controls.OutlookControls;

namespace Sense
{
    public class MyLabel : ImageButton
    {
		public MyLabel(ClassAppBase app) 
            : this()
        {
		}

		public MyLabel()
		{
			InitializeComponent();
		}

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyLabel
            // 
            this.AutoSize = false;
            this.Enabled = false;
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Index into the app's per-style arrays. Both Styles.LabelDb and Styles.Normal equal 1,
		/// the default.
		/// </summary>
		int style = 1;

		public int Style {
			get { return style; }
			set { style = value; }
		}

		/// <summary>
		/// Designer names for Style (labels 0..3 in the app's arrays).
		/// </summary>
		public static class Styles
		{
			public const int LabelDb = 1;
			public const int Normal = 1;
			public const int TextDb = 3;
		}

		public static class enumStyle
		{
			public const int LabelNormal = 1;
			public const int Rechteck = 3;
		}
	}
}
