/*
 * A yes/no dialog laid out and styled at runtime from settings held on the shared ClassAppBase.
 * The constructor builds the controls, fills in the texts and the focus choice, then hands over to
 * SetApp. SetApp applies fonts, colours and sizes scaled by fFactorX/fFactorY, wires the button
 * handlers and starts timer1. The first timer tick moves focus to the button chosen by bFocus, or
 * else to a zero-sized dummy button. In full-screen mode the border is removed, and the paint
 * handler draws a header band with the caption plus a frame.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Sense
{
    public class FormQuestion : Form
    {
        /// <summary>
        /// Read once by timer1_Tick: 1 focuses btYes, 2 focuses btNo, and any other value focuses
        /// btDummy, so neither answer starts focused.
        /// </summary>
        public int bFocus;

        /// <summary>
        /// InitializeComponent must run first because it creates lbText, btYes and btNo; the texts
        /// must be set before SetApp, which picks the label font from lbText.Text's length.
        /// </summary>
        public FormQuestion(ClassAppBase app, string strCaption, string strText, string strJa, string strNein, int iFocus)
        {
            this.InitializeComponent();
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = strCaption;
            this.lbText.Text = strText;
            this.btYes.Text = strJa;
            this.btNo.Text = strNein;
            this.bFocus = iFocus;
            this.SetApp(app);
        }

        public void SetApp(ClassAppBase app)
        {
            this.theApp = app;
            if (this.theApp.bFullScreen)
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
             
            this.BackColor = Color.White;
            // A zero size means the shared arrays are not filled yet; the first dialog fills label
            // index 0 and button index 3 on the app, and later dialogs reuse those values.
            if (theApp.FontSizeLabel[0] == 0)
            {
                theApp.FontSizeLabel[0] = this.theApp.GetFontSize(13);
                theApp.FontStyleLabel[0] = this.theApp.GetFontStyle("Bold");

                theApp.FontSizeButton[3] = this.theApp.GetFontSize(12);
                theApp.FontStyleButton[3] = this.theApp.GetFontStyle("Bold");
            }

            // Texts over 130 characters get a font two points smaller, because the label keeps its
            // fixed 135-unit height whatever the text length.
            if (this.lbText.Text.Length > 130)
                this.lbText.Font = new Font(theApp.FontGeneral, this.theApp.FontSizeLabel[0] - 2, this.theApp.FontStyleLabel[0]);
            else
                this.lbText.Font = new Font(theApp.FontGeneral, this.theApp.FontSizeLabel[0], this.theApp.FontStyleLabel[0]);

            this.btYes.Font = new Font(theApp.FontGeneral, this.theApp.FontSizeButton[3], this.theApp.FontStyleButton[3]);
            this.btYes.ForeColor = Color.White;
            this.btNo.Font = new Font(theApp.FontGeneral, this.theApp.FontSizeButton[3], this.theApp.FontStyleButton[3]);
            this.btNo.ForeColor = Color.White;

            this.btYes.BorderStyle = Resco.Controls.RescoBorderStyle.None;
            this.btYes.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Normal;
            this.btYes.BackColor = this.theApp.BackColorKey;
            this.btNo.BorderStyle = Resco.Controls.RescoBorderStyle.None;
            this.btNo.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Normal;
            this.btNo.BackColor = this.theApp.BackColorKey;

            // In full screen, the content moves down by PanelTopHeight to make room for the header
            // band drawn in FormQuestion_Paint, and the client height grows by the same amount.
            int iAdd = 0;
            if (this.theApp.bFullScreen)
                iAdd = this.theApp.PanelTopHeight;

            if (this.theApp.orientation == ClassAppBase.Orientation.Quer)
            {                
                // Example with both factors 1 and iAdd 0: the client area is 510×250, and the
                // buttons sit at y = 250 − 60 = 190 with a height of 50, leaving 10 below.
                // Portrait gives 510×275 with buttons at y = 190 and a height of 75.
                this.ClientSize = new Size((int)(510 * theApp.fFactorX), (int)((250 + iAdd) * theApp.fFactorY));
                this.lbText.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(40 * theApp.fFactorY) + (int)(iAdd * theApp.fFactorY), (int)(490 * theApp.fFactorX), (int)(135 * theApp.fFactorY));
                // The button top is taken from ClientSize.Height, so ClientSize has to be assigned
                // before these bounds.
                this.btYes.Bounds = new Rectangle((int)(50 * theApp.fFactorX), (int)(ClientSize.Height - 60 * theApp.fFactorY), (int)(180 * theApp.fFactorX), (int)(50 * theApp.fFactorY));
                this.btNo.Bounds = new Rectangle((int)(280 * theApp.fFactorX), (int)(ClientSize.Height - 60 * theApp.fFactorY), (int)(180 * theApp.fFactorX), (int)(50 * theApp.fFactorY));
            }
            else
            {
                this.ClientSize = new Size((int)(510 * theApp.fFactorX), (int)((275 + iAdd) * theApp.fFactorY));
                this.lbText.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(40 * theApp.fFactorY) + (int)(iAdd * theApp.fFactorY), (int)(490 * theApp.fFactorX), (int)(135 * theApp.fFactorY));
                this.btYes.Bounds = new Rectangle((int)(50 * theApp.fFactorX), (int)(ClientSize.Height - 85 * theApp.fFactorY), (int)(180 * theApp.fFactorX), (int)(75 * theApp.fFactorY));
                this.btNo.Bounds = new Rectangle((int)(280 * theApp.fFactorX), (int)(ClientSize.Height - 85 * theApp.fFactorY), (int)(180 * theApp.fFactorX), (int)(75 * theApp.fFactorY));
            }

            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;            
            // A zero-sized btDummy can hold focus without being seen, which leaves both answers
            // unfocused.
            this.btDummy.Bounds = new Rectangle(0,0, 0, 0);            
            

            // These handlers are attached here rather than in InitializeComponent, and each call
            // to SetApp adds them again.
            this.btNo.Click += new System.EventHandler(this.btNo_Click);
            this.btNo.KeyDown += new KeyEventHandler(this.btNo_KeyDown);
            this.btYes.Click += new System.EventHandler(this.btYes_Click);
            this.btYes.KeyDown += new KeyEventHandler(this.btYes_KeyDown);
            // Both buttons share the Enter/Leave handlers, which act on whichever button is the
            // sender.
            this.btNo.Enter += new EventHandler(btYes_Enter);
            this.btNo.Leave += new EventHandler(btYes_Leave);
            this.btYes.Enter += new EventHandler(btYes_Enter);
            this.btYes.Leave += new EventHandler(btYes_Leave);
            // Focus is set on the first tick instead of here, once the form is running; the tick
            // disables the timer, so it fires only once.
            this.timer1.Enabled = true;
        }

        private ClassAppBase theapp;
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
        /// Left focuses btYes and Right focuses btNo; every key, handled or not, still goes on to
        /// the base handler.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    this.btYes.Focus();
                    e.Handled = true;
                    break;
                case Keys.Right:
                    this.btNo.Focus();
                    e.Handled = true;
                    break;
            }
            base.OnKeyDown(e);
        }

        private void btYes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                this.btNo.Focus();
                e.Handled = true;
            }
        }

        private void btNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                this.btYes.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only Click and KeyDown are detached, so further clicks or arrow keys on the buttons no
        /// longer run these handlers; Enter and Leave stay attached.
        /// </summary>
        private void CloseDialog()
        {
            this.btNo.Click -= new System.EventHandler(this.btNo_Click);
            this.btNo.KeyDown -= new KeyEventHandler(this.btNo_KeyDown);
            this.btYes.Click -= new System.EventHandler(this.btYes_Click);
            this.btYes.KeyDown -= new KeyEventHandler(this.btYes_KeyDown);
        }



        private void btYes_Click(object sender, EventArgs e)
        {
            CloseDialog();
            // A DialogResult other than None closes a form that was shown with ShowDialog and
            // returns this value.
            DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void btNo_Click(object sender, EventArgs e)
        {
            CloseDialog();
            DialogResult = System.Windows.Forms.DialogResult.No;
        }

        private void FormQuestion_Paint(object sender, PaintEventArgs e)
        {
            // Full screen removes the window border, so the form draws its own caption band and
            // frame here.
            if (this.theApp.bFullScreen)
            {
                SolidBrush brushBack = new SolidBrush(this.theApp.BackColorPanel);                
                SolidBrush brushBlue;
                Font fontHeader;
                // The header colour and font are borrowed from the active form's lbHeader when one
                // exists; otherwise ForeColorLabel[0] and the label font are used.
                if (this.theApp.activeForm != null)
                {
                    brushBlue = new SolidBrush(this.theApp.activeForm.lbHeader.ForeColor);                    
                    fontHeader = this.theApp.activeForm.lbHeader.Font;
                }
                else
                {
                    brushBlue = new SolidBrush(this.theApp.ForeColorLabel[0]);
                    fontHeader = this.lbText.Font;
                }
                // The band height is PanelTopHeight scaled by fFactorY, the same amount SetApp
                // used to push the label and resize the client area.
                Rectangle rct = new Rectangle(0, 0, this.Width, (int)(this.theApp.PanelTopHeight*this.theApp.fFactorY));
                e.Graphics.FillRectangle(brushBack, rct);
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;
                // The leading space gives the caption a small gap from the left edge.
                e.Graphics.DrawString(" " + this.Text, fontHeader, brushBlue, rct, strFormat);
                // A pen 10·fFactorX wide frames the area below the band in the panel colour.
                e.Graphics.DrawRectangle(new Pen(this.theApp.BackColorPanel, 10*theApp.fFactorX), 0, rct.Height, this.Width, this.Height - rct.Height);
                // These run on every repaint, not only the first.
                this.BringToFront();
                TaskbarHide.Taskbar.Hide();
            }
        }

        /// <summary>
        /// The focused button gets a red border and loses it on Leave; the border width stays 2
        /// either way.
        /// </summary>
        private void btYes_Enter(object sender, EventArgs e)
        {
            MyButton button1 = (MyButton)sender;
            button1.FocusedBorderColor = System.Drawing.Color.Red;
            button1.BorderSize = 2;
        }

        private void btYes_Leave(object sender, EventArgs e)
        {
            MyButton button1 = (MyButton)sender;
            button1.FocusedBorderColor = System.Drawing.Color.Black;
            button1.BorderSize = 2;   
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

            timer1.Enabled = false;
            if (this.bFocus == 1)
            {
                // btDummy is disabled so it cannot take focus, and the chosen button is given
                // TabIndex 0.
                this.btDummy.Enabled = false;
                this.btYes.TabIndex = 0;
                this.btNo.TabIndex = 1;
                this.btYes.Focus();
            }
            else if (bFocus == 2)
            {
                this.btDummy.Enabled = false;
                this.btYes.TabIndex = 1;
                this.btNo.TabIndex = 0;
                this.btNo.Focus();
            }
            else
            {
                // Here btDummy leads the tab order and receives focus.
                this.btDummy.TabIndex = 0;
                this.btYes.TabIndex = 1;
                this.btNo.TabIndex = 2;
                this.btDummy.Focus();
            }
        }

        private MyButton btYes;
        private MyButton btNo;
        private System.Windows.Forms.Label lbText;
        private MyButton btDummy;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container that InitializeComponent created, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbText = new System.Windows.Forms.Label();
            this.btDummy = new MyButton();
            this.btNo = new MyButton();
            this.btYes = new MyButton();
            this.timer1 = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.btDummy)).BeginInit();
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
            // btDummy
            // 
            this.btDummy.Active = true;
            this.btDummy.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Vista;
            this.btDummy.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btDummy.Location = new System.Drawing.Point(159, 223);
            this.btDummy.Name = "btDummy";
            this.btDummy.Size = new System.Drawing.Size(97, 39);
            this.btDummy.Style = 3;
            this.btDummy.TabIndex = 3;
            this.btDummy.TabStop = false;
            this.btDummy.Text = "btDummy";
            this.btDummy.VistaButtonInflate = new System.Drawing.Size(0, 0);
            // 
            // btNo
            // 
            this.btNo.Active = true;
            this.btNo.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Vista;
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btNo.Location = new System.Drawing.Point(159, 178);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(97, 39);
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
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btYes.Location = new System.Drawing.Point(35, 178);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(98, 39);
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
            // FormQuestion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ControlBox = false;
            this.Controls.Add(this.btDummy);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormQuestion";
            this.Text = "FormQuestion";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormQuestion_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.btDummy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btYes)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
