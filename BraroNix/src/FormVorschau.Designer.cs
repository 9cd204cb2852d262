using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using Sense;

namespace BraroNix
{
	public partial class FormVorschau : Sense.FormKeyb
	{
		//---------------------------------------------------------------------------
		private void checkNurNh_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Only checking acts; unchecking leaves bNummernteil and the print keyboard unchanged.
			if(checkNurNh.Checked)
			{
				bNummernteil = true;
				SetAusdruckKeyb();
				Keyboards.keyb_ausdruck.Refresh(2, this);
			}
		}

		//---------------------------------------------------------------------------
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disable before printing so each start yields one printout, even when Ausdruck
			// outlasts the interval.
			timer1.Enabled = false;
			Ausdruck();
		}

        //---------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs on both paths, after the form's own components are released.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.btAllgemein = new Sense.ButtonKeyb();
			this.btSelektiert = new Sense.ButtonKeyb();
			this.btAbbruch = new Sense.ButtonKeyb();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.btGesamt = new System.Windows.Forms.Button();
			this.btLangholz = new System.Windows.Forms.Button();
			this.btSchichtholz = new System.Windows.Forms.Button();
			this.btStangen = new System.Windows.Forms.Button();
			this.btSonstige = new System.Windows.Forms.Button();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.listBox3 = new System.Windows.Forms.ListBox();
			this.listBox4 = new System.Windows.Forms.ListBox();
			this.listBox5 = new System.Windows.Forms.ListBox();
			this.lbUeber = new Sense.MyLabel();
			this.cbHA = new System.Windows.Forms.ComboBox();
			this.lbHA = new Sense.MyLabel();
			this.btStarten = new Sense.ButtonKeyb();
			this.lbSo = new Sense.MyLabel();
			this.cbSo = new System.Windows.Forms.ComboBox();
			this.lbGu = new Sense.MyLabel();
			this.cbGu = new System.Windows.Forms.ComboBox();
			this.lbStkl = new Sense.MyLabel();
			this.cbStkl = new System.Windows.Forms.ComboBox();
			this.lbLos = new Sense.MyLabel();
			this.cbLos = new System.Windows.Forms.ComboBox();
			this.lbRo = new Sense.MyLabel();
			this.cbRo = new System.Windows.Forms.ComboBox();
			this.btLoeschen = new Sense.ButtonKeyb();
			this.btAusdruck = new Sense.ButtonKeyb();
			this.btAusdruckStarten = new Sense.ButtonKeyb();
			this.btTitel = new Sense.ButtonKeyb();
			this.btZusammen = new Sense.ButtonKeyb();
			this.btNummernteil = new Sense.ButtonKeyb();
			this.btStichprobe = new Sense.ButtonKeyb();
			this.btRtf = new Sense.ButtonKeyb();
			this.checkNurNh = new Resco.Controls.CommonControls.TouchCheckBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.rtbAusdruck = new TextBoxEx();
			((System.ComponentModel.ISupportInitialize)(this.btAllgemein)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btSelektiert)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btAbbruch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbUeber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbHA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btStarten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbSo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbGu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbStkl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbLos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbRo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btLoeschen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btAusdruck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btAusdruckStarten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btTitel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btZusammen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btNummernteil)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btStichprobe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btRtf)).BeginInit();
			this.SuspendLayout();
			// 
			// btAllgemein
			// 
			this.btAllgemein.Active = true;
			this.btAllgemein.Location = new System.Drawing.Point(142, 22);
			this.btAllgemein.Name = "btAllgemein";
			this.btAllgemein.Size = new System.Drawing.Size(72, 20);
			this.btAllgemein.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btAllgemein.TabIndex = 4;
			this.btAllgemein.TabStop = false;
			this.btAllgemein.Text = "Allgemein";
			this.btAllgemein.Click += new System.EventHandler(this.btAllgemein_Click);
			// 
			// btSelektiert
			// 
			this.btSelektiert.Active = true;
			this.btSelektiert.Location = new System.Drawing.Point(142, 52);
			this.btSelektiert.Name = "btSelektiert";
			this.btSelektiert.Size = new System.Drawing.Size(72, 20);
			this.btSelektiert.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btSelektiert.TabIndex = 5;
			this.btSelektiert.TabStop = false;
			this.btSelektiert.Text = "Selektiert";
			this.btSelektiert.Click += new System.EventHandler(this.btSelektiert_Click);
			// 
			// btAbbruch
			// 
			this.btAbbruch.Active = true;
			this.btAbbruch.Location = new System.Drawing.Point(142, 81);
			this.btAbbruch.Name = "btAbbruch";
			this.btAbbruch.Size = new System.Drawing.Size(72, 20);
			this.btAbbruch.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btAbbruch.TabIndex = 6;
			this.btAbbruch.TabStop = false;
			this.btAbbruch.Text = "Abbruch";
			this.btAbbruch.Click += new System.EventHandler(this.btAbbruch_Click);
			// 
			// listBox1
			// 
			this.listBox1.Location = new System.Drawing.Point(7, 162);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(102, 69);
			this.listBox1.TabIndex = 8;
			this.listBox1.TabStop = false;
			// 
			// btGesamt
			// 
			this.btGesamt.Location = new System.Drawing.Point(14, 271);
			this.btGesamt.Name = "btGesamt";
			this.btGesamt.Size = new System.Drawing.Size(255, 20);
			this.btGesamt.TabIndex = 9;
			this.btGesamt.TabStop = false;
			this.btGesamt.Text = "Gesamtsumme";
			this.btGesamt.Click += new System.EventHandler(this.btGesamt_Click);
			// 
			// btLangholz
			// 
			this.btLangholz.Location = new System.Drawing.Point(14, 248);
			this.btLangholz.Name = "btLangholz";
			this.btLangholz.Size = new System.Drawing.Size(62, 20);
			this.btLangholz.TabIndex = 10;
			this.btLangholz.TabStop = false;
			this.btLangholz.Text = "Langholz";
			this.btLangholz.Click += new System.EventHandler(this.btLangholz_Click);
			// 
			// btSchichtholz
			// 
			this.btSchichtholz.Location = new System.Drawing.Point(78, 248);
			this.btSchichtholz.Name = "btSchichtholz";
			this.btSchichtholz.Size = new System.Drawing.Size(62, 20);
			this.btSchichtholz.TabIndex = 11;
			this.btSchichtholz.TabStop = false;
			this.btSchichtholz.Text = "Schichth.";
			this.btSchichtholz.Click += new System.EventHandler(this.btSchichtholz_Click);
			// 
			// btStangen
			// 
			this.btStangen.Location = new System.Drawing.Point(142, 248);
			this.btStangen.Name = "btStangen";
			this.btStangen.Size = new System.Drawing.Size(62, 20);
			this.btStangen.TabIndex = 12;
			this.btStangen.TabStop = false;
			this.btStangen.Text = "Stangen";
			this.btStangen.Click += new System.EventHandler(this.btStangen_Click);
			// 
			// btSonstige
			// 
			this.btSonstige.Location = new System.Drawing.Point(207, 248);
			this.btSonstige.Name = "btSonstige";
			this.btSonstige.Size = new System.Drawing.Size(62, 20);
			this.btSonstige.TabIndex = 13;
			this.btSonstige.TabStop = false;
			this.btSonstige.Text = "Sonstige";
			this.btSonstige.Click += new System.EventHandler(this.btSonstige_Click);
			// 
			// listBox2
			// 
			this.listBox2.Location = new System.Drawing.Point(74, 148);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(102, 69);
			this.listBox2.TabIndex = 14;
			this.listBox2.TabStop = false;
			// 
			// listBox3
			// 
			this.listBox3.Location = new System.Drawing.Point(122, 138);
			this.listBox3.Name = "listBox3";
			this.listBox3.Size = new System.Drawing.Size(102, 69);
			this.listBox3.TabIndex = 15;
			this.listBox3.TabStop = false;
			// 
			// listBox4
			// 
			this.listBox4.Location = new System.Drawing.Point(176, 122);
			this.listBox4.Name = "listBox4";
			this.listBox4.Size = new System.Drawing.Size(102, 69);
			this.listBox4.TabIndex = 16;
			this.listBox4.TabStop = false;
			// 
			// listBox5
			// 
			this.listBox5.Location = new System.Drawing.Point(224, 108);
			this.listBox5.Name = "listBox5";
			this.listBox5.Size = new System.Drawing.Size(102, 69);
			this.listBox5.TabIndex = 17;
			this.listBox5.TabStop = false;
			// 
			// lbUeber
			// 
			this.lbUeber.BackColor = System.Drawing.SystemColors.Control;
			this.lbUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbUeber.Enabled = false;
			this.lbUeber.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbUeber.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbUeber.Location = new System.Drawing.Point(0, 0);
			this.lbUeber.Name = "lbUeber";
			this.lbUeber.Size = new System.Drawing.Size(276, 20);
			this.lbUeber.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.lbUeber.TabIndex = 44;
			this.lbUeber.Text = "label1";
			this.lbUeber.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
			// 
			// cbHA
			// 
			this.cbHA.Location = new System.Drawing.Point(14, 42);
			this.cbHA.Name = "cbHA";
			this.cbHA.Size = new System.Drawing.Size(36, 21);
			this.cbHA.TabIndex = 19;
			this.cbHA.TabStop = false;
			// 
			// lbHA
			// 
			this.lbHA.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbHA.Enabled = false;
			this.lbHA.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbHA.Location = new System.Drawing.Point(14, 20);
			this.lbHA.Name = "lbHA";
			this.lbHA.Size = new System.Drawing.Size(34, 20);
			this.lbHA.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.lbHA.TabIndex = 43;
			this.lbHA.Text = "HA";
			this.lbHA.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			// 
			// btStarten
			// 
			this.btStarten.Active = true;
			this.btStarten.Location = new System.Drawing.Point(224, 81);
			this.btStarten.Name = "btStarten";
			this.btStarten.Size = new System.Drawing.Size(72, 20);
			this.btStarten.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btStarten.TabIndex = 21;
			this.btStarten.TabStop = false;
			this.btStarten.Text = "Starten";
			this.btStarten.Click += new System.EventHandler(this.btStarten_Click);
			// 
			// lbSo
			// 
			this.lbSo.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbSo.Enabled = false;
			this.lbSo.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbSo.Location = new System.Drawing.Point(50, 20);
			this.lbSo.Name = "lbSo";
			this.lbSo.Size = new System.Drawing.Size(34, 20);
			this.lbSo.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.lbSo.TabIndex = 42;
			this.lbSo.Text = "So";
			this.lbSo.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			// 
			// cbSo
			// 
			this.cbSo.Location = new System.Drawing.Point(50, 42);
			this.cbSo.Name = "cbSo";
			this.cbSo.Size = new System.Drawing.Size(36, 21);
			this.cbSo.TabIndex = 23;
			this.cbSo.TabStop = false;
			// 
			// lbGu
			// 
			this.lbGu.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbGu.Enabled = false;
			this.lbGu.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbGu.Location = new System.Drawing.Point(88, 20);
			this.lbGu.Name = "lbGu";
			this.lbGu.Size = new System.Drawing.Size(34, 20);
			this.lbGu.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.lbGu.TabIndex = 41;
			this.lbGu.Text = "QU";
			this.lbGu.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			// 
			// cbGu
			// 
			this.cbGu.Location = new System.Drawing.Point(88, 42);
			this.cbGu.Name = "cbGu";
			this.cbGu.Size = new System.Drawing.Size(36, 21);
			this.cbGu.TabIndex = 26;
			this.cbGu.TabStop = false;
			// 
			// lbStkl
			// 
			this.lbStkl.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbStkl.Enabled = false;
			this.lbStkl.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbStkl.Location = new System.Drawing.Point(14, 64);
			this.lbStkl.Name = "lbStkl";
			this.lbStkl.Size = new System.Drawing.Size(34, 20);
			this.lbStkl.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.lbStkl.TabIndex = 40;
			this.lbStkl.Text = "Stkl";
			this.lbStkl.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			// 
			// cbStkl
			// 
			this.cbStkl.Location = new System.Drawing.Point(14, 86);
			this.cbStkl.Name = "cbStkl";
			this.cbStkl.Size = new System.Drawing.Size(36, 21);
			this.cbStkl.TabIndex = 29;
			this.cbStkl.TabStop = false;
			// 
			// lbLos
			// 
			this.lbLos.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbLos.Enabled = false;
			this.lbLos.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbLos.Location = new System.Drawing.Point(50, 64);
			this.lbLos.Name = "lbLos";
			this.lbLos.Size = new System.Drawing.Size(34, 20);
			this.lbLos.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.lbLos.TabIndex = 39;
			this.lbLos.Text = "Los";
			this.lbLos.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			// 
			// cbLos
			// 
			this.cbLos.Location = new System.Drawing.Point(50, 86);
			this.cbLos.Name = "cbLos";
			this.cbLos.Size = new System.Drawing.Size(36, 21);
			this.cbLos.TabIndex = 32;
			this.cbLos.TabStop = false;
			// 
			// lbRo
			// 
			this.lbRo.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbRo.Enabled = false;
			this.lbRo.Font = new System.Drawing.Font("Tahoma", 9F);
			this.lbRo.Location = new System.Drawing.Point(88, 64);
			this.lbRo.Name = "lbRo";
			this.lbRo.Size = new System.Drawing.Size(34, 20);
			this.lbRo.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.lbRo.TabIndex = 38;
			this.lbRo.Text = "Ro";
			this.lbRo.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			// 
			// cbRo
			// 
			this.cbRo.Location = new System.Drawing.Point(88, 86);
			this.cbRo.Name = "cbRo";
			this.cbRo.Size = new System.Drawing.Size(36, 21);
			this.cbRo.TabIndex = 35;
			this.cbRo.TabStop = false;
			// 
			// btLoeschen
			// 
			this.btLoeschen.Active = true;
			this.btLoeschen.Location = new System.Drawing.Point(224, 52);
			this.btLoeschen.Name = "btLoeschen";
			this.btLoeschen.Size = new System.Drawing.Size(72, 20);
			this.btLoeschen.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btLoeschen.TabIndex = 37;
			this.btLoeschen.TabStop = false;
			this.btLoeschen.Text = "Loeschen";
			this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
			// 
			// btAusdruck
			// 
			this.btAusdruck.Active = true;
			this.btAusdruck.Location = new System.Drawing.Point(418, 22);
			this.btAusdruck.Name = "btAusdruck";
			this.btAusdruck.Size = new System.Drawing.Size(72, 20);
			this.btAusdruck.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btAusdruck.TabIndex = 45;
			this.btAusdruck.TabStop = false;
			this.btAusdruck.Text = "Ausdruck";
			this.btAusdruck.Click += new System.EventHandler(this.btAusdruck_Click);
			// 
			// btAusdruckStarten
			// 
			this.btAusdruckStarten.Active = true;
			this.btAusdruckStarten.Location = new System.Drawing.Point(478, 60);
			this.btAusdruckStarten.Name = "btAusdruckStarten";
			this.btAusdruckStarten.Size = new System.Drawing.Size(92, 20);
			this.btAusdruckStarten.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btAusdruckStarten.TabIndex = 46;
			this.btAusdruckStarten.TabStop = false;
			this.btAusdruckStarten.Text = "AusdruckStarten";
			this.btAusdruckStarten.Click += new System.EventHandler(this.btAusdruckStarten_Click);
			// 
			// btTitel
			// 
			this.btTitel.Active = true;
			this.btTitel.Location = new System.Drawing.Point(364, 108);
			this.btTitel.Name = "btTitel";
			this.btTitel.Size = new System.Drawing.Size(72, 37);
			this.btTitel.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btTitel.TabIndex = 47;
			this.btTitel.TabStop = false;
			this.btTitel.Text = "Titel";
			this.btTitel.Click += new System.EventHandler(this.btTitel_Click);
			// 
			// btZusammen
			// 
			this.btZusammen.Active = true;
			this.btZusammen.Location = new System.Drawing.Point(440, 108);
			this.btZusammen.Name = "btZusammen";
			this.btZusammen.Size = new System.Drawing.Size(72, 37);
			this.btZusammen.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btZusammen.TabIndex = 48;
			this.btZusammen.TabStop = false;
			this.btZusammen.Text = "Zusammen";
			this.btZusammen.Click += new System.EventHandler(this.btZusammen_Click);
			// 
			// btNummernteil
			// 
			this.btNummernteil.Active = true;
			this.btNummernteil.Location = new System.Drawing.Point(364, 148);
			this.btNummernteil.Name = "btNummernteil";
			this.btNummernteil.Size = new System.Drawing.Size(72, 37);
			this.btNummernteil.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btNummernteil.TabIndex = 49;
			this.btNummernteil.TabStop = false;
			this.btNummernteil.Text = "Nummernteil";
			this.btNummernteil.Click += new System.EventHandler(this.btNummernteil_Click);
			// 
			// btStichprobe
			// 
			this.btStichprobe.Active = true;
			this.btStichprobe.Location = new System.Drawing.Point(440, 148);
			this.btStichprobe.Name = "btStichprobe";
			this.btStichprobe.Size = new System.Drawing.Size(72, 37);
			this.btStichprobe.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btStichprobe.TabIndex = 50;
			this.btStichprobe.TabStop = false;
			this.btStichprobe.Text = "Stichprobe";
			this.btStichprobe.Click += new System.EventHandler(this.btStichprobe_Click);
			// 
			// btRtf
			// 
			this.btRtf.Active = true;
			this.btRtf.Location = new System.Drawing.Point(494, 22);
			this.btRtf.Name = "btRtf";
			this.btRtf.Size = new System.Drawing.Size(72, 20);
			this.btRtf.Style = ((Sense.ButtonKeyb.StyleButton)(1));
			this.btRtf.TabIndex = 52;
			this.btRtf.TabStop = false;
			this.btRtf.Text = "Rtf";
			this.btRtf.Click += new System.EventHandler(this.btRtf_Click);
			// 
			// checkNurNh
			// 
			this.checkNurNh.AutoTransparent = true;
			this.checkNurNh.CheckBoxSize = new System.Drawing.Size(20, 20);
			this.checkNurNh.Location = new System.Drawing.Point(531, 108);
			this.checkNurNh.Name = "checkNurNh";
			this.checkNurNh.Size = new System.Drawing.Size(93, 37);
			this.checkNurNh.TabIndex = 53;
			this.checkNurNh.Text = "nur NH";
			this.checkNurNh.CheckStateChanged += new System.EventHandler(this.checkNurNh_CheckStateChanged);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// rtbAusdruck
			// 
			this.rtbAusdruck.BackColor = System.Drawing.Color.White;
			this.rtbAusdruck.Location = new System.Drawing.Point(364, 192);
			this.rtbAusdruck.Multiline = true;
			this.rtbAusdruck.Name = "rtbAusdruck";
			this.rtbAusdruck.ReadOnly = true;
			this.rtbAusdruck.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.rtbAusdruck.Size = new System.Drawing.Size(100, 96);
			this.rtbAusdruck.TabIndex = 51;
			this.rtbAusdruck.WordWrap = false;
			// 
			// FormVorschau
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(636, 300);
			this.Controls.Add(this.checkNurNh);
			this.Controls.Add(this.btRtf);
			this.Controls.Add(this.rtbAusdruck);
			this.Controls.Add(this.btStichprobe);
			this.Controls.Add(this.btNummernteil);
			this.Controls.Add(this.btZusammen);
			this.Controls.Add(this.btTitel);
			this.Controls.Add(this.btAusdruckStarten);
			this.Controls.Add(this.btAusdruck);
			this.Controls.Add(this.btLoeschen);
			this.Controls.Add(this.lbRo);
			this.Controls.Add(this.cbRo);
			this.Controls.Add(this.lbLos);
			this.Controls.Add(this.cbLos);
			this.Controls.Add(this.lbStkl);
			this.Controls.Add(this.cbStkl);
			this.Controls.Add(this.lbGu);
			this.Controls.Add(this.cbGu);
			this.Controls.Add(this.lbSo);
			this.Controls.Add(this.cbSo);
			this.Controls.Add(this.btStarten);
			this.Controls.Add(this.lbHA);
			this.Controls.Add(this.cbHA);
			this.Controls.Add(this.lbUeber);
			this.Controls.Add(this.listBox5);
			this.Controls.Add(this.listBox4);
			this.Controls.Add(this.listBox3);
			this.Controls.Add(this.listBox2);
			this.Controls.Add(this.btSonstige);
			this.Controls.Add(this.btStangen);
			this.Controls.Add(this.btSchichtholz);
			this.Controls.Add(this.btLangholz);
			this.Controls.Add(this.btGesamt);
			this.Controls.Add(this.btAbbruch);
			this.Controls.Add(this.btSelektiert);
			this.Controls.Add(this.btAllgemein);
			this.Controls.Add(this.listBox1);
			this.Location = new System.Drawing.Point(0, 52);
			this.Name = "FormVorschau";
			((System.ComponentModel.ISupportInitialize)(this.btAllgemein)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btSelektiert)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btAbbruch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbUeber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbHA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btStarten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbSo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbGu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbStkl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbLos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbRo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btLoeschen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btAusdruck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btAusdruckStarten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btTitel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btZusammen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btNummernteil)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btStichprobe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btRtf)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
		#endregion
	}
}
