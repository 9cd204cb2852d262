/*
 * A masked text box bound to a ClassDbField on a FormDb dialog, arranged into pages by a bitmask
 * in Page. SetProperties wires the field, page, keyboard, label and follow-on field, and must run
 * after the box has been added to its FormDb, because it casts Parent into ParentDialog.
 * OnGotFocus switches the dialog page, selects the keyboard and starts the selection timer.
 * OnLostFocus writes the text back into DbField, reformats it and calls ParentDialog.Calc when the
 * value changed. Enter, Tab and the arrow keys move focus through the dialog's TextBoxDb and
 * TextBoxFi controls in TabIndex order, using the plane rules in SetFocusNext and SetFocusPrev.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace Sense
{
    public class TextBoxDb : TextBoxMasked
    {
        public TextBoxDb(ClassAppBase app, FormDb dlg) 
            : this()
        {
        }

        Timer mKeyboardTimer;
        /// <summary>
        /// A one-shot timer. OnGotFocus starts it, and its tick disables it again after 250 ms.
        /// </summary>
        Timer mTimerSelection;
        /// <summary>
        /// Only read when Return is pressed in the control named tbKluppe, to decide whether the
        /// dialog's Enter handler also runs.
        /// </summary>
        public bool bCanPressEnter;

        public TextBoxDb()
        {
            mKeyboardTimer = new Timer();
            mKeyboardTimer.Tick += new EventHandler(this.mKeyboardTimer_Tick);
            mKeyboardTimer.Interval = 10;
            mKeyboardTimer.Enabled = false;

            mTimerSelection = new Timer();
            mTimerSelection.Tick += new EventHandler(this.mTimerSelection_Tick);
            mTimerSelection.Interval = 250;
            mTimerSelection.Enabled = false;

            // The box starts hidden. ShowField or Focus makes it visible.
            this.Visible = false;
        }

		private void mKeyboardTimer_Tick(Object sender, EventArgs e)
		{
			mKeyboardTimer.Enabled = false;
		}

		private void mTimerSelection_Tick(Object sender, EventArgs e)
		{
            // Runs once, 250 ms after focus. It only acts if the box still has focus, holds a text
            // field, has more than one character and selects at most one of them.
            if (Focused)
            {
				bInsert = true;
        		if (this.DbField.Type == ValidationType.Text) 
				{
					if (this.SelectionLength <= 1) 
					{
						if (this.Text.Length > 1) 
						{
							int iLength = this.SelectionLength;
							// The field's own keyboard decides first, and the dialog's keyboard is
							// used only when the field has none. Insert mode leaves a plain caret
							// (length 0), and overwrite mode selects the one character under it
							// (length 1). With neither keyboard, iLength keeps the current length
							// and nothing changes.
							if (this.Keyboard != null) 
							{
								if (this.Keyboard.Insert) 
								{
									iLength = 0;
									bInsert = true;
								}
								else
									iLength = 1;
							}
							else
							{
								if (this.ParentDialog.Keyboard != null)
									if (this.ParentDialog.Keyboard.Insert) 
									{
										iLength = 0;
										bInsert = true;
									}
									else
										iLength = 1;
							}
							if (iLength != this.SelectionLength)
								this.SelectionLength = iLength;
						}
					}
				}
            }
            // Disabling the timer here makes each focus produce exactly one adjustment.
            mTimerSelection.Enabled = false;
		}

		public void SetProperties(
			ClassDbField field, 
			UInt32 plane, 
			ClassKeyboard keyb,
			MyLabel lab,
			TextBoxDb after,
			int tabindex) {
			this.DbField = field;
			this.Page = plane;
			this.Keyboard = keyb;
			this.Label = lab;
			this.AfterInputField = after;
			this.TabIndex = tabindex;
			// Parent must already be a FormDb. Without this, every ParentDialog use in the focus
			// and key handlers fails.
			this.ParentDialog = (FormDb) this.Parent;
		}

		TextBoxDb afterinputfield;
		public TextBoxDb AfterInputField {
			get { return afterinputfield; }
			set { afterinputfield = value; }
		}

		/// <summary>
		/// Applied to DecimalPlaces on lost focus, and only when greater than 1.
		/// </summary>
		int lengthfielddecimals = 1;
		public int LengthFieldDecimals {
			get { return lengthfielddecimals; }
			set { lengthfielddecimals = value; }
		}

		MyLabel label;
		public MyLabel Label {
			get { return label; }
			set { label = value; }
		}

		ClassKeyboard keyboard;
		public ClassKeyboard Keyboard {
			get { return keyboard; }
			set { keyboard = value; }
		}

		/// <summary>
		/// The low 16 bits are the pages the field belongs to, one bit per page. The high 16 bits
		/// are pages on which ShowField leaves it alone instead of hiding it. For example,
		/// 0x00020001 belongs to page 1 and is not hidden when page 2 is shown.
		/// </summary>
		UInt32 page;
		public UInt32 Page {
			get { return page; }
			set { page = value; }
		}	

		/// <summary>
		/// The last page this field switched the dialog to or was shown on. OnGotFocus falls back
		/// to it when the field sits on several pages.
		/// </summary>
		UInt32 actpage;

		bool canAfterInput = true;
		public bool CanAfterInput {
			get { return canAfterInput; }
			set { canAfterInput = value; }
		}

		/// <summary>
		/// Setting the field also sets the validation type and maximum length, and for numeric
		/// fields the decimal places taken from After.
		/// </summary>
		ClassDbField dbfield;
		public ClassDbField DbField {
			get { return dbfield; }
			set {
				dbfield = value;
				if (dbfield != null) {
					this.ValidateFor = dbfield.Type;
					this.MaxLength = dbfield.Length;
					if (dbfield.Type == ValidationType.Numeric) {
						this.DecimalPlaces = dbfield.After;
					}
				}
			}
		}
		
		/// <summary>
		/// The value is stored first and then formatted by the field. A value that formats to "" is
		/// reset to null and shown as blank text.
		/// </summary>
		public override void SetValue(System.Int64? value) 
		{
			this.DbField.lVal = value;
			if (this.DbField.GetNoSpacesValue() == "") this.DbField.lVal = null;
			if (this.DbField.GetNoSpacesValue() == "")
				this.EmptyText();
			else
				this.Text = this.DbField.GetNoSpacesValue();
		}

		public override void SetValue(String value) 
		{
			this.DbField.strVal = value;
			if (this.DbField.GetNoSpacesValue() == "") this.DbField.strVal = null;
			if (this.DbField.GetNoSpacesValue() == "")
				this.EmptyText();
			else
				this.Text = this.DbField.GetNoSpacesValue();
		}

		/// <summary>
		/// Mirrors the search in SetFocusNext but only returns the candidate without focusing it.
		/// GetAfterInputField uses it. The second pass here requires the field's Page to equal
		/// exactly this Page shifted left by one. The method returns this when nothing qualifies.
		/// </summary>
		private TextBoxDb GetFocusNextField(bool bArrowRight) 
		{
			int iPos = Int32.MaxValue;
            TextBoxDb focusField = this;
			for (int iTest = 1; iTest <= 2; iTest ++) 
			{
				// bei Pfeilrechts:   1. die Felder der selben Plane  ( oder Eingabe in alle Felder ist gewollt)
				//						2. im AutoModus die Felder der nächsten Plane
			
				// bei Nicht-Pfeilrechts:   1. die Felder der selben Plane  ( bei Enter und Tabulieren)
				//							2. wenn sie noch leer sind

				if (iTest == 2 && !bArrowRight) //ab Test 2 nur für Pfeil-rechts
					if (iPos != Int32.MaxValue)
						break;

				// The lowest TabIndex above this one wins among enabled, writable TextBoxDb and
				// TextBoxFi controls that allow after-input. Pass 1 takes visible fields, and pass
				// 2 takes fields of the next plane when the dialog's AutoNextPlane is on.
				foreach (Control c in ParentDialog.Controls) 
				{
					if (c.GetType() == System.Type.GetType("Sense.TextBoxDb") || 
						c.GetType() == System.Type.GetType("Sense.TextBoxFi"))
					{
						TextBoxDb t = (TextBoxDb)c;
						if (t.CanAfterInput) 
						{
							bool bNextPlane;
							if (iTest == 1)
								bNextPlane = t.Visible;
							else
								bNextPlane = (t.Page == (Page << 1) && ParentDialog.AutoNextPlane);
							if (t.TabIndex > this.TabIndex && bNextPlane && t.Enabled && !t.ReadOnly) 
							{
								// With SetNextEmptyField set, Enter and Tab skip fields that
								// already hold a value. Arrow-right ignores that setting.
								if ((!ParentDialog.SetNextEmptyField || t.DbField.IsEmpty) || bArrowRight)
								{
									if (t.TabIndex < iPos) 
									{
										iPos = t.TabIndex;
										focusField = t;
									}
								}
							}
						}
					}
				}
				// If the empty-field filter left no candidate, the same scan is repeated without
				// it, so a filled field is still reached rather than none.
				if (focusField == this) 
				{	// nichts gefunden, geht vorwärts udn wieder von vorne los
					foreach (Control c in ParentDialog.Controls) 
					{
						if (c.GetType() == System.Type.GetType("Sense.TextBoxDb") || 
							c.GetType() == System.Type.GetType("Sense.TextBoxFi"))
						{
							TextBoxDb t = (TextBoxDb)c;
							if (t.CanAfterInput) 
							{
								bool bNextPlane;
								if (iTest == 1)
									bNextPlane = t.Visible;
								else
									bNextPlane = (t.Page == (Page << 1) && ParentDialog.AutoNextPlane);
								if (t.TabIndex > this.TabIndex && bNextPlane && t.Enabled && !t.ReadOnly) 
								{
									if (t.TabIndex < iPos) 
									{
										iPos = t.TabIndex;
										focusField = t;
									}
								}
							}
						}
					}
				}                
			}                
			if (iPos != Int32.MaxValue) 
			{
				return focusField;
			}
			return this;

		}

		/// <summary>
		/// Finds the next field as described for GetFocusNextField and focuses it. Here the next
		/// plane matches when any bit of the field's Page overlaps this Page shifted left by one.
		/// For example, Page 0x4 looks for fields having bit 0x8. For Enter and Tab the second pass
		/// runs only if pass 1 found nothing. For arrow-right it always runs, but it can only
		/// replace a candidate that has a lower TabIndex. Returns false if no field was focused.
		/// </summary>
		private bool SetFocusNext(bool bArrowRight) 
		{
			int iPos = Int32.MaxValue;
			TextBoxDb focusField = this;
			// hier das umsortieren im Art der Tabreihenfolge, atm ist es direkt die Tab-Reihenfolge
			for (int iTest = 1; iTest <= 2; iTest ++) 
			{
				// bei Pfeilrechts:   1. die Felder der selben Plane  ( oder Eingabe in alle Felder ist gewollt)
				//						2. im AutoModus die Felder der nächsten Plane
			
				// bei Nicht-Pfeilrechts:   1. die Felder der selben Plane  ( bei Enter und Tabulieren)
				//							2. wenn sie noch leer sind

				if (iTest == 2 && !bArrowRight) //ab Test 2 nur für Pfeil-rechts
					if (iPos != Int32.MaxValue)
						break;

				foreach (Control c in ParentDialog.Controls) 
				{
					if (c.GetType() == System.Type.GetType("Sense.TextBoxDb") || 
						c.GetType() == System.Type.GetType("Sense.TextBoxFi"))
					{
						TextBoxDb t = (TextBoxDb)c;
						if (t.CanAfterInput) 
						{
							bool bNextPlane;
							if (iTest == 1)
								bNextPlane = t.Visible;
							else
								bNextPlane = ((t.Page & (Page << 1)) != 0 && ParentDialog.AutoNextPlane);
							if (t.TabIndex > this.TabIndex && bNextPlane && t.Enabled && !t.ReadOnly) 
							{
								if ((!ParentDialog.SetNextEmptyField || t.DbField.IsEmpty) || bArrowRight)
								{
									if (t.TabIndex < iPos) 
									{
										iPos = t.TabIndex;
										focusField = t;
									}
								}
							}
						}
					}
				}
				if (focusField == this) 
				{	// nichts gefunden, geht vorwärts udn wieder von vorne los
					foreach (Control c in ParentDialog.Controls) 
					{
						if (c.GetType() == System.Type.GetType("Sense.TextBoxDb") || 
							c.GetType() == System.Type.GetType("Sense.TextBoxFi"))
						{
							TextBoxDb t = (TextBoxDb)c;
							if (t.CanAfterInput) 
							{
								bool bNextPlane;
								if (iTest == 1)
									bNextPlane = t.Visible;
								else
									bNextPlane = ((t.Page & (Page << 1)) != 0 && ParentDialog.AutoNextPlane);
								if (t.TabIndex > this.TabIndex && bNextPlane && t.Enabled && !t.ReadOnly) 
								{
									if (t.TabIndex < iPos) 
									{
										iPos = t.TabIndex;
										focusField = t;
									}
								}
							}
						}
					}
				}                
			}                
			if (iPos != Int32.MaxValue) 
			{
				focusField.Focus();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Picks the highest TabIndex below this one. Pass 1 takes visible fields sharing a page
		/// bit with this field. Pass 2 runs only if pass 1 found nothing, and takes fields whose
		/// Page overlaps Page shifted right by one, when AutoNextPlane is on.
		/// </summary>
		private bool SetFocusPrev() 
		{
			int iPos = Int32.MinValue;
			TextBoxDb focusField = this;
			// hier das umsortieren im Art der Tabreihenfolge, atm ist es direkt die Tab-Reihenfolge
			for (int iTest = 1; iTest <= 2; iTest ++) 
			{
				if (iTest == 2)
					if (iPos != Int32.MinValue)
						break;

				foreach (Control c in ParentDialog.Controls) 
				{
					if (c.GetType() == System.Type.GetType("Sense.TextBoxDb") || 
						c.GetType() == System.Type.GetType("Sense.TextBoxFi"))
					{
						TextBoxDb t = (TextBoxDb)c;
						if (t.CanAfterInput) 
						{
							bool bPrevPlane;
							if (iTest == 1)
								bPrevPlane = t.Visible && (t.Page & Page) != 0;
							else
								bPrevPlane = ((t.Page & (Page >> 1)) != 0 && ParentDialog.AutoNextPlane);
							if (t.TabIndex < this.TabIndex && bPrevPlane && t.Enabled && !t.ReadOnly) 
							{
								{
									if (t.TabIndex > iPos) 
									{
										iPos = t.TabIndex;
										focusField = t;
									}
								}
							}
						}
					}
				}
			}
			if (iPos != Int32.MinValue) 
			{
				focusField.Focus();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Priority order: the explicit AfterInputField (ignored without moving focus if disabled),
		/// then the dialog's CentralField, then the next field by SetFocusNext, and finally this
		/// field again. In each case the dialog is focused first and then the target.
		/// </summary>
		public override void AfterInput()
		{
			if (this.AfterInputField == null)
			{
				if (ParentDialog.CentralField != null)
				{
					ParentDialog.Focus();
					ParentDialog.CentralField.Focus();
				}
				else
				{
					if (!SetFocusNext(false))
					{
						ParentDialog.Focus();
						this.Focus();
                    }
				}
			}
			else
			{
				if (this.AfterInputField.Enabled)
				{
					ParentDialog.Focus();
					this.AfterInputField.Focus();
				}
			}
		}


		/// <summary>
		/// Same decision as AfterInput but without focusing. A disabled AfterInputField yields this
		/// field rather than falling through to CentralField.
		/// </summary>
		public TextBoxDb GetAfterInputField()
		{
			if (this.AfterInputField == null)
			{
				if (ParentDialog.CentralField != null)
				{
					return ParentDialog.CentralField;
				}
				else
				{
					return GetFocusNextField(false);
				}
			}
			else
			{
				if (this.AfterInputField.Enabled )
				{
					return this.AfterInputField;
				}
				else
				{
                    return this;
				}
			}
		}

		/// <summary>
		/// The first click is handled by OnGotFocus. Only clicks on an already focused box report
		/// FieldEnteredEx.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
            if (Focused) ParentDialog.FieldEnteredEx(DbField.Name);
			base.OnMouseDown(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			try {
				// Focus arriving while another form is active is ignored entirely, including base
				// handling.
				if (ParentDialog.theApp.activeForm != ParentDialog) return;
				base.OnGotFocus(e);
				// A repeated focus on the field that was last focused skips the page switch and
				// keyboard setup. Tab clears LastFocused so this check does not block it.
				if (ParentDialog.LastFocused == this) 
				{
					return;
				}
				ParentDialog.LastFocused = this;
			
				// If the dialog's current page does not include this field, the dialog switches
				// pages. A single-bit value such as 0x0004 becomes the page directly. A multi-page
				// value such as 0x0003 falls to default and reuses actpage.
				UInt32 thispage = Page % 65536;
				if ((ParentDialog.Page & thispage) == 0)
				{
					switch (thispage)
					{
						case 0x00000001 :
						case 0x00000002 :
						case 0x00000004 :
						case 0x00000008 :
						case 0x00000010 :
						case 0x00000020 :
						case 0x00000040 :
						case 0x00000080 :
						case 0x00000100 :
						case 0x00000200 :
						case 0x00000400 :
						case 0x00000800 :
						case 0x00001000 :
						case 0x00002000 :
						case 0x00004000 :
						case 0x00008000 :
							ParentDialog.Page = thispage; 
							actpage = thispage;
							break;
						default :
							ParentDialog.Page = actpage; 
							break;
					}
					ParentDialog.ShowPage();
				}

				ParentDialog.FieldEntered(DbField.Name);

				ParentDialog.ActField = this;
				ClassKeyboard keyboard;
				// The field's own keyboard takes precedence, and otherwise the dialog's default
				// keyboard is set. ShowPageEx receives whichever keyboard was chosen.
				if (Keyboard != null) 
				{
					ParentDialog.SetKeyboard(Keyboard);
					keyboard = Keyboard;
				}
				else
				{
					ParentDialog.SetKeyboard(ParentDialog.Keyboard);
					keyboard = ParentDialog.Keyboard;
				}
                // Starts the 250 ms selection adjustment in mTimerSelection_Tick.
                mTimerSelection.Enabled = true;

				ParentDialog.ShowPageEx(keyboard);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs the lost-focus commit (write back, reformat, change check) with null event
		/// arguments, without actually moving focus.
		/// </summary>
		public void ClearFocus()
		{
			OnLostFocus(null);
		}

		/// <summary>
		/// Any exception in the commit is swallowed, so a failure leaves DbField and Text as far as
		/// they got.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			try
			{
			if (this.lengthfielddecimals > 1)
				this.DecimalPlaces = lengthfielddecimals;
			// Blank text, including the spaces EmptyText writes, is stored as null.
			if (DbField.Type == ValidationType.Text)
			{
				if (Text.Trim() == "") 
				{
					DbField.strVal = null;
				}
				else
				{
					DbField.strVal = Text;
					Text = DbField.GetNoSpacesValue();
				}
			}
			if (DbField.Type == ValidationType.Numeric)
			{
				if (Text.Trim() == "")
				{
					DbField.lVal = null;
				}
				else
				{
					try
					{
						// Without a typed point, the last After digits become decimals. With After
						// = 2, "1234" becomes "12.34" and "5" is padded to "05" and becomes ".05".
						// The text is parsed with '.' as decimal separator, scaled by 10 per
						// decimal, and rounded by adding 0.5 before truncating. So 12.34 becomes
						// 1234 and .05 becomes 5. If parsing fails, the catch leaves lVal and Text
						// unchanged.
						if (DbField.After > 0)
						{

							if ((!PointInput))
							{
								if (Text.IndexOf('.') < 0)
								{
									Text = Text.Trim();
									while (Text.Length < DbField.After)
										Text = "0" + Text;
									Text = Text.Insert(Text.Length - DbField.After, ".");
								}
							}
							NumberFormatInfo nfi = new CultureInfo("de-DE", false).NumberFormat; 
							nfi.NumberDecimalSeparator = ".";
							double d = 0;
							string s = "";
							for (int ii = 0; ii < this.Text.Length; ii ++)
								s += " ";
							if (this.Text == s)
								d = 0;
							else
								d = Convert.ToDouble(this.Text, nfi);
							for (int i = 1; i <= DbField.After; i ++)
								d = d * 10;
							DbField.lVal = (long)(d + 0.5);
						}
						else
							DbField.lVal = long.Parse(Text);
						Text = DbField.GetNoSpacesValue();
					}
					catch
					{
					}
				}
			}
			base.OnLostFocus (e);
	
			// Change detection compares against the stored old values. For text, null and "" are
			// treated alike and surrounding spaces are ignored. Any difference marks the dialog
			// changed and recalculates from this field's name.
			if (DbField.Type == ValidationType.Text)
			{
				string actVal = DbField.strVal;
				string oldVal = DbField.strValOld;
				if (actVal == null) actVal = "";
				if (oldVal == null) oldVal = "";
				if (actVal.Trim() != oldVal.Trim())
				{
					ParentDialog.bChanged = true;
					ParentDialog.Calc(DbField.Name);
				}
			}
			if (DbField.Type == ValidationType.Numeric)
			{
				Int64? actVal = DbField.lVal;;
				Int64? oldVal = DbField.lValOld;;
				if (actVal != oldVal)
				{
					ParentDialog.bChanged = true;
					ParentDialog.Calc(DbField.Name);
				}
			}
			if (DbField.Type == ValidationType.DateTime)
			{
				DateTime? actVal = DbField.dtVal;
				DateTime? oldVal = DbField.dtValOld;
				if (actVal != oldVal)
				{
					ParentDialog.bChanged = true;
					ParentDialog.Calc(DbField.Name);
				}
			}

			// Text is cut from the end until it fits the box width, and the caret is set to 0 and
			// scrolled, so the start of the value is in view. The full formatted value is then
			// written back.
			if (this.TextAlign == HorizontalAlignment.Left)
			{
				String zeichenkette = DbField.GetNoSpacesValue();
				Graphics g= this.CreateGraphics ();
				SizeF sz = g.MeasureString(zeichenkette, this.Font);
				while (sz.Width> this.Width)
				{
					zeichenkette = zeichenkette.Remove(zeichenkette.Length - 1, 1);
					sz = g.MeasureString(zeichenkette, this.Font);
				}
				g.Dispose();
				Text =zeichenkette;
				this.SelectionStart = 0;
				ScrollToCaret();
				Text = DbField.GetNoSpacesValue();
			}
			// Right-aligned boxes scroll to the end of the text instead.
			if (this.TextAlign == HorizontalAlignment.Right)
			{
				SelectionStart = Text.Length;
				ScrollToCaret();
			}
		}
			catch {}
        }

        private bool kluppeaktiv = false;
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
            // While KluppeAktiv is set, every character is dropped; OnPreviewKeyDown handles the
            // keys instead.
            if (KluppeAktiv) return;
			// Return is consumed so no character is inserted. OnKeyDown acts on it.
			if (e.KeyChar == (char)Keys.Return)
			{
				e.Handled = true;
			}
			else
			{
				base.OnKeyPress(e);
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					e.Handled = true;
					ParentDialog.btClose_Click(this, null);
					return;
				case (Keys.F23) : // Enter
					e.Handled = true;
					return;
				case Keys.Return :
					e.Handled = true;
					// In tbKluppe, Return moves to CentralField and triggers Enter only when
					// bCanPressEnter is set. In every other box it always triggers Enter.
					if (this.Name == "tbKluppe")
					{
						ParentDialog.CentralField.Focus();
						if (bCanPressEnter)
							ParentDialog.btEnter_Click(this, null);
					}
					else
							ParentDialog.btEnter_Click(this, null);
					return;
				case Keys.Tab :
				case Keys.ProcessKey :
					if (e.Modifiers == Keys.Shift) 
					{
						this.SetFocusPrev();
						e.Handled = true;
					}
					else
					{
						// LastFocused is cleared so the target's OnGotFocus runs in full, even
						// when AfterInput ends up refocusing this same box.
						ParentDialog.LastFocused = null;
						this.AfterInput();
						e.Handled = true;
					}
					return; 
				// Left at the start of the text, or with everything selected, moves to the
				// previous field. Otherwise the caret moves normally via base handling. Right
				// below does the same towards the next field.
				case Keys.Left :
					ParentDialog.theApp.PlayKeyboard();
					if (SelectionStart == 0 || this.SelectionLength == this.Text.Length) 
					{	//Anfang? vorwaerts: InputField, rueckwaerts: Getrennt-Field
						SetFocusPrev();
						e.Handled = true;
						return;
					}
					break;
				case Keys.Right :
					ParentDialog.theApp.PlayKeyboard();
					if (SelectionStart == this.Text.Length || this.SelectionLength == this.Text.Length) 
					{	//Ende? vorwaerts: InputField, rueckwaerts: Getrennt-Field
						SetFocusNext(true);
						e.Handled = true;
						return;
					}
					break;
				case Keys.Up :
					// With bArrowsPage on, a keyboard shown and a field other than CentralField,
					// Up and Down page the on-screen keyboard if it has a page_up or page_down
					// key. They stay within 1..tot_pages and return without moving records even at
					// the limit. Otherwise they call MovePrev or MoveNext.
					if (ParentDialog.ActKeyboard != null && ParentDialog.CentralField != this) 
					{
                        if (ParentDialog.theApp.bArrowsPage)
                        {
                            for (int i = 0; i < ParentDialog.ActKeyboard.keys.Length; i++)
                            {
                                if (ParentDialog.ActKeyboard.keys[i].Control == "page_up")
                                {
                                    if (ParentDialog.ActKeyboard.act_page > 1)
                                    {
                                        ParentDialog.ActKeyboard.act_page--;
                                        ParentDialog.Invalidate();
                                    }
                                    return;
                                }
                            }
                        }
					}
					ParentDialog.theApp.PlayKeyboard();
					ParentDialog.MovePrev();
					break;
				case Keys.Down : 
					if (ParentDialog.ActKeyboard != null && ParentDialog.CentralField != this ) 
					{
                        if (ParentDialog.theApp.bArrowsPage)
                        {
                            for (int i = 0; i < ParentDialog.ActKeyboard.keys.Length; i++)
                            {
                                if (ParentDialog.ActKeyboard.keys[i].Control == "page_down")
                                {
                                    if (ParentDialog.ActKeyboard.act_page < ParentDialog.ActKeyboard.tot_pages)
                                    {
                                        ParentDialog.ActKeyboard.act_page++;
                                        ParentDialog.Invalidate();
                                    }
                                    return;
                                }
                            }
                        }
					}
					ParentDialog.theApp.PlayKeyboard();
					ParentDialog.MoveNext();
					break;
			}
			base.OnKeyDown (e);
    }

    /// <summary>
    /// The box and its label are shown when their page bits include showpage. They are hidden only
    /// when the high-half bits do not include it either. Boxes or labels whose right edge reaches
    /// 99.5% of the app width are stretched to it, for example Right 478 of 480 gives 0.9958.
    /// </summary>
    public void ShowField(UInt32 showpage)
    {
		UInt32 show = Page / 65536;
		UInt32 page = Page % 65536;
		if ((page & showpage) != 0) 
		{
			if (((float) this.Right / (float)ParentDialog.theApp.iWidth) >= 0.995)
				this.Width = ParentDialog.theApp.iWidth - this.Left;
            actpage = showpage;
			this.Show();
			if (Label != null)
			{
				if (((float) Label.Right / (float)ParentDialog.theApp.iWidth) >= 0.995)
					Label.Width = ParentDialog.theApp.iWidth - Label.Left;
				Label.Show();
			}
		}
		else
		{
			if ((show & showpage) == 0)
			{
				this.Hide();
				if (Label != null) Label.Hide();
			}
		}
	}

    /// <summary>
    /// Blanks are written as one or two spaces rather than "", depending on MaxLength. OnLostFocus
    /// still treats them as null via Trim.
    /// </summary>
    protected override void EmptyText()
		{
			try 
			{
				if (MaxLength == 1) 
					Text = " ";
				else
					Text = "  ";
			}
			catch 
			{
			}
		}

		/// <summary>
		/// Declared with the same name rather than overriding, so it applies only when called
		/// through a TextBoxDb reference. It shows a hidden box first and turns SelectAllOnTimer
		/// off just for the base focus call.
		/// </summary>
		public void Focus()
		{
			if (!this.Visible) this.Show();
            SelectAllOnTimer = false;
            base.Focus();
            SelectAllOnTimer = true;
		}


		/// <summary>
		/// Designer name for Style (text boxes 0..1 in the app's arrays).
		/// </summary>
		public static class Styles
		{
			public const int Numeric = 0;
		}

		TestFlags fieldtest;
		bool fieldpreset;
		public TestFlags FieldTest {
			get { return fieldtest; }
			set { fieldtest = value; }
		}

		public bool FieldPreset {
			get { return fieldpreset; }
			set { fieldpreset = value; }
		}

		public bool KluppeAktiv {
			get { return kluppeaktiv; }
			set { kluppeaktiv = value; }
		}

		TextBoxDb kluppefield;
		public TextBoxDb KluppeField {
			get { return kluppefield; }
			set { kluppefield = value; }
		}

		/// <summary>
		/// With KluppeAktiv, the digit 1 or 2 from either the top row (49, 50) or the number pad
		/// (97, 98) enables KluppeField, focuses it, writes that digit and puts the caret after it.
		/// Other keys get no base handling.
		/// </summary>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			if (KluppeAktiv)
			{
				if (e.KeyValue == 97 || e.KeyValue == 49)
				{
					kluppefield.Enabled = true;
					kluppefield.Focus();
					kluppefield.SetValue("1");
					kluppefield.SelectionStart = 1;
				}
				if (e.KeyValue == 98 || e.KeyValue == 50)
				{
					kluppefield.Enabled = true;
					kluppefield.Focus();
					kluppefield.SetValue("2");
					kluppefield.SelectionStart = 1;
				}
			}
			else
				base.OnPreviewKeyDown(e);
		}

		protected override void OnEnabledChanged(System.EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (this.ParentDialog != null)
			{
				// Only when the app enables automatic graying: colours come from the app's
				// disabled or normal arrays, indexed by Style.
				if (this.ParentDialog.theApp.AutoGrayDisabledTextBox)
				{
					if (!this.Enabled ) 
					{
						this.BackColor = this.ParentDialog.theApp.DisabledBackColorTextBox[this.Style ];
						this.ForeColor = this.ParentDialog.theApp.DisabledForeColorTextBox[this.Style ];
					}
					else
					{
						this.BackColor = this.ParentDialog.theApp.BackColorTextBox[this.Style ];
						this.ForeColor = this.ParentDialog.theApp.ForeColorTextBox[this.Style ];
					}
				}
			}
		}

    }
}
