/*
 * Holds one keyboard key's position, size, captions, optional icons, colours and style flags, and
 * paints it with GDI+. Constructors fill in the geometry and captions, then call SetFlags to
 * derive a font and default colours from the flags. The overloads that take a font and colours
 * assign them afterwards, so they replace those defaults. PaintKey receives the owning keyboard
 * and form, offsets the key by the keyboard's origin and scales it by the application's X, Y and
 * font factors. It takes the caption from the keyboard's paged text, the shift caption or the
 * normal caption, then draws a flat fill, an optional icon and the text in either the pressed or
 * the normal look.
 */
using System;


using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;




namespace Sense
{
	/// <summary>
	/// Left, Top, Width and Height are unscaled layout units relative to the owning keyboard's
	/// origin; PaintKey converts them to device pixels each time it paints.
	/// </summary>
	public class ClassKey : ICloneable
	{
		#region variables

		/// <summary>
		/// Index -1 marks a key with fixed captions; zero or more makes PaintKey take the caption
		/// from the keyboard's paged text array instead.
		/// </summary>
		private int index;  // Prikaz klavesa s klavesnice
		private int indextext;  // Prikaz klavesa s klavesnice

		private int left;	// X souradnice leveho horniho rohu
		private int top;	// Y souradnice leveho horniho rohu
		private int width;	// Sirka klavesy
		private int height;	// Vyska klavesy

		private int right;
		private int bottom;

		private string text1;	// Text na tlacitku - pokud existuje text a jump, tak ma prednost prvni
		private string text2;	// Text na tlacitku pri zapnutem shift
		
		private string control;	// Obray, ktery se ma zobrazit
		private string jump;	// Skok na dialog na jinou stranku

        /// <summary>
        /// Bit set read by SetFlags for font size and weight, and by PaintKey for text alignment,
        /// vertical placement, border and icon scaling.
        /// </summary>
        private int flags;	// Urceni tlacitka

		private Font textfont;			// Font textu
		private Color textcolor;		// Barva textu
		private Color bgrcolor;			// Barva pozadi - pokud je to gradient, je to horni barva
		private Color bgrcolor2;		// pro gradienty je to dolni barva

		private Bitmap icon;		// Normalni tlacitko
		private Bitmap icon_pressed; // Zmacknute tlacitko

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares this key's Font and Bitmap
        /// objects; only value fields such as position and colours are independent.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

		#endregion

		#region basic konstruktor

		/// <summary>
		/// Caption comes from the keyboard text array through idx; captions, icon and jump stay
		/// null, and SetFlags supplies the font and default colours.
		/// </summary>
		public ClassKey(int x, int y, int cx, int cy, int idx, int keyflags)
		{
			Left = x;
			Top = y;
			Width = cx;
			Height = cy;
			Index = idx;

			Text1 = null;
			Text2 = null;

			Control = null;
			Jump = null;

			Icon = null;

			Flags = keyflags;
			SetFlags();
		}

		/// <summary>
		/// Font and colours are assigned after SetFlags because SetFlags would otherwise overwrite
		/// them with its defaults.
		/// </summary>
		public ClassKey(int x, int y, int cx, int cy, int idx, int keyflags, Font keyfont, Color keytextcolor, Color keybgrcolor, Color keybgrcolor2)
		{
			Left = x;
			Top = y;
			Width = cx;
			Height = cy;
			Index = idx;

			Text1 = null;
			Text2 = null;

			Control = null;
			Jump = null;

			Icon = null;

			Flags = keyflags;
			SetFlags();

			TextFont = keyfont;
			TextColor = keytextcolor;
			BgrColor = keybgrcolor;
			BgrColor2 = keybgrcolor2;
		}
		
		// Konstruktor s pevnou velikosti a pevnym textem
		public ClassKey(int x, int y, int cx, int cy, string key_text1, string key_text2, int keyflags, params Bitmap[] bitmap)
		{
			Left = x;
			Top = y;
			Width = cx;
			Height = cy;
			Index = -1;

			Text1 = key_text1;
			Text2 = key_text2;

			Control = null;
			Jump = null;

            // At most two bitmaps are kept: the first is the normal icon, the second the pressed
            // icon, and any further ones are ignored. With a single bitmap the pressed look draws
            // no icon, and an explicit null, as the chaining overloads pass, lands in the first
            // branch.
            if (bitmap == null)
            {
                Icon = null;
                Icon_Pressed = null;
            }
            else
            {
                for (int i = 0; i < bitmap.Length; i++)
                {
                    if (i == 0) Icon = bitmap[i];
                    if (i == 1) Icon_Pressed = bitmap[i];
                }
            }

			Flags = keyflags;
			SetFlags();
		}

