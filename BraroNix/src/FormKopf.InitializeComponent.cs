/*
 * Builds the form's layout: labels, hidden numeric text boxes and a five-by-four grid of buttons,
 * each wired to its own click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    public partial class FormKopf : FormDb
    {
        /// <summary>
        /// Layout stays suspended until every control is configured and added, then resumes once.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbProzent1 = new Sense.MyLabel();
            this.lbProzent2 = new Sense.MyLabel();
            this.lbHab_Name = new Sense.MyLabel();
            this.tbHab_Name = new Sense.TextBoxDb();
            this.lbForstamt = new Sense.MyLabel();
            this.tbForstamt = new Sense.TextBoxDb();
            this.lbForstrevier = new Sense.MyLabel();
            this.tbForstrevier = new Sense.TextBoxDb();
            this.lbBetrieb = new Sense.MyLabel();
            this.tbBetrieb = new Sense.TextBoxDb();
            this.lbHHJahr = new Sense.MyLabel();
            this.tbHHJahr = new Sense.TextBoxDb();
            this.lbHABArt = new Sense.MyLabel();
            this.tbHABArt = new Sense.TextBoxDb();
            this.lbAufnahmeart = new Sense.MyLabel();
            this.tbAufnahmeart = new Sense.TextBoxDb();
            this.lbAufnahmenummer = new Sense.MyLabel();
            this.tbAufnahmenummer = new Sense.TextBoxDb();
            this.lbPlannummer = new Sense.MyLabel();
            this.tbPlannummer = new Sense.TextBoxDb();
            this.lbEinschlagsursache = new Sense.MyLabel();
            this.tbEinschlagsursache = new Sense.TextBoxDb();
            this.lbProduktionsjahr = new Sense.MyLabel();
            this.tbProduktionsjahr = new Sense.TextBoxDb();
            this.lbProduktionsmonat = new Sense.MyLabel();
            this.tbProduktionsmonat = new Sense.TextBoxDb();
            this.lbProduktionstag = new Sense.MyLabel();
            this.tbProduktionstag = new Sense.TextBoxDb();
            this.lbErsteller = new Sense.MyLabel();
            this.tbErsteller = new Sense.TextBoxDb();
            this.lbErstelldatum_Tag = new Sense.MyLabel();
            this.tbErstelldatum_Tag = new Sense.TextBoxDb();
            this.lbErstelldatum_Monat = new Sense.MyLabel();
            this.tbErstelldatum_Monat = new Sense.TextBoxDb();
            this.lbErstelldatum_Jahr = new Sense.MyLabel();
            this.tbErstelldatum_Jahr = new Sense.TextBoxDb();
            this.lbKommentar1_HABKopf = new Sense.MyLabel();
            this.tbKommentar1_HABKopf = new Sense.TextBoxDb();
            this.tbKommentar2_HABKopf = new Sense.TextBoxDb();
            this.lbUeber = new Sense.MyLabel();
            this.bt00 = new Sense.ButtonKeyb();
            this.tbProzent = new Sense.TextBoxDb();
            this.bt01 = new Sense.ButtonKeyb();
            this.bt02 = new Sense.ButtonKeyb();
            this.bt03 = new Sense.ButtonKeyb();
            this.bt13 = new Sense.ButtonKeyb();
            this.bt12 = new Sense.ButtonKeyb();
            this.bt11 = new Sense.ButtonKeyb();
            this.bt10 = new Sense.ButtonKeyb();
            this.bt23 = new Sense.ButtonKeyb();
            this.bt22 = new Sense.ButtonKeyb();
            this.bt21 = new Sense.ButtonKeyb();
            this.bt20 = new Sense.ButtonKeyb();
            this.bt33 = new Sense.ButtonKeyb();
            this.bt32 = new Sense.ButtonKeyb();
            this.bt31 = new Sense.ButtonKeyb();
            this.bt30 = new Sense.ButtonKeyb();
            this.bt43 = new Sense.ButtonKeyb();
            this.bt42 = new Sense.ButtonKeyb();
            this.bt41 = new Sense.ButtonKeyb();
            this.bt40 = new Sense.ButtonKeyb();
            this.lbPPS = new Sense.MyLabel();
            this.tbPPS = new Sense.TextBoxDb();
            ((System.ComponentModel.ISupportInitialize)(this.lbHab_Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbForstamt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbForstrevier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBetrieb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbHHJahr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbHABArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAufnahmeart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAufnahmenummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbPlannummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbEinschlagsursache)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbProduktionsjahr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbProduktionsmonat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbProduktionstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbErsteller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbErstelldatum_Tag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbErstelldatum_Monat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbErstelldatum_Jahr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbKommentar1_HABKopf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUeber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbPPS)).BeginInit();
            this.SuspendLayout();
            // 
            // lbProzent1
            // 
            this.lbProzent1.BorderCornerSize = 1;
            this.lbProzent1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbProzent1.Enabled = false;
            this.lbProzent1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbProzent1.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbProzent1.Location = new System.Drawing.Point(11, 32);
            this.lbProzent1.Margin = new System.Windows.Forms.Padding(2);
            this.lbProzent1.Name = "lbProzent1";
            this.lbProzent1.Size = new System.Drawing.Size(74, 15);
            this.lbProzent1.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbProzent1.TabIndex = 218;
            this.lbProzent1.Text = "Flächenanteil:";
            this.lbProzent1.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // lbProzent2
            // 
            this.lbProzent2.BorderCornerSize = 1;
            this.lbProzent2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbProzent2.Enabled = false;
            this.lbProzent2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbProzent2.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbProzent2.Location = new System.Drawing.Point(11, 32);
            this.lbProzent2.Margin = new System.Windows.Forms.Padding(2);
            this.lbProzent2.Name = "lbProzent2";
            this.lbProzent2.Size = new System.Drawing.Size(74, 15);
            this.lbProzent2.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbProzent2.TabIndex = 218;
            this.lbProzent2.Text = "%";
            this.lbProzent2.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // lbHab_Name
            // 
            this.lbHab_Name.BorderCornerSize = 1;
            this.lbHab_Name.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbHab_Name.Enabled = false;
            this.lbHab_Name.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbHab_Name.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbHab_Name.Location = new System.Drawing.Point(11, 32);
            this.lbHab_Name.Margin = new System.Windows.Forms.Padding(2);
            this.lbHab_Name.Name = "lbHab_Name";
            this.lbHab_Name.Size = new System.Drawing.Size(74, 15);
            this.lbHab_Name.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbHab_Name.TabIndex = 218;
            this.lbHab_Name.Text = "HAB-Name:";
            this.lbHab_Name.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbHab_Name
            // 
            this.tbHab_Name.AfterInputField = null;
            this.tbHab_Name.AutoNext = true;
            this.tbHab_Name.BackColor = System.Drawing.SystemColors.Window;
            this.tbHab_Name.BorderCornerSize = 5;
            this.tbHab_Name.ButtonSpace = 2;
            this.tbHab_Name.ButtonTextSpace = 2;
            this.tbHab_Name.Caret = 0;
            this.tbHab_Name.CaretWidth = 1;
            this.tbHab_Name.ClipboardEnabled = true;
            this.tbHab_Name.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbHab_Name.DbField = null;
            this.tbHab_Name.DecimalPlaces = 0;
            this.tbHab_Name.FieldPreset = false;
            this.tbHab_Name.FieldTest = Sense.TestFlags.None;
            this.tbHab_Name.FixedEntry = false;
            this.tbHab_Name.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHab_Name.Keyboard = null;
            this.tbHab_Name.Label = null;
            this.tbHab_Name.LengthFieldDecimals = 1;
            this.tbHab_Name.Location = new System.Drawing.Point(88, 32);
            this.tbHab_Name.Margin = new System.Windows.Forms.Padding(2);
            this.tbHab_Name.Name = "tbHab_Name";
            this.tbHab_Name.Page = ((uint)(0u));
            this.tbHab_Name.PointInput = true;
            this.tbHab_Name.Size = new System.Drawing.Size(100, 20);
            this.tbHab_Name.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbHab_Name.TabIndex = 4;
            this.tbHab_Name.TabStop = false;
            this.tbHab_Name.Text = "Hab_Name";
            this.tbHab_Name.ValidateFor = Sense.ValidationType.None;
            this.tbHab_Name.Visible = false;
            // 
            // lbForstamt
            // 
            this.lbForstamt.BorderCornerSize = 1;
            this.lbForstamt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbForstamt.Enabled = false;
            this.lbForstamt.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbForstamt.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbForstamt.Location = new System.Drawing.Point(11, 64);
            this.lbForstamt.Margin = new System.Windows.Forms.Padding(2);
            this.lbForstamt.Name = "lbForstamt";
            this.lbForstamt.Size = new System.Drawing.Size(28, 15);
            this.lbForstamt.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbForstamt.TabIndex = 217;
            this.lbForstamt.Text = "FA:";
            this.lbForstamt.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbForstamt
            // 
            this.tbForstamt.AfterInputField = null;
            this.tbForstamt.AutoNext = true;
            this.tbForstamt.BackColor = System.Drawing.SystemColors.Window;
            this.tbForstamt.BorderCornerSize = 5;
            this.tbForstamt.ButtonSpace = 2;
            this.tbForstamt.ButtonTextSpace = 2;
            this.tbForstamt.Caret = 0;
            this.tbForstamt.CaretWidth = 1;
            this.tbForstamt.ClipboardEnabled = true;
            this.tbForstamt.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbForstamt.DbField = null;
            this.tbForstamt.DecimalPlaces = 0;
            this.tbForstamt.FieldPreset = false;
            this.tbForstamt.FieldTest = Sense.TestFlags.None;
            this.tbForstamt.FixedEntry = false;
            this.tbForstamt.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbForstamt.Keyboard = null;
            this.tbForstamt.Label = null;
            this.tbForstamt.LengthFieldDecimals = 1;
            this.tbForstamt.Location = new System.Drawing.Point(46, 64);
            this.tbForstamt.Margin = new System.Windows.Forms.Padding(2);
            this.tbForstamt.Name = "tbForstamt";
            this.tbForstamt.Page = ((uint)(0u));
            this.tbForstamt.PointInput = true;
            this.tbForstamt.Size = new System.Drawing.Size(38, 20);
            this.tbForstamt.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbForstamt.TabIndex = 6;
            this.tbForstamt.TabStop = false;
            this.tbForstamt.Text = "Forstamt";
            this.tbForstamt.ValidateFor = Sense.ValidationType.None;
            this.tbForstamt.Visible = false;
            // 
            // lbForstrevier
            // 
            this.lbForstrevier.BorderCornerSize = 1;
            this.lbForstrevier.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbForstrevier.Enabled = false;
            this.lbForstrevier.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbForstrevier.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbForstrevier.Location = new System.Drawing.Point(11, 88);
            this.lbForstrevier.Margin = new System.Windows.Forms.Padding(2);
            this.lbForstrevier.Name = "lbForstrevier";
            this.lbForstrevier.Size = new System.Drawing.Size(28, 15);
            this.lbForstrevier.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbForstrevier.TabIndex = 216;
            this.lbForstrevier.Text = "FU:";
            this.lbForstrevier.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbForstrevier
            // 
            this.tbForstrevier.AfterInputField = null;
            this.tbForstrevier.AutoNext = true;
            this.tbForstrevier.BackColor = System.Drawing.SystemColors.Window;
            this.tbForstrevier.BorderCornerSize = 5;
            this.tbForstrevier.ButtonSpace = 2;
            this.tbForstrevier.ButtonTextSpace = 2;
            this.tbForstrevier.Caret = 0;
            this.tbForstrevier.CaretWidth = 1;
            this.tbForstrevier.ClipboardEnabled = true;
            this.tbForstrevier.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbForstrevier.DbField = null;
            this.tbForstrevier.DecimalPlaces = 0;
            this.tbForstrevier.FieldPreset = false;
            this.tbForstrevier.FieldTest = Sense.TestFlags.None;
            this.tbForstrevier.FixedEntry = false;
            this.tbForstrevier.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbForstrevier.Keyboard = null;
            this.tbForstrevier.Label = null;
            this.tbForstrevier.LengthFieldDecimals = 1;
            this.tbForstrevier.Location = new System.Drawing.Point(46, 88);
            this.tbForstrevier.Margin = new System.Windows.Forms.Padding(2);
            this.tbForstrevier.Name = "tbForstrevier";
            this.tbForstrevier.Page = ((uint)(0u));
            this.tbForstrevier.PointInput = true;
            this.tbForstrevier.Size = new System.Drawing.Size(38, 20);
            this.tbForstrevier.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbForstrevier.TabIndex = 9;
            this.tbForstrevier.TabStop = false;
            this.tbForstrevier.Text = "Forstrevier";
            this.tbForstrevier.ValidateFor = Sense.ValidationType.None;
            this.tbForstrevier.Visible = false;
            // 
            // lbBetrieb
            // 
            this.lbBetrieb.BorderCornerSize = 1;
            this.lbBetrieb.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbBetrieb.Enabled = false;
            this.lbBetrieb.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbBetrieb.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbBetrieb.Location = new System.Drawing.Point(11, 111);
            this.lbBetrieb.Margin = new System.Windows.Forms.Padding(2);
            this.lbBetrieb.Name = "lbBetrieb";
            this.lbBetrieb.Size = new System.Drawing.Size(32, 15);
            this.lbBetrieb.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbBetrieb.TabIndex = 215;
            this.lbBetrieb.Text = "Betr.:";
            this.lbBetrieb.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbBetrieb
            // 
            this.tbBetrieb.AfterInputField = null;
            this.tbBetrieb.AutoNext = true;
            this.tbBetrieb.BackColor = System.Drawing.SystemColors.Window;
            this.tbBetrieb.BorderCornerSize = 5;
            this.tbBetrieb.ButtonSpace = 2;
            this.tbBetrieb.ButtonTextSpace = 2;
            this.tbBetrieb.Caret = 0;
            this.tbBetrieb.CaretWidth = 1;
            this.tbBetrieb.ClipboardEnabled = true;
            this.tbBetrieb.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbBetrieb.DbField = null;
            this.tbBetrieb.DecimalPlaces = 0;
            this.tbBetrieb.FieldPreset = false;
            this.tbBetrieb.FieldTest = Sense.TestFlags.None;
            this.tbBetrieb.FixedEntry = false;
            this.tbBetrieb.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbBetrieb.Keyboard = null;
            this.tbBetrieb.Label = null;
            this.tbBetrieb.LengthFieldDecimals = 1;
            this.tbBetrieb.Location = new System.Drawing.Point(46, 111);
            this.tbBetrieb.Margin = new System.Windows.Forms.Padding(2);
            this.tbBetrieb.Name = "tbBetrieb";
            this.tbBetrieb.Page = ((uint)(0u));
            this.tbBetrieb.PointInput = true;
            this.tbBetrieb.Size = new System.Drawing.Size(38, 20);
            this.tbBetrieb.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbBetrieb.TabIndex = 12;
            this.tbBetrieb.TabStop = false;
            this.tbBetrieb.Text = "Betrieb";
            this.tbBetrieb.ValidateFor = Sense.ValidationType.None;
            this.tbBetrieb.Visible = false;
            // 
            // lbHHJahr
            // 
            this.lbHHJahr.BorderCornerSize = 1;
            this.lbHHJahr.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbHHJahr.Enabled = false;
            this.lbHHJahr.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbHHJahr.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbHHJahr.Location = new System.Drawing.Point(11, 134);
            this.lbHHJahr.Margin = new System.Windows.Forms.Padding(2);
            this.lbHHJahr.Name = "lbHHJahr";
            this.lbHHJahr.Size = new System.Drawing.Size(32, 15);
            this.lbHHJahr.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbHHJahr.TabIndex = 214;
            this.lbHHJahr.Text = "WJ:";
            this.lbHHJahr.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbHHJahr
            // 
            this.tbHHJahr.AfterInputField = null;
            this.tbHHJahr.AutoNext = true;
            this.tbHHJahr.BackColor = System.Drawing.SystemColors.Window;
            this.tbHHJahr.BorderCornerSize = 5;
            this.tbHHJahr.ButtonSpace = 2;
            this.tbHHJahr.ButtonTextSpace = 2;
            this.tbHHJahr.Caret = 0;
            this.tbHHJahr.CaretWidth = 1;
            this.tbHHJahr.ClipboardEnabled = true;
            this.tbHHJahr.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbHHJahr.DbField = null;
            this.tbHHJahr.DecimalPlaces = 0;
            this.tbHHJahr.FieldPreset = false;
            this.tbHHJahr.FieldTest = Sense.TestFlags.None;
            this.tbHHJahr.FixedEntry = false;
            this.tbHHJahr.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHHJahr.Keyboard = null;
            this.tbHHJahr.Label = null;
            this.tbHHJahr.LengthFieldDecimals = 1;
            this.tbHHJahr.Location = new System.Drawing.Point(46, 134);
            this.tbHHJahr.Margin = new System.Windows.Forms.Padding(2);
            this.tbHHJahr.Name = "tbHHJahr";
            this.tbHHJahr.Page = ((uint)(0u));
            this.tbHHJahr.PointInput = true;
            this.tbHHJahr.Size = new System.Drawing.Size(38, 20);
            this.tbHHJahr.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbHHJahr.TabIndex = 15;
            this.tbHHJahr.TabStop = false;
            this.tbHHJahr.Text = "HHJahr";
            this.tbHHJahr.ValidateFor = Sense.ValidationType.None;
            this.tbHHJahr.Visible = false;
            // 
            // lbHABArt
            // 
            this.lbHABArt.BorderCornerSize = 1;
            this.lbHABArt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbHABArt.Enabled = false;
            this.lbHABArt.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbHABArt.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbHABArt.Location = new System.Drawing.Point(98, 64);
            this.lbHABArt.Margin = new System.Windows.Forms.Padding(2);
            this.lbHABArt.Name = "lbHABArt";
            this.lbHABArt.Size = new System.Drawing.Size(48, 15);
            this.lbHABArt.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbHABArt.TabIndex = 213;
            this.lbHABArt.Text = "HAB-Art:";
            this.lbHABArt.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbHABArt
            // 
            this.tbHABArt.AfterInputField = null;
            this.tbHABArt.AutoNext = true;
            this.tbHABArt.BackColor = System.Drawing.SystemColors.Window;
            this.tbHABArt.BorderCornerSize = 5;
            this.tbHABArt.ButtonSpace = 2;
            this.tbHABArt.ButtonTextSpace = 2;
            this.tbHABArt.Caret = 0;
            this.tbHABArt.CaretWidth = 1;
            this.tbHABArt.ClipboardEnabled = true;
            this.tbHABArt.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbHABArt.DbField = null;
            this.tbHABArt.DecimalPlaces = 0;
            this.tbHABArt.FieldPreset = false;
            this.tbHABArt.FieldTest = Sense.TestFlags.None;
            this.tbHABArt.FixedEntry = false;
            this.tbHABArt.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHABArt.Keyboard = null;
            this.tbHABArt.Label = null;
            this.tbHABArt.LengthFieldDecimals = 1;
            this.tbHABArt.Location = new System.Drawing.Point(150, 64);
            this.tbHABArt.Margin = new System.Windows.Forms.Padding(2);
            this.tbHABArt.Name = "tbHABArt";
            this.tbHABArt.Page = ((uint)(0u));
            this.tbHABArt.PointInput = true;
            this.tbHABArt.Size = new System.Drawing.Size(38, 20);
            this.tbHABArt.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbHABArt.TabIndex = 18;
            this.tbHABArt.TabStop = false;
            this.tbHABArt.Text = "HABArt";
            this.tbHABArt.ValidateFor = Sense.ValidationType.None;
            this.tbHABArt.Visible = false;
            // 
            // lbAufnahmeart
            // 
            this.lbAufnahmeart.BorderCornerSize = 1;
            this.lbAufnahmeart.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbAufnahmeart.Enabled = false;
            this.lbAufnahmeart.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbAufnahmeart.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbAufnahmeart.Location = new System.Drawing.Point(98, 88);
            this.lbAufnahmeart.Margin = new System.Windows.Forms.Padding(2);
            this.lbAufnahmeart.Name = "lbAufnahmeart";
            this.lbAufnahmeart.Size = new System.Drawing.Size(48, 15);
            this.lbAufnahmeart.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbAufnahmeart.TabIndex = 212;
            this.lbAufnahmeart.Text = "Aufn.-Art:";
            this.lbAufnahmeart.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbAufnahmeart
            // 
            this.tbAufnahmeart.AfterInputField = null;
            this.tbAufnahmeart.AutoNext = true;
            this.tbAufnahmeart.BackColor = System.Drawing.SystemColors.Window;
            this.tbAufnahmeart.BorderCornerSize = 5;
            this.tbAufnahmeart.ButtonSpace = 2;
            this.tbAufnahmeart.ButtonTextSpace = 2;
            this.tbAufnahmeart.Caret = 0;
            this.tbAufnahmeart.CaretWidth = 1;
            this.tbAufnahmeart.ClipboardEnabled = true;
            this.tbAufnahmeart.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbAufnahmeart.DbField = null;
            this.tbAufnahmeart.DecimalPlaces = 0;
            this.tbAufnahmeart.FieldPreset = false;
            this.tbAufnahmeart.FieldTest = Sense.TestFlags.None;
            this.tbAufnahmeart.FixedEntry = false;
            this.tbAufnahmeart.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAufnahmeart.Keyboard = null;
            this.tbAufnahmeart.Label = null;
            this.tbAufnahmeart.LengthFieldDecimals = 1;
            this.tbAufnahmeart.Location = new System.Drawing.Point(150, 88);
            this.tbAufnahmeart.Margin = new System.Windows.Forms.Padding(2);
            this.tbAufnahmeart.Name = "tbAufnahmeart";
            this.tbAufnahmeart.Page = ((uint)(0u));
            this.tbAufnahmeart.PointInput = true;
            this.tbAufnahmeart.Size = new System.Drawing.Size(38, 20);
            this.tbAufnahmeart.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbAufnahmeart.TabIndex = 21;
            this.tbAufnahmeart.TabStop = false;
            this.tbAufnahmeart.Text = "Aufnahmeart";
            this.tbAufnahmeart.ValidateFor = Sense.ValidationType.None;
            this.tbAufnahmeart.Visible = false;
            // 
            // lbAufnahmenummer
            // 
            this.lbAufnahmenummer.BorderCornerSize = 1;
            this.lbAufnahmenummer.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbAufnahmenummer.Enabled = false;
            this.lbAufnahmenummer.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbAufnahmenummer.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbAufnahmenummer.Location = new System.Drawing.Point(191, 88);
            this.lbAufnahmenummer.Margin = new System.Windows.Forms.Padding(2);
            this.lbAufnahmenummer.Name = "lbAufnahmenummer";
            this.lbAufnahmenummer.Size = new System.Drawing.Size(18, 15);
            this.lbAufnahmenummer.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbAufnahmenummer.TabIndex = 211;
            this.lbAufnahmenummer.Text = "Nr.:";
            this.lbAufnahmenummer.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbAufnahmenummer
            // 
            this.tbAufnahmenummer.AfterInputField = null;
            this.tbAufnahmenummer.AutoNext = true;
            this.tbAufnahmenummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbAufnahmenummer.BorderCornerSize = 5;
            this.tbAufnahmenummer.ButtonSpace = 2;
            this.tbAufnahmenummer.ButtonTextSpace = 2;
            this.tbAufnahmenummer.Caret = 0;
            this.tbAufnahmenummer.CaretWidth = 1;
            this.tbAufnahmenummer.ClipboardEnabled = true;
            this.tbAufnahmenummer.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbAufnahmenummer.DbField = null;
            this.tbAufnahmenummer.DecimalPlaces = 0;
            this.tbAufnahmenummer.FieldPreset = false;
            this.tbAufnahmenummer.FieldTest = Sense.TestFlags.None;
            this.tbAufnahmenummer.FixedEntry = false;
            this.tbAufnahmenummer.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAufnahmenummer.Keyboard = null;
            this.tbAufnahmenummer.Label = null;
            this.tbAufnahmenummer.LengthFieldDecimals = 1;
            this.tbAufnahmenummer.Location = new System.Drawing.Point(211, 88);
            this.tbAufnahmenummer.Margin = new System.Windows.Forms.Padding(2);
            this.tbAufnahmenummer.Name = "tbAufnahmenummer";
            this.tbAufnahmenummer.Page = ((uint)(0u));
            this.tbAufnahmenummer.PointInput = true;
            this.tbAufnahmenummer.Size = new System.Drawing.Size(28, 20);
            this.tbAufnahmenummer.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbAufnahmenummer.TabIndex = 24;
            this.tbAufnahmenummer.TabStop = false;
            this.tbAufnahmenummer.Text = "Aufnahmenummer";
            this.tbAufnahmenummer.ValidateFor = Sense.ValidationType.None;
            this.tbAufnahmenummer.Visible = false;
            // 
            // lbPlannummer
            // 
            this.lbPlannummer.BorderCornerSize = 1;
            this.lbPlannummer.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbPlannummer.Enabled = false;
            this.lbPlannummer.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbPlannummer.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbPlannummer.Location = new System.Drawing.Point(98, 111);
            this.lbPlannummer.Margin = new System.Windows.Forms.Padding(2);
            this.lbPlannummer.Name = "lbPlannummer";
            this.lbPlannummer.Size = new System.Drawing.Size(48, 15);
            this.lbPlannummer.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbPlannummer.TabIndex = 210;
            this.lbPlannummer.Text = "MB-Nr.:";
            this.lbPlannummer.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbPlannummer
            // 
            this.tbPlannummer.AfterInputField = null;
            this.tbPlannummer.AutoNext = true;
            this.tbPlannummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbPlannummer.BorderCornerSize = 5;
            this.tbPlannummer.ButtonSpace = 2;
            this.tbPlannummer.ButtonTextSpace = 2;
            this.tbPlannummer.Caret = 0;
            this.tbPlannummer.CaretWidth = 1;
            this.tbPlannummer.ClipboardEnabled = true;
            this.tbPlannummer.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbPlannummer.DbField = null;
            this.tbPlannummer.DecimalPlaces = 0;
            this.tbPlannummer.FieldPreset = false;
            this.tbPlannummer.FieldTest = Sense.TestFlags.None;
            this.tbPlannummer.FixedEntry = false;
            this.tbPlannummer.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPlannummer.Keyboard = null;
            this.tbPlannummer.Label = null;
            this.tbPlannummer.LengthFieldDecimals = 1;
            this.tbPlannummer.Location = new System.Drawing.Point(150, 111);
            this.tbPlannummer.Margin = new System.Windows.Forms.Padding(2);
            this.tbPlannummer.Name = "tbPlannummer";
            this.tbPlannummer.Page = ((uint)(0u));
            this.tbPlannummer.PointInput = true;
            this.tbPlannummer.Size = new System.Drawing.Size(38, 20);
            this.tbPlannummer.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbPlannummer.TabIndex = 27;
            this.tbPlannummer.TabStop = false;
            this.tbPlannummer.Text = "Plannummer";
            this.tbPlannummer.ValidateFor = Sense.ValidationType.None;
            this.tbPlannummer.Visible = false;
            // 
            // lbEinschlagsursache
            // 
            this.lbEinschlagsursache.BorderCornerSize = 1;
            this.lbEinschlagsursache.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbEinschlagsursache.Enabled = false;
            this.lbEinschlagsursache.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbEinschlagsursache.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbEinschlagsursache.Location = new System.Drawing.Point(98, 134);
            this.lbEinschlagsursache.Margin = new System.Windows.Forms.Padding(2);
            this.lbEinschlagsursache.Name = "lbEinschlagsursache";
            this.lbEinschlagsursache.Size = new System.Drawing.Size(48, 15);
            this.lbEinschlagsursache.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbEinschlagsursache.TabIndex = 209;
            this.lbEinschlagsursache.Text = "Einschl.verurs.Schäden:";
            this.lbEinschlagsursache.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbEinschlagsursache
            // 
            this.tbEinschlagsursache.AfterInputField = null;
            this.tbEinschlagsursache.AutoNext = true;
            this.tbEinschlagsursache.BackColor = System.Drawing.SystemColors.Window;
            this.tbEinschlagsursache.BorderCornerSize = 5;
            this.tbEinschlagsursache.ButtonSpace = 2;
            this.tbEinschlagsursache.ButtonTextSpace = 2;
            this.tbEinschlagsursache.Caret = 0;
            this.tbEinschlagsursache.CaretWidth = 1;
            this.tbEinschlagsursache.ClipboardEnabled = true;
            this.tbEinschlagsursache.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbEinschlagsursache.DbField = null;
            this.tbEinschlagsursache.DecimalPlaces = 0;
            this.tbEinschlagsursache.FieldPreset = false;
            this.tbEinschlagsursache.FieldTest = Sense.TestFlags.None;
            this.tbEinschlagsursache.FixedEntry = false;
            this.tbEinschlagsursache.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbEinschlagsursache.Keyboard = null;
            this.tbEinschlagsursache.Label = null;
            this.tbEinschlagsursache.LengthFieldDecimals = 1;
            this.tbEinschlagsursache.Location = new System.Drawing.Point(150, 134);
            this.tbEinschlagsursache.Margin = new System.Windows.Forms.Padding(2);
            this.tbEinschlagsursache.Name = "tbEinschlagsursache";
            this.tbEinschlagsursache.Page = ((uint)(0u));
            this.tbEinschlagsursache.PointInput = true;
            this.tbEinschlagsursache.Size = new System.Drawing.Size(38, 20);
            this.tbEinschlagsursache.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbEinschlagsursache.TabIndex = 30;
            this.tbEinschlagsursache.TabStop = false;
            this.tbEinschlagsursache.Text = "Einschlagsursache";
            this.tbEinschlagsursache.ValidateFor = Sense.ValidationType.None;
            this.tbEinschlagsursache.Visible = false;
            // 
            // lbProduktionsjahr
            // 
            this.lbProduktionsjahr.BorderCornerSize = 1;
            this.lbProduktionsjahr.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbProduktionsjahr.Enabled = false;
            this.lbProduktionsjahr.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbProduktionsjahr.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbProduktionsjahr.Location = new System.Drawing.Point(170, 172);
            this.lbProduktionsjahr.Margin = new System.Windows.Forms.Padding(2);
            this.lbProduktionsjahr.Name = "lbProduktionsjahr";
            this.lbProduktionsjahr.Size = new System.Drawing.Size(18, 15);
            this.lbProduktionsjahr.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbProduktionsjahr.TabIndex = 207;
            this.lbProduktionsjahr.Text = ".";
            // 
            // tbProduktionsjahr
            // 
            this.tbProduktionsjahr.AfterInputField = null;
            this.tbProduktionsjahr.AutoNext = true;
            this.tbProduktionsjahr.BackColor = System.Drawing.SystemColors.Window;
            this.tbProduktionsjahr.BorderCornerSize = 5;
            this.tbProduktionsjahr.ButtonSpace = 2;
            this.tbProduktionsjahr.ButtonTextSpace = 2;
            this.tbProduktionsjahr.Caret = 0;
            this.tbProduktionsjahr.CaretWidth = 1;
            this.tbProduktionsjahr.ClipboardEnabled = true;
            this.tbProduktionsjahr.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbProduktionsjahr.DbField = null;
            this.tbProduktionsjahr.DecimalPlaces = 0;
            this.tbProduktionsjahr.FieldPreset = false;
            this.tbProduktionsjahr.FieldTest = Sense.TestFlags.None;
            this.tbProduktionsjahr.FixedEntry = false;
            this.tbProduktionsjahr.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbProduktionsjahr.Keyboard = null;
            this.tbProduktionsjahr.Label = null;
            this.tbProduktionsjahr.LengthFieldDecimals = 1;
            this.tbProduktionsjahr.Location = new System.Drawing.Point(191, 172);
            this.tbProduktionsjahr.Margin = new System.Windows.Forms.Padding(2);
            this.tbProduktionsjahr.Name = "tbProduktionsjahr";
            this.tbProduktionsjahr.Page = ((uint)(0u));
            this.tbProduktionsjahr.PointInput = true;
            this.tbProduktionsjahr.Size = new System.Drawing.Size(28, 20);
            this.tbProduktionsjahr.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbProduktionsjahr.TabIndex = 43;
            this.tbProduktionsjahr.TabStop = false;
            this.tbProduktionsjahr.Text = "Produktionsjahr";
            this.tbProduktionsjahr.ValidateFor = Sense.ValidationType.None;
            this.tbProduktionsjahr.Visible = false;
            // 
            // lbProduktionsmonat
            // 
            this.lbProduktionsmonat.BorderCornerSize = 1;
            this.lbProduktionsmonat.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbProduktionsmonat.Enabled = false;
            this.lbProduktionsmonat.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbProduktionsmonat.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbProduktionsmonat.Location = new System.Drawing.Point(10, 172);
            this.lbProduktionsmonat.Margin = new System.Windows.Forms.Padding(2);
            this.lbProduktionsmonat.Name = "lbProduktionsmonat";
            this.lbProduktionsmonat.Size = new System.Drawing.Size(115, 15);
            this.lbProduktionsmonat.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbProduktionsmonat.TabIndex = 208;
            this.lbProduktionsmonat.Text = ".";
            this.lbProduktionsmonat.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbProduktionsmonat
            // 
            this.tbProduktionsmonat.AfterInputField = null;
            this.tbProduktionsmonat.AutoNext = true;
            this.tbProduktionsmonat.BackColor = System.Drawing.SystemColors.Window;
            this.tbProduktionsmonat.BorderCornerSize = 5;
            this.tbProduktionsmonat.ButtonSpace = 2;
            this.tbProduktionsmonat.ButtonTextSpace = 2;
            this.tbProduktionsmonat.Caret = 0;
            this.tbProduktionsmonat.CaretWidth = 1;
            this.tbProduktionsmonat.ClipboardEnabled = true;
            this.tbProduktionsmonat.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbProduktionsmonat.DbField = null;
            this.tbProduktionsmonat.DecimalPlaces = 0;
            this.tbProduktionsmonat.FieldPreset = false;
            this.tbProduktionsmonat.FieldTest = Sense.TestFlags.None;
            this.tbProduktionsmonat.FixedEntry = false;
            this.tbProduktionsmonat.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbProduktionsmonat.Keyboard = null;
            this.tbProduktionsmonat.Label = null;
            this.tbProduktionsmonat.LengthFieldDecimals = 1;
            this.tbProduktionsmonat.Location = new System.Drawing.Point(128, 172);
            this.tbProduktionsmonat.Margin = new System.Windows.Forms.Padding(2);
            this.tbProduktionsmonat.Name = "tbProduktionsmonat";
            this.tbProduktionsmonat.Page = ((uint)(0u));
            this.tbProduktionsmonat.PointInput = true;
            this.tbProduktionsmonat.Size = new System.Drawing.Size(38, 20);
            this.tbProduktionsmonat.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbProduktionsmonat.TabIndex = 42;
            this.tbProduktionsmonat.TabStop = false;
            this.tbProduktionsmonat.Text = "Produktionsmonat";
            this.tbProduktionsmonat.ValidateFor = Sense.ValidationType.None;
            this.tbProduktionsmonat.Visible = false;
            // 
            // lbProduktionstag
            // 
            this.lbProduktionstag.BorderCornerSize = 1;
            this.lbProduktionstag.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbProduktionstag.Enabled = false;
            this.lbProduktionstag.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbProduktionstag.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbProduktionstag.Location = new System.Drawing.Point(10, 172);
            this.lbProduktionstag.Margin = new System.Windows.Forms.Padding(2);
            this.lbProduktionstag.Name = "lbProduktionstag";
            this.lbProduktionstag.Size = new System.Drawing.Size(115, 15);
            this.lbProduktionstag.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbProduktionstag.TabIndex = 208;
            this.lbProduktionstag.Text = "Einschlagsbeginn:";
            this.lbProduktionstag.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbProduktionstag
            // 
            this.tbProduktionstag.AfterInputField = null;
            this.tbProduktionstag.AutoNext = true;
            this.tbProduktionstag.BackColor = System.Drawing.SystemColors.Window;
            this.tbProduktionstag.BorderCornerSize = 5;
            this.tbProduktionstag.ButtonSpace = 2;
            this.tbProduktionstag.ButtonTextSpace = 2;
            this.tbProduktionstag.Caret = 0;
            this.tbProduktionstag.CaretWidth = 1;
            this.tbProduktionstag.ClipboardEnabled = true;
            this.tbProduktionstag.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbProduktionstag.DbField = null;
            this.tbProduktionstag.DecimalPlaces = 0;
            this.tbProduktionstag.FieldPreset = false;
            this.tbProduktionstag.FieldTest = Sense.TestFlags.None;
            this.tbProduktionstag.FixedEntry = false;
            this.tbProduktionstag.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbProduktionstag.Keyboard = null;
            this.tbProduktionstag.Label = null;
            this.tbProduktionstag.LengthFieldDecimals = 1;
            this.tbProduktionstag.Location = new System.Drawing.Point(128, 172);
            this.tbProduktionstag.Margin = new System.Windows.Forms.Padding(2);
            this.tbProduktionstag.Name = "tbProduktionstag";
            this.tbProduktionstag.Page = ((uint)(0u));
            this.tbProduktionstag.PointInput = true;
            this.tbProduktionstag.Size = new System.Drawing.Size(38, 20);
            this.tbProduktionstag.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbProduktionstag.TabIndex = 42;
            this.tbProduktionstag.TabStop = false;
            this.tbProduktionstag.Text = "Produktionstag";
            this.tbProduktionstag.ValidateFor = Sense.ValidationType.None;
            this.tbProduktionstag.Visible = false;
            // 
            // lbErsteller
            // 
            this.lbErsteller.BorderCornerSize = 1;
            this.lbErsteller.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbErsteller.Enabled = false;
            this.lbErsteller.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbErsteller.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbErsteller.Location = new System.Drawing.Point(11, 198);
            this.lbErsteller.Margin = new System.Windows.Forms.Padding(2);
            this.lbErsteller.Name = "lbErsteller";
            this.lbErsteller.Size = new System.Drawing.Size(64, 15);
            this.lbErsteller.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbErsteller.TabIndex = 206;
            this.lbErsteller.Text = "Ersteller:";
            this.lbErsteller.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbErsteller
            // 
            this.tbErsteller.AfterInputField = null;
            this.tbErsteller.AutoNext = true;
            this.tbErsteller.BackColor = System.Drawing.SystemColors.Window;
            this.tbErsteller.BorderCornerSize = 5;
            this.tbErsteller.ButtonSpace = 2;
            this.tbErsteller.ButtonTextSpace = 2;
            this.tbErsteller.Caret = 0;
            this.tbErsteller.CaretWidth = 1;
            this.tbErsteller.ClipboardEnabled = true;
            this.tbErsteller.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbErsteller.DbField = null;
            this.tbErsteller.DecimalPlaces = 0;
            this.tbErsteller.FieldPreset = false;
            this.tbErsteller.FieldTest = Sense.TestFlags.None;
            this.tbErsteller.FixedEntry = false;
            this.tbErsteller.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbErsteller.Keyboard = null;
            this.tbErsteller.Label = null;
            this.tbErsteller.LengthFieldDecimals = 1;
            this.tbErsteller.Location = new System.Drawing.Point(128, 198);
            this.tbErsteller.Margin = new System.Windows.Forms.Padding(2);
            this.tbErsteller.Name = "tbErsteller";
            this.tbErsteller.Page = ((uint)(0u));
            this.tbErsteller.PointInput = true;
            this.tbErsteller.Size = new System.Drawing.Size(60, 20);
            this.tbErsteller.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbErsteller.TabIndex = 47;
            this.tbErsteller.TabStop = false;
            this.tbErsteller.Text = "Ersteller";
            this.tbErsteller.ValidateFor = Sense.ValidationType.None;
            this.tbErsteller.Visible = false;
            // 
            // lbErstelldatum_Tag
            // 
            this.lbErstelldatum_Tag.BorderCornerSize = 1;
            this.lbErstelldatum_Tag.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbErstelldatum_Tag.Enabled = false;
            this.lbErstelldatum_Tag.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbErstelldatum_Tag.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbErstelldatum_Tag.Location = new System.Drawing.Point(11, 222);
            this.lbErstelldatum_Tag.Margin = new System.Windows.Forms.Padding(2);
            this.lbErstelldatum_Tag.Name = "lbErstelldatum_Tag";
            this.lbErstelldatum_Tag.Size = new System.Drawing.Size(64, 15);
            this.lbErstelldatum_Tag.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbErstelldatum_Tag.TabIndex = 205;
            this.lbErstelldatum_Tag.Text = "Datum:";
            this.lbErstelldatum_Tag.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbErstelldatum_Tag
            // 
            this.tbErstelldatum_Tag.AfterInputField = null;
            this.tbErstelldatum_Tag.AutoNext = true;
            this.tbErstelldatum_Tag.BackColor = System.Drawing.SystemColors.Window;
            this.tbErstelldatum_Tag.BorderCornerSize = 5;
            this.tbErstelldatum_Tag.ButtonSpace = 2;
            this.tbErstelldatum_Tag.ButtonTextSpace = 2;
            this.tbErstelldatum_Tag.Caret = 0;
            this.tbErstelldatum_Tag.CaretWidth = 1;
            this.tbErstelldatum_Tag.ClipboardEnabled = true;
            this.tbErstelldatum_Tag.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbErstelldatum_Tag.DbField = null;
            this.tbErstelldatum_Tag.DecimalPlaces = 0;
            this.tbErstelldatum_Tag.FieldPreset = false;
            this.tbErstelldatum_Tag.FieldTest = Sense.TestFlags.None;
            this.tbErstelldatum_Tag.FixedEntry = false;
            this.tbErstelldatum_Tag.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbErstelldatum_Tag.Keyboard = null;
            this.tbErstelldatum_Tag.Label = null;
            this.tbErstelldatum_Tag.LengthFieldDecimals = 1;
            this.tbErstelldatum_Tag.Location = new System.Drawing.Point(128, 222);
            this.tbErstelldatum_Tag.Margin = new System.Windows.Forms.Padding(2);
            this.tbErstelldatum_Tag.Name = "tbErstelldatum_Tag";
            this.tbErstelldatum_Tag.Page = ((uint)(0u));
            this.tbErstelldatum_Tag.PointInput = true;
            this.tbErstelldatum_Tag.Size = new System.Drawing.Size(26, 20);
            this.tbErstelldatum_Tag.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbErstelldatum_Tag.TabIndex = 50;
            this.tbErstelldatum_Tag.TabStop = false;
            this.tbErstelldatum_Tag.Text = "Erstelldatum_Tag";
            this.tbErstelldatum_Tag.ValidateFor = Sense.ValidationType.None;
            this.tbErstelldatum_Tag.Visible = false;
            // 
            // lbErstelldatum_Monat
            // 
            this.lbErstelldatum_Monat.BorderCornerSize = 1;
            this.lbErstelldatum_Monat.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbErstelldatum_Monat.Enabled = false;
            this.lbErstelldatum_Monat.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbErstelldatum_Monat.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbErstelldatum_Monat.Location = new System.Drawing.Point(157, 222);
            this.lbErstelldatum_Monat.Margin = new System.Windows.Forms.Padding(2);
            this.lbErstelldatum_Monat.Name = "lbErstelldatum_Monat";
            this.lbErstelldatum_Monat.Size = new System.Drawing.Size(11, 15);
            this.lbErstelldatum_Monat.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbErstelldatum_Monat.TabIndex = 204;
            this.lbErstelldatum_Monat.Text = ".";
            // 
            // tbErstelldatum_Monat
            // 
            this.tbErstelldatum_Monat.AfterInputField = null;
            this.tbErstelldatum_Monat.AutoNext = true;
            this.tbErstelldatum_Monat.BackColor = System.Drawing.SystemColors.Window;
            this.tbErstelldatum_Monat.BorderCornerSize = 5;
            this.tbErstelldatum_Monat.ButtonSpace = 2;
            this.tbErstelldatum_Monat.ButtonTextSpace = 2;
            this.tbErstelldatum_Monat.Caret = 0;
            this.tbErstelldatum_Monat.CaretWidth = 1;
            this.tbErstelldatum_Monat.ClipboardEnabled = true;
            this.tbErstelldatum_Monat.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbErstelldatum_Monat.DbField = null;
            this.tbErstelldatum_Monat.DecimalPlaces = 0;
            this.tbErstelldatum_Monat.FieldPreset = false;
            this.tbErstelldatum_Monat.FieldTest = Sense.TestFlags.None;
            this.tbErstelldatum_Monat.FixedEntry = false;
            this.tbErstelldatum_Monat.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbErstelldatum_Monat.Keyboard = null;
            this.tbErstelldatum_Monat.Label = null;
            this.tbErstelldatum_Monat.LengthFieldDecimals = 1;
            this.tbErstelldatum_Monat.Location = new System.Drawing.Point(170, 222);
            this.tbErstelldatum_Monat.Margin = new System.Windows.Forms.Padding(2);
            this.tbErstelldatum_Monat.Name = "tbErstelldatum_Monat";
            this.tbErstelldatum_Monat.Page = ((uint)(0u));
            this.tbErstelldatum_Monat.PointInput = true;
            this.tbErstelldatum_Monat.Size = new System.Drawing.Size(28, 20);
            this.tbErstelldatum_Monat.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbErstelldatum_Monat.TabIndex = 53;
            this.tbErstelldatum_Monat.TabStop = false;
            this.tbErstelldatum_Monat.Text = "Erstelldatum_Monat";
            this.tbErstelldatum_Monat.ValidateFor = Sense.ValidationType.None;
            this.tbErstelldatum_Monat.Visible = false;
            // 
            // lbErstelldatum_Jahr
            // 
            this.lbErstelldatum_Jahr.BorderCornerSize = 1;
            this.lbErstelldatum_Jahr.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbErstelldatum_Jahr.Enabled = false;
            this.lbErstelldatum_Jahr.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbErstelldatum_Jahr.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbErstelldatum_Jahr.Location = new System.Drawing.Point(199, 222);
            this.lbErstelldatum_Jahr.Margin = new System.Windows.Forms.Padding(2);
            this.lbErstelldatum_Jahr.Name = "lbErstelldatum_Jahr";
            this.lbErstelldatum_Jahr.Size = new System.Drawing.Size(11, 15);
            this.lbErstelldatum_Jahr.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbErstelldatum_Jahr.TabIndex = 203;
            this.lbErstelldatum_Jahr.Text = ".";
            // 
            // tbErstelldatum_Jahr
            // 
            this.tbErstelldatum_Jahr.AfterInputField = null;
            this.tbErstelldatum_Jahr.AutoNext = true;
            this.tbErstelldatum_Jahr.BackColor = System.Drawing.SystemColors.Window;
            this.tbErstelldatum_Jahr.BorderCornerSize = 5;
            this.tbErstelldatum_Jahr.ButtonSpace = 2;
            this.tbErstelldatum_Jahr.ButtonTextSpace = 2;
            this.tbErstelldatum_Jahr.Caret = 0;
            this.tbErstelldatum_Jahr.CaretWidth = 1;
            this.tbErstelldatum_Jahr.ClipboardEnabled = true;
            this.tbErstelldatum_Jahr.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbErstelldatum_Jahr.DbField = null;
            this.tbErstelldatum_Jahr.DecimalPlaces = 0;
            this.tbErstelldatum_Jahr.FieldPreset = false;
            this.tbErstelldatum_Jahr.FieldTest = Sense.TestFlags.None;
            this.tbErstelldatum_Jahr.FixedEntry = false;
            this.tbErstelldatum_Jahr.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbErstelldatum_Jahr.Keyboard = null;
            this.tbErstelldatum_Jahr.Label = null;
            this.tbErstelldatum_Jahr.LengthFieldDecimals = 1;
            this.tbErstelldatum_Jahr.Location = new System.Drawing.Point(212, 222);
            this.tbErstelldatum_Jahr.Margin = new System.Windows.Forms.Padding(2);
            this.tbErstelldatum_Jahr.Name = "tbErstelldatum_Jahr";
            this.tbErstelldatum_Jahr.Page = ((uint)(0u));
            this.tbErstelldatum_Jahr.PointInput = true;
            this.tbErstelldatum_Jahr.Size = new System.Drawing.Size(28, 20);
            this.tbErstelldatum_Jahr.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbErstelldatum_Jahr.TabIndex = 56;
            this.tbErstelldatum_Jahr.TabStop = false;
            this.tbErstelldatum_Jahr.Text = "Erstelldatum_Jahr";
            this.tbErstelldatum_Jahr.ValidateFor = Sense.ValidationType.None;
            this.tbErstelldatum_Jahr.Visible = false;
            // 
            // lbKommentar1_HABKopf
            // 
            this.lbKommentar1_HABKopf.BorderCornerSize = 1;
            this.lbKommentar1_HABKopf.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbKommentar1_HABKopf.Enabled = false;
            this.lbKommentar1_HABKopf.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbKommentar1_HABKopf.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbKommentar1_HABKopf.Location = new System.Drawing.Point(11, 245);
            this.lbKommentar1_HABKopf.Margin = new System.Windows.Forms.Padding(2);
            this.lbKommentar1_HABKopf.Name = "lbKommentar1_HABKopf";
            this.lbKommentar1_HABKopf.Size = new System.Drawing.Size(74, 15);
            this.lbKommentar1_HABKopf.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbKommentar1_HABKopf.TabIndex = 202;
            this.lbKommentar1_HABKopf.Text = "Kommentar:";
            this.lbKommentar1_HABKopf.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbKommentar1_HABKopf
            // 
            this.tbKommentar1_HABKopf.AfterInputField = null;
            this.tbKommentar1_HABKopf.AutoNext = true;
            this.tbKommentar1_HABKopf.BackColor = System.Drawing.SystemColors.Window;
            this.tbKommentar1_HABKopf.BorderCornerSize = 5;
            this.tbKommentar1_HABKopf.ButtonSpace = 2;
            this.tbKommentar1_HABKopf.ButtonTextSpace = 2;
            this.tbKommentar1_HABKopf.Caret = 0;
            this.tbKommentar1_HABKopf.CaretWidth = 1;
            this.tbKommentar1_HABKopf.ClipboardEnabled = true;
            this.tbKommentar1_HABKopf.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbKommentar1_HABKopf.DbField = null;
            this.tbKommentar1_HABKopf.DecimalPlaces = 0;
            this.tbKommentar1_HABKopf.FieldPreset = false;
            this.tbKommentar1_HABKopf.FieldTest = Sense.TestFlags.None;
            this.tbKommentar1_HABKopf.FixedEntry = false;
            this.tbKommentar1_HABKopf.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbKommentar1_HABKopf.Keyboard = null;
            this.tbKommentar1_HABKopf.Label = null;
            this.tbKommentar1_HABKopf.LengthFieldDecimals = 1;
            this.tbKommentar1_HABKopf.Location = new System.Drawing.Point(130, 245);
            this.tbKommentar1_HABKopf.Margin = new System.Windows.Forms.Padding(2);
            this.tbKommentar1_HABKopf.Name = "tbKommentar1_HABKopf";
            this.tbKommentar1_HABKopf.Page = ((uint)(0u));
            this.tbKommentar1_HABKopf.PointInput = true;
            this.tbKommentar1_HABKopf.Size = new System.Drawing.Size(110, 20);
            this.tbKommentar1_HABKopf.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbKommentar1_HABKopf.TabIndex = 59;
            this.tbKommentar1_HABKopf.TabStop = false;
            this.tbKommentar1_HABKopf.Text = "Kommentar1_HABKopf";
            this.tbKommentar1_HABKopf.ValidateFor = Sense.ValidationType.None;
            this.tbKommentar1_HABKopf.Visible = false;
            // 
            // tbKommentar2_HABKopf
            // 
            this.tbKommentar2_HABKopf.AfterInputField = null;
            this.tbKommentar2_HABKopf.AutoNext = true;
            this.tbKommentar2_HABKopf.BackColor = System.Drawing.SystemColors.Window;
            this.tbKommentar2_HABKopf.BorderCornerSize = 5;
            this.tbKommentar2_HABKopf.ButtonSpace = 2;
            this.tbKommentar2_HABKopf.ButtonTextSpace = 2;
            this.tbKommentar2_HABKopf.Caret = 0;
            this.tbKommentar2_HABKopf.CaretWidth = 1;
            this.tbKommentar2_HABKopf.ClipboardEnabled = true;
            this.tbKommentar2_HABKopf.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbKommentar2_HABKopf.DbField = null;
            this.tbKommentar2_HABKopf.DecimalPlaces = 0;
            this.tbKommentar2_HABKopf.FieldPreset = false;
            this.tbKommentar2_HABKopf.FieldTest = Sense.TestFlags.None;
            this.tbKommentar2_HABKopf.FixedEntry = false;
            this.tbKommentar2_HABKopf.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbKommentar2_HABKopf.Keyboard = null;
            this.tbKommentar2_HABKopf.Label = null;
            this.tbKommentar2_HABKopf.LengthFieldDecimals = 1;
            this.tbKommentar2_HABKopf.Location = new System.Drawing.Point(130, 268);
            this.tbKommentar2_HABKopf.Margin = new System.Windows.Forms.Padding(2);
            this.tbKommentar2_HABKopf.Name = "tbKommentar2_HABKopf";
            this.tbKommentar2_HABKopf.Page = ((uint)(0u));
            this.tbKommentar2_HABKopf.PointInput = true;
            this.tbKommentar2_HABKopf.Size = new System.Drawing.Size(110, 20);
            this.tbKommentar2_HABKopf.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbKommentar2_HABKopf.TabIndex = 61;
            this.tbKommentar2_HABKopf.TabStop = false;
            this.tbKommentar2_HABKopf.Text = "Kommentar2_HABKopf";
            this.tbKommentar2_HABKopf.ValidateFor = Sense.ValidationType.None;
            this.tbKommentar2_HABKopf.Visible = false;
            // 
            // lbUeber
            // 
            this.lbUeber.BorderCornerSize = 1;
            this.lbUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbUeber.Enabled = false;
            this.lbUeber.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbUeber.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbUeber.Location = new System.Drawing.Point(11, 2);
            this.lbUeber.Margin = new System.Windows.Forms.Padding(2);
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Size = new System.Drawing.Size(208, 20);
            this.lbUeber.Style = Sense.MyLabel.Styles.TextDb;
            this.lbUeber.TabIndex = 201;
            this.lbUeber.Text = "HAB-Name: xxxxx";
            this.lbUeber.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // bt00
            // 
            this.bt00.Active = true;
            this.bt00.Location = new System.Drawing.Point(2, 268);
            this.bt00.Margin = new System.Windows.Forms.Padding(2);
            this.bt00.Name = "bt00";
            this.bt00.Size = new System.Drawing.Size(21, 18);
            this.bt00.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt00.TabIndex = 79;
            this.bt00.TabStop = false;
            this.bt00.Text = "00";
            this.bt00.Click += new System.EventHandler(this.bt00_Click);
            // 
            // tbProzent
            // 
            this.tbProzent.AfterInputField = null;
            this.tbProzent.AutoNext = true;
            this.tbProzent.BackColor = System.Drawing.SystemColors.Window;
            this.tbProzent.BorderCornerSize = 5;
            this.tbProzent.ButtonSpace = 2;
            this.tbProzent.ButtonTextSpace = 2;
            this.tbProzent.Caret = 0;
            this.tbProzent.CaretWidth = 1;
            this.tbProzent.ClipboardEnabled = true;
            this.tbProzent.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbProzent.DbField = null;
            this.tbProzent.DecimalPlaces = 0;
            this.tbProzent.FieldPreset = false;
            this.tbProzent.FieldTest = Sense.TestFlags.None;
            this.tbProzent.FixedEntry = false;
            this.tbProzent.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbProzent.Keyboard = null;
            this.tbProzent.Label = null;
            this.tbProzent.LengthFieldDecimals = 1;
            this.tbProzent.Location = new System.Drawing.Point(100, 268);
            this.tbProzent.Margin = new System.Windows.Forms.Padding(2);
            this.tbProzent.Name = "tbProzent";
            this.tbProzent.Page = ((uint)(0u));
            this.tbProzent.PointInput = true;
            this.tbProzent.Size = new System.Drawing.Size(28, 20);
            this.tbProzent.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbProzent.TabIndex = 80;
            this.tbProzent.TabStop = false;
            this.tbProzent.Text = "Prozent";
            this.tbProzent.ValidateFor = Sense.ValidationType.None;
            this.tbProzent.Visible = false;
            // 
            // bt01
            // 
            this.bt01.Active = true;
            this.bt01.Location = new System.Drawing.Point(26, 268);
            this.bt01.Margin = new System.Windows.Forms.Padding(2);
            this.bt01.Name = "bt01";
            this.bt01.Size = new System.Drawing.Size(21, 18);
            this.bt01.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt01.TabIndex = 99;
            this.bt01.TabStop = false;
            this.bt01.Text = "01";
            this.bt01.Click += new System.EventHandler(this.bt01_Click);
            // 
            // bt02
            // 
            this.bt02.Active = true;
            this.bt02.Location = new System.Drawing.Point(50, 268);
            this.bt02.Margin = new System.Windows.Forms.Padding(2);
            this.bt02.Name = "bt02";
            this.bt02.Size = new System.Drawing.Size(21, 18);
            this.bt02.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt02.TabIndex = 100;
            this.bt02.TabStop = false;
            this.bt02.Text = "02";
            this.bt02.Click += new System.EventHandler(this.bt02_Click);
            // 
            // bt03
            // 
            this.bt03.Active = true;
            this.bt03.Location = new System.Drawing.Point(74, 268);
            this.bt03.Margin = new System.Windows.Forms.Padding(2);
            this.bt03.Name = "bt03";
            this.bt03.Size = new System.Drawing.Size(21, 18);
            this.bt03.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt03.TabIndex = 101;
            this.bt03.TabStop = false;
            this.bt03.Text = "03";
            this.bt03.Click += new System.EventHandler(this.bt03_Click);
            // 
            // bt13
            // 
            this.bt13.Active = true;
            this.bt13.Location = new System.Drawing.Point(74, 290);
            this.bt13.Margin = new System.Windows.Forms.Padding(2);
            this.bt13.Name = "bt13";
            this.bt13.Size = new System.Drawing.Size(21, 18);
            this.bt13.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt13.TabIndex = 105;
            this.bt13.TabStop = false;
            this.bt13.Text = "13";
            this.bt13.Click += new System.EventHandler(this.bt13_Click);
            // 
            // bt12
            // 
            this.bt12.Active = true;
            this.bt12.Location = new System.Drawing.Point(50, 290);
            this.bt12.Margin = new System.Windows.Forms.Padding(2);
            this.bt12.Name = "bt12";
            this.bt12.Size = new System.Drawing.Size(21, 18);
            this.bt12.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt12.TabIndex = 104;
            this.bt12.TabStop = false;
            this.bt12.Text = "12";
            this.bt12.Click += new System.EventHandler(this.bt12_Click);
            // 
            // bt11
            // 
            this.bt11.Active = true;
            this.bt11.Location = new System.Drawing.Point(26, 290);
            this.bt11.Margin = new System.Windows.Forms.Padding(2);
            this.bt11.Name = "bt11";
            this.bt11.Size = new System.Drawing.Size(21, 18);
            this.bt11.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt11.TabIndex = 103;
            this.bt11.TabStop = false;
            this.bt11.Text = "11";
            this.bt11.Click += new System.EventHandler(this.bt11_Click);
            // 
            // bt10
            // 
            this.bt10.Active = true;
            this.bt10.Location = new System.Drawing.Point(2, 290);
            this.bt10.Margin = new System.Windows.Forms.Padding(2);
            this.bt10.Name = "bt10";
            this.bt10.Size = new System.Drawing.Size(21, 18);
            this.bt10.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt10.TabIndex = 102;
            this.bt10.TabStop = false;
            this.bt10.Text = "10";
            this.bt10.Click += new System.EventHandler(this.bt10_Click);
            // 
            // bt23
            // 
            this.bt23.Active = true;
            this.bt23.Location = new System.Drawing.Point(74, 310);
            this.bt23.Margin = new System.Windows.Forms.Padding(2);
            this.bt23.Name = "bt23";
            this.bt23.Size = new System.Drawing.Size(21, 18);
            this.bt23.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt23.TabIndex = 109;
            this.bt23.TabStop = false;
            this.bt23.Text = "23";
            this.bt23.Click += new System.EventHandler(this.bt23_Click);
            // 
            // bt22
            // 
            this.bt22.Active = true;
            this.bt22.Location = new System.Drawing.Point(50, 310);
            this.bt22.Margin = new System.Windows.Forms.Padding(2);
            this.bt22.Name = "bt22";
            this.bt22.Size = new System.Drawing.Size(21, 18);
            this.bt22.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt22.TabIndex = 108;
            this.bt22.TabStop = false;
            this.bt22.Text = "22";
            this.bt22.Click += new System.EventHandler(this.bt22_Click);
            // 
            // bt21
            // 
            this.bt21.Active = true;
            this.bt21.Location = new System.Drawing.Point(26, 310);
            this.bt21.Margin = new System.Windows.Forms.Padding(2);
            this.bt21.Name = "bt21";
            this.bt21.Size = new System.Drawing.Size(21, 18);
            this.bt21.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt21.TabIndex = 107;
            this.bt21.TabStop = false;
            this.bt21.Text = "21";
            this.bt21.Click += new System.EventHandler(this.bt21_Click);
            // 
            // bt20
            // 
            this.bt20.Active = true;
            this.bt20.Location = new System.Drawing.Point(2, 310);
            this.bt20.Margin = new System.Windows.Forms.Padding(2);
            this.bt20.Name = "bt20";
            this.bt20.Size = new System.Drawing.Size(21, 18);
            this.bt20.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt20.TabIndex = 106;
            this.bt20.TabStop = false;
            this.bt20.Text = "20";
            this.bt20.Click += new System.EventHandler(this.bt20_Click);
            // 
            // bt33
            // 
            this.bt33.Active = true;
            this.bt33.Location = new System.Drawing.Point(74, 332);
            this.bt33.Margin = new System.Windows.Forms.Padding(2);
            this.bt33.Name = "bt33";
            this.bt33.Size = new System.Drawing.Size(21, 18);
            this.bt33.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt33.TabIndex = 113;
            this.bt33.TabStop = false;
            this.bt33.Text = "33";
            this.bt33.Click += new System.EventHandler(this.bt33_Click);
            // 
            // bt32
            // 
            this.bt32.Active = true;
            this.bt32.Location = new System.Drawing.Point(50, 332);
            this.bt32.Margin = new System.Windows.Forms.Padding(2);
            this.bt32.Name = "bt32";
            this.bt32.Size = new System.Drawing.Size(21, 18);
            this.bt32.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt32.TabIndex = 112;
            this.bt32.TabStop = false;
            this.bt32.Text = "32";
            this.bt32.Click += new System.EventHandler(this.bt32_Click);
            // 
            // bt31
            // 
            this.bt31.Active = true;
            this.bt31.Location = new System.Drawing.Point(26, 332);
            this.bt31.Margin = new System.Windows.Forms.Padding(2);
            this.bt31.Name = "bt31";
            this.bt31.Size = new System.Drawing.Size(21, 18);
            this.bt31.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt31.TabIndex = 111;
            this.bt31.TabStop = false;
            this.bt31.Text = "31";
            this.bt31.Click += new System.EventHandler(this.bt31_Click);
            // 
            // bt30
            // 
            this.bt30.Active = true;
            this.bt30.Location = new System.Drawing.Point(2, 332);
            this.bt30.Margin = new System.Windows.Forms.Padding(2);
            this.bt30.Name = "bt30";
            this.bt30.Size = new System.Drawing.Size(21, 18);
            this.bt30.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt30.TabIndex = 110;
            this.bt30.TabStop = false;
            this.bt30.Text = "30";
            this.bt30.Click += new System.EventHandler(this.bt30_Click);
            // 
            // bt43
            // 
            this.bt43.Active = true;
            this.bt43.Location = new System.Drawing.Point(74, 352);
            this.bt43.Margin = new System.Windows.Forms.Padding(2);
            this.bt43.Name = "bt43";
            this.bt43.Size = new System.Drawing.Size(21, 18);
            this.bt43.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt43.TabIndex = 117;
            this.bt43.TabStop = false;
            this.bt43.Text = "43";
            this.bt43.Click += new System.EventHandler(this.bt43_Click);
            // 
            // bt42
            // 
            this.bt42.Active = true;
            this.bt42.Location = new System.Drawing.Point(50, 352);
            this.bt42.Margin = new System.Windows.Forms.Padding(2);
            this.bt42.Name = "bt42";
            this.bt42.Size = new System.Drawing.Size(21, 18);
            this.bt42.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt42.TabIndex = 116;
            this.bt42.TabStop = false;
            this.bt42.Text = "42";
            this.bt42.Click += new System.EventHandler(this.bt42_Click);
            // 
            // bt41
            // 
            this.bt41.Active = true;
            this.bt41.Location = new System.Drawing.Point(26, 352);
            this.bt41.Margin = new System.Windows.Forms.Padding(2);
            this.bt41.Name = "bt41";
            this.bt41.Size = new System.Drawing.Size(21, 18);
            this.bt41.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt41.TabIndex = 115;
            this.bt41.TabStop = false;
            this.bt41.Text = "41";
            this.bt41.Click += new System.EventHandler(this.bt41_Click);
            // 
            // bt40
            // 
            this.bt40.Active = true;
            this.bt40.Location = new System.Drawing.Point(2, 352);
            this.bt40.Margin = new System.Windows.Forms.Padding(2);
            this.bt40.Name = "bt40";
            this.bt40.Size = new System.Drawing.Size(21, 18);
            this.bt40.Style = Sense.ButtonKeyb.Styles.Predefined;
            this.bt40.TabIndex = 114;
            this.bt40.TabStop = false;
            this.bt40.Text = "40";
            this.bt40.Click += new System.EventHandler(this.bt40_Click);
            // 
            // lbPPS
            // 
            this.lbPPS.BorderCornerSize = 1;
            this.lbPPS.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbPPS.Enabled = false;
            this.lbPPS.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbPPS.ImageMargin = new Resco.Controls.OutlookControls.ImageMargin(0, 0, 1, 1);
            this.lbPPS.Location = new System.Drawing.Point(98, 150);
            this.lbPPS.Margin = new System.Windows.Forms.Padding(2);
            this.lbPPS.Name = "lbPPS";
            this.lbPPS.Size = new System.Drawing.Size(69, 15);
            this.lbPPS.Style = Sense.MyLabel.Styles.LabelDb;
            this.lbPPS.TabIndex = 0;
            this.lbPPS.Text = "Maßn.PPS:";
            this.lbPPS.TextAlignment = Resco.Controls.OutlookControls.Alignment.West;
            // 
            // tbPPS
            // 
            this.tbPPS.AfterInputField = null;
            this.tbPPS.AutoNext = true;
            this.tbPPS.BackColor = System.Drawing.SystemColors.Window;
            this.tbPPS.BorderCornerSize = 5;
            this.tbPPS.ButtonSpace = 2;
            this.tbPPS.ButtonTextSpace = 2;
            this.tbPPS.Caret = 0;
            this.tbPPS.CaretWidth = 1;
            this.tbPPS.ClipboardEnabled = true;
            this.tbPPS.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
            this.tbPPS.DbField = null;
            this.tbPPS.DecimalPlaces = 0;
            this.tbPPS.FieldPreset = false;
            this.tbPPS.FieldTest = Sense.TestFlags.None;
            this.tbPPS.FixedEntry = false;
            this.tbPPS.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPPS.Keyboard = null;
            this.tbPPS.Label = null;
            this.tbPPS.LengthFieldDecimals = 1;
            this.tbPPS.Location = new System.Drawing.Point(169, 150);
            this.tbPPS.Margin = new System.Windows.Forms.Padding(2);
            this.tbPPS.Name = "tbPPS";
            this.tbPPS.Page = ((uint)(0u));
            this.tbPPS.PointInput = true;
            this.tbPPS.Size = new System.Drawing.Size(38, 20);
            this.tbPPS.Style = Sense.TextBoxDb.Styles.Numeric;
            this.tbPPS.TabIndex = 200;
            this.tbPPS.TabStop = false;
            this.tbPPS.Text = "PPS";
            this.tbPPS.ValidateFor = Sense.ValidationType.None;
            this.tbPPS.Visible = false;
            // 
            // FormKopf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(250, 400);
            this.Controls.Add(this.lbProzent1);
            this.Controls.Add(this.lbProzent2);
            this.Controls.Add(this.lbPPS);
            this.Controls.Add(this.tbPPS);
            this.Controls.Add(this.bt43);
            this.Controls.Add(this.bt42);
            this.Controls.Add(this.bt41);
            this.Controls.Add(this.bt40);
            this.Controls.Add(this.bt33);
            this.Controls.Add(this.bt32);
            this.Controls.Add(this.bt31);
            this.Controls.Add(this.bt30);
            this.Controls.Add(this.bt23);
            this.Controls.Add(this.bt22);
            this.Controls.Add(this.bt21);
            this.Controls.Add(this.bt20);
            this.Controls.Add(this.bt13);
            this.Controls.Add(this.bt12);
            this.Controls.Add(this.bt11);
            this.Controls.Add(this.bt10);
            this.Controls.Add(this.bt03);
            this.Controls.Add(this.bt02);
            this.Controls.Add(this.bt01);
            this.Controls.Add(this.bt00);
            this.Controls.Add(this.tbProzent);
            this.Controls.Add(this.lbUeber);
            this.Controls.Add(this.lbKommentar1_HABKopf);
            this.Controls.Add(this.tbKommentar2_HABKopf);
            this.Controls.Add(this.lbErstelldatum_Jahr);
            this.Controls.Add(this.tbKommentar1_HABKopf);
            this.Controls.Add(this.tbErstelldatum_Jahr);
            this.Controls.Add(this.lbErstelldatum_Monat);
            this.Controls.Add(this.tbErstelldatum_Monat);
            this.Controls.Add(this.lbErstelldatum_Tag);
            this.Controls.Add(this.tbErstelldatum_Tag);
            this.Controls.Add(this.lbErsteller);
            this.Controls.Add(this.tbErsteller);
            this.Controls.Add(this.lbProduktionsjahr);
            this.Controls.Add(this.tbProduktionsjahr);
            this.Controls.Add(this.lbProduktionsmonat);
            this.Controls.Add(this.tbProduktionsmonat);
            this.Controls.Add(this.lbProduktionstag);
            this.Controls.Add(this.tbProduktionstag);
            this.Controls.Add(this.lbEinschlagsursache);
            this.Controls.Add(this.tbEinschlagsursache);
            this.Controls.Add(this.lbPlannummer);
            this.Controls.Add(this.tbPlannummer);
            this.Controls.Add(this.lbAufnahmenummer);
            this.Controls.Add(this.tbAufnahmenummer);
            this.Controls.Add(this.lbAufnahmeart);
            this.Controls.Add(this.tbAufnahmeart);
            this.Controls.Add(this.lbHABArt);
            this.Controls.Add(this.tbHABArt);
            this.Controls.Add(this.lbHHJahr);
            this.Controls.Add(this.tbHHJahr);
            this.Controls.Add(this.lbBetrieb);
            this.Controls.Add(this.tbBetrieb);
            this.Controls.Add(this.lbForstrevier);
            this.Controls.Add(this.tbForstrevier);
            this.Controls.Add(this.lbForstamt);
            this.Controls.Add(this.tbForstamt);
            this.Controls.Add(this.lbHab_Name);
            this.Controls.Add(this.tbHab_Name);
            this.Location = new System.Drawing.Point(0, 52);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormKopf";
            ((System.ComponentModel.ISupportInitialize)(this.lbHab_Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbForstamt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbForstrevier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbBetrieb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbHHJahr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbHABArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAufnahmeart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbAufnahmenummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbPlannummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbEinschlagsursache)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbProduktionsjahr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbProduktionsmonat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbProduktionstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbErsteller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbErstelldatum_Tag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbErstelldatum_Monat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbErstelldatum_Jahr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbKommentar1_HABKopf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUeber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbPPS)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
