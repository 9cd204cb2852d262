/*
 * A masked text box paired with a second box, the length field, so that one typed entry is split
 * across both. Typing one or two digits and a point moves that part into the length field, resets
 * this box to 0 and puts the caret after the point there. Four selected digits are split two and
 * two. On losing focus, a number above 199 is split by hundreds, the length field is scaled by its
 * DbField.After value, and the parent FormDb recalculates for that field. SetProperties must run
 * before any key or focus event, since both handlers use the length field.
 */
using System;
using System.Windows.Forms;

namespace Sense
{
    public class TextBoxFi : TextBoxDb
    {
        private TextBoxDb lengthfield;

        /// <summary>
        /// app and dlg are not stored; this only chains to the parameterless constructor.
        /// </summary>
        public TextBoxFi(ClassAppBase app, FormDb dlg) : this()
        {
        }

        public TextBoxFi()
        {
        }

        public void SetProperties(ClassDbField field, uint plane, ClassKeyboard keyb, MyLabel lab, TextBoxDb after, TextBoxDb len, int tabindex)
        {
            // The partner's decimal setting comes from its own DbField, while this box keeps one
            // decimal place.
            SetProperties(field, plane, keyb, lab, after, tabindex);
            lengthfield = len;
            DecimalPlaces = 1;
            lengthfield.LengthFieldDecimals = lengthfield.DbField.After;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The base handler runs first, so the checks below read Text and SelectionStart as
            // they stand after it.
            base.OnKeyPress(e);
            double input = 0.0;
            try
            {
                System.Globalization.NumberFormatInfo nfi = new System.Globalization.CultureInfo("de-DE", useUserOverride: false).NumberFormat;
                nfi.NumberDecimalSeparator = ".";
                input = Convert.ToDouble(base.Text, nfi);
            }
            catch
            {
            }
            // Example: typing "4." leaves the caret at 2, so the length field gets "4. ", this box
            // becomes 0 and the caret lands on the padded space after the point; SelectAllOnTimer
            // is off during Focus so the select-all timer does not override that caret.
            if (base.SelectionStart == 2 && base.Text[0] >= '0' && base.Text[0] <= '9' && base.Text[1] == '.')
            {
                lengthfield.Text = base.Text[0].ToString() + base.Text[1] + " ";
                SetValue(0L);
                lengthfield.SelectAllOnTimer = false;
                lengthfield.DecimalPlaces = 1;
                lengthfield.Focus();
                lengthfield.SelectionStart = 2;
                lengthfield.SelectionLength = 1;
                lengthfield.Caret = 2;
                lengthfield.SelectAllOnTimer = true;
                return;
            }
            else if (base.SelectionStart == 3)
            {
                // A complete "d.d" entry such as "4.5" is copied whole; focus visits the length
                // field and then returns here.
                if (base.Text[0] >= '0' && base.Text[0] <= '9' && base.Text[1] == '.' && base.Text[2] >= '0' && base.Text[2] <= '9')
                {
                    lengthfield.Text = base.Text;
                    lengthfield.DecimalPlaces = 1;
                    lengthfield.Focus();
                    SetValue(0L);
                    Focus();
                    return;
                }
                // The same as the one-digit case with two integer digits: "12." becomes "12. " in
                // the length field, with the caret at 3.
                if (base.Text[0] >= '0' && base.Text[0] <= '9' && base.Text[1] >= '0' && base.Text[1] <= '9' && base.Text[2] == '.')
                {
                    lengthfield.Text = base.Text[0].ToString() + base.Text[1] + base.Text[2] + " ";
                    SetValue(0L);
                    lengthfield.SelectAllOnTimer = false;
                    lengthfield.DecimalPlaces = 1;
                    lengthfield.Focus();
                    lengthfield.SelectionStart = 3;
                    lengthfield.SelectionLength = 1;
                    lengthfield.Caret = 3;
                    lengthfield.SelectAllOnTimer = true;
                    return;
                }
            }
            // Four selected digits are split: "1234" puts "12" into the length field and 34 into
            // this box.
            if (base.SelectionStart == 0 && base.SelectionLength == 4)
            {
                if (base.Text[0] >= '0' && base.Text[0] <= '9' && base.Text[1] >= '0' && base.Text[1] <= '9' && base.Text[2] >= '0' && base.Text[2] <= '9' && base.Text[3] >= '0' && base.Text[3] <= '9')
                {
                    lengthfield.Text = base.Text.Substring(0, 2);
                    lengthfield.DecimalPlaces = 1;
                    lengthfield.Focus();
                    SetValue(long.Parse(base.Text.Substring(2, 2)));
                    Focus();
                }
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Trailing padding is trimmed so only entered characters count toward the length test.
            string f = base.Text.TrimEnd(' ');
            if (f.Length < 3)
            {
                base.OnLostFocus(e);
            }
            else
            {
                // A "d.d" value belongs to the length field, so the base lost-focus handling is
                // skipped.
                if (base.Text[0] >= '0' && base.Text[0] <= '9' && base.Text[1] == '.' && base.Text[2] >= '0' && base.Text[2] <= '9')
                {
                    return;
                }
                // Any exception other than FormatException, such as an overflow or a parent that
                // is not a FormDb, ends the handler without the base call.
                try
                {
                    // int.Parse accepts the space padding; text such as "12.5" throws
                    // FormatException and reaches the base handler unchanged.
                    if (int.Parse(base.Text) > 199)
                    {
                        // Example with After 1: 1234 / 100 = 12, times 10 gives 120 for the length
                        // field, and this box keeps 1234 % 100 = 34; with After 2 the length field
                        // gets 1200, and other After values leave it untouched.
                        if (lengthfield.DbField.After == 1)
                        {
                            lengthfield.SetValue((long)(int.Parse(base.Text) / 100) * 10L);
                        }
                        if (lengthfield.DbField.After == 2)
                        {
                            lengthfield.SetValue((long)(int.Parse(base.Text) / 100) * 100L);
                        }
                        Text = (int.Parse(base.Text) % 100).ToString();
                        ((FormDb)Parent).Calc(lengthfield.DbField.Name);
                        base.OnLostFocus(e);
                    }
                    else
                    {
                        base.OnLostFocus(e);
                    }
                }
                catch (FormatException)
                {
                    base.OnLostFocus(e);
                }
                catch
                {
                }
            }
        }
    }
}
