/*
 * Shows an information dialog: a list box of text lines that callers fill through the public
 * lbLines, and one OK button that closes the form. On load, controls are laid out on a 600×500
 * design grid scaled by the app's factors, and the form is centred over the app's active form. In
 * full-screen mode the form has no border, so Paint draws its own title strip and frame in the
 * panel colour and hides the taskbar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TaskbarHide;

namespace BraroNix
{
	public class FormInfo : Form
	{
		private IContainer components = null;
		private Sense.ClassAppBase theApp;
		private Sense.MyButton btJa;
		public ListBox lbLines;

		public FormInfo(Sense.ClassAppBase app, int theme)
		{
			// theApp is only stored after the designer setup, but Load and Paint both read it, so
			// it is set before the form can be shown.
			this.InitializeComponent();
			this.theApp = app;
		}

		private void FormInfo_Paint(object sender, PaintEventArgs e)
		{
			if (this.theApp.bFullScreen)
			{
				SolidBrush brush = new SolidBrush(this.theApp.BackColorPanel);
				SolidBrush brush2 = new SolidBrush(this.theApp.activeForm.lbHeader.ForeColor);
				Font font = new Font(this.theApp.FontGeneral, this.theApp.FontSizeLabel[0], this.theApp.FontStyleLabel[0]);
				// The title strip height is PanelTopHeight scaled vertically; for example, 40 with
				// fFactorY 1.5 gives a 60-pixel strip.
				Rectangle rect = new Rectangle(0, 0, base.Width, (int)((float)this.theApp.PanelTopHeight * this.theApp.fFactorY));
				e.Graphics.FillRectangle(brush, rect);
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Near;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(" " + this.Text, font, brush2, rect, format);
				// Draws a frame below the strip, with a pen 10 units wide scaled by fFactorX.
				e.Graphics.DrawRectangle(new Pen(this.theApp.BackColorPanel, (float)(10f * this.theApp.fFactorX)), 0, rect.Height, base.Width, base.Height - rect.Height);
				base.BringToFront();

				// Runs on every full-screen repaint, so the taskbar is hidden again each time the
				// form is redrawn.
				Taskbar.Hide();
			}
		}
       
		private void FormInfo_Load(object sender, EventArgs e)
		{
			if (this.theApp.bFullScreen)
			{
				base.FormBorderStyle = FormBorderStyle.None;
			}
			else
			{
				base.FormBorderStyle = FormBorderStyle.FixedSingle;
			}
			base.Icon = BraroNix.Properties.Resources.Icon1;
			base.ShowInTaskbar = false;
			// Each bound is a design value times a scale factor; with fFactorX 2, the list starts
			// at x=20 and is 1160 pixels wide.
			this.lbLines.Bounds = new Rectangle((int)(10f * ((Sense.ClassAppBase)Globals.theApp).fFactorX), (int)(50f * ((Sense.ClassAppBase)Globals.theApp).fFactorY), (int)(580f * ((Sense.ClassAppBase)Globals.theApp).fFactorX), (int)(400f * ((Sense.ClassAppBase)Globals.theApp).fFactorY));
			this.lbLines.Font = new Font(FontFamily.GenericSansSerif, (float)(19f * ((Sense.ClassAppBase)Globals.theApp).fFactorFont), FontStyle.Bold);
			this.btJa.Bounds = new Rectangle((int)(175f * ((Sense.ClassAppBase)Globals.theApp).fFactorX), (int)(445f * ((Sense.ClassAppBase)Globals.theApp).fFactorY), (int)(250f * ((Sense.ClassAppBase)Globals.theApp).fFactorX), (int)(50f * ((Sense.ClassAppBase)Globals.theApp).fFactorY));
			if (!((Sense.ClassAppBase)Globals.theApp).bFullScreen)
			{
				// Windowed mode has a system title bar, so both controls move up 40 scaled units.
				this.lbLines.Top -= (int)(40f * ((Sense.ClassAppBase)Globals.theApp).fFactorY);
				this.btJa.Top -= (int)(40f * ((Sense.ClassAppBase)Globals.theApp).fFactorY);
			}
			base.Size = new Size((int)(600f * ((Sense.ClassAppBase)Globals.theApp).fFactorX), (int)(500f * ((Sense.ClassAppBase)Globals.theApp).fFactorY));
			// Centres the form within the app's iWidth by iHeight area; for example, iWidth 800
			// and width 600 put it 100 pixels right of the active form's left edge.
			base.Location = new Point(this.theApp.activeForm.Left + (this.theApp.iWidth - base.Width) / 2, this.theApp.activeForm.Top + (this.theApp.iHeight - base.Height) / 2);
			this.btJa.Font = new Font(this.theApp.FontGeneral, this.theApp.FontSizeButton[3], this.theApp.FontStyleButton[3]);
			this.btJa.ForeColor = Color.White;
			this.btJa.BorderStyle = Resco.Controls.RescoBorderStyle.None;
			this.btJa.ButtonStyle = 0;
			this.btJa.BackColor = this.theApp.BackColorKey;
			this.btJa.FocusedBorderColor = Color.Red;
			this.btJa.BorderSize = 2;
			this.btJa.Focus();
		}

		private void btJa_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInfo));
            this.btJa = new Sense.MyButton();
            this.lbLines = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.btJa)).BeginInit();
            this.SuspendLayout();
            // 
            // btJa
            // 
            this.btJa.Active = true;
            this.btJa.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btJa.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btJa.Location = new System.Drawing.Point(141, 286);
            this.btJa.Name = "btJa";
            this.btJa.Size = new System.Drawing.Size(75, 23);
            this.btJa.Style = 3;
            this.btJa.TabIndex = 4;
            this.btJa.TabStop = false;
            this.btJa.Text = "OK";
            this.btJa.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btJa.Click += new System.EventHandler(this.btJa_Click);
            // 
            // lbLines
            // 
            this.lbLines.Location = new System.Drawing.Point(52, 29);
            this.lbLines.Name = "lbLines";
            this.lbLines.Size = new System.Drawing.Size(360, 212);
            this.lbLines.TabIndex = 6;
            // 
            // FormInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(453, 374);
            this.Controls.Add(this.lbLines);
            this.Controls.Add(this.btJa);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Allgemeine Information";
            this.Load += new System.EventHandler(this.FormInfo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormInfo_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.btJa)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
