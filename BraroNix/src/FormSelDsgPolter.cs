/*
 * Selection dialog for a Polter HAB that offers two keys: one opens formPolterKopf and the other
 * opens formPolterSatz. Closing the dialog returns to formSelPolter, and all navigation goes
 * through Globals.theApp.SwitchToForm. On return from either child form, InitDialog saves through
 * Sichern while keeping the dsKopf and dsPolterKopf record indexes. It then labels the first
 * keyboard key with the Hab_Name value, trimmed of trailing spaces.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BraroNix
{
	/// <summary>
	/// Dialog A - Datensatzausgabe
	/// </summary>
	public class FormSelDsgPolter : Sense.FormKeyb
	{
		private Sense.ButtonKeyb btKopfdaten;
		private Sense.ButtonKeyb btPolterdaten;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormSelDsgPolter(Sense.ClassAppBase app, int theme)
			: base(app, theme)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.ShowCloseButton = Globals.theApp.bShowClose;
			this.ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
			this.ActKeyboard = Keyboards.keyb_seldsgpolter;
		}

		public override void btClose_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm(Globals.theApp.formSelPolter);
		}

		public override void InitDialog()
		{
			base.InitDialog();

			if (Globals.theApp.oldForm == Globals.theApp.formPolterKopf || Globals.theApp.oldForm == Globals.theApp.formPolterSatz)
			{
				// save HAB-buffer
				int iHabIndexTemp = Globals.theApp.dsKopf.Index;
				int iPolterIndexTemp = Globals.theApp.dsPolterKopf.Index;
				// Whatever Sichern(true, 0) does to dsKopf.Index and dsPolterKopf.Index, the lines
				// around it restore both to their prior values, so the dialog keeps the same
				// records current.
				Globals.theApp.Sichern(true, 0);
				Globals.theApp.dsKopf.Index = iHabIndexTemp;
				Globals.theApp.dsPolterKopf.Index = iPolterIndexTemp;
			}

			// The key text is set before SetKeyboard so that the key shows the current name.
			// TrimEnd removes only trailing spaces.
			Keyboards.keyb_seldsgpolter.keys[0].Text1 = Globals.theApp.dsPolterKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(new char[] { ' ' });
			SetKeyboard(Keyboards.keyb_seldsgpolter);
		}

		private void btKopfdaten_Click(object sender, EventArgs e)
		{
			// Hilf is reset to 0 every time formPolterKopf is opened from this dialog.
			Globals.theApp.formPolterKopf.Hilf = 0;
			Globals.theApp.SwitchToForm(Globals.theApp.formPolterKopf);
		}

		private void btPolterdaten_Click(object sender, EventArgs e)
		{
			Globals.theApp.SwitchToForm(Globals.theApp.formPolterSatz);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The yes/no prompt appears only while activeForm is set. Yes clears the active form
			// and then runs the base closing, while No cancels the close.
			if (Globals.theApp.activeForm != null)
				if (Globals.theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == DialogResult.Yes)
				{
					Globals.theApp.SwitchToForm(null);
					base.OnFormClosing(e);
				}
				else
					e.Cancel = true;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btKopfdaten = new Sense.ButtonKeyb();
			this.btPolterdaten = new Sense.ButtonKeyb();
			((System.ComponentModel.ISupportInitialize)(this.btKopfdaten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btPolterdaten)).BeginInit();
			this.SuspendLayout();
			// 
			// btKopfdaten
			// 
			this.btKopfdaten.Active = true;
			this.btKopfdaten.Location = new System.Drawing.Point(42, 11);
			this.btKopfdaten.Name = "btKopfdaten";
			this.btKopfdaten.Size = new System.Drawing.Size(124, 20);
			this.btKopfdaten.Style = Sense.ButtonKeyb.StyleType.Key;
			this.btKopfdaten.TabIndex = 3;
			this.btKopfdaten.TabStop = false;
			this.btKopfdaten.Text = "Kopfsatz des HABs";
			this.btKopfdaten.Click += new System.EventHandler(this.btKopfdaten_Click);
			// 
			// btPolterdaten
			// 
			this.btPolterdaten.Active = true;
			this.btPolterdaten.Location = new System.Drawing.Point(2, 59);
			this.btPolterdaten.Name = "btPolterdaten";
			this.btPolterdaten.Size = new System.Drawing.Size(134, 52);
			this.btPolterdaten.Style = Sense.ButtonKeyb.StyleType.Key;
			this.btPolterdaten.TabIndex = 4;
			this.btPolterdaten.TabStop = false;
			this.btPolterdaten.Text = "Polterdaten";
			this.btPolterdaten.Click += new System.EventHandler(this.btPolterdaten_Click);
			// 
			// FormSelDsgPolter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(287, 294);
			this.Controls.Add(this.btPolterdaten);
			this.Controls.Add(this.btKopfdaten);
			this.Name = "FormSelDsgPolter";
			((System.ComponentModel.ISupportInitialize)(this.btKopfdaten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btPolterdaten)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
