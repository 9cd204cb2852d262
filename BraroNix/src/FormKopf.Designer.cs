namespace BraroNix
{
    partial class FormKopf
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Initialisierungsmethode für den Designer 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
#if false // FormKopf.InitializeComponent.cs builds this form; this older layout stays out of the build
        private void InitializeComponent()
        {
            this.lbUeber = new Sense.MyLabel();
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
            this.lbProzent1 = new Sense.MyLabel();
            this.lbProzent2 = new Sense.MyLabel();
            this.SuspendLayout();
            // 
            // lbUeber
            // 
            this.lbUeber.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lbUeber.HAlign = Sense.MyLabel.HAlignType.Center;
            this.lbUeber.Location = new System.Drawing.Point(5, 5);
            this.lbUeber.Name = "lbUeber";
            this.lbUeber.Size = new System.Drawing.Size(790, 40);
            this.lbUeber.TabIndex = 252;
            this.lbUeber.Text = "Datenloggerkopf    Bearbeiten";
            this.lbUeber.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // lbHab_Name
            // 
            this.lbHab_Name.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHab_Name.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbHab_Name.Location = new System.Drawing.Point(10, 55);
            this.lbHab_Name.Name = "lbHab_Name";
            this.lbHab_Name.Size = new System.Drawing.Size(150, 40);
            this.lbHab_Name.TabIndex = 0;
            this.lbHab_Name.Text = "HAB-Name:";
            this.lbHab_Name.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbHab_Name
            // 
            this.tbHab_Name.BackColor = System.Drawing.Color.White;
            this.tbHab_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbHab_Name.Location = new System.Drawing.Point(165, 55);
            this.tbHab_Name.Name = "tbHab_Name";
            this.tbHab_Name.Size = new System.Drawing.Size(625, 40);
            this.tbHab_Name.TabIndex = 2;
            // 
            // lbForstamt
            // 
            this.lbForstamt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbForstamt.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbForstamt.Location = new System.Drawing.Point(10, 99);
            this.lbForstamt.Name = "lbForstamt";
            this.lbForstamt.Size = new System.Drawing.Size(85, 40);
            this.lbForstamt.TabIndex = 0;
            this.lbForstamt.Text = "Forstamt:";
            this.lbForstamt.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbForstamt
            // 
            this.tbForstamt.BackColor = System.Drawing.SystemColors.Window;
            this.tbForstamt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbForstamt.Location = new System.Drawing.Point(95, 99);
            this.tbForstamt.Name = "tbForstamt";
            this.tbForstamt.Size = new System.Drawing.Size(90, 40);
            this.tbForstamt.TabIndex = 4;
            // 
            // lbForstrevier
            // 
            this.lbForstrevier.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbForstrevier.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbForstrevier.Location = new System.Drawing.Point(10, 143);
            this.lbForstrevier.Name = "lbForstrevier";
            this.lbForstrevier.Size = new System.Drawing.Size(85, 40);
            this.lbForstrevier.TabIndex = 0;
            this.lbForstrevier.Text = "Forstrevier:";
            this.lbForstrevier.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbForstrevier
            // 
            this.tbForstrevier.BackColor = System.Drawing.SystemColors.Window;
            this.tbForstrevier.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbForstrevier.Location = new System.Drawing.Point(95, 143);
            this.tbForstrevier.Name = "tbForstrevier";
            this.tbForstrevier.Size = new System.Drawing.Size(90, 40);
            this.tbForstrevier.TabIndex = 6;
            // 
            // lbBetrieb
            // 
            this.lbBetrieb.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbBetrieb.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbBetrieb.Location = new System.Drawing.Point(10, 187);
            this.lbBetrieb.Name = "lbBetrieb";
            this.lbBetrieb.Size = new System.Drawing.Size(85, 40);
            this.lbBetrieb.TabIndex = 0;
            this.lbBetrieb.Text = "Betrieb:";
            this.lbBetrieb.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbBetrieb
            // 
            this.tbBetrieb.BackColor = System.Drawing.SystemColors.Window;
            this.tbBetrieb.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbBetrieb.Location = new System.Drawing.Point(95, 187);
            this.tbBetrieb.Name = "tbBetrieb";
            this.tbBetrieb.Size = new System.Drawing.Size(90, 40);
            this.tbBetrieb.TabIndex = 8;
            // 
            // lbHHJahr
            // 
            this.lbHHJahr.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHHJahr.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbHHJahr.Location = new System.Drawing.Point(10, 231);
            this.lbHHJahr.Name = "lbHHJahr";
            this.lbHHJahr.Size = new System.Drawing.Size(85, 40);
            this.lbHHJahr.TabIndex = 0;
            this.lbHHJahr.Text = "HHJahr:";
            this.lbHHJahr.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbHHJahr
            // 
            this.tbHHJahr.BackColor = System.Drawing.SystemColors.Window;
            this.tbHHJahr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbHHJahr.Location = new System.Drawing.Point(95, 231);
            this.tbHHJahr.Name = "tbHHJahr";
            this.tbHHJahr.Size = new System.Drawing.Size(90, 40);
            this.tbHHJahr.TabIndex = 10;
            // 
            // lbHABArt
            // 
            this.lbHABArt.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHABArt.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbHABArt.Location = new System.Drawing.Point(360, 55);
            this.lbHABArt.Name = "lbHABArt";
            this.lbHABArt.Size = new System.Drawing.Size(75, 40);
            this.lbHABArt.TabIndex = 0;
            this.lbHABArt.Text = "HAB-Art:";
            this.lbHABArt.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbHABArt
            // 
            this.tbHABArt.BackColor = System.Drawing.SystemColors.Window;
            this.tbHABArt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbHABArt.Location = new System.Drawing.Point(440, 55);
            this.tbHABArt.Name = "tbHABArt";
            this.tbHABArt.Size = new System.Drawing.Size(90, 40);
            this.tbHABArt.TabIndex = 21;
            // 
            // lbAufnahmeart
            // 
            this.lbAufnahmeart.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbAufnahmeart.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbAufnahmeart.Location = new System.Drawing.Point(360, 99);
            this.lbAufnahmeart.Name = "lbAufnahmeart";
            this.lbAufnahmeart.Size = new System.Drawing.Size(135, 40);
            this.lbAufnahmeart.TabIndex = 0;
            this.lbAufnahmeart.Text = "Aufnahmeart:";
            this.lbAufnahmeart.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbAufnahmeart
            // 
            this.tbAufnahmeart.BackColor = System.Drawing.SystemColors.Window;
            this.tbAufnahmeart.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAufnahmeart.Location = new System.Drawing.Point(490, 99);
            this.tbAufnahmeart.Name = "tbAufnahmeart";
            this.tbAufnahmeart.Size = new System.Drawing.Size(40, 40);
            this.tbAufnahmeart.TabIndex = 30;
            // 
            // lbAufnahmenummer
            // 
            this.lbAufnahmenummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbAufnahmenummer.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbAufnahmenummer.Location = new System.Drawing.Point(535, 99);
            this.lbAufnahmenummer.Name = "lbAufnahmenummer";
            this.lbAufnahmenummer.Size = new System.Drawing.Size(75, 40);
            this.lbAufnahmenummer.TabIndex = 0;
            this.lbAufnahmenummer.Text = "Nummer:";
            this.lbAufnahmenummer.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbAufnahmenummer
            // 
            this.tbAufnahmenummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbAufnahmenummer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAufnahmenummer.Location = new System.Drawing.Point(605, 99);
            this.tbAufnahmenummer.Name = "tbAufnahmenummer";
            this.tbAufnahmenummer.Size = new System.Drawing.Size(40, 40);
            this.tbAufnahmenummer.TabIndex = 32;
            // 
            // lbPlannummer
            // 
            this.lbPlannummer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbPlannummer.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbPlannummer.Location = new System.Drawing.Point(360, 143);
            this.lbPlannummer.Name = "lbPlannummer";
            this.lbPlannummer.Size = new System.Drawing.Size(125, 40);
            this.lbPlannummer.TabIndex = 0;
            this.lbPlannummer.Text = "Plannummer:";
            this.lbPlannummer.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbPlannummer
            // 
            this.tbPlannummer.BackColor = System.Drawing.SystemColors.Window;
            this.tbPlannummer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbPlannummer.Location = new System.Drawing.Point(485, 143);
            this.tbPlannummer.Name = "tbPlannummer";
            this.tbPlannummer.Size = new System.Drawing.Size(90, 40);
            this.tbPlannummer.TabIndex = 34;
            // 
            // lbEinschlagsursache
            // 
            this.lbEinschlagsursache.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbEinschlagsursache.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbEinschlagsursache.Location = new System.Drawing.Point(360, 187);
            this.lbEinschlagsursache.Name = "lbEinschlagsursache";
            this.lbEinschlagsursache.Size = new System.Drawing.Size(145, 40);
            this.lbEinschlagsursache.TabIndex = 0;
            this.lbEinschlagsursache.Text = "Einschlagsursache:";
            this.lbEinschlagsursache.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbEinschlagsursache
            // 
            this.tbEinschlagsursache.BackColor = System.Drawing.SystemColors.Window;
            this.tbEinschlagsursache.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbEinschlagsursache.Location = new System.Drawing.Point(235, 187);
            this.tbEinschlagsursache.Name = "tbEinschlagsursache";
            this.tbEinschlagsursache.Size = new System.Drawing.Size(90, 40);
            this.tbEinschlagsursache.TabIndex = 40;
            // 
            // lbProduktionsjahr
            // 
            this.lbProduktionsjahr.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbProduktionsjahr.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbProduktionsjahr.Location = new System.Drawing.Point(240, 75);
            this.lbProduktionsjahr.Name = "lbProduktionsjahr";
            this.lbProduktionsjahr.Size = new System.Drawing.Size(20, 35);
            this.lbProduktionsjahr.TabIndex = 0;
            this.lbProduktionsjahr.Text = "/";
            this.lbProduktionsjahr.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbProduktionsjahr
            // 
            this.tbProduktionsjahr.BackColor = System.Drawing.SystemColors.Window;
            this.tbProduktionsjahr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbProduktionsjahr.Location = new System.Drawing.Point(265, 75);
            this.tbProduktionsjahr.Name = "tbProduktionsjahr";
            this.tbProduktionsjahr.Size = new System.Drawing.Size(60, 35);
            this.tbProduktionsjahr.TabIndex = 14;
            // 
            // lbProduktionsmonat
            // 
            this.lbProduktionsmonat.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbProduktionsmonat.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbProduktionsmonat.Location = new System.Drawing.Point(155, 75);
            this.lbProduktionsmonat.Name = "lbProduktionsmonat";
            this.lbProduktionsmonat.Size = new System.Drawing.Size(25, 35);
            this.lbProduktionsmonat.TabIndex = 0;
            this.lbProduktionsmonat.Text = ".";
            this.lbProduktionsmonat.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbProduktionsmonat
            // 
            this.tbProduktionsmonat.BackColor = System.Drawing.SystemColors.Window;
            this.tbProduktionsmonat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbProduktionsmonat.Location = new System.Drawing.Point(180, 75);
            this.tbProduktionsmonat.Name = "tbProduktionsmonat";
            this.tbProduktionsmonat.Size = new System.Drawing.Size(50, 35);
            this.tbProduktionsmonat.TabIndex = 12;
            // 
            // lbProduktionstag
            // 
            this.lbProduktionstag.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbProduktionstag.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbProduktionstag.Location = new System.Drawing.Point(10, 75);
            this.lbProduktionstag.Name = "lbProduktionstag";
            this.lbProduktionstag.Size = new System.Drawing.Size(150, 40);
            this.lbProduktionstag.TabIndex = 0;
            this.lbProduktionstag.Text = "Produktionsdatum:";
            this.lbProduktionstag.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbProduktionstag
            // 
            this.tbProduktionstag.BackColor = System.Drawing.SystemColors.Window;
            this.tbProduktionstag.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbProduktionstag.Location = new System.Drawing.Point(120, 75);
            this.tbProduktionstag.Name = "tbProduktionstag";
            this.tbProduktionstag.Size = new System.Drawing.Size(35, 35);
            this.tbProduktionstag.TabIndex = 10;
            // 
            // lbErsteller
            // 
            this.lbErsteller.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbErsteller.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbErsteller.Location = new System.Drawing.Point(10, 120);
            this.lbErsteller.Name = "lbErsteller";
            this.lbErsteller.Size = new System.Drawing.Size(140, 40);
            this.lbErsteller.TabIndex = 0;
            this.lbErsteller.Text = "HAB-Ersteller:";
            this.lbErsteller.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbErsteller
            // 
            this.tbErsteller.BackColor = System.Drawing.SystemColors.Window;
            this.tbErsteller.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbErsteller.Location = new System.Drawing.Point(150, 120);
            this.tbErsteller.Name = "tbErsteller";
            this.tbErsteller.Size = new System.Drawing.Size(640, 40);
            this.tbErsteller.TabIndex = 16;
            // 
            // lbErstelldatum_Tag
            // 
            this.lbErstelldatum_Tag.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbErstelldatum_Tag.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbErstelldatum_Tag.Location = new System.Drawing.Point(10, 161);
            this.lbErstelldatum_Tag.Name = "lbErstelldatum_Tag";
            this.lbErstelldatum_Tag.Size = new System.Drawing.Size(140, 40);
            this.lbErstelldatum_Tag.TabIndex = 0;
            this.lbErstelldatum_Tag.Text = "HAB-Datum:";
            this.lbErstelldatum_Tag.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbErstelldatum_Tag
            // 
            this.tbErstelldatum_Tag.BackColor = System.Drawing.SystemColors.Window;
            this.tbErstelldatum_Tag.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbErstelldatum_Tag.Location = new System.Drawing.Point(150, 161);
            this.tbErstelldatum_Tag.Name = "tbErstelldatum_Tag";
            this.tbErstelldatum_Tag.Size = new System.Drawing.Size(35, 40);
            this.tbErstelldatum_Tag.TabIndex = 42;
            // 
            // lbErstelldatum_Monat
            // 
            this.lbErstelldatum_Monat.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbErstelldatum_Monat.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbErstelldatum_Monat.Location = new System.Drawing.Point(185, 161);
            this.lbErstelldatum_Monat.Name = "lbErstelldatum_Monat";
            this.lbErstelldatum_Monat.Size = new System.Drawing.Size(55, 40);
            this.lbErstelldatum_Monat.TabIndex = 0;
            this.lbErstelldatum_Monat.Text = ".";
            this.lbErstelldatum_Monat.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbErstelldatum_Monat
            // 
            this.tbErstelldatum_Monat.BackColor = System.Drawing.SystemColors.Window;
            this.tbErstelldatum_Monat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbErstelldatum_Monat.Location = new System.Drawing.Point(225, 161);
            this.tbErstelldatum_Monat.Name = "tbErstelldatum_Monat";
            this.tbErstelldatum_Monat.Size = new System.Drawing.Size(40, 40);
            this.tbErstelldatum_Monat.TabIndex = 44;
            // 
            // lbErstelldatum_Jahr
            // 
            this.lbErstelldatum_Jahr.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbErstelldatum_Jahr.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbErstelldatum_Jahr.Location = new System.Drawing.Point(265, 161);
            this.lbErstelldatum_Jahr.Name = "lbErstelldatum_Jahr";
            this.lbErstelldatum_Jahr.Size = new System.Drawing.Size(65, 40);
            this.lbErstelldatum_Jahr.TabIndex = 0;
            this.lbErstelldatum_Jahr.Text = "/";
            this.lbErstelldatum_Jahr.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbErstelldatum_Jahr
            // 
            this.tbErstelldatum_Jahr.BackColor = System.Drawing.SystemColors.Window;
            this.tbErstelldatum_Jahr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbErstelldatum_Jahr.Location = new System.Drawing.Point(305, 161);
            this.tbErstelldatum_Jahr.Name = "tbErstelldatum_Jahr";
            this.tbErstelldatum_Jahr.Size = new System.Drawing.Size(60, 40);
            this.tbErstelldatum_Jahr.TabIndex = 46;
            // 
            // lbKommentar1_HABKopf
            // 
            this.lbKommentar1_HABKopf.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbKommentar1_HABKopf.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbKommentar1_HABKopf.Location = new System.Drawing.Point(10, 209);
            this.lbKommentar1_HABKopf.Name = "lbKommentar1_HABKopf";
            this.lbKommentar1_HABKopf.Size = new System.Drawing.Size(140, 40);
            this.lbKommentar1_HABKopf.TabIndex = 0;
            this.lbKommentar1_HABKopf.Text = "Kommentar";
            this.lbKommentar1_HABKopf.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbKommentar1_HABKopf
            // 
            this.tbKommentar1_HABKopf.BackColor = System.Drawing.SystemColors.Window;
            this.tbKommentar1_HABKopf.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbKommentar1_HABKopf.Location = new System.Drawing.Point(150, 209);
            this.tbKommentar1_HABKopf.Name = "tbKommentar1_HABKopf";
            this.tbKommentar1_HABKopf.Size = new System.Drawing.Size(640, 40);
            this.tbKommentar1_HABKopf.TabIndex = 50;
            // 
            // tbKommentar2_HABKopf
            // 
            this.tbKommentar2_HABKopf.BackColor = System.Drawing.SystemColors.Window;
            this.tbKommentar2_HABKopf.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbKommentar2_HABKopf.Location = new System.Drawing.Point(150, 255);
            this.tbKommentar2_HABKopf.Name = "tbKommentar2_HABKopf";
            this.tbKommentar2_HABKopf.Size = new System.Drawing.Size(640, 40);
            this.tbKommentar2_HABKopf.TabIndex = 60;
            // 
            // bt00
            // 
            this.bt00.Event = "";
            this.bt00.Location = new System.Drawing.Point(20, 340);
            this.bt00.Name = "bt00";
            this.bt00.Size = new System.Drawing.Size(130, 155);
            this.bt00.TabIndex = 110;
            // 
            // tbProzent
            // 
            this.tbProzent.BackColor = System.Drawing.SystemColors.Window;
            this.tbProzent.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbProzent.Location = new System.Drawing.Point(245, 305);
            this.tbProzent.Name = "tbProzent";
            this.tbProzent.Size = new System.Drawing.Size(60, 40);
            this.tbProzent.TabIndex = 20;
            // 
            // bt01
            // 
            this.bt01.Location = new System.Drawing.Point(155, 340);
            this.bt01.Name = "bt01";
            this.bt01.Size = new System.Drawing.Size(130, 155);
            this.bt01.TabIndex = 110;
            // 
            // bt02
            // 
            this.bt02.Location = new System.Drawing.Point(290, 340);
            this.bt02.Name = "bt02";
            this.bt02.Size = new System.Drawing.Size(130, 155);
            this.bt02.TabIndex = 110;
            // 
            // bt03
            // 
            this.bt03.Location = new System.Drawing.Point(425, 340);
            this.bt03.Name = "bt03";
            this.bt03.Size = new System.Drawing.Size(130, 155);
            this.bt03.TabIndex = 110;
            // 
            // bt13
            // 
            this.bt13.Location = new System.Drawing.Point(425, 225);
            this.bt13.Name = "bt13";
            this.bt13.Size = new System.Drawing.Size(130, 155);
            this.bt13.TabIndex = 140;
            // 
            // bt12
            // 
            this.bt12.Location = new System.Drawing.Point(290, 225);
            this.bt12.Name = "bt12";
            this.bt12.Size = new System.Drawing.Size(130, 155);
            this.bt12.TabIndex = 140;
            // 
            // bt11
            // 
            this.bt11.Location = new System.Drawing.Point(155, 225);
            this.bt11.Name = "bt11";
            this.bt11.Size = new System.Drawing.Size(130, 155);
            this.bt11.TabIndex = 140;
            // 
            // bt10
            // 
            this.bt10.Location = new System.Drawing.Point(20, 225);
            this.bt10.Name = "bt10";
            this.bt10.Size = new System.Drawing.Size(130, 155);
            this.bt10.TabIndex = 140;
            // 
            // bt23
            // 
            this.bt23.Location = new System.Drawing.Point(560, 225);
            this.bt23.Name = "bt23";
            this.bt23.Size = new System.Drawing.Size(130, 155);
            this.bt23.TabIndex = 120;
            // 
            // bt22
            // 
            this.bt22.Location = new System.Drawing.Point(560, 340);
            this.bt22.Name = "bt22";
            this.bt22.Size = new System.Drawing.Size(130, 155);
            this.bt22.TabIndex = 120;
            // 
            // bt21
            // 
            this.bt21.Location = new System.Drawing.Point(560, 110);
            this.bt21.Name = "bt21";
            this.bt21.Size = new System.Drawing.Size(130, 155);
            this.bt21.TabIndex = 120;
            // 
            // bt20
            // 
            this.bt20.Location = new System.Drawing.Point(425, 110);
            this.bt20.Name = "bt20";
            this.bt20.Size = new System.Drawing.Size(130, 155);
            this.bt20.TabIndex = 120;
            // 
            // bt33
            // 
            this.bt33.Location = new System.Drawing.Point(695, 340);
            this.bt33.Name = "bt33";
            this.bt33.Size = new System.Drawing.Size(130, 155);
            this.bt33.TabIndex = 130;
            // 
            // bt32
            // 
            this.bt32.Location = new System.Drawing.Point(695, 225);
            this.bt32.Name = "bt32";
            this.bt32.Size = new System.Drawing.Size(130, 155);
            this.bt32.TabIndex = 130;
            // 
            // bt31
            // 
            this.bt31.Location = new System.Drawing.Point(695, 110);
            this.bt31.Name = "bt31";
            this.bt31.Size = new System.Drawing.Size(130, 155);
            this.bt31.TabIndex = 130;
            // 
            // bt30
            // 
            this.bt30.Location = new System.Drawing.Point(560, 110);
            this.bt30.Name = "bt30";
            this.bt30.Size = new System.Drawing.Size(130, 155);
            this.bt30.TabIndex = 130;
            // 
            // bt43
            // 
            this.bt43.Location = new System.Drawing.Point(425, 395);
            this.bt43.Name = "bt43";
            this.bt43.Size = new System.Drawing.Size(130, 155);
            this.bt43.TabIndex = 150;
            // 
            // bt42
            // 
            this.bt42.Location = new System.Drawing.Point(290, 395);
            this.bt42.Name = "bt42";
            this.bt42.Size = new System.Drawing.Size(130, 155);
            this.bt42.TabIndex = 150;
            // 
            // bt41
            // 
            this.bt41.Location = new System.Drawing.Point(155, 395);
            this.bt41.Name = "bt41";
            this.bt41.Size = new System.Drawing.Size(130, 155);
            this.bt41.TabIndex = 150;
            // 
            // bt40
            // 
            this.bt40.Location = new System.Drawing.Point(15, 395);
            this.bt40.Name = "bt40";
            this.bt40.Size = new System.Drawing.Size(130, 155);
            this.bt40.TabIndex = 150;
            // 
            // lbPPS
            // 
            this.lbPPS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbPPS.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbPPS.Location = new System.Drawing.Point(360, 231);
            this.lbPPS.Name = "lbPPS";
            this.lbPPS.Size = new System.Drawing.Size(75, 40);
            this.lbPPS.TabIndex = 0;
            this.lbPPS.Text = "PPS:";
            this.lbPPS.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // tbPPS
            // 
            this.tbPPS.BackColor = System.Drawing.SystemColors.Window;
            this.tbPPS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbPPS.Location = new System.Drawing.Point(440, 231);
            this.tbPPS.Name = "tbPPS";
            this.tbPPS.Size = new System.Drawing.Size(180, 40);
            this.tbPPS.TabIndex = 22;
            // 
            // lbProzent1
            // 
            this.lbProzent1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbProzent1.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbProzent1.Location = new System.Drawing.Point(10, 305);
            this.lbProzent1.Name = "lbProzent1";
            this.lbProzent1.Size = new System.Drawing.Size(150, 35);
            this.lbProzent1.TabIndex = 0;
            this.lbProzent1.Text = "Flächenanteil:";
            this.lbProzent1.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // lbProzent2
            // 
            this.lbProzent2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbProzent2.HAlign = Sense.MyLabel.HAlignType.Left;
            this.lbProzent2.Location = new System.Drawing.Point(310, 305);
            this.lbProzent2.Name = "lbProzent2";
            this.lbProzent2.Size = new System.Drawing.Size(20, 35);
            this.lbProzent2.TabIndex = 0;
            this.lbProzent2.Text = "%";
            this.lbProzent2.VAlign = Sense.MyLabel.VAlignType.Center;
            // 
            // FormKopf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormKopf";
            this.ResumeLayout(false);

        }
#endif

        #endregion

        private Sense.MyLabel lbUeber;
        private Sense.MyLabel lbHab_Name;
        private Sense.TextBoxDb tbHab_Name;
        private Sense.MyLabel lbForstamt;
        private Sense.TextBoxDb tbForstamt;
        private Sense.MyLabel lbForstrevier;
        private Sense.TextBoxDb tbForstrevier;
        private Sense.MyLabel lbBetrieb;
        private Sense.TextBoxDb tbBetrieb;
        private Sense.MyLabel lbHHJahr;
        private Sense.TextBoxDb tbHHJahr;
        private Sense.MyLabel lbHABArt;
        private Sense.TextBoxDb tbHABArt;
        private Sense.MyLabel lbAufnahmeart;
        private Sense.TextBoxDb tbAufnahmeart;
        private Sense.MyLabel lbAufnahmenummer;
        private Sense.TextBoxDb tbAufnahmenummer;
        private Sense.MyLabel lbPlannummer;
        private Sense.TextBoxDb tbPlannummer;
        private Sense.MyLabel lbEinschlagsursache;
        private Sense.TextBoxDb tbEinschlagsursache;
        private Sense.MyLabel lbProduktionsjahr;
        private Sense.TextBoxDb tbProduktionsjahr;
        private Sense.MyLabel lbProduktionsmonat;
        private Sense.TextBoxDb tbProduktionsmonat;
        private Sense.MyLabel lbProduktionstag;
        private Sense.TextBoxDb tbProduktionstag;
        private Sense.MyLabel lbErsteller;
        private Sense.TextBoxDb tbErsteller;
        private Sense.MyLabel lbErstelldatum_Tag;
        private Sense.TextBoxDb tbErstelldatum_Tag;
        private Sense.MyLabel lbErstelldatum_Monat;
        private Sense.TextBoxDb tbErstelldatum_Monat;
        private Sense.MyLabel lbErstelldatum_Jahr;
        private Sense.TextBoxDb tbErstelldatum_Jahr;
        private Sense.MyLabel lbKommentar1_HABKopf;
        private Sense.TextBoxDb tbKommentar1_HABKopf;
        private Sense.TextBoxDb tbKommentar2_HABKopf;
        private Sense.ButtonKeyb bt00;
        private Sense.TextBoxDb tbProzent;
        private Sense.ButtonKeyb bt01;
        private Sense.ButtonKeyb bt02;
        private Sense.ButtonKeyb bt03;
        private Sense.ButtonKeyb bt13;
        private Sense.ButtonKeyb bt12;
        private Sense.ButtonKeyb bt11;
        private Sense.ButtonKeyb bt10;
        private Sense.ButtonKeyb bt23;
        private Sense.ButtonKeyb bt22;
        private Sense.ButtonKeyb bt21;
        private Sense.ButtonKeyb bt20;
        private Sense.ButtonKeyb bt33;
        private Sense.ButtonKeyb bt32;
        private Sense.ButtonKeyb bt31;
        private Sense.ButtonKeyb bt30;
        private Sense.ButtonKeyb bt43;
        private Sense.ButtonKeyb bt42;
        private Sense.ButtonKeyb bt41;
        private Sense.ButtonKeyb bt40;
        private Sense.MyLabel lbPPS;
        private Sense.TextBoxDb tbPPS;
        private Sense.MyLabel lbProzent1;
        private Sense.MyLabel lbProzent2;
    }
}
