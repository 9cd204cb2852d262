namespace BraroNix
{
    partial class FormStich
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormStich));
            this.btOK = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            this.btTouchCalendar_EndeErfassung = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.header1 = new BraroNix.HeaderCaption();
            this.tab_Sti = new System.Windows.Forms.TabControl();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.btAbschluss = new System.Windows.Forms.Button();
            this.sdcbStiTyp = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btInsert_Sti = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbBemerkung_Holz = new System.Windows.Forms.TextBox();
            this.cbVerwendungssorte = new System.Windows.Forms.ComboBox();
            this.tbProduktionsmenge = new System.Windows.Forms.TextBox();
            this.label_Produktionsmenge = new System.Windows.Forms.Label();
            this.cbMBT_Befahrbarkeit = new System.Windows.Forms.ComboBox();
            this.cbLaengenaushaltung = new System.Windows.Forms.ComboBox();
            this.cbHolzschaden1 = new System.Windows.Forms.ComboBox();
            this.cbHolzschaden2 = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_MBT_Befahrbarkeit = new System.Windows.Forms.Label();
            this.label_Laengenaushaltung = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label_Rottennr = new System.Windows.Forms.Label();
            this.label_Kostenart = new System.Windows.Forms.Label();
            this.label_nr_Ameisen = new System.Windows.Forms.Label();
            this.label_Rottenteil = new System.Windows.Forms.Label();
            this.cbKostenart = new System.Windows.Forms.ComboBox();
            this.label_nachfolgender_Rindenabzug = new System.Windows.Forms.Label();
            this.cbRottenteil = new System.Windows.Forms.ComboBox();
            this.tbnrAmeisen = new System.Windows.Forms.TextBox();
            this.tbRottennr = new System.Windows.Forms.TextBox();
            this.tbLosnummer = new System.Windows.Forms.TextBox();
            this.cbSchaelung = new System.Windows.Forms.ComboBox();
            this.label_Losnummer = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbHolzart2 = new System.Windows.Forms.ComboBox();
            this.tbProzent2 = new System.Windows.Forms.TextBox();
            this.cbHolzart3 = new System.Windows.Forms.ComboBox();
            this.tbProzent3 = new System.Windows.Forms.TextBox();
            this.cbSorte_2 = new System.Windows.Forms.ComboBox();
            this.label_holz = new System.Windows.Forms.Label();
            this.cbSorte = new System.Windows.Forms.ComboBox();
            this.cbHolzart = new System.Windows.Forms.ComboBox();
            this.comboBox_Staerkeklasse_Sti = new System.Windows.Forms.ComboBox();
            this.comboBox_Sortiergrund_Sti = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbRindenabzug = new System.Windows.Forms.TextBox();
            this.cbSeite = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label_Huelle = new System.Windows.Forms.Label();
            this.cbLohn = new System.Windows.Forms.ComboBox();
            this.tbGes_Stueckzahl = new System.Windows.Forms.TextBox();
            this.tbSt_Seite = new System.Windows.Forms.TextBox();
            this.tbSt_Nr = new System.Windows.Forms.TextBox();
            this.tbSt_Name = new System.Windows.Forms.TextBox();
            this.cbBestelllaengenART = new System.Windows.Forms.ComboBox();
            this.label_stkl_st = new System.Windows.Forms.Label();
            this.label17_1 = new System.Windows.Forms.Label();
            this.label_stkl_sorte = new System.Windows.Forms.Label();
            this.tbEingespart = new System.Windows.Forms.TextBox();
            this.tbHardwood = new System.Windows.Forms.TextBox();
            this.tbVoid = new System.Windows.Forms.TextBox();
            this.tbSounddefect = new System.Windows.Forms.TextBox();
            this.tbRot = new System.Windows.Forms.TextBox();
            this.tbPrefQuality = new System.Windows.Forms.TextBox();
            this.tbGut = new System.Windows.Forms.TextBox();
            this.label_Eingespart = new System.Windows.Forms.Label();
            this.label_Hartholz = new System.Windows.Forms.Label();
            this.label_Hohlraum = new System.Windows.Forms.Label();
            this.label_Rotkern = new System.Windows.Forms.Label();
            this.label_Bloche = new System.Windows.Forms.Label();
            this.label_Vorzuege = new System.Windows.Forms.Label();
            this.label_g_Ausschuss = new System.Windows.Forms.Label();
            this.tbBaumnummer = new System.Windows.Forms.TextBox();
            this.tbBierzopf = new System.Windows.Forms.TextBox();
            this.tbKraft = new System.Windows.Forms.TextBox();
            this.tbFroststriche = new System.Windows.Forms.TextBox();
            this.tbHexenbesen = new System.Windows.Forms.TextBox();
            this.tbRotstreif = new System.Windows.Forms.TextBox();
            this.label_Baumnummer = new System.Windows.Forms.Label();
            this.label_Bierzopf = new System.Windows.Forms.Label();
            this.label_Kraft = new System.Windows.Forms.Label();
            this.label_Froststriche = new System.Windows.Forms.Label();
            this.label_Hexenbesen = new System.Windows.Forms.Label();
            this.label_Rotstreif = new System.Windows.Forms.Label();
            this.TabPage9 = new System.Windows.Forms.TabPage();
            this.dgStueckliste = new BraroNix.touchDataGrid();
            this.header2 = new BraroNix.HeaderCaption();
            this.pConfirmDeleteStueckliste = new System.Windows.Forms.Panel();
            this.sepConfirmDeleteStueckliste = new BraroNix.HorSeperator();
            this.label32 = new System.Windows.Forms.Label();
            this.btCancelDeleteStk = new BraroNix.touchButton();
            this.btConfirmDeleteStk = new BraroNix.touchButton();
            this.logFileWriter_general = new GFW.LogFileWriter();
            this.logFileWriterError = new GFW.LogFileWriter();
            this.timerPoltererfassung = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tab_Sti.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.TabPage9.SuspendLayout();
            this.pConfirmDeleteStueckliste.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btOK.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btOK.Location = new System.Drawing.Point(6, 255);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(65, 45);
            this.btOK.TabIndex = 27;
            this.btOK.Text = "OK";
            this.btOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btExit
            // 
            this.btExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btExit.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btExit.Location = new System.Drawing.Point(76, 255);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(65, 45);
            this.btExit.TabIndex = 28;
            this.btExit.Text = "Zurück";
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // btTouchCalendar_EndeErfassung
            // 
            this.btTouchCalendar_EndeErfassung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btTouchCalendar_EndeErfassung.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btTouchCalendar_EndeErfassung.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btTouchCalendar_EndeErfassung.Location = new System.Drawing.Point(146, 255);
            this.btTouchCalendar_EndeErfassung.Name = "btTouchCalendar_EndeErfassung";
            this.btTouchCalendar_EndeErfassung.Size = new System.Drawing.Size(101, 45);
            this.btTouchCalendar_EndeErfassung.TabIndex = 29;
            this.btTouchCalendar_EndeErfassung.Text = "Neuer Stich.";
            this.btTouchCalendar_EndeErfassung.Click += new System.EventHandler(this.btTouchCalendar_EndeErfassung_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(222)))), ((int)(((byte)(110)))));
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 305);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 5);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // header1
            // 
            this.header1.AutoSize = true;
            this.header1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("header1.BackgroundImage")));
            this.header1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.header1.Dock = System.Windows.Forms.DockStyle.Top;
            this.header1.Location = new System.Drawing.Point(0, 0);
            this.header1.MinimumSize = new System.Drawing.Size(0, 34);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(240, 34);
            this.header1.TabIndex = 22;
            this.header1.Text = "Stichproben";
            // 
            // tab_Sti
            // 
            this.tab_Sti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tab_Sti.Controls.Add(this.TabPage2);
            this.tab_Sti.Controls.Add(this.TabPage9);
            this.tab_Sti.Location = new System.Drawing.Point(3, 34);
            this.tab_Sti.Name = "tab_Sti";
            this.tab_Sti.SelectedIndex = 0;
            this.tab_Sti.Size = new System.Drawing.Size(236, 214);
            this.tab_Sti.TabIndex = 23;
            // 
            // TabPage2
            // 
            this.TabPage2.AutoScroll = true;
            this.TabPage2.Controls.Add(this.btAbschluss);
            this.TabPage2.Controls.Add(this.sdcbStiTyp);
            this.TabPage2.Controls.Add(this.label22);
            this.TabPage2.Controls.Add(this.btInsert_Sti);
            this.TabPage2.Controls.Add(this.label19);
            this.TabPage2.Controls.Add(this.label18);
            this.TabPage2.Controls.Add(this.label28);
            this.TabPage2.Controls.Add(this.tbBemerkung_Holz);
            this.TabPage2.Controls.Add(this.cbVerwendungssorte);
            this.TabPage2.Controls.Add(this.tbProduktionsmenge);
            this.TabPage2.Controls.Add(this.label_Produktionsmenge);
            this.TabPage2.Controls.Add(this.cbMBT_Befahrbarkeit);
            this.TabPage2.Controls.Add(this.cbLaengenaushaltung);
            this.TabPage2.Controls.Add(this.cbHolzschaden1);
            this.TabPage2.Controls.Add(this.cbHolzschaden2);
            this.TabPage2.Controls.Add(this.label30);
            this.TabPage2.Controls.Add(this.label29);
            this.TabPage2.Controls.Add(this.label_MBT_Befahrbarkeit);
            this.TabPage2.Controls.Add(this.label_Laengenaushaltung);
            this.TabPage2.Controls.Add(this.label38);
            this.TabPage2.Controls.Add(this.label31);
            this.TabPage2.Controls.Add(this.label_Rottennr);
            this.TabPage2.Controls.Add(this.label_Kostenart);
            this.TabPage2.Controls.Add(this.label_nr_Ameisen);
            this.TabPage2.Controls.Add(this.label_Rottenteil);
            this.TabPage2.Controls.Add(this.cbKostenart);
            this.TabPage2.Controls.Add(this.label_nachfolgender_Rindenabzug);
            this.TabPage2.Controls.Add(this.cbRottenteil);
            this.TabPage2.Controls.Add(this.tbnrAmeisen);
            this.TabPage2.Controls.Add(this.tbRottennr);
            this.TabPage2.Controls.Add(this.tbLosnummer);
            this.TabPage2.Controls.Add(this.cbSchaelung);
            this.TabPage2.Controls.Add(this.label_Losnummer);
            this.TabPage2.Controls.Add(this.label17);
            this.TabPage2.Controls.Add(this.label21);
            this.TabPage2.Controls.Add(this.label9);
            this.TabPage2.Controls.Add(this.label11);
            this.TabPage2.Controls.Add(this.cbHolzart2);
            this.TabPage2.Controls.Add(this.tbProzent2);
            this.TabPage2.Controls.Add(this.cbHolzart3);
            this.TabPage2.Controls.Add(this.tbProzent3);
            this.TabPage2.Controls.Add(this.cbSorte_2);
            this.TabPage2.Controls.Add(this.label_holz);
            this.TabPage2.Controls.Add(this.cbSorte);
            this.TabPage2.Controls.Add(this.cbHolzart);
            this.TabPage2.Controls.Add(this.comboBox_Staerkeklasse_Sti);
            this.TabPage2.Controls.Add(this.comboBox_Sortiergrund_Sti);
            this.TabPage2.Controls.Add(this.label3);
            this.TabPage2.Controls.Add(this.label1);
            this.TabPage2.Controls.Add(this.label7);
            this.TabPage2.Controls.Add(this.tbRindenabzug);
            this.TabPage2.Controls.Add(this.cbSeite);
            this.TabPage2.Controls.Add(this.label12);
            this.TabPage2.Controls.Add(this.label_Huelle);
            this.TabPage2.Controls.Add(this.cbLohn);
            this.TabPage2.Controls.Add(this.tbGes_Stueckzahl);
            this.TabPage2.Controls.Add(this.tbSt_Seite);
            this.TabPage2.Controls.Add(this.tbSt_Nr);
            this.TabPage2.Controls.Add(this.tbSt_Name);
            this.TabPage2.Controls.Add(this.cbBestelllaengenART);
            this.TabPage2.Controls.Add(this.label_stkl_st);
            this.TabPage2.Controls.Add(this.label17_1);
            this.TabPage2.Controls.Add(this.label_stkl_sorte);
            this.TabPage2.Controls.Add(this.tbEingespart);
            this.TabPage2.Controls.Add(this.tbHardwood);
            this.TabPage2.Controls.Add(this.tbVoid);
            this.TabPage2.Controls.Add(this.tbSounddefect);
            this.TabPage2.Controls.Add(this.tbRot);
            this.TabPage2.Controls.Add(this.tbPrefQuality);
            this.TabPage2.Controls.Add(this.tbGut);
            this.TabPage2.Controls.Add(this.label_Eingespart);
            this.TabPage2.Controls.Add(this.label_Hartholz);
            this.TabPage2.Controls.Add(this.label_Hohlraum);
            this.TabPage2.Controls.Add(this.label_Rotkern);
            this.TabPage2.Controls.Add(this.label_Bloche);
            this.TabPage2.Controls.Add(this.label_Vorzuege);
            this.TabPage2.Controls.Add(this.label_g_Ausschuss);
            this.TabPage2.Controls.Add(this.tbBaumnummer);
            this.TabPage2.Controls.Add(this.tbBierzopf);
            this.TabPage2.Controls.Add(this.tbKraft);
            this.TabPage2.Controls.Add(this.tbFroststriche);
            this.TabPage2.Controls.Add(this.tbHexenbesen);
            this.TabPage2.Controls.Add(this.tbRotstreif);
            this.TabPage2.Controls.Add(this.label_Baumnummer);
            this.TabPage2.Controls.Add(this.label_Bierzopf);
            this.TabPage2.Controls.Add(this.label_Kraft);
            this.TabPage2.Controls.Add(this.label_Froststriche);
            this.TabPage2.Controls.Add(this.label_Hexenbesen);
            this.TabPage2.Controls.Add(this.label_Rotstreif);
            this.TabPage2.Location = new System.Drawing.Point(0, 0);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Size = new System.Drawing.Size(236, 191);
            this.TabPage2.Text = "StiP";
            // 
            // btAbschluss
            // 
            this.btAbschluss.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btAbschluss.ForeColor = System.Drawing.Color.YellowGreen;
            this.btAbschluss.Location = new System.Drawing.Point(108, 683);
            this.btAbschluss.Name = "btAbschluss";
            this.btAbschluss.Size = new System.Drawing.Size(69, 38);
            this.btAbschluss.TabIndex = 218;
            this.btAbschluss.Text = "Abschluss";
            this.btAbschluss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btAbschluss.BackColorChanged += new System.EventHandler(this.btAbschluss_BackColorChanged);
            this.btAbschluss.Click += new System.EventHandler(this.btAbschluss_Click);
            // 
            // sdcbStiTyp
            // 
            this.sdcbStiTyp.DisplayMember = "Text";
            this.sdcbStiTyp.Items.Add(resources.GetString("sdcbStiTyp.Items"));
            this.sdcbStiTyp.Items.Add(resources.GetString("sdcbStiTyp.Items1"));
            this.sdcbStiTyp.Items.Add(resources.GetString("sdcbStiTyp.Items2"));
            this.sdcbStiTyp.Items.Add(resources.GetString("sdcbStiTyp.Items3"));
            this.sdcbStiTyp.Location = new System.Drawing.Point(96, 642);
            this.sdcbStiTyp.Name = "sdcbStiTyp";
            this.sdcbStiTyp.Location = new System.Drawing.Point(104, 643);
            this.sdcbStiTyp.Size = new System.Drawing.Size(132, 28);
            this.sdcbStiTyp.TabIndex = 217;
            this.sdcbStiTyp.ValueMember = "Index";
            this.sdcbStiTyp.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 645);
            this.label22.Name = "label22";
            this.label22.Location = new System.Drawing.Point(8, 646);
            this.label22.Size = new System.Drawing.Size(85, 25);
            this.label22.TabIndex = 203;
            this.label22.Text = "StiP.-Typ";
            // 
            // btInsert_Sti
            // 
            this.btInsert_Sti.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btInsert_Sti.ForeColor = System.Drawing.Color.YellowGreen;
            this.btInsert_Sti.Location = new System.Drawing.Point(6, 683);
            this.btInsert_Sti.Name = "btInsert_Sti";
            this.btInsert_Sti.Size = new System.Drawing.Size(98, 38);
            this.btInsert_Sti.TabIndex = 207;
            this.btInsert_Sti.Text = "Speichern ";
            this.btInsert_Sti.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btInsert_Sti.Click += new System.EventHandler(this.btInsert_Sti_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 3614);
            this.label19.Name = "label19";
            this.label19.Location = new System.Drawing.Point(8, 3615);
            this.label19.Size = new System.Drawing.Size(59, 23);
            this.label19.TabIndex = 30;
            this.label19.Text = "Länge";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 3770);
            this.label18.Name = "label18";
            this.label18.Location = new System.Drawing.Point(8, 3772);
            this.label18.Size = new System.Drawing.Size(59, 23);
            this.label18.TabIndex = 32;
            this.label18.Text = "Fehler";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(6, 606);
            this.label28.Name = "label28";
            this.label28.Location = new System.Drawing.Point(8, 607);
            this.label28.Size = new System.Drawing.Size(85, 26);
            this.label28.TabIndex = 215;
            this.label28.Text = "Bemerkungen";
            // 
            // tbBemerkung_Holz
            // 
            this.tbBemerkung_Holz.Location = new System.Drawing.Point(96, 604);
            this.tbBemerkung_Holz.Multiline = true;
            this.tbBemerkung_Holz.Name = "tbBemerkung_Holz";
            this.tbBemerkung_Holz.Location = new System.Drawing.Point(103, 604);
            this.tbBemerkung_Holz.Size = new System.Drawing.Size(133, 33);
            this.tbBemerkung_Holz.TabIndex = 216;
            // 
            // cbVerwendungssorte
            // 
            this.cbVerwendungssorte.Location = new System.Drawing.Point(143, 155);
            this.cbVerwendungssorte.Name = "cbVerwendungssorte";
            this.cbVerwendungssorte.Location = new System.Drawing.Point(150, 156);
            this.cbVerwendungssorte.Size = new System.Drawing.Size(86, 28);
            this.cbVerwendungssorte.TabIndex = 214;
            this.cbVerwendungssorte.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbProduktionsmenge
            // 
            this.tbProduktionsmenge.Location = new System.Drawing.Point(96, 581);
            this.tbProduktionsmenge.Name = "tbProduktionsmenge";
            this.tbProduktionsmenge.ReadOnly = true;
            this.tbProduktionsmenge.Location = new System.Drawing.Point(103, 582);
            this.tbProduktionsmenge.Size = new System.Drawing.Size(133, 27);
            this.tbProduktionsmenge.TabIndex = 213;
            this.tbProduktionsmenge.TabStop = false;
            // 
            // label_Produktionsmenge
            // 
            this.label_Produktionsmenge.Location = new System.Drawing.Point(8, 585);
            this.label_Produktionsmenge.Name = "label_Produktionsmenge";
            this.label_Produktionsmenge.Location = new System.Drawing.Point(8, 586);
            this.label_Produktionsmenge.Size = new System.Drawing.Size(85, 24);
            this.label_Produktionsmenge.TabIndex = 212;
            this.label_Produktionsmenge.Text = "FM MPP";
            // 
            // cbMBT_Befahrbarkeit
            // 
            this.cbMBT_Befahrbarkeit.Location = new System.Drawing.Point(96, 547);
            this.cbMBT_Befahrbarkeit.Name = "cbMBT_Befahrbarkeit";
            this.cbMBT_Befahrbarkeit.Location = new System.Drawing.Point(103, 548);
            this.cbMBT_Befahrbarkeit.Size = new System.Drawing.Size(133, 29);
            this.cbMBT_Befahrbarkeit.TabIndex = 211;
            this.cbMBT_Befahrbarkeit.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // cbLaengenaushaltung
            // 
            this.cbLaengenaushaltung.Location = new System.Drawing.Point(96, 512);
            this.cbLaengenaushaltung.Name = "cbLaengenaushaltung";
            this.cbLaengenaushaltung.Location = new System.Drawing.Point(103, 513);
            this.cbLaengenaushaltung.Size = new System.Drawing.Size(133, 34);
            this.cbLaengenaushaltung.TabIndex = 210;
            this.cbLaengenaushaltung.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // cbHolzschaden1
            // 
            this.cbHolzschaden1.Items.Add(resources.GetString("cbHolzschaden1.Items"));
            this.cbHolzschaden1.Items.Add(resources.GetString("cbHolzschaden1.Items1"));
            this.cbHolzschaden1.Items.Add(resources.GetString("cbHolzschaden1.Items2"));
            this.cbHolzschaden1.Items.Add(resources.GetString("cbHolzschaden1.Items3"));
            this.cbHolzschaden1.Items.Add(resources.GetString("cbHolzschaden1.Items4"));
            this.cbHolzschaden1.Items.Add(resources.GetString("cbHolzschaden1.Items5"));
            this.cbHolzschaden1.Items.Add(resources.GetString("cbHolzschaden1.Items6"));
            this.cbHolzschaden1.Items.Add(resources.GetString("cbHolzschaden1.Items7"));
            this.cbHolzschaden1.Location = new System.Drawing.Point(96, 477);
            this.cbHolzschaden1.Name = "cbHolzschaden1";
            this.cbHolzschaden1.Location = new System.Drawing.Point(103, 478);
            this.cbHolzschaden1.Size = new System.Drawing.Size(133, 34);
            this.cbHolzschaden1.TabIndex = 209;
            this.cbHolzschaden1.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // cbHolzschaden2
            // 
            this.cbHolzschaden2.Items.Add(resources.GetString("cbHolzschaden2.Items"));
            this.cbHolzschaden2.Items.Add(resources.GetString("cbHolzschaden2.Items1"));
            this.cbHolzschaden2.Items.Add(resources.GetString("cbHolzschaden2.Items2"));
            this.cbHolzschaden2.Items.Add(resources.GetString("cbHolzschaden2.Items3"));
            this.cbHolzschaden2.Items.Add(resources.GetString("cbHolzschaden2.Items4"));
            this.cbHolzschaden2.Items.Add(resources.GetString("cbHolzschaden2.Items5"));
            this.cbHolzschaden2.Items.Add(resources.GetString("cbHolzschaden2.Items6"));
            this.cbHolzschaden2.Items.Add(resources.GetString("cbHolzschaden2.Items7"));
            this.cbHolzschaden2.Location = new System.Drawing.Point(96, 442);
            this.cbHolzschaden2.Name = "cbHolzschaden2";
            this.cbHolzschaden2.Location = new System.Drawing.Point(103, 443);
            this.cbHolzschaden2.Size = new System.Drawing.Size(133, 34);
            this.cbHolzschaden2.TabIndex = 208;
            this.cbHolzschaden2.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 512);
            this.label30.Name = "label30";
            this.label30.Location = new System.Drawing.Point(8, 513);
            this.label30.Size = new System.Drawing.Size(85, 30);
            this.label30.TabIndex = 206;
            this.label30.Text = "LA-Haushalt";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 478);
            this.label29.Name = "label29";
            this.label29.Location = new System.Drawing.Point(8, 479);
            this.label29.Size = new System.Drawing.Size(85, 30);
            this.label29.TabIndex = 204;
            this.label29.Text = "Holzschaden";
            // 
            // label_MBT_Befahrbarkeit
            // 
            this.label_MBT_Befahrbarkeit.Location = new System.Drawing.Point(8, 547);
            this.label_MBT_Befahrbarkeit.Name = "label_MBT_Befahrbarkeit";
            this.label_MBT_Befahrbarkeit.Location = new System.Drawing.Point(8, 548);
            this.label_MBT_Befahrbarkeit.Size = new System.Drawing.Size(85, 30);
            this.label_MBT_Befahrbarkeit.TabIndex = 172;
            this.label_MBT_Befahrbarkeit.Text = "MBT Befahrb.";
            // 
            // label_Laengenaushaltung
            // 
            this.label_Laengenaushaltung.Location = new System.Drawing.Point(8, 512);
            this.label_Laengenaushaltung.Name = "label_Laengenaushaltung";
            this.label_Laengenaushaltung.Location = new System.Drawing.Point(8, 513);
            this.label_Laengenaushaltung.Size = new System.Drawing.Size(85, 35);
            this.label_Laengenaushaltung.TabIndex = 170;
            this.label_Laengenaushaltung.Text = "Einschnitt";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(8, 477);
            this.label38.Name = "label38";
            this.label38.Location = new System.Drawing.Point(8, 478);
            this.label38.Size = new System.Drawing.Size(85, 35);
            this.label38.TabIndex = 152;
            this.label38.Text = "Schäl";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 441);
            this.label31.Name = "label31";
            this.label31.Location = new System.Drawing.Point(8, 442);
            this.label31.Size = new System.Drawing.Size(85, 35);
            this.label31.TabIndex = 154;
            this.label31.Text = "Schäl ohne AMi";
            // 
            // label_Rottennr
            // 
            this.label_Rottennr.Location = new System.Drawing.Point(234, 205);
            this.label_Rottennr.Name = "label_Rottennr";
            this.label_Rottennr.Location = new System.Drawing.Point(246, 204);
            this.label_Rottennr.Size = new System.Drawing.Size(38, 35);
            this.label_Rottennr.TabIndex = 196;
            this.label_Rottennr.Text = "Rot-Nr.";
            this.label_Rottennr.Visible = false;
            // 
            // label_Kostenart
            // 
            this.label_Kostenart.Location = new System.Drawing.Point(234, 135);
            this.label_Kostenart.Name = "label_Kostenart";
            this.label_Kostenart.Location = new System.Drawing.Point(246, 134);
            this.label_Kostenart.Size = new System.Drawing.Size(45, 35);
            this.label_Kostenart.TabIndex = 188;
            this.label_Kostenart.Text = "KO- Art";
            this.label_Kostenart.Visible = false;
            // 
            // label_nr_Ameisen
            // 
            this.label_nr_Ameisen.Location = new System.Drawing.Point(234, 65);
            this.label_nr_Ameisen.Name = "label_nr_Ameisen";
            this.label_nr_Ameisen.Location = new System.Drawing.Point(246, 64);
            this.label_nr_Ameisen.Size = new System.Drawing.Size(45, 35);
            this.label_nr_Ameisen.TabIndex = 72;
            this.label_nr_Ameisen.Text = "AMi-Nr.";
            this.label_nr_Ameisen.Visible = false;
            // 
            // label_Rottenteil
            // 
            this.label_Rottenteil.Location = new System.Drawing.Point(234, 170);
            this.label_Rottenteil.Name = "label_Rottenteil";
            this.label_Rottenteil.Location = new System.Drawing.Point(246, 169);
            this.label_Rottenteil.Size = new System.Drawing.Size(38, 35);
            this.label_Rottenteil.TabIndex = 198;
            this.label_Rottenteil.Text = "Ro-Teil";
            this.label_Rottenteil.Visible = false;
            // 
            // cbKostenart
            // 
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items1"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items2"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items3"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items4"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items5"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items6"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items7"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items8"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items9"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items10"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items11"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items12"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items13"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items14"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items15"));
            this.cbKostenart.Items.Add(resources.GetString("cbKostenart.Items16"));
            this.cbKostenart.Location = new System.Drawing.Point(284, 101);
            this.cbKostenart.Name = "cbKostenart";
            this.cbKostenart.Location = new System.Drawing.Point(325, 101);
            this.cbKostenart.Size = new System.Drawing.Size(109, 34);
            this.cbKostenart.TabIndex = 190;
            this.cbKostenart.Visible = false;
            // 
            // label_nachfolgender_Rindenabzug
            // 
            this.label_nachfolgender_Rindenabzug.Location = new System.Drawing.Point(234, 100);
            this.label_nachfolgender_Rindenabzug.Name = "label_nachfolgender_Rindenabzug";
            this.label_nachfolgender_Rindenabzug.Location = new System.Drawing.Point(246, 99);
            this.label_nachfolgender_Rindenabzug.Size = new System.Drawing.Size(35, 35);
            this.label_nachfolgender_Rindenabzug.TabIndex = 70;
            this.label_nachfolgender_Rindenabzug.Text = "RiA cm";
            this.label_nachfolgender_Rindenabzug.Visible = false;
            // 
            // cbRottenteil
            // 
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items1"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items2"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items3"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items4"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items5"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items6"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items7"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items8"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items9"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items10"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items11"));
            this.cbRottenteil.Items.Add(resources.GetString("cbRottenteil.Items12"));
            this.cbRottenteil.Location = new System.Drawing.Point(284, 166);
            this.cbRottenteil.Name = "cbRottenteil";
            this.cbRottenteil.Location = new System.Drawing.Point(325, 166);
            this.cbRottenteil.Size = new System.Drawing.Size(74, 28);
            this.cbRottenteil.TabIndex = 194;
            this.cbRottenteil.Visible = false;
            // 
            // tbnrAmeisen
            // 
            this.tbnrAmeisen.Location = new System.Drawing.Point(284, 30);
            this.tbnrAmeisen.Name = "tbnrAmeisen";
            this.tbnrAmeisen.Location = new System.Drawing.Point(325, 30);
            this.tbnrAmeisen.Size = new System.Drawing.Size(107, 27);
            this.tbnrAmeisen.TabIndex = 74;
            this.tbnrAmeisen.Visible = false;
            // 
            // tbRottennr
            // 
            this.tbRottennr.Location = new System.Drawing.Point(285, 205);
            this.tbRottennr.Name = "tbRottennr";
            this.tbRottennr.Location = new System.Drawing.Point(326, 205);
            this.tbRottennr.Size = new System.Drawing.Size(107, 27);
            this.tbRottennr.TabIndex = 200;
            this.tbRottennr.Visible = false;
            // 
            // tbLosnummer
            // 
            this.tbLosnummer.Location = new System.Drawing.Point(284, 65);
            this.tbLosnummer.Name = "tbLosnummer";
            this.tbLosnummer.Location = new System.Drawing.Point(325, 65);
            this.tbLosnummer.Size = new System.Drawing.Size(107, 27);
            this.tbLosnummer.TabIndex = 186;
            this.tbLosnummer.Visible = false;
            // 
            // cbSchaelung
            // 
            this.cbSchaelung.Items.Add("");
            this.cbSchaelung.Items.Add("ja");
            this.cbSchaelung.Items.Add("nein");
            this.cbSchaelung.Location = new System.Drawing.Point(96, 439);
            this.cbSchaelung.Name = "cbSchaelung";
            this.cbSchaelung.Location = new System.Drawing.Point(103, 440);
            this.cbSchaelung.Size = new System.Drawing.Size(132, 34);
            this.cbSchaelung.TabIndex = 159;
            this.cbSchaelung.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // label_Losnummer
            // 
            this.label_Losnummer.Location = new System.Drawing.Point(234, 65);
            this.label_Losnummer.Name = "label_Losnummer";
            this.label_Losnummer.Location = new System.Drawing.Point(246, 64);
            this.label_Losnummer.Size = new System.Drawing.Size(45, 35);
            this.label_Losnummer.TabIndex = 184;
            this.label_Losnummer.Text = "Los-Nr.";
            this.label_Losnummer.Visible = false;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 406);
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(8, 407);
            this.label17.Size = new System.Drawing.Size(85, 35);
            this.label17.TabIndex = 140;
            this.label17.Text = "Sortierfehler";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(0, 133);
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(8, 134);
            this.label21.Size = new System.Drawing.Size(85, 25);
            this.label21.TabIndex = 180;
            this.label21.Text = "2. Holzart";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 192);
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(8, 193);
            this.label9.Size = new System.Drawing.Size(85, 25);
            this.label9.TabIndex = 181;
            this.label9.Text = "3. Holzart";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(234, 170);
            this.label11.Name = "label11";
            this.label11.Location = new System.Drawing.Point(246, 169);
            this.label11.Size = new System.Drawing.Size(38, 35);
            this.label11.TabIndex = 199;
            this.label11.Text = "Ro-Teil";
            this.label11.Visible = false;
            // 
            // cbHolzart2
            // 
            this.cbHolzart2.Location = new System.Drawing.Point(143, 136);
            this.cbHolzart2.Name = "cbHolzart2";
            this.cbHolzart2.Location = new System.Drawing.Point(150, 136);
            this.cbHolzart2.Size = new System.Drawing.Size(86, 30);
            this.cbHolzart2.TabIndex = 182;
            this.cbHolzart2.SelectedIndexChanged += new System.EventHandler(this.cbHolzart_SelectedIndexChanged);
            this.cbHolzart2.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbProzent2
            // 
            this.tbProzent2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(167)))));
            this.tbProzent2.Location = new System.Drawing.Point(236, 136);
            this.tbProzent2.Name = "tbProzent2";
            this.tbProzent2.Location = new System.Drawing.Point(242, 137);
            this.tbProzent2.Size = new System.Drawing.Size(66, 27);
            this.tbProzent2.TabIndex = 183;
            this.tbProzent2.TabStop = false;
            this.tbProzent2.Enabled = false;
            this.tbProzent2.Visible = false;
            // 
            // cbHolzart3
            // 
            this.cbHolzart3.Location = new System.Drawing.Point(143, 201);
            this.cbHolzart3.Name = "cbHolzart3";
            this.cbHolzart3.Location = new System.Drawing.Point(150, 191);
            this.cbHolzart3.Size = new System.Drawing.Size(86, 30);
            this.cbHolzart3.TabIndex = 185;
            this.cbHolzart3.SelectedIndexChanged += new System.EventHandler(this.cbHolzart_SelectedIndexChanged);
            this.cbHolzart3.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbProzent3
            // 
            this.tbProzent3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(167)))));
            this.tbProzent3.Location = new System.Drawing.Point(236, 192);
            this.tbProzent3.Name = "tbProzent3";
            this.tbProzent3.Location = new System.Drawing.Point(242, 192);
            this.tbProzent3.Size = new System.Drawing.Size(66, 27);
            this.tbProzent3.TabIndex = 187;
            this.tbProzent3.TabStop = false;
            this.tbProzent3.Enabled = false;
            this.tbProzent3.Visible = false;
            // 
            // cbSorte_2
            // 
            this.cbSorte_2.Location = new System.Drawing.Point(143, 170);
            this.cbSorte_2.Name = "cbSorte_2";
            this.cbSorte_2.Location = new System.Drawing.Point(150, 171);
            this.cbSorte_2.Size = new System.Drawing.Size(86, 30);
            this.cbSorte_2.TabIndex = 183;
            this.cbSorte_2.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // label_holz
            // 
            this.label_holz.Location = new System.Drawing.Point(8, 37);
            this.label_holz.Name = "label_holz";
            this.label_holz.Location = new System.Drawing.Point(8, 37);
            this.label_holz.Size = new System.Drawing.Size(45, 25);
            this.label_holz.TabIndex = 157;
            this.label_holz.Text = "Holzart";
            // 
            // cbSorte
            // 
            this.cbSorte.Location = new System.Drawing.Point(143, 120);
            this.cbSorte.Name = "cbSorte";
            this.cbSorte.Location = new System.Drawing.Point(150, 120);
            this.cbSorte.Size = new System.Drawing.Size(86, 30);
            this.cbSorte.TabIndex = 163;
            this.cbSorte.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // cbHolzart
            // 
            this.cbHolzart.Location = new System.Drawing.Point(143, 36);
            this.cbHolzart.Name = "cbHolzart";
            this.cbHolzart.Location = new System.Drawing.Point(150, 36);
            this.cbHolzart.Size = new System.Drawing.Size(86, 30);
            this.cbHolzart.TabIndex = 158;
            this.cbHolzart.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // comboBox_Staerkeklasse_Sti
            // 
            this.comboBox_Staerkeklasse_Sti.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(167)))));
            this.comboBox_Staerkeklasse_Sti.Location = new System.Drawing.Point(143, 373);
            this.comboBox_Staerkeklasse_Sti.Name = "comboBox_Staerkeklasse_Sti";
            this.comboBox_Staerkeklasse_Sti.Location = new System.Drawing.Point(150, 373);
            this.comboBox_Staerkeklasse_Sti.Size = new System.Drawing.Size(86, 29);
            this.comboBox_Staerkeklasse_Sti.TabIndex = 147;
            this.comboBox_Staerkeklasse_Sti.TabStop = false;
            this.comboBox_Staerkeklasse_Sti.Enabled = false;
            // 
            // comboBox_Sortiergrund_Sti
            // 
            this.comboBox_Sortiergrund_Sti.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(167)))));
            this.comboBox_Sortiergrund_Sti.Location = new System.Drawing.Point(143, 407);
            this.comboBox_Sortiergrund_Sti.Name = "comboBox_Sortiergrund_Sti";
            this.comboBox_Sortiergrund_Sti.Location = new System.Drawing.Point(150, 407);
            this.comboBox_Sortiergrund_Sti.Size = new System.Drawing.Size(86, 29);
            this.comboBox_Sortiergrund_Sti.TabIndex = 141;
            this.comboBox_Sortiergrund_Sti.TabStop = false;
            this.comboBox_Sortiergrund_Sti.Enabled = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 3491);
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(8, 3492);
            this.label3.Size = new System.Drawing.Size(85, 25);
            this.label3.TabIndex = 160;
            this.label3.Text = "Schälung";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 350);
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(8, 351);
            this.label1.Size = new System.Drawing.Size(107, 22);
            this.label1.TabIndex = 138;
            this.label1.Text = "Qualität / Güte";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 280);
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(8, 281);
            this.label7.Size = new System.Drawing.Size(85, 26);
            this.label7.TabIndex = 208;
            this.label7.Text = "RiA";
            // 
            // tbRindenabzug
            // 
            this.tbRindenabzug.Location = new System.Drawing.Point(96, 279);
            this.tbRindenabzug.Name = "tbRindenabzug";
            this.tbRindenabzug.Location = new System.Drawing.Point(103, 279);
            this.tbRindenabzug.Size = new System.Drawing.Size(67, 27);
            this.tbRindenabzug.TabIndex = 209;
            this.tbRindenabzug.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // cbSeite
            // 
            this.cbSeite.Items.Add("vorne");
            this.cbSeite.Items.Add("hinten");
            this.cbSeite.Location = new System.Drawing.Point(144, 10);
            this.cbSeite.Name = "cbSeite";
            this.cbSeite.Location = new System.Drawing.Point(150, 11);
            this.cbSeite.Size = new System.Drawing.Size(86, 34);
            this.cbSeite.TabIndex = 206;
            this.cbSeite.SelectionChangeCommitted += new System.EventHandler(this.cbSeite_SelectionChangeCommitted);
            this.cbSeite.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 373);
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(8, 373);
            this.label12.Size = new System.Drawing.Size(85, 26);
            this.label12.TabIndex = 148;
            this.label12.Text = "Sti-Klasse";
            // 
            // label_Huelle
            // 
            this.label_Huelle.Location = new System.Drawing.Point(8, 314);
            this.label_Huelle.Name = "label_Huelle";
            this.label_Huelle.Location = new System.Drawing.Point(8, 315);
            this.label_Huelle.Size = new System.Drawing.Size(85, 30);
            this.label_Huelle.TabIndex = 150;
            this.label_Huelle.Text = "Lohn";
            // 
            // cbLohn
            // 
            this.cbLohn.Items.Add(resources.GetString("cbLohn.Items"));
            this.cbLohn.Items.Add(resources.GetString("cbLohn.Items1"));
            this.cbLohn.Items.Add(resources.GetString("cbLohn.Items2"));
            this.cbLohn.Items.Add(resources.GetString("cbLohn.Items3"));
            this.cbLohn.Items.Add(resources.GetString("cbLohn.Items4"));
            this.cbLohn.Location = new System.Drawing.Point(96, 315);
            this.cbLohn.Name = "cbLohn";
            this.cbLohn.Location = new System.Drawing.Point(103, 315);
            this.cbLohn.Size = new System.Drawing.Size(70, 28);
            this.cbLohn.TabIndex = 151;
            this.cbLohn.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbGes_Stueckzahl
            // 
            this.tbGes_Stueckzahl.Location = new System.Drawing.Point(143, 63);
            this.tbGes_Stueckzahl.Name = "tbGes_Stueckzahl";
            this.tbGes_Stueckzahl.Location = new System.Drawing.Point(150, 63);
            this.tbGes_Stueckzahl.Size = new System.Drawing.Size(86, 27);
            this.tbGes_Stueckzahl.TabIndex = 165;
            this.tbGes_Stueckzahl.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbSt_Seite
            // 
            this.tbSt_Seite.Location = new System.Drawing.Point(96, 10);
            this.tbSt_Seite.Name = "tbSt_Seite";
            this.tbSt_Seite.Location = new System.Drawing.Point(103, 11);
            this.tbSt_Seite.Size = new System.Drawing.Size(36, 27);
            this.tbSt_Seite.TabIndex = 155;
            this.tbSt_Seite.Leave += new System.EventHandler(this.tbSt_Seite_Leave);
            // 
            // tbSt_Nr
            // 
            this.tbSt_Nr.Location = new System.Drawing.Point(144, 91);
            this.tbSt_Nr.Name = "tbSt_Nr";
            this.tbSt_Nr.Location = new System.Drawing.Point(150, 91);
            this.tbSt_Nr.Size = new System.Drawing.Size(86, 27);
            this.tbSt_Nr.TabIndex = 164;
            this.tbSt_Nr.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbSt_Name
            // 
            this.tbSt_Name.Location = new System.Drawing.Point(144, 209);
            this.tbSt_Name.Name = "tbSt_Name";
            this.tbSt_Name.Location = new System.Drawing.Point(150, 210);
            this.tbSt_Name.Size = new System.Drawing.Size(86, 27);
            this.tbSt_Name.TabIndex = 155;
            this.tbSt_Name.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // cbBestelllaengenART
            // 
            this.cbBestelllaengenART.Items.Add("");
            this.cbBestelllaengenART.Items.Add("Stichmaß");
            this.cbBestelllaengenART.Items.Add("Längenspiel");
            this.cbBestelllaengenART.Items.Add("Längenspiel+10");
            this.cbBestelllaengenART.Location = new System.Drawing.Point(96, 238);
            this.cbBestelllaengenART.Name = "cbBestelllaengenART";
            this.cbBestelllaengenART.Location = new System.Drawing.Point(103, 238);
            this.cbBestelllaengenART.Size = new System.Drawing.Size(130, 28);
            this.cbBestelllaengenART.TabIndex = 207;
            this.cbBestelllaengenART.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // label_stkl_st
            // 
            this.label_stkl_st.Location = new System.Drawing.Point(8, 373);
            this.label_stkl_st.Name = "label_stkl_st";
            this.label_stkl_st.Location = new System.Drawing.Point(8, 373);
            this.label_stkl_st.Size = new System.Drawing.Size(85, 26);
            this.label_stkl_st.TabIndex = 146;
            this.label_stkl_st.Text = "Sti-Klasse";
            // 
            // label17_1
            // 
            this.label17_1.Location = new System.Drawing.Point(8, 407);
            this.label17_1.Name = "label17_1";
            this.label17_1.Location = new System.Drawing.Point(8, 407);
            this.label17_1.Size = new System.Drawing.Size(85, 26);
            this.label17_1.TabIndex = 162;
            this.label17_1.Text = "Sortiergrund";
            // 
            // label_stkl_sorte
            // 
            this.label_stkl_sorte.Location = new System.Drawing.Point(8, 350);
            this.label_stkl_sorte.Name = "label_stkl_sorte";
            this.label_stkl_sorte.Location = new System.Drawing.Point(8, 351);
            this.label_stkl_sorte.Size = new System.Drawing.Size(114, 24);
            this.label_stkl_sorte.TabIndex = 137;
            this.label_stkl_sorte.Text = "Qualität / Güte";
            // 
            // tbEingespart
            // 
            this.tbEingespart.Location = new System.Drawing.Point(96, 103);
            this.tbEingespart.Name = "tbEingespart";
            this.tbEingespart.Location = new System.Drawing.Point(103, 103);
            this.tbEingespart.Size = new System.Drawing.Size(67, 27);
            this.tbEingespart.TabIndex = 163;
            this.tbEingespart.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbHardwood
            // 
            this.tbHardwood.Location = new System.Drawing.Point(96, 35);
            this.tbHardwood.Name = "tbHardwood";
            this.tbHardwood.Location = new System.Drawing.Point(103, 35);
            this.tbHardwood.Size = new System.Drawing.Size(67, 27);
            this.tbHardwood.TabIndex = 164;
            this.tbHardwood.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbVoid
            // 
            this.tbVoid.Location = new System.Drawing.Point(96, 51);
            this.tbVoid.Name = "tbVoid";
            this.tbVoid.Location = new System.Drawing.Point(103, 51);
            this.tbVoid.Size = new System.Drawing.Size(67, 27);
            this.tbVoid.TabIndex = 166;
            this.tbVoid.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbSounddefect
            // 
            this.tbSounddefect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSounddefect.Location = new System.Drawing.Point(96, 80);
            this.tbSounddefect.Name = "tbSounddefect";
            this.tbSounddefect.Location = new System.Drawing.Point(103, 80);
            this.tbSounddefect.Size = new System.Drawing.Size(67, 27);
            this.tbSounddefect.TabIndex = 167;
            this.tbSounddefect.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbRot
            // 
            this.tbRot.Location = new System.Drawing.Point(96, 11);
            this.tbRot.Name = "tbRot";
            this.tbRot.Location = new System.Drawing.Point(103, 11);
            this.tbRot.Size = new System.Drawing.Size(67, 27);
            this.tbRot.TabIndex = 168;
            this.tbRot.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbPrefQuality
            // 
            this.tbPrefQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(167)))));
            this.tbPrefQuality.Location = new System.Drawing.Point(96, 193);
            this.tbPrefQuality.Name = "tbPrefQuality";
            this.tbPrefQuality.Location = new System.Drawing.Point(96, 193);
            this.tbPrefQuality.Size = new System.Drawing.Size(67, 27);
            this.tbPrefQuality.TabIndex = 169;
            this.tbPrefQuality.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbGut
            // 
            this.tbGut.Location = new System.Drawing.Point(96, 175);
            this.tbGut.Name = "tbGut";
            this.tbGut.Location = new System.Drawing.Point(96, 175);
            this.tbGut.Size = new System.Drawing.Size(67, 27);
            this.tbGut.TabIndex = 170;
            this.tbGut.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // label_Eingespart
            // 
            this.label_Eingespart.Location = new System.Drawing.Point(8, 105);
            this.label_Eingespart.Name = "label_Eingespart";
            this.label_Eingespart.Location = new System.Drawing.Point(8, 105);
            this.label_Eingespart.Size = new System.Drawing.Size(102, 22);
            this.label_Eingespart.TabIndex = 161;
            this.label_Eingespart.Text = "eingesparte";
            // 
            // label_Hartholz
            // 
            this.label_Hartholz.Location = new System.Drawing.Point(8, 35);
            this.label_Hartholz.Name = "label_Hartholz";
            this.label_Hartholz.Location = new System.Drawing.Point(8, 35);
            this.label_Hartholz.Size = new System.Drawing.Size(80, 25);
            this.label_Hartholz.TabIndex = 165;
            this.label_Hartholz.Text = "Hartholz";
            // 
            // label_Hohlraum
            // 
            this.label_Hohlraum.Location = new System.Drawing.Point(8, 53);
            this.label_Hohlraum.Name = "label_Hohlraum";
            this.label_Hohlraum.Location = new System.Drawing.Point(8, 53);
            this.label_Hohlraum.Size = new System.Drawing.Size(65, 25);
            this.label_Hohlraum.TabIndex = 167;
            this.label_Hohlraum.Text = "Hohlraum";
            // 
            // label_Rotkern
            // 
            this.label_Rotkern.Location = new System.Drawing.Point(8, 80);
            this.label_Rotkern.Name = "label_Rotkern";
            this.label_Rotkern.Location = new System.Drawing.Point(8, 80);
            this.label_Rotkern.Size = new System.Drawing.Size(80, 25);
            this.label_Rotkern.TabIndex = 169;
            this.label_Rotkern.Text = "Rotkern";
            // 
            // label_Bloche
            // 
            this.label_Bloche.Location = new System.Drawing.Point(8, 175);
            this.label_Bloche.Name = "label_Bloche";
            this.label_Bloche.Location = new System.Drawing.Point(8, 175);
            this.label_Bloche.Size = new System.Drawing.Size(80, 25);
            this.label_Bloche.TabIndex = 171;
            this.label_Bloche.Text = "Bloche";
            // 
            // label_Vorzuege
            // 
            this.label_Vorzuege.Location = new System.Drawing.Point(8, 193);
            this.label_Vorzuege.Name = "label_Vorzuege";
            this.label_Vorzuege.Location = new System.Drawing.Point(8, 193);
            this.label_Vorzuege.Size = new System.Drawing.Size(80, 25);
            this.label_Vorzuege.TabIndex = 173;
            this.label_Vorzuege.Text = "Vorzüge";
            // 
            // label_g_Ausschuss
            // 
            this.label_g_Ausschuss.Location = new System.Drawing.Point(8, 11);
            this.label_g_Ausschuss.Name = "label_g_Ausschuss";
            this.label_g_Ausschuss.Location = new System.Drawing.Point(8, 11);
            this.label_g_Ausschuss.Size = new System.Drawing.Size(80, 25);
            this.label_g_Ausschuss.TabIndex = 175;
            this.label_g_Ausschuss.Text = "Rot";
            // 
            // tbBaumnummer
            // 
            this.tbBaumnummer.Location = new System.Drawing.Point(220, 55);
            this.tbBaumnummer.Name = "tbBaumnummer";
            this.tbBaumnummer.Location = new System.Drawing.Point(271, 55);
            this.tbBaumnummer.Size = new System.Drawing.Size(123, 27);
            this.tbBaumnummer.TabIndex = 71;
            this.tbBaumnummer.Visible = false;
            // 
            // tbBierzopf
            // 
            this.tbBierzopf.Location = new System.Drawing.Point(97, 193);
            this.tbBierzopf.Name = "tbBierzopf";
            this.tbBierzopf.Location = new System.Drawing.Point(97, 193);
            this.tbBierzopf.Size = new System.Drawing.Size(67, 27);
            this.tbBierzopf.TabIndex = 171;
            this.tbBierzopf.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbKraft
            // 
            this.tbKraft.Location = new System.Drawing.Point(97, 103);
            this.tbKraft.Name = "tbKraft";
            this.tbKraft.Location = new System.Drawing.Point(97, 103);
            this.tbKraft.Size = new System.Drawing.Size(67, 27);
            this.tbKraft.TabIndex = 171;
            this.tbKraft.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbFroststriche
            // 
            this.tbFroststriche.Location = new System.Drawing.Point(97, 175);
            this.tbFroststriche.Name = "tbFroststriche";
            this.tbFroststriche.Location = new System.Drawing.Point(97, 175);
            this.tbFroststriche.Size = new System.Drawing.Size(67, 27);
            this.tbFroststriche.TabIndex = 172;
            this.tbFroststriche.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbHexenbesen
            // 
            this.tbHexenbesen.Location = new System.Drawing.Point(97, 80);
            this.tbHexenbesen.Name = "tbHexenbesen";
            this.tbHexenbesen.Location = new System.Drawing.Point(97, 80);
            this.tbHexenbesen.Size = new System.Drawing.Size(67, 27);
            this.tbHexenbesen.TabIndex = 173;
            this.tbHexenbesen.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // tbRotstreif
            // 
            this.tbRotstreif.Location = new System.Drawing.Point(97, 11);
            this.tbRotstreif.Name = "tbRotstreif";
            this.tbRotstreif.Location = new System.Drawing.Point(97, 11);
            this.tbRotstreif.Size = new System.Drawing.Size(67, 27);
            this.tbRotstreif.TabIndex = 174;
            this.tbRotstreif.BackColorChanged += new System.EventHandler(this.cbHolzart_BackColorChanged);
            // 
            // label_Baumnummer
            // 
            this.label_Baumnummer.Location = new System.Drawing.Point(220, 55);
            this.label_Baumnummer.Name = "label_Baumnummer";
            this.label_Baumnummer.Location = new System.Drawing.Point(241, 50);
            this.label_Baumnummer.Size = new System.Drawing.Size(102, 25);
            this.label_Baumnummer.TabIndex = 69;
            this.label_Baumnummer.Text = "Baumnummer";
            this.label_Baumnummer.Visible = false;
            // 
            // label_Bierzopf
            // 
            this.label_Bierzopf.Location = new System.Drawing.Point(8, 193);
            this.label_Bierzopf.Name = "label_Bierzopf";
            this.label_Bierzopf.Location = new System.Drawing.Point(8, 193);
            this.label_Bierzopf.Size = new System.Drawing.Size(80, 25);
            this.label_Bierzopf.TabIndex = 175;
            this.label_Bierzopf.Text = "Bierzopf";
            // 
            // label_Kraft
            // 
            this.label_Kraft.Location = new System.Drawing.Point(8, 100);
            this.label_Kraft.Name = "label_Kraft";
            this.label_Kraft.Location = new System.Drawing.Point(8, 100);
            this.label_Kraft.Size = new System.Drawing.Size(80, 25);
            this.label_Kraft.TabIndex = 175;
            this.label_Kraft.Text = "Kraft";
            // 
            // label_Froststriche
            // 
            this.label_Froststriche.Location = new System.Drawing.Point(8, 175);
            this.label_Froststriche.Name = "label_Froststriche";
            this.label_Froststriche.Location = new System.Drawing.Point(8, 175);
            this.label_Froststriche.Size = new System.Drawing.Size(102, 25);
            this.label_Froststriche.TabIndex = 176;
            this.label_Froststriche.Text = "Froststr/Brüche";
            // 
            // label_Hexenbesen
            // 
            this.label_Hexenbesen.Location = new System.Drawing.Point(8, 78);
            this.label_Hexenbesen.Name = "label_Hexenbesen";
            this.label_Hexenbesen.Location = new System.Drawing.Point(8, 78);
            this.label_Hexenbesen.Size = new System.Drawing.Size(80, 25);
            this.label_Hexenbesen.TabIndex = 175;
            this.label_Hexenbesen.Text = "Hexenbesen ";
            // 
            // label_Rotstreif
            // 
            this.label_Rotstreif.Location = new System.Drawing.Point(8, 11);
            this.label_Rotstreif.Name = "label_Rotstreif";
            this.label_Rotstreif.Location = new System.Drawing.Point(8, 11);
            this.label_Rotstreif.Size = new System.Drawing.Size(80, 25);
            this.label_Rotstreif.TabIndex = 175;
            this.label_Rotstreif.Text = "Rotstreif";
            // 
            // TabPage9
            // 
            this.TabPage9.Controls.Add(this.dgStueckliste);
            this.TabPage9.Controls.Add(this.header2);
            this.TabPage9.Location = new System.Drawing.Point(0, 0);
            this.TabPage9.Name = "TabPage9";
            this.TabPage9.Size = new System.Drawing.Size(236, 191);
            this.TabPage9.Text = "Stückliste";
            // 
            // dgStueckliste
            // 
            this.dgStueckliste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.dgStueckliste.Location = new System.Drawing.Point(0, 35);
            this.dgStueckliste.Name = "dgStueckliste";
            this.dgStueckliste.ScrollbarOffset = -38;
            this.dgStueckliste.SelectedIndex = 0;
            this.dgStueckliste.SelectedRowBackColor = System.Drawing.SystemColors.Highlight;
            this.dgStueckliste.SelectedRowTextColor = System.Drawing.Color.White;
            this.dgStueckliste.Size = new System.Drawing.Size(236, 119);
            this.dgStueckliste.TabIndex = 100;
            this.dgStueckliste.TouchScrolling = true;
            this.dgStueckliste.TouchScrollingMaximumSpeed = 40;
            this.dgStueckliste.ColumnClicked += new BraroNix.touchDataGrid.ColumnEventHandler(this.dgStueckliste_ColumnClicked);
            this.dgStueckliste.DoubleClicked += new System.EventHandler(this.dgStueckliste_DoubleClicked);
            this.dgStueckliste.IndexChanged += new System.EventHandler(this.dgStueckliste_IndexChanged);
            // 
            // header2
            // 
            this.header2.AutoSize = true;
            this.header2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("header2.BackgroundImage")));
            this.header2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.header2.Dock = System.Windows.Forms.DockStyle.Top;
            this.header2.Location = new System.Drawing.Point(0, 0);
            this.header2.MinimumSize = new System.Drawing.Size(0, 34);
            this.header2.Name = "header2";
            this.header2.Size = new System.Drawing.Size(236, 34);
            this.header2.TabIndex = 21;
            this.header2.Text = "Stückliste";
            // 
            // pConfirmDeleteStueckliste
            // 
            this.pConfirmDeleteStueckliste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pConfirmDeleteStueckliste.BackColor = System.Drawing.Color.Transparent;
            this.pConfirmDeleteStueckliste.BackgroundImage = global::BraroNix.Properties.Resources._240x267_White_40;
            this.pConfirmDeleteStueckliste.Controls.Add(this.sepConfirmDeleteStueckliste);
            this.pConfirmDeleteStueckliste.Controls.Add(this.label32);
            this.pConfirmDeleteStueckliste.Controls.Add(this.btCancelDeleteStk);
            this.pConfirmDeleteStueckliste.Controls.Add(this.btConfirmDeleteStk);
            this.pConfirmDeleteStueckliste.Location = new System.Drawing.Point(3, 59);
            this.pConfirmDeleteStueckliste.Name = "pConfirmDeleteStueckliste";
            this.pConfirmDeleteStueckliste.Size = new System.Drawing.Size(236, 181);
            this.pConfirmDeleteStueckliste.TabIndex = 25;
            this.pConfirmDeleteStueckliste.Visible = false;
            // 
            // sepConfirmDeleteStueckliste
            // 
            this.sepConfirmDeleteStueckliste.BackColor = System.Drawing.SystemColors.Control;
            this.sepConfirmDeleteStueckliste.Enabled = false;
            this.sepConfirmDeleteStueckliste.Location = new System.Drawing.Point(36, 36);
            this.sepConfirmDeleteStueckliste.Name = "sepConfirmDeleteStueckliste";
            this.sepConfirmDeleteStueckliste.Size = new System.Drawing.Size(172, 24);
            this.sepConfirmDeleteStueckliste.TabIndex = 26;
            this.sepConfirmDeleteStueckliste.Text = "horSeperator1";
            this.sepConfirmDeleteStueckliste.UseVisualStyleBackColor = false;
            // 
            // label32
            // 
            this.label32.AllowDrop = true;
            this.label32.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label32.Location = new System.Drawing.Point(36, 36);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(177, 24);
            this.label32.Text = "Daten löschen?";
            // 
            // btCancelDeleteStk
            // 
            this.btCancelDeleteStk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btCancelDeleteStk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btCancelDeleteStk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancelDeleteStk.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btCancelDeleteStk.Location = new System.Drawing.Point(16, 67);
            this.btCancelDeleteStk.Name = "btCancelDeleteStk";
            this.btCancelDeleteStk.Pressed = false;
            this.btCancelDeleteStk.Selectable = false;
            this.btCancelDeleteStk.Size = new System.Drawing.Size(109, 40);
            this.btCancelDeleteStk.TabIndex = 27;
            this.btCancelDeleteStk.Text = "Abbrechen";
            this.btCancelDeleteStk.UseVisualStyleBackColor = false;
            this.btCancelDeleteStk.Click += new System.EventHandler(this.btCancelDeleteStk_Click);
            // 
            // btConfirmDeleteStk
            // 
            this.btConfirmDeleteStk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btConfirmDeleteStk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btConfirmDeleteStk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConfirmDeleteStk.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btConfirmDeleteStk.Location = new System.Drawing.Point(131, 67);
            this.btConfirmDeleteStk.Name = "btConfirmDeleteStk";
            this.btConfirmDeleteStk.Pressed = false;
            this.btConfirmDeleteStk.Selectable = false;
            this.btConfirmDeleteStk.Size = new System.Drawing.Size(75, 40);
            this.btConfirmDeleteStk.TabIndex = 28;
            this.btConfirmDeleteStk.Text = "OK";
            this.btConfirmDeleteStk.UseVisualStyleBackColor = false;
            this.btConfirmDeleteStk.Click += new System.EventHandler(this.btConfirmDeleteStk_Click);
            // 
            // logFileWriter_general
            // 
            this.logFileWriter_general.EnableAppLogging = true;
            this.logFileWriter_general.EnableDebugLogging = true;
            this.logFileWriter_general.FolderLogFile = "";
            this.logFileWriter_general.FormatDirectories = false;
            this.logFileWriter_general.NameApplication = "Aktivitätslog";
            this.logFileWriter_general.NameCompany = "BraroNix";
            this.logFileWriter_general.NumDebugLevel = 0;
            this.logFileWriter_general.ScreenOutputLog = false;
            this.logFileWriter_general.ScreenOutputTimeStamp = false;
            this.logFileWriter_general.ShowErrorMessages = false;
            this.logFileWriter_general.SizeLimit = 4096;
            this.logFileWriter_general.TimeStampFormativ = "dd.mm.yyyy hh:nn:ss";
            this.logFileWriter_general.UseTimeStampFormativ = false;
            // 
            // logFileWriterError
            // 
            this.logFileWriterError.EnableAppLogging = true;
            this.logFileWriterError.EnableDebugLogging = true;
            this.logFileWriterError.FolderLogFile = "";
            this.logFileWriterError.FormatDirectories = false;
            this.logFileWriterError.NameApplication = "Error";
            this.logFileWriterError.NameCompany = "BraroNix";
            this.logFileWriterError.NumDebugLevel = 0;
            this.logFileWriterError.ScreenOutputLog = false;
            this.logFileWriterError.ScreenOutputTimeStamp = false;
            this.logFileWriterError.ShowErrorMessages = false;
            this.logFileWriterError.SizeLimit = 4096;
            this.logFileWriterError.TimeStampFormativ = "dd.mm.yyyy hh:nn:ss";
            this.logFileWriterError.UseTimeStampFormativ = false;
            // 
            // timerPoltererfassung
            // 
            this.timerPoltererfassung.Interval = 250;
            this.timerPoltererfassung.Tick += new System.EventHandler(this.timerPoltererfassung_Tick);
            // 
            // FormStich
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Size = new System.Drawing.Size(240, 310);
            this.Controls.Add(this.tab_Sti);
            this.Controls.Add(this.header1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.btTouchCalendar_EndeErfassung);
            this.Controls.Add(this.pConfirmDeleteStueckliste);
            this.KeyPreview = true;
            this.ScreenOrientation = System.Windows.Forms.ScreenOrientation.Angle270;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tab_Sti.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            this.TabPage2.PerformLayout();
            this.TabPage9.ResumeLayout(false);
            this.pConfirmDeleteStueckliste.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btExit;
        private System.Windows.Forms.Button btTouchCalendar_EndeErfassung;
        private System.Windows.Forms.PictureBox pictureBox1;
        private HeaderCaption header1;
        private System.Windows.Forms.TabControl tab_Sti;
        private System.Windows.Forms.TabPage TabPage2;
        public System.Windows.Forms.Button btAbschluss;
        private System.Windows.Forms.ComboBox sdcbStiTyp;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btInsert_Sti;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbBemerkung_Holz;
        private System.Windows.Forms.ComboBox cbVerwendungssorte;
        private System.Windows.Forms.TextBox tbProduktionsmenge;
        private System.Windows.Forms.Label label_Produktionsmenge;
        private System.Windows.Forms.ComboBox cbMBT_Befahrbarkeit;
        private System.Windows.Forms.ComboBox cbLaengenaushaltung;
        private System.Windows.Forms.ComboBox cbHolzschaden1;
        private System.Windows.Forms.ComboBox cbHolzschaden2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label_MBT_Befahrbarkeit;
        private System.Windows.Forms.Label label_Laengenaushaltung;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label_Rottennr;
        private System.Windows.Forms.Label label_Kostenart;
        private System.Windows.Forms.Label label_nr_Ameisen;
        private System.Windows.Forms.Label label_Rottenteil;
        private System.Windows.Forms.ComboBox cbKostenart;
        private System.Windows.Forms.Label label_nachfolgender_Rindenabzug;
        private System.Windows.Forms.ComboBox cbRottenteil;
        private System.Windows.Forms.TextBox tbnrAmeisen;
        private System.Windows.Forms.TextBox tbRottennr;
        private System.Windows.Forms.TextBox tbLosnummer;
        private System.Windows.Forms.ComboBox cbSchaelung;
        private System.Windows.Forms.Label label_Losnummer;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox cbHolzart2;
        private System.Windows.Forms.TextBox tbProzent2;
        private System.Windows.Forms.ComboBox cbHolzart3;
        private System.Windows.Forms.TextBox tbProzent3;
        private System.Windows.Forms.ComboBox cbSorte_2;
        private System.Windows.Forms.Label label_holz;
        private System.Windows.Forms.ComboBox cbSorte;
        private System.Windows.Forms.ComboBox cbHolzart;
        private System.Windows.Forms.ComboBox comboBox_Staerkeklasse_Sti;
        private System.Windows.Forms.ComboBox comboBox_Sortiergrund_Sti;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbRindenabzug;
        private System.Windows.Forms.ComboBox cbSeite;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label_Huelle;
        private System.Windows.Forms.ComboBox cbLohn;
        private System.Windows.Forms.TextBox tbGes_Stueckzahl;
        private System.Windows.Forms.TextBox tbSt_Seite;
        private System.Windows.Forms.TextBox tbSt_Nr;
        private System.Windows.Forms.TextBox tbSt_Name;
        private System.Windows.Forms.ComboBox cbBestelllaengenART;
        private System.Windows.Forms.Label label_stkl_st;
        private System.Windows.Forms.Label label17_1;
        private System.Windows.Forms.Label label_stkl_sorte;
        private System.Windows.Forms.TextBox tbEingespart;
        private System.Windows.Forms.TextBox tbHardwood;
        private System.Windows.Forms.TextBox tbVoid;
        private System.Windows.Forms.TextBox tbSounddefect;
        private System.Windows.Forms.TextBox tbRot;
        private System.Windows.Forms.TextBox tbPrefQuality;
        private System.Windows.Forms.TextBox tbGut;
        private System.Windows.Forms.Label label_Eingespart;
        private System.Windows.Forms.Label label_Hartholz;
        private System.Windows.Forms.Label label_Hohlraum;
        private System.Windows.Forms.Label label_Rotkern;
        private System.Windows.Forms.Label label_Bloche;
        private System.Windows.Forms.Label label_Vorzuege;
        private System.Windows.Forms.Label label_g_Ausschuss;
        private System.Windows.Forms.TextBox tbBaumnummer;
        private System.Windows.Forms.TextBox tbBierzopf;
        private System.Windows.Forms.TextBox tbKraft;
        private System.Windows.Forms.TextBox tbFroststriche;
        private System.Windows.Forms.TextBox tbHexenbesen;
        private System.Windows.Forms.TextBox tbRotstreif;
        private System.Windows.Forms.Label label_Baumnummer;
        private System.Windows.Forms.Label label_Bierzopf;
        private System.Windows.Forms.Label label_Kraft;
        private System.Windows.Forms.Label label_Froststriche;
        private System.Windows.Forms.Label label_Hexenbesen;
        private System.Windows.Forms.Label label_Rotstreif;
        private System.Windows.Forms.TabPage TabPage9;
        private touchDataGrid dgStueckliste;
        private HeaderCaption header2;
        private System.Windows.Forms.Panel pConfirmDeleteStueckliste;
        private HorSeperator sepConfirmDeleteStueckliste;
        private System.Windows.Forms.Label label32;
        private touchButton btCancelDeleteStk;
        private touchButton btConfirmDeleteStk;
        private GFW.LogFileWriter logFileWriter_general;
        private GFW.LogFileWriter logFileWriterError;
        public System.Windows.Forms.Timer timerPoltererfassung;
    }
}
