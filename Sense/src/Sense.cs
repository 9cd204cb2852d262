namespace Sense
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Red-framed popup sized to its text, at most three lines high.
	/// </summary>
	public class FormMessage : Form
	{
		private System.ComponentModel.IContainer components = null;
		public ClassAppBase theApp;
		private int left;
		private int top;
		private int width;
		private int height;
    private Label lbText1;

		public FormMessage()
		{
			InitializeComponent();
			ShowInTaskbar = false;
			// Without a window manager OnActivated never runs, so the border goes here too.
			FormBorderStyle = FormBorderStyle.None;
			this.Size = new Size(0,0);
		}


		/// <summary>
		/// form must not be null, because its Width, Left and Top are read. x and y are base units
		/// and get scaled.
		/// </summary>
		public void Show(string text, FormBase form, int x, int y)
		{
			if (this.Visible)
				this.Hide();
			lbText1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20 * (float)theApp.fFactorFont, System.Drawing.FontStyle.Bold);
			left = (int) (x * theApp.fFactorX);
			top = (int)(y * theApp.fFactorY);
			height = (int)(43 * theApp.fFactorY);
			lbText1.Text = text;
			Graphics g = this.CreateGraphics();
			SizeF size = g.MeasureString(lbText1.Text, lbText1.Font);
			width = (int) (size.Width + 20);
			// Available width is form.Width - left. With fFactorY 1, height is 43; text wider than
			// the available width gives 73, and text wider than twice it gives 103. Longer text
			// still gets 103.
			if (size.Width > 2 * (form.Width - left))
			{
				width = form.Width - left;
				height = height * 3 - 26;
			}
			else if (size.Width > form.Width - left)
			{
				width = form.Width - left;
				height = height * 2 - 13;
			}
			// Under mono a changed owner moves the window into mono's unmapped 1x1 window (X11), where it
			// is never seen. So the owner is set first and the window made anew, on top of the screen.
			Owner = form;
			RecreateHandle();
			// The extra 30 is added after scaling.
			this.Bounds = new Rectangle(form.Left + left, form.Top + top + 30, width, height);
			// The 3-pixel inset keeps the label inside the red frame.
			lbText1.Bounds = new Rectangle(3,3, width-6, height-6);

			if (form != null)
			{
				base.Show(form);
			}
			else
				base.Show();
		} //Show

		protected override void OnActivated(System.EventArgs e)
		{
			// The border is removed on every activation.
			this.FormBorderStyle = FormBorderStyle.None;
		}

		private void FormMessage_Paint(object sender, PaintEventArgs e)
		{
			Pen pen = new Pen(System.Drawing.Color.FromArgb(255,0,0));
			pen.Width = 4;
			// A 4-wide pen centered on a rectangle at 2,2 covers 0 to 4 pixels in from each edge,
			// so the frame stays inside the window.
			e.Graphics.DrawRectangle(pen, 2, 2, width - 4, height - 4);
		}


		/// <summary>
		/// Bereinigung der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbText1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbText1
			// 
			this.lbText1.ForeColor = System.Drawing.Color.Red;
			this.lbText1.Location = new System.Drawing.Point(6, 18);
			this.lbText1.Name = "lbText1";
			this.lbText1.Size = new System.Drawing.Size(113, 69);
			this.lbText1.TabIndex = 0;
			this.lbText1.Text = "label1";
			// 
			// FormMessage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(232, 204);
			this.Controls.Add(this.lbText1);
			this.Name = "FormMessage";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMessage_Paint);
			this.ResumeLayout(false);

		}
		#endregion

	}


  public static class ProductKeyGenerator
  {
   /// <summary>
   /// Takes every second character of newKey in groups of four, with str between groups. Example:
   /// length 16 and "0123456789ABCDEF" give "0246-8ACE". The loop ends only when k equals length.
   /// </summary>
   static string AppendSpecifiedStr(int length, string str, char[] newKey)
   {
    string result = "";
    int k = 0;
    for (int i = 0; i < length; i++)
    {
     k = i;
     for (; k < 8 + i; k += 2)
     {
      result += newKey[k];
     }
     if (k == length) break;
     i = k - 1;
     result += str;
    }
    return result;
   }
   private static string GetSerialKey(SNKeyLength keyLength, string randomStr)
   {
    // Uses the first (int)keyLength characters. Substring throws ArgumentOutOfRangeException if
    // randomStr is shorter.
    string newKey = randomStr.Substring(0, (int)keyLength);
    // Makes hex letters uppercase.
    newKey = newKey.ToUpper();
    char[] key = newKey.ToCharArray();
    string sKeyRes = "";
    switch (keyLength)
    {
     case SNKeyLength.SN16:
      sKeyRes = AppendSpecifiedStr(16, "-", key);
      break;
     case SNKeyLength.SN20:
      sKeyRes = AppendSpecifiedStr(20, "-", key);
      break;
     case SNKeyLength.SN24:
			sKeyRes = AppendSpecifiedStr(24, "-", key);
      break;
     case SNKeyLength.SN28:
      sKeyRes = AppendSpecifiedStr(28, "-", key);
      break;
     case SNKeyLength.SN32:
      sKeyRes = AppendSpecifiedStr(32, "-", key);
      break;
    }
    return sKeyRes;
   }

			/// <summary>
			/// Alphanumeric key generator
			/// </summary>
			/// <param name="keyLength">Product Key Length </param>
			/// <returns>Alphanumeric product key </returns>
			public static string GetSerialKeyAlphaNumeric(SNKeyLength keyLength, string strGuid)
			{
				return GetSerialKey(keyLength, strGuid);
			}

			/// <summary>
			/// Alphanumeric key generator
			/// </summary>
			/// <param name="keyLength">Product Key Length </param>
			/// <returns>Alphanumeric product key </returns>
			public static string GetSerialKeyAlphaNumericRandom(SNKeyLength keyLength)
			{
				Guid g = Guid.NewGuid();
				// The "N" format gives 32 hex digits without dashes.
				string GuidString = g.ToString("N");
				return GetSerialKey(keyLength, GuidString);
			}
		}
}
