/*
 * Asks a question with three buttons and returns DialogResult.Yes, No or Cancel, depending on
 * which button is clicked. The caller supplies the window caption, the message and all three
 * button texts. The constructor builds the controls and then hands the ClassAppBase to SetApp.
 * SetApp takes fonts, colours and scale factors from it, lays the controls out for the current
 * orientation, wires the event handlers and starts timer1. The first timer tick focuses the button
 * chosen by iFocus, and Left and Right arrow keys then step focus across the buttons, with the
 * focused one drawn with a red border.
 */
namespace Sense
{
  using System;
  using System.Windows.Forms;
  using System.Drawing;

  public class Form3Question : System.Windows.Forms.Form
  {
    /// <summary>
    /// Backing field for theApp; every layout, font and paint step reads the app settings through
    /// it.
    /// </summary>
    private ClassAppBase theapp;
    /// <summary>
    /// Button that gets focus on the first timer tick: 1 is Yes, 2 is No, 3 is Cancel; any other
    /// value leaves focus where it is.
    /// </summary>
    private int focus;
    private Sense.MyButton btYes;
    private Sense.MyButton btNo;
    private System.Windows.Forms.Label lbText;
    private Sense.MyButton btCancel;
    private System.Windows.Forms.Timer timer1;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// SetApp runs last because it restyles and repositions the controls that InitializeComponent
    /// creates.
    /// </summary>
    public Form3Question(ClassAppBase app, string strCaption, string strText, string strJa, string strNein, string strAbbrechen, int iFocus)
    {
      this.InitializeComponent();
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = strCaption;
      this.lbText.Text = strText;
      this.btYes.Text = strJa;
      this.btNo.Text = strNein;
      this.btCancel.Text = strAbbrechen;
      this.focus = iFocus;
      this.SetApp(app);
    }

