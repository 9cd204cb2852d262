using System;

namespace BraroNix
{
    public partial class FormKopf : Sense.FormDb
    {
        /// <summary>
        /// Shows the area share of one harvest field on key n of keyb_einschlagsursache; an empty
        /// or zero share shows the blank key.
        /// </summary>
        void SetEinschlag(string field, int n)
        {
            if (Field(field).lVal > 0)
                Keyboards.keyb_einschlagsursache.keys[n].Text1 = Field(field).GetNoSpacesValue() + " %";
            else
                Keyboards.keyb_einschlagsursache.keys[n].Text1 = "   ";
        }

        /// <summary>
        /// Binds tbProzent to the chosen harvest field and lets the share be typed on the digit
        /// keyboard. Leaving the box runs Calc, which sets the key text and Einschlagsursache.
        /// </summary>
        void Einschlag(string field)
        {
            tbProzent.DbField = Field(field);
            tbProzent.Text = Field(field).GetNoSpacesValue();
            tbProzent.Focus();
        }

        /// <summary>The share labels belong to tbProzent and show only on its page 32.</summary>
        public override void ShowPage()
        {
            base.ShowPage();
            lbProzent1.Visible = lbProzent2.Visible = (Page == 32);
        }

        // Keys bt<cause><species>: causes Wind/Sturm, Schnee/Duft, Insekten, Trockenheit,
        // sonstige; species groups Eiche, Buche, Fichte, Kiefer.
        void bt00_Click(object sender, EventArgs e) { Einschlag("Einschlagswert00"); }
        void bt01_Click(object sender, EventArgs e) { Einschlag("Einschlagswert01"); }
        void bt02_Click(object sender, EventArgs e) { Einschlag("Einschlagswert02"); }
        void bt03_Click(object sender, EventArgs e) { Einschlag("Einschlagswert03"); }
        void bt10_Click(object sender, EventArgs e) { Einschlag("Einschlagswert10"); }
        void bt11_Click(object sender, EventArgs e) { Einschlag("Einschlagswert11"); }
        void bt12_Click(object sender, EventArgs e) { Einschlag("Einschlagswert12"); }
        void bt13_Click(object sender, EventArgs e) { Einschlag("Einschlagswert13"); }
        void bt20_Click(object sender, EventArgs e) { Einschlag("Einschlagswert20"); }
        void bt21_Click(object sender, EventArgs e) { Einschlag("Einschlagswert21"); }
        void bt22_Click(object sender, EventArgs e) { Einschlag("Einschlagswert22"); }
        void bt23_Click(object sender, EventArgs e) { Einschlag("Einschlagswert23"); }
        void bt30_Click(object sender, EventArgs e) { Einschlag("Einschlagswert30"); }
        void bt31_Click(object sender, EventArgs e) { Einschlag("Einschlagswert31"); }
        void bt32_Click(object sender, EventArgs e) { Einschlag("Einschlagswert32"); }
        void bt33_Click(object sender, EventArgs e) { Einschlag("Einschlagswert33"); }
        void bt40_Click(object sender, EventArgs e) { Einschlag("Einschlagswert40"); }
        void bt41_Click(object sender, EventArgs e) { Einschlag("Einschlagswert41"); }
        void bt42_Click(object sender, EventArgs e) { Einschlag("Einschlagswert42"); }
        void bt43_Click(object sender, EventArgs e) { Einschlag("Einschlagswert43"); }
    }
}