		// Without flags the key gets the large font of the keys beside it.
		public ClassKey(int x, int y, int cx, int cy, string key_text1, string key_text2)
			: this(x, y, cx, cy, key_text1, key_text2, (int)KeyFlags.FontLarge, null)
		{
		}

		/// <summary>
		/// Chains with KeyFlags.FontLarge and a null bitmap array, so this key has no icons.
		/// </summary>
		public ClassKey(int x, int y, int cx, int cy, string key_text1, string control_id, string jump_id)
			: this(x, y, cx, cy, key_text1, control_id, jump_id, (int)KeyFlags.FontLarge, null)
		{
		}

		/// <summary>
		/// Fixed-caption key with explicit styling; as in the other styled overloads, font and
		/// colours come after SetFlags so they survive its defaults.
		/// </summary>
		public ClassKey(int x, int y, int cx, int cy, string key_text1, string key_text2, int keyflags, Font keyfont, Color keytextcolor, Color keybgrcolor, Color keybgrcolor2, params Bitmap[] bitmap)
		{
			Left = x;
			Top = y;
			Width = cx;
			Height = cy;
			
			Index = -1;

			Text1 = key_text1;
			Text2 = key_text2;

			Control = null;
			Jump = null;

            if (bitmap == null)
            {
                Icon = null;
                Icon_Pressed = null;
            }
            else
            {
                for (int i = 0; i < bitmap.Length; i++)
                {
                    if (i == 0) Icon = bitmap[i];
                    if (i == 1) Icon_Pressed = bitmap[i];
                }
            }

			Flags = keyflags;
			SetFlags();

			TextFont = keyfont;
			TextColor = keytextcolor;
			BgrColor = keybgrcolor;
			BgrColor2 = keybgrcolor2;
		}

		/// <summary>
		/// Key with a control id and a jump target but no shift caption: Text2 stays null, so
		/// PaintKey shows Text1 even while Shift is on.
		/// </summary>
		public ClassKey(int x, int y, int cx, int cy, string key_text1, string control_id, string jump_id, int keyflags, params Bitmap[] bitmap)
		{
			Left = x;
			Top = y;
			Width = cx;
			Height = cy;
			Index = -1;

			Text1 = key_text1;
			Text2 = null;

			Control = control_id;
			Jump = jump_id;

            if (bitmap == null)
            {
                Icon = null;
                Icon_Pressed = null;
            }
            else
            {
                for (int i = 0; i < bitmap.Length; i++)
                {
                    if (i == 0) Icon = bitmap[i];
                    if (i == 1) Icon_Pressed = bitmap[i];
                }
            }

			Flags = keyflags;
			SetFlags();
		}

		/// <summary>
		/// Control and jump key with explicit styling, again applying font and colours only after
		/// SetFlags.
		/// </summary>
		public ClassKey(int x, int y, int cx, int cy, string key_text1, string control_id, string jump_id, int keyflags, Font keyfont, Color keytextcolor, Color keybgrcolor, Color keybgrcolor2, params Bitmap[] bitmap)
		{
			Left = x;
			Top = y;
			Width = cx;
			Height = cy;
			Index = -1;

			Text1 = key_text1;
			Text2 = null;

			Control = control_id;
			Jump = jump_id;

            if (bitmap == null)
            {
                Icon = null;
                Icon_Pressed = null;
            }
            else
            {
                for (int i = 0; i < bitmap.Length; i++)
                {
                    if (i == 0) Icon = bitmap[i];
                    if (i == 1) Icon_Pressed = bitmap[i];
                }
            }

			Flags = keyflags;
			SetFlags();

			TextFont = keyfont;
			TextColor = keytextcolor;
			BgrColor = keybgrcolor;
			BgrColor2 = keybgrcolor2;
		}

