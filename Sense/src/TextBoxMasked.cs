/*
 * A fixed-width entry box on top of TouchTextBox that does its own character insertion. OnKeyDown
 * records the caret and handles clipboard, delete and arrow keys. OnKeyPress then checks each
 * character through IsValidChar and rebuilds Text in insert or overwrite mode, with space padding
 * and a MaxLength limit. In numeric mode, commas map to points, the decimal point is guarded and
 * can be inserted automatically. When an entry is complete it calls the AfterInput hook, and
 * EmptyText runs before empty or fully replaced text is refilled; both do nothing here and are
 * left to subclasses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;

namespace Sense
{
    public class TextBoxMasked : TouchTextBox
    {
        /// <summary>
        /// One-shot 1 ms timer that reselects the whole text just after focus arrives, replacing
        /// any selection made while the focus event was processed.
        /// </summary>
        private System.Windows.Forms.Timer mTimer;

        private ValidationType intValidType = ValidationType.Text;

        /// <summary>
        /// Digits allowed after the point in numeric mode; 0 makes IsValidChar refuse '.' there
        /// altogether.
        /// </summary>
        private int decimalplaces = 0;

        /// <summary>
        /// When true, IsValidChar inserts the point itself once the integer part is full; when
        /// false the user types it and the length limits in IsValidChar apply instead.
        /// </summary>
        private bool pointinput = true;

        /// <summary>
        /// Position of the next edit, taken from SelectionStart in OnKeyDown and OnKeyPress and
        /// written back to SelectionStart after Text is rebuilt.
        /// </summary>
        private int caret = 0;

        /// <summary>
        /// True inserts at the caret and shifts the rest right; false overwrites the character
        /// under the caret.
        /// </summary>
        protected bool bInsert = true;

        /// <summary>
        /// Gates Ctrl+C, Ctrl+X and Ctrl+V in OnKeyDown; when false those keys do nothing here.
        /// </summary>
        private bool clipboardenabled = false;

        /// <summary>
        /// When false, IsValidChar refuses a space while Caret is 0.
        /// </summary>
        private bool firstspaceenabled = true;

        /// <summary>
        /// When true, OnKeyPress returns at once and edits nothing.
        /// </summary>
        private bool fixedentry = false;

        /// <summary>
        /// When false, OnKeyPress never calls AfterInput.
        /// </summary>
        private bool autonext = true;

        private int style = 1;

        /// <summary>
        /// Must be set before any key press reaches OnKeyPress, because its theApp plays the key
        /// sound there.
        /// </summary>
        public FormDb ParentDialog;

        /// <summary>
        /// When false, OnGotFocus does not start the timer, so a caller can place its own selection
        /// right after Focus; TextBoxFi does this and then sets the flag back.
        /// </summary>
        public bool SelectAllOnTimer = true;

        public ValidationType ValidateFor
        {
            get
            {
                return intValidType;
            }
            set
            {
                intValidType = value;
            }
        }

        public int DecimalPlaces
        {
            get
            {
                return decimalplaces;
            }
            set
            {
                decimalplaces = value;
            }
        }

        public bool PointInput
        {
            get
            {
                return pointinput;
            }
            set
            {
                pointinput = value;
            }
        }

        /// <summary>
        /// Public so a caller can set the edit position after giving focus, as TextBoxFi does.
        /// </summary>
        public int Caret
        {
            get
            {
                return caret;
            }
            set
            {
                caret = value;
            }
        }

        public bool ClipboardEnabled
        {
            get
            {
                return clipboardenabled;
            }
            set
            {
                clipboardenabled = value;
            }
        }

        public bool FirstSpaceEnabled
        {
            get
            {
                return firstspaceenabled;
            }
            set
            {
                firstspaceenabled = value;
            }
        }

        public bool FixedEntry
        {
            get
            {
                return fixedentry;
            }
            set
            {
                fixedentry = value;
            }
        }

        public bool AutoNext
        {
            get
            {
                return autonext;
            }
            set
            {
                autonext = value;
            }
        }

        public int Style
        {
            get
            {
                return style;
            }
            set
            {
                style = value;
            }
        }

        public TextBoxMasked()
        {
            mTimer = new System.Windows.Forms.Timer();
            mTimer.Tick += new EventHandler(mTimer_Tick);
            mTimer.Interval = 1;
            mTimer.Enabled = false;
            // A monospaced font gives every character cell the same width, matching the
            // space-padded fixed-length text.
            Font = new Font(FontFamily.GenericMonospace, 20f, FontStyle.Bold);
            base.BorderStyle = Resco.Controls.RescoBorderStyle.Single;
            base.BorderShadow = true;
            base.ContentMargin = new Rectangle(2, 2, 2, 2);
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each focus produce a single reselect.
            mTimer.Enabled = false;
            Select(0, MaxLength);
        }

        protected virtual void EmptyText()
        {
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            try
            {
                // EmptyText runs for an empty box before the text is selected.
                if (base.Text == "")
                {
                    EmptyText();
                }
                // With everything selected the first typed key replaces the content, and Caret
                // restarts at 0 to match.
                SelectAll();
                Caret = 0;
                if (SelectAllOnTimer)
                {
                    mTimer.Enabled = true;
                }
            }
            catch
            {
            }
        }

        public virtual void SetValue(long? value)
        {
            // A null value sets Text to "", since a null long? formats as an empty string.
            Text = value.ToString();
        }

        public virtual void SetValue(string value)
        {
            Text = value;
        }

        /// <summary>
        /// Called by OnKeyPress when an entry is complete; does nothing here.
        /// </summary>
        public virtual void AfterInput()
        {
        }

        /// <summary>
        /// Decides whether OnKeyPress may insert ch; in numeric mode it can also rewrite Text to
        /// add the point and move the caret, so it is not a pure check.
        /// </summary>
        private bool IsValidChar(char ch)
        {
            // Escape and square brackets are refused in every mode, and an apostrophe is refused
            // unless the control's Name is "tbKluppe".
            if (ch == '\u001b')
            {
                return false;
            }
            if (ch == '[' || ch == ']')
            {
                return false;
            }
            if (ch == '\'' && Name != "tbKluppe")
            {
                return false;
            }
            // Caret here is the value OnKeyDown stored for this keystroke, because KeyDown comes
            // before KeyPress and OnKeyPress refreshes Caret only after this check.
            if (ch == ' ' && !FirstSpaceEnabled && Caret == 0)
            {
                return false;
            }
            if (ValidateFor == ValidationType.Numeric)
            {
                if (!PointInput)
                {
                    // Without automatic points one cell is held back: with MaxLength 5 and "1234"
                    // typed, any further character is refused unless part of the text is selected
                    // or a point is already present.
                    if (base.SelectionLength == 0 && base.Text.Trim().Length == MaxLength - 1 && base.Text.IndexOf('.') == -1)
                    {
                        return false;
                    }
                    // A point is refused once only DecimalPlaces cells remain; with MaxLength 6
                    // and 2 decimals, "1234" takes no point.
                    if (base.Text.Trim().Length == MaxLength - DecimalPlaces && ch == '.')
                    {
                        return false;
                    }
                }
                // A point is accepted only if the text has none yet; with DecimalPlaces 0 it falls
                // through to the digit test and is refused.
                if (DecimalPlaces > 0 && ch == '.')
                {
                    if (base.Text.IndexOf('.') != -1)
                    {
                        return false;
                    }
                    if (base.Text.IndexOf('.') == -1 || base.Text[caret] == '.')
                    {
                        return true;
                    }
                }
                if (ch < '0' || ch > '9')
                {
                    return false;
                }
                // A digit is refused when the caret sits on the point.
                if (base.Text.Length > caret && base.Text[caret] == '.')
                {
                    return false;
                }
                // Automatic point: with MaxLength 6 and 2 decimals the integer part ends at cell
                // 3, so a digit typed at caret 3 into "123" first turns the text into "123." and
                // advances the caret, while carets beyond 3 are refused; TextBoxFi is excluded, so
                // there the point is typed by hand.
                if (GetType() != typeof(TextBoxFi) && PointInput && DecimalPlaces > 0 && base.Text.IndexOf('.') == -1)
                {
                    Caret = base.SelectionStart;
                    if (Caret == MaxLength - DecimalPlaces - 1)
                    {
                        Text = base.Text.Trim() + ".";
                        Caret++;
                        base.SelectionStart++;
                        return true;
                    }
                    if (Caret >= MaxLength - DecimalPlaces - 1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (base.ReadOnly || FixedEntry)
            {
                return;
            }
            char c = e.KeyChar;
            // Ctrl+C, Ctrl+V and Ctrl+X arrive as control characters 3, 22 and 24; they are
            // swallowed here because OnKeyDown handles the clipboard.
            if (c == '\u0003')
            {
                e.Handled = true;
                return;
            }
            if (c == '\u0016')
            {
                e.Handled = true;
                return;
            }
            if (c == '\u0018')
            {
                e.Handled = true;
                return;
            }
            // Backspace is only sounded here; the deletion itself happens in OnKeyDown.
            if (c == '\b')
            {
                ParentDialog.theApp.PlayKeyboard();
                e.Handled = true;
                return;
            }
            // Tab is also only sounded and marked handled.
            if (c == '\t')
            {
                ParentDialog.theApp.PlayKeyboard();
                e.Handled = true;
                return;
            }
            try
            {
                // Numeric entry accepts a comma as the decimal separator by mapping it to '.'.
                if (ValidateFor == ValidationType.Numeric && c == ',')
                {
                    c = '.';
                }
                if (IsValidChar(c))
                {
                    ParentDialog.theApp.PlayKeyboard();
                    // Typing over a fully selected text counts as a fresh entry, so the EmptyText
                    // hook runs first.
                    if (base.SelectionStart == 0 && base.SelectionLength == base.Text.Length)
                    {
                        EmptyText();
                    }
                    // A caret at MaxLength means the box is full, and the key is dropped.
                    if (base.SelectionStart == MaxLength)
                    {
                        e.Handled = true;
                        return;
                    }
                    Caret = base.SelectionStart;
                    // Padding one space at the end keeps Substring(Caret + 1) in range for
                    // overwrite mode when the caret is at the end.
                    if (Caret == base.Text.Length)
                    {
                        Text += " ";
                    }
                    // A selection is replaced: it is removed before the new character goes in at
                    // Caret.
                    if (base.SelectionLength > 0)
                    {
                        Text = base.Text.Remove(base.SelectionStart, base.SelectionLength);
                    }
                    if (bInsert)
                    {
                        // In insert mode a trailing padding space at full length is dropped to
                        // make room; if the text is still MaxLength long, the character is
                        // discarded. Example with MaxLength 4: "123 " with caret 1 and key 9 gives
                        // "1923".
                        if (base.Text.Length == MaxLength && base.Text[MaxLength - 1] == ' ')
                        {
                            Text = base.Text.Substring(0, MaxLength - 1);
                        }
                        if (base.Text.Length < MaxLength)
                        {
                            Text = base.Text.Substring(0, Caret) + c + base.Text.Substring(Caret).TrimEnd();
                            Caret++;
                        }
                    }
                    else
                    {
                        // Overwrite replaces the character under the caret: "123" with caret 1 and
                        // key 9 becomes "193".
                        Text = base.Text.Substring(0, Caret) + c + base.Text.Substring(Caret + 1);
                        Caret++;
                    }
                    base.SelectionStart = Caret;
                    base.SelectionLength = 0;
                    // An entry is complete when the caret reaches MaxLength or exactly
                    // DecimalPlaces digits follow the point, e.g. "12.34" with 2 decimals and
                    // caret 5 gives 5 - 2 - 1 = 2.
                    if (Caret == MaxLength)
                    {
                        if (AutoNext)
                        {
                            AfterInput();
                        }
                    }
                    else if (DecimalPlaces > 0 && base.Text.IndexOf('.') > -1 && Caret - base.Text.IndexOf('.') - 1 == DecimalPlaces && AutoNext)
                    {
                        AfterInput();
                    }
                    // Without automatic points an entry also counts as complete one cell short of
                    // MaxLength with no point, matching the limit in IsValidChar.
                    if (!PointInput && base.Text.Trim().Length == MaxLength - 1 && base.Text.IndexOf('.') == -1 && AutoNext)
                    {
                        AfterInput();
                    }
                }
            }
            catch
            {
            }
            // Every path except the ReadOnly or FixedEntry exit marks the key handled, leaving the
            // text as rebuilt above.
            e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Caret is refreshed here first, and IsValidChar reads it during the KeyPress that
                // follows.
                Caret = base.SelectionStart;
                // Only Ctrl alone matches; Ctrl+Shift combinations fall through to the switch.
                if (e.Modifiers == Keys.Control)
                {
                    if (e.KeyCode == Keys.V)
                    {
                        // On a ReadOnly box Ctrl+V returns unhandled; otherwise it is handled and
                        // pastes only when ClipboardEnabled.
                        if (base.ReadOnly)
                        {
                            return;
                        }
                        e.Handled = true;
                        if (ClipboardEnabled)
                        {
                            Paste();
                        }
                        return;
                    }
                    if (e.KeyCode == Keys.C)
                    {
                        e.Handled = true;
                        if (ClipboardEnabled && base.SelectionLength > 0)
                        {
                            string text = base.Text.Substring(base.SelectionStart, base.SelectionLength);
                            Clipboard.SetDataObject(text);
                        }
                        return;
                    }
                    if (e.KeyCode == Keys.X)
                    {
                        // Cut copies the selection to the clipboard, removes it and collapses the
                        // selection.
                        e.Handled = true;
                        if (ClipboardEnabled && base.SelectionLength > 0)
                        {
                            string cutText = base.Text.Substring(base.SelectionStart, base.SelectionLength);
                            Clipboard.SetDataObject(cutText);
                            Text = base.Text.Remove(base.SelectionStart, base.SelectionLength);
                            base.SelectionLength = 0;
                        }
                        return;
                    }
                }
                switch (e.KeyCode)
                {
                    case Keys.Delete:
                    case Keys.Back:
                        {
                            if (base.ReadOnly)
                            {
                                return;
                            }
                            e.Handled = true;
                            int selectionStart = base.SelectionStart;
                            // Deleting a single character appends a space, so the text keeps its
                            // length and later cells stay in place.
                            if (base.SelectionLength == 0)
                            {
                                if (e.KeyCode == Keys.Delete)
                                {
                                    if (base.SelectionStart < base.Text.Length)
                                    {
                                        string restText = base.Text.Substring(base.SelectionStart + 1);
                                        // In numeric mode a point followed by any digit cannot be
                                        // deleted: in "12.5", Delete at index 2 is refused, while
                                        // in "12." it is allowed.
                                        if (ValidateFor == ValidationType.Numeric && base.Text[base.SelectionStart] == '.' && restText.IndexOfAny(new char[10] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }) > -1)
                                        {
                                            break;
                                        }
                                        Text = base.Text.Remove(base.SelectionStart, 1);
                                        Text += " ";
                                        base.SelectionStart = selectionStart;
                                    }
                                }
                                else if (base.SelectionStart > 0)
                                {
                                    string restText = base.Text.Substring(base.SelectionStart, base.Text.Length - base.SelectionStart);
                                    // Backspace uses the same rule for the character before the
                                    // caret: caret 3 in "12.5" is refused.
                                    if (ValidateFor == ValidationType.Numeric && base.Text.Substring(base.SelectionStart - 1, 1).IndexOf('.') > -1 && restText.IndexOfAny(new char[10] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }) > -1)
                                    {
                                        break;
                                    }
                                    Text = base.Text.Remove(base.SelectionStart - 1, 1);
                                    Text += " ";
                                    base.SelectionStart = selectionStart - 1;
                                }
                            }
                            else if (base.SelectionLength == 1 && base.SelectionStart > 0 && base.Text[base.SelectionStart] == ' ')
                            {
                                // A one-character selection on a padding space acts like
                                // backspace: in "12 " with index 2 selected, '2' is removed,
                                // giving "1  " with the caret at 1.
                                Text = base.Text.Remove(base.SelectionStart - 1, 1);
                                Text += " ";
                                base.SelectionStart = selectionStart - 1;
                                base.SelectionLength = 0;
                            }
                            else
                            {
                                if (base.SelectionLength == 0)
                                {
                                    base.SelectionLength = 0;
                                }
                                // A wider selection is removed without padding; in numeric mode it
                                // is refused if it contains the point, unless it covers the whole
                                // text.
                                if (base.SelectionLength != base.Text.Length && ValidateFor == ValidationType.Numeric && base.Text.Substring(base.SelectionStart, base.SelectionLength).IndexOf('.') > -1)
                                {
                                    break;
                                }
                                Text = base.Text.Remove(base.SelectionStart, base.SelectionLength);
                                base.SelectionStart = selectionStart;
                                base.SelectionLength = 0;
                            }
                            // Caret follows the new selection start, so the next KeyPress inserts
                            // there.
                            Caret = base.SelectionStart;
                            break;
                        }
                    case Keys.Left:
                        Caret--;
                        // This flag combination equals Keys.Left with Shift, so Shift+Left extends
                        // the selection one character to the left from the moved caret; a plain
                        // Left moves the caret and clears the selection.
                        if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift))
                        {
                            Select(Caret, base.SelectedText.Length + 1);
                        }
                        else
                        {
                            base.SelectionStart = Caret;
                            base.SelectionLength = 0;
                        }
                        e.Handled = true;
                        break;
                    case Keys.Right:
                        Caret++;
                        // This combination equals Keys.Right with Shift; Shift+Right grows the
                        // selection by one character and keeps its start.
                        if (e.KeyData == (Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift))
                        {
                            Select(base.SelectionStart, base.SelectedText.Length + 1);
                        }
                        else
                        {
                            base.SelectionStart = Caret;
                            base.SelectionLength = 0;
                        }
                        e.Handled = true;
                        break;
                    // Up and Down are consumed without moving the caret.
                    case Keys.Up:
                        e.Handled = true;
                        break;
                    case Keys.Down:
                        e.Handled = true;
                        break;
                    // Other keys go to the base handler.
                    default:
                        base.OnKeyDown(e);
                        break;
                }
            }
            catch
            {
            }
        }
    }
}
