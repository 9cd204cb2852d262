/*
 * Shows a message with a single OK button that returns DialogResult.OK. The constructor only sets
 * the caption, message and button text. SetApp must be called before the form paints, because it
 * applies the app's fonts, colours and layout and the Paint handler reads theApp. SetApp also
 * writes default font sizes into the shared ClassAppBase when the label size is still zero, and it
 * scales the layout and paints the full-screen caption band the same way Form3Question does.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Sense
{
	public class FormAttention : System.Windows.Forms.Form
	{
		/// <summary>
		/// Backing field for theApp; stays null until SetApp is called.
		/// </summary>
		private ClassAppBase theapp;
		private System.Windows.Forms.Label lbText;
		private Sense.MyButton btOk;
		private System.ComponentModel.IContainer components = null;
	

		public FormAttention(string strCaption ,string strText ,string strOk)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = strCaption;
      lbText.Text = strText;
      btOk.Text = strOk;
		}

    public void SetApp(ClassAppBase app)
    {
      theApp = app;
      
      if (theApp.bFullScreen)
	      this.FormBorderStyle = FormBorderStyle.None;
      this.BackColor = Color.White;

      // A zero label size counts as not set. The defaults go into the shared theApp arrays, so any
      // later reader of these slots sees them. Only FontSizeLabel[0] is tested, but all four
      // entries are written.
      if(theApp.FontSizeLabel[0]==0)
      {
	      theApp.FontSizeLabel[0]=theApp.GetFontSize(13);
	      theApp.FontStyleLabel[0]=theApp.GetFontStyle("Bold");

	      theApp.FontSizeButton[3]=theApp.GetFontSize(12);
	      theApp.FontStyleButton[3]=theApp.GetFontStyle("Bold");
      }

      // Messages over 150 characters get two-thirds of the label font size, for example 18 becomes
      // 12, while the label keeps its fixed 135-unit height.
      if(lbText.Text.Length>150)
      {
			  lbText.Font=new Font(theApp.FontGeneral,theApp.FontSizeLabel[0]*2/3,theApp.FontStyleLabel[0]);
      }
      else
      {
			  lbText.Font=new Font(theApp.FontGeneral,theApp.FontSizeLabel[0],theApp.FontStyleLabel[0]);
      }
		  btOk.Font=new Font(theApp.FontGeneral,theApp.FontSizeButton[3],theApp.FontStyleButton[3]);
		  btOk.ForeColor = Color.White;
		  
		  btOk.BorderStyle = Resco.Controls.RescoBorderStyle.None;
      btOk.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.None;
		  btOk.BackColor = theApp.BackColorKey;
      btOk.FocusedBorderColor = Color.Red;
      btOk.BorderSize = 2;
		  
      // Holds the caption band height in full screen and 0 otherwise, as in Form3Question.
      int iTopTaskleiste = 0;
      if(theApp.bFullScreen)
        iTopTaskleiste=theApp.PanelTopHeight;

      if(theApp.orientation==ClassAppBase.Orientation.Quer)
	    {
		    this.ClientSize = new System.Drawing.Size((int)(510*theApp.fFactorX), (int)((250+iTopTaskleiste)*theApp.fFactorY));

		    lbText.Bounds=new Rectangle((int)(10*theApp.fFactorX),(int)(40*theApp.fFactorY)+(int)(iTopTaskleiste*theApp.fFactorY),(int)(490*theApp.fFactorX),(int)(135*theApp.fFactorY));
        // The 180-unit button is centred: 165 + 180 + 165 = 510, the form width.
        btOk.Bounds=new Rectangle((int)(165*theApp.fFactorX),(int)(this.ClientSize.Height-60*theApp.fFactorY),(int)(180*theApp.fFactorX),(int)(50*theApp.fFactorY));
	    }
	    else 
	    {
		    this.ClientSize = new System.Drawing.Size((int)(510*theApp.fFactorX), (int)((275+iTopTaskleiste)*theApp.fFactorY));
  		
		    lbText.Bounds=new Rectangle((int)(10*theApp.fFactorX),(int)(40*theApp.fFactorY)+(int)(iTopTaskleiste*theApp.fFactorY),(int)(490*theApp.fFactorX),(int)(135*theApp.fFactorY));
        btOk.Bounds=new Rectangle((int)(165*theApp.fFactorX),(int)(this.ClientSize.Height-85*theApp.fFactorY),(int)(180*theApp.fFactorX),(int)(75*theApp.fFactorY));
	    }
      this.StartPosition =FormStartPosition.CenterParent;

      btOk.Focus();
    }
  
		public ClassAppBase theApp
		{
			get
			{
				return theapp;
			}
			set
			{
				this.theapp = value;
			}
		}
  
    /// <summary>
    /// Draws the same band and frame as Form3Question_Paint. When theApp.activeForm is null, the
    /// caption uses ForeColorLabel[0] and the message label's font instead.
    /// </summary>
    private void FormAttention_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
  
	    if(theApp.bFullScreen)
	    {
		    SolidBrush brushFill = new SolidBrush(theApp.BackColorPanel);
        SolidBrush brushFont;
        Font fontTopPanel;

        if(theApp.activeForm!=null)
        {
          brushFont=new SolidBrush(this.theApp.activeForm.lbHeader.ForeColor);
          fontTopPanel=this.theApp.activeForm.lbHeader.Font;
        }
        else
        {
          brushFont=new SolidBrush(theApp.ForeColorLabel[0]);
          fontTopPanel=lbText.Font;
        }

		    Rectangle rct_b = new Rectangle(0,0,this.Width,(int)(theApp.PanelTopHeight*theApp.fFactorY));
		    e.Graphics.FillRectangle(brushFill,rct_b);

		    StringFormat sf = new StringFormat();
		    sf.Alignment = StringAlignment.Near;
		    sf.LineAlignment = StringAlignment.Center;

            e.Graphics.DrawString(" "+this.Text,fontTopPanel,brushFont,rct_b, sf);

		    e.Graphics.DrawRectangle(new Pen(theApp.BackColorPanel,10f*theApp.fFactorX), 0, rct_b.Height, Width, Height-rct_b.Height);
       
        BringToFront();

        TaskbarHide.Taskbar.Hide();
	    }
    }

    /// <summary>
    /// Unlike Form3Question, no handlers are detached before the result is set.
    /// </summary>
    private void btOk_Click(object sender, System.EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }

   
    protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// components is never assigned here, so Dispose finds it null and only calls the base.
		/// </summary>
		private void InitializeComponent()
		{
      this.lbText = new System.Windows.Forms.Label();
			this.btOk = new Sense.MyButton();
			this.lbText.Location = new System.Drawing.Point(53, 40);
			this.lbText.Name = "lbText";
			this.lbText.Size = new System.Drawing.Size(179, 97);
			this.lbText.Text = "myLabel1";
			this.lbText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btOk.Active = true;
			this.btOk.BorderCornerSize = 10;
			this.btOk.BorderStyle = Resco.Controls.RescoBorderStyle.Solid;
			this.btOk.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Square;			 
			this.btOk.Location = new System.Drawing.Point(99, 162);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(105, 53);
			this.btOk.Style = 1;
			this.btOk.TabIndex = 0;
			this.btOk.TabStop = true;
			this.btOk.Text = "myButton1";
			this.btOk.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
      
      this.AutoScaleMode=AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.ControlBox = false;
			this.Controls.Add(this.lbText);
			this.Controls.Add(this.btOk);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "FormAttention";
			this.Text = "FormMessage";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormAttention_Paint);
		}
	}
}