		/// <summary>
		/// Resets TextColor, BgrColor and BgrColor2 to black, white and light gray on every call,
		/// so colours set earlier are lost; assign custom colours after calling it. Text is regular
		/// only when KeyRegular is set, otherwise bold.
		/// </summary>
		public void SetFlags()
		{
			TextColor = Color.Black;
			BgrColor = Color.White;
			BgrColor2 = Color.LightGray;
			FontStyle fs;
			if ((Flags & (int)KeyboardFlags.KeyRegular) > 0) fs = FontStyle.Regular;
			else fs = FontStyle.Bold;

			float fsize;
			// Only the first size flag found in this order counts: Large, Big, Small, Tiny. With
			// no size flag the font is 12.5pt.
			if ((Flags & (int)KeyboardFlags.KeyFontLarge) > 0) fsize=16.5f;
			else if ((Flags & (int)KeyboardFlags.KeyFontBig) > 0) fsize= 20f;
			else if ((Flags & (int)KeyboardFlags.KeyFontSmall) > 0) fsize= 9;
			else if ((Flags & (int)KeyboardFlags.KeyFontTiny) > 0) fsize= 7.5f;
			else fsize=12.5f;
			// This is the unscaled size; PaintKey multiplies it by the application's font factor
			// when drawing.
			TextFont = new Font(FontFamily.GenericSansSerif, fsize, fs);
		}

		#endregion

		#region Get/Set

		public int Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		public int IndexText
		{
			get
			{
				return indextext;
			}
			set
			{
				indextext = value;
			}
		}

		public int Left
		{
			get
			{
				return left;
			}
			set
			{
				left = value;
			}
		}

		public int Top
		{
			get
			{
				return top;
			}
			set
			{
				top = value;
			}
		}

