using System;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    public partial class FormBrennholz : FormDb
    {
        // Position of the entry whose volume is determined
        int iVolumenIndex;

        /// <summary>
        /// Volume determination: page 3 of formSelDsg offers logs and sampling methods, which
        /// work on ID_FILE = -1 while bVolumenermittlung is set. On return InitDialog takes the
        /// summed lProductionsmenge into the Produktionsmenge of the entry shown here.
        /// </summary>
        void btVolume_Click(object sender, EventArgs e)
        {
            iVolumenIndex = Dataset.Index;
            lProductionsmenge = 0;
            Globals.bVolumenermittlung = true;
            Globals.theApp.formSelDsg.iPage = 3;
            Globals.theApp.SwitchToForm(Globals.theApp.formSelDsg);
        }

        void btWaldort_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsWaldort.Reset("ID_FILE = " + Globals.ID_File.ToString());
            if (Globals.theApp.dsWaldort.Eof)
            {
                if (Globals.theApp.ShowMessage3Buttons("Es wurden noch keine Waldorte definiert! Wollen Sie diese jetzt eingeben?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes)
                {
                    Globals.theApp.formSelWaldort.Hilf = 7;
                    Globals.theApp.formWaldort.Hilf = 7;
                    Globals.theApp.SwitchToForm(Globals.theApp.formWaldort);
                }
                else
                    CentralField.Focus();
            }
            else
            {
                Globals.theApp.formSelWaldort.Hilf = 7;
                Globals.theApp.SwitchToForm(Globals.theApp.formSelWaldort);
            }
        }

        /// <summary>
        /// The heading key of a field keyboard leaves the field without a choice, like the
        /// heading key btTab of the header form.
        /// </summary>
        void btTitle_Click(object sender, EventArgs e)
        {
            if (ActField != null)
                ActField.AfterInput();
        }

        // Sti1..Sti5 and Fix: no keyboard of this form carries these keys (btSti1..5 exist only
        // on keyb_stieingabe and keyb_stiergebnis), so they are never pressed here.
        void btSti1_Click(object sender, EventArgs e) { }
        void btSti2_Click(object sender, EventArgs e) { }
        void btSti3_Click(object sender, EventArgs e) { }
        void btSti4_Click(object sender, EventArgs e) { }
        void btSti5_Click(object sender, EventArgs e) { }
        void btFix_Click(object sender, EventArgs e) { }
    }
}
