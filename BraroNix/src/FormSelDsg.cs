/*
 * A menu form that leads from the current header record to the entry, sample, predefinition,
 * printout and firewood forms. InitDialog saves the record when returning from certain forms. It
 * then writes the header's name onto the first key of every menu keyboard and picks the keyboard
 * from the header type and iPage. Button handlers either switch to another form through
 * Globals.theApp or swap this form's keyboard and set iPage. iPage and the inherited Hilf persist
 * between visits and decide where Close and the four sample buttons lead.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sense;
using BraroNix;
using Resco.Controls.OutlookControls;

namespace BraroNix
{
	/// <summary>
	/// Dialog Auswahl Kopf, Holzdaten. Ausdruck
	/// </summary>
	public class FormSelDsg : Sense.FormKeyb	
	{
		private Sense.ButtonKeyb btKopfdaten;
		private Sense.ButtonKeyb btHolzdaten;
		private Sense.ButtonKeyb btSummarisch;
		private Sense.ButtonKeyb btBrennholz;
		private Sense.ButtonKeyb btStichproben;
		private Sense.ButtonKeyb btVordefinitionen;
		private Sense.ButtonKeyb btAusdruck;
		private Sense.ButtonKeyb btHolzdatenvorbelegung;
		private Sense.ButtonKeyb btBrennholzvorbelegung;
		private Sense.ButtonKeyb btLosbeschreibung;
		private Sense.ButtonKeyb btWaldort;
		private Sense.ButtonKeyb btStichprobeIL;
		private Sense.ButtonKeyb btStichprobeMiD;
		private Sense.ButtonKeyb btStichprobeStirn;
		private Sense.ButtonKeyb btStichprobeSektion;
		private Sense.ButtonKeyb btStiVorbel;
        /// <summary>
        /// 1: Stichprobe
        /// 2: Vordefinitionen
        /// 3: Brennholz
        /// </summary>
        public int iPage = 0;						
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Close-button visibility comes from the app-wide flags, and the form starts on the main
		/// selection keyboard.
		/// </summary>
		public FormSelDsg(Sense.ClassAppBase app, int theme) : base(app, theme)
		{
			//Required for Windows Form Designer support
			InitializeComponent();
			//normally no close on first dialog
			this.ShowCloseButton=Globals.theApp.bShowClose;
			this.ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;

			this.ActKeyboard = Keyboards.keyb_seldsg;
		}
		
		/// <summary>
		/// Steps back one level. Page 3 returns to formBrennholz and keeps iPage at 3. A
		/// predefinition or sample keyboard falls back to the main keyboard inside this form. From
		/// the main keyboard the form leaves to formSelFile.
		/// </summary>
		public override void btClose_Click(object sender, EventArgs e)
		{
			//in  last page Brennholzdaten, no keyboard change
			//back to Selverfahren in HolzPage and SummPage, else to seldsg
			if (this.iPage == 3)  //Brennholzpage
				Globals.theApp.SwitchToForm(Globals.theApp.formBrennholz);
			else
			{
				// Resetting here makes InitDialog show the main keyboard on the next visit.
				this.iPage = 0;
				if (this.ActKeyboard == Keyboards.keyb_selvordef)
					this.SetKeyboard(Keyboards.keyb_seldsg);
				//by Stichund StiVorbel
				else if (this.ActKeyboard == Keyboards.keyb_selverfahren)
					{
						this.SetKeyboard(Keyboards.keyb_seldsg);
						// Hilf 0 makes the four sample buttons open formStich again instead of
						// formStiVorbel.
						this.Hilf = 0;
						}

				else
					Globals.theApp.SwitchToForm(Globals.theApp.formSelFile);
			}
		}

	public override void InitDialog()
		{
			// The base initialisation runs first, so the keyboard chosen below is the one that
			// takes effect.
			base.InitDialog();

			//ohne LoadDB wird ein leerer Datensatz geschrieben
			//nur bei Aufruf aus Kopf, Holz, formEinzelNH und Stichprobe

			if ((Globals.theApp.oldForm == Globals.theApp.formKopf) ||
				(Globals.theApp.oldForm == Globals.theApp.formHolz) ||
				(Globals.theApp.oldForm == Globals.theApp.formEinzelNH) ||
				(Globals.theApp.oldForm == Globals.theApp.formStich))
			{
				// Both indexes are captured before Sichern(true, 0) and written back after it. The
				// current header and pile-header positions therefore stay the same whatever
				// Sichern does with them.
				int iIndexKopf = Globals.theApp.dsKopf.Index;
				int iIndexPolterkopf = Globals.theApp.dsPolterKopf.Index;
				Globals.theApp.Sichern(true, 0);

				//Restlicher Index zurückstellen
				Globals.theApp.dsKopf.Index = iIndexKopf;
				Globals.theApp.dsPolterKopf.Index = iIndexPolterkopf;
			}
			//---------------------------------------------

			Keyboards.keyb_seldsg.keys[0].Text1 = Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(' ');
			Keyboards.keyb_seldsgnh.keys[0].Text1 = Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(' ');
			Keyboards.keyb_selverfahren.keys[0].Text1 = Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(' ');
			Keyboards.keyb_selallverfahren.keys[0].Text1 = Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(' ');
			Keyboards.keyb_selvordef.keys[0].Text1 = Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(' ');

			// Headers of type "X" always get keyb_seldsgnh, whatever iPage holds.
			if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() == "X")
			{
				this.SetKeyboard(Keyboards.keyb_seldsgnh);
			}
			else
			{
				// iPage 0 to 3 map to main, sample, predefinition and all-methods keyboards. Any
				// other value leaves the current keyboard in place.
				if (this.iPage == 0)
					this.SetKeyboard(Keyboards.keyb_seldsg);
				if (this.iPage == 1)
					this.SetKeyboard(Keyboards.keyb_selverfahren);
				if (this.iPage == 2)
					this.SetKeyboard(Keyboards.keyb_selvordef);
				if (this.iPage == 3)
					this.SetKeyboard(Keyboards.keyb_selallverfahren);
			}
		}

		//-------------------------------------

		private void btKopfdaten_Click(object sender, EventArgs e)
		{
			Globals.theApp.formKopf.Hilf = 0;
			Globals.theApp.SwitchToForm(Globals.theApp.formKopf);
		}

		private void btHolzdaten_Click(object sender, EventArgs e)
		{
			// Substring(0, 10) needs the formatted name to be at least ten characters long,
			// otherwise it throws. A name starting with "MODELL-HAB" blocks entry and shows a
			// message instead.
			if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0,10) == "MODELL-HAB")
			{
				this.theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
				return;
			}

			// Type "X" headers use formEinzelNH. All others use formHolz in single-entry mode.
			if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() == "X")
				Globals.theApp.SwitchToForm(Globals.theApp.formEinzelNH);
			else
			{
				Globals.theApp.formHolz.bSummarisch = false;
				Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
			}
		}

		private void btSummarisch_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0,10) == "MODELL-HAB")
			{
				this.theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
				return;
			}
			// Opens the same formHolz as the entry button, but with bSummarisch set to true.
			Globals.theApp.formHolz.bSummarisch = true;
			Globals.theApp.SwitchToForm(Globals.theApp.formHolz);
		}

		private void btBrennholz_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) == "MODELL-HAB")
			{
				this.theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
				return;
			}

			Globals.theApp.SwitchToForm(Globals.theApp.formBrennholz);
		}

		private void btVordefinitionen_Click(object sender, EventArgs e)
		{
			//auch im Modell zulassen
			SetKeyboard(Keyboards.keyb_selvordef);
			// iPage 2 brings the predefinition keyboard back after a return and lets Close step
			// back to the main keyboard. Unlike the other data buttons, this one has no
			// model-header check.
			iPage=2;
		}

		private void btStichproben_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) == "MODELL-HAB")
			{
				this.theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
				return;
			}

			// The sample keyboard is shown with whatever Hilf currently holds, so the sample
			// buttons below target formStich only when Hilf is 0.
			this.SetKeyboard(Keyboards.keyb_selverfahren);
			this.iPage=1;
		}

		private void btAusdruck_Click(object sender, EventArgs e)
		{
			if (Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().Substring(0, 10) == "MODELL-HAB")
			{
				this.theApp.ShowMessageOk("!!! MODELL-HAB !!!\nKeine Eingabe erlaubt!");
				return;
			}

			Globals.theApp.SwitchToForm(Globals.theApp.formVorschau);
		}

		private void btWaldort_Click(object sender, EventArgs e)
		{
			// Waldort is opened with Hilf 1, while header and lot description get 0.
			Globals.theApp.formWaldort.Hilf = 1;
			Globals.theApp.SwitchToForm(Globals.theApp.formWaldort);
		}

		private void btLosbeschreibung_Click(object sender, EventArgs e)
		{
			Globals.theApp.formLos.Hilf = 0;
			Globals.theApp.SwitchToForm(Globals.theApp.formLos);
		}

		private void btHolzdatenvorbelegung_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm(Globals.theApp.formVorbel);
		}

		private void btBrennholzvorbelegung_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm(Globals.theApp.formBrennVorbel);
		}

		private void btStichprobeIL_Click(object sender, EventArgs e)
		{
			// Hilf 0, set by Close, opens formStich, and any other value opens formStiVorbel. The
			// target's Hilf receives 1, 2, 3 or 4 for IL, MiD, Stirn and Sektion respectively.
			if (this.Hilf == 0)
			{
				Globals.theApp.formStich.Hilf = 1;
				Globals.theApp.SwitchToForm(Globals.theApp.formStich);
			}
			else
			{
				Globals.theApp.formStiVorbel.Hilf = 1;
				Globals.theApp.SwitchToForm(Globals.theApp.formStiVorbel);
			}
		}

		private void btStichprobeMiD_Click(object sender, EventArgs e)
		{
			if (this.Hilf == 0)
			{
				Globals.theApp.formStich.Hilf = 2;
				Globals.theApp.SwitchToForm(Globals.theApp.formStich);
			}
			else
			{
				Globals.theApp.formStiVorbel.Hilf = 2;
				Globals.theApp.SwitchToForm(Globals.theApp.formStiVorbel);
			}
		}

		private void btStichprobeStirn_Click(object sender, EventArgs e)
		{
			if (this.Hilf == 0)
			{
				Globals.theApp.formStich.Hilf = 3;
				Globals.theApp.SwitchToForm(Globals.theApp.formStich);
			}
			else
			{
				Globals.theApp.formStiVorbel.Hilf = 3;
				Globals.theApp.SwitchToForm(Globals.theApp.formStiVorbel);
			}
		}

		private void btStichprobeSektion_Click(object sender, EventArgs e)
		{
			if (this.Hilf == 0)
			{
				Globals.theApp.formStich.Hilf = 4;
				Globals.theApp.SwitchToForm(Globals.theApp.formStich);
			}
			else
			{
				Globals.theApp.formStiVorbel.Hilf = 4;
				Globals.theApp.SwitchToForm(Globals.theApp.formStiVorbel);
			}

		}

		private void btStiVorbel_Click(object sender, EventArgs e)
		{
			// Shows the same sample keyboard as btStichproben. Hilf 1 redirects the four sample
			// buttons to formStiVorbel.
			this.Hilf = 1;
			this.SetKeyboard(Keyboards.keyb_selverfahren);
			this.iPage=1;
		}

		/// <summary>
		///OnFormClosing: Zuweisung wegen Exit, nach MessageBox-Antwort.
		///Aktiv c-While-Schleife in ClassApp. 
		///In ClassSense eventHandler FormClosing
		/// </summary>
		/// <param name="e"></param>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The confirmation is asked only while an active form exists. "Yes" clears the active
			// form and then runs the base closing. "No" cancels the close. With no active form,
			// neither the base closing nor a cancel happens.
			if (Globals.theApp.activeForm != null)
				if (Globals.theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == DialogResult.Yes)
				{
					Globals.theApp.SwitchToForm(null);
					base.OnFormClosing(e);
				}
				else
					e.Cancel = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, and the base form is
			// disposed in every case.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btKopfdaten = new ButtonKeyb();
			this.btHolzdaten = new ButtonKeyb();
			this.btSummarisch = new ButtonKeyb();
			this.btBrennholz = new ButtonKeyb();
			this.btStichproben = new ButtonKeyb();
			this.btVordefinitionen = new ButtonKeyb();
			this.btAusdruck = new ButtonKeyb();
			this.btHolzdatenvorbelegung = new ButtonKeyb();
			this.btBrennholzvorbelegung = new ButtonKeyb();
			this.btLosbeschreibung = new ButtonKeyb();
			this.btWaldort = new ButtonKeyb();
			this.btStichprobeIL = new ButtonKeyb();
			this.btStichprobeMiD = new ButtonKeyb();
			this.btStichprobeStirn = new ButtonKeyb();
			this.btStichprobeSektion = new ButtonKeyb();
			this.btStiVorbel = new ButtonKeyb();
			this.SuspendLayout();
			// 
			// btKopfdaten
			// 
			this.btKopfdaten.Location = new System.Drawing.Point(42, 11);
			this.btKopfdaten.Name = "btKopfdaten";
			this.btKopfdaten.Size = new System.Drawing.Size(124, 20);
			this.btKopfdaten.TabIndex = 3;
			this.btKopfdaten.Text = "Kopfsatz des HABs";
			this.btKopfdaten.Click += new System.EventHandler(this.btKopfdaten_Click);
			// 
			// btHolzdaten
			// 
			this.btHolzdaten.Location = new System.Drawing.Point(2, 59);
			this.btHolzdaten.Name = "btHolzdaten";
			this.btHolzdaten.Size = new System.Drawing.Size(134, 52);
			this.btHolzdaten.TabIndex = 4;
			this.btHolzdaten.Text = "Holzdatenerfassung";
			this.btHolzdaten.Click += new System.EventHandler(this.btHolzdaten_Click);
			// 
			// btSummarisch
			// 
			this.btSummarisch.Location = new System.Drawing.Point(2, 59);
			this.btSummarisch.Name = "btSummarisch";
			this.btSummarisch.Size = new System.Drawing.Size(134, 52);
			this.btSummarisch.TabIndex = 4;
			this.btSummarisch.Text = "Summarisch";
			this.btSummarisch.Click += new System.EventHandler(this.btSummarisch_Click);
			// 
			// btBrennholz
			// 
			this.btBrennholz.Location = new System.Drawing.Point(2, 59);
			this.btBrennholz.Name = "btBrennholz";
			this.btBrennholz.Size = new System.Drawing.Size(134, 52);
			this.btBrennholz.TabIndex = 4;
			this.btBrennholz.Text = "Brennholz";
			this.btBrennholz.Click += new System.EventHandler(this.btBrennholz_Click);
			// 
			// btStichproben
			// 
			this.btStichproben.Location = new System.Drawing.Point(145, 59);
			this.btStichproben.Name = "btStichproben";
			this.btStichproben.Size = new System.Drawing.Size(84, 52);
			this.btStichproben.TabIndex = 5;
			this.btStichproben.Text = "Stichproben";
			this.btStichproben.Click += new System.EventHandler(this.btStichproben_Click);
			// 
			// btVordefinitionen
			// 
			this.btVordefinitionen.Location = new System.Drawing.Point(42, 35);
			this.btVordefinitionen.Name = "btVordefinitionen";
			this.btVordefinitionen.Size = new System.Drawing.Size(124, 20);
			this.btVordefinitionen.TabIndex = 6;
			this.btVordefinitionen.Text = "Vordefinitionen";
			this.btVordefinitionen.Click += new System.EventHandler(this.btVordefinitionen_Click);
			// 
			// btAusdruck
			// 
			this.btAusdruck.Location = new System.Drawing.Point(2, 115);
			this.btAusdruck.Name = "btAusdruck";
			this.btAusdruck.Size = new System.Drawing.Size(227, 20);
			this.btAusdruck.TabIndex = 7;
			this.btAusdruck.Text = "Ausdruck";
			this.btAusdruck.Click += new System.EventHandler(this.btAusdruck_Click);
			// 
			// btHolzdatenvorbelegung
			// 
			this.btHolzdatenvorbelegung.Location = new System.Drawing.Point(2, 187);
			this.btHolzdatenvorbelegung.Name = "btHolzdatenvorbelegung";
			this.btHolzdatenvorbelegung.Size = new System.Drawing.Size(134, 20);
			this.btHolzdatenvorbelegung.TabIndex = 10;
			this.btHolzdatenvorbelegung.Text = "Holzdatenvorbelegung";
			this.btHolzdatenvorbelegung.Click += new System.EventHandler(this.btHolzdatenvorbelegung_Click);
			// 
			// btBrennholzvorbelegung
			// 
			this.btBrennholzvorbelegung.Location = new System.Drawing.Point(2, 187);
			this.btBrennholzvorbelegung.Name = "btBrennholzvorbelegung";
			this.btBrennholzvorbelegung.Size = new System.Drawing.Size(134, 20);
			this.btBrennholzvorbelegung.TabIndex = 10;
			this.btBrennholzvorbelegung.Text = "Brennholzvorbelegung";
			this.btBrennholzvorbelegung.Click += new System.EventHandler(this.btBrennholzvorbelegung_Click);
			// 
			// btLosbeschreibung
			// 
			this.btLosbeschreibung.Location = new System.Drawing.Point(2, 163);
			this.btLosbeschreibung.Name = "btLosbeschreibung";
			this.btLosbeschreibung.Size = new System.Drawing.Size(134, 20);
			this.btLosbeschreibung.TabIndex = 9;
			this.btLosbeschreibung.Text = "Losbeschreibung";
			this.btLosbeschreibung.Click += new System.EventHandler(this.btLosbeschreibung_Click);
			// 
			// btWaldort
			// 
			this.btWaldort.Location = new System.Drawing.Point(2, 139);
			this.btWaldort.Name = "btWaldort";
			this.btWaldort.Size = new System.Drawing.Size(134, 20);
			this.btWaldort.TabIndex = 8;
			this.btWaldort.Text = "Waldort";
			this.btWaldort.Click += new System.EventHandler(this.btWaldort_Click);
			// 
			// btStichprobeIL
			// 
			this.btStichprobeIL.Location = new System.Drawing.Point(145, 139);
			this.btStichprobeIL.Name = "btStichprobeIL";
			this.btStichprobeIL.Size = new System.Drawing.Size(134, 20);
			this.btStichprobeIL.TabIndex = 11;
			this.btStichprobeIL.Text = "Stichprobe IL";
			this.btStichprobeIL.Click += new System.EventHandler(this.btStichprobeIL_Click);
			// 
			// btStichprobeMiD
			// 
			this.btStichprobeMiD.Location = new System.Drawing.Point(142, 165);
			this.btStichprobeMiD.Name = "btStichprobeMiD";
			this.btStichprobeMiD.Size = new System.Drawing.Size(134, 20);
			this.btStichprobeMiD.TabIndex = 12;
			this.btStichprobeMiD.Text = "Stichprobe MiD";
			this.btStichprobeMiD.Click += new System.EventHandler(this.btStichprobeMiD_Click);
			// 
			// btStichprobeStirn
			// 
			this.btStichprobeStirn.Location = new System.Drawing.Point(142, 187);
			this.btStichprobeStirn.Name = "btStichprobeStirn";
			this.btStichprobeStirn.Size = new System.Drawing.Size(134, 20);
			this.btStichprobeStirn.TabIndex = 13;
			this.btStichprobeStirn.Text = "Stichprobe Stirn";
			this.btStichprobeStirn.Click += new System.EventHandler(this.btStichprobeStirn_Click);
			// 
			// btStichprobeSektion
			// 
			this.btStichprobeSektion.Location = new System.Drawing.Point(142, 213);
			this.btStichprobeSektion.Name = "btStichprobeSektion";
			this.btStichprobeSektion.Size = new System.Drawing.Size(134, 20);
			this.btStichprobeSektion.TabIndex = 14;
			this.btStichprobeSektion.Text = "Stichprobe Sektion";
			this.btStichprobeSektion.Click += new System.EventHandler(this.btStichprobeSektion_Click);
			// 
			// btStiVorbel
			// 
			this.btStiVorbel.Location = new System.Drawing.Point(2, 213);
			this.btStiVorbel.Name = "btStiVorbel";
			this.btStiVorbel.Size = new System.Drawing.Size(134, 20);
			this.btStiVorbel.TabIndex = 15;
			this.btStiVorbel.Text = "StiVorbel";
			this.btStiVorbel.Click += new System.EventHandler(this.btStiVorbel_Click);
			// 
			// FormSelDsg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(287, 294);
			this.Controls.Add(this.btStiVorbel);
			this.Controls.Add(this.btStichprobeSektion);
			this.Controls.Add(this.btStichprobeStirn);
			this.Controls.Add(this.btStichprobeMiD);
			this.Controls.Add(this.btStichprobeIL);
			this.Controls.Add(this.btHolzdatenvorbelegung);
			this.Controls.Add(this.btBrennholzvorbelegung);
			this.Controls.Add(this.btLosbeschreibung);
			this.Controls.Add(this.btWaldort);
			this.Controls.Add(this.btAusdruck);
			this.Controls.Add(this.btVordefinitionen);
			this.Controls.Add(this.btStichproben);
			this.Controls.Add(this.btBrennholz);
			this.Controls.Add(this.btSummarisch);
			this.Controls.Add(this.btHolzdaten);
			this.Controls.Add(this.btKopfdaten);
			this.Name = "FormSelDsg";
			this.Controls.SetChildIndex(this.btKopfdaten, 0);
			this.Controls.SetChildIndex(this.btHolzdaten, 0);
			this.Controls.SetChildIndex(this.btSummarisch, 0);
			this.Controls.SetChildIndex(this.btBrennholz, 0);
			this.Controls.SetChildIndex(this.btStichproben, 0);
			this.Controls.SetChildIndex(this.btVordefinitionen, 0);
			this.Controls.SetChildIndex(this.btAusdruck, 0);
			this.Controls.SetChildIndex(this.btWaldort, 0);
			this.Controls.SetChildIndex(this.btLosbeschreibung, 0);
			this.Controls.SetChildIndex(this.btHolzdatenvorbelegung, 0);
			this.Controls.SetChildIndex(this.btStichprobeIL, 0);
			this.Controls.SetChildIndex(this.btStichprobeMiD, 0);
			this.Controls.SetChildIndex(this.btStichprobeStirn, 0);
			this.Controls.SetChildIndex(this.btStichprobeSektion, 0);
			this.Controls.SetChildIndex(this.btStiVorbel, 0);
			this.ResumeLayout(false);
		}
	}
}