		public int Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
			}
		}

		public int Height
		{
			get
			{
				return height;
			}
			set
			{
				height = value;
			}
		}

		/// <summary>
		/// Computed from left and width on each read, so it follows any change to Left or Width.
		/// </summary>
		public int Right
		{
			get
			{
                return left + width;
			}
		}

		public int Bottom
		{
			get
			{
                return top + height;
			}
		}

		public string Text1
		{
			get
			{
				return text1;
			}
			set
			{
				text1 = value;
			}
		}

		public string Text2
		{
			get
			{
				return text2;
			}
			set
			{
				text2 = value;
			}
		}

		public string Control
		{
			get
			{
				return control;
			}
			set
			{
				control = value;
			}
		}

		public string Jump
		{
			get
			{
				return jump;
			}
			set
			{
				jump = value;
			}
		}

		public int Flags
		{
			get
			{
				return flags;
			}
			set
			{
				flags = value;
			}
		}

		public Font TextFont
		{
			get
			{
				return textfont;
			}
			set
			{
				textfont = value;
			}
		}

		public Color TextColor
		{
			get
			{
				return textcolor;
			}
			set
			{
				textcolor = value;
			}
		}

		public Color BgrColor
		{
			get
			{
				return bgrcolor;
			}
			set
			{
				bgrcolor = value;
			}
		}

		public Color BgrColor2
		{
			get
			{
				return bgrcolor2;
			}
			set
			{
				bgrcolor2 = value;
			}
		}

		public Bitmap Icon
		{
			get
			{
				return icon;
			}
			set
			{
				icon = value;
			}
		}

		public Bitmap Icon_Pressed
		{
			get
			{
				return icon_pressed;
			}
			set
			{
				icon_pressed = value;
			}
		}

		#endregion

		#region paint key

		/// <summary>
		/// thiskey and pressed together select the pressed look, a BgrColor fill with Icon_Pressed;
		/// any other combination draws the normal look, a BgrColor2 fill with Icon.
		/// </summary>
		public void PaintKey(FormBase form, Graphics g, ClassKeyboard keyboard, bool thiskey, bool pressed, int iKey)
		{

			string FontName = TextFont.Name; float FontSize = TextFont.Size; FontStyle FontSt = TextFont.Style;
			// Font size is scaled by fFactorFont; for example, a 16.5pt key font with a factor of
			// 1.5 is drawn at 24.75pt.
			Font new_font = new Font(FontName, FontSize * (float)form.theApp.fFactorFont, FontSt);

			RectangleF usedpos;
			string drawtext="";

			// Paged text element is (act_page - 1) * page_length + Index; for example, page 2,
			// page length 10 and Index 3 give element 13, and a missing or shorter array leaves
			// the caption empty. Other keys show Text2 while the keyboard's Shift is on and Text2
			// exists, otherwise Text1.
			if (Index > -1)
			{
				if (keyboard.text_array == null) drawtext =""; 
				else
					if ((keyboard.act_page - 1) * keyboard.page_length + Index < keyboard.text_array.GetLength(0))
					drawtext = keyboard.text_array[(keyboard.act_page - 1) * keyboard.page_length + Index];
				else drawtext="";
			}
			else if ((keyboard.Shift) && (text2 != null)) drawtext = text2;
			else drawtext=text1;

			SizeF strsize = g.MeasureString(drawtext, new_font);

			// Key rectangle in device pixels, from the keyboard origin plus the key offset scaled
			// by fFactorX and fFactorY; the block below replaces it, so this value is only a
			// starting point.
			usedpos = new RectangleF((keyboard.Left + Left)*form.theApp.fFactorX, (keyboard.Top + Top)*form.theApp.fFactorY, Width*form.theApp.fFactorX, Height*form.theApp.fFactorY);

			StringFormat sf = new StringFormat();
			// KeyText takes precedence over KeyNumeric, giving left, right or centred text in that
			// order; KeyMultiChar additionally turns off wrapping.
			if ((Flags & (int) KeyboardFlags.KeyText) > 0) sf.Alignment=StringAlignment.Near;
			else if ((Flags & (int) KeyboardFlags.KeyNumeric) > 0) sf.Alignment=StringAlignment.Far;
			else sf.Alignment = StringAlignment.Center;
			if ((Flags & (int) KeyboardFlags.KeyMultiChar) > 0) sf.FormatFlags = StringFormatFlags.NoWrap;
				


			// Upravime usedpos podle paramteru KeyCenter, KeyBottom

			float wheight = (strsize.Height / (float)form.theApp.fFactorY);
			// Dividing by the scale factors turns the measured text size back into layout units so
			// it can be compared with Width and Height.
			float wwidth = (strsize.Width / (float)form.theApp.fFactorX);

			// First match wins. KeyCenter uses the plain key rectangle, and KeyBottom places the
			// top at 10 units above the bottom edge, raised by the text height. Text that fits, or
			// any MultiChar text, is centred as one line: Height 60 and text height 20 give an
			// offset of 20. Wider text, expected to wrap, is centred as two lines: (60 - 40)/2 =
			// 10.
			if ((Flags & (int) KeyboardFlags.KeyCenter) > 0) usedpos = new RectangleF((keyboard.Left + Left)*form.theApp.fFactorX, (keyboard.Top + Top)*form.theApp.fFactorY, Width*form.theApp.fFactorX, Height*form.theApp.fFactorY);
			else if ((Flags & (int) KeyboardFlags.KeyBottom) > 0) usedpos = new RectangleF((keyboard.Left + Left)*form.theApp.fFactorX, (keyboard.Top + Top + Height - 10)*form.theApp.fFactorY - wheight, Width*form.theApp.fFactorX, Height*form.theApp.fFactorY);
			else if ((wwidth < Width) || ((Flags & (int) KeyboardFlags.KeyMultiChar) > 0))
				usedpos = new RectangleF((keyboard.Left + Left)*form.theApp.fFactorX, (keyboard.Top + Top + (Height - wheight)/2)*form.theApp.fFactorY, Width*form.theApp.fFactorX, Height*form.theApp.fFactorY);
			else usedpos = new RectangleF((keyboard.Left + Left)*form.theApp.fFactorX, (keyboard.Top + Top + (Height - wheight*2)/2)*form.theApp.fFactorY, Width*form.theApp.fFactorX, Height*form.theApp.fFactorY);

			// The 2px pen in the text colour draws the outline below; bsb is the brush for the
			// caption.
			Pen ap = new Pen(TextColor);
			ap.Width = 2;
			Pen bp = new Pen(BgrColor);
			bp.Width = 2;
			Pen cp = new Pen(Color.White);
			cp.Width = 2;

			SolidBrush asb = new SolidBrush(BgrColor);
			SolidBrush bsb = new SolidBrush(TextColor);

			// Inset in pixels of the background fill from each key edge; a value of 1 leaves a
			// one-pixel gap around the fill.
			int border = 1;

			// Pokud chceme borderline
			if ((Flags & 0x20000) != 0) 
			{
				// Draws a 2px outline one pixel outside the key in the text colour, then drops the
				// inset to zero so the fill meets the outline.
				g.DrawRectangle(ap, (int)((keyboard.Left + Left)*form.theApp.fFactorX - border), (int)((keyboard.Top + Top)*form.theApp.fFactorY - border), (int)(Width*form.theApp.fFactorX + border*2), (int)(Height*form.theApp.fFactorY + border*2));
				border = 0;
			}

			// KeyNoBorder also makes the fill run edge to edge.
			if ((Flags & (int) KeyboardFlags.KeyNoBorder) != 0) border = 0;

			if (thiskey && pressed)
			{
				RectangleF usedpos2 = new RectangleF((float) (keyboard.Left + left)*form.theApp.fFactorX + border, (float) (keyboard.Top + top)*form.theApp.fFactorY + border, 
					(float) width*form.theApp.fFactorX - border*2, (float) height*form.theApp.fFactorY - border*2);
				// Start and end colours are equal, so the gradient brush gives a flat BgrColor
				// fill.
				LinearGradientBrush gbr1 = new LinearGradientBrush(usedpos2, this.BgrColor, this.BgrColor, LinearGradientMode.Vertical);
				g.FillRectangle(gbr1, usedpos2);

				if (Icon_Pressed != null)
				{
					Rectangle destRect;
					// Draws a centred square two thirds of the shorter side; for example, Width 90
					// and Height 60 give a 40-unit square at x offset 25 and y offset 10. The
					// arithmetic is done in integer layout units before scaling.
					if ((Flags & (int) KeyboardFlags.KeyIconScalePercent66) != 0)
					{
						if (Width > Height)
							destRect = new Rectangle(
								(int) ((keyboard.Left + Left + (Width - Height*2/3)/2)*form.theApp.fFactorX),
								(int) ((keyboard.Top + Top + Height/6)*form.theApp.fFactorY),
								(int) (Height*form.theApp.fFactorX*2/3),
								(int) (Height*form.theApp.fFactorY*2/3));
						else
							destRect = new Rectangle(
								(int) ((keyboard.Left + Left + Width/6)*form.theApp.fFactorX),
								(int) ((keyboard.Top + Top + (Height - Width*2/3)/2)*form.theApp.fFactorY),
								(int) (Width*form.theApp.fFactorX*2/3),
								(int) (Width*form.theApp.fFactorY*2/3));
					}
					else if ((Flags & (int) KeyboardFlags.KeyIconScaleSquareMin) != 0)
					{
						// Uses the shorter scaled side as a centred square; for example, 80 by 50
						// pixels gives a 50-pixel square moved down by 15.
						int hh=(int)(Height*form.theApp.fFactorY);
						int ww=(int)(Width*form.theApp.fFactorX);
						if (hh > ww)
						{
							int hh2 = (int)((hh - ww)/2.0);
							destRect = new Rectangle((int)((keyboard.Left + Left)*form.theApp.fFactorX), 
								(int)((keyboard.Top + Top)*form.theApp.fFactorY)+ hh2, ww, ww);
						}
						else
						{
							int ww2 = (int)((ww - hh)/2.0);
							destRect = new Rectangle((int)((keyboard.Left + Left)*form.theApp.fFactorX)+ww2, 
								(int)((keyboard.Top + Top)*form.theApp.fFactorY), hh, hh);
						}
					}
					else if ((Flags & (int) KeyboardFlags.KeyIconScaleStretch) != 0)
						destRect = new Rectangle((int)((keyboard.Left + Left)*form.theApp.fFactorX), (int)((keyboard.Top + Top)*form.theApp.fFactorY), (int)(Width*form.theApp.fFactorX), (int)(Height*form.theApp.fFactorY));
					else
					{
						// Stretch above fills the whole key and ignores the bitmap's aspect ratio.
						// This default works like SquareMin on 80% of the height: Height 100 and
						// Width 120 at factor 1 give an 80-pixel square 20 pixels in, flush with
						// the top, leaving the lowest fifth clear.
						int hh=(int)(Height*form.theApp.fFactorY*0.8);
						int ww=(int)(Width*form.theApp.fFactorX);
						if (hh > ww)
						{
							int hh2 = (int)((hh - ww)/2.0);
							destRect = new Rectangle((int)((keyboard.Left + Left)*form.theApp.fFactorX), 
								(int)((keyboard.Top + Top)*form.theApp.fFactorY)+ hh2, ww, ww);
						}
						else
						{
							int ww2 = (int)((ww - hh)/2.0);
							destRect = new Rectangle((int)((keyboard.Left + Left)*form.theApp.fFactorX)+ww2, 
								(int)((keyboard.Top + Top)*form.theApp.fFactorY), hh, hh);
						}
					}

					// An empty ImageAttributes applies no colour change, and the whole bitmap is
					// scaled into destRect.
					ImageAttributes attr = new ImageAttributes();

					g.DrawImage(Icon_Pressed, destRect, 0, 0, Icon_Pressed.Width, Icon_Pressed.Height, GraphicsUnit.Pixel, attr);
				}

				// The caption is drawn after the icon so it lies on top of it.
				if (drawtext != "") g.DrawString(drawtext, new_font, bsb, usedpos, sf);
			}
			else
			{
				RectangleF usedpos2 = new RectangleF((float) (keyboard.Left + left)*form.theApp.fFactorX + border, (float) (keyboard.Top + top)*form.theApp.fFactorY + border, 
					(float) width*form.theApp.fFactorX - border*2, (float) height*form.theApp.fFactorY - border*2);
				// Normal look uses the same flat-fill approach with BgrColor2; the icon placement
				// below repeats the pressed branch line for line, so any change must be made in
				// both places.
				LinearGradientBrush gbr1 = new LinearGradientBrush(usedpos2, this.BgrColor2, this.BgrColor2, LinearGradientMode.Vertical);
				g.FillRectangle(gbr1, usedpos2);

				if (Icon != null)
				{
					Rectangle destRect;
					if ((Flags & (int) KeyboardFlags.KeyIconScalePercent66) != 0)
					{
						if (Width > Height)
							destRect = new Rectangle(
								(int) ((keyboard.Left + Left + (Width - Height*2/3)/2)*form.theApp.fFactorX),
								(int) ((keyboard.Top + Top + Height/6)*form.theApp.fFactorY),
								(int) (Height*form.theApp.fFactorX*2/3),
								(int) (Height*form.theApp.fFactorY*2/3));
						else
							destRect = new Rectangle(
								(int) ((keyboard.Left + Left + Width/6)*form.theApp.fFactorX),
								(int) ((keyboard.Top + Top + (Height - Width*2/3)/2)*form.theApp.fFactorY),
								(int) (Width*form.theApp.fFactorX*2/3),
								(int) (Width*form.theApp.fFactorY*2/3));
					}
					else if ((Flags & (int) KeyboardFlags.KeyIconScaleSquareMin) != 0)
					{
						int hh=(int)(Height*form.theApp.fFactorY);
						int ww=(int)(Width*form.theApp.fFactorX);
						if (hh > ww)
						{
							int hh2 = (int)((hh - ww)/2.0);
							destRect = new Rectangle((int)((keyboard.Left + Left)*form.theApp.fFactorX), 
								(int)((keyboard.Top + Top)*form.theApp.fFactorY)+ hh2, ww, ww);
						}
						else
						{
							int ww2 = (int)((ww - hh)/2.0);
							destRect = new Rectangle((int)((keyboard.Left + Left)*form.theApp.fFactorX)+ww2, 
								(int)((keyboard.Top + Top)*form.theApp.fFactorY), hh, hh);
						}
					}
					else if ((Flags & (int) KeyboardFlags.KeyIconScaleStretch) != 0)
						destRect = new Rectangle((int)((keyboard.Left + Left)*form.theApp.fFactorX), (int)((keyboard.Top + Top)*form.theApp.fFactorY), (int)(Width*form.theApp.fFactorX), (int)(Height*form.theApp.fFactorY));
					else
					{
						int hh=(int)(Height*form.theApp.fFactorY*0.8);
						int ww=(int)(Width*form.theApp.fFactorX);
						if (hh > ww)
						{
							int hh2 = (int)((hh - ww)/2.0);
							destRect = new Rectangle((int)((keyboard.Left + Left)*form.theApp.fFactorX), 
								(int)((keyboard.Top + Top)*form.theApp.fFactorY)+ hh2, ww, ww);
						}
						else
						{
							int ww2 = (int)((ww - hh)/2.0);
							
							destRect = new Rectangle((int)((keyboard.Left + Left)*form.theApp.fFactorX)+ww2, 
								(int)((keyboard.Top + Top)*form.theApp.fFactorY), hh, hh);
						}
					}

					ImageAttributes attr = new ImageAttributes();
					g.DrawImage(Icon, destRect, 0, 0, Icon.Width, Icon.Height, GraphicsUnit.Pixel, attr);
				}

				// Captions left empty by the paged text lookup are skipped.
				if (drawtext != "") g.DrawString(drawtext, new_font, bsb, usedpos, sf);
			}
		}

		#endregion

	}
}
