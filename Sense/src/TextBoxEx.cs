using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sense
{
    /// <summary>
    /// Rich-text box the printouts are written into. TempText is a plain-text copy of what was
    /// written through SelectedText, so markers can be found without RTF control words.
    /// </summary>
    public class TextBoxEx : RichTextBox
    {
        private string temptext = "";
        private ScrollBars scrollbars = ScrollBars.None;
        private Font font;

        public string TempText
        {
            get { return temptext; }
            set { temptext = value; }
        }

        /// <summary>
        /// Always appends, also after Rtf was reassigned, so TempText and the text stay alike.
        /// </summary>
        public new string SelectedText
        {
            get { return base.SelectedText; }
            set
            {
                int start = this.TextLength;
                if (this.SelectionStart != start) this.Select(start, 0);
                base.SelectedText = value;
                temptext += value;
                // Mono does not carry SelectionFont to text appended at the caret: set it on the new text.
                if (font != null) { this.Select(start, this.TextLength - start); base.SelectionFont = font; this.Select(this.TextLength, 0); }
            }
        }

        public new Font SelectionFont
        {
            get { return font ?? base.SelectionFont; }
            set { font = value; base.SelectionFont = value; }
        }

        /// <summary>
        /// Mono writes a \par after the box's last line too; without it, reassigning Rtf adds no line.
        /// </summary>
        public new string Rtf
        {
            get { string s = base.Rtf; int i = s.LastIndexOf(@"\par"); return i < 0 ? s : s.Remove(i, 4); }
            set { base.Rtf = value; }
        }

        public new ScrollBars ScrollBars
        {
            get { return scrollbars; }
            set
            {
                scrollbars = value;
                base.ScrollBars = (RichTextBoxScrollBars)value;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Emptying the box starts a new printout.
            if (this.TextLength == 0) temptext = "";
            base.OnTextChanged(e);
        }
    }
}
