using System;

using System.Windows.Forms;
using System.Drawing;
using System.Xml;

using Sense;
using Resco.Controls.OutlookControls;
using Resco.Controls.CommonControls;
using Resco.Controls.SmartGrid;




namespace BraroNix
{
	public partial class FormBrennholz : Sense.FormDb
	{


		/// <summary>
		/// Builds every control between SuspendLayout and ResumeLayout; the text boxes all start
		/// hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.myGrid1 = new Sense.MyGrid();
			this.myGrid2 = new Sense.MyGrid();
			this.tbPolterNr = new Sense.TextBoxDb();
			this.lbUeber = new Sense.MyLabel();
			this.tbHolzart = new Sense.TextBoxDb();
			this.tbSorte = new Sense.TextBoxDb();
			this.tbVerwendungssorte = new Sense.TextBoxDb();
			this.tbGuete = new Sense.TextBoxDb();
			this.tbWer = new Sense.TextBoxDb();
			this.tbWie = new Sense.TextBoxDb();
			this.tbBHD_Gruppe = new Sense.TextBoxDb();
			this.tbMBT_Befahrbarkeit = new Sense.TextBoxDb();
			this.tbLaengenaushaltung = new Sense.TextBoxDb();
			this.tbHolzschaden_Code2 = new Sense.TextBoxDb();
			this.tbHolzschaden_Code1 = new Sense.TextBoxDb();
			this.tbErmittlungsart_PM = new Sense.TextBoxDb();
			this.tbStueckzahl = new Sense.TextBoxDb();
			this.tbBrutto_Eh = new Sense.TextBoxDb();
			this.tbRettungspunkt = new Sense.TextBoxDb();
			this.tbProduktionsmenge = new Sense.TextBoxDb();
			this.lbHolzschaden_Code2 = new Sense.MyLabel();
			this.lbBemerkung_extern = new Sense.MyLabel();
			this.tbBemerkung_extern = new Sense.TextBoxDb();
			this.lbBemerkung_intern = new Sense.MyLabel();
			this.tbBemerkung_intern = new Sense.TextBoxDb();
			this.tbWaldort = new Sense.TextBoxDb();
			this.btSetHa = new Sense.ButtonKeyb();
			this.lbP_einheit_kurz = new Sense.MyLabel();
			this.tbVorbel = new Sense.TextBoxDb();
			this.btNeu = new Sense.ButtonKeyb();
			this.btUebernahme = new Sense.ButtonKeyb();
			this.btEnde = new Sense.ButtonKeyb();
			this.btAnfang = new Sense.ButtonKeyb();
			this.btLoeschen = new Sense.ButtonKeyb();
			this.btPolter = new Sense.ButtonKeyb();
			this.btVolume = new Sense.ButtonKeyb();
			this.btSti5 = new Sense.ButtonKeyb();
			this.btSti4 = new Sense.ButtonKeyb();
			this.btSti3 = new Sense.ButtonKeyb();
			this.btSti2 = new Sense.ButtonKeyb();
			this.btSti1 = new Sense.ButtonKeyb();
			this.btFix = new Sense.ButtonKeyb();
			this.btTitle = new Sense.ButtonKeyb();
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
			this.tbPolterNr.FieldTest = default(Sense.TestFlags);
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
			this.tbPolterNr.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbPolterNr.TabIndex = 4;
			this.tbPolterNr.TabStop = false;
			this.tbPolterNr.Text = "PolterNr";
			this.tbPolterNr.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbPolterNr.Visible = false;
			// 
			// lbUeber
			// 
			this.lbUeber.BackColor = System.Drawing.Color.DarkGray;
			this.lbUeber.BorderCornerSize = 1;
			this.lbUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbUeber.Enabled = false;
			this.lbUeber.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbUeber.Location = new System.Drawing.Point(10, 0);
			this.lbUeber.Margin = new System.Windows.Forms.Padding(2);
			this.lbUeber.Name = "lbUeber";
			this.lbUeber.Size = new System.Drawing.Size(208, 20);
			this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
			this.lbUeber.TabIndex = 467;
			this.lbUeber.Text = "HAB-Name: xxxxx";
			this.lbUeber.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbUeber.TextLocation = new System.Drawing.Point(0, 0);
			this.lbUeber.VistaButtonInflate = new System.Drawing.Size(-2, -2);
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
			this.tbHolzart.FieldTest = default(Sense.TestFlags);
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
			this.tbHolzart.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbHolzart.TabIndex = 11;
			this.tbHolzart.TabStop = false;
			this.tbHolzart.Text = "Holzart";
			this.tbHolzart.ValidateFor = Sense.ValidationType.VT_ALL;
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
			this.tbSorte.FieldTest = default(Sense.TestFlags);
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
			this.tbSorte.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbSorte.TabIndex = 14;
			this.tbSorte.TabStop = false;
			this.tbSorte.Text = "Sorte";
			this.tbSorte.ValidateFor = Sense.ValidationType.VT_ALL;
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
			this.tbVerwendungssorte.FieldTest = default(Sense.TestFlags);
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
			this.tbVerwendungssorte.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbVerwendungssorte.TabIndex = 17;
			this.tbVerwendungssorte.TabStop = false;
			this.tbVerwendungssorte.Text = "Verwendungssorte";
			this.tbVerwendungssorte.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbVerwendungssorte.Visible = false;
			this.tbVerwendungssorte.Enabled = false;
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
			this.tbGuete.FieldTest = default(Sense.TestFlags);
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
			this.tbGuete.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbGuete.TabIndex = 23;
			this.tbGuete.TabStop = false;
			this.tbGuete.Text = "Guete";
			this.tbGuete.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbGuete.Visible = false;
			this.tbGuete.Enabled = false;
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
			this.tbProduktionsmenge.FieldTest = default(Sense.TestFlags);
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
			this.tbProduktionsmenge.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbProduktionsmenge.TabIndex = 64;
			this.tbProduktionsmenge.TabStop = false;
			this.tbProduktionsmenge.Text = "Produktionsmenge";
			this.tbProduktionsmenge.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbProduktionsmenge.Visible = false;
			// 
			// lbHolzschaden_Code2
			// 
			this.lbHolzschaden_Code2.BorderCornerSize = 1;
			this.lbHolzschaden_Code2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbHolzschaden_Code2.Enabled = false;
			this.lbHolzschaden_Code2.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbHolzschaden_Code2.Location = new System.Drawing.Point(30, 255);
			this.lbHolzschaden_Code2.Margin = new System.Windows.Forms.Padding(2);
			this.lbHolzschaden_Code2.Name = "lbHolzschaden_Code2";
			this.lbHolzschaden_Code2.Size = new System.Drawing.Size(14, 16);
			this.lbHolzschaden_Code2.Style = Sense.LabelStyles.LS_PLAIN;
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
			this.tbHolzschaden_Code2.FieldTest = default(Sense.TestFlags);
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
			this.tbHolzschaden_Code2.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbHolzschaden_Code2.TabIndex = 89;
			this.tbHolzschaden_Code2.TabStop = false;
			this.tbHolzschaden_Code2.Text = "Holzschaden_Code1";
			this.tbHolzschaden_Code2.ValidateFor = Sense.ValidationType.VT_ALL;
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
			this.tbHolzschaden_Code1.FieldTest = default(Sense.TestFlags);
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
			this.tbHolzschaden_Code1.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbHolzschaden_Code1.TabIndex = 88;
			this.tbHolzschaden_Code1.TabStop = false;
			this.tbHolzschaden_Code1.Text = "Holzschaden_Code1";
			this.tbHolzschaden_Code1.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbHolzschaden_Code1.Visible = false;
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
			this.tbBHD_Gruppe.FieldTest = default(Sense.TestFlags);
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
			this.tbBHD_Gruppe.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbBHD_Gruppe.TabIndex = 96;
			this.tbBHD_Gruppe.TabStop = false;
			this.tbBHD_Gruppe.Text = "BHD_Gruppe";
			this.tbBHD_Gruppe.ValidateFor = Sense.ValidationType.VT_ALL;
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
			this.tbMBT_Befahrbarkeit.FieldTest = default(Sense.TestFlags);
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
			this.tbMBT_Befahrbarkeit.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbMBT_Befahrbarkeit.TabIndex = 99;
			this.tbMBT_Befahrbarkeit.TabStop = false;
			this.tbMBT_Befahrbarkeit.Text = "MBT_Befahrbarkeit";
			this.tbMBT_Befahrbarkeit.ValidateFor = Sense.ValidationType.VT_ALL;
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
			this.tbLaengenaushaltung.FieldTest = default(Sense.TestFlags);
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
			this.tbLaengenaushaltung.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbLaengenaushaltung.TabIndex = 102;
			this.tbLaengenaushaltung.TabStop = false;
			this.tbLaengenaushaltung.Text = "Laengenaushaltung";
			this.tbLaengenaushaltung.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbLaengenaushaltung.Visible = false;
			// 
			// tbErmittlungsart_PM
			// 
			this.tbErmittlungsart_PM.AfterInputField = null;
			this.tbErmittlungsart_PM.AutoNext = true;
			this.tbErmittlungsart_PM.BackColor = System.Drawing.SystemColors.Window;
			this.tbErmittlungsart_PM.BorderCornerSize = 5;
			this.tbErmittlungsart_PM.ButtonSpace = 2;
			this.tbErmittlungsart_PM.ButtonTextSpace = 2;
			this.tbErmittlungsart_PM.Caret = 0;
			this.tbErmittlungsart_PM.CaretWidth = 1;
			this.tbErmittlungsart_PM.ClipboardEnabled = true;
			this.tbErmittlungsart_PM.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
			this.tbErmittlungsart_PM.DbField = null;
			this.tbErmittlungsart_PM.DecimalPlaces = 0;
			this.tbErmittlungsart_PM.FieldPreset = false;
			this.tbErmittlungsart_PM.FieldTest = default(Sense.TestFlags);
			this.tbErmittlungsart_PM.FixedEntry = false;
			this.tbErmittlungsart_PM.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbErmittlungsart_PM.Keyboard = null;
			this.tbErmittlungsart_PM.Label = null;
			this.tbErmittlungsart_PM.LengthFieldDecimals = 1;
			this.tbErmittlungsart_PM.Location = new System.Drawing.Point(94, 250);
			this.tbErmittlungsart_PM.Margin = new System.Windows.Forms.Padding(2);
			this.tbErmittlungsart_PM.Name = "tbErmittlungsart_PM";
			this.tbErmittlungsart_PM.Page = ((uint)(0u));
			this.tbErmittlungsart_PM.PointInput = true;
			this.tbErmittlungsart_PM.Size = new System.Drawing.Size(26, 20);
			this.tbErmittlungsart_PM.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbErmittlungsart_PM.TabIndex = 96;
			this.tbErmittlungsart_PM.TabStop = false;
			this.tbErmittlungsart_PM.Text = "Ermittlungsart_PM";
			this.tbErmittlungsart_PM.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbErmittlungsart_PM.Visible = false;
			// 
			// tbBrutto_Eh
			// 
			this.tbBrutto_Eh.AfterInputField = null;
			this.tbBrutto_Eh.AutoNext = true;
			this.tbBrutto_Eh.BackColor = System.Drawing.SystemColors.Window;
			this.tbBrutto_Eh.BorderCornerSize = 5;
			this.tbBrutto_Eh.ButtonSpace = 2;
			this.tbBrutto_Eh.ButtonTextSpace = 2;
			this.tbBrutto_Eh.Caret = 0;
			this.tbBrutto_Eh.CaretWidth = 1;
			this.tbBrutto_Eh.ClipboardEnabled = true;
			this.tbBrutto_Eh.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
			this.tbBrutto_Eh.DbField = null;
			this.tbBrutto_Eh.DecimalPlaces = 0;
			this.tbBrutto_Eh.FieldPreset = false;
			this.tbBrutto_Eh.FieldTest = default(Sense.TestFlags);
			this.tbBrutto_Eh.FixedEntry = false;
			this.tbBrutto_Eh.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbBrutto_Eh.Keyboard = null;
			this.tbBrutto_Eh.Label = null;
			this.tbBrutto_Eh.LengthFieldDecimals = 1;
			this.tbBrutto_Eh.Location = new System.Drawing.Point(94, 250);
			this.tbBrutto_Eh.Margin = new System.Windows.Forms.Padding(2);
			this.tbBrutto_Eh.Name = "tbBrutto_Eh";
			this.tbBrutto_Eh.Page = ((uint)(0u));
			this.tbBrutto_Eh.PointInput = true;
			this.tbBrutto_Eh.Size = new System.Drawing.Size(26, 20);
			this.tbBrutto_Eh.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbBrutto_Eh.TabIndex = 96;
			this.tbBrutto_Eh.TabStop = false;
			this.tbBrutto_Eh.Text = "Brutto_Eh";
			this.tbBrutto_Eh.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbBrutto_Eh.Visible = false;
			// 
			// tbRettungspunkt
			// 
			this.tbRettungspunkt.AfterInputField = null;
			this.tbRettungspunkt.AutoNext = true;
			this.tbRettungspunkt.BackColor = System.Drawing.SystemColors.Window;
			this.tbRettungspunkt.BorderCornerSize = 5;
			this.tbRettungspunkt.ButtonSpace = 2;
			this.tbRettungspunkt.ButtonTextSpace = 2;
			this.tbRettungspunkt.Caret = 0;
			this.tbRettungspunkt.CaretWidth = 1;
			this.tbRettungspunkt.ClipboardEnabled = true;
			this.tbRettungspunkt.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
			this.tbRettungspunkt.DbField = null;
			this.tbRettungspunkt.DecimalPlaces = 0;
			this.tbRettungspunkt.FieldPreset = false;
			this.tbRettungspunkt.FieldTest = default(Sense.TestFlags);
			this.tbRettungspunkt.FixedEntry = false;
			this.tbRettungspunkt.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbRettungspunkt.Keyboard = null;
			this.tbRettungspunkt.Label = null;
			this.tbRettungspunkt.LengthFieldDecimals = 1;
			this.tbRettungspunkt.Location = new System.Drawing.Point(94, 250);
			this.tbRettungspunkt.Margin = new System.Windows.Forms.Padding(2);
			this.tbRettungspunkt.Name = "tbRettungspunkt";
			this.tbRettungspunkt.Page = ((uint)(0u));
			this.tbRettungspunkt.PointInput = true;
			this.tbRettungspunkt.Size = new System.Drawing.Size(26, 20);
			this.tbRettungspunkt.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbRettungspunkt.TabIndex = 96;
			this.tbRettungspunkt.TabStop = false;
			this.tbRettungspunkt.Text = "Rettungspunkt";
			this.tbRettungspunkt.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbRettungspunkt.Visible = false;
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
			this.tbWaldort.FieldTest = default(Sense.TestFlags);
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
			this.tbWaldort.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbWaldort.TabIndex = 202;
			this.tbWaldort.TabStop = false;
			this.tbWaldort.Text = "Waldort";
			this.tbWaldort.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbWaldort.Visible = false;
			this.tbWaldort.ReadOnly = true;
			// 
			// lbBemerkung_extern
			// 
			this.lbBemerkung_extern.ButtonStyle = Sense.MyLabel.ButtonType.EditCancel;
			this.lbBemerkung_extern.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.lbBemerkung_extern.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbBemerkung_extern.BorderCornerSize = 1;
			this.lbBemerkung_extern.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbBemerkung_extern.Enabled = false;
			this.lbBemerkung_extern.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbBemerkung_extern.Location = new System.Drawing.Point(3, 277);
			this.lbBemerkung_extern.Margin = new System.Windows.Forms.Padding(2);
			this.lbBemerkung_extern.Name = "lbBemerkung_extern";
			this.lbBemerkung_extern.Size = new System.Drawing.Size(74, 16);
			this.lbBemerkung_extern.Style = Sense.LabelStyles.LS_EDITCANCEL;
			this.lbBemerkung_extern.TabIndex = 443;
			this.lbBemerkung_extern.Text = "Bem.Ext:";
			this.lbBemerkung_extern.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbBemerkung_extern.TextLocation = new System.Drawing.Point(0, 0);
			// 
			// tbBemerkung_extern
			// 
			this.tbBemerkung_extern.AfterInputField = null;
			this.tbBemerkung_extern.AutoNext = true;
			this.tbBemerkung_extern.BackColor = System.Drawing.SystemColors.Window;
			this.tbBemerkung_extern.BorderCornerSize = 5;
			this.tbBemerkung_extern.ButtonSpace = 2;
			this.tbBemerkung_extern.ButtonTextSpace = 2;
			this.tbBemerkung_extern.Caret = 0;
			this.tbBemerkung_extern.CaretWidth = 1;
			this.tbBemerkung_extern.ClipboardEnabled = true;
			this.tbBemerkung_extern.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
			this.tbBemerkung_extern.DbField = null;
			this.tbBemerkung_extern.DecimalPlaces = 0;
			this.tbBemerkung_extern.FieldPreset = false;
			this.tbBemerkung_extern.FieldTest = default(Sense.TestFlags);
			this.tbBemerkung_extern.FixedEntry = false;
			this.tbBemerkung_extern.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbBemerkung_extern.Keyboard = null;
			this.tbBemerkung_extern.Label = null;
			this.tbBemerkung_extern.LengthFieldDecimals = 1;
			this.tbBemerkung_extern.Location = new System.Drawing.Point(80, 277);
			this.tbBemerkung_extern.Margin = new System.Windows.Forms.Padding(2);
			this.tbBemerkung_extern.Name = "tbBemerkung_extern";
			this.tbBemerkung_extern.Page = ((uint)(0u));
			this.tbBemerkung_extern.PointInput = true;
			this.tbBemerkung_extern.Size = new System.Drawing.Size(145, 20);
			this.tbBemerkung_extern.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbBemerkung_extern.TabIndex = 202;
			this.tbBemerkung_extern.TabStop = false;
			this.tbBemerkung_extern.Text = "Bemerkung_extern";
			this.tbBemerkung_extern.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbBemerkung_extern.Visible = false;
			// 
			// lbBemerkung_intern
			// 
			this.lbBemerkung_intern.ButtonStyle = Sense.MyLabel.ButtonType.EditCancel;
			this.lbBemerkung_intern.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.lbBemerkung_intern.BackColor = System.Drawing.SystemColors.WindowText;
			this.lbBemerkung_intern.BorderCornerSize = 1;
			this.lbBemerkung_intern.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbBemerkung_intern.Enabled = false;
			this.lbBemerkung_intern.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbBemerkung_intern.Location = new System.Drawing.Point(3, 277);
			this.lbBemerkung_intern.Margin = new System.Windows.Forms.Padding(2);
			this.lbBemerkung_intern.Name = "lbBemerkung_intern";
			this.lbBemerkung_intern.Size = new System.Drawing.Size(74, 16);
			this.lbBemerkung_intern.Style = Sense.LabelStyles.LS_EDITCANCEL;
			this.lbBemerkung_intern.TabIndex = 443;
			this.lbBemerkung_intern.Text = "Bem.Int:";
			this.lbBemerkung_intern.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			this.lbBemerkung_intern.TextLocation = new System.Drawing.Point(0, 0);
			// 
			// tbBemerkung_intern
			// 
			this.tbBemerkung_intern.AfterInputField = null;
			this.tbBemerkung_intern.AutoNext = true;
			this.tbBemerkung_intern.BackColor = System.Drawing.SystemColors.Window;
			this.tbBemerkung_intern.BorderCornerSize = 5;
			this.tbBemerkung_intern.ButtonSpace = 2;
			this.tbBemerkung_intern.ButtonTextSpace = 2;
			this.tbBemerkung_intern.Caret = 0;
			this.tbBemerkung_intern.CaretWidth = 1;
			this.tbBemerkung_intern.ClipboardEnabled = true;
			this.tbBemerkung_intern.ContentMargin = new System.Drawing.Rectangle(2, 1, 2, 1);
			this.tbBemerkung_intern.DbField = null;
			this.tbBemerkung_intern.DecimalPlaces = 0;
			this.tbBemerkung_intern.FieldPreset = false;
			this.tbBemerkung_intern.FieldTest = default(Sense.TestFlags);
			this.tbBemerkung_intern.FixedEntry = false;
			this.tbBemerkung_intern.Font = new System.Drawing.Font("Courier New", 20F, System.Drawing.FontStyle.Bold);
			this.tbBemerkung_intern.Keyboard = null;
			this.tbBemerkung_intern.Label = null;
			this.tbBemerkung_intern.LengthFieldDecimals = 1;
			this.tbBemerkung_intern.Location = new System.Drawing.Point(80, 277);
			this.tbBemerkung_intern.Margin = new System.Windows.Forms.Padding(2);
			this.tbBemerkung_intern.Name = "tbBemerkung_intern";
			this.tbBemerkung_intern.Page = ((uint)(0u));
			this.tbBemerkung_intern.PointInput = true;
			this.tbBemerkung_intern.Size = new System.Drawing.Size(145, 20);
			this.tbBemerkung_intern.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbBemerkung_intern.TabIndex = 202;
			this.tbBemerkung_intern.TabStop = false;
			this.tbBemerkung_intern.Text = "Bemerkung_intern";
			this.tbBemerkung_intern.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbBemerkung_intern.Visible = false;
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
			this.tbStueckzahl.FieldTest = default(Sense.TestFlags);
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
			this.tbStueckzahl.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbStueckzahl.TabIndex = 33;
			this.tbStueckzahl.TabStop = false;
			this.tbStueckzahl.Text = "Stueckzahl";
			this.tbStueckzahl.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbStueckzahl.Visible = false;
			// 
			// btSetHa
			// 
			this.btSetHa.Active = true;
			this.btSetHa.Location = new System.Drawing.Point(189, 202);
			this.btSetHa.Margin = new System.Windows.Forms.Padding(2);
			this.btSetHa.Name = "btSetHa";
			this.btSetHa.Size = new System.Drawing.Size(65, 20);
			this.btSetHa.Style = Sense.ButtonStyles.BS_PLAIN;
			this.btSetHa.TabIndex = 249;
			this.btSetHa.TabStop = false;
			this.btSetHa.Text = "Set HA";
			this.btSetHa.Click += new System.EventHandler(this.btSetHa_Click);
			// 
			// lbP_einheit_kurz
			// 
			this.lbP_einheit_kurz.BorderCornerSize = 1;
			this.lbP_einheit_kurz.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbP_einheit_kurz.Enabled = false;
			this.lbP_einheit_kurz.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbP_einheit_kurz.Location = new System.Drawing.Point(122, 212);
			this.lbP_einheit_kurz.Margin = new System.Windows.Forms.Padding(2);
			this.lbP_einheit_kurz.Name = "lbP_einheit_kurz";
			this.lbP_einheit_kurz.Size = new System.Drawing.Size(54, 20);
			this.lbP_einheit_kurz.Style = Sense.LabelStyles.LS_PLAIN;
			this.lbP_einheit_kurz.TabIndex = 441;
			this.lbP_einheit_kurz.Text = "P_einheit_kurz";
			this.lbP_einheit_kurz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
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
			this.tbVorbel.FieldTest = default(Sense.TestFlags);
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
			this.tbVorbel.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbVorbel.TabIndex = 279;
			this.tbVorbel.TabStop = false;
			this.tbVorbel.Text = "Vorbel";
			this.tbVorbel.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbVorbel.Visible = false;
			// 
			// btNeu
			// 
			this.btNeu.Active = true;
			this.btNeu.Location = new System.Drawing.Point(246, 160);
			this.btNeu.Margin = new System.Windows.Forms.Padding(2);
			this.btNeu.Name = "btNeu";
			this.btNeu.Size = new System.Drawing.Size(38, 16);
			this.btNeu.Style = Sense.ButtonStyles.BS_PLAIN;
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
			this.btUebernahme.Style = Sense.ButtonStyles.BS_PLAIN;
			this.btUebernahme.TabIndex = 281;
			this.btUebernahme.TabStop = false;
			this.btUebernahme.Text = "Übernahme";
			this.btUebernahme.Click += new System.EventHandler(this.btUebernahme_Click);
			// 
			// btEnde
			// 
			this.btEnde.Active = true;
			this.btEnde.Location = new System.Drawing.Point(294, 230);
			this.btEnde.Margin = new System.Windows.Forms.Padding(2);
			this.btEnde.Name = "btEnde";
			this.btEnde.Size = new System.Drawing.Size(65, 20);
			this.btEnde.Style = Sense.ButtonStyles.BS_PLAIN;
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
			this.btAnfang.Style = Sense.ButtonStyles.BS_PLAIN;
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
			this.btLoeschen.Style = Sense.ButtonStyles.BS_PLAIN;
			this.btLoeschen.TabIndex = 310;
			this.btLoeschen.TabStop = false;
			this.btLoeschen.Text = "Loeschen";
			this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
			// 
			// btPolter
			// 
			this.btPolter.Active = true;
			this.btPolter.Location = new System.Drawing.Point(300, 136);
			this.btPolter.Margin = new System.Windows.Forms.Padding(2);
			this.btPolter.Name = "btPolter";
			this.btPolter.Size = new System.Drawing.Size(60, 16);
			this.btPolter.Style = Sense.ButtonStyles.BS_PLAIN;
			this.btPolter.TabIndex = 345;
			this.btPolter.TabStop = false;
			this.btPolter.Text = "Polter";
			this.btPolter.Click += new System.EventHandler(this.btPolter_Click);
			// 
			// btVolume
			// 
			this.btVolume.Active = true;
			this.btVolume.Location = new System.Drawing.Point(300, 136);
			this.btVolume.Margin = new System.Windows.Forms.Padding(2);
			this.btVolume.Name = "btVolume";
			this.btVolume.Size = new System.Drawing.Size(60, 16);
			this.btVolume.Style = Sense.ButtonStyles.BS_PLAIN;
			this.btVolume.TabIndex = 345;
			this.btVolume.TabStop = false;
			this.btVolume.Text = "Volume";
			this.btVolume.Click += new System.EventHandler(this.btVolume_Click);
			// 
			// btSti5
			// 
			this.btSti5.Active = true;
			this.btSti5.Location = new System.Drawing.Point(208, 300);
			this.btSti5.Margin = new System.Windows.Forms.Padding(2);
			this.btSti5.Name = "btSti5";
			this.btSti5.Size = new System.Drawing.Size(48, 20);
			this.btSti5.Style = Sense.ButtonStyles.BS_PLAIN;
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
			this.btSti4.Style = Sense.ButtonStyles.BS_PLAIN;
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
			this.btSti3.Style = Sense.ButtonStyles.BS_PLAIN;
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
			this.btSti2.Style = Sense.ButtonStyles.BS_PLAIN;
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
			this.btSti1.Style = Sense.ButtonStyles.BS_PLAIN;
			this.btSti1.TabIndex = 374;
			this.btSti1.TabStop = false;
			this.btSti1.Text = "Sti1";
			this.btSti1.Click += new System.EventHandler(this.btSti1_Click);
			// 
			// btFix
			// 
			this.btFix.Active = true;
			this.btFix.Location = new System.Drawing.Point(300, 114);
			this.btFix.Margin = new System.Windows.Forms.Padding(2);
			this.btFix.Name = "btFix";
			this.btFix.Size = new System.Drawing.Size(60, 16);
			this.btFix.Style = Sense.ButtonStyles.BS_PLAIN;
			this.btFix.TabIndex = 407;
			this.btFix.TabStop = false;
			this.btFix.Text = "Fix";
			this.btFix.Click += new System.EventHandler(this.btFix_Click);
			// 
			// btTitle
			// 
			this.btTitle.Active = true;
			this.btTitle.Location = new System.Drawing.Point(300, 89);
			this.btTitle.Margin = new System.Windows.Forms.Padding(2);
			this.btTitle.Name = "btTitle";
			this.btTitle.Size = new System.Drawing.Size(60, 16);
			this.btTitle.Style = Sense.ButtonStyles.BS_PLAIN;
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
			this.tbWer.FieldTest = default(Sense.TestFlags);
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
			this.tbWer.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbWer.TabIndex = 53;
			this.tbWer.TabStop = false;
			this.tbWer.Text = "Wer";
			this.tbWer.ValidateFor = Sense.ValidationType.VT_ALL;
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
			this.tbWie.FieldTest = default(Sense.TestFlags);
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
			this.tbWie.Style = Sense.ControlStyles.CS_ENABLE;
			this.tbWie.TabIndex = 54;
			this.tbWie.TabStop = false;
			this.tbWie.Text = "Wie";
			this.tbWie.ValidateFor = Sense.ValidationType.VT_ALL;
			this.tbWie.Visible = false;
			// 
			// FormBrennholz
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(375, 320);
			this.Controls.Add(this.tbWie);
			this.Controls.Add(this.tbWer);
			this.Controls.Add(this.btTitle);
			this.Controls.Add(this.btFix);
			this.Controls.Add(this.btSti5);
			this.Controls.Add(this.btSti4);
			this.Controls.Add(this.btSti3);
			this.Controls.Add(this.btSti2);
			this.Controls.Add(this.btSti1);
			this.Controls.Add(this.btVolume);
			this.Controls.Add(this.btPolter);
			this.Controls.Add(this.btEnde);
			this.Controls.Add(this.btAnfang);
			this.Controls.Add(this.btLoeschen);
			this.Controls.Add(this.btUebernahme);
			this.Controls.Add(this.btNeu);
			this.Controls.Add(this.tbVorbel);
			this.Controls.Add(this.lbP_einheit_kurz);
			this.Controls.Add(this.btSetHa);
			this.Controls.Add(this.tbStueckzahl);
			this.Controls.Add(this.tbWaldort);
			this.Controls.Add(this.lbBemerkung_extern);
			this.Controls.Add(this.tbBemerkung_extern);
			this.Controls.Add(this.lbBemerkung_intern);
			this.Controls.Add(this.tbBemerkung_intern);
			this.Controls.Add(this.tbLaengenaushaltung);
			this.Controls.Add(this.tbMBT_Befahrbarkeit);
			this.Controls.Add(this.tbErmittlungsart_PM);
			this.Controls.Add(this.tbBrutto_Eh);
			this.Controls.Add(this.tbRettungspunkt);
			this.Controls.Add(this.tbBHD_Gruppe);
			this.Controls.Add(this.lbHolzschaden_Code2);
			this.Controls.Add(this.tbHolzschaden_Code2);
			this.Controls.Add(this.tbHolzschaden_Code1);
			this.Controls.Add(this.tbProduktionsmenge);
			this.Controls.Add(this.tbGuete);
			this.Controls.Add(this.tbVerwendungssorte);
			this.Controls.Add(this.tbSorte);
			this.Controls.Add(this.tbHolzart);
			this.Controls.Add(this.lbUeber);
			this.Controls.Add(this.tbPolterNr);
			this.Controls.Add(this.myGrid1);
			this.Controls.Add(this.myGrid2);
			this.Location = new System.Drawing.Point(0, 52);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FormHolz";
			this.ResumeLayout(false);
		}
	}
}
