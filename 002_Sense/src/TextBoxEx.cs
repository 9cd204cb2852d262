using System;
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
                if (this.SelectionStart != this.TextLength) this.Select(this.TextLength, 0);
                base.SelectedText = value;
                temptext += value;
            }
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
