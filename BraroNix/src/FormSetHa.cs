using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Holzarten einstellen: eine Holzart aus der Liste wählen (tbHolzart) und auf eine der 16
    /// Favoritentasten legen (Systemdaten Ha1..Ha16); btModus schaltet den Erfassungsmodus um.
    /// Hilf nennt den Aufrufer: 1 Vorbelegung, 2 Holz, 4 Brennholz, 5 Brennholzvorbelegung.
    /// </summary>
    public class FormSetHa : FormDb
    {
        private MyLabel lbUeber;
        private MyLabel lbHolzart;
        private TextBoxDb tbHolzart;
        private ButtonKeyb btModus;
        private ButtonKeyb[] btHa = new ButtonKeyb[16];

        public FormSetHa(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsSystem;
            Keyboard = Keyboards.keyb_setha;

            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbHolzart.Bounds = new Rectangle(200, 105, 200, 30);
            tbHolzart.Bounds = new Rectangle(400, 100, 100, 35);
            tbHolzart.SetProperties(new ClassDbField("Holzart", ValidationType.Alphanumerisch, 3, 0), 1, null, lbHolzart, null, 0);
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_setha;
            tbHolzart.SetValue((string)null);
            bChanged = false;
            SetModus();
            Page = 1;
            ShowPage();
            tbHolzart.Focus();
        }

        private void SetModus()
        {
            Keyboards.keyb_setha.keys[26].Text1 = "aktueller Modus: " + (Field("Modus").lVal == 1 ? "Schnell" : "Normal");
            Keyboards.keyb_setha.Refresh(26, this);
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (Hilf == 1) theApp.SwitchToForm(Globals.theApp.formVorbel);
            if (Hilf == 2) theApp.SwitchToForm(Globals.theApp.formHolz);
            if (Hilf == 4) theApp.SwitchToForm(Globals.theApp.formBrennholz);
            if (Hilf == 5) theApp.SwitchToForm(Globals.theApp.formBrennVorbel);
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            btClose_Click(sender, e);
        }

        private void btHa_Click(object sender, EventArgs e)
        {
            string strHa = "Ha" + ((Control)sender).Name.Substring(4);
            if (tbHolzart.DbField.IsEmpty)
            {
                theApp.ShowMessageHard("Holzart fehlt!", 1, 1);
                tbHolzart.Focus();
                return;
            }
            // Liegt die Holzart schon auf einer anderen Taste, bekommt diese die bisherige
            // Holzart der gewählten Taste, damit jede Holzart nur einmal vorkommt.
            for (int i = 1; i <= 16; i++)
                if (Field("Ha" + i).GetFormatedValue() == tbHolzart.DbField.GetFormatedValue())
                    Field("Ha" + i).strVal = Field(strHa).strVal;
            Field(strHa).strVal = tbHolzart.DbField.GetFormatedValue();
            Dataset.SaveDs();
            Globals.theApp.SetHa();
            tbHolzart.SetValue((string)null);
            bChanged = false;
            Invalidate();
            tbHolzart.Focus();
        }

        private void btModus_Click(object sender, EventArgs e)
        {
            Field("Modus").lVal = 1 - Globals.ConvertToInt(Field("Modus").lVal);
            Dataset.SaveDs();
            SetModus();
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
            this.lbHolzart = new Sense.MyLabel();
            this.tbHolzart = new Sense.TextBoxDb();
            this.btModus = new Sense.ButtonKeyb();
            this.SuspendLayout();
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.lbUeber.Text = "Holzarten einstellen: Holzart wählen, dann Taste belegen";
            this.lbHolzart.Name = "lbHolzart";
            this.lbHolzart.Text = "Holzart:";
            this.tbHolzart.Name = "tbHolzart";
            this.tbHolzart.TabStop = false;
            this.btModus.Name = "btModus";
            this.btModus.TabStop = false;
            this.btModus.Click += new System.EventHandler(this.btModus_Click);
            for (int i = 0; i < 16; i++)
            {
                this.btHa[i] = new Sense.ButtonKeyb();
                this.btHa[i].Name = "btHa" + (i + 1);
                this.btHa[i].TabStop = false;
                this.btHa[i].Click += new System.EventHandler(this.btHa_Click);
                this.Controls.Add(this.btHa[i]);
            }
            this.Controls.Add(this.lbUeber);
            this.Controls.Add(this.lbHolzart);
            this.Controls.Add(this.tbHolzart);
            this.Controls.Add(this.btModus);
            this.Name = "FormSetHa";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
