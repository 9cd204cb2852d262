/*
 * Builds the form's layout from disabled grids, labels, hidden input boxes and buttons wired to
 * click handlers.
 */
using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Stichproben-Erfassung
    /// </summary>
    public partial class FormStich : FormDb
    {
        /// <summary>
        /// Layout is suspended while controls are configured and added, then resumed without
        /// forcing an immediate relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.myGrid1 = new MyGrid();
            this.myGrid2 = new MyGrid();
            this.myGrid3 = new MyGrid();
            this.lbUeber = new MyLabel();
            this.tbSti_Nummer = new TextBoxDb();
            this.tbPolterNr = new TextBoxDb();
            this.lbUeber1 = new MyLabel();
            this.tbKostenart_Code = new TextBoxDb();
            this.tbVerwendungssorte = new TextBoxDb();
            this.tbSorte = new TextBoxDb();
            this.tbHolzart = new TextBoxDb();
            this.tbHolzart1 = new TextBoxDb();
            this.tbHolzart2 = new TextBoxDb();
            this.tbHolzart3 = new TextBoxDb();
            this.tbAnteil_Holzart1 = new TextBoxDb();
            this.tbAnteil_Holzart2 = new TextBoxDb();
            this.tbAnteil_Holzart3 = new TextBoxDb();
            this.tbLosnummer_Holz = new TextBoxDb();
            this.tbEntrindungszustand = new TextBoxDb();
            this.tbGes_Stueckzahl = new TextBoxDb();
            this.tbMittendurchmesser = new TextBoxDb();
            this.tbVermessungsart = new TextBoxDb();
            this.tbEntlohnungsart = new TextBoxDb();
            this.tbAnteil_Guete_N = new TextBoxDb();
            this.tbAnteil_Guete_F = new TextBoxDb();
            this.tbAnteil_Guete_K = new TextBoxDb();
            this.tbAnteil_Guete_O = new TextBoxDb();
            this.tbAnteil_Lage_W = new TextBoxDb();
            this.tbAnteil_Lage_K = new TextBoxDb();
            this.tbAnteil_Lage_B = new TextBoxDb();
            this.btWaldort = new ButtonKeyb();
            this.btLose = new ButtonKeyb();
            this.tbPolternummer = new TextBoxDb();
            this.tbRottenteil = new TextBoxDb();
            this.tbRottennummer = new TextBoxDb();
            this.lbSti_Name = new MyLabel();
            this.tbSti_Name = new TextBoxDb();
            this.tbLaengenaushaltung = new TextBoxDb();
            this.tbMBT_Befahrbarkeit = new TextBoxDb();
            this.tbBHD_Gruppe = new TextBoxDb();
            this.tbStaerkeklasse = new TextBoxDb();
            this.lbHolzschaden_Code2 = new MyLabel();
            this.tbHolzschaden_Code2 = new TextBoxDb();
            this.tbHolzschaden_Code1 = new TextBoxDb();
            this.btHolzdaten = new ButtonKeyb();
            this.btWo = new ButtonKeyb();
            this.btVorbel = new ButtonKeyb();
            this.btLoeschen = new ButtonKeyb();
            this.btErfassung = new ButtonKeyb();
            this.btAbschluss = new ButtonKeyb();
            this.btErgebnisse = new ButtonKeyb();
            this.btTitle = new ButtonKeyb();
            this.tbWie = new TextBoxDb();
            this.tbWer = new TextBoxDb();
            this.tbAnteil_Guete_5 = new TextBoxDb();
            this.tbBestelllaenge = new TextBoxDb();
            this.tbAbstand = new TextBoxDb();
            this.tbFarbe = new TextBoxDb();
            this.tbVorbel = new TextBoxDb();
            this.btKopf2 = new ButtonKeyb();
            this.lbWaldort = new MyLabel();
            this.tbWaldort = new TextBoxDb();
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
            // myGrid3
            // 
            this.myGrid3.Enabled = false;
            this.myGrid3.HeaderFont = new System.Drawing.Font("Tahoma", 4F, System.Drawing.FontStyle.Bold);
            this.myGrid3.Location = new System.Drawing.Point(3, 3);
            this.myGrid3.Name = "myGrid3";
            this.myGrid3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.myGrid3.Size = new System.Drawing.Size(234, 52);
            this.myGrid3.TabIndex = 7;
            this.myGrid3.Text = "myGrid3";
            // 
            // lbUeber
            // 
            this.lbUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbUeber.Enabled = false;
            this.lbUeber.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbUeber.Location = new System.Drawing.Point(15, 0);
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Size = new System.Drawing.Size(208, 20);
            this.lbUeber.Style = 3;
            this.lbUeber.TabIndex = 514;
            this.lbUeber.Text = "HAB-Name: xxxxx";
            this.lbUeber.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            // 
            // tbSti_Nummer
            // 
            this.tbSti_Nummer.AfterInputField = null;
            this.tbSti_Nummer.AutoNext = true;
            this.tbSti_Nummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbSti_Nummer.Caret = 0;
            this.tbSti_Nummer.ClipboardEnabled = true;
            this.tbSti_Nummer.DbField = null;
            this.tbSti_Nummer.DecimalPlaces = 0;
            this.tbSti_Nummer.FieldPreset = false;
            this.tbSti_Nummer.FieldTest = ((Sense.TestFlags)(0));
            this.tbSti_Nummer.FixedEntry = false;
            this.tbSti_Nummer.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbSti_Nummer.Keyboard = null;
            this.tbSti_Nummer.Label = null;
            this.tbSti_Nummer.LengthFieldDecimals = 1;
            this.tbSti_Nummer.Location = new System.Drawing.Point(8, 96);
            this.tbSti_Nummer.Name = "tbSti_Nummer";
            this.tbSti_Nummer.Page = ((uint)(0u));
            this.tbSti_Nummer.PointInput = true;
            this.tbSti_Nummer.Size = new System.Drawing.Size(38, 38);
            this.tbSti_Nummer.Style = 0;
            this.tbSti_Nummer.TabIndex = 73;
            this.tbSti_Nummer.TabStop = false;
            this.tbSti_Nummer.Text = "Sti_Nummer";
            this.tbSti_Nummer.ValidateFor = ((Sense.ValidationType)(0));
            this.tbSti_Nummer.Visible = false;
            this.tbSti_Nummer.Enabled = false;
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
            this.tbPolterNr.FieldTest = ((Sense.TestFlags)(0));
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
            this.tbPolterNr.Style = 0;
            this.tbPolterNr.TabIndex = 4;
            this.tbPolterNr.TabStop = false;
            this.tbPolterNr.Text = "PolterNr";
            this.tbPolterNr.ValidateFor = ((Sense.ValidationType)(0));
            this.tbPolterNr.Visible = false;
            // 
            // lbUeber1
            // 
            this.lbUeber1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbUeber1.Enabled = false;
            this.lbUeber1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbUeber1.Location = new System.Drawing.Point(8, 47);
            this.lbUeber1.Name = "lbUeber1";
            this.lbUeber1.Size = new System.Drawing.Size(223, 16);
            this.lbUeber1.Style = 1;
            this.lbUeber1.TabIndex = 512;
            this.lbUeber1.Text = "*** Stichprobenkopf ***";
            this.lbUeber1.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
            // 
            // tbKostenart_Code
            // 
            this.tbKostenart_Code.AfterInputField = null;
            this.tbKostenart_Code.AutoNext = true;
            this.tbKostenart_Code.BackColor = System.Drawing.SystemColors.Window;
            this.tbKostenart_Code.Caret = 0;
            this.tbKostenart_Code.ClipboardEnabled = true;
            this.tbKostenart_Code.DbField = null;
            this.tbKostenart_Code.DecimalPlaces = 0;
            this.tbKostenart_Code.FieldPreset = false;
            this.tbKostenart_Code.FieldTest = ((Sense.TestFlags)(0));
            this.tbKostenart_Code.FixedEntry = false;
            this.tbKostenart_Code.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbKostenart_Code.Keyboard = null;
            this.tbKostenart_Code.Label = null;
            this.tbKostenart_Code.LengthFieldDecimals = 1;
            this.tbKostenart_Code.Location = new System.Drawing.Point(53, 96);
            this.tbKostenart_Code.Name = "tbKostenart_Code";
            this.tbKostenart_Code.Page = ((uint)(0u));
            this.tbKostenart_Code.PointInput = true;
            this.tbKostenart_Code.Size = new System.Drawing.Size(28, 38);
            this.tbKostenart_Code.Style = 0;
            this.tbKostenart_Code.TabIndex = 79;
            this.tbKostenart_Code.TabStop = false;
            this.tbKostenart_Code.Text = "Kostenart_Code";
            this.tbKostenart_Code.ValidateFor = ((Sense.ValidationType)(0));
            this.tbKostenart_Code.Visible = false;
            // 
            // tbVerwendungssorte
            // 
            this.tbVerwendungssorte.AfterInputField = null;
            this.tbVerwendungssorte.AutoNext = true;
            this.tbVerwendungssorte.BackColor = System.Drawing.SystemColors.Window;
            this.tbVerwendungssorte.Caret = 0;
            this.tbVerwendungssorte.ClipboardEnabled = true;
            this.tbVerwendungssorte.DbField = null;
            this.tbVerwendungssorte.DecimalPlaces = 0;
            this.tbVerwendungssorte.FieldPreset = false;
            this.tbVerwendungssorte.FieldTest = ((Sense.TestFlags)(0));
            this.tbVerwendungssorte.FixedEntry = false;
            this.tbVerwendungssorte.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbVerwendungssorte.Keyboard = null;
            this.tbVerwendungssorte.Label = null;
            this.tbVerwendungssorte.LengthFieldDecimals = 1;
            this.tbVerwendungssorte.Location = new System.Drawing.Point(195, 96);
            this.tbVerwendungssorte.Name = "tbVerwendungssorte";
            this.tbVerwendungssorte.Page = ((uint)(0u));
            this.tbVerwendungssorte.PointInput = true;
            this.tbVerwendungssorte.Size = new System.Drawing.Size(46, 38);
            this.tbVerwendungssorte.Style = 0;
            this.tbVerwendungssorte.TabIndex = 86;
            this.tbVerwendungssorte.TabStop = false;
            this.tbVerwendungssorte.Text = "Verwendungssorte";
            this.tbVerwendungssorte.ValidateFor = ((Sense.ValidationType)(0));
            this.tbVerwendungssorte.Visible = false;
            // 
            // tbSorte
            // 
            this.tbSorte.AfterInputField = null;
            this.tbSorte.AutoNext = true;
            this.tbSorte.BackColor = System.Drawing.SystemColors.Window;
            this.tbSorte.Caret = 0;
            this.tbSorte.ClipboardEnabled = true;
            this.tbSorte.DbField = null;
            this.tbSorte.DecimalPlaces = 0;
            this.tbSorte.FieldPreset = false;
            this.tbSorte.FieldTest = ((Sense.TestFlags)(0));
            this.tbSorte.FixedEntry = false;
            this.tbSorte.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbSorte.Keyboard = null;
            this.tbSorte.Label = null;
            this.tbSorte.LengthFieldDecimals = 1;
            this.tbSorte.Location = new System.Drawing.Point(136, 96);
            this.tbSorte.Name = "tbSorte";
            this.tbSorte.Page = ((uint)(0u));
            this.tbSorte.PointInput = true;
            this.tbSorte.Size = new System.Drawing.Size(45, 38);
            this.tbSorte.Style = 0;
            this.tbSorte.TabIndex = 85;
            this.tbSorte.TabStop = false;
            this.tbSorte.Text = "Sorte";
            this.tbSorte.ValidateFor = ((Sense.ValidationType)(0));
            this.tbSorte.Visible = false;
            // 
            // tbHolzart
            // 
            this.tbHolzart.AfterInputField = null;
            this.tbHolzart.AutoNext = true;
            this.tbHolzart.BackColor = System.Drawing.SystemColors.Window;
            this.tbHolzart.Caret = 0;
            this.tbHolzart.ClipboardEnabled = true;
            this.tbHolzart.DbField = null;
            this.tbHolzart.DecimalPlaces = 0;
            this.tbHolzart.FieldPreset = false;
            this.tbHolzart.FieldTest = ((Sense.TestFlags)(0));
            this.tbHolzart.FixedEntry = false;
            this.tbHolzart.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHolzart.Keyboard = null;
            this.tbHolzart.Label = null;
            this.tbHolzart.LengthFieldDecimals = 1;
            this.tbHolzart.Location = new System.Drawing.Point(84, 96);
            this.tbHolzart.Name = "tbHolzart";
            this.tbHolzart.Page = ((uint)(0u));
            this.tbHolzart.PointInput = true;
            this.tbHolzart.Size = new System.Drawing.Size(50, 38);
            this.tbHolzart.Style = 0;
            this.tbHolzart.TabIndex = 84;
            this.tbHolzart.TabStop = false;
            this.tbHolzart.Text = "Holzart";
            this.tbHolzart.ValidateFor = ((Sense.ValidationType)(0));
            this.tbHolzart.Visible = false;
            // 
            // tbHolzart1
            // 
            this.tbHolzart1.AfterInputField = null;
            this.tbHolzart1.AutoNext = true;
            this.tbHolzart1.BackColor = System.Drawing.SystemColors.Window;
            this.tbHolzart1.Caret = 0;
            this.tbHolzart1.ClipboardEnabled = true;
            this.tbHolzart1.DbField = null;
            this.tbHolzart1.DecimalPlaces = 0;
            this.tbHolzart1.FieldPreset = false;
            this.tbHolzart1.FieldTest = ((Sense.TestFlags)(0));
            this.tbHolzart1.FixedEntry = false;
            this.tbHolzart1.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHolzart1.Keyboard = null;
            this.tbHolzart1.Label = null;
            this.tbHolzart1.LengthFieldDecimals = 1;
            this.tbHolzart1.Location = new System.Drawing.Point(84, 96);
            this.tbHolzart1.Name = "tbHolzart1";
            this.tbHolzart1.Page = ((uint)(0u));
            this.tbHolzart1.PointInput = true;
            this.tbHolzart1.Size = new System.Drawing.Size(50, 38);
            this.tbHolzart1.Style = 0;
            this.tbHolzart1.TabIndex = 74;
            this.tbHolzart1.TabStop = false;
            this.tbHolzart1.Text = "Holzart1";
            this.tbHolzart1.ValidateFor = ((Sense.ValidationType)(0));
            this.tbHolzart1.Visible = false;
            // 
            // tbHolzart2
            // 
            this.tbHolzart2.AfterInputField = null;
            this.tbHolzart2.AutoNext = true;
            this.tbHolzart2.BackColor = System.Drawing.SystemColors.Window;
            this.tbHolzart2.Caret = 0;
            this.tbHolzart2.ClipboardEnabled = true;
            this.tbHolzart2.DbField = null;
            this.tbHolzart2.DecimalPlaces = 0;
            this.tbHolzart2.FieldPreset = false;
            this.tbHolzart2.FieldTest = ((Sense.TestFlags)(0));
            this.tbHolzart2.FixedEntry = false;
            this.tbHolzart2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHolzart2.Keyboard = null;
            this.tbHolzart2.Label = null;
            this.tbHolzart2.LengthFieldDecimals = 1;
            this.tbHolzart2.Location = new System.Drawing.Point(84, 96);
            this.tbHolzart2.Name = "tbHolzart2";
            this.tbHolzart2.Page = ((uint)(0u));
            this.tbHolzart2.PointInput = true;
            this.tbHolzart2.Size = new System.Drawing.Size(50, 38);
            this.tbHolzart2.Style = 0;
            this.tbHolzart2.TabIndex = 76;
            this.tbHolzart2.TabStop = false;
            this.tbHolzart2.Text = "Holzart2";
            this.tbHolzart2.ValidateFor = ((Sense.ValidationType)(0));
            this.tbHolzart2.Visible = false;
            // 
            // tbHolzart3
            // 
            this.tbHolzart3.AfterInputField = null;
            this.tbHolzart3.AutoNext = true;
            this.tbHolzart3.BackColor = System.Drawing.SystemColors.Window;
            this.tbHolzart3.Caret = 0;
            this.tbHolzart3.ClipboardEnabled = true;
            this.tbHolzart3.DbField = null;
            this.tbHolzart3.DecimalPlaces = 0;
            this.tbHolzart3.FieldPreset = false;
            this.tbHolzart3.FieldTest = ((Sense.TestFlags)(0));
            this.tbHolzart3.FixedEntry = false;
            this.tbHolzart3.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHolzart3.Keyboard = null;
            this.tbHolzart3.Label = null;
            this.tbHolzart3.LengthFieldDecimals = 1;
            this.tbHolzart3.Location = new System.Drawing.Point(84, 96);
            this.tbHolzart3.Name = "tbHolzart3";
            this.tbHolzart3.Page = ((uint)(0u));
            this.tbHolzart3.PointInput = true;
            this.tbHolzart3.Size = new System.Drawing.Size(50, 38);
            this.tbHolzart3.Style = 0;
            this.tbHolzart3.TabIndex = 78;
            this.tbHolzart3.TabStop = false;
            this.tbHolzart3.Text = "Holzart3";
            this.tbHolzart3.ValidateFor = ((Sense.ValidationType)(0));
            this.tbHolzart3.Visible = false;
            // 
            // tbAnteil_Holzart1
            // 
            this.tbAnteil_Holzart1.AfterInputField = null;
            this.tbAnteil_Holzart1.AutoNext = true;
            this.tbAnteil_Holzart1.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Holzart1.Caret = 0;
            this.tbAnteil_Holzart1.ClipboardEnabled = true;
            this.tbAnteil_Holzart1.DbField = null;
            this.tbAnteil_Holzart1.DecimalPlaces = 0;
            this.tbAnteil_Holzart1.FieldPreset = false;
            this.tbAnteil_Holzart1.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Holzart1.FixedEntry = false;
            this.tbAnteil_Holzart1.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Holzart1.Keyboard = null;
            this.tbAnteil_Holzart1.Label = null;
            this.tbAnteil_Holzart1.LengthFieldDecimals = 1;
            this.tbAnteil_Holzart1.Location = new System.Drawing.Point(84, 96);
            this.tbAnteil_Holzart1.Name = "tbAnteil_Holzart1";
            this.tbAnteil_Holzart1.Page = ((uint)(0u));
            this.tbAnteil_Holzart1.PointInput = true;
            this.tbAnteil_Holzart1.Size = new System.Drawing.Size(50, 38);
            this.tbAnteil_Holzart1.Style = 0;
            this.tbAnteil_Holzart1.TabIndex = 75;
            this.tbAnteil_Holzart1.TabStop = false;
            this.tbAnteil_Holzart1.Text = "Anteil_Holzart1";
            this.tbAnteil_Holzart1.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Holzart1.Visible = false;
            // 
            // tbAnteil_Holzart2
            // 
            this.tbAnteil_Holzart2.AfterInputField = null;
            this.tbAnteil_Holzart2.AutoNext = true;
            this.tbAnteil_Holzart2.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Holzart2.Caret = 0;
            this.tbAnteil_Holzart2.ClipboardEnabled = true;
            this.tbAnteil_Holzart2.DbField = null;
            this.tbAnteil_Holzart2.DecimalPlaces = 0;
            this.tbAnteil_Holzart2.FieldPreset = false;
            this.tbAnteil_Holzart2.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Holzart2.FixedEntry = false;
            this.tbAnteil_Holzart2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Holzart2.Keyboard = null;
            this.tbAnteil_Holzart2.Label = null;
            this.tbAnteil_Holzart2.LengthFieldDecimals = 1;
            this.tbAnteil_Holzart2.Location = new System.Drawing.Point(84, 96);
            this.tbAnteil_Holzart2.Name = "tbAnteil_Holzart2";
            this.tbAnteil_Holzart2.Page = ((uint)(0u));
            this.tbAnteil_Holzart2.PointInput = true;
            this.tbAnteil_Holzart2.Size = new System.Drawing.Size(50, 38);
            this.tbAnteil_Holzart2.Style = 0;
            this.tbAnteil_Holzart2.TabIndex = 77;
            this.tbAnteil_Holzart2.TabStop = false;
            this.tbAnteil_Holzart2.Text = "Anteil_Holzart2";
            this.tbAnteil_Holzart2.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Holzart2.Visible = false;
            // 
            // tbAnteil_Holzart3
            // 
            this.tbAnteil_Holzart3.AfterInputField = null;
            this.tbAnteil_Holzart3.AutoNext = true;
            this.tbAnteil_Holzart3.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Holzart3.Caret = 0;
            this.tbAnteil_Holzart3.ClipboardEnabled = true;
            this.tbAnteil_Holzart3.DbField = null;
            this.tbAnteil_Holzart3.DecimalPlaces = 0;
            this.tbAnteil_Holzart3.FieldPreset = false;
            this.tbAnteil_Holzart3.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Holzart3.FixedEntry = false;
            this.tbAnteil_Holzart3.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Holzart3.Keyboard = null;
            this.tbAnteil_Holzart3.Label = null;
            this.tbAnteil_Holzart3.LengthFieldDecimals = 1;
            this.tbAnteil_Holzart3.Location = new System.Drawing.Point(84, 96);
            this.tbAnteil_Holzart3.Name = "tbAnteil_Holzart3";
            this.tbAnteil_Holzart3.Page = ((uint)(0u));
            this.tbAnteil_Holzart3.PointInput = true;
            this.tbAnteil_Holzart3.Size = new System.Drawing.Size(50, 38);
            this.tbAnteil_Holzart3.Style = 0;
            this.tbAnteil_Holzart3.TabIndex = 79;
            this.tbAnteil_Holzart3.TabStop = false;
            this.tbAnteil_Holzart3.Text = "Anteil_Holzart3";
            this.tbAnteil_Holzart3.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Holzart3.Visible = false;
            // 
            // tbLosnummer_Holz
            // 
            this.tbLosnummer_Holz.AfterInputField = null;
            this.tbLosnummer_Holz.AutoNext = true;
            this.tbLosnummer_Holz.BackColor = System.Drawing.SystemColors.Window;
            this.tbLosnummer_Holz.Caret = 0;
            this.tbLosnummer_Holz.ClipboardEnabled = true;
            this.tbLosnummer_Holz.DbField = null;
            this.tbLosnummer_Holz.DecimalPlaces = 0;
            this.tbLosnummer_Holz.FieldPreset = false;
            this.tbLosnummer_Holz.FieldTest = ((Sense.TestFlags)(0));
            this.tbLosnummer_Holz.FixedEntry = false;
            this.tbLosnummer_Holz.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLosnummer_Holz.Keyboard = null;
            this.tbLosnummer_Holz.Label = null;
            this.tbLosnummer_Holz.LengthFieldDecimals = 1;
            this.tbLosnummer_Holz.Location = new System.Drawing.Point(34, 156);
            this.tbLosnummer_Holz.Name = "tbLosnummer_Holz";
            this.tbLosnummer_Holz.Page = ((uint)(0u));
            this.tbLosnummer_Holz.PointInput = true;
            this.tbLosnummer_Holz.Size = new System.Drawing.Size(28, 38);
            this.tbLosnummer_Holz.Style = 0;
            this.tbLosnummer_Holz.TabIndex = 93;
            this.tbLosnummer_Holz.TabStop = false;
            this.tbLosnummer_Holz.Text = "Losnummer_Holz";
            this.tbLosnummer_Holz.ValidateFor = ((Sense.ValidationType)(0));
            this.tbLosnummer_Holz.Visible = false;
            // 
            // tbEntrindungszustand
            // 
            this.tbEntrindungszustand.AfterInputField = null;
            this.tbEntrindungszustand.AutoNext = true;
            this.tbEntrindungszustand.BackColor = System.Drawing.SystemColors.Window;
            this.tbEntrindungszustand.Caret = 0;
            this.tbEntrindungszustand.ClipboardEnabled = true;
            this.tbEntrindungszustand.DbField = null;
            this.tbEntrindungszustand.DecimalPlaces = 0;
            this.tbEntrindungszustand.FieldPreset = false;
            this.tbEntrindungszustand.FieldTest = ((Sense.TestFlags)(0));
            this.tbEntrindungszustand.FixedEntry = false;
            this.tbEntrindungszustand.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbEntrindungszustand.Keyboard = null;
            this.tbEntrindungszustand.Label = null;
            this.tbEntrindungszustand.LengthFieldDecimals = 1;
            this.tbEntrindungszustand.Location = new System.Drawing.Point(6, 156);
            this.tbEntrindungszustand.Name = "tbEntrindungszustand";
            this.tbEntrindungszustand.Page = ((uint)(0u));
            this.tbEntrindungszustand.PointInput = true;
            this.tbEntrindungszustand.Size = new System.Drawing.Size(28, 38);
            this.tbEntrindungszustand.Style = 0;
            this.tbEntrindungszustand.TabIndex = 92;
            this.tbEntrindungszustand.TabStop = false;
            this.tbEntrindungszustand.Text = "Entrindungszustand";
            this.tbEntrindungszustand.ValidateFor = ((Sense.ValidationType)(0));
            this.tbEntrindungszustand.Visible = false;
            // 
            // tbGes_Stueckzahl
            // 
            this.tbGes_Stueckzahl.AfterInputField = null;
            this.tbGes_Stueckzahl.AutoNext = true;
            this.tbGes_Stueckzahl.BackColor = System.Drawing.SystemColors.Window;
            this.tbGes_Stueckzahl.Caret = 0;
            this.tbGes_Stueckzahl.ClipboardEnabled = true;
            this.tbGes_Stueckzahl.DbField = null;
            this.tbGes_Stueckzahl.DecimalPlaces = 0;
            this.tbGes_Stueckzahl.FieldPreset = false;
            this.tbGes_Stueckzahl.FieldTest = ((Sense.TestFlags)(0));
            this.tbGes_Stueckzahl.FixedEntry = false;
            this.tbGes_Stueckzahl.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbGes_Stueckzahl.Keyboard = null;
            this.tbGes_Stueckzahl.Label = null;
            this.tbGes_Stueckzahl.LengthFieldDecimals = 1;
            this.tbGes_Stueckzahl.Location = new System.Drawing.Point(63, 156);
            this.tbGes_Stueckzahl.Name = "tbGes_Stueckzahl";
            this.tbGes_Stueckzahl.Page = ((uint)(0u));
            this.tbGes_Stueckzahl.PointInput = true;
            this.tbGes_Stueckzahl.Size = new System.Drawing.Size(36, 38);
            this.tbGes_Stueckzahl.Style = 0;
            this.tbGes_Stueckzahl.TabIndex = 99;
            this.tbGes_Stueckzahl.TabStop = false;
            this.tbGes_Stueckzahl.Text = "Ges_Stueckzahl";
            this.tbGes_Stueckzahl.ValidateFor = ((Sense.ValidationType)(0));
            this.tbGes_Stueckzahl.Visible = false;
            // 
            // tbMittendurchmesser
            // 
            this.tbMittendurchmesser.AfterInputField = null;
            this.tbMittendurchmesser.AutoNext = true;
            this.tbMittendurchmesser.BackColor = System.Drawing.SystemColors.Window;
            this.tbMittendurchmesser.Caret = 0;
            this.tbMittendurchmesser.ClipboardEnabled = true;
            this.tbMittendurchmesser.DbField = null;
            this.tbMittendurchmesser.DecimalPlaces = 0;
            this.tbMittendurchmesser.Enabled = false;
            this.tbMittendurchmesser.FieldPreset = false;
            this.tbMittendurchmesser.FieldTest = ((Sense.TestFlags)(0));
            this.tbMittendurchmesser.FixedEntry = false;
            this.tbMittendurchmesser.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbMittendurchmesser.Keyboard = null;
            this.tbMittendurchmesser.Label = null;
            this.tbMittendurchmesser.LengthFieldDecimals = 1;
            this.tbMittendurchmesser.Location = new System.Drawing.Point(100, 156);
            this.tbMittendurchmesser.Name = "tbMittendurchmesser";
            this.tbMittendurchmesser.Page = ((uint)(0u));
            this.tbMittendurchmesser.PointInput = true;
            this.tbMittendurchmesser.Size = new System.Drawing.Size(28, 38);
            this.tbMittendurchmesser.Style = 0;
            this.tbMittendurchmesser.TabIndex = 102;
            this.tbMittendurchmesser.TabStop = false;
            this.tbMittendurchmesser.Text = "Mittendurchmesser";
            this.tbMittendurchmesser.ValidateFor = ((Sense.ValidationType)(0));
            this.tbMittendurchmesser.Visible = false;
            // 
            // tbVermessungsart
            // 
            this.tbVermessungsart.AfterInputField = null;
            this.tbVermessungsart.AutoNext = true;
            this.tbVermessungsart.BackColor = System.Drawing.SystemColors.Window;
            this.tbVermessungsart.Caret = 0;
            this.tbVermessungsart.ClipboardEnabled = true;
            this.tbVermessungsart.DbField = null;
            this.tbVermessungsart.DecimalPlaces = 0;
            this.tbVermessungsart.FieldPreset = false;
            this.tbVermessungsart.FieldTest = ((Sense.TestFlags)(0));
            this.tbVermessungsart.FixedEntry = false;
            this.tbVermessungsart.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbVermessungsart.Keyboard = null;
            this.tbVermessungsart.Label = null;
            this.tbVermessungsart.LengthFieldDecimals = 1;
            this.tbVermessungsart.Location = new System.Drawing.Point(129, 156);
            this.tbVermessungsart.Name = "tbVermessungsart";
            this.tbVermessungsart.Page = ((uint)(0u));
            this.tbVermessungsart.PointInput = true;
            this.tbVermessungsart.Size = new System.Drawing.Size(28, 38);
            this.tbVermessungsart.Style = 0;
            this.tbVermessungsart.TabIndex = 105;
            this.tbVermessungsart.TabStop = false;
            this.tbVermessungsart.Text = "Vermessungsart";
            this.tbVermessungsart.ValidateFor = ((Sense.ValidationType)(0));
            this.tbVermessungsart.Visible = false;
            // 
            // tbEntlohnungsart
            // 
            this.tbEntlohnungsart.AfterInputField = null;
            this.tbEntlohnungsart.AutoNext = true;
            this.tbEntlohnungsart.BackColor = System.Drawing.SystemColors.Window;
            this.tbEntlohnungsart.Caret = 0;
            this.tbEntlohnungsart.ClipboardEnabled = true;
            this.tbEntlohnungsart.DbField = null;
            this.tbEntlohnungsart.DecimalPlaces = 0;
            this.tbEntlohnungsart.FieldPreset = false;
            this.tbEntlohnungsart.FieldTest = ((Sense.TestFlags)(0));
            this.tbEntlohnungsart.FixedEntry = false;
            this.tbEntlohnungsart.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbEntlohnungsart.Keyboard = null;
            this.tbEntlohnungsart.Label = null;
            this.tbEntlohnungsart.LengthFieldDecimals = 1;
            this.tbEntlohnungsart.Location = new System.Drawing.Point(158, 156);
            this.tbEntlohnungsart.Name = "tbEntlohnungsart";
            this.tbEntlohnungsart.Page = ((uint)(0u));
            this.tbEntlohnungsart.PointInput = true;
            this.tbEntlohnungsart.Size = new System.Drawing.Size(28, 38);
            this.tbEntlohnungsart.Style = 0;
            this.tbEntlohnungsart.TabIndex = 108;
            this.tbEntlohnungsart.TabStop = false;
            this.tbEntlohnungsart.Text = "Entlohnungsart";
            this.tbEntlohnungsart.ValidateFor = ((Sense.ValidationType)(0));
            this.tbEntlohnungsart.Visible = false;
            // 
            // tbAnteil_Guete_N
            // 
            this.tbAnteil_Guete_N.AfterInputField = null;
            this.tbAnteil_Guete_N.AutoNext = true;
            this.tbAnteil_Guete_N.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Guete_N.Caret = 0;
            this.tbAnteil_Guete_N.ClipboardEnabled = true;
            this.tbAnteil_Guete_N.DbField = null;
            this.tbAnteil_Guete_N.DecimalPlaces = 0;
            this.tbAnteil_Guete_N.FieldPreset = false;
            this.tbAnteil_Guete_N.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Guete_N.FixedEntry = false;
            this.tbAnteil_Guete_N.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Guete_N.Keyboard = null;
            this.tbAnteil_Guete_N.Label = null;
            this.tbAnteil_Guete_N.LengthFieldDecimals = 1;
            this.tbAnteil_Guete_N.Location = new System.Drawing.Point(2, 220);
            this.tbAnteil_Guete_N.Name = "tbAnteil_Guete_N";
            this.tbAnteil_Guete_N.Page = ((uint)(0u));
            this.tbAnteil_Guete_N.PointInput = true;
            this.tbAnteil_Guete_N.Size = new System.Drawing.Size(28, 38);
            this.tbAnteil_Guete_N.Style = 0;
            this.tbAnteil_Guete_N.TabIndex = 114;
            this.tbAnteil_Guete_N.TabStop = false;
            this.tbAnteil_Guete_N.Text = "Anteil_Guete_N";
            this.tbAnteil_Guete_N.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Guete_N.Visible = false;
            // 
            // tbAnteil_Guete_F
            // 
            this.tbAnteil_Guete_F.AfterInputField = null;
            this.tbAnteil_Guete_F.AutoNext = true;
            this.tbAnteil_Guete_F.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Guete_F.Caret = 0;
            this.tbAnteil_Guete_F.ClipboardEnabled = true;
            this.tbAnteil_Guete_F.DbField = null;
            this.tbAnteil_Guete_F.DecimalPlaces = 0;
            this.tbAnteil_Guete_F.FieldPreset = false;
            this.tbAnteil_Guete_F.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Guete_F.FixedEntry = false;
            this.tbAnteil_Guete_F.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Guete_F.Keyboard = null;
            this.tbAnteil_Guete_F.Label = null;
            this.tbAnteil_Guete_F.LengthFieldDecimals = 1;
            this.tbAnteil_Guete_F.Location = new System.Drawing.Point(34, 220);
            this.tbAnteil_Guete_F.Name = "tbAnteil_Guete_F";
            this.tbAnteil_Guete_F.Page = ((uint)(0u));
            this.tbAnteil_Guete_F.PointInput = true;
            this.tbAnteil_Guete_F.Size = new System.Drawing.Size(28, 38);
            this.tbAnteil_Guete_F.Style = 0;
            this.tbAnteil_Guete_F.TabIndex = 118;
            this.tbAnteil_Guete_F.TabStop = false;
            this.tbAnteil_Guete_F.Text = "Anteil_Guete_F";
            this.tbAnteil_Guete_F.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Guete_F.Visible = false;
            // 
            // tbAnteil_Guete_K
            // 
            this.tbAnteil_Guete_K.AfterInputField = null;
            this.tbAnteil_Guete_K.AutoNext = true;
            this.tbAnteil_Guete_K.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Guete_K.Caret = 0;
            this.tbAnteil_Guete_K.ClipboardEnabled = true;
            this.tbAnteil_Guete_K.DbField = null;
            this.tbAnteil_Guete_K.DecimalPlaces = 0;
            this.tbAnteil_Guete_K.FieldPreset = false;
            this.tbAnteil_Guete_K.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Guete_K.FixedEntry = false;
            this.tbAnteil_Guete_K.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Guete_K.Keyboard = null;
            this.tbAnteil_Guete_K.Label = null;
            this.tbAnteil_Guete_K.LengthFieldDecimals = 1;
            this.tbAnteil_Guete_K.Location = new System.Drawing.Point(70, 220);
            this.tbAnteil_Guete_K.Name = "tbAnteil_Guete_K";
            this.tbAnteil_Guete_K.Page = ((uint)(0u));
            this.tbAnteil_Guete_K.PointInput = true;
            this.tbAnteil_Guete_K.Size = new System.Drawing.Size(28, 38);
            this.tbAnteil_Guete_K.Style = 0;
            this.tbAnteil_Guete_K.TabIndex = 120;
            this.tbAnteil_Guete_K.TabStop = false;
            this.tbAnteil_Guete_K.Text = "Anteil_Guete_K";
            this.tbAnteil_Guete_K.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Guete_K.Visible = false;
            // 
            // tbAnteil_Guete_O
            // 
            this.tbAnteil_Guete_O.AfterInputField = null;
            this.tbAnteil_Guete_O.AutoNext = true;
            this.tbAnteil_Guete_O.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Guete_O.Caret = 0;
            this.tbAnteil_Guete_O.ClipboardEnabled = true;
            this.tbAnteil_Guete_O.DbField = null;
            this.tbAnteil_Guete_O.DecimalPlaces = 0;
            this.tbAnteil_Guete_O.FieldPreset = false;
            this.tbAnteil_Guete_O.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Guete_O.FixedEntry = false;
            this.tbAnteil_Guete_O.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Guete_O.Keyboard = null;
            this.tbAnteil_Guete_O.Label = null;
            this.tbAnteil_Guete_O.LengthFieldDecimals = 1;
            this.tbAnteil_Guete_O.Location = new System.Drawing.Point(105, 220);
            this.tbAnteil_Guete_O.Name = "tbAnteil_Guete_O";
            this.tbAnteil_Guete_O.Page = ((uint)(0u));
            this.tbAnteil_Guete_O.PointInput = true;
            this.tbAnteil_Guete_O.Size = new System.Drawing.Size(24, 38);
            this.tbAnteil_Guete_O.Style = 0;
            this.tbAnteil_Guete_O.TabIndex = 123;
            this.tbAnteil_Guete_O.TabStop = false;
            this.tbAnteil_Guete_O.Text = "Anteil_Guete_O";
            this.tbAnteil_Guete_O.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Guete_O.Visible = false;
            // 
            // tbAnteil_Lage_W
            // 
            this.tbAnteil_Lage_W.AfterInputField = null;
            this.tbAnteil_Lage_W.AutoNext = true;
            this.tbAnteil_Lage_W.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Lage_W.Caret = 0;
            this.tbAnteil_Lage_W.ClipboardEnabled = true;
            this.tbAnteil_Lage_W.DbField = null;
            this.tbAnteil_Lage_W.DecimalPlaces = 0;
            this.tbAnteil_Lage_W.FieldPreset = false;
            this.tbAnteil_Lage_W.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Lage_W.FixedEntry = false;
            this.tbAnteil_Lage_W.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Lage_W.Keyboard = null;
            this.tbAnteil_Lage_W.Label = null;
            this.tbAnteil_Lage_W.LengthFieldDecimals = 1;
            this.tbAnteil_Lage_W.Location = new System.Drawing.Point(218, 220);
            this.tbAnteil_Lage_W.Name = "tbAnteil_Lage_W";
            this.tbAnteil_Lage_W.Page = ((uint)(0u));
            this.tbAnteil_Lage_W.PointInput = true;
            this.tbAnteil_Lage_W.Size = new System.Drawing.Size(24, 38);
            this.tbAnteil_Lage_W.Style = 0;
            this.tbAnteil_Lage_W.TabIndex = 150;
            this.tbAnteil_Lage_W.TabStop = false;
            this.tbAnteil_Lage_W.Text = "Anteil_Guete_W";
            this.tbAnteil_Lage_W.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Lage_W.Visible = false;
            // 
            // tbAnteil_Lage_K
            // 
            this.tbAnteil_Lage_K.AfterInputField = null;
            this.tbAnteil_Lage_K.AutoNext = true;
            this.tbAnteil_Lage_K.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Lage_K.Caret = 0;
            this.tbAnteil_Lage_K.ClipboardEnabled = true;
            this.tbAnteil_Lage_K.DbField = null;
            this.tbAnteil_Lage_K.DecimalPlaces = 0;
            this.tbAnteil_Lage_K.FieldPreset = false;
            this.tbAnteil_Lage_K.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Lage_K.FixedEntry = false;
            this.tbAnteil_Lage_K.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Lage_K.Keyboard = null;
            this.tbAnteil_Lage_K.Label = null;
            this.tbAnteil_Lage_K.LengthFieldDecimals = 1;
            this.tbAnteil_Lage_K.Location = new System.Drawing.Point(191, 220);
            this.tbAnteil_Lage_K.Name = "tbAnteil_Lage_K";
            this.tbAnteil_Lage_K.Page = ((uint)(0u));
            this.tbAnteil_Lage_K.PointInput = true;
            this.tbAnteil_Lage_K.Size = new System.Drawing.Size(20, 38);
            this.tbAnteil_Lage_K.Style = 0;
            this.tbAnteil_Lage_K.TabIndex = 149;
            this.tbAnteil_Lage_K.TabStop = false;
            this.tbAnteil_Lage_K.Text = "Anteil_Lage_K";
            this.tbAnteil_Lage_K.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Lage_K.Visible = false;
            // 
            // tbAnteil_Lage_B
            // 
            this.tbAnteil_Lage_B.AfterInputField = null;
            this.tbAnteil_Lage_B.AutoNext = true;
            this.tbAnteil_Lage_B.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Lage_B.Caret = 0;
            this.tbAnteil_Lage_B.ClipboardEnabled = true;
            this.tbAnteil_Lage_B.DbField = null;
            this.tbAnteil_Lage_B.DecimalPlaces = 0;
            this.tbAnteil_Lage_B.FieldPreset = false;
            this.tbAnteil_Lage_B.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Lage_B.FixedEntry = false;
            this.tbAnteil_Lage_B.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Lage_B.Keyboard = null;
            this.tbAnteil_Lage_B.Label = null;
            this.tbAnteil_Lage_B.LengthFieldDecimals = 1;
            this.tbAnteil_Lage_B.Location = new System.Drawing.Point(162, 220);
            this.tbAnteil_Lage_B.Name = "tbAnteil_Lage_B";
            this.tbAnteil_Lage_B.Page = ((uint)(0u));
            this.tbAnteil_Lage_B.PointInput = true;
            this.tbAnteil_Lage_B.Size = new System.Drawing.Size(20, 38);
            this.tbAnteil_Lage_B.Style = 0;
            this.tbAnteil_Lage_B.TabIndex = 148;
            this.tbAnteil_Lage_B.TabStop = false;
            this.tbAnteil_Lage_B.Text = "Anteil_Lage_B";
            this.tbAnteil_Lage_B.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Lage_B.Visible = false;
            // 
            // btWaldort
            // 
            this.btWaldort.Active = true;
            this.btWaldort.Location = new System.Drawing.Point(256, 62);
            this.btWaldort.Name = "btWaldort";
            this.btWaldort.Size = new System.Drawing.Size(60, 16);
            this.btWaldort.Style = 1;
            this.btWaldort.TabIndex = 347;
            this.btWaldort.TabStop = false;
            this.btWaldort.Text = "Waldort";
            this.btWaldort.Click += new System.EventHandler(btWaldort_Click);
            // 
            // btLose
            // 
            this.btLose.Active = true;
            this.btLose.Location = new System.Drawing.Point(256, 83);
            this.btLose.Name = "btLose";
            this.btLose.Size = new System.Drawing.Size(48, 16);
            this.btLose.Style = 1;
            this.btLose.TabIndex = 346;
            this.btLose.TabStop = false;
            this.btLose.Text = "Lose";
            this.btLose.Click += new System.EventHandler(btLose_Click);
            // 
            // tbPolternummer
            // 
            this.tbPolternummer.AfterInputField = null;
            this.tbPolternummer.AutoNext = true;
            this.tbPolternummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbPolternummer.Caret = 0;
            this.tbPolternummer.ClipboardEnabled = true;
            this.tbPolternummer.DbField = null;
            this.tbPolternummer.DecimalPlaces = 0;
            this.tbPolternummer.FieldPreset = false;
            this.tbPolternummer.FieldTest = ((Sense.TestFlags)(0));
            this.tbPolternummer.FixedEntry = false;
            this.tbPolternummer.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbPolternummer.Keyboard = null;
            this.tbPolternummer.Label = null;
            this.tbPolternummer.LengthFieldDecimals = 1;
            this.tbPolternummer.Location = new System.Drawing.Point(306, 202);
            this.tbPolternummer.Name = "tbPolternummer";
            this.tbPolternummer.Page = ((uint)(0u));
            this.tbPolternummer.PointInput = true;
            this.tbPolternummer.Size = new System.Drawing.Size(28, 38);
            this.tbPolternummer.Style = 0;
            this.tbPolternummer.TabIndex = 376;
            this.tbPolternummer.TabStop = false;
            this.tbPolternummer.Text = "Polternummer";
            this.tbPolternummer.ValidateFor = ((Sense.ValidationType)(0));
            this.tbPolternummer.Visible = false;
            // 
            // tbRottenteil
            // 
            this.tbRottenteil.AfterInputField = null;
            this.tbRottenteil.AutoNext = true;
            this.tbRottenteil.BackColor = System.Drawing.SystemColors.Window;
            this.tbRottenteil.Caret = 0;
            this.tbRottenteil.ClipboardEnabled = true;
            this.tbRottenteil.DbField = null;
            this.tbRottenteil.DecimalPlaces = 0;
            this.tbRottenteil.FieldPreset = false;
            this.tbRottenteil.FieldTest = ((Sense.TestFlags)(0));
            this.tbRottenteil.FixedEntry = false;
            this.tbRottenteil.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbRottenteil.Keyboard = null;
            this.tbRottenteil.Label = null;
            this.tbRottenteil.LengthFieldDecimals = 1;
            this.tbRottenteil.Location = new System.Drawing.Point(290, 202);
            this.tbRottenteil.Name = "tbRottenteil";
            this.tbRottenteil.Page = ((uint)(0u));
            this.tbRottenteil.PointInput = true;
            this.tbRottenteil.Size = new System.Drawing.Size(15, 38);
            this.tbRottenteil.Style = 0;
            this.tbRottenteil.TabIndex = 375;
            this.tbRottenteil.TabStop = false;
            this.tbRottenteil.Text = "Rottenteil";
            this.tbRottenteil.ValidateFor = ((Sense.ValidationType)(0));
            this.tbRottenteil.Visible = false;
            // 
            // tbRottennummer
            // 
            this.tbRottennummer.AfterInputField = null;
            this.tbRottennummer.AutoNext = true;
            this.tbRottennummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbRottennummer.Caret = 0;
            this.tbRottennummer.ClipboardEnabled = true;
            this.tbRottennummer.DbField = null;
            this.tbRottennummer.DecimalPlaces = 0;
            this.tbRottennummer.FieldPreset = false;
            this.tbRottennummer.FieldTest = ((Sense.TestFlags)(0));
            this.tbRottennummer.FixedEntry = false;
            this.tbRottennummer.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbRottennummer.Keyboard = null;
            this.tbRottennummer.Label = null;
            this.tbRottennummer.LengthFieldDecimals = 1;
            this.tbRottennummer.Location = new System.Drawing.Point(246, 202);
            this.tbRottennummer.Name = "tbRottennummer";
            this.tbRottennummer.Page = ((uint)(0u));
            this.tbRottennummer.PointInput = true;
            this.tbRottennummer.Size = new System.Drawing.Size(28, 38);
            this.tbRottennummer.Style = 0;
            this.tbRottennummer.TabIndex = 374;
            this.tbRottennummer.TabStop = false;
            this.tbRottennummer.Text = "Rottennummer";
            this.tbRottennummer.ValidateFor = ((Sense.ValidationType)(0));
            this.tbRottennummer.Visible = false;
            // 
            // lbSti_Name
            // 
            this.lbSti_Name.BackColor = System.Drawing.SystemColors.WindowText;
            this.lbSti_Name.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbSti_Name.Enabled = false;
            this.lbSti_Name.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbSti_Name.ForeColor = System.Drawing.Color.White;
            this.lbSti_Name.Location = new System.Drawing.Point(6, 291);
            this.lbSti_Name.Name = "lbSti_Name";
            this.lbSti_Name.Size = new System.Drawing.Size(74, 16);
            this.lbSti_Name.Style = 2;
            this.lbSti_Name.TabIndex = 482;
            this.lbSti_Name.Text = "Name (40Z):";
            this.lbSti_Name.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
            // 
            // tbSti_Name
            // 
            this.tbSti_Name.AfterInputField = null;
            this.tbSti_Name.AutoNext = true;
            this.tbSti_Name.BackColor = System.Drawing.SystemColors.Window;
            this.tbSti_Name.Caret = 0;
            this.tbSti_Name.ClipboardEnabled = true;
            this.tbSti_Name.DbField = null;
            this.tbSti_Name.DecimalPlaces = 0;
            this.tbSti_Name.FieldPreset = false;
            this.tbSti_Name.FieldTest = ((Sense.TestFlags)(0));
            this.tbSti_Name.FixedEntry = false;
            this.tbSti_Name.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbSti_Name.Keyboard = null;
            this.tbSti_Name.Label = null;
            this.tbSti_Name.LengthFieldDecimals = 1;
            this.tbSti_Name.Location = new System.Drawing.Point(83, 291);
            this.tbSti_Name.Name = "tbSti_Name";
            this.tbSti_Name.Page = ((uint)(0u));
            this.tbSti_Name.PointInput = true;
            this.tbSti_Name.Size = new System.Drawing.Size(147, 38);
            this.tbSti_Name.Style = 0;
            this.tbSti_Name.TabIndex = 394;
            this.tbSti_Name.TabStop = false;
            this.tbSti_Name.Text = "Sti_Name";
            this.tbSti_Name.ValidateFor = ((Sense.ValidationType)(0));
            this.tbSti_Name.Visible = false;
            // 
            // tbLaengenaushaltung
            // 
            this.tbLaengenaushaltung.AfterInputField = null;
            this.tbLaengenaushaltung.AutoNext = true;
            this.tbLaengenaushaltung.BackColor = System.Drawing.SystemColors.Window;
            this.tbLaengenaushaltung.Caret = 0;
            this.tbLaengenaushaltung.ClipboardEnabled = true;
            this.tbLaengenaushaltung.DbField = null;
            this.tbLaengenaushaltung.DecimalPlaces = 0;
            this.tbLaengenaushaltung.FieldPreset = false;
            this.tbLaengenaushaltung.FieldTest = ((Sense.TestFlags)(0));
            this.tbLaengenaushaltung.FixedEntry = false;
            this.tbLaengenaushaltung.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbLaengenaushaltung.Keyboard = null;
            this.tbLaengenaushaltung.Label = null;
            this.tbLaengenaushaltung.LengthFieldDecimals = 1;
            this.tbLaengenaushaltung.Location = new System.Drawing.Point(162, 264);
            this.tbLaengenaushaltung.Name = "tbLaengenaushaltung";
            this.tbLaengenaushaltung.Page = ((uint)(0u));
            this.tbLaengenaushaltung.PointInput = true;
            this.tbLaengenaushaltung.Size = new System.Drawing.Size(28, 38);
            this.tbLaengenaushaltung.Style = 0;
            this.tbLaengenaushaltung.TabIndex = 392;
            this.tbLaengenaushaltung.TabStop = false;
            this.tbLaengenaushaltung.Text = "Laengenaushaltung";
            this.tbLaengenaushaltung.ValidateFor = ((Sense.ValidationType)(0));
            this.tbLaengenaushaltung.Visible = false;
            // 
            // tbMBT_Befahrbarkeit
            // 
            this.tbMBT_Befahrbarkeit.AfterInputField = null;
            this.tbMBT_Befahrbarkeit.AutoNext = true;
            this.tbMBT_Befahrbarkeit.BackColor = System.Drawing.SystemColors.Window;
            this.tbMBT_Befahrbarkeit.Caret = 0;
            this.tbMBT_Befahrbarkeit.ClipboardEnabled = true;
            this.tbMBT_Befahrbarkeit.DbField = null;
            this.tbMBT_Befahrbarkeit.DecimalPlaces = 0;
            this.tbMBT_Befahrbarkeit.FieldPreset = false;
            this.tbMBT_Befahrbarkeit.FieldTest = ((Sense.TestFlags)(0));
            this.tbMBT_Befahrbarkeit.FixedEntry = false;
            this.tbMBT_Befahrbarkeit.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbMBT_Befahrbarkeit.Keyboard = null;
            this.tbMBT_Befahrbarkeit.Label = null;
            this.tbMBT_Befahrbarkeit.LengthFieldDecimals = 1;
            this.tbMBT_Befahrbarkeit.Location = new System.Drawing.Point(125, 264);
            this.tbMBT_Befahrbarkeit.Name = "tbMBT_Befahrbarkeit";
            this.tbMBT_Befahrbarkeit.Page = ((uint)(0u));
            this.tbMBT_Befahrbarkeit.PointInput = true;
            this.tbMBT_Befahrbarkeit.Size = new System.Drawing.Size(36, 38);
            this.tbMBT_Befahrbarkeit.Style = 0;
            this.tbMBT_Befahrbarkeit.TabIndex = 391;
            this.tbMBT_Befahrbarkeit.TabStop = false;
            this.tbMBT_Befahrbarkeit.Text = "MBT_Befahrbarkeit";
            this.tbMBT_Befahrbarkeit.ValidateFor = ((Sense.ValidationType)(0));
            this.tbMBT_Befahrbarkeit.Visible = false;
            // 
            // tbBHD_Gruppe
            // 
            this.tbBHD_Gruppe.AfterInputField = null;
            this.tbBHD_Gruppe.AutoNext = true;
            this.tbBHD_Gruppe.BackColor = System.Drawing.SystemColors.Window;
            this.tbBHD_Gruppe.Caret = 0;
            this.tbBHD_Gruppe.ClipboardEnabled = true;
            this.tbBHD_Gruppe.DbField = null;
            this.tbBHD_Gruppe.DecimalPlaces = 0;
            this.tbBHD_Gruppe.FieldPreset = false;
            this.tbBHD_Gruppe.FieldTest = ((Sense.TestFlags)(0));
            this.tbBHD_Gruppe.FixedEntry = false;
            this.tbBHD_Gruppe.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbBHD_Gruppe.Keyboard = null;
            this.tbBHD_Gruppe.Label = null;
            this.tbBHD_Gruppe.LengthFieldDecimals = 1;
            this.tbBHD_Gruppe.Location = new System.Drawing.Point(96, 264);
            this.tbBHD_Gruppe.Name = "tbBHD_Gruppe";
            this.tbBHD_Gruppe.Page = ((uint)(0u));
            this.tbBHD_Gruppe.PointInput = true;
            this.tbBHD_Gruppe.Size = new System.Drawing.Size(28, 38);
            this.tbBHD_Gruppe.Style = 0;
            this.tbBHD_Gruppe.TabIndex = 390;
            this.tbBHD_Gruppe.TabStop = false;
            this.tbBHD_Gruppe.Text = "BHD_Gruppe";
            this.tbBHD_Gruppe.ValidateFor = ((Sense.ValidationType)(0));
            this.tbBHD_Gruppe.Visible = false;
            // 
            // tbStaerkeklasse
            // 
            this.tbStaerkeklasse.AfterInputField = null;
            this.tbStaerkeklasse.AutoNext = true;
            this.tbStaerkeklasse.BackColor = System.Drawing.SystemColors.Window;
            this.tbStaerkeklasse.Caret = 0;
            this.tbStaerkeklasse.ClipboardEnabled = true;
            this.tbStaerkeklasse.DbField = null;
            this.tbStaerkeklasse.DecimalPlaces = 0;
            this.tbStaerkeklasse.FieldPreset = false;
            this.tbStaerkeklasse.FieldTest = ((Sense.TestFlags)(0));
            this.tbStaerkeklasse.FixedEntry = false;
            this.tbStaerkeklasse.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbStaerkeklasse.Keyboard = null;
            this.tbStaerkeklasse.Label = null;
            this.tbStaerkeklasse.LengthFieldDecimals = 1;
            this.tbStaerkeklasse.Location = new System.Drawing.Point(66, 264);
            this.tbStaerkeklasse.Name = "tbStaerkeklasse";
            this.tbStaerkeklasse.Page = ((uint)(0u));
            this.tbStaerkeklasse.PointInput = true;
            this.tbStaerkeklasse.Size = new System.Drawing.Size(28, 38);
            this.tbStaerkeklasse.Style = 0;
            this.tbStaerkeklasse.TabIndex = 389;
            this.tbStaerkeklasse.TabStop = false;
            this.tbStaerkeklasse.Text = "Staerkeklasse";
            this.tbStaerkeklasse.ValidateFor = ((Sense.ValidationType)(0));
            this.tbStaerkeklasse.Visible = false;
            // 
            // lbHolzschaden_Code2
            // 
            this.lbHolzschaden_Code2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbHolzschaden_Code2.Enabled = false;
            this.lbHolzschaden_Code2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbHolzschaden_Code2.Location = new System.Drawing.Point(34, 269);
            this.lbHolzschaden_Code2.Name = "lbHolzschaden_Code2";
            this.lbHolzschaden_Code2.Size = new System.Drawing.Size(14, 16);
            this.lbHolzschaden_Code2.Style = 1;
            this.lbHolzschaden_Code2.TabIndex = 487;
            this.lbHolzschaden_Code2.Text = "/";
            this.lbHolzschaden_Code2.TextAlignment = Resco.Controls.OutlookControls.Alignment.BottomLeft;
            // 
            // tbHolzschaden_Code2
            // 
            this.tbHolzschaden_Code2.AfterInputField = null;
            this.tbHolzschaden_Code2.AutoNext = true;
            this.tbHolzschaden_Code2.BackColor = System.Drawing.SystemColors.Window;
            this.tbHolzschaden_Code2.Caret = 0;
            this.tbHolzschaden_Code2.ClipboardEnabled = true;
            this.tbHolzschaden_Code2.DbField = null;
            this.tbHolzschaden_Code2.DecimalPlaces = 0;
            this.tbHolzschaden_Code2.FieldPreset = false;
            this.tbHolzschaden_Code2.FieldTest = ((Sense.TestFlags)(0));
            this.tbHolzschaden_Code2.FixedEntry = false;
            this.tbHolzschaden_Code2.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHolzschaden_Code2.Keyboard = null;
            this.tbHolzschaden_Code2.Label = null;
            this.tbHolzschaden_Code2.LengthFieldDecimals = 1;
            this.tbHolzschaden_Code2.Location = new System.Drawing.Point(50, 264);
            this.tbHolzschaden_Code2.Name = "tbHolzschaden_Code2";
            this.tbHolzschaden_Code2.Page = ((uint)(0u));
            this.tbHolzschaden_Code2.PointInput = true;
            this.tbHolzschaden_Code2.Size = new System.Drawing.Size(15, 38);
            this.tbHolzschaden_Code2.Style = 0;
            this.tbHolzschaden_Code2.TabIndex = 388;
            this.tbHolzschaden_Code2.TabStop = false;
            this.tbHolzschaden_Code2.Text = "Holzschaden_Code1";
            this.tbHolzschaden_Code2.ValidateFor = ((Sense.ValidationType)(0));
            this.tbHolzschaden_Code2.Visible = false;
            // 
            // tbHolzschaden_Code1
            // 
            this.tbHolzschaden_Code1.AfterInputField = null;
            this.tbHolzschaden_Code1.AutoNext = true;
            this.tbHolzschaden_Code1.BackColor = System.Drawing.SystemColors.Window;
            this.tbHolzschaden_Code1.Caret = 0;
            this.tbHolzschaden_Code1.ClipboardEnabled = true;
            this.tbHolzschaden_Code1.DbField = null;
            this.tbHolzschaden_Code1.DecimalPlaces = 0;
            this.tbHolzschaden_Code1.FieldPreset = false;
            this.tbHolzschaden_Code1.FieldTest = ((Sense.TestFlags)(0));
            this.tbHolzschaden_Code1.FixedEntry = false;
            this.tbHolzschaden_Code1.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbHolzschaden_Code1.Keyboard = null;
            this.tbHolzschaden_Code1.Label = null;
            this.tbHolzschaden_Code1.LengthFieldDecimals = 1;
            this.tbHolzschaden_Code1.Location = new System.Drawing.Point(6, 264);
            this.tbHolzschaden_Code1.Name = "tbHolzschaden_Code1";
            this.tbHolzschaden_Code1.Page = ((uint)(0u));
            this.tbHolzschaden_Code1.PointInput = true;
            this.tbHolzschaden_Code1.Size = new System.Drawing.Size(28, 38);
            this.tbHolzschaden_Code1.Style = 0;
            this.tbHolzschaden_Code1.TabIndex = 387;
            this.tbHolzschaden_Code1.TabStop = false;
            this.tbHolzschaden_Code1.Text = "Holzschaden_Code1";
            this.tbHolzschaden_Code1.ValidateFor = ((Sense.ValidationType)(0));
            this.tbHolzschaden_Code1.Visible = false;
            // 
            // btHolzdaten
            // 
            this.btHolzdaten.Active = true;
            this.btHolzdaten.Location = new System.Drawing.Point(256, 102);
            this.btHolzdaten.Name = "btHolzdaten";
            this.btHolzdaten.Size = new System.Drawing.Size(77, 16);
            this.btHolzdaten.Style = 1;
            this.btHolzdaten.TabIndex = 401;
            this.btHolzdaten.TabStop = false;
            this.btHolzdaten.Text = "Holzdaten";
            this.btHolzdaten.Click += new System.EventHandler(btHolzdaten_Click);
            // 
            // btWo
            // 
            this.btWo.Active = true;
            this.btWo.Location = new System.Drawing.Point(256, 124);
            this.btWo.Name = "btWo";
            this.btWo.Size = new System.Drawing.Size(60, 16);
            this.btWo.Style = 1;
            this.btWo.TabIndex = 402;
            this.btWo.TabStop = false;
            this.btWo.Text = "WO";
            this.btWo.Click += new System.EventHandler(btWo_Click);
            // 
            // btVorbel
            // 
            this.btVorbel.Active = true;
            this.btVorbel.Location = new System.Drawing.Point(256, 143);
            this.btVorbel.Name = "btVorbel";
            this.btVorbel.Size = new System.Drawing.Size(60, 16);
            this.btVorbel.Style = 1;
            this.btVorbel.TabIndex = 403;
            this.btVorbel.TabStop = false;
            this.btVorbel.Text = "Vorbel";
            this.btVorbel.Click += new System.EventHandler(btVorbel_Click);
            // 
            // btLoeschen
            // 
            this.btLoeschen.Active = true;
            this.btLoeschen.Location = new System.Drawing.Point(256, 167);
            this.btLoeschen.Name = "btLoeschen";
            this.btLoeschen.Size = new System.Drawing.Size(60, 16);
            this.btLoeschen.Style = 1;
            this.btLoeschen.TabIndex = 404;
            this.btLoeschen.TabStop = false;
            this.btLoeschen.Text = "Löschen";
            this.btLoeschen.Click += new System.EventHandler(btLoeschen_Click);
            // 
            // btErfassung
            // 
            this.btErfassung.Active = true;
            this.btErfassung.Location = new System.Drawing.Point(256, 240);
            this.btErfassung.Name = "btErfassung";
            this.btErfassung.Size = new System.Drawing.Size(76, 16);
            this.btErfassung.Style = 1;
            this.btErfassung.TabIndex = 405;
            this.btErfassung.TabStop = false;
            this.btErfassung.Text = "Erfassung";
            this.btErfassung.Click += new System.EventHandler(btErfassung_Click);
            // 
            // btAbschluss
            // 
            this.btAbschluss.Active = true;
            this.btAbschluss.Location = new System.Drawing.Point(256, 259);
            this.btAbschluss.Name = "btAbschluss";
            this.btAbschluss.Size = new System.Drawing.Size(76, 16);
            this.btAbschluss.Style = 1;
            this.btAbschluss.TabIndex = 406;
            this.btAbschluss.TabStop = false;
            this.btAbschluss.Text = "Abschluss";
            this.btAbschluss.Click += new System.EventHandler(btAbschluss_Click);
            // 
            // btErgebnisse
            // 
            this.btErgebnisse.Active = true;
            this.btErgebnisse.Location = new System.Drawing.Point(256, 278);
            this.btErgebnisse.Name = "btErgebnisse";
            this.btErgebnisse.Size = new System.Drawing.Size(76, 16);
            this.btErgebnisse.Style = 1;
            this.btErgebnisse.TabIndex = 407;
            this.btErgebnisse.TabStop = false;
            this.btErgebnisse.Text = "Ergebnisse";
            this.btErgebnisse.Click += new System.EventHandler(btErgebnisse_Click);
            // 
            // btTitle
            // 
            this.btTitle.Active = true;
            this.btTitle.Location = new System.Drawing.Point(256, 36);
            this.btTitle.Name = "btTitle";
            this.btTitle.Size = new System.Drawing.Size(60, 16);
            this.btTitle.Style = 1;
            this.btTitle.TabIndex = 441;
            this.btTitle.TabStop = false;
            this.btTitle.Text = "Title";
            this.btTitle.Click += new System.EventHandler(btTitle_Click);
            // 
            // tbWie
            // 
            this.tbWie.AfterInputField = null;
            this.tbWie.AutoNext = true;
            this.tbWie.BackColor = System.Drawing.SystemColors.Window;
            this.tbWie.Caret = 0;
            this.tbWie.ClipboardEnabled = true;
            this.tbWie.DbField = null;
            this.tbWie.DecimalPlaces = 0;
            this.tbWie.FieldPreset = false;
            this.tbWie.FieldTest = ((Sense.TestFlags)(0));
            this.tbWie.FixedEntry = false;
            this.tbWie.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbWie.Keyboard = null;
            this.tbWie.Label = null;
            this.tbWie.LengthFieldDecimals = 1;
            this.tbWie.Location = new System.Drawing.Point(218, 156);
            this.tbWie.Name = "tbWie";
            this.tbWie.Page = ((uint)(0u));
            this.tbWie.PointInput = true;
            this.tbWie.Size = new System.Drawing.Size(30, 38);
            this.tbWie.Style = 0;
            this.tbWie.TabIndex = 95;
            this.tbWie.TabStop = false;
            this.tbWie.Text = "Wie";
            this.tbWie.ValidateFor = ((Sense.ValidationType)(0));
            this.tbWie.Visible = false;
            // 
            // tbWer
            // 
            this.tbWer.AfterInputField = null;
            this.tbWer.AutoNext = true;
            this.tbWer.BackColor = System.Drawing.SystemColors.Window;
            this.tbWer.Caret = 0;
            this.tbWer.ClipboardEnabled = true;
            this.tbWer.DbField = null;
            this.tbWer.DecimalPlaces = 0;
            this.tbWer.FieldPreset = false;
            this.tbWer.FieldTest = ((Sense.TestFlags)(0));
            this.tbWer.FixedEntry = false;
            this.tbWer.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbWer.Keyboard = null;
            this.tbWer.Label = null;
            this.tbWer.LengthFieldDecimals = 1;
            this.tbWer.Location = new System.Drawing.Point(191, 156);
            this.tbWer.Name = "tbWer";
            this.tbWer.Page = ((uint)(0u));
            this.tbWer.PointInput = true;
            this.tbWer.Size = new System.Drawing.Size(30, 38);
            this.tbWer.Style = 0;
            this.tbWer.TabIndex = 94;
            this.tbWer.TabStop = false;
            this.tbWer.Text = "Wer";
            this.tbWer.ValidateFor = ((Sense.ValidationType)(0));
            this.tbWer.Visible = false;
            // 
            // tbAnteil_Guete_5
            // 
            this.tbAnteil_Guete_5.AfterInputField = null;
            this.tbAnteil_Guete_5.AutoNext = true;
            this.tbAnteil_Guete_5.BackColor = System.Drawing.SystemColors.Window;
            this.tbAnteil_Guete_5.Caret = 0;
            this.tbAnteil_Guete_5.ClipboardEnabled = true;
            this.tbAnteil_Guete_5.DbField = null;
            this.tbAnteil_Guete_5.DecimalPlaces = 0;
            this.tbAnteil_Guete_5.FieldPreset = false;
            this.tbAnteil_Guete_5.FieldTest = ((Sense.TestFlags)(0));
            this.tbAnteil_Guete_5.FixedEntry = false;
            this.tbAnteil_Guete_5.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAnteil_Guete_5.Keyboard = null;
            this.tbAnteil_Guete_5.Label = null;
            this.tbAnteil_Guete_5.LengthFieldDecimals = 1;
            this.tbAnteil_Guete_5.Location = new System.Drawing.Point(136, 220);
            this.tbAnteil_Guete_5.Name = "tbAnteil_Guete_5";
            this.tbAnteil_Guete_5.Page = ((uint)(0u));
            this.tbAnteil_Guete_5.PointInput = true;
            this.tbAnteil_Guete_5.Size = new System.Drawing.Size(24, 38);
            this.tbAnteil_Guete_5.Style = 0;
            this.tbAnteil_Guete_5.TabIndex = 124;
            this.tbAnteil_Guete_5.TabStop = false;
            this.tbAnteil_Guete_5.Text = "Anteil_Guete_O";
            this.tbAnteil_Guete_5.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAnteil_Guete_5.Visible = false;
            // 
            // tbBestelllaenge
            // 
            this.tbBestelllaenge.AfterInputField = null;
            this.tbBestelllaenge.AutoNext = true;
            this.tbBestelllaenge.BackColor = System.Drawing.SystemColors.Window;
            this.tbBestelllaenge.Caret = 0;
            this.tbBestelllaenge.ClipboardEnabled = true;
            this.tbBestelllaenge.DbField = null;
            this.tbBestelllaenge.DecimalPlaces = 0;
            this.tbBestelllaenge.FieldPreset = false;
            this.tbBestelllaenge.FieldTest = ((Sense.TestFlags)(0));
            this.tbBestelllaenge.FixedEntry = false;
            this.tbBestelllaenge.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbBestelllaenge.Keyboard = null;
            this.tbBestelllaenge.Label = null;
            this.tbBestelllaenge.LengthFieldDecimals = 1;
            this.tbBestelllaenge.Location = new System.Drawing.Point(262, 315);
            this.tbBestelllaenge.Name = "tbBestelllaenge";
            this.tbBestelllaenge.Page = ((uint)(0u));
            this.tbBestelllaenge.PointInput = true;
            this.tbBestelllaenge.Size = new System.Drawing.Size(28, 38);
            this.tbBestelllaenge.Style = 0;
            this.tbBestelllaenge.TabIndex = 375;
            this.tbBestelllaenge.TabStop = false;
            this.tbBestelllaenge.Text = "Bestelllaenge";
            this.tbBestelllaenge.ValidateFor = ((Sense.ValidationType)(0));
            this.tbBestelllaenge.Visible = false;
            // 
            // tbAbstand
            // 
            this.tbAbstand.AfterInputField = null;
            this.tbAbstand.AutoNext = true;
            this.tbAbstand.BackColor = System.Drawing.SystemColors.Window;
            this.tbAbstand.Caret = 0;
            this.tbAbstand.ClipboardEnabled = true;
            this.tbAbstand.DbField = null;
            this.tbAbstand.DecimalPlaces = 0;
            this.tbAbstand.FieldPreset = false;
            this.tbAbstand.FieldTest = ((Sense.TestFlags)(0));
            this.tbAbstand.FixedEntry = false;
            this.tbAbstand.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbAbstand.Keyboard = null;
            this.tbAbstand.Label = null;
            this.tbAbstand.LengthFieldDecimals = 1;
            this.tbAbstand.Location = new System.Drawing.Point(319, 313);
            this.tbAbstand.Name = "tbAbstand";
            this.tbAbstand.Page = ((uint)(0u));
            this.tbAbstand.PointInput = true;
            this.tbAbstand.Size = new System.Drawing.Size(28, 38);
            this.tbAbstand.Style = 0;
            this.tbAbstand.TabIndex = 393;
            this.tbAbstand.TabStop = false;
            this.tbAbstand.Text = "Abstand";
            this.tbAbstand.ValidateFor = ((Sense.ValidationType)(0));
            this.tbAbstand.Visible = false;
            // 
            // tbFarbe
            // 
            this.tbFarbe.AfterInputField = null;
            this.tbFarbe.AutoNext = true;
            this.tbFarbe.BackColor = System.Drawing.SystemColors.Window;
            this.tbFarbe.Caret = 0;
            this.tbFarbe.ClipboardEnabled = true;
            this.tbFarbe.DbField = null;
            this.tbFarbe.DecimalPlaces = 0;
            this.tbFarbe.FieldPreset = false;
            this.tbFarbe.FieldTest = ((Sense.TestFlags)(0));
            this.tbFarbe.FixedEntry = false;
            this.tbFarbe.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbFarbe.Keyboard = null;
            this.tbFarbe.Label = null;
            this.tbFarbe.LengthFieldDecimals = 1;
            this.tbFarbe.Location = new System.Drawing.Point(290, 313);
            this.tbFarbe.Name = "tbFarbe";
            this.tbFarbe.Page = ((uint)(0u));
            this.tbFarbe.PointInput = true;
            this.tbFarbe.Size = new System.Drawing.Size(28, 38);
            this.tbFarbe.Style = 0;
            this.tbFarbe.TabIndex = 476;
            this.tbFarbe.TabStop = false;
            this.tbFarbe.Text = "Farbe";
            this.tbFarbe.ValidateFor = ((Sense.ValidationType)(0));
            this.tbFarbe.Visible = false;
            // 
            // tbVorbel
            // 
            this.tbVorbel.AfterInputField = null;
            this.tbVorbel.AutoNext = true;
            this.tbVorbel.BackColor = System.Drawing.SystemColors.Window;
            this.tbVorbel.Caret = 0;
            this.tbVorbel.ClipboardEnabled = true;
            this.tbVorbel.DbField = null;
            this.tbVorbel.DecimalPlaces = 0;
            this.tbVorbel.FieldPreset = false;
            this.tbVorbel.FieldTest = ((Sense.TestFlags)(0));
            this.tbVorbel.FixedEntry = false;
            this.tbVorbel.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
            this.tbVorbel.Keyboard = null;
            this.tbVorbel.Label = null;
            this.tbVorbel.LengthFieldDecimals = 1;
            this.tbVorbel.Location = new System.Drawing.Point(225, 256);
            this.tbVorbel.Name = "tbVorbel";
            this.tbVorbel.Page = ((uint)(0u));
            this.tbVorbel.PointInput = true;
            this.tbVorbel.Size = new System.Drawing.Size(28, 38);
            this.tbVorbel.Style = 0;
            this.tbVorbel.TabIndex = 515;
            this.tbVorbel.TabStop = false;
            this.tbVorbel.Text = "Vorbel";
            this.tbVorbel.ValidateFor = ((Sense.ValidationType)(0));
            this.tbVorbel.Visible = false;
            // 
            // btKopf2
            // 
            this.btKopf2.Active = true;
            this.btKopf2.Location = new System.Drawing.Point(5, 322);
            this.btKopf2.Name = "btKopf2";
            this.btKopf2.Size = new System.Drawing.Size(60, 16);
            this.btKopf2.Style = 1;
            this.btKopf2.TabIndex = 516;
            this.btKopf2.TabStop = false;
            this.btKopf2.Text = "Kopf2";
            this.btKopf2.Click += new System.EventHandler(btKopf2_Click);
            // 
            // lbWaldort
            // 
            this.lbWaldort.BackColor = System.Drawing.SystemColors.WindowText;
            this.lbWaldort.ButtonStyle = ((Resco.Controls.OutlookControls.ImageButton.ButtonType)(2));
            this.lbWaldort.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.lbWaldort.BorderCornerSize = 1;
            this.lbWaldort.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.lbWaldort.Enabled = false;
            this.lbWaldort.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbWaldort.Location = new System.Drawing.Point(3, 277);
            this.lbWaldort.Margin = new System.Windows.Forms.Padding(2);
            this.lbWaldort.Name = "lbWaldort";
            this.lbWaldort.Size = new System.Drawing.Size(74, 16);
            this.lbWaldort.Style = 2;
            this.lbWaldort.TabIndex = 443;
            this.lbWaldort.Text = "WO:";
            this.lbWaldort.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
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
            this.tbWaldort.FieldTest = ((Sense.TestFlags)(0));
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
            this.tbWaldort.Size = new System.Drawing.Size(145, 20);
            this.tbWaldort.Style = 0;
            this.tbWaldort.TabIndex = 202;
            this.tbWaldort.TabStop = false;
            this.tbWaldort.Text = "Waldort";
            this.tbWaldort.ValidateFor = ((Sense.ValidationType)(0));
            this.tbWaldort.Visible = false;
            this.tbWaldort.ReadOnly = true;
            // 
            // FormStich
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(350, 350);
            this.Controls.Add(this.btKopf2);
            this.Controls.Add(this.tbVorbel);
            this.Controls.Add(this.tbFarbe);
            this.Controls.Add(this.tbAbstand);
            this.Controls.Add(this.tbBestelllaenge);
            this.Controls.Add(this.tbAnteil_Guete_5);
            this.Controls.Add(this.tbWie);
            this.Controls.Add(this.tbWer);
            this.Controls.Add(this.btTitle);
            this.Controls.Add(this.btErgebnisse);
            this.Controls.Add(this.btAbschluss);
            this.Controls.Add(this.btErfassung);
            this.Controls.Add(this.btLoeschen);
            this.Controls.Add(this.btVorbel);
            this.Controls.Add(this.btWo);
            this.Controls.Add(this.btHolzdaten);
            this.Controls.Add(this.lbSti_Name);
            this.Controls.Add(this.tbSti_Name);
            this.Controls.Add(this.tbLaengenaushaltung);
            this.Controls.Add(this.tbMBT_Befahrbarkeit);
            this.Controls.Add(this.tbBHD_Gruppe);
            this.Controls.Add(this.tbStaerkeklasse);
            this.Controls.Add(this.lbHolzschaden_Code2);
            this.Controls.Add(this.tbHolzschaden_Code2);
            this.Controls.Add(this.tbHolzschaden_Code1);
            this.Controls.Add(this.tbPolternummer);
            this.Controls.Add(this.tbRottenteil);
            this.Controls.Add(this.tbRottennummer);
            this.Controls.Add(this.btWaldort);
            this.Controls.Add(this.btLose);
            this.Controls.Add(this.tbAnteil_Lage_W);
            this.Controls.Add(this.tbAnteil_Lage_K);
            this.Controls.Add(this.tbAnteil_Lage_B);
            this.Controls.Add(this.tbAnteil_Guete_O);
            this.Controls.Add(this.tbAnteil_Guete_K);
            this.Controls.Add(this.tbAnteil_Guete_F);
            this.Controls.Add(this.tbAnteil_Guete_N);
            this.Controls.Add(this.tbEntlohnungsart);
            this.Controls.Add(this.tbVermessungsart);
            this.Controls.Add(this.tbMittendurchmesser);
            this.Controls.Add(this.tbGes_Stueckzahl);
            this.Controls.Add(this.tbLosnummer_Holz);
            this.Controls.Add(this.tbEntrindungszustand);
            this.Controls.Add(this.tbVerwendungssorte);
            this.Controls.Add(this.tbSorte);
            this.Controls.Add(this.tbHolzart);
            this.Controls.Add(this.tbAnteil_Holzart3);
            this.Controls.Add(this.tbHolzart3);
            this.Controls.Add(this.tbAnteil_Holzart2);
            this.Controls.Add(this.tbHolzart2);
            this.Controls.Add(this.tbAnteil_Holzart1);
            this.Controls.Add(this.tbHolzart1);
            this.Controls.Add(this.tbKostenart_Code);
            this.Controls.Add(this.lbUeber1);
            this.Controls.Add(this.tbSti_Nummer);
            this.Controls.Add(this.tbPolterNr);
            this.Controls.Add(this.lbUeber);
            this.Controls.Add(this.lbWaldort);
            this.Controls.Add(this.tbWaldort);
            this.Controls.Add(this.myGrid1);
            this.Controls.Add(this.myGrid2);
            this.Controls.Add(this.myGrid3);
            this.Name = "FormStich";
            this.ResumeLayout(false);
        }
    }
}
