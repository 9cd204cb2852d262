/*
 * Builds three message windows on top of the shared ClassAppBase, which supplies fonts, scale
 * factors, orientation and the full-screen flag. Form4Question is a modal four-button question
 * whose answer comes back as DialogResult Yes, No, Ignore (the third button) or Cancel. Its
 * constructor fills the texts and then calls SetApp, which scales the layout, wires the button
 * handlers and starts a one-shot timer that sets the first focus. FormFullMessage lays a black
 * banner over the active form's client area, and FormInfo shows a small black notice box. Both
 * need theApp set before Show is called.
 */
namespace Sense
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class Form4Question : System.Windows.Forms.Form
	{
		private ClassAppBase theapp;
		private System.Windows.Forms.Label lbText;
		private MyButton btYes;
		private MyButton btNo;
		private MyButton btAll;
		private MyButton btCancel;
		/// <summary>
		/// One-shot timer. Its first tick moves focus to the button chosen by focus.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Picks the button that gets focus on the first tick: 1 Yes, 2 No, 3 All, 4 Cancel. Any
		/// other value leaves focus where the form puts it.
		/// </summary>
		private int focus;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first because it creates the label and buttons that are
		/// filled here. SetApp runs last because it sizes the form and wires the handlers.
		/// </summary>
		public Form4Question(ClassAppBase app, string strCaption, string strText, string strJa, string strNein, string strAlle, string strAbbrechen, int iFocus)
		{
			// Erforderlich für die Windows Form-Designerunterstützung
			InitializeComponent();
			ShowIcon = false;
			ShowInTaskbar = false;
			this.Text = strCaption;
			lbText.Text = strText;
			btYes.Text = strJa;
			btNo.Text = strNein;
			btAll.Text = strAlle;
			btCancel.Text = strAbbrechen;
			focus = iFocus;
			this.SetApp(app);
		}

		/// <summary>
		/// Create from Open control, set all parameters
		/// </summary>
		/// <param name="app">Root App</param>
		public void SetApp(ClassAppBase app)
		{
			theApp = app;
			// Without a border there is no system caption, so in full screen Form4Question_Paint
			// draws the caption strip itself.
			if (theApp.bFullScreen)
				this.FormBorderStyle = FormBorderStyle.None;
			this.BackColor = Color.White;

			// The label uses the app's label font at index 0. All four buttons use the button font
			// at index 3.
			lbText.Font = new System.Drawing.Font(theApp.FontGeneral, theApp.FontSizeLabel[0], theApp.FontStyleLabel[0]);
			btYes.Font = new System.Drawing.Font(theApp.FontGeneral, theApp.FontSizeButton[3], theApp.FontStyleButton[3]);
			btYes.ForeColor = Color.White;
			btNo.Font = new System.Drawing.Font(theApp.FontGeneral, theApp.FontSizeButton[3], theApp.FontStyleButton[3]);
			btNo.ForeColor = Color.White;
			btAll.Font = new System.Drawing.Font(theApp.FontGeneral, theApp.FontSizeButton[3], theApp.FontStyleButton[3]);
			btAll.ForeColor = Color.White;
			btCancel.Font = new System.Drawing.Font(theApp.FontGeneral, theApp.FontSizeButton[3], theApp.FontStyleButton[3]);
			btCancel.ForeColor = Color.White;

			btYes.BorderStyle = 0;
			btYes.ButtonStyle = 0;
			btYes.BackColor = theApp.BackColorKey;
			
			btNo.BorderStyle = 0;
			btNo.ButtonStyle = 0;
			btNo.BackColor = theApp.BackColorKey;

			btAll.BorderStyle = 0;
			btAll.ButtonStyle = 0;
			btAll.BackColor = theApp.BackColorKey;

			btCancel.BorderStyle = 0;
			btCancel.ButtonStyle = 0;
			btCancel.BackColor = theApp.BackColorKey;

			// In full screen the client area grows by PanelTopHeight and the label moves down by
			// the same amount, leaving room for the painted header strip.
			int add = 0;
			if (theApp.bFullScreen) add = theApp.PanelTopHeight;

			// Landscape example with factors 1 and add 30: client area 510x280, label top 70,
			// buttons at y 220 and 50 tall, leaving a 10-pixel bottom margin. Buttons sit at x 10,
			// 135, 260 and 385, each 115 wide with 10-pixel gaps, ending at 500 of 510.
			if (theApp.orientation == ClassAppBase.Orientation.Quer)
			{
				this.ClientSize = new Size((int)(510 * theApp.fFactorX), (int)((250 + add) * theApp.fFactorY));
				lbText.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(40 * theApp.fFactorY) + (int)(add * theApp.fFactorY), (int)(490 * theApp.fFactorX), (int)(135 * theApp.fFactorY));
				btYes.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(this.ClientSize.Height - 60 * theApp.fFactorY), (int)(115 * theApp.fFactorX), (int)(50 * theApp.fFactorY));
				btNo.Bounds = new Rectangle((int)(135 * theApp.fFactorX), (int)(this.ClientSize.Height - 60 * theApp.fFactorY), (int)(115 * theApp.fFactorX), (int)(50 * theApp.fFactorY));
				btAll.Bounds = new Rectangle((int)(260 * theApp.fFactorX), (int)(this.ClientSize.Height - 60 * theApp.fFactorY), (int)(115 * theApp.fFactorX), (int)(50 * theApp.fFactorY));
				btCancel.Bounds = new Rectangle((int)(385 * theApp.fFactorX), (int)(this.ClientSize.Height - 60 * theApp.fFactorY), (int)(115 * theApp.fFactorX), (int)(50 * theApp.fFactorY));
			}
			else
			{
				// Portrait is 25 units taller, and its buttons are 75 tall, placed 85 above the
				// bottom edge.
				this.ClientSize = new Size((int)(510 * theApp.fFactorX), (int)((275 + add) * theApp.fFactorY));
				lbText.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(40 * theApp.fFactorY) + (int)(add * theApp.fFactorY), (int)(490 * theApp.fFactorX), (int)(135 * theApp.fFactorY));
				btYes.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(this.ClientSize.Height - 85 * theApp.fFactorY), (int)(115 * theApp.fFactorX), (int)(75 * theApp.fFactorY));
				btNo.Bounds = new Rectangle((int)(135 * theApp.fFactorX), (int)(this.ClientSize.Height - 85 * theApp.fFactorY), (int)(115 * theApp.fFactorX), (int)(75 * theApp.fFactorY));
				btAll.Bounds = new Rectangle((int)(260 * theApp.fFactorX), (int)(this.ClientSize.Height - 85 * theApp.fFactorY), (int)(115 * theApp.fFactorX), (int)(75 * theApp.fFactorY));
				btCancel.Bounds = new Rectangle((int)(385 * theApp.fFactorX), (int)(this.ClientSize.Height - 85 * theApp.fFactorY), (int)(115 * theApp.fFactorX), (int)(75 * theApp.fFactorY));
			}

			this.StartPosition = FormStartPosition.CenterParent;

			// Each call to SetApp adds these handlers again, so SetApp is meant to run once per
			// form instance; the constructor already calls it.
			btCancel.Click += new EventHandler(btCancel_Click);
			btCancel.KeyDown += new KeyEventHandler(btCancel_KeyDown);

			btAll.Click += new EventHandler(btAll_Click);
			btAll.KeyDown += new KeyEventHandler(btAll_KeyDown);

			btNo.Click += new EventHandler(btNo_Click);
			btNo.KeyDown += new KeyEventHandler(btNo_KeyDown);

			btYes.Click += new EventHandler(btYes_Click);
			btYes.KeyDown += new KeyEventHandler(btYes_KeyDown);

			// All four buttons share one Enter and one Leave handler, which mark the focused
			// button with a border.
			btCancel.Enter += new EventHandler(btYes_Enter);
			btCancel.Leave += new EventHandler(btYes_Leave);
			btAll.Enter += new EventHandler(btYes_Enter);
			btAll.Leave += new EventHandler(btYes_Leave);
			btNo.Enter += new EventHandler(btYes_Enter);
			btNo.Leave += new EventHandler(btYes_Leave);
			btYes.Enter += new EventHandler(btYes_Enter);
			btYes.Leave += new EventHandler(btYes_Leave);
			// A Windows Forms timer ticks only from the message loop, so the first focus is
			// applied after the dialog has started showing.
			timer1.Enabled = true;
		}

		public ClassAppBase theApp
		{
			set { theapp = value; }
			get { return theapp; }
		}

		/// <summary>
		/// Buttons run left to right as Yes, No, All, Cancel. From Cancel focus goes to All, and
		/// from All to No. From No, from Yes, or when no button has focus, it goes to Yes.
		/// </summary>
		private void MoveLeft()
		{
			if (btCancel.Focused)
				btAll.Focus();
			else if (btAll.Focused)
				btNo.Focus();
			else
				btYes.Focus();
		}

		/// <summary>
		/// From Yes focus goes to No, and from No to All. From All, from Cancel, or when no button
		/// has focus, it goes to Cancel.
		/// </summary>
		private void MoveRight()
		{
			if (btYes.Focused)
				btNo.Focus();
			else if (btNo.Focused)
				btAll.Focus();
			else
				btCancel.Focus();
		}

		/// <summary>
		/// Handles the arrow keys when the form itself gets them. Every key is still passed on to
		/// the base class afterwards.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
					this.MoveLeft();
					e.Handled = true;
					break;
				case Keys.Right:
					this.MoveRight();
					e.Handled = true;
					break;
			}
			base.OnKeyDown (e);
		}

		/// <summary>
		/// The four button KeyDown handlers are identical, so the arrows work the same whichever
		/// button has focus.
		/// </summary>
		private void btYes_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Left)
			{
				this.MoveLeft();
				e.Handled = true;
			}
			if (e.KeyCode == Keys.Right)
			{
				this.MoveRight();
				e.Handled = true;
			}
		}

		private void btNo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Left)
			{
				this.MoveLeft();
				e.Handled = true;
			}
			if (e.KeyCode == Keys.Right)
			{
				this.MoveRight();
				e.Handled = true;
			}
		}

		private void btAll_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Left)
			{
				this.MoveLeft();
				e.Handled = true;
			}
			if (e.KeyCode == Keys.Right)
			{
				this.MoveRight();
				e.Handled = true;
			}
		}

		private void btCancel_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Left)
			{
				this.MoveLeft();
				e.Handled = true;
			}
			if (e.KeyCode == Keys.Right)
			{
				this.MoveRight();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Detaches Click and KeyDown so no further click or arrow key on the buttons is handled
		/// while the dialog closes. Enter and Leave stay attached. Removing a fresh delegate works
		/// because delegates compare equal by target and method.
		/// </summary>
		private void CloseDialog()
		{
			btCancel.Click -= new EventHandler(btCancel_Click);
			btCancel.KeyDown -= new KeyEventHandler(btCancel_KeyDown);

			btAll.Click -= new EventHandler(btAll_Click);
			btAll.KeyDown -= new KeyEventHandler(btAll_KeyDown);

			btNo.Click -= new EventHandler(btNo_Click);
			btNo.KeyDown -= new KeyEventHandler(btNo_KeyDown);

			btYes.Click -= new EventHandler(btYes_Click);
			btYes.KeyDown -= new KeyEventHandler(btYes_KeyDown);
		}

		private void btYes_Click(object sender, EventArgs e)
		{
			this.CloseDialog();
			// Setting DialogResult on a modally shown form closes it, and ShowDialog returns this
			// value.
			this.DialogResult = DialogResult.Yes;
		}

		private void btNo_Click(object sender, EventArgs e)
		{
			this.CloseDialog();
			this.DialogResult = DialogResult.No;
		}

		private void btAll_Click(object sender, EventArgs e)
		{
			this.CloseDialog();
			// The third button reports Ignore, not a Yes or OK value, so callers must test for
			// Ignore.
			this.DialogResult = DialogResult.Ignore;
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			this.CloseDialog();
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Only draws in full screen. The header strip is PanelTopHeight scaled by fFactorY,
		/// matching the label offset from SetApp. Text and font come from
		/// theApp.activeForm.lbHeader, so activeForm must be set whenever this form paints in full
		/// screen.
		/// </summary>
		private void Form4Question_Paint(object sender, PaintEventArgs e)
		{
			if (theApp.bFullScreen)
			{
				SolidBrush panelBrush = new SolidBrush(theApp.BackColorPanel);
				SolidBrush fontBrush = new SolidBrush(theApp.activeForm.lbHeader.ForeColor);
				Font fontHeader = theApp.activeForm.lbHeader.Font;
				Rectangle panelHeader = new Rectangle(0, 0, this.Width, (int)(theApp.PanelTopHeight * theApp.fFactorY));
				e.Graphics.FillRectangle(panelBrush, panelHeader);

				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Near;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(" " + this.Text, fontHeader, fontBrush, panelHeader, format);

				// Draws a frame 10 scaled pixels wide in the panel colour around the area below
				// the header.
				e.Graphics.DrawRectangle(new Pen(theApp.BackColorPanel, 10 * theApp.fFactorX), 0, panelHeader.Height, this.Width, this.Height - panelHeader.Height);
				// Runs on every paint, so each repaint raises the dialog again and hides the
				// taskbar again.
				this.BringToFront();
				TaskbarHide.Taskbar.Hide();
			}
		}

		/// <summary>
		/// Highlights the button that gains focus with a red border 4 wide. The Leave handler
		/// restores a black border 1 wide.
		/// </summary>
		private void btYes_Enter(object sender, EventArgs e)
		{
			((MyButton)sender).FocusedBorderColor = System.Drawing.Color.Red;
			((MyButton)sender).BorderSize=4;
		}

		private void btYes_Leave(object sender, EventArgs e)
		{
			((MyButton)sender).FocusedBorderColor = System.Drawing.Color.Black;
			((MyButton)sender).BorderSize=1;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabled first so the timer fires only once.
			timer1.Enabled = false;
			if (focus == 1)
			{
				btYes.Focus();
			}
			else if (focus == 2)
			{
				btNo.Focus();
			}
			else if (focus == 3)
			{
				btAll.Focus();
			}
			else if (focus == 4)
			{
				btCancel.Focus();  //cancel oder abbrechen-button
			}
		}
		/// <summary>
		/// Bereinigung der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lbText = new System.Windows.Forms.Label();
			this.btAll = new Sense.MyButton();
			this.btCancel = new Sense.MyButton();
			this.btNo = new Sense.MyButton();
			this.btYes = new Sense.MyButton();
			this.timer1 = new System.Windows.Forms.Timer();
			((System.ComponentModel.ISupportInitialize)(this.btAll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btYes)).BeginInit();
			this.SuspendLayout();
			// 
			// lbText
			// 

			this.lbText.Location = new System.Drawing.Point(55, 18);
			this.lbText.Name = "lbText";
			this.lbText.Size = new System.Drawing.Size(179, 97);
			this.lbText.TabIndex = 4;
			this.lbText.Text = "myLabel1";
			this.lbText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btAll
			// 
			this.btAll.Active = true;
			this.btAll.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Vista;
			this.btAll.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btAll.Location = new System.Drawing.Point(174, 178);
			this.btAll.Name = "btAll";
			this.btAll.Size = new System.Drawing.Size(75, 23);
			this.btAll.Style = 3;
			this.btAll.TabIndex = 2;
			this.btAll.TabStop = false;
			this.btAll.Text = "myButton4";
			this.btAll.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// btCancel
			// 
			this.btCancel.Active = true;
			this.btCancel.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Vista;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btCancel.Location = new System.Drawing.Point(174, 178);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.Style = 3;
			this.btCancel.TabIndex = 3;
			this.btCancel.TabStop = false;
			this.btCancel.Text = "myButton3";
			this.btCancel.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// btNo
			// 
			this.btNo.Active = true;
			this.btNo.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Vista;
			this.btNo.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btNo.Location = new System.Drawing.Point(93, 178);
			this.btNo.Name = "btNo";
			this.btNo.Size = new System.Drawing.Size(75, 23);
			this.btNo.Style = 3;
			this.btNo.TabIndex = 1;
			this.btNo.TabStop = false;
			this.btNo.Text = "myButton2";
			this.btNo.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// btYes
			// 
			this.btYes.Active = true;
			this.btYes.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Vista;
			this.btYes.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btYes.Location = new System.Drawing.Point(12, 178);
			this.btYes.Name = "btYes";
			this.btYes.Size = new System.Drawing.Size(75, 23);
			this.btYes.Style = 3;
			this.btYes.TabIndex = 0;
			this.btYes.TabStop = false;
			this.btYes.Text = "myButton1";
			this.btYes.VistaButtonInflate = new System.Drawing.Size(0, 0);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Form4Question
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.ControlBox = false;
			this.Controls.Add(this.btAll);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.lbText);
			this.Controls.Add(this.btNo);
			this.Controls.Add(this.btYes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Form3Question";
			this.Text = "FormQuestion";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form4Question_Paint);
			((System.ComponentModel.ISupportInitialize)(this.btAll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btYes)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}



	/// <summary>
	/// Borderless black overlay sized to the active form's client area, carrying one full-width
	/// text band.
	/// </summary>
	public class FormFullMessage : System.Windows.Forms.Form
	{
		public ClassAppBase theApp;
		public MyLabel lbSfo;

   public string lbl;

		/// <summary>
		/// Builds the label in code rather than in a designer method. StartPosition is Manual
		/// because Show computes Left and Top itself.
		/// </summary>
		public FormFullMessage(ClassAppBase app)
		{
			theApp = app;
			lbSfo = new MyLabel(theApp);
			lbSfo.Name = "lbSfo";
			ShowIcon = false;
			ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			ControlBox = false;
			this.Controls.Add(this.lbSfo);
			this.FormBorderStyle = FormBorderStyle.None;
			this.BackColor = Color.Black;
			lbSfo.BackColor = Color.Black;
			lbSfo.ForeColor = Color.White;
			lbSfo.DisabledForeColor = Color.White;
			lbSfo.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
		}

   public void HideFullMessage()
   {
    // With no active form the overlay is left as it is, neither hidden nor changed.
    if (theApp.activeForm == null) return;
    this.Hide();
    theApp.activeForm.BringToFront();
   }

   /// <summary>
   /// Returns silently when there is no active form. The form argument becomes the owner.
   /// </summary>
   public void Show(FormBase form, string text)
   {
    if (theApp.activeForm == null) return;
    if (theApp.orientation == ClassAppBase.Orientation.Quer)
    {
			// Landscape band: y 275, 1024 wide, 50 high. Portrait band: y 482, 600 wide, 60 high.
			// All values are scaled by the app factors.
			lbSfo.Bounds = new Rectangle(0, (int)(theApp.fFactorY * 275), (int)(theApp.fFactorX * 1024), (int)(theApp.fFactorY * 50));
    }
    else
    {
			lbSfo.Bounds = new Rectangle(0, (int)(theApp.fFactorY * 482), (int)(theApp.fFactorX * 600), (int)(theApp.fFactorY * 60));
    }

    this.Size = new Size(theApp.activeForm.ClientSize.Width, theApp.activeForm.ClientSize.Height);
    // Left adds half the border width and Top adds the full non-client height minus that
    // half-width. Example: bounds 1034x788 with a 1024x768 client area gives Left +5 and Top +20−5
    // = +15, so the overlay covers the client area exactly.
    this.Left = theApp.activeForm.Left + (theApp.activeForm.Bounds.Width - theApp.activeForm.ClientSize.Width) / 2;
    this.Top = theApp.activeForm.Top + (theApp.activeForm.Bounds.Height - theApp.activeForm.ClientSize.Height) - (theApp.activeForm.Bounds.Width - theApp.activeForm.ClientSize.Width) / 2;
    // Font is 20 points in landscape and 15 in portrait, both multiplied by fFactorFont.
    if (theApp.orientation == ClassAppBase.Orientation.Quer)
     lbSfo.Font = new Font(theApp.FontGeneral, 20 * theApp.fFactorFont, FontStyle.Bold);
    else
     lbSfo.Font = new Font(theApp.FontGeneral, 15 * theApp.fFactorFont, FontStyle.Bold);

    lbSfo.Text = text;
    base.Show(form);
    
		if (theApp.bFullScreen)
			TaskbarHide.Taskbar.Hide();
   }
	}


	/// <summary>
	/// The constructor does not set theApp, and Show reads theApp.FontGeneral, so a caller must
	/// assign theApp before the first Show.
	/// </summary>
	public class FormInfo : System.Windows.Forms.Form
	{
		public ClassAppBase theApp;
		private System.ComponentModel.IContainer components = null;
		public MyLabel myLabel1;

		public FormInfo()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			this.BackColor = Color.Black;
			myLabel1.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleCenter;
			// Zero size keeps the window invisible until Show gives it its 400x80 size.
			this.Size = new Size(0, 0);
			ShowIcon = false;
			ShowInTaskbar = false;
		}

		public void Show(string text, FormBase form)
		{
			// Hiding first lets a repeated Show re-show the box with the new text and owner.
			if (this.Visible)
				this.Hide();
			myLabel1.Text = text;
			this.Size = new Size(400, 80);
			myLabel1.Bounds = new Rectangle(0, 0, this.Width, this.Height);
			myLabel1.Font = new System.Drawing.Font(theApp.FontGeneral, 12.0F, System.Drawing.FontStyle.Bold);
			myLabel1.ForeColor = myLabel1.DisabledForeColor = myLabel1.PressedForeColor = Color.White;

			if (form != null)
			{
				// Centers the box over an iWidth x iHeight area starting at the form's corner.
				// Example: 800x600 gives an offset of 200 to the right and 260 down.
				this.Location = new Point(form.Left + (theApp.iWidth - this.Width) /2, form.Top + (theApp.iHeight - this.Height) / 2);

				base.Show(form);
			}
			else
			{
				// Without a form, Location is not set here, so the box appears wherever the window
				// last was or where the system places it.
				base.Show();
			}
      if (theApp.bFullScreen) TaskbarHide.Taskbar.Hide();
		} 

		/// <summary>
		/// Bereinigung der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.myLabel1 = new Sense.MyLabel();
			((System.ComponentModel.ISupportInitialize)(this.myLabel1)).BeginInit();
			this.SuspendLayout();
			// 
			// myLabel1
			// 
			this.myLabel1.Enabled = false;
			this.myLabel1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.myLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.myLabel1.Location = new System.Drawing.Point(12, 63);
			this.myLabel1.Name = "myLabel1";
			this.myLabel1.Size = new System.Drawing.Size(400, 56);
			this.myLabel1.Style = 1;
			this.myLabel1.TabIndex = 2;
			this.myLabel1.Text = "Initialisiere...";
			this.myLabel1.TextAlignment = Resco.Controls.OutlookControls.Alignment.TopCenter;
			// 
			// FormInfo
			// 
			this.ClientSize = new System.Drawing.Size(424, 162);
			this.ControlBox = false;
			this.Controls.Add(this.myLabel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInfo";
			this.Text = "MobileForst";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.myLabel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
