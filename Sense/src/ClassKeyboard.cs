/*
 * Draws an on-screen keyboard made of ClassKey entries and turns taps on it into input for the
 * owning FormKeyb. MouseDown hit-tests a tap, marks that key as held and schedules a repaint of
 * just that key. MouseUp then checks that the release landed on the same key and dispatches it:
 * paging, Shift or Insert toggles, clicking or filling a named form control, moving focus, picking
 * an entry from a paged value list, or sending keystrokes through keybd_event and SendKeys.
 * Positions are kept in unscaled design units and multiplied by the app's fFactorX and fFactorY
 * only when drawing or invalidating. Every repaint goes through a short one-shot timer that
 * invalidates mRect on the form or, when Panel is set, on form.keybpanel.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace Sense
{
    public class ClassKeyboard
    {
		/// <summary>
		/// Fills the buffer with the name of the active keyboard layout; SonderZeichen compares it
		/// to choose how '+' is typed.
		/// </summary>
		[DllImport("user32", EntryPoint="GetKeyboardLayoutName")]
		private static extern bool GetKeyboardLayoutName(StringBuilder pwszKLID);

		/// <summary>
		/// Holds the IndexText of the last key whose Text1 was written into a masked text box in
		/// MouseUp.
		/// </summary>
		private int		indextext;

        /// <summary>
        /// Position and size in unscaled design units, relative to the form; for a panel keyboard
        /// MouseDown and MouseUp add the panel offset to the pointer before comparing against
        /// these.
        /// </summary>
        private int     left;
        private int     top;
        private int     width;
        private int     height;
        /// <summary>
        /// Current page of the value list, counted from 1; the list constructors start it at 1,
        /// while the plain constructors leave it at 0.
        /// </summary>
        public  int     act_page;
        /// <summary>
        /// Page count; page_down stops at this value, and the drag-to-scroll in MouseUp needs it
        /// above 1.
        /// </summary>
        public  int     tot_pages;
        /// <summary>
        /// Entries per page, used to turn a key's Index into a position in the value arrays.
        /// </summary>
        public  int     page_length;
        /// <summary>
        /// Labels parallel to the value arrays; a null label marks a slot that a tap ignores.
        /// </summary>
        public  string[] text_array;
        /// <summary>
        /// Each list constructor sets only one of the two value arrays and nulls the other; MouseUp
        /// checks both for null and writes from whichever exists.
        /// </summary>
        public  long[]    value_long_array;
        public  string[] value_text_array;
        /// <summary>
        /// Name of the form control that receives values chosen through Index keys.
        /// </summary>
        private string  editbox;
        public  ClassKey[]  keys;

        /// <summary>
        /// Pressed says a key is held down, and PressedKey is its position in keys or -1 for none;
        /// MouseUp clears Pressed first and PressedKey only after dispatching the key.
        /// </summary>
        private bool pressed = false;
        private int pressedkey = -1;
        /// <summary>
        /// Starts on; toggled by the btShift key and read when choosing between Text1 and Text2.
        /// </summary>
        private bool shift = true;
        private bool insert = true;
		private ClassKeyboard with_keyboard = null;
		private bool pagination = true;
        public  System.Drawing.Color BackColor = System.Drawing.Color.Black;
        /// <summary>
        /// Area to repaint on the next timer tick, in scaled pixels relative to the form or, with
        /// Panel, to keybpanel.
        /// </summary>
        private Rectangle mRect;
        /// <summary>
        /// Surface the timer invalidates; every site that enables the timer sets this first.
        /// </summary>
        private FormKeyb mForm;
        private System.Windows.Forms.Timer mKeyTimer;
        /// <summary>
        /// Raw pointer Y values, taken before scaling; their difference decides the drag direction
        /// when a release misses the held key.
        /// </summary>
        private int downY;
        private int upY;
        private bool panel;
        private ClassKeyboard behind;

        /// <summary>
        /// Builds a keyboard without a value list: tot_pages is 0 and act_page stays 0, so
        /// page_down, page_up and the drag-to-scroll never act.
        /// </summary>
        public ClassKeyboard(ClassAppBase app, int x, int y, int cx, int cy, ClassKey[] keys_array, ClassKeyboard with)
        {
            this.left = x;
            this.top = y;
            this.width =cx;
            this.height = cy;
            this.keys = keys_array;
            this.tot_pages = 0;
			this.with_keyboard = with;
			this.panel = false;
            this.InitTimer();
        }

        public ClassKeyboard(ClassAppBase app, int x, int y, int cx, int cy, ClassKey[] keys_array)
            : this(app, x, y, cx, cy, keys_array, null)
        {
        }

        /// <summary>
        /// Builds a paged selection keyboard whose Index keys write numbers from key_long_array
        /// into the control named by control; value_text_array is nulled so MouseUp takes only the
        /// numeric path.
        /// </summary>
        public ClassKeyboard(ClassAppBase app, int x, int y, int cx, int cy, ClassKey[] keys_array, string[] key_text_array, long[] key_long_array, string control, int length, int pages, ClassKeyboard with)
        {
            this.left = x;
            this.top = y;
            this.width =cx;
            this.height = cy;
            this.keys = keys_array;
            this.page_length = length;
            this.act_page = 1;
            this.tot_pages = pages;
            this.text_array = key_text_array;
            this.value_long_array = key_long_array;
            this.value_text_array = null;
            this.editbox = control;
			this.with_keyboard = with;
			this.panel = false;
            this.InitTimer();
        }

        /// <summary>
        /// Same as the numeric list keyboard, but Index keys write strings from
        /// key_textvalue_array, and the entry "&lt; ABC &gt;" switches the form to its alphabetic
        /// keyboard.
        /// </summary>
        public ClassKeyboard(ClassAppBase app, int x, int y, int cx, int cy, ClassKey[] keys_array, string[] key_text_array, string[] key_textvalue_array, string control, int length, int pages, ClassKeyboard with)
        {
            this.left = x;
            this.top = y;
            this.width =cx;
            this.height = cy;
            this.keys = keys_array;
            this.page_length = length;
            this.act_page = 1;
            this.tot_pages = pages;
            this.text_array = key_text_array;
            this.value_long_array = null;
            this.value_text_array = key_textvalue_array;
            this.editbox = control;
			this.with_keyboard = with;
			this.panel = false;
            this.InitTimer();
        }

        /// <summary>
        /// Creates the repaint timer disabled with a 2 ms interval; the mouse handlers enable it
        /// after setting mRect and mForm, and the tick handler disables it again, so each enable
        /// yields one invalidate.
        /// </summary>
        private void InitTimer()
        {
            this.mKeyTimer = new System.Windows.Forms.Timer();
            this.mKeyTimer.Tick += new EventHandler(this.mKeyTimer_Tick);
            this.mKeyTimer.Interval = 2;
            this.mKeyTimer.Enabled = false;
        }

		public int IndexText
		{
			get	    {	return this.indextext;	}
			set	    {	this.indextext = value;}
        }

        public int Left
        {
            get	    { return this.left; }
            set	    { this.left = value;}
        }
        public int Top
        {
            get	    {	return this.top;	}
            set	    {	this.top = value;}
        }
        public int Width
        {
            get	    {	return this.width;	}
            set	    {	this.width = value;	}
        }
        public int Height
        {
            get	    {	return this.height;}
            set	    {	this.height = value;	}
        }
        public string EditBox
        {
            get	    {	return this.editbox;}
            set	    {	this.editbox = value;}
        }
        public bool Pressed
        {
            get	    {	return this.pressed;}
            set	    {	this.pressed = value;}
        }
        public int PressedKey
        {
            // -1 means no key; any other value must be a valid index into keys, because
            // PaintKeyboard and MouseUp index keys with it directly.
            get	    {	return this.pressedkey;}
            set	    {	this.pressedkey = value;}
        }
        public bool Shift
        {
            get	    {	return this.shift;}
            set	    {	this.shift = value;}
        }
        public bool Insert
        {
            get	    {	return this.insert;}
            set	    {	this.insert = value;}
        }

		public	ClassKeyboard With_Keyboard
		{
            get	    {	return this.with_keyboard;  }
            set	    {	this.with_keyboard = value;	}
		}
		public bool Pagination
		{
            get	    {	return this.pagination;  }
            set	    {	this.pagination = value;	}
		}
        

		/// <summary>
		/// Fills the whole keyboard area with BackColor in scaled pixels, then draws either only
		/// the held key, passing true as its fourth argument, or every key with that argument
		/// false, since PressedKey is -1 in that branch.
		/// </summary>
		public void PaintKeyboard(FormKeyb form, Graphics g)
        {
			// Hintergrund fuellen -> ganzer Bereich des Keyboards
            g.FillRectangle(new SolidBrush(this.BackColor), (int)(this.Left* form.theApp.fFactorX), (int)(this.Top * form.theApp.fFactorY), (int)(this.Width * form.theApp.fFactorX), (int)(this.Height*form.theApp.fFactorY));
            // wenn eine Taste gedrueckert -> Keyboard nur an der Stelle der Taste neu zeichnen
            if ( this.PressedKey>-1)
            {
                this.keys[this.PressedKey].PaintKey(form, g, this, true, this.Pressed, this.PressedKey);
            }
            else
            {
                // ansonsten Keyboard komplett zeichen
            for (int i = 0; i < this.keys.Length; i++)
                {
                    this.keys[i].PaintKey(form, g, this, this.PressedKey == i, this.Pressed, i);
                }
            }
        }

        // Mausposition umrechnen fuer Keyboard auf Panel
        public void MouseDown(FormKeyb form, int x, int y)
        {
            // Kept in raw pixels for the drag test in MouseUp.
            downY = y;
            // Converts screen pixels back to design units; with fFactorX 1.5, a tap at x 150
            // becomes 100.
            x = (int)(x / form.theApp.fFactorX);
            y = (int)(y / form.theApp.fFactorY);
            // anpassung Breite / hoehe an das Panel
            if (this.Panel)
            {
                // A panel keyboard receives panel-relative positions, so the panel's offset is
                // added to compare them with the form-relative Left and Top.
                x+= (int)(form.keybpanel.Left / form.theApp.fFactorX);
                y+= (int)(form.keybpanel.Top / form.theApp.fFactorY);
            }
           	// Mouse ist losgelassen worden
            if (this.Pressed || this.PressedKey > -1)
            {  
                this.Pressed = false;
                this.PressedKey = -1;
            }
            else if (x >= left && x <= left + width && y >= top && y <= top + height)
            {
                x -= left;
                y -= top;
                // Tests every key without stopping, so where keys overlap the last match in the
                // array becomes PressedKey.
                for (int i = 0; i < keys.Length; i++)
                {
                    if (x >= keys[i].Left && x <= keys[i].Left + keys[i].Width && y >= keys[i].Top && y <= keys[i].Top + keys[i].Height)
                    {
                        this.Pressed = true;
                        this.PressedKey = i;
                        // The click sound plays only for keys without Text2 whose Control is not
                        // one of the arrow, delete or tab names; the second if is the body of the
                        // first.
                        if (this.keys[this.PressedKey].Text2 == null)
                        if (this.keys[this.PressedKey].Control != "btLeft" &&
                            this.keys[this.PressedKey].Control != "btRight" &&
                            this.keys[this.PressedKey].Control != "btUp" &&
                            this.keys[this.PressedKey].Control != "btDown" &&
                            this.keys[this.PressedKey].Control != "btDel" && 
                            this.keys[this.PressedKey].Control != "btTab")
                            form.theApp.PlayKeyboard();
                        mForm = form;
                        // The key rectangle is grown by one pixel on each side; on a panel it is
                        // panel-relative, otherwise offset by the keyboard's Left and Top. With
                        // Left 10, key Left 5, width 40 and fFactorX 1.5, the form rectangle
                        // starts at x 21 and is 62 wide.
                        if (this.Panel)
                            mRect = new Rectangle((int)(keys[i].Left* form.theApp.fFactorX) - 1, (int)(keys[i].Top* form.theApp.fFactorY) - 1, (int)(keys[i].Width* form.theApp.fFactorX) + 2, (int)(keys[i].Height* form.theApp.fFactorY) + 2);
                        else
                            mRect = new Rectangle((int)((Left + keys[i].Left)* form.theApp.fFactorX) - 1, (int)((Top + keys[i].Top) * form.theApp.fFactorY) - 1, (int)(keys[i].Width * form.theApp.fFactorX) + 2, (int)(keys[i].Height* form.theApp.fFactorY) + 2);
                        // The pressed look is drawn on the timer tick, after this handler has
                        // returned.
                        mKeyTimer.Enabled = true;
                    }
                }
            }
        }

		/// <summary>
		/// Returns true when the release was consumed as a key action and false when nothing was
		/// held or the release left the held key. Only the key recorded by MouseDown is tested, so
		/// sliding onto another key before lifting triggers neither.
		/// </summary>
		public bool MouseUp(FormKeyb form, int x, int y)
		{
            upY = y;
            x = (int)(x / form.theApp.fFactorX);
            y = (int)(y / form.theApp.fFactorY);
			// Mouse ist losgelassen worden
            if (this.Panel)
            {
                x += (int)(form.keybpanel.Left / form.theApp.fFactorX);
                y += (int)(form.keybpanel.Top / form.theApp.fFactorY);
            }
			// A release with no matching down just clears the state.
			if (!this.Pressed || this.PressedKey == -1)
			{
				this.Pressed = false;
				this.PressedKey = -1;
				return false;
			}
			else  // Taste wurde gedrueckt und losgelassen
			{
				// Anzeige der gedrueckten Taste entfernen
				this.Pressed = false;
                // Schedules a redraw of the held key in its released look; PressedKey stays set
                // until the key is dispatched below.
                mForm = form;
                if (this.Panel)
                    mRect = new Rectangle((int)(keys[this.PressedKey].Left* form.theApp.fFactorX) - 1, (int)(keys[this.PressedKey].Top* form.theApp.fFactorY) - 1, (int)(keys[this.PressedKey].Width* form.theApp.fFactorX) + 2, (int)(keys[this.PressedKey].Height* form.theApp.fFactorY) + 2);
                else
                    mRect = new Rectangle((int)((Left + keys[this.PressedKey].Left)* form.theApp.fFactorX) - 1, (int)((Top + keys[this.PressedKey].Top)* form.theApp.fFactorY) - 1, (int)(keys[this.PressedKey].Width* form.theApp.fFactorX) + 2, (int)(keys[this.PressedKey].Height* form.theApp.fFactorY) + 2);
                mKeyTimer.Enabled = true;
				x -= left;
				y -= top;
				// The release must fall inside the same key that was pressed.
				if (x >= this.keys[this.PressedKey].Left && x <= this.keys[this.PressedKey].Left + this.keys[this.PressedKey].Width && y >= this.keys[this.PressedKey].Top && y <= this.keys[this.PressedKey].Top + this.keys[this.PressedKey].Height)
				{
					// Dispatch order: a named Control first, then Jump, then a list Index,
					// otherwise an ordinary character key.
					if (this.keys[this.PressedKey].Control != null)
					{
						// On the last page this check fails and the key falls through the
						// remaining checks to the control search at the end, which returns true.
						if (this.keys[this.PressedKey].Control == "page_down")
						{
							if (act_page < tot_pages)
							{
								this.act_page++;
                                this.PressedKey = -1;
                                mForm = form;
                                // Paging changes every label, so the whole keyboard is redrawn; on
                                // a panel its origin is 0,0.
                                if (this.Panel)
                                    mRect = new Rectangle((int)(0 * form.theApp.fFactorX) - 1, (int)(0 * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                                else
                        		    mRect = new Rectangle((int)(Left * form.theApp.fFactorX) - 1, (int)(Top * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                                mKeyTimer.Enabled = true;
								return true;
							}
						}
						if (this.keys[this.PressedKey].Control == "page_up")
						{
							if (act_page > 1)
							{
								this.act_page--;
                                this.PressedKey = -1;
                                mForm = form;
                                if (this.Panel)
                                    mRect = new Rectangle((int)(0 * form.theApp.fFactorX) - 1, (int)(0 * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                                else
                    			    mRect = new Rectangle((int)(Left * form.theApp.fFactorX) - 1, (int)(Top * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                                mKeyTimer.Enabled = true;
								return true;
							}
						}
						// Shift changes labels, so the whole keyboard is repainted; the key then
						// continues into the control search below, which returns true.
						if (this.keys[this.PressedKey].Control == "btShift")
						{
							this.Shift = !this.Shift;
                            mForm = form;
                            if (this.Panel)
                                mRect = new Rectangle((int)(0 * form.theApp.fFactorX) - 1, (int)(0 * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                            else
                    			mRect = new Rectangle((int)(Left * form.theApp.fFactorX) - 1, (int)(Top * form.theApp.fFactorY) - 1, (int)(Width * form.theApp.fFactorX) + 2, (int)(Height * form.theApp.fFactorY) + 2);
                            mKeyTimer.Enabled = true;
						}
						// Insert is only toggled here; like btShift, the key then reaches the
						// control search.
						if (this.keys[this.PressedKey].Control == "btInsert")
						{
							this.Insert = !this.Insert;
						}
						if (this.keys[this.PressedKey].Control == "bt123")
						{
							// PressedKey is cleared before the form handler runs.
							this.PressedKey = -1;
							form.bt123_Click(null,null);
							return true;
						}
						else if (this.keys[this.PressedKey].Control == "btSonder")
						{
							this.PressedKey = -1;
							form.btSonder_Click(null,null);
							return true;
						}
					    else
						{
							// Suche Control auf diesem Form
							foreach (System.Windows.Forms.Control v in form.Controls)
							{
								// Control wurde gefunden
								if (v.Name == this.keys[this.PressedKey].Control)
								{
									// Button uebergeben
									if (v.GetType() == typeof(MyButton) || v.GetType()==typeof(ButtonKeyb))
									{
										// Cleared before PerformClick; after this point nothing in
										// the loop may index keys with PressedKey. The cast
										// requires ButtonKeyb to derive from MyButton.
										this.PressedKey = -1;
										((MyButton)v).PerformClick();
									}
									// All three text box types are handled as TextBoxMasked and
									// form as FormDb; the key's Text1 is written only when it is
									// not null.
									if (v.GetType() == typeof(TextBoxMasked) || v.GetType() == typeof(TextBoxDb) || v.GetType() == typeof(TextBoxFi))
									{
										if (this.keys[this.PressedKey].Text1 != null)
										{
											// Text fields get Text1 as is; numeric fields get it
											// through Convert.ToInt32, which throws for text that
											// is not an integer.
											if (((TextBoxMasked)v).ValidateFor == ValidationType.Text)
                                                ((TextBoxMasked)v).SetValue(this.keys[this.PressedKey].Text1);
                                            if (((TextBoxMasked)v).ValidateFor == ValidationType.Numeric)
                                                ((TextBoxMasked)v).SetValue(Convert.ToInt32(this.keys[this.PressedKey].Text1));
											// Records which text the key stood for, marks the form
											// as changed, clears PressedKey, then recalculates by
											// the field's DbField name and lets the box run
											// AfterInput.
											IndexText = this.keys[this.PressedKey].IndexText;
											((FormDb)form).bChanged = true;
											this.PressedKey = -1;
                                            if (v.GetType() == typeof(TextBoxDb))
                                                ((FormDb)form).Calc(((TextBoxDb)v).DbField.Name);
                                            if (v.GetType() == typeof(TextBoxFi))
                                                ((FormDb)form).Calc(((TextBoxFi)v).DbField.Name);
                                            ((TextBoxMasked)v).AfterInput();
										}
									}
									// Stops at the first control with a matching name.
									break;
								}
							}
							// Reached whether or not a control matched.
							this.PressedKey = -1;
							return true;
						}
					}
					else if (this.keys[this.PressedKey].Jump != null)
					{
						// Suche Control auf diesem Form
						foreach (System.Windows.Forms.Control v in form.Controls)
						{
							// Control wurde gefunden
							if (v.Name == this.keys[this.PressedKey].Jump)
							{
								// setze Fokus auf diese Textbox
								if (v.GetType() == typeof(TextBoxDb))
								{
									// When the field already has focus, FieldEnteredEx is called
									// for it before Focus; otherwise only Focus is called.
									if (((TextBoxDb)v).Focused)
                                        ((FormDb)form).FieldEnteredEx(((TextBoxDb)v).DbField.Name);
									((TextBoxDb)v).Focus();
								}
                                if (v.GetType() == typeof(TextBoxFi))
                                {
                                    if (((TextBoxFi)v).Focused)
                                        ((FormDb)form).FieldEnteredEx(((TextBoxFi)v).DbField.Name);
                                    ((TextBoxFi)v).Focus();
                                }
								// Any control with the Jump name ends the search, even one that is
								// neither text box type.
								this.PressedKey = -1;
								return true;
							}
						}
						// Jump ohne Erfolg
						this.PressedKey = -1;
						// A Jump with no matching control is still consumed.
						return true;
					}
					else if (this.keys[this.PressedKey].Index !=-1)
					{
						// welche Zahl wurde an welches Edit-Feld geschickt?
						// Suche Control auf diesem Form
						foreach (System.Windows.Forms.Control v in form.Controls)
						{
							// Control wurde gefunden
							if (v.Name == this.editbox)
							{
								// Page and key index combine into a list position: with
								// page_length 12, act_page 3 and Index 4 the entry is 28.
								// Positions past the end of the value array are ignored, and
								// text_array is read at the same position, so it needs at least as
								// many entries.
								if (this.value_long_array != null)
								{
									if ((this.act_page-1)*this.page_length+this.keys[this.PressedKey].Index<this.value_long_array.GetLength(0))
									{
										// A null label marks an empty slot, so the tap is consumed
										// without writing anything.
										if (this.text_array[(this.act_page-1)*this.page_length+this.keys[this.PressedKey].Index] == null)
										{
											this.PressedKey = -1;
											return true;
										}
                                        ((TextBoxMasked)v).SetValue(this.value_long_array[(this.act_page - 1) * this.page_length + this.keys[this.PressedKey].Index]);
										((FormDb)form).bChanged = true;
                                        if (v.GetType() == typeof(TextBoxDb))
                                            ((FormDb)form).Calc(((TextBoxDb)v).DbField.Name);
                                        if (v.GetType() == typeof(TextBoxFi))
                                            ((FormDb)form).Calc(((TextBoxFi)v).DbField.Name);
                                        ((TextBoxMasked)v).AfterInput();
									}
								}
								if (this.value_text_array != null)
								{
									if ((this.act_page-1)*this.page_length+this.keys[this.PressedKey].Index<this.value_text_array.GetLength(0))
									{
										if (this.text_array[(this.act_page-1)*this.page_length+this.keys[this.PressedKey].Index] == null)
										{
											this.PressedKey = -1;
											return true;
										}
                                        // abc-Keyboard aufrufen
										if (this.value_text_array[(this.act_page-1)*this.page_length+this.keys[this.PressedKey].Index] == "< ABC >")
										{
											// The entry "< ABC >" is not written; it switches the
											// form to its alphabetic keyboard instead.
											form.SetAlphaKeyboard();
											this.PressedKey = -1;
											return true;
										}
                                        ((TextBoxMasked)v).SetValue(this.value_text_array[(this.act_page - 1) * this.page_length + this.keys[this.PressedKey].Index]);
										((FormDb)form).bChanged = true;
                                        if (v.GetType() == typeof(TextBoxDb))
                                            ((FormDb)form).Calc(((TextBoxDb)v).DbField.Name);
                                        if (v.GetType() == typeof(TextBoxFi))
                                            ((FormDb)form).Calc(((TextBoxFi)v).DbField.Name);
                                        ((TextBoxMasked)v).AfterInput();
									}
								}
								// Returns once the editbox control is found, whether or not a
								// value was written.
								this.PressedKey = -1;
								return true;
							}
						}
						// No control named editbox exists on the form.
						this.PressedKey = -1;
						return true;
					}
					else // eine normale Taste wurde gedrueckt
					{
						// Keys with empty Text1 do nothing; special characters are sent by
						// SonderZeichen first.
						if (keys[PressedKey].Text1 != "")
						{
							if (this.SonderZeichen(this.PressedKey))
							{
								this.PressedKey = -1;
								return true;
							}
							// The if/else below is the body of this check, so keys without Text2
							// send nothing here. A Text2 starting with a digit marks a number key:
							// Shift sends Text2's code, no Shift sends Text1's. Otherwise Shift
							// wraps Text2's code between two 0x10 events with flags 0x0004 and
							// 0x0006, and no Shift sends it alone; for Text1 "a" and Text2 "A"
							// both cases send code 65.
							if (this.keys[this.PressedKey].Text2 != null)
								if (this.Shift)
								{
                                    if (this.keys[this.PressedKey].Text2[0] >= '0' && this.keys[this.PressedKey].Text2[0] <= '9')
										Externals.keybd_event((byte)this.keys[this.PressedKey].Text2[0], 0, 0x0004, 0);
									else
									{
										Externals.keybd_event(0x10, 0, 0x0004, 0);
										Externals.keybd_event((byte)this.keys[this.PressedKey].Text2[0], 0, 0x0004, 0);
										Externals.keybd_event(0x10, 0, 0x0006, 0);
									}
								}
								else
								{
                                    if (this.keys[this.PressedKey].Text2[0] >= '0' && this.keys[this.PressedKey].Text2[0] <= '9')
										Externals.keybd_event((byte)this.keys[this.PressedKey].Text1[0], 0, 0x0004, 0);
									else
										Externals.keybd_event((byte)this.keys[this.PressedKey].Text2[0], 0, 0x0004, 0);
								}
						}
						this.PressedKey = -1;
						return true;
					}
				}
				else 
				{
                    // A release outside the held key counts as a drag when bArrowsPage is set and
                    // the list has several pages: an upward drag (upY below downY) sends Down, a
                    // downward drag sends Up, and no vertical movement sends nothing.
                    if (form.theApp.bArrowsPage)
                    {
                        if (tot_pages > 1)
                        {
                            if (upY - downY < 0)
                            {
                                Externals.keybd_event((byte)Keys.Down, 0, 0, 0);
                            }
                            if (upY - downY > 0)
                            {
                                Externals.keybd_event((byte)Keys.Up, 0, 0, 0);	
                            }
                        }
                    }
                    // Nothing was dispatched, so false is returned.
                    this.PressedKey = -1;
					return false;
				}
			}
		}
		/// <summary>
		/// Returns true when the held key's character needs its own way of typing and has been
		/// sent, and false so the caller sends it by code. The character comes from
		/// keys[PressedKey]: Text2's first when Shift is on and Text2 exists, otherwise Text1's.
		/// </summary>
		private bool SonderZeichen(int i)
		{
            char cKey;
            if (this.Shift == true && keys[PressedKey].Text2 != null)
                cKey = this.keys[this.PressedKey].Text2[0];
            else
                cKey = this.keys[this.PressedKey].Text1[0];
            // Sonderzeichen mit SendKeys.Send
            StringBuilder builder = new StringBuilder(new string(' ', 256));
            // Reads the active layout name into a 256-character buffer; only the '+' case uses it.
            ClassKeyboard.GetKeyboardLayoutName(builder);

            switch (cKey)
            {
                // These characters are typed as text through SendKeys rather than as key codes.
                case  '$': 
                case  '€':
                case  ';':
                case  '_':
                case  '*':
				case  '!':
                case  ':':
                case  'ä':
                case  'ö':
                case  'ü':
				case  '<':
				case  '>':
				case  '@':
				case  '&':
				case  '"':
				case  'ß':
				case  '?':
				case  '/':
				case  '\\':
				case  'Ö':
				case  'Ä':
				case  'Ü':
				case  '|':
                case  '=':
                case  'Š':
                case  'š':
                case  'Č':
                case  'č':
                case  'Ž':
                case  'ž':
					SendKeys.Send(cKey.ToString());
					return true;
                case '-':
                case '.':
                case ',':
                    // VK_OEM_MINUS, VK_OEM_PERIOD and VK_OEM_COMMA give these on every layout.
                    Externals.keybd_event((byte)(cKey == '-' ? 0xBD : cKey == '.' ? 0xBE : 0xBC), 0, 0, 0);
                    return true;
                // '%', '(' and ')' are each sent as a fixed key code wrapped in the same 0x10 pair
                // used for shifted keys in MouseUp.
                case '%': 
                    Externals.keybd_event(0x10, 0, 0x0004, 0);
                    Externals.keybd_event(53, 0, 0x0004, 0);
                    Externals.keybd_event(0x10, 0, 0x0006, 0);
                    return true;
                case '(': 
                    Externals.keybd_event(0x10, 0, 0x0004, 0);
                    Externals.keybd_event(56, 0, 0x0004, 0);
                    Externals.keybd_event(0x10, 0, 0x0006, 0);
                    return true;
                case ')': 
                    Externals.keybd_event(0x10, 0, 0x0004, 0);
                    Externals.keybd_event(57, 0, 0x0004, 0);
                    Externals.keybd_event(0x10, 0, 0x0006, 0);
                    return true;
                case '+':
                    // The layout string decides the code for '+': a match sends 49 inside the 0x10
                    // pair, and any other layout sends 187 alone.
                    if (builder.ToString().Equals("00000807"))
                    {
                        Externals.keybd_event(0x10, 0, 0x0004, 0);
                        Externals.keybd_event(49, 0, 0x0004, 0);
                        Externals.keybd_event(0x10, 0, 0x0006, 0);
                    }
                    else
                        Externals.keybd_event(187, 0, 0x0004, 0);
                    return true;
            }
            // Any other character is left to the caller.
            return false;
        }
		
		/// <summary>
		/// Asks form to repaint key iKey with a one-pixel margin, always offset by the keyboard's
		/// Left and Top; a null form does nothing.
		/// </summary>
		public void Refresh(int iKey, FormKeyb form)
		{

			if(form!=null){
				Rectangle r = new Rectangle(
					(int)((this.Left+this.keys[iKey].Left)*form.theApp.fFactorX)-1
					,(int)((this.Top+this.keys[iKey].Top)*form.theApp.fFactorY)-1
					,(int)(this.keys[iKey].Width*form.theApp.fFactorX)+2
					,(int)(this.keys[iKey].Height*form.theApp.fFactorY)+2);
				form.Invalidate(r);
			}
		}
        // Panel ist true oder false/nicht vorhanden
        public bool Panel
        {
            // When true, the mouse handlers add keybpanel's offset to incoming positions,
            // rectangles are built panel-relative, and the timer invalidates keybpanel instead of
            // the form.
            get { return this.panel; }
            set { this.panel = value;}
        }

        public ClassKeyboard Behind
        {
            get { return this.behind; }
            set { this.behind = value; }
        }
        /// <summary>
        /// Stops the timer before invalidating, so each enable gives a single deferred repaint of
        /// mRect on the surface chosen by Panel.
        /// </summary>
        private void mKeyTimer_Tick(object sender, EventArgs e)
        {
            this.mKeyTimer.Enabled = false;
            if (Panel)
                mForm.keybpanel.Invalidate(this.mRect);
            else
                mForm.Invalidate(this.mRect);
        }
    }
}