    public void SetApp(ClassAppBase app)
    {
      this.theApp = app;
      // In full screen the window has no border or title bar, and Form3Question_Paint draws a
      // caption band in their place.
      if (this.theApp.bFullScreen)
        this.FormBorderStyle = FormBorderStyle.None;
      this.BackColor = Color.White;
      // The label uses slot 0 of the app's label font arrays and all three buttons use slot 3 of
      // the button arrays, the same slots FormAttention reads.
      this.lbText.Font = new System.Drawing.Font(this.theApp.FontGeneral, this.theApp.FontSizeLabel[0], this.theApp.FontStyleLabel[0]);
      this.btYes.Font = new System.Drawing.Font(this.theApp.FontGeneral, this.theApp.FontSizeButton[3], this.theApp.FontStyleButton[3]);
      this.btYes.ForeColor = Color.White;
      this.btNo.Font = new System.Drawing.Font(this.theApp.FontGeneral, this.theApp.FontSizeButton[3], this.theApp.FontStyleButton[3]);
      this.btNo.ForeColor = Color.White;
      this.btCancel.Font = new System.Drawing.Font(this.theApp.FontGeneral, this.theApp.FontSizeButton[3], this.theApp.FontStyleButton[3]);
      this.btCancel.ForeColor = Color.White;
      // The border and built-in button look are switched off so the flat BackColorKey fill shows;
      // the focus border comes from btYes_Enter.
      this.btYes.BorderStyle = Resco.Controls.RescoBorderStyle.None;
      this.btYes.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.None;
      this.btYes.BackColor = this.theApp.BackColorKey;
      this.btNo.BorderStyle = Resco.Controls.RescoBorderStyle.None;
      this.btNo.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.None;
      this.btNo.BackColor = this.theApp.BackColorKey;
      this.btCancel.BorderStyle = Resco.Controls.RescoBorderStyle.None;
      this.btCancel.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.None;
      this.btCancel.BackColor = this.theApp.BackColorKey;
      // iTopTaskleiste reserves room at the top for the painted caption band in full screen and
      // stays 0 otherwise; it is added before scaling by fFactorY.
      int iTopTaskleiste = 0;
      if (this.theApp.bFullScreen)
        iTopTaskleiste = this.theApp.PanelTopHeight;
      // Example in the Quer orientation with both factors 1 and PanelTopHeight 30 in full screen:
      // the client area is 510 by 280, the label top is 40 + 30 = 70, and the buttons start at 280
      // - 60 = 220.
      if (this.theApp.orientation == ClassAppBase.Orientation.Quer)
      {
        this.ClientSize = new System.Drawing.Size((int) (510f * this.theApp.fFactorX), (int) ((250 + iTopTaskleiste) * this.theApp.fFactorY));
        this.lbText.Bounds = new Rectangle((int) (10f * this.theApp.fFactorX), (int) (40f * this.theApp.fFactorY) + (int) (iTopTaskleiste * this.theApp.fFactorY), (int) (490f * this.theApp.fFactorX), (int) (135f * this.theApp.fFactorY));
        // Buttons are placed from the bottom edge: top is Height minus 60 scaled units and height
        // 50, leaving 10 units below them. The x offsets 30, 183 and 336 with width 123 leave
        // 30-unit gaps.
        this.btYes.Bounds = new Rectangle((int) (30f * this.theApp.fFactorX), (int) (this.ClientSize.Height - 60f * this.theApp.fFactorY), (int) (123f * this.theApp.fFactorX), (int) (50f * this.theApp.fFactorY));
        this.btNo.Bounds = new Rectangle((int) (183f * this.theApp.fFactorX), (int) (this.ClientSize.Height - 60f * this.theApp.fFactorY), (int) (123f * this.theApp.fFactorX), (int) (50f * this.theApp.fFactorY));
        this.btCancel.Bounds = new Rectangle((int) (336f * this.theApp.fFactorX), (int) (this.ClientSize.Height - 60f * this.theApp.fFactorY), (int) (123f * this.theApp.fFactorX), (int) (50f * this.theApp.fFactorY));
      }
      else
      {
        // In the other orientation the form is 25 units taller and the buttons are 75 units high,
        // again ending 10 units above the bottom.
        this.ClientSize = new System.Drawing.Size((int) (510f * this.theApp.fFactorX), (int) ((275 + iTopTaskleiste) * this.theApp.fFactorY));
        this.lbText.Bounds = new Rectangle((int) (10f * this.theApp.fFactorX), (int) (40f * this.theApp.fFactorY) + (int) (iTopTaskleiste * this.theApp.fFactorY), (int) (490f * this.theApp.fFactorX), (int) (135f * this.theApp.fFactorY));
        this.btYes.Bounds = new Rectangle((int) (30f * this.theApp.fFactorX), (int) (this.ClientSize.Height - 85f * this.theApp.fFactorY), (int) (123f * this.theApp.fFactorX), (int) (75f * this.theApp.fFactorY));
        this.btNo.Bounds = new Rectangle((int) (183f * this.theApp.fFactorX), (int) (this.ClientSize.Height - 85f * this.theApp.fFactorY), (int) (123f * this.theApp.fFactorX), (int) (75f * this.theApp.fFactorY));
        this.btCancel.Bounds = new Rectangle((int) (336f * this.theApp.fFactorX), (int) (this.ClientSize.Height - 85f * this.theApp.fFactorY), (int) (123f * this.theApp.fFactorX), (int) (75f * this.theApp.fFactorY));
      }
      this.StartPosition = FormStartPosition.CenterParent;
      // Each call adds another subscription to every handler below, so a second SetApp call would
      // make each handler run twice per event.
      this.btCancel.Click += new EventHandler(this.btCancel_Click);
      this.btCancel.KeyDown += new KeyEventHandler(this.btCancel_KeyDown);
      this.btNo.Click += new EventHandler(this.btNo_Click);
      this.btNo.KeyDown += new KeyEventHandler(this.btNo_KeyDown);
      this.btYes.Click += new EventHandler(this.btYes_Click);
      this.btYes.KeyDown += new KeyEventHandler(this.btYes_KeyDown);
      // All three buttons share btYes_Enter and btYes_Leave, which act on the sender.
      this.btCancel.Enter += new EventHandler(this.btYes_Enter);
      this.btCancel.Leave += new EventHandler(this.btYes_Leave);
      this.btNo.Enter += new EventHandler(this.btYes_Enter);
      this.btNo.Leave += new EventHandler(this.btYes_Leave);
      this.btYes.Enter += new EventHandler(this.btYes_Enter);
      this.btYes.Leave += new EventHandler(this.btYes_Leave);
      // The initial focus waits for the first tick, because Focus on a control that is not yet
      // visible has no effect.
      this.timer1.Enabled = true;
    }

    public ClassAppBase theApp
    {
      get
      {
        return this.theapp;
      }
      set
      {
        this.theapp = value;
      }
    }

