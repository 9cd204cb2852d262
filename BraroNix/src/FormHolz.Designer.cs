using System;
using Resco.Controls.OutlookControls;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Sense;
using Resco.Controls.SmartGrid;

namespace BraroNix
{
    public partial class FormHolz
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ImageMargin margin1 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin2 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin3 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin4 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin5 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin6 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin7 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin8 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin9 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin10 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin11 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin12 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin13 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin14 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin15 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin16 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin17 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin18 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin19 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin20 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin21 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin22 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin23 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin24 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin25 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin26 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin27 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin28 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin29 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin30 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin31 = new ImageMargin(0, 0, 1, 1);
            ImageMargin margin32 = new ImageMargin(0, 0, 1, 1);
            this.myGrid1 = new Sense.MyGrid();
            this.myGrid2 = new Sense.MyGrid();
            this.tbPolterNr = new Sense.TextBoxDb();
            this.tbHolznummer = new Sense.TextBoxDb();
            this.lbUeber = new Sense.MyLabel();
            this.tbKlammer_Kategorie = new Sense.TextBoxDb();
            this.tbHolzart = new Sense.TextBoxDb();
            this.tbSorte = new Sense.TextBoxDb();
            this.tbVerwendungssorte = new Sense.TextBoxDb();
            this.tbGuete = new Sense.TextBoxDb();
            this.tbStaerkeklasse = new Sense.TextBoxDb();
            this.tbLaenge = new Sense.TextBoxDb();
            this.tbDurchmesser_oR = new Sense.TextBoxFi();
            this.tbFarbe = new Sense.TextBoxDb();
            this.tbEntrindungszustand = new Sense.TextBoxDb();
            this.tbLosnummer_Holz = new Sense.TextBoxDb();
            this.tbRottennummer = new Sense.TextBoxDb();
            this.tbRottenteil = new Sense.TextBoxDb();
            this.tbKostenart_Code = new Sense.TextBoxDb();
            this.tbProduktionsmenge = new Sense.TextBoxDb();
            this.lbHolzschaden_Code2 = new Sense.MyLabel();
            this.tbHolzschaden_Code2 = new Sense.TextBoxDb();
            this.tbHolzschaden_Code1 = new Sense.TextBoxDb();
            this.tbPolternummer = new Sense.TextBoxDb();
            this.tbBHD_Gruppe = new Sense.TextBoxDb();
            this.tbMBT_Befahrbarkeit = new Sense.TextBoxDb();
            this.tbLaengenaushaltung = new Sense.TextBoxDb();
            this.btLose = new Sense.ButtonKeyb();
            this.tbRollenlaenge = new Sense.TextBoxDb();
            this.lbBemerkung_holz = new Sense.MyLabel();
            this.tbBemerkung_holz = new Sense.TextBoxDb();
            this.lbWaldort = new Sense.MyLabel();
            this.tbWaldort = new Sense.TextBoxDb();
            this.tbStueckzahl = new Sense.TextBoxDb();
            this.btSetHa = new Sense.ButtonKeyb();
            this.btBack = new Sense.ButtonKeyb();
            this.btEtc = new Sense.ButtonKeyb();
            this.lbP_einheit_kurz = new Sense.MyLabel();
            this.tbVorbel = new Sense.TextBoxDb();
            this.btNeu = new Sense.ButtonKeyb();
            this.btUebernahme = new Sense.ButtonKeyb();
            this.btKopieren = new Sense.ButtonKeyb();
            this.btEnde = new Sense.ButtonKeyb();
            this.btAnfang = new Sense.ButtonKeyb();
            this.btLoeschen = new Sense.ButtonKeyb();
            this.btFolge = new Sense.ButtonKeyb();
            this.btSuchen = new Sense.ButtonKeyb();
            this.btKlst = new Sense.ButtonKeyb();
            this.btWaldort = new Sense.ButtonKeyb();
            this.btPolter = new Sense.ButtonKeyb();
            this.btSti5 = new Sense.ButtonKeyb();
            this.btSti4 = new Sense.ButtonKeyb();
            this.btSti3 = new Sense.ButtonKeyb();
            this.btSti2 = new Sense.ButtonKeyb();
            this.btSti1 = new Sense.ButtonKeyb();
            this.lbMembem = new Sense.MyLabel();
            this.lbSumbem = new Sense.MyLabel();
            this.btFix = new Sense.ButtonKeyb();
            this.timerHolznummer = new System.Windows.Forms.Timer(this.components);
            this.btTitle = new Sense.ButtonKeyb();
            this.tbWer = new Sense.TextBoxDb();
            this.tbWie = new Sense.TextBoxDb();
            this.tbRindenkennzeichen = new Sense.TextBoxDb();
            this.tbRindenabzug = new Sense.TextBoxDb();
            this.SuspendLayout();
            // 
            // myGrid1
            // 
            this.myGrid1.Enabled = false;
            this.myGrid1.HeaderFont = new System.Drawing.Font("Tahoma", 4F, System.Drawing.FontStyle.Bold);
            this.myGrid1.Location = new System.Drawing.Point(3, 3);
            this.myGrid1.Name = "myGrid1";
            this.myGrid1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.myGrid1.Size = new System.Drawing.Size(234, 52);
            this.myGrid1.TabIndex = 7;
            this.myGrid1.Text = "myGrid1";
            // 
            // myGrid2
            // 
            this.myGrid2.Enabled = false;
            this.myGrid2.HeaderFont = new System.Drawing.Font("Tahoma", 4F, System.Drawing.FontStyle.Bold);
            this.myGrid2.Location = new System.Drawing.Point(3, 3);
            this.myGrid2.Name = "myGrid2";
            this.myGrid2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.myGrid2.Size = new System.Drawing.Size(234, 52);
            this.myGrid2.TabIndex = 7;
            this.myGrid2.Text = "myGrid2";
            // 
            // tbPolterNr
            // 
            this.tbPolterNr.AfterInputField = null;
            this.tbPolterNr.AutoNext = true;
            this.tbPolterNr.BackColor = System.Drawing.SystemColors.Window;
            this.tbPolterNr.BorderCornerSize = 5;
            this.tbPolterNr.ButtonSpace = 2;
            this.tbPolterNr.ButtonTextSpace = 2;
            this.tbPolterNr.Caret = 0;
            this.tbPolterNr.CaretWidth = 1;
            this.tbPolterNr.ClipboardEnabled = true;
            this.tbPolterNr.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbPolterNr.DbField = null;
            this.tbPolterNr.DecimalPlaces = 0;
            this.tbPolterNr.FieldPreset = false;
            this.tbPolterNr.FieldTest = Sense.TestFlags.None;
            this.tbPolterNr.FixedEntry = false;
            this.tbPolterNr.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPolterNr.Keyboard = null;
            this.tbPolterNr.Label = null;
            this.tbPolterNr.LengthFieldDecimals = 1;
            this.tbPolterNr.Location = new System.Drawing.Point(4, 76);
            this.tbPolterNr.Margin = new System.Windows.Forms.Padding(2);
            this.tbPolterNr.Name = "tbPolterNr";
            this.tbPolterNr.Page = ((uint)(0u));
            this.tbPolterNr.PointInput = true;
            this.tbPolterNr.Size = new System.Drawing.Size(36, 20);
            this.tbPolterNr.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbPolterNr.TabIndex = 4;
            this.tbPolterNr.TabStop = false;
            this.tbPolterNr.Text = "PolterNr";
            this.tbPolterNr.ValidateFor = Sense.ValidationType.None;
            this.tbPolterNr.Visible = false;
            // 
            // tbHolznummer
            // 
            this.tbHolznummer.AfterInputField = null;
            this.tbHolznummer.AutoNext = true;
            this.tbHolznummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbHolznummer.BorderCornerSize = 5;
            this.tbHolznummer.ButtonSpace = 2;
            this.tbHolznummer.ButtonTextSpace = 2;
            this.tbHolznummer.Caret = 0;
            this.tbHolznummer.CaretWidth = 1;
            this.tbHolznummer.ClipboardEnabled = true;
            this.tbHolznummer.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbHolznummer.DbField = null;
            this.tbHolznummer.DecimalPlaces = 0;
            this.tbHolznummer.FieldPreset = false;
            this.tbHolznummer.FieldTest = Sense.TestFlags.None;
            this.tbHolznummer.FixedEntry = false;
            this.tbHolznummer.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHolznummer.Keyboard = null;
            this.tbHolznummer.Label = null;
            this.tbHolznummer.LengthFieldDecimals = 1;
            this.tbHolznummer.Location = new System.Drawing.Point(4, 76);
            this.tbHolznummer.Margin = new System.Windows.Forms.Padding(2);
            this.tbHolznummer.Name = "tbHolznummer";
            this.tbHolznummer.Page = ((uint)(0u));
            this.tbHolznummer.PointInput = true;
            this.tbHolznummer.Size = new System.Drawing.Size(36, 20);
            this.tbHolznummer.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbHolznummer.TabIndex = 4;
            this.tbHolznummer.TabStop = false;
            this.tbHolznummer.Text = "Holznummer";
            this.tbHolznummer.ValidateFor = Sense.ValidationType.None;
            this.tbHolznummer.Visible = false;
            // 
            // lbUeber
            // 
            this.lbUeber.BackColor = System.Drawing.Color.DarkGray;
            this.lbUeber.BorderCornerSize = 1;
            this.lbUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbUeber.Enabled = false;
            this.lbUeber.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbUeber.ImageMargin = margin2;
            this.lbUeber.Location = new System.Drawing.Point(10, 0);
            this.lbUeber.Margin = new System.Windows.Forms.Padding(2);
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Size = new System.Drawing.Size(208, 20);
            this.lbUeber.Style = Resco.Controls.CommonControls.ComplexStyle.Chrome;
            this.lbUeber.TabIndex = 467;
            this.lbUeber.Text = "HAB-Name: xxxxx";
            this.lbUeber.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            this.lbUeber.TextLocation = new System.Drawing.Point(0, 0);
            this.lbUeber.VistaButtonInflate = new System.Drawing.Size(-2, -2);
            // 
            // tbKlammer_Kategorie
            // 
            this.tbKlammer_Kategorie.AfterInputField = null;
            this.tbKlammer_Kategorie.AutoNext = true;
            this.tbKlammer_Kategorie.BackColor = System.Drawing.SystemColors.Window;
            this.tbKlammer_Kategorie.BorderCornerSize = 5;
            this.tbKlammer_Kategorie.ButtonSpace = 2;
            this.tbKlammer_Kategorie.ButtonTextSpace = 2;
            this.tbKlammer_Kategorie.Caret = 0;
            this.tbKlammer_Kategorie.CaretWidth = 1;
            this.tbKlammer_Kategorie.ClipboardEnabled = true;
            this.tbKlammer_Kategorie.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbKlammer_Kategorie.DbField = null;
            this.tbKlammer_Kategorie.DecimalPlaces = 0;
            this.tbKlammer_Kategorie.Enabled = false;
            this.tbKlammer_Kategorie.FieldPreset = false;
            this.tbKlammer_Kategorie.FieldTest = Sense.TestFlags.None;
            this.tbKlammer_Kategorie.FixedEntry = false;
            this.tbKlammer_Kategorie.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbKlammer_Kategorie.Keyboard = null;
            this.tbKlammer_Kategorie.Label = null;
            this.tbKlammer_Kategorie.LengthFieldDecimals = 1;
            this.tbKlammer_Kategorie.Location = new System.Drawing.Point(47, 76);
            this.tbKlammer_Kategorie.Margin = new System.Windows.Forms.Padding(2);
            this.tbKlammer_Kategorie.Name = "tbKlammer_Kategorie";
            this.tbKlammer_Kategorie.Page = ((uint)(0u));
            this.tbKlammer_Kategorie.PointInput = true;
            this.tbKlammer_Kategorie.Size = new System.Drawing.Size(20, 20);
            this.tbKlammer_Kategorie.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbKlammer_Kategorie.TabIndex = 8;
            this.tbKlammer_Kategorie.TabStop = false;
            this.tbKlammer_Kategorie.Text = "Klammer_Kategorie";
            this.tbKlammer_Kategorie.ValidateFor = Sense.ValidationType.None;
            this.tbKlammer_Kategorie.Visible = false;
            // 
            // tbHolzart
            // 
            this.tbHolzart.AfterInputField = null;
            this.tbHolzart.AutoNext = true;
            this.tbHolzart.BackColor = System.Drawing.SystemColors.Window;
            this.tbHolzart.BorderCornerSize = 5;
            this.tbHolzart.ButtonSpace = 2;
            this.tbHolzart.ButtonTextSpace = 2;
            this.tbHolzart.Caret = 0;
            this.tbHolzart.CaretWidth = 1;
            this.tbHolzart.ClipboardEnabled = true;
            this.tbHolzart.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbHolzart.DbField = null;
            this.tbHolzart.DecimalPlaces = 0;
            this.tbHolzart.FieldPreset = false;
            this.tbHolzart.FieldTest = Sense.TestFlags.None;
            this.tbHolzart.FixedEntry = false;
            this.tbHolzart.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHolzart.Keyboard = null;
            this.tbHolzart.Label = null;
            this.tbHolzart.LengthFieldDecimals = 1;
            this.tbHolzart.Location = new System.Drawing.Point(70, 76);
            this.tbHolzart.Margin = new System.Windows.Forms.Padding(2);
            this.tbHolzart.Name = "tbHolzart";
            this.tbHolzart.Page = ((uint)(0u));
            this.tbHolzart.PointInput = true;
            this.tbHolzart.Size = new System.Drawing.Size(48, 20);
            this.tbHolzart.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbHolzart.TabIndex = 11;
            this.tbHolzart.TabStop = false;
            this.tbHolzart.Text = "Holzart";
            this.tbHolzart.ValidateFor = Sense.ValidationType.None;
            this.tbHolzart.Visible = false;
            // 
            // tbSorte
            // 
            this.tbSorte.AfterInputField = null;
            this.tbSorte.AutoNext = true;
            this.tbSorte.BackColor = System.Drawing.SystemColors.Window;
            this.tbSorte.BorderCornerSize = 5;
            this.tbSorte.ButtonSpace = 2;
            this.tbSorte.ButtonTextSpace = 2;
            this.tbSorte.Caret = 0;
            this.tbSorte.CaretWidth = 1;
            this.tbSorte.ClipboardEnabled = true;
            this.tbSorte.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbSorte.DbField = null;
            this.tbSorte.DecimalPlaces = 0;
            this.tbSorte.FieldPreset = false;
            this.tbSorte.FieldTest = Sense.TestFlags.None;
            this.tbSorte.FixedEntry = false;
            this.tbSorte.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbSorte.Keyboard = null;
            this.tbSorte.Label = null;
            this.tbSorte.LengthFieldDecimals = 1;
            this.tbSorte.Location = new System.Drawing.Point(122, 76);
            this.tbSorte.Margin = new System.Windows.Forms.Padding(2);
            this.tbSorte.Name = "tbSorte";
            this.tbSorte.Page = ((uint)(0u));
            this.tbSorte.PointInput = true;
            this.tbSorte.Size = new System.Drawing.Size(43, 20);
            this.tbSorte.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbSorte.TabIndex = 14;
            this.tbSorte.TabStop = false;
            this.tbSorte.Text = "Sorte";
            this.tbSorte.ValidateFor = Sense.ValidationType.None;
            this.tbSorte.Visible = false;
            // 
            // tbVerwendungssorte
            // 
            this.tbVerwendungssorte.AfterInputField = null;
            this.tbVerwendungssorte.AutoNext = true;
            this.tbVerwendungssorte.BackColor = System.Drawing.SystemColors.Window;
            this.tbVerwendungssorte.BorderCornerSize = 5;
            this.tbVerwendungssorte.ButtonSpace = 2;
            this.tbVerwendungssorte.ButtonTextSpace = 2;
            this.tbVerwendungssorte.Caret = 0;
            this.tbVerwendungssorte.CaretWidth = 1;
            this.tbVerwendungssorte.ClipboardEnabled = true;
            this.tbVerwendungssorte.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbVerwendungssorte.DbField = null;
            this.tbVerwendungssorte.DecimalPlaces = 0;
            this.tbVerwendungssorte.FieldPreset = false;
            this.tbVerwendungssorte.FieldTest = Sense.TestFlags.None;
            this.tbVerwendungssorte.FixedEntry = false;
            this.tbVerwendungssorte.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbVerwendungssorte.Keyboard = null;
            this.tbVerwendungssorte.Label = null;
            this.tbVerwendungssorte.LengthFieldDecimals = 1;
            this.tbVerwendungssorte.Location = new System.Drawing.Point(181, 76);
            this.tbVerwendungssorte.Margin = new System.Windows.Forms.Padding(2);
            this.tbVerwendungssorte.Name = "tbVerwendungssorte";
            this.tbVerwendungssorte.Page = ((uint)(0u));
            this.tbVerwendungssorte.PointInput = true;
            this.tbVerwendungssorte.Size = new System.Drawing.Size(44, 20);
            this.tbVerwendungssorte.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbVerwendungssorte.TabIndex = 17;
            this.tbVerwendungssorte.TabStop = false;
            this.tbVerwendungssorte.Text = "Verwendungssorte";
            this.tbVerwendungssorte.ValidateFor = Sense.ValidationType.None;
            this.tbVerwendungssorte.Visible = false;
            // 
            // tbGuete
            // 
            this.tbGuete.AfterInputField = null;
            this.tbGuete.AutoNext = true;
            this.tbGuete.BackColor = System.Drawing.SystemColors.Window;
            this.tbGuete.BorderCornerSize = 5;
            this.tbGuete.ButtonSpace = 2;
            this.tbGuete.ButtonTextSpace = 2;
            this.tbGuete.Caret = 0;
            this.tbGuete.CaretWidth = 1;
            this.tbGuete.ClipboardEnabled = true;
            this.tbGuete.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbGuete.DbField = null;
            this.tbGuete.DecimalPlaces = 0;
            this.tbGuete.FieldPreset = false;
            this.tbGuete.FieldTest = Sense.TestFlags.None;
            this.tbGuete.FixedEntry = false;
            this.tbGuete.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbGuete.Keyboard = null;
            this.tbGuete.Label = null;
            this.tbGuete.LengthFieldDecimals = 1;
            this.tbGuete.Location = new System.Drawing.Point(69, 136);
            this.tbGuete.Margin = new System.Windows.Forms.Padding(2);
            this.tbGuete.Name = "tbGuete";
            this.tbGuete.Page = ((uint)(0u));
            this.tbGuete.PointInput = true;
            this.tbGuete.Size = new System.Drawing.Size(35, 20);
            this.tbGuete.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbGuete.TabIndex = 23;
            this.tbGuete.TabStop = false;
            this.tbGuete.Text = "Guete";
            this.tbGuete.ValidateFor = Sense.ValidationType.None;
            this.tbGuete.Visible = false;
            // 
            // tbStaerkeklasse
            // 
            this.tbStaerkeklasse.AfterInputField = null;
            this.tbStaerkeklasse.AutoNext = true;
            this.tbStaerkeklasse.BackColor = System.Drawing.SystemColors.Window;
            this.tbStaerkeklasse.BorderCornerSize = 5;
            this.tbStaerkeklasse.ButtonSpace = 2;
            this.tbStaerkeklasse.ButtonTextSpace = 2;
            this.tbStaerkeklasse.Caret = 0;
            this.tbStaerkeklasse.CaretWidth = 1;
            this.tbStaerkeklasse.ClipboardEnabled = true;
            this.tbStaerkeklasse.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbStaerkeklasse.DbField = null;
            this.tbStaerkeklasse.DecimalPlaces = 0;
            this.tbStaerkeklasse.FieldPreset = false;
            this.tbStaerkeklasse.FieldTest = Sense.TestFlags.None;
            this.tbStaerkeklasse.FixedEntry = false;
            this.tbStaerkeklasse.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbStaerkeklasse.Keyboard = null;
            this.tbStaerkeklasse.Label = null;
            this.tbStaerkeklasse.LengthFieldDecimals = 1;
            this.tbStaerkeklasse.Location = new System.Drawing.Point(2, 136);
            this.tbStaerkeklasse.Margin = new System.Windows.Forms.Padding(2);
            this.tbStaerkeklasse.Name = "tbStaerkeklasse";
            this.tbStaerkeklasse.Page = ((uint)(0u));
            this.tbStaerkeklasse.PointInput = true;
            this.tbStaerkeklasse.Size = new System.Drawing.Size(55, 20);
            this.tbStaerkeklasse.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbStaerkeklasse.TabIndex = 20;
            this.tbStaerkeklasse.TabStop = false;
            this.tbStaerkeklasse.Text = "Staerkeklasse";
            this.tbStaerkeklasse.ValidateFor = Sense.ValidationType.None;
            this.tbStaerkeklasse.Visible = false;
            // 
            // tbLaenge
            // 
            this.tbLaenge.AfterInputField = null;
            this.tbLaenge.AutoNext = true;
            this.tbLaenge.BackColor = System.Drawing.SystemColors.Window;
            this.tbLaenge.BorderCornerSize = 5;
            this.tbLaenge.ButtonSpace = 2;
            this.tbLaenge.ButtonTextSpace = 2;
            this.tbLaenge.Caret = 0;
            this.tbLaenge.CaretWidth = 1;
            this.tbLaenge.ClipboardEnabled = true;
            this.tbLaenge.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbLaenge.DbField = null;
            this.tbLaenge.DecimalPlaces = 0;
            this.tbLaenge.FieldPreset = false;
            this.tbLaenge.FieldTest = Sense.TestFlags.None;
            this.tbLaenge.FixedEntry = false;
            this.tbLaenge.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLaenge.Keyboard = null;
            this.tbLaenge.Label = null;
            this.tbLaenge.LengthFieldDecimals = 1;
            this.tbLaenge.Location = new System.Drawing.Point(107, 136);
            this.tbLaenge.Margin = new System.Windows.Forms.Padding(2);
            this.tbLaenge.Name = "tbLaenge";
            this.tbLaenge.Page = ((uint)(0u));
            this.tbLaenge.PointInput = true;
            this.tbLaenge.Size = new System.Drawing.Size(43, 20);
            this.tbLaenge.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbLaenge.TabIndex = 26;
            this.tbLaenge.TabStop = false;
            this.tbLaenge.Text = "Laenge";
            this.tbLaenge.ValidateFor = Sense.ValidationType.None;
            this.tbLaenge.Visible = false;
            // 
            // tbDurchmesser_oR
            // 
            this.tbDurchmesser_oR.AfterInputField = null;
            this.tbDurchmesser_oR.AutoNext = true;
            this.tbDurchmesser_oR.BackColor = System.Drawing.SystemColors.Window;
            this.tbDurchmesser_oR.BorderCornerSize = 5;
            this.tbDurchmesser_oR.ButtonSpace = 2;
            this.tbDurchmesser_oR.ButtonTextSpace = 2;
            this.tbDurchmesser_oR.Caret = 0;
            this.tbDurchmesser_oR.CaretWidth = 1;
            this.tbDurchmesser_oR.ClipboardEnabled = true;
            this.tbDurchmesser_oR.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbDurchmesser_oR.DbField = null;
            this.tbDurchmesser_oR.DecimalPlaces = 0;
            this.tbDurchmesser_oR.FieldPreset = false;
            this.tbDurchmesser_oR.FieldTest = Sense.TestFlags.None;
            this.tbDurchmesser_oR.FixedEntry = false;
            this.tbDurchmesser_oR.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbDurchmesser_oR.Keyboard = null;
            this.tbDurchmesser_oR.Label = null;
            this.tbDurchmesser_oR.LengthFieldDecimals = 1;
            this.tbDurchmesser_oR.Location = new System.Drawing.Point(151, 136);
            this.tbDurchmesser_oR.Margin = new System.Windows.Forms.Padding(2);
            this.tbDurchmesser_oR.Name = "tbDurchmesser_oR";
            this.tbDurchmesser_oR.Page = ((uint)(0u));
            this.tbDurchmesser_oR.PointInput = true;
            this.tbDurchmesser_oR.Size = new System.Drawing.Size(43, 20);
            this.tbDurchmesser_oR.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbDurchmesser_oR.TabIndex = 31;
            this.tbDurchmesser_oR.TabStop = false;
            this.tbDurchmesser_oR.Text = "Durchmesser_oR";
            this.tbDurchmesser_oR.ValidateFor = Sense.ValidationType.None;
            this.tbDurchmesser_oR.Visible = false;
            // 
            // tbFarbe
            // 
            this.tbFarbe.AfterInputField = null;
            this.tbFarbe.AutoNext = true;
            this.tbFarbe.BackColor = System.Drawing.SystemColors.Window;
            this.tbFarbe.BorderCornerSize = 5;
            this.tbFarbe.ButtonSpace = 2;
            this.tbFarbe.ButtonTextSpace = 2;
            this.tbFarbe.Caret = 0;
            this.tbFarbe.CaretWidth = 1;
            this.tbFarbe.ClipboardEnabled = true;
            this.tbFarbe.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbFarbe.DbField = null;
            this.tbFarbe.DecimalPlaces = 0;
            this.tbFarbe.FieldPreset = false;
            this.tbFarbe.FieldTest = Sense.TestFlags.None;
            this.tbFarbe.FixedEntry = false;
            this.tbFarbe.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbFarbe.Keyboard = null;
            this.tbFarbe.Label = null;
            this.tbFarbe.LengthFieldDecimals = 1;
            this.tbFarbe.Location = new System.Drawing.Point(4, 188);
            this.tbFarbe.Margin = new System.Windows.Forms.Padding(2);
            this.tbFarbe.Name = "tbFarbe";
            this.tbFarbe.Page = ((uint)(0u));
            this.tbFarbe.PointInput = true;
            this.tbFarbe.Size = new System.Drawing.Size(26, 20);
            this.tbFarbe.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbFarbe.TabIndex = 46;
            this.tbFarbe.TabStop = false;
            this.tbFarbe.Text = "Farbe";
            this.tbFarbe.ValidateFor = Sense.ValidationType.None;
            this.tbFarbe.Visible = false;
            // 
            // tbEntrindungszustand
            // 
            this.tbEntrindungszustand.AfterInputField = null;
            this.tbEntrindungszustand.AutoNext = true;
            this.tbEntrindungszustand.BackColor = System.Drawing.SystemColors.Window;
            this.tbEntrindungszustand.BorderCornerSize = 5;
            this.tbEntrindungszustand.ButtonSpace = 2;
            this.tbEntrindungszustand.ButtonTextSpace = 2;
            this.tbEntrindungszustand.Caret = 0;
            this.tbEntrindungszustand.CaretWidth = 1;
            this.tbEntrindungszustand.ClipboardEnabled = true;
            this.tbEntrindungszustand.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbEntrindungszustand.DbField = null;
            this.tbEntrindungszustand.DecimalPlaces = 0;
            this.tbEntrindungszustand.FieldPreset = false;
            this.tbEntrindungszustand.FieldTest = Sense.TestFlags.None;
            this.tbEntrindungszustand.FixedEntry = false;
            this.tbEntrindungszustand.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbEntrindungszustand.Keyboard = null;
            this.tbEntrindungszustand.Label = null;
            this.tbEntrindungszustand.LengthFieldDecimals = 1;
            this.tbEntrindungszustand.Location = new System.Drawing.Point(32, 188);
            this.tbEntrindungszustand.Margin = new System.Windows.Forms.Padding(2);
            this.tbEntrindungszustand.Name = "tbEntrindungszustand";
            this.tbEntrindungszustand.Page = ((uint)(0u));
            this.tbEntrindungszustand.PointInput = true;
            this.tbEntrindungszustand.Size = new System.Drawing.Size(26, 20);
            this.tbEntrindungszustand.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbEntrindungszustand.TabIndex = 49;
            this.tbEntrindungszustand.TabStop = false;
            this.tbEntrindungszustand.Text = "Entrindungszustand";
            this.tbEntrindungszustand.ValidateFor = Sense.ValidationType.None;
            this.tbEntrindungszustand.Visible = false;
            // 
            // tbLosnummer_Holz
            // 
            this.tbLosnummer_Holz.AfterInputField = null;
            this.tbLosnummer_Holz.AutoNext = true;
            this.tbLosnummer_Holz.BackColor = System.Drawing.SystemColors.Window;
            this.tbLosnummer_Holz.BorderCornerSize = 5;
            this.tbLosnummer_Holz.ButtonSpace = 2;
            this.tbLosnummer_Holz.ButtonTextSpace = 2;
            this.tbLosnummer_Holz.Caret = 0;
            this.tbLosnummer_Holz.CaretWidth = 1;
            this.tbLosnummer_Holz.ClipboardEnabled = true;
            this.tbLosnummer_Holz.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbLosnummer_Holz.DbField = null;
            this.tbLosnummer_Holz.DecimalPlaces = 0;
            this.tbLosnummer_Holz.FieldPreset = false;
            this.tbLosnummer_Holz.FieldTest = Sense.TestFlags.None;
            this.tbLosnummer_Holz.FixedEntry = false;
            this.tbLosnummer_Holz.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLosnummer_Holz.Keyboard = null;
            this.tbLosnummer_Holz.Label = null;
            this.tbLosnummer_Holz.LengthFieldDecimals = 1;
            this.tbLosnummer_Holz.Location = new System.Drawing.Point(60, 188);
            this.tbLosnummer_Holz.Margin = new System.Windows.Forms.Padding(2);
            this.tbLosnummer_Holz.Name = "tbLosnummer_Holz";
            this.tbLosnummer_Holz.Page = ((uint)(0u));
            this.tbLosnummer_Holz.PointInput = true;
            this.tbLosnummer_Holz.Size = new System.Drawing.Size(26, 20);
            this.tbLosnummer_Holz.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbLosnummer_Holz.TabIndex = 52;
            this.tbLosnummer_Holz.TabStop = false;
            this.tbLosnummer_Holz.Text = "Losnummer_Holz";
            this.tbLosnummer_Holz.ValidateFor = Sense.ValidationType.None;
            this.tbLosnummer_Holz.Visible = false;
            // 
            // tbRottennummer
            // 
            this.tbRottennummer.AfterInputField = null;
            this.tbRottennummer.AutoNext = true;
            this.tbRottennummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbRottennummer.BorderCornerSize = 5;
            this.tbRottennummer.ButtonSpace = 2;
            this.tbRottennummer.ButtonTextSpace = 2;
            this.tbRottennummer.Caret = 0;
            this.tbRottennummer.CaretWidth = 1;
            this.tbRottennummer.ClipboardEnabled = true;
            this.tbRottennummer.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbRottennummer.DbField = null;
            this.tbRottennummer.DecimalPlaces = 0;
            this.tbRottennummer.FieldPreset = false;
            this.tbRottennummer.FieldTest = Sense.TestFlags.None;
            this.tbRottennummer.FixedEntry = false;
            this.tbRottennummer.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbRottennummer.Keyboard = null;
            this.tbRottennummer.Label = null;
            this.tbRottennummer.LengthFieldDecimals = 1;
            this.tbRottennummer.Location = new System.Drawing.Point(89, 188);
            this.tbRottennummer.Margin = new System.Windows.Forms.Padding(2);
            this.tbRottennummer.Name = "tbRottennummer";
            this.tbRottennummer.Page = ((uint)(0u));
            this.tbRottennummer.PointInput = true;
            this.tbRottennummer.Size = new System.Drawing.Size(26, 20);
            this.tbRottennummer.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbRottennummer.TabIndex = 55;
            this.tbRottennummer.TabStop = false;
            this.tbRottennummer.Text = "Rottennummer";
            this.tbRottennummer.ValidateFor = Sense.ValidationType.None;
            this.tbRottennummer.Visible = false;
            // 
            // tbRottenteil
            // 
            this.tbRottenteil.AfterInputField = null;
            this.tbRottenteil.AutoNext = true;
            this.tbRottenteil.BackColor = System.Drawing.SystemColors.Window;
            this.tbRottenteil.BorderCornerSize = 5;
            this.tbRottenteil.ButtonSpace = 2;
            this.tbRottenteil.ButtonTextSpace = 2;
            this.tbRottenteil.Caret = 0;
            this.tbRottenteil.CaretWidth = 1;
            this.tbRottenteil.ClipboardEnabled = true;
            this.tbRottenteil.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbRottenteil.DbField = null;
            this.tbRottenteil.DecimalPlaces = 0;
            this.tbRottenteil.FieldPreset = false;
            this.tbRottenteil.FieldTest = Sense.TestFlags.None;
            this.tbRottenteil.FixedEntry = false;
            this.tbRottenteil.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbRottenteil.Keyboard = null;
            this.tbRottenteil.Label = null;
            this.tbRottenteil.LengthFieldDecimals = 1;
            this.tbRottenteil.Location = new System.Drawing.Point(134, 188);
            this.tbRottenteil.Margin = new System.Windows.Forms.Padding(2);
            this.tbRottenteil.Name = "tbRottenteil";
            this.tbRottenteil.Page = ((uint)(0u));
            this.tbRottenteil.PointInput = true;
            this.tbRottenteil.Size = new System.Drawing.Size(13, 20);
            this.tbRottenteil.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbRottenteil.TabIndex = 58;
            this.tbRottenteil.TabStop = false;
            this.tbRottenteil.Text = "Rottenteil";
            this.tbRottenteil.ValidateFor = Sense.ValidationType.None;
            this.tbRottenteil.Visible = false;
            // 
            // tbKostenart_Code
            // 
            this.tbKostenart_Code.AfterInputField = null;
            this.tbKostenart_Code.AutoNext = true;
            this.tbKostenart_Code.BackColor = System.Drawing.SystemColors.Window;
            this.tbKostenart_Code.BorderCornerSize = 5;
            this.tbKostenart_Code.ButtonSpace = 2;
            this.tbKostenart_Code.ButtonTextSpace = 2;
            this.tbKostenart_Code.Caret = 0;
            this.tbKostenart_Code.CaretWidth = 1;
            this.tbKostenart_Code.ClipboardEnabled = true;
            this.tbKostenart_Code.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbKostenart_Code.DbField = null;
            this.tbKostenart_Code.DecimalPlaces = 0;
            this.tbKostenart_Code.FieldPreset = false;
            this.tbKostenart_Code.FieldTest = Sense.TestFlags.None;
            this.tbKostenart_Code.FixedEntry = false;
            this.tbKostenart_Code.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbKostenart_Code.Keyboard = null;
            this.tbKostenart_Code.Label = null;
            this.tbKostenart_Code.LengthFieldDecimals = 1;
            this.tbKostenart_Code.Location = new System.Drawing.Point(151, 188);
            this.tbKostenart_Code.Margin = new System.Windows.Forms.Padding(2);
            this.tbKostenart_Code.Name = "tbKostenart_Code";
            this.tbKostenart_Code.Page = ((uint)(0u));
            this.tbKostenart_Code.PointInput = true;
            this.tbKostenart_Code.Size = new System.Drawing.Size(26, 20);
            this.tbKostenart_Code.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbKostenart_Code.TabIndex = 61;
            this.tbKostenart_Code.TabStop = false;
            this.tbKostenart_Code.Text = "Kostenart_Code";
            this.tbKostenart_Code.ValidateFor = Sense.ValidationType.None;
            this.tbKostenart_Code.Visible = false;
            // 
            // tbProduktionsmenge
            // 
            this.tbProduktionsmenge.AfterInputField = null;
            this.tbProduktionsmenge.AutoNext = true;
            this.tbProduktionsmenge.BackColor = System.Drawing.SystemColors.Window;
            this.tbProduktionsmenge.BorderCornerSize = 5;
            this.tbProduktionsmenge.ButtonSpace = 2;
            this.tbProduktionsmenge.ButtonTextSpace = 2;
            this.tbProduktionsmenge.Caret = 0;
            this.tbProduktionsmenge.CaretWidth = 1;
            this.tbProduktionsmenge.ClipboardEnabled = true;
            this.tbProduktionsmenge.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbProduktionsmenge.DbField = null;
            this.tbProduktionsmenge.DecimalPlaces = 0;
            this.tbProduktionsmenge.FieldPreset = false;
            this.tbProduktionsmenge.FieldTest = Sense.TestFlags.None;
            this.tbProduktionsmenge.FixedEntry = false;
            this.tbProduktionsmenge.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbProduktionsmenge.Keyboard = null;
            this.tbProduktionsmenge.Label = null;
            this.tbProduktionsmenge.LengthFieldDecimals = 1;
            this.tbProduktionsmenge.Location = new System.Drawing.Point(58, 212);
            this.tbProduktionsmenge.Margin = new System.Windows.Forms.Padding(2);
            this.tbProduktionsmenge.Name = "tbProduktionsmenge";
            this.tbProduktionsmenge.Page = ((uint)(0u));
            this.tbProduktionsmenge.PointInput = true;
            this.tbProduktionsmenge.Size = new System.Drawing.Size(61, 20);
            this.tbProduktionsmenge.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbProduktionsmenge.TabIndex = 64;
            this.tbProduktionsmenge.TabStop = false;
            this.tbProduktionsmenge.Text = "Produktionsmenge";
            this.tbProduktionsmenge.ValidateFor = Sense.ValidationType.None;
            this.tbProduktionsmenge.Visible = false;
            // 
            // lbHolzschaden_Code2
            // 
            this.lbHolzschaden_Code2.BorderCornerSize = 1;
            this.lbHolzschaden_Code2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbHolzschaden_Code2.Enabled = false;
            this.lbHolzschaden_Code2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbHolzschaden_Code2.ImageMargin = margin19;
            this.lbHolzschaden_Code2.Location = new System.Drawing.Point(30, 255);
            this.lbHolzschaden_Code2.Margin = new System.Windows.Forms.Padding(2);
            this.lbHolzschaden_Code2.Name = "lbHolzschaden_Code2";
            this.lbHolzschaden_Code2.Size = new System.Drawing.Size(14, 16);
            this.lbHolzschaden_Code2.Style = Resco.Controls.CommonControls.ComplexStyle.Default;
            this.lbHolzschaden_Code2.TabIndex = 449;
            this.lbHolzschaden_Code2.Text = "/";
            this.lbHolzschaden_Code2.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            this.lbHolzschaden_Code2.TextLocation = new System.Drawing.Point(0, 0);
            this.lbHolzschaden_Code2.VistaButtonInflate = new System.Drawing.Size(-2, -2);
            // 
            // tbHolzschaden_Code2
            // 
            this.tbHolzschaden_Code2.AfterInputField = null;
            this.tbHolzschaden_Code2.AutoNext = true;
            this.tbHolzschaden_Code2.BackColor = System.Drawing.SystemColors.Window;
            this.tbHolzschaden_Code2.BorderCornerSize = 5;
            this.tbHolzschaden_Code2.ButtonSpace = 2;
            this.tbHolzschaden_Code2.ButtonTextSpace = 2;
            this.tbHolzschaden_Code2.Caret = 0;
            this.tbHolzschaden_Code2.CaretWidth = 1;
            this.tbHolzschaden_Code2.ClipboardEnabled = true;
            this.tbHolzschaden_Code2.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbHolzschaden_Code2.DbField = null;
            this.tbHolzschaden_Code2.DecimalPlaces = 0;
            this.tbHolzschaden_Code2.FieldPreset = false;
            this.tbHolzschaden_Code2.FieldTest = Sense.TestFlags.None;
            this.tbHolzschaden_Code2.FixedEntry = false;
            this.tbHolzschaden_Code2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHolzschaden_Code2.Keyboard = null;
            this.tbHolzschaden_Code2.Label = null;
            this.tbHolzschaden_Code2.LengthFieldDecimals = 1;
            this.tbHolzschaden_Code2.Location = new System.Drawing.Point(47, 250);
            this.tbHolzschaden_Code2.Margin = new System.Windows.Forms.Padding(2);
            this.tbHolzschaden_Code2.Name = "tbHolzschaden_Code2";
            this.tbHolzschaden_Code2.Page = ((uint)(0u));
            this.tbHolzschaden_Code2.PointInput = true;
            this.tbHolzschaden_Code2.Size = new System.Drawing.Size(13, 20);
            this.tbHolzschaden_Code2.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbHolzschaden_Code2.TabIndex = 89;
            this.tbHolzschaden_Code2.TabStop = false;
            this.tbHolzschaden_Code2.Text = "Holzschaden_Code1";
            this.tbHolzschaden_Code2.ValidateFor = Sense.ValidationType.None;
            this.tbHolzschaden_Code2.Visible = false;
            // 
            // tbHolzschaden_Code1
            // 
            this.tbHolzschaden_Code1.AfterInputField = null;
            this.tbHolzschaden_Code1.AutoNext = true;
            this.tbHolzschaden_Code1.BackColor = System.Drawing.SystemColors.Window;
            this.tbHolzschaden_Code1.BorderCornerSize = 5;
            this.tbHolzschaden_Code1.ButtonSpace = 2;
            this.tbHolzschaden_Code1.ButtonTextSpace = 2;
            this.tbHolzschaden_Code1.Caret = 0;
            this.tbHolzschaden_Code1.CaretWidth = 1;
            this.tbHolzschaden_Code1.ClipboardEnabled = true;
            this.tbHolzschaden_Code1.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbHolzschaden_Code1.DbField = null;
            this.tbHolzschaden_Code1.DecimalPlaces = 0;
            this.tbHolzschaden_Code1.FieldPreset = false;
            this.tbHolzschaden_Code1.FieldTest = Sense.TestFlags.None;
            this.tbHolzschaden_Code1.FixedEntry = false;
            this.tbHolzschaden_Code1.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHolzschaden_Code1.Keyboard = null;
            this.tbHolzschaden_Code1.Label = null;
            this.tbHolzschaden_Code1.LengthFieldDecimals = 1;
            this.tbHolzschaden_Code1.Location = new System.Drawing.Point(2, 250);
            this.tbHolzschaden_Code1.Margin = new System.Windows.Forms.Padding(2);
            this.tbHolzschaden_Code1.Name = "tbHolzschaden_Code1";
            this.tbHolzschaden_Code1.Page = ((uint)(0u));
            this.tbHolzschaden_Code1.PointInput = true;
            this.tbHolzschaden_Code1.Size = new System.Drawing.Size(26, 20);
            this.tbHolzschaden_Code1.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbHolzschaden_Code1.TabIndex = 88;
            this.tbHolzschaden_Code1.TabStop = false;
            this.tbHolzschaden_Code1.Text = "Holzschaden_Code1";
            this.tbHolzschaden_Code1.ValidateFor = Sense.ValidationType.None;
            this.tbHolzschaden_Code1.Visible = false;
            // 
            // tbPolternummer
            // 
            this.tbPolternummer.AfterInputField = null;
            this.tbPolternummer.AutoNext = true;
            this.tbPolternummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbPolternummer.BorderCornerSize = 5;
            this.tbPolternummer.ButtonSpace = 2;
            this.tbPolternummer.ButtonTextSpace = 2;
            this.tbPolternummer.Caret = 0;
            this.tbPolternummer.CaretWidth = 1;
            this.tbPolternummer.ClipboardEnabled = true;
            this.tbPolternummer.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbPolternummer.DbField = null;
            this.tbPolternummer.DecimalPlaces = 0;
            this.tbPolternummer.FieldPreset = false;
            this.tbPolternummer.FieldTest = Sense.TestFlags.None;
            this.tbPolternummer.FixedEntry = false;
            this.tbPolternummer.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPolternummer.Keyboard = null;
            this.tbPolternummer.Label = null;
            this.tbPolternummer.LengthFieldDecimals = 1;
            this.tbPolternummer.Location = new System.Drawing.Point(63, 250);
            this.tbPolternummer.Margin = new System.Windows.Forms.Padding(2);
            this.tbPolternummer.Name = "tbPolternummer";
            this.tbPolternummer.Page = ((uint)(0u));
            this.tbPolternummer.PointInput = true;
            this.tbPolternummer.Size = new System.Drawing.Size(26, 20);
            this.tbPolternummer.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbPolternummer.TabIndex = 93;
            this.tbPolternummer.TabStop = false;
            this.tbPolternummer.Text = "Polternummer";
            this.tbPolternummer.ValidateFor = Sense.ValidationType.None;
            this.tbPolternummer.Visible = false;
            // 
            // tbBHD_Gruppe
            // 
            this.tbBHD_Gruppe.AfterInputField = null;
            this.tbBHD_Gruppe.AutoNext = true;
            this.tbBHD_Gruppe.BackColor = System.Drawing.SystemColors.Window;
            this.tbBHD_Gruppe.BorderCornerSize = 5;
            this.tbBHD_Gruppe.ButtonSpace = 2;
            this.tbBHD_Gruppe.ButtonTextSpace = 2;
            this.tbBHD_Gruppe.Caret = 0;
            this.tbBHD_Gruppe.CaretWidth = 1;
            this.tbBHD_Gruppe.ClipboardEnabled = true;
            this.tbBHD_Gruppe.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbBHD_Gruppe.DbField = null;
            this.tbBHD_Gruppe.DecimalPlaces = 0;
            this.tbBHD_Gruppe.FieldPreset = false;
            this.tbBHD_Gruppe.FieldTest = Sense.TestFlags.None;
            this.tbBHD_Gruppe.FixedEntry = false;
            this.tbBHD_Gruppe.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbBHD_Gruppe.Keyboard = null;
            this.tbBHD_Gruppe.Label = null;
            this.tbBHD_Gruppe.LengthFieldDecimals = 1;
            this.tbBHD_Gruppe.Location = new System.Drawing.Point(94, 250);
            this.tbBHD_Gruppe.Margin = new System.Windows.Forms.Padding(2);
            this.tbBHD_Gruppe.Name = "tbBHD_Gruppe";
            this.tbBHD_Gruppe.Page = ((uint)(0u));
            this.tbBHD_Gruppe.PointInput = true;
            this.tbBHD_Gruppe.Size = new System.Drawing.Size(26, 20);
            this.tbBHD_Gruppe.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbBHD_Gruppe.TabIndex = 96;
            this.tbBHD_Gruppe.TabStop = false;
            this.tbBHD_Gruppe.Text = "BHD_Gruppe";
            this.tbBHD_Gruppe.ValidateFor = Sense.ValidationType.None;
            this.tbBHD_Gruppe.Visible = false;
            // 
            // tbMBT_Befahrbarkeit
            // 
            this.tbMBT_Befahrbarkeit.AfterInputField = null;
            this.tbMBT_Befahrbarkeit.AutoNext = true;
            this.tbMBT_Befahrbarkeit.BackColor = System.Drawing.SystemColors.Window;
            this.tbMBT_Befahrbarkeit.BorderCornerSize = 5;
            this.tbMBT_Befahrbarkeit.ButtonSpace = 2;
            this.tbMBT_Befahrbarkeit.ButtonTextSpace = 2;
            this.tbMBT_Befahrbarkeit.Caret = 0;
            this.tbMBT_Befahrbarkeit.CaretWidth = 1;
            this.tbMBT_Befahrbarkeit.ClipboardEnabled = true;
            this.tbMBT_Befahrbarkeit.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbMBT_Befahrbarkeit.DbField = null;
            this.tbMBT_Befahrbarkeit.DecimalPlaces = 0;
            this.tbMBT_Befahrbarkeit.FieldPreset = false;
            this.tbMBT_Befahrbarkeit.FieldTest = Sense.TestFlags.None;
            this.tbMBT_Befahrbarkeit.FixedEntry = false;
            this.tbMBT_Befahrbarkeit.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbMBT_Befahrbarkeit.Keyboard = null;
            this.tbMBT_Befahrbarkeit.Label = null;
            this.tbMBT_Befahrbarkeit.LengthFieldDecimals = 1;
            this.tbMBT_Befahrbarkeit.Location = new System.Drawing.Point(122, 250);
            this.tbMBT_Befahrbarkeit.Margin = new System.Windows.Forms.Padding(2);
            this.tbMBT_Befahrbarkeit.Name = "tbMBT_Befahrbarkeit";
            this.tbMBT_Befahrbarkeit.Page = ((uint)(0u));
            this.tbMBT_Befahrbarkeit.PointInput = true;
            this.tbMBT_Befahrbarkeit.Size = new System.Drawing.Size(34, 20);
            this.tbMBT_Befahrbarkeit.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbMBT_Befahrbarkeit.TabIndex = 99;
            this.tbMBT_Befahrbarkeit.TabStop = false;
            this.tbMBT_Befahrbarkeit.Text = "MBT_Befahrbarkeit";
            this.tbMBT_Befahrbarkeit.ValidateFor = Sense.ValidationType.None;
            this.tbMBT_Befahrbarkeit.Visible = false;
            // 
            // tbLaengenaushaltung
            // 
            this.tbLaengenaushaltung.AfterInputField = null;
            this.tbLaengenaushaltung.AutoNext = true;
            this.tbLaengenaushaltung.BackColor = System.Drawing.SystemColors.Window;
            this.tbLaengenaushaltung.BorderCornerSize = 5;
            this.tbLaengenaushaltung.ButtonSpace = 2;
            this.tbLaengenaushaltung.ButtonTextSpace = 2;
            this.tbLaengenaushaltung.Caret = 0;
            this.tbLaengenaushaltung.CaretWidth = 1;
            this.tbLaengenaushaltung.ClipboardEnabled = true;
            this.tbLaengenaushaltung.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbLaengenaushaltung.DbField = null;
            this.tbLaengenaushaltung.DecimalPlaces = 0;
            this.tbLaengenaushaltung.FieldPreset = false;
            this.tbLaengenaushaltung.FieldTest = Sense.TestFlags.None;
            this.tbLaengenaushaltung.FixedEntry = false;
            this.tbLaengenaushaltung.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLaengenaushaltung.Keyboard = null;
            this.tbLaengenaushaltung.Label = null;
            this.tbLaengenaushaltung.LengthFieldDecimals = 1;
            this.tbLaengenaushaltung.Location = new System.Drawing.Point(159, 250);
            this.tbLaengenaushaltung.Margin = new System.Windows.Forms.Padding(2);
            this.tbLaengenaushaltung.Name = "tbLaengenaushaltung";
            this.tbLaengenaushaltung.Page = ((uint)(0u));
            this.tbLaengenaushaltung.PointInput = true;
            this.tbLaengenaushaltung.Size = new System.Drawing.Size(26, 20);
            this.tbLaengenaushaltung.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbLaengenaushaltung.TabIndex = 102;
            this.tbLaengenaushaltung.TabStop = false;
            this.tbLaengenaushaltung.Text = "Laengenaushaltung";
            this.tbLaengenaushaltung.ValidateFor = Sense.ValidationType.None;
            this.tbLaengenaushaltung.Visible = false;
            // 
            // btLose
            // 
            this.btLose.Active = true;
            this.btLose.Location = new System.Drawing.Point(190, 160);
            this.btLose.Margin = new System.Windows.Forms.Padding(2);
            this.btLose.Name = "btLose";
            this.btLose.Size = new System.Drawing.Size(48, 16);
            this.btLose.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btLose.TabIndex = 173;
            this.btLose.TabStop = false;
            this.btLose.Text = "Lose";
            this.btLose.Click += new System.EventHandler(this.btLose_Click);
            // 
            // tbRollenlaenge
            // 
            this.tbRollenlaenge.AfterInputField = null;
            this.tbRollenlaenge.AutoNext = true;
            this.tbRollenlaenge.BackColor = System.Drawing.SystemColors.Window;
            this.tbRollenlaenge.BorderCornerSize = 5;
            this.tbRollenlaenge.ButtonSpace = 2;
            this.tbRollenlaenge.ButtonTextSpace = 2;
            this.tbRollenlaenge.Caret = 0;
            this.tbRollenlaenge.CaretWidth = 1;
            this.tbRollenlaenge.ClipboardEnabled = true;
            this.tbRollenlaenge.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbRollenlaenge.DbField = null;
            this.tbRollenlaenge.DecimalPlaces = 0;
            this.tbRollenlaenge.FieldPreset = false;
            this.tbRollenlaenge.FieldTest = Sense.TestFlags.None;
            this.tbRollenlaenge.FixedEntry = false;
            this.tbRollenlaenge.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbRollenlaenge.Keyboard = null;
            this.tbRollenlaenge.Label = null;
            this.tbRollenlaenge.LengthFieldDecimals = 1;
            this.tbRollenlaenge.Location = new System.Drawing.Point(194, 136);
            this.tbRollenlaenge.Margin = new System.Windows.Forms.Padding(2);
            this.tbRollenlaenge.Name = "tbRollenlaenge";
            this.tbRollenlaenge.Page = ((uint)(0u));
            this.tbRollenlaenge.PointInput = true;
            this.tbRollenlaenge.Size = new System.Drawing.Size(46, 20);
            this.tbRollenlaenge.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbRollenlaenge.TabIndex = 32;
            this.tbRollenlaenge.TabStop = false;
            this.tbRollenlaenge.Text = "Rollenlaenge";
            this.tbRollenlaenge.ValidateFor = Sense.ValidationType.None;
            this.tbRollenlaenge.Visible = false;
            // 
            // lbWaldort
            // 
            this.lbWaldort.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.DragTarget;
            this.lbWaldort.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.lbWaldort.BackColor = System.Drawing.SystemColors.WindowText;
            this.lbWaldort.BorderCornerSize = 1;
            this.lbWaldort.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbWaldort.Enabled = false;
            this.lbWaldort.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbWaldort.ImageMargin = margin26;
            this.lbWaldort.Location = new System.Drawing.Point(3, 277);
            this.lbWaldort.Margin = new System.Windows.Forms.Padding(2);
            this.lbWaldort.Name = "lbWaldort";
            this.lbWaldort.Size = new System.Drawing.Size(74, 16);
            this.lbWaldort.Style = Resco.Controls.CommonControls.ComplexStyle.Desktop;
            this.lbWaldort.TabIndex = 443;
            this.lbWaldort.Text = "WO:";
            this.lbWaldort.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            this.lbWaldort.TextLocation = new System.Drawing.Point(0, 0);
            // 
            // tbWaldort
            // 
            this.tbWaldort.AfterInputField = null;
            this.tbWaldort.AutoNext = true;
            this.tbWaldort.BackColor = System.Drawing.SystemColors.Window;
            this.tbWaldort.BorderCornerSize = 5;
            this.tbWaldort.ButtonSpace = 2;
            this.tbWaldort.ButtonTextSpace = 2;
            this.tbWaldort.Caret = 0;
            this.tbWaldort.CaretWidth = 1;
            this.tbWaldort.ClipboardEnabled = true;
            this.tbWaldort.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbWaldort.DbField = null;
            this.tbWaldort.DecimalPlaces = 0;
            this.tbWaldort.FieldPreset = false;
            this.tbWaldort.FieldTest = Sense.TestFlags.None;
            this.tbWaldort.FixedEntry = false;
            this.tbWaldort.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbWaldort.Keyboard = null;
            this.tbWaldort.Label = null;
            this.tbWaldort.LengthFieldDecimals = 1;
            this.tbWaldort.Location = new System.Drawing.Point(80, 277);
            this.tbWaldort.Margin = new System.Windows.Forms.Padding(2);
            this.tbWaldort.Name = "tbWaldort";
            this.tbWaldort.Page = ((uint)(0u));
            this.tbWaldort.PointInput = true;
            this.tbWaldort.ReadOnly = true;
            this.tbWaldort.Size = new System.Drawing.Size(145, 20);
            this.tbWaldort.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbWaldort.TabIndex = 202;
            this.tbWaldort.TabStop = false;
            this.tbWaldort.Text = "Waldort";
            this.tbWaldort.ValidateFor = Sense.ValidationType.None;
            this.tbWaldort.Visible = false;
            // 
            // lbBemerkung_holz
            // 
            this.lbBemerkung_holz.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.DragTarget;
            this.lbBemerkung_holz.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.lbBemerkung_holz.BackColor = System.Drawing.SystemColors.WindowText;
            this.lbBemerkung_holz.BorderCornerSize = 1;
            this.lbBemerkung_holz.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbBemerkung_holz.Enabled = false;
            this.lbBemerkung_holz.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbBemerkung_holz.ImageMargin = margin26;
            this.lbBemerkung_holz.Location = new System.Drawing.Point(3, 277);
            this.lbBemerkung_holz.Margin = new System.Windows.Forms.Padding(2);
            this.lbBemerkung_holz.Name = "lbBemerkung_holz";
            this.lbBemerkung_holz.Size = new System.Drawing.Size(74, 16);
            this.lbBemerkung_holz.Style = Resco.Controls.CommonControls.ComplexStyle.Desktop;
            this.lbBemerkung_holz.TabIndex = 443;
            this.lbBemerkung_holz.Text = "Bemerkung:";
            this.lbBemerkung_holz.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            this.lbBemerkung_holz.TextLocation = new System.Drawing.Point(0, 0);
            // 
            // tbBemerkung_holz
            // 
            this.tbBemerkung_holz.AfterInputField = null;
            this.tbBemerkung_holz.AutoNext = true;
            this.tbBemerkung_holz.BackColor = System.Drawing.SystemColors.Window;
            this.tbBemerkung_holz.BorderCornerSize = 5;
            this.tbBemerkung_holz.ButtonSpace = 2;
            this.tbBemerkung_holz.ButtonTextSpace = 2;
            this.tbBemerkung_holz.Caret = 0;
            this.tbBemerkung_holz.CaretWidth = 1;
            this.tbBemerkung_holz.ClipboardEnabled = true;
            this.tbBemerkung_holz.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbBemerkung_holz.DbField = null;
            this.tbBemerkung_holz.DecimalPlaces = 0;
            this.tbBemerkung_holz.FieldPreset = false;
            this.tbBemerkung_holz.FieldTest = Sense.TestFlags.None;
            this.tbBemerkung_holz.FixedEntry = false;
            this.tbBemerkung_holz.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbBemerkung_holz.Keyboard = null;
            this.tbBemerkung_holz.Label = null;
            this.tbBemerkung_holz.LengthFieldDecimals = 1;
            this.tbBemerkung_holz.Location = new System.Drawing.Point(80, 277);
            this.tbBemerkung_holz.Margin = new System.Windows.Forms.Padding(2);
            this.tbBemerkung_holz.Name = "tbBemerkung_holz";
            this.tbBemerkung_holz.Page = ((uint)(0u));
            this.tbBemerkung_holz.PointInput = true;
            this.tbBemerkung_holz.Size = new System.Drawing.Size(145, 20);
            this.tbBemerkung_holz.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbBemerkung_holz.TabIndex = 202;
            this.tbBemerkung_holz.TabStop = false;
            this.tbBemerkung_holz.Text = "Bemerkung_holz";
            this.tbBemerkung_holz.ValidateFor = Sense.ValidationType.None;
            this.tbBemerkung_holz.Visible = false;
            // 
            // tbStueckzahl
            // 
            this.tbStueckzahl.AfterInputField = null;
            this.tbStueckzahl.AutoNext = true;
            this.tbStueckzahl.BackColor = System.Drawing.SystemColors.Window;
            this.tbStueckzahl.BorderCornerSize = 5;
            this.tbStueckzahl.ButtonSpace = 2;
            this.tbStueckzahl.ButtonTextSpace = 2;
            this.tbStueckzahl.Caret = 0;
            this.tbStueckzahl.CaretWidth = 1;
            this.tbStueckzahl.ClipboardEnabled = true;
            this.tbStueckzahl.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbStueckzahl.DbField = null;
            this.tbStueckzahl.DecimalPlaces = 0;
            this.tbStueckzahl.FieldPreset = false;
            this.tbStueckzahl.FieldTest = Sense.TestFlags.None;
            this.tbStueckzahl.FixedEntry = false;
            this.tbStueckzahl.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbStueckzahl.Keyboard = null;
            this.tbStueckzahl.Label = null;
            this.tbStueckzahl.LengthFieldDecimals = 1;
            this.tbStueckzahl.Location = new System.Drawing.Point(242, 136);
            this.tbStueckzahl.Margin = new System.Windows.Forms.Padding(2);
            this.tbStueckzahl.Name = "tbStueckzahl";
            this.tbStueckzahl.Page = ((uint)(0u));
            this.tbStueckzahl.PointInput = true;
            this.tbStueckzahl.Size = new System.Drawing.Size(46, 20);
            this.tbStueckzahl.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbStueckzahl.TabIndex = 33;
            this.tbStueckzahl.TabStop = false;
            this.tbStueckzahl.Text = "Stueckzahl";
            this.tbStueckzahl.ValidateFor = Sense.ValidationType.None;
            this.tbStueckzahl.Visible = false;
            // 
            // btSetHa
            // 
            this.btSetHa.Active = true;
            this.btSetHa.Location = new System.Drawing.Point(189, 202);
            this.btSetHa.Margin = new System.Windows.Forms.Padding(2);
            this.btSetHa.Name = "btSetHa";
            this.btSetHa.Size = new System.Drawing.Size(65, 20);
            this.btSetHa.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btSetHa.TabIndex = 249;
            this.btSetHa.TabStop = false;
            this.btSetHa.Text = "Set HA";
            this.btSetHa.Click += new System.EventHandler(this.btSetHa_Click);
            // 
            // btBack
            // 
            this.btBack.Active = true;
            this.btBack.Location = new System.Drawing.Point(236, 225);
            this.btBack.Margin = new System.Windows.Forms.Padding(2);
            this.btBack.Name = "btBack";
            this.btBack.Size = new System.Drawing.Size(48, 16);
            this.btBack.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btBack.TabIndex = 251;
            this.btBack.TabStop = false;
            this.btBack.Text = "back";
            this.btBack.Click += new System.EventHandler(this.btBack_Click);
            // 
            // btEtc
            // 
            this.btEtc.Active = true;
            this.btEtc.Location = new System.Drawing.Point(184, 225);
            this.btEtc.Margin = new System.Windows.Forms.Padding(2);
            this.btEtc.Name = "btEtc";
            this.btEtc.Size = new System.Drawing.Size(48, 16);
            this.btEtc.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btEtc.TabIndex = 250;
            this.btEtc.TabStop = false;
            this.btEtc.Text = "etc.";
            this.btEtc.Click += new System.EventHandler(this.btEtc_Click);
            // 
            // lbP_einheit_kurz
            // 
            this.lbP_einheit_kurz.BorderCornerSize = 1;
            this.lbP_einheit_kurz.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbP_einheit_kurz.Enabled = false;
            this.lbP_einheit_kurz.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbP_einheit_kurz.ImageMargin = margin28;
            this.lbP_einheit_kurz.Location = new System.Drawing.Point(122, 212);
            this.lbP_einheit_kurz.Margin = new System.Windows.Forms.Padding(2);
            this.lbP_einheit_kurz.Name = "lbP_einheit_kurz";
            this.lbP_einheit_kurz.Size = new System.Drawing.Size(54, 20);
            this.lbP_einheit_kurz.Style = Resco.Controls.CommonControls.ComplexStyle.Default;
            this.lbP_einheit_kurz.TabIndex = 441;
            this.lbP_einheit_kurz.Text = "P_einheit_kurz";
            this.lbP_einheit_kurz.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            this.lbP_einheit_kurz.TextLocation = new System.Drawing.Point(0, 0);
            this.lbP_einheit_kurz.VistaButtonInflate = new System.Drawing.Size(-2, -2);
            // 
            // tbVorbel
            // 
            this.tbVorbel.AfterInputField = null;
            this.tbVorbel.AutoNext = true;
            this.tbVorbel.BackColor = System.Drawing.SystemColors.Window;
            this.tbVorbel.BorderCornerSize = 5;
            this.tbVorbel.ButtonSpace = 2;
            this.tbVorbel.ButtonTextSpace = 2;
            this.tbVorbel.Caret = 0;
            this.tbVorbel.CaretWidth = 1;
            this.tbVorbel.ClipboardEnabled = true;
            this.tbVorbel.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbVorbel.DbField = null;
            this.tbVorbel.DecimalPlaces = 0;
            this.tbVorbel.FieldPreset = false;
            this.tbVorbel.FieldTest = Sense.TestFlags.None;
            this.tbVorbel.FixedEntry = false;
            this.tbVorbel.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbVorbel.Keyboard = null;
            this.tbVorbel.Label = null;
            this.tbVorbel.LengthFieldDecimals = 1;
            this.tbVorbel.Location = new System.Drawing.Point(242, 255);
            this.tbVorbel.Margin = new System.Windows.Forms.Padding(2);
            this.tbVorbel.Name = "tbVorbel";
            this.tbVorbel.Page = ((uint)(0u));
            this.tbVorbel.PointInput = true;
            this.tbVorbel.Size = new System.Drawing.Size(42, 20);
            this.tbVorbel.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbVorbel.TabIndex = 279;
            this.tbVorbel.TabStop = false;
            this.tbVorbel.Text = "Vorbel";
            this.tbVorbel.ValidateFor = Sense.ValidationType.None;
            this.tbVorbel.Visible = false;
            // 
            // btNeu
            // 
            this.btNeu.Active = true;
            this.btNeu.Location = new System.Drawing.Point(246, 160);
            this.btNeu.Margin = new System.Windows.Forms.Padding(2);
            this.btNeu.Name = "btNeu";
            this.btNeu.Size = new System.Drawing.Size(38, 16);
            this.btNeu.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btNeu.TabIndex = 280;
            this.btNeu.TabStop = false;
            this.btNeu.Text = "neu";
            this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
            // 
            // btUebernahme
            // 
            this.btUebernahme.Active = true;
            this.btUebernahme.Location = new System.Drawing.Point(272, 302);
            this.btUebernahme.Margin = new System.Windows.Forms.Padding(2);
            this.btUebernahme.Name = "btUebernahme";
            this.btUebernahme.Size = new System.Drawing.Size(82, 16);
            this.btUebernahme.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btUebernahme.TabIndex = 281;
            this.btUebernahme.TabStop = false;
            this.btUebernahme.Text = "Übernahme";
            this.btUebernahme.Click += new System.EventHandler(this.btUebernahme_Click);
            // 
            // btKopieren
            // 
            this.btKopieren.Active = true;
            this.btKopieren.Location = new System.Drawing.Point(294, 160);
            this.btKopieren.Margin = new System.Windows.Forms.Padding(2);
            this.btKopieren.Name = "btKopieren";
            this.btKopieren.Size = new System.Drawing.Size(65, 20);
            this.btKopieren.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btKopieren.TabIndex = 313;
            this.btKopieren.TabStop = false;
            this.btKopieren.Text = "Kopieren";
            this.btKopieren.Click += new System.EventHandler(this.btKopieren_Click);
            // 
            // btEnde
            // 
            this.btEnde.Active = true;
            this.btEnde.Location = new System.Drawing.Point(294, 230);
            this.btEnde.Margin = new System.Windows.Forms.Padding(2);
            this.btEnde.Name = "btEnde";
            this.btEnde.Size = new System.Drawing.Size(65, 20);
            this.btEnde.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btEnde.TabIndex = 312;
            this.btEnde.TabStop = false;
            this.btEnde.Text = "Ende";
            this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
            // 
            // btAnfang
            // 
            this.btAnfang.Active = true;
            this.btAnfang.Location = new System.Drawing.Point(294, 206);
            this.btAnfang.Margin = new System.Windows.Forms.Padding(2);
            this.btAnfang.Name = "btAnfang";
            this.btAnfang.Size = new System.Drawing.Size(65, 20);
            this.btAnfang.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btAnfang.TabIndex = 311;
            this.btAnfang.TabStop = false;
            this.btAnfang.Text = "Anfang";
            this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
            // 
            // btLoeschen
            // 
            this.btLoeschen.Active = true;
            this.btLoeschen.Location = new System.Drawing.Point(294, 182);
            this.btLoeschen.Margin = new System.Windows.Forms.Padding(2);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new System.Drawing.Size(65, 20);
            this.btLoeschen.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btLoeschen.TabIndex = 310;
            this.btLoeschen.TabStop = false;
            this.btLoeschen.Text = "Loeschen";
            this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
            // 
            // btFolge
            // 
            this.btFolge.Active = true;
            this.btFolge.Location = new System.Drawing.Point(294, 279);
            this.btFolge.Margin = new System.Windows.Forms.Padding(2);
            this.btFolge.Name = "btFolge";
            this.btFolge.Size = new System.Drawing.Size(65, 20);
            this.btFolge.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btFolge.TabIndex = 315;
            this.btFolge.TabStop = false;
            this.btFolge.Text = "Folge";
            this.btFolge.Click += new System.EventHandler(this.btFolge_Click);
            // 
            // btSuchen
            // 
            this.btSuchen.Active = true;
            this.btSuchen.Location = new System.Drawing.Point(294, 256);
            this.btSuchen.Margin = new System.Windows.Forms.Padding(2);
            this.btSuchen.Name = "btSuchen";
            this.btSuchen.Size = new System.Drawing.Size(65, 20);
            this.btSuchen.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btSuchen.TabIndex = 314;
            this.btSuchen.TabStop = false;
            this.btSuchen.Text = "Suchen";
            this.btSuchen.Click += new System.EventHandler(this.btSuchen_Click);
            // 
            // btKlst
            // 
            this.btKlst.Active = true;
            this.btKlst.Location = new System.Drawing.Point(228, 278);
            this.btKlst.Margin = new System.Windows.Forms.Padding(2);
            this.btKlst.Name = "btKlst";
            this.btKlst.Size = new System.Drawing.Size(48, 16);
            this.btKlst.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btKlst.TabIndex = 316;
            this.btKlst.TabStop = false;
            this.btKlst.Text = "Klst";
            this.btKlst.Click += new System.EventHandler(this.btKlst_Click);
            // 
            // btWaldort
            // 
            this.btWaldort.Active = true;
            this.btWaldort.Location = new System.Drawing.Point(300, 136);
            this.btWaldort.Margin = new System.Windows.Forms.Padding(2);
            this.btWaldort.Name = "btWaldort";
            this.btWaldort.Size = new System.Drawing.Size(60, 16);
            this.btWaldort.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btWaldort.TabIndex = 345;
            this.btWaldort.TabStop = false;
            this.btWaldort.Text = "Waldort";
            this.btWaldort.Click += new System.EventHandler(this.btWaldort_Click);
            // 
            // btPolter
            // 
            this.btPolter.Active = true;
            this.btPolter.Location = new System.Drawing.Point(300, 136);
            this.btPolter.Margin = new System.Windows.Forms.Padding(2);
            this.btPolter.Name = "btPolter";
            this.btPolter.Size = new System.Drawing.Size(60, 16);
            this.btPolter.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btPolter.TabIndex = 345;
            this.btPolter.TabStop = false;
            this.btPolter.Text = "Polter";
            this.btPolter.Click += new System.EventHandler(this.btPolter_Click);
            // 
            // btSti5
            // 
            this.btSti5.Active = true;
            this.btSti5.Location = new System.Drawing.Point(208, 300);
            this.btSti5.Margin = new System.Windows.Forms.Padding(2);
            this.btSti5.Name = "btSti5";
            this.btSti5.Size = new System.Drawing.Size(48, 20);
            this.btSti5.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btSti5.TabIndex = 378;
            this.btSti5.TabStop = false;
            this.btSti5.Text = "Sti5";
            this.btSti5.Click += new System.EventHandler(this.btSti5_Click);
            // 
            // btSti4
            // 
            this.btSti4.Active = true;
            this.btSti4.Location = new System.Drawing.Point(156, 300);
            this.btSti4.Margin = new System.Windows.Forms.Padding(2);
            this.btSti4.Name = "btSti4";
            this.btSti4.Size = new System.Drawing.Size(48, 20);
            this.btSti4.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btSti4.TabIndex = 377;
            this.btSti4.TabStop = false;
            this.btSti4.Text = "Sti4";
            this.btSti4.Click += new System.EventHandler(this.btSti4_Click);
            // 
            // btSti3
            // 
            this.btSti3.Active = true;
            this.btSti3.Location = new System.Drawing.Point(105, 300);
            this.btSti3.Margin = new System.Windows.Forms.Padding(2);
            this.btSti3.Name = "btSti3";
            this.btSti3.Size = new System.Drawing.Size(48, 20);
            this.btSti3.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btSti3.TabIndex = 376;
            this.btSti3.TabStop = false;
            this.btSti3.Text = "Sti3";
            this.btSti3.Click += new System.EventHandler(this.btSti3_Click);
            // 
            // btSti2
            // 
            this.btSti2.Active = true;
            this.btSti2.Location = new System.Drawing.Point(54, 300);
            this.btSti2.Margin = new System.Windows.Forms.Padding(2);
            this.btSti2.Name = "btSti2";
            this.btSti2.Size = new System.Drawing.Size(48, 20);
            this.btSti2.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btSti2.TabIndex = 375;
            this.btSti2.TabStop = false;
            this.btSti2.Text = "Sti2";
            this.btSti2.Click += new System.EventHandler(this.btSti2_Click);
            // 
            // btSti1
            // 
            this.btSti1.Active = true;
            this.btSti1.Location = new System.Drawing.Point(4, 300);
            this.btSti1.Margin = new System.Windows.Forms.Padding(2);
            this.btSti1.Name = "btSti1";
            this.btSti1.Size = new System.Drawing.Size(48, 20);
            this.btSti1.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btSti1.TabIndex = 374;
            this.btSti1.TabStop = false;
            this.btSti1.Text = "Sti1";
            this.btSti1.Click += new System.EventHandler(this.btSti1_Click);
            // 
            // lbMembem
            // 
            this.lbMembem.BorderCornerSize = 1;
            this.lbMembem.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbMembem.Enabled = false;
            this.lbMembem.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbMembem.ImageMargin = margin29;
            this.lbMembem.Location = new System.Drawing.Point(306, 48);
            this.lbMembem.Margin = new System.Windows.Forms.Padding(2);
            this.lbMembem.Name = "lbMembem";
            this.lbMembem.Size = new System.Drawing.Size(68, 20);
            this.lbMembem.Style = Resco.Controls.CommonControls.ComplexStyle.Default;
            this.lbMembem.TabIndex = 440;
            this.lbMembem.Text = "membem";
            this.lbMembem.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            this.lbMembem.TextLocation = new System.Drawing.Point(0, 0);
            this.lbMembem.VistaButtonInflate = new System.Drawing.Size(-2, -2);
            // 
            // lbSumbem
            // 
            this.lbSumbem.BorderCornerSize = 1;
            this.lbSumbem.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbSumbem.Enabled = false;
            this.lbSumbem.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbSumbem.ImageMargin = margin30;
            this.lbSumbem.Location = new System.Drawing.Point(306, 68);
            this.lbSumbem.Margin = new System.Windows.Forms.Padding(2);
            this.lbSumbem.Name = "lbSumbem";
            this.lbSumbem.Size = new System.Drawing.Size(68, 20);
            this.lbSumbem.Style = Resco.Controls.CommonControls.ComplexStyle.Default;
            this.lbSumbem.TabIndex = 439;
            this.lbSumbem.Text = "sumbem";
            this.lbSumbem.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopLeft;
            this.lbSumbem.TextLocation = new System.Drawing.Point(0, 0);
            this.lbSumbem.VistaButtonInflate = new System.Drawing.Size(-2, -2);
            // 
            // btFix
            // 
            this.btFix.Active = true;
            this.btFix.Location = new System.Drawing.Point(300, 114);
            this.btFix.Margin = new System.Windows.Forms.Padding(2);
            this.btFix.Name = "btFix";
            this.btFix.Size = new System.Drawing.Size(60, 16);
            this.btFix.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btFix.TabIndex = 407;
            this.btFix.TabStop = false;
            this.btFix.Text = "Fix";
            this.btFix.Click += new System.EventHandler(this.btFix_Click);
            // 
            // timerHolznummer
            // 
            this.timerHolznummer.Tick += new System.EventHandler(this.timerHolznummer_Tick);
            // 
            // btTitle
            // 
            this.btTitle.Active = true;
            this.btTitle.Location = new System.Drawing.Point(300, 89);
            this.btTitle.Margin = new System.Windows.Forms.Padding(2);
            this.btTitle.Name = "btTitle";
            this.btTitle.Size = new System.Drawing.Size(60, 16);
            this.btTitle.Style = Sense.ButtonKeyb.ButtonStyle.Button_Grau;
            this.btTitle.TabIndex = 438;
            this.btTitle.TabStop = false;
            this.btTitle.Text = "Title";
            this.btTitle.Click += new System.EventHandler(this.btTitle_Click);
            // 
            // tbWer
            // 
            this.tbWer.AfterInputField = null;
            this.tbWer.AutoNext = true;
            this.tbWer.BackColor = System.Drawing.SystemColors.Window;
            this.tbWer.BorderCornerSize = 5;
            this.tbWer.ButtonSpace = 2;
            this.tbWer.ButtonTextSpace = 2;
            this.tbWer.Caret = 0;
            this.tbWer.CaretWidth = 1;
            this.tbWer.ClipboardEnabled = true;
            this.tbWer.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbWer.DbField = null;
            this.tbWer.DecimalPlaces = 0;
            this.tbWer.FieldPreset = false;
            this.tbWer.FieldTest = Sense.TestFlags.None;
            this.tbWer.FixedEntry = false;
            this.tbWer.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbWer.Keyboard = null;
            this.tbWer.Label = null;
            this.tbWer.LengthFieldDecimals = 1;
            this.tbWer.Location = new System.Drawing.Point(228, 76);
            this.tbWer.Margin = new System.Windows.Forms.Padding(2);
            this.tbWer.Name = "tbWer";
            this.tbWer.Page = ((uint)(0u));
            this.tbWer.PointInput = true;
            this.tbWer.Size = new System.Drawing.Size(28, 20);
            this.tbWer.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbWer.TabIndex = 53;
            this.tbWer.TabStop = false;
            this.tbWer.Text = "Wer";
            this.tbWer.ValidateFor = Sense.ValidationType.None;
            this.tbWer.Visible = false;
            // 
            // tbWie
            // 
            this.tbWie.AfterInputField = null;
            this.tbWie.AutoNext = true;
            this.tbWie.BackColor = System.Drawing.SystemColors.Window;
            this.tbWie.BorderCornerSize = 5;
            this.tbWie.ButtonSpace = 2;
            this.tbWie.ButtonTextSpace = 2;
            this.tbWie.Caret = 0;
            this.tbWie.CaretWidth = 1;
            this.tbWie.ClipboardEnabled = true;
            this.tbWie.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbWie.DbField = null;
            this.tbWie.DecimalPlaces = 0;
            this.tbWie.FieldPreset = false;
            this.tbWie.FieldTest = Sense.TestFlags.None;
            this.tbWie.FixedEntry = false;
            this.tbWie.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbWie.Keyboard = null;
            this.tbWie.Label = null;
            this.tbWie.LengthFieldDecimals = 1;
            this.tbWie.Location = new System.Drawing.Point(256, 76);
            this.tbWie.Margin = new System.Windows.Forms.Padding(2);
            this.tbWie.Name = "tbWie";
            this.tbWie.Page = ((uint)(0u));
            this.tbWie.PointInput = true;
            this.tbWie.Size = new System.Drawing.Size(28, 20);
            this.tbWie.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbWie.TabIndex = 54;
            this.tbWie.TabStop = false;
            this.tbWie.Text = "Wie";
            this.tbWie.ValidateFor = Sense.ValidationType.None;
            this.tbWie.Visible = false;
            // 
            // tbRindenkennzeichen
            // 
            this.tbRindenkennzeichen.AfterInputField = null;
            this.tbRindenkennzeichen.AutoNext = true;
            this.tbRindenkennzeichen.Caret = 0;
            this.tbRindenkennzeichen.DbField = null;
            this.tbRindenkennzeichen.DecimalPlaces = 0;
            this.tbRindenkennzeichen.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbRindenkennzeichen.Keyboard = null;
            this.tbRindenkennzeichen.Label = null;
            this.tbRindenkennzeichen.LengthFieldDecimals = 1;
            this.tbRindenkennzeichen.Location = new System.Drawing.Point(484, 43);
            this.tbRindenkennzeichen.Name = "tbRindenkennzeichen";
            this.tbRindenkennzeichen.Page = ((uint)(0u));
            this.tbRindenkennzeichen.Size = new System.Drawing.Size(57, 37);
            this.tbRindenkennzeichen.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbRindenkennzeichen.TabIndex = 470;
            this.tbRindenkennzeichen.TabStop = false;
            this.tbRindenkennzeichen.Text = "Rk";
            this.tbRindenkennzeichen.ValidateFor = Sense.ValidationType.None;
            // 
            // tbRindenabzug
            // 
            this.tbRindenabzug.AfterInputField = null;
            this.tbRindenabzug.AutoNext = true;
            this.tbRindenabzug.Caret = 0;
            this.tbRindenabzug.DbField = null;
            this.tbRindenabzug.DecimalPlaces = 0;
            this.tbRindenabzug.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbRindenabzug.Keyboard = null;
            this.tbRindenabzug.Label = null;
            this.tbRindenabzug.LengthFieldDecimals = 1;
            this.tbRindenabzug.Location = new System.Drawing.Point(560, 43);
            this.tbRindenabzug.Name = "tbRindenabzug";
            this.tbRindenabzug.Page = ((uint)(0u));
            this.tbRindenabzug.Size = new System.Drawing.Size(57, 37);
            this.tbRindenabzug.Style = Sense.MaskedEditControl.DecimalStyle.Auto;
            this.tbRindenabzug.TabIndex = 473;
            this.tbRindenabzug.TabStop = false;
            this.tbRindenabzug.Text = "Ra";
            this.tbRindenabzug.ValidateFor = Sense.ValidationType.None;
            // 
            // FormHolz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(375, 320);
            this.Controls.Add(this.tbRindenabzug);
            this.Controls.Add(this.tbRindenkennzeichen);
            this.Controls.Add(this.tbWie);
            this.Controls.Add(this.tbWer);
            this.Controls.Add(this.btTitle);
            this.Controls.Add(this.btFix);
            this.Controls.Add(this.lbSumbem);
            this.Controls.Add(this.lbMembem);
            this.Controls.Add(this.btSti5);
            this.Controls.Add(this.btSti4);
            this.Controls.Add(this.btSti3);
            this.Controls.Add(this.btSti2);
            this.Controls.Add(this.btSti1);
            this.Controls.Add(this.btPolter);
            this.Controls.Add(this.btWaldort);
            this.Controls.Add(this.btKlst);
            this.Controls.Add(this.btFolge);
            this.Controls.Add(this.btSuchen);
            this.Controls.Add(this.btKopieren);
            this.Controls.Add(this.btEnde);
            this.Controls.Add(this.btAnfang);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.btUebernahme);
            this.Controls.Add(this.btNeu);
            this.Controls.Add(this.tbVorbel);
            this.Controls.Add(this.lbP_einheit_kurz);
            this.Controls.Add(this.btBack);
            this.Controls.Add(this.btEtc);
            this.Controls.Add(this.btSetHa);
            this.Controls.Add(this.tbStueckzahl);
            this.Controls.Add(this.lbWaldort);
            this.Controls.Add(this.tbWaldort);
            this.Controls.Add(this.lbBemerkung_holz);
            this.Controls.Add(this.tbBemerkung_holz);
            this.Controls.Add(this.tbRollenlaenge);
            this.Controls.Add(this.btLose);
            this.Controls.Add(this.tbLaengenaushaltung);
            this.Controls.Add(this.tbMBT_Befahrbarkeit);
            this.Controls.Add(this.tbBHD_Gruppe);
            this.Controls.Add(this.tbPolternummer);
            this.Controls.Add(this.lbHolzschaden_Code2);
            this.Controls.Add(this.tbHolzschaden_Code2);
            this.Controls.Add(this.tbHolzschaden_Code1);
            this.Controls.Add(this.tbProduktionsmenge);
            this.Controls.Add(this.tbKostenart_Code);
            this.Controls.Add(this.tbRottenteil);
            this.Controls.Add(this.tbRottennummer);
            this.Controls.Add(this.tbLosnummer_Holz);
            this.Controls.Add(this.tbEntrindungszustand);
            this.Controls.Add(this.tbFarbe);
            this.Controls.Add(this.tbDurchmesser_oR);
            this.Controls.Add(this.tbLaenge);
            this.Controls.Add(this.tbStaerkeklasse);
            this.Controls.Add(this.tbGuete);
            this.Controls.Add(this.tbVerwendungssorte);
            this.Controls.Add(this.tbSorte);
            this.Controls.Add(this.tbHolzart);
            this.Controls.Add(this.tbKlammer_Kategorie);
            this.Controls.Add(this.lbUeber);
            this.Controls.Add(this.tbHolznummer);
            this.Controls.Add(this.tbPolterNr);
            this.Controls.Add(this.myGrid1);
            this.Controls.Add(this.myGrid2);
            this.Location = new System.Drawing.Point(0, 52);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormHolz";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