    /// <summary>
    /// Buttons run Yes, No, Cancel from left to right. From Cancel this goes to No; from No, from
    /// Yes, or with no button focused it goes to Yes, so Left at Yes stays on Yes.
    /// </summary>
    private void MoveLeft()
    {
      if (this.btCancel.Focused)
        this.btNo.Focus();
      else
        this.btYes.Focus();
    }

    /// <summary>
    /// From Yes this goes to No; from any other state it goes to Cancel, so Right at Cancel stays
    /// on Cancel.
    /// </summary>
    private void MoveRight()
    {
      if (this.btYes.Focused)
        this.btNo.Focus();
      else
        this.btCancel.Focus();
    }

    /// <summary>
    /// Arrow keys are marked Handled, but base.OnKeyDown still runs for every key, so KeyDown
    /// subscribers on the form still see it.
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
      base.OnKeyDown(e);
    }

    /// <summary>
    /// Each button's KeyDown repeats the form-level arrow handling, so an arrow press moves focus
    /// while that button holds focus.
    /// </summary>
    private void btYes_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Left)
      {
        this.MoveLeft();
        e.Handled = true;
      }
      if (e.KeyCode != Keys.Right)
        return;
      this.MoveRight();
      e.Handled = true;
    }

    /// <summary>
    /// Same arrow handling as btYes_KeyDown.
    /// </summary>
    private void btNo_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Left)
      {
        this.MoveLeft();
        e.Handled = true;
      }
      if (e.KeyCode != Keys.Right)
        return;
      this.MoveRight();
      e.Handled = true;
    }

    /// <summary>
    /// Same arrow handling as btYes_KeyDown.
    /// </summary>
    private void btCancel_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Left)
      {
        this.MoveLeft();
        e.Handled = true;
      }
      if (e.KeyCode != Keys.Right)
        return;
      this.MoveRight();
      e.Handled = true;
    }

    /// <summary>
    /// Detaches the Click and KeyDown handlers before DialogResult is set, so later clicks or arrow
    /// keys no longer reach them; Enter and Leave stay attached.
    /// </summary>
    private void CloseDialog()
    {
      this.btCancel.Click -= new EventHandler(this.btCancel_Click);
      this.btCancel.KeyDown -= new KeyEventHandler(this.btCancel_KeyDown);
      this.btNo.Click -= new EventHandler(this.btNo_Click);
      this.btNo.KeyDown -= new KeyEventHandler(this.btNo_KeyDown);
      this.btYes.Click -= new EventHandler(this.btYes_Click);
      this.btYes.KeyDown -= new KeyEventHandler(this.btYes_KeyDown);
    }

    /// <summary>
    /// On a form shown with ShowDialog, setting DialogResult closes it and becomes the value
    /// ShowDialog returns.
    /// </summary>
    private void btYes_Click(object sender, EventArgs e)
    {
      this.CloseDialog();
      this.DialogResult = DialogResult.Yes;
    }

    private void btNo_Click(object sender, EventArgs e)
    {
      this.CloseDialog();
      this.DialogResult = DialogResult.No;
    }

    private void btCancel_Click(object sender, EventArgs e)
    {
      this.CloseDialog();
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Runs only in full screen. It fills a PanelTopHeight band in BackColorPanel and writes the
    /// caption there, left-aligned and vertically centred, in the header colour and font of
    /// theApp.activeForm. It then frames the rest of the form with a 10-unit border in the same
    /// colour. Every repaint also brings the form to the front and hides the taskbar.
    /// </summary>
    private void Form3Question_Paint(object sender, PaintEventArgs e)
    {
      if (!this.theApp.bFullScreen)
        return;
      SolidBrush brushFill = new SolidBrush(this.theApp.BackColorPanel);
      SolidBrush brushFont = new SolidBrush(this.theApp.activeForm.lbHeader.ForeColor);
      Font fontTopPanel = this.theApp.activeForm.lbHeader.Font;
      Rectangle rct_b = new Rectangle(0, 0, this.Width, (int) (this.theApp.PanelTopHeight * this.theApp.fFactorY));
      e.Graphics.FillRectangle(brushFill, rct_b);
      StringFormat sf = new StringFormat();
      sf.Alignment = StringAlignment.Near;
      sf.LineAlignment = StringAlignment.Center;
      e.Graphics.DrawString(" " + this.Text, fontTopPanel, brushFont, rct_b, sf);
      e.Graphics.DrawRectangle(new Pen(this.theApp.BackColorPanel, 10f * this.theApp.fFactorX), 0, rct_b.Height, this.Width, this.Height - rct_b.Height);
      this.BringToFront();
      TaskbarHide.Taskbar.Hide();
    }

    /// <summary>
    /// Marks the focused button with a red 2-pixel border.
    /// </summary>
    private void btYes_Enter(object sender, EventArgs e)
    {
      ((MyButton) sender).FocusedBorderColor = Color.Red;
      ((MyButton) sender).BorderSize = 2;
    }

    /// <summary>
    /// Turns the border back to black and keeps its size at 2.
    /// </summary>
    private void btYes_Leave(object sender, EventArgs e)
    {
      ((MyButton) sender).FocusedBorderColor = Color.Black;
      ((MyButton) sender).BorderSize = 2;
    }

    /// <summary>
    /// The timer disables itself first, so it fires once and later ticks cannot pull focus back.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      this.timer1.Enabled = false;
      if (this.focus == 1)
        this.btYes.Focus();
      else if (this.focus == 2)
        this.btNo.Focus();
      else if (this.focus == 3)
        this.btCancel.Focus();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sets designer defaults that SetApp later replaces with sizes, positions, fonts and colours.
    /// Only the Paint and timer Tick handlers are wired here; the button handlers are wired in
    /// SetApp.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lbText = new System.Windows.Forms.Label();
      this.btCancel = new Sense.MyButton();
      this.btNo = new Sense.MyButton();
      this.btYes = new Sense.MyButton();
      this.timer1 = new System.Windows.Forms.Timer();
      ((System.ComponentModel.ISupportInitialize) this.btCancel).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.btNo).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.btYes).BeginInit();
      this.SuspendLayout();
      this.lbText.Location = new System.Drawing.Point(55, 18);
      this.lbText.Name = "lbText";
      this.lbText.Size = new System.Drawing.Size(179, 97);
      this.lbText.TabIndex = 4;
      this.lbText.Text = "myLabel1";
      this.lbText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btCancel.Active = true;
      this.btCancel.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Square;
      this.btCancel.DialogResult = DialogResult.OK;
      this.btCancel.Location = new System.Drawing.Point(174, 178);
      this.btCancel.Name = "btCancel";
      this.btCancel.Size = new System.Drawing.Size(75, 23);
      this.btCancel.Style = 3;
      this.btCancel.TabIndex = 3;
      this.btCancel.TabStop = false;
      this.btCancel.Text = "myButton3";
      this.btCancel.VistaButtonInflate = new Size(0, 0);
      this.btNo.Active = true;
      this.btNo.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Square;
      this.btNo.DialogResult = DialogResult.OK;
      this.btNo.Location = new System.Drawing.Point(93, 178);
      this.btNo.Name = "btNo";
      this.btNo.Size = new System.Drawing.Size(75, 23);
      this.btNo.Style = 3;
      this.btNo.TabIndex = 1;
      this.btNo.TabStop = false;
      this.btNo.Text = "myButton2";
      this.btNo.VistaButtonInflate = new Size(0, 0);
      this.btYes.Active = true;
      this.btYes.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Square;
      this.btYes.DialogResult = DialogResult.OK;
      this.btYes.Location = new System.Drawing.Point(12, 178);
      this.btYes.Name = "btYes";
      this.btYes.Size = new System.Drawing.Size(75, 23);
      this.btYes.Style = 3;
      this.btYes.TabIndex = 0;
      this.btYes.TabStop = false;
      this.btYes.Text = "myButton1";
      this.btYes.VistaButtonInflate = new Size(0, 0);
      this.timer1.Tick += new EventHandler(this.timer1_Tick);
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(284, 262);
      this.ControlBox = false;
      this.Controls.Add(this.btCancel);
      this.Controls.Add(this.lbText);
      this.Controls.Add(this.btNo);
      this.Controls.Add(this.btYes);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Name = "Form3Question";
      this.Text = "FormQuestion";
      this.Paint += new PaintEventHandler(this.Form3Question_Paint);
      ((System.ComponentModel.ISupportInitialize) this.btCancel).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.btNo).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.btYes).EndInit();
      this.ResumeLayout(false);
    }
  }
}
