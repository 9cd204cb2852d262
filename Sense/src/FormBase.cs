/*
 * A base Windows Forms window builds a shared header strip and a set of keyboard buttons, then
 * lays out, scales and styles every child control from the settings of the ClassAppBase object
 * passed to its constructor. The header holds a title, an icon, a date/time label, a battery bar
 * and minimize/close buttons. On Load the header is placed for landscape ("Quer") or the other
 * orientation, the window is sized for full-screen or framed mode, and ResizeControls walks the
 * control tree to apply the app's scale factors, fonts and colors. A five-second timer refreshes
 * date/time and battery only while this form is theApp.activeForm. Return and Escape, the keyboard
 * buttons and closing the window are routed to virtual hooks or to theApp, so subclasses override
 * btEnter_Click, btClose_Click and InitDialog rather than the handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using Resco.Controls.OutlookControls;

namespace Sense
{
	public class FormBase : System.Windows.Forms.Form
	{

		#region Attribute
		/// <summary>
		/// Left edges of lbDateTime and progressBar1, captured at the end of Load after scaling.
		/// </summary>
		protected int iLeft1;
		protected int iLeft2;
		private int hilf;
		/// <summary>
		/// Backing field for theApp; Load and ResizeControl read it throughout, so it must be set
		/// before the form loads.
		/// </summary>
		private ClassAppBase theapp;
		public Sense.MyLabel lbHeader;
		/// <summary>
		/// The ButtonKeyb fields are parked at x = -1000 by ResizeControl, so they stay usable as
		/// AcceptButton/CancelButton and click targets without being seen.
		/// </summary>
		private Sense.ButtonKeyb btClose;
		public Sense.ButtonKeyb btEnter;
		private Sense.ButtonKeyb btTab;
		private Sense.ButtonKeyb btDel;
		private Sense.ButtonKeyb btDown;
		private Sense.ButtonKeyb btUp;
		private Sense.ButtonKeyb btRight;
		private Sense.ButtonKeyb btLeft;
		public Sense.TransparentPictureBox iconForm;
		private System.Windows.Forms.Timer timerDateTime;
		public Resco.Controls.CommonControls.TouchPanel panelTop;
		public Sense.MyLabel lbDateTime;
		public Resco.Controls.ProgressBar.ProgressBar progressBar1;
		public Sense.MyButton btMin;
		public Sense.MyButton btExit;
		public Sense.MyButton btMinBraronix;
		public Sense.MyButton btExitBraronix;


		/// <summary>
		/// Date/time format selector for SetDateTime: 3, 2 or 1; any other value leaves the label
		/// text unchanged.
		/// </summary>
		protected int iDateTimeVisible = 3;
		/// <summary>
		/// Besides btExit's visibility, this flag decides in framed mode whether the last
		/// system-menu entry is removed.
		/// </summary>
		private bool bshowclose=false;
		private bool bshowcloserhpf = false;
		/// <summary>
		/// Last text box or grid that received focus; every other scaled control hands focus back
		/// to it when entered.
		/// </summary>
		public Control lastControlEntered = null;


		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Windows message 0x11, sent when the user session is about to end.
		/// </summary>
		static int WM_QUERYENDSESSION = 0x11;

		#endregion


		#region Init
		#region FormBase
		/// <summary>
		/// Builds none of the child controls and leaves theApp null; only the two-argument
		/// constructor prepares the form for Load.
		/// </summary>
		public FormBase()
		{			
		}
		public FormBase(ClassAppBase app, int theme) 
		{
			// theApp is assigned before InitializeComponent and before the lines below that read
			// the icon and header flag.
			theApp = app;
			InitializeComponent();	
			iconForm.BackgroundImageLayout = ImageLayout.Stretch;
			this.AcceptButton = this.btEnter;
			this.CancelButton = this.btClose; 
			// Manual placement lets Load's full-screen DesktopLocation of (0,0) take effect.
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.FormClosed += new FormClosedEventHandler(FormBase_FormClosed);
			
			Activated += new EventHandler(FormBase_Activated);
			Deactivate += new EventHandler(FormBase_Deactivate);
			this.Visible=false;
			this.Icon = theApp.icon;
		
			// Hiding the header does not skip Load's header layout; the controls are still
			// positioned and scaled.
			if (!theApp.bShowHeader) panelTop.Visible=false;
		}
		#endregion

		#region Disposed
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
		#endregion

		#region Load FormBase
		private void FormBase_Load(object sender, System.EventArgs e)
		{
			// Header
			if (theApp.orientation==ClassAppBase.Orientation.Quer) 
			{
				// All bounds here are design units; ResizeControls later multiplies them by
				// fFactorX/fFactorY, recursing into panelTop because it is a TouchPanel.
				panelTop.Bounds=new Rectangle(0, 0, (int)theApp.iDefaultWidth , theApp.PanelTopHeight);
				
				if (theApp.bShowHeaderIcon) 
				{
					iconForm.Bounds = new Rectangle(0,0,35,35);
					lbHeader.Bounds = new Rectangle(35, 5, 500, 30);
				}
				else 
				{
					iconForm.Visible=false;
					lbHeader.Bounds = new Rectangle(0, 5, 535, 30);
				}
				// The check at the next-but-one line overrides this one when not full-screen,
				// giving three widths: 253 (full-screen with close button), 285 (full-screen
				// without), 315 (framed). E.g. width 253 ends at 868, so the battery bar spans
				// 878–948, btMin 958–984 and btExit 986–1012.
				if (ShowCloseButton && theApp.bFullScreen) lbDateTime.Bounds = new Rectangle(615, 5, 253, 30);
					else lbDateTime.Bounds = new Rectangle(615, 5, 285, 30);
				if (!theApp.bFullScreen) lbDateTime.Bounds = new Rectangle(615, 5, 315, 30);
				progressBar1.Bounds = new Rectangle(lbDateTime.Right+10, 6, 70, 22);
				btMin.Bounds = new Rectangle(progressBar1.Right+10, 6, 26, 22);
				btExit.Bounds = new Rectangle(btMin.Right+2, 6, 26, 22);

				// These two buttons sit on the form itself, not on panelTop, anchored to the right
				// edge: 54 = 26 + 2 + 26, so btExitBraronix ends exactly at iDefaultWidth.
				btMinBraronix.Bounds = new Rectangle((int)theApp.iDefaultWidth-54, 2, 26, 22);
				btExitBraronix.Bounds = new Rectangle(btMinBraronix.Right+2, 2, 26, 22);
			}
			else 
			{
				// Portrait uses a fixed 600-unit panel; the right-edge buttons below use 74 = 36 +
				// 2 + 36.
				panelTop.Bounds=new Rectangle(0, 0, 600 , theApp.PanelTopHeight);
				
				if (theApp.bShowHeaderIcon) 
				{
					iconForm.Bounds = new Rectangle(0, 0, 50, 50);
					lbHeader.Bounds = new Rectangle(50, 0, 400, 50);
				}
				else 
				{
					iconForm.Visible=false;
					lbHeader.Bounds = new Rectangle(0, 0, 450, 50);
				}
				if (ShowCloseButton && theApp.bFullScreen) lbDateTime.Bounds = new Rectangle(340, 0, 90, 50);
					else lbDateTime.Bounds = new Rectangle(378, 0, 90, 50);
				if (!theApp.bFullScreen) lbDateTime.Bounds = new Rectangle(425, 0, 90, 50);
				progressBar1.Bounds = new Rectangle(lbDateTime.Right+10, 7, 65, 36);
				btMin.Bounds = new Rectangle(progressBar1.Right+10, 7, 36, 36);
				btExit.Bounds = new Rectangle(btMin.Right+2, 7, 36, 36);

				btMinBraronix.Bounds = new Rectangle((int)theApp.iDefaultWidth-74, 0, 36, 36);
				btExitBraronix.Bounds = new Rectangle(btMinBraronix.Right+2, 0, 36, 36);
			}

	
		
			// ShowCloseButton and ShowCloseButtonBraronix must be set before Load to take effect.
			btExit.Visible = (ShowCloseButton && theApp.bFullScreen);
			btMinBraronix.Visible = (ShowCloseButtonBraronix && theApp.bFullScreen);
			btExitBraronix.Visible = (ShowCloseButtonBraronix && theApp.bFullScreen);


	
			// Full-screen sets the outer Size with no border; framed mode sets ClientSize, so the
			// border and title bar add to the given size.
			if(theApp.bFullScreen)
			{
				this.Text = theApp.AppText;
				this.DesktopLocation = new Point(0,0);
				this.FormBorderStyle = FormBorderStyle.None;
				this.Size = new Size(theApp.iWidth, theApp.iHeight);
				
			}
			else
			{
				this.Text = theApp.AppText;
				this.ClientSize = new Size(theApp.iWidth, theApp.iHeight);				
				this.FormBorderStyle = FormBorderStyle.FixedSingle;
				this.ControlBox=true;
				this.MinimizeBox=true;	
				// The system menu is fetched and, unless ShowCloseButton is set, its last entry is
				// removed by position.
				IntPtr hMenu = Externals.GetSystemMenu(this.Handle, false);
				int menuItemCount = Externals.GetMenuItemCount(hMenu);
				if (!bshowclose) Externals.RemoveMenu(hMenu,menuItemCount-1, Externals.MF_BYPOSITION); 
				// Framed mode relies on the title bar's MinimizeBox, so the header minimize button
				// is hidden.
				btMin.Visible=false;
			}

			// Hintergrundfarbe aus AppInit setzen.
			this.BackColor = theApp.BackColorForm;

			DateTime dtstart = DateTime.Now;
			

			// Runs after the hard-coded bounds above, so they are scaled once, and before
			// iLeft1/iLeft2 are read.
			ResizeControls(this);

			iLeft1 = lbDateTime.Left;
			iLeft2 = progressBar1.Left;
			SetDateTime();
		}
		#endregion
		
		/// <summary>
		/// Fields are zero-padded: day 5, month 3, hour 9, minute 7 give "05.03.", "09:07", and the
		/// year is padded to four digits. In landscape 3 shows date and time, 2 the date and 1 the
		/// time; otherwise 3 and 1 both show time and 2 shows "dd.MM.".
		/// </summary>
		private void SetDateTime()
		{
			//			Zeit
			DateTime akt = DateTime.Now;
			if (theApp.orientation==ClassAppBase.Orientation.Quer) 
			{
				if (iDateTimeVisible==3) lbDateTime.Text = String.Format("{0,2:00}", akt.Day) + "." + String.Format("{0,2:00}", akt.Month) + "." + String.Format("{0,4:0000}", akt.Year) + "    " + String.Format("{0,2:00}", akt.Hour) + ":" + String.Format("{0,2:00}", akt.Minute);
				if (iDateTimeVisible==2) lbDateTime.Text = String.Format("{0,2:00}", akt.Day) + "." + String.Format("{0,2:00}", akt.Month) + "." + String.Format("{0,4:0000}", akt.Year);
				if (iDateTimeVisible==1) lbDateTime.Text = String.Format("{0,2:00}", akt.Hour) + ":" + String.Format("{0,2:00}", akt.Minute);
			}
			else 
			{
				if (iDateTimeVisible==3) lbDateTime.Text = String.Format("{0,2:00}", akt.Hour) + ":" + String.Format("{0,2:00}", akt.Minute);
				if (iDateTimeVisible==2) lbDateTime.Text = String.Format("{0,2:00}", akt.Day) + "." + String.Format("{0,2:00}", akt.Month) + ".";
				if (iDateTimeVisible==1) lbDateTime.Text = String.Format("{0,2:00}", akt.Hour) + ":" + String.Format("{0,2:00}", akt.Minute);
			}
			//			Akku Pegel
			progressBar1.Value=GetBatteryPercent();
			// Exactly 20 percent already shows red; only values above 20 are green.
			if (progressBar1.Value>20) progressBar1.BackColor=Color.Green;
			else progressBar1.BackColor=Color.Red;
		}

		#region InitDialog
		public virtual void InitDialog() 
		{
			SetDateTime();
			this.Focus();
		}
		#endregion

		#region GetBatteryPercent
		/// <summary>
		/// BatteryLifePercent is a fraction that is scaled and truncated, e.g. 0.876 becomes 87. If
		/// PowerStatus is not implemented, the bar is hidden as a side effect and 0 is returned.
		/// </summary>
		public int GetBatteryPercent() 
		{
			PowerStatus power;
			// Mono has no PowerStatus: with no known battery level the bar is hidden.
			try { power = SystemInformation.PowerStatus; }
			catch (NotImplementedException) { progressBar1.Visible = false; return 0; }
			return (int) (power.BatteryLifePercent*100);
		}


		public bool ShowCloseButton
		{
			get{ return bshowclose;}
			set {bshowclose=value;}
		}
		
		public bool ShowCloseButtonBraronix
		{
			get{ return bshowcloserhpf;}
			set {bshowcloserhpf=value;}
		}
		

		#endregion


		/// <summary>
		/// Only text boxes and grids are subscribed to this handler, so only they become the focus
		/// target.
		/// </summary>
		private void c_EnterFocus(object sender, EventArgs e) 
		{
			if (sender is Control) lastControlEntered=((Control) sender);
		}
		/// <summary>
		/// Non-editing controls pass focus back to the last editing control; before any editing
		/// control has been entered, focus stays where it is.
		/// </summary>
		private void c_EnterNoFocus(object sender, EventArgs e) 
		{
			if (lastControlEntered!=null) lastControlEntered.Focus();
		}
		#endregion

		#region Resize Controls
		/// <summary>
		/// Scales one control and applies the app style for its type. Each call subscribes another
		/// Enter handler, so it should run once per control.
		/// </summary>
		protected void ResizeControl(Control ctrl) 
		{

		

			if (ctrl is ButtonKeyb) 
			{
				ctrl.Left = -1000;
			} 
			else 
			{
				// The handler subscriptions are skipped for ButtonKeyb, which is neither scaled
				// nor styled.
				if (ctrl is TextBoxDb || ctrl is TextBoxFi || ctrl is MyGrid) ctrl.Enter += new EventHandler(c_EnterFocus);
				else ctrl.Enter += new EventHandler(c_EnterNoFocus);

				// Values are truncated after scaling: X = 100 with fFactorX = 1.5 gives 150, and
				// width 33 gives 49.
				int x = (int) (ctrl.Bounds.X * theApp.fFactorX);
				int y = (int) (ctrl.Bounds.Y * theApp.fFactorY);
				int w = (int) (ctrl.Bounds.Width * theApp.fFactorX);
				int h = (int) (ctrl.Bounds.Height * theApp.fFactorY);

				ctrl.Bounds = new Rectangle(x, y, 0, 0);
				ctrl.Bounds = new Rectangle(x, y, w, h);
				// Children are resized after their container, in the container's own coordinates,
				// so nested panels are scaled at every depth.
				if ((ctrl is TouchPanel) ||	(ctrl is TouchContainer)) 
				{
					ResizeControls(ctrl);
				}
				if (ctrl is TouchPanel) 
				{
					// Tag selects the panel look: "0" uses the panel color (as panelTop does), "1"
					// uses a left-to-right gradient to white. The cast requires Tag to be null or
					// a string.
					if ((string) ((TouchPanel) ctrl).Tag=="0") ((TouchPanel) ctrl).BackColor=theApp.BackColorPanel;
					if ((string) ((TouchPanel) ctrl).Tag=="1") 
					{
						((TouchPanel) ctrl).GradientBackColor.StartColor=theApp.BackColorKey;
						((TouchPanel) ctrl).GradientBackColor.EndColor=Color.White;
						((TouchPanel) ctrl).GradientBackColor.FillDirection=FillDirection.LeftToRight;
					}
				}
				if (ctrl is MyLabel) 
				{
					// Style indexes the app's per-style font and color arrays, so it must lie
					// within their bounds.
					int s = ((MyLabel) ctrl).Style;
					((MyLabel) ctrl).Font = new Font(theApp.FontGeneral, theApp.FontSizeLabel[s], theApp.FontStyleLabel[s]);
					((MyLabel) ctrl).ForeColor = theApp.ForeColorLabel[s];
					((MyLabel) ctrl).DisabledForeColor = theApp.ForeColorLabel[s];
					((MyLabel) ctrl).BackColor = theApp.BackColorLabel[s];
					((MyLabel) ctrl).TextLocation = new Point(-1,-1);
					
					// Style 2 labels are inset by one pixel on each side.
					if (s==2) 
					{
						ctrl.Left +=1;
						ctrl.Width-=2;
					}

				}
				else if (ctrl is TextBoxDb || ctrl is TextBoxFi) 
				{
					int s= ((TextBoxDb) ctrl).Style;
					((TextBoxDb) ctrl).Font = new Font(theApp.FontGeneral, theApp.FontSizeTextBox[s], theApp.FontStyleTextBox[s]);
					((TextBoxDb) ctrl).ForeColor = theApp.ForeColorTextBox[s];
					((TextBoxDb) ctrl).BackColor = theApp.BackColorTextBox[s];
					((TextBoxDb) ctrl).DisabledForeColor = theApp.DisabledForeColorTextBox[s];
					// The disabled color is chosen once here; enabling the box later does not
					// restyle it.
					if (!((TextBoxDb) ctrl).Enabled) ((TextBoxDb) ctrl).BackColor = theApp.DisabledBackColorTextBox[s];
					((TextBoxDb) ctrl).SelectedBackColor = theApp.SelectionBackColorTextBox[s];
					((TextBoxDb) ctrl).SelectedForeColor = theApp.SelectionForeColorTextBox[s];
					// Only style 1 boxes with a DbField get alignment: numeric fields right,
					// others left.
					if (s==1) 
					{
						if (((TextBoxDb) ctrl).DbField != null) 
							if (((TextBoxDb) ctrl).DbField.Type == ValidationType.Numeric) ((TextBoxDb) ctrl).TextAlign= HorizontalAlignment.Right;
							else ((TextBoxDb) ctrl).TextAlign=HorizontalAlignment.Left;
					}
				}
				else if (ctrl is RichTextBox) 
				{
					// Rich text boxes borrow text box style 1.
					ctrl.Font = new Font(theApp.FontGeneral, theApp.FontSizeTextBox[1], theApp.FontStyleTextBox[1]);
					ctrl.ForeColor = theApp.ForeColorTextBox[1];
					ctrl.BackColor = theApp.BackColorTextBox[1];
				}
				else if (ctrl is MyButton) 
				{
					int s= ((MyButton) ctrl).Style;
					// Style 99 buttons keep their designer look and are only scaled.
					if (s==99)
					{
						;
								
					}
					else 
					{

						((MyButton) ctrl).Font = new Font(theApp.FontGeneral, theApp.FontSizeButton[s], theApp.FontStyleButton[s]);
						// Style 1 images may grow to 1.3 times the height, e.g. height 40 allows
						// 52×52.
						if (s==1) ((MyButton) ctrl).MaxStretchImageSize= new Size((int) (ctrl.Height*1.3), (int)(ctrl.Height*1.3));
						
						// Styles 0 and 2 break the text at its last blank ("New Order" becomes
						// "New\r\nOrder"); text without a blank gets a trailing line break.
						if (s==0 || s==2) 
						{
							string buttext = ((MyButton) ctrl).Text;
							if (buttext.IndexOf(" ")>-1) 
							{
								int iblank = buttext.LastIndexOf(" ");
								buttext = buttext.Remove(iblank, 1);
								buttext = buttext.Insert(iblank, "\r\n");
							}
							else buttext += "\r\n";
							((MyButton) ctrl).Text =  buttext;
							// Without a background image the icon may take 65% of each side, e.g.
							// 100×60 allows 65×39.
							if (((MyButton) ctrl).ImageBackground==null)
								((MyButton) ctrl).MaxStretchImageSize= new Size((int) (ctrl.Width*0.65), (int)(ctrl.Height*0.65));
							else 
							{
								// With a background image the limit is a square from the shorter
								// side: 120×80 in landscape style 0 gives 60×60.
								int itemp = (ctrl.Width>ctrl.Height? ctrl.Height: ctrl.Width);
								if (theApp.orientation==ClassAppBase.Orientation.Quer) 
								{
									if (s==0) ((MyButton) ctrl).MaxStretchImageSize= new Size((int) (itemp*0.75), (int)(itemp*0.75));
									if (s==2) ((MyButton) ctrl).MaxStretchImageSize= new Size((int) (itemp*0.65), (int)(itemp*0.65));
								}
								else
								{
									if (s==0) ((MyButton) ctrl).MaxStretchImageSize= new Size((int) (itemp*0.95), (int)(itemp*0.95));
									if (s==2) ((MyButton) ctrl).MaxStretchImageSize= new Size((int) (itemp*0.9), (int)(itemp*0.9));
								}
							}
						}

						((MyButton) ctrl).ForeColor = theApp.ForeColorButton[s];
						((MyButton) ctrl).BackColor = theApp.BackColorButton[s];
						((MyButton) ctrl).FocusedBackColor = theApp.BackColorFocusedButton[s];
						if (((MyButton) ctrl).ImageBackground==null) ((MyButton) ctrl).PressedBackColor = theApp.BackColorPressedButton[s];
						else ((MyButton) ctrl).PressedBackColor = Color.Transparent;
	
						if (s==3) 
						{
							if (((MyButton) ctrl).ImageDefault!=null) 
							{
								((MyButton) ctrl).TextLocation=new Point(ctrl.Height,-1);
								((MyButton) ctrl).ImageAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
								((MyButton) ctrl).StretchImage = true;
								((MyButton) ctrl).MaxStretchImageSize= new Size((int) (ctrl.Height),(int) (ctrl.Height));
							}
						}
						// Style 4 is the flat header look used by btMin and btExit; the final
						// color overrides the panel color set above, red for "X" and dim gray
						// otherwise.
						if (s==4) 
						{
							((MyButton) ctrl).BorderStyle = Resco.Controls.RescoBorderStyle.None;
							((MyButton) ctrl).BackColor=theApp.BackColorPanel;
							((MyButton) ctrl).ForeColor=Color.White;
							((MyButton) ctrl).PressedForeColor=Color.White;
							((MyButton) ctrl).ButtonStyle=ImageButton.ButtonType.Flat;
							if (ctrl.Text=="X") ((MyButton) ctrl).BackColor=Color.Red;
							else ((MyButton) ctrl).BackColor=Color.DimGray;
						}
					}
				}
				else if (ctrl is MyGrid) 
				{
					
					((MyGrid) ctrl).HeaderStyle.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewHeader, theApp.FontStyleListViewHeader);
					((MyGrid) ctrl).HeaderStyle.BackColor = theApp.BackColorListViewHeader;
					((MyGrid) ctrl).HeaderStyle.ForeColor = theApp.ForeColorListViewHeader;
					((MyGrid) ctrl).HeaderStyle.ImagePosition = Resco.Controls.SmartGrid.ImagePosition.AfterText;
					((MyGrid) ctrl).HeaderStyle.ImageAlignment = Resco.Controls.SmartGrid.Alignment.Center;
					((MyGrid) ctrl).HeaderStyle.AutoTransparent = true;
	

					((MyGrid) ctrl).SelectionBackColor=theApp.BackColorFocusedListViewItem;
					((MyGrid) ctrl).SelectionForeColor=theApp.ForeColorFocusedListViewItem;


					((MyGrid) ctrl).LosblattStyle.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
					((MyGrid) ctrl).LosblattStyle.BackColor=Color.LightGray;
					((MyGrid) ctrl).LosblattStyle.ForeColor= theApp.ForeColorListViewItem;

	

					((MyGrid) ctrl).SummeStyle.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
					((MyGrid) ctrl).SummeStyle.BackColor=ClassAppBase.GetColor("OrangeLight");
					((MyGrid) ctrl).SummeStyle.ForeColor=theApp.ForeColorListViewItem;

	
					((MyGrid) ctrl).SummeStyle1.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
					((MyGrid) ctrl).SummeStyle1.BackColor=Color.Black;
					((MyGrid) ctrl).SummeStyle1.ForeColor=theApp.BackColorListViewItem;

			
					((MyGrid) ctrl).SummeStyle2.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
					((MyGrid) ctrl).SummeStyle2.BackColor=Color.DimGray;
					((MyGrid) ctrl).SummeStyle2.ForeColor=theApp.BackColorListViewItem;

		
					((MyGrid) ctrl).SummeStyle3.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
					((MyGrid) ctrl).SummeStyle3.BackColor=Color.Gray;
					((MyGrid) ctrl).SummeStyle3.ForeColor=theApp.BackColorListViewItem;

	
					((MyGrid) ctrl).SummeStyle4.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
					((MyGrid) ctrl).SummeStyle4.BackColor=Color.DarkGray;
					((MyGrid) ctrl).SummeStyle4.ForeColor=theApp.BackColorListViewItem;

					((MyGrid) ctrl).SelektionStyle.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
					((MyGrid) ctrl).SelektionStyle.BackColor=theApp.BackColorFocusedListViewItem;
					((MyGrid) ctrl).SelektionStyle.ForeColor=theApp.ForeColorFocusedListViewItem;
		
					((MyGrid) ctrl).RedStyle.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
					((MyGrid) ctrl).RedStyle.ForeColor=Color.Red;
				 
					// Scroll bar and button sizes are 30 design units, scaled like the bounds.
					ctrl.Font = new Font(theApp.FontGeneral, theApp.FontSizeListViewItem, theApp.FontStyleListViewItem);
					((MyGrid) ctrl).ScrollWidth=(int) (30*theApp.fFactorX);
					((MyGrid) ctrl).vScrollBar1.UpButtonHeight =(int) (30*theApp.fFactorY);
					((MyGrid) ctrl).vScrollBar1.DownButtonHeight =(int) (30*theApp.fFactorY);
					((MyGrid) ctrl).ScrollHeight=(int) (30*theApp.fFactorY);
					((MyGrid) ctrl).hScrollBar1.LeftButtonWidth =(int) (30*theApp.fFactorX);
					((MyGrid) ctrl).hScrollBar1.RightButtonWidth =(int) (30*theApp.fFactorX);

					((MyGrid) ctrl).ColumnHeaderHeight=(int) (theApp.ColumnHeaderHeight*theApp.fFactorY);

					ctrl.ForeColor = theApp.ForeColorListViewItem;
					((MyGrid) ctrl).BackColor = theApp.BackColorListViewItem;
					((MyGrid) ctrl).AlternatingBackColor = theApp.BackColorListViewItem;
	
					// Columns in ExpandWhiteSpace mode keep their width to fill space; all others
					// are scaled, and MinimumWidth is set too so they cannot shrink below the
					// scaled width.
					foreach (Resco.Controls.SmartGrid.Column c in ((MyGrid) ctrl).Columns) 
					{
						c.HeaderStyle = "HeaderStyle";
						if (c.AutoSizeColumnMode!=Resco.Controls.SmartGrid.AutoSizeColumnMode.ExpandWhiteSpace) c.Width = c.MinimumWidth = (int) (c.Width * theApp.fFactorX);
					}
	
				}
			}
		}
		
		/// <summary>
		/// Walks direct children only; ResizeControl recurses into panels and containers.
		/// </summary>
		private void ResizeControls(Control ctrl) 
		{
			for (int i = 0; i < ctrl.Controls.Count; i++) {
				ResizeControl(ctrl.Controls[i]);
			}
		}
		#endregion
		
		#region Props
		public int Hilf 
		{
			get{ return hilf;}
			set{ hilf = value;}
		}
		
		/// <summary>
		/// Virtual so subclasses can supply the app object; all base code goes through this
		/// property.
		/// </summary>
		public virtual ClassAppBase theApp 
		{
			get {return theapp;}
			set {theapp = value;}
		}
		#endregion
		
		#region Buttons Click
		/// <summary>
		/// Overridable hooks; btEnter and btClose run the HideMessage handler first and then these,
		/// in subscription order.
		/// </summary>
		public virtual void btClose_Click(object sender, System.EventArgs e) {}
		public virtual void btEnter_Click(object sender, System.EventArgs e) {}
		private void btEnter2_Click(object sender, System.EventArgs e) 
		{
			theApp.HideMessage();
		}
		private void btClose2_Click(object sender, System.EventArgs e) 
		{
			theApp.HideMessage();
		}

		public virtual void bt123_Click(object sender, System.EventArgs e) 
		{
		}
		public virtual void btSonder_Click(object sender, System.EventArgs e) 
		{
		}
		
		
		
		/// <summary>
		/// Injects a key-down of a Win32 virtual key (0x25 left, 0x27 right, 0x26 up, 0x28 down,
		/// 0x08 backspace, 0x09 tab); no key-up follows.
		/// </summary>
		public virtual void btLeft_Click(object sender, System.EventArgs e) 
		{
			Externals.keybd_event(0x25, 0, 0, 0);
		}
		public virtual void btRight_Click(object sender, System.EventArgs e) 
		{
			Externals.keybd_event(0x27, 0, 0, 0);
		}
		public virtual void btUp_Click(object sender, System.EventArgs e) 
		{
			Externals.keybd_event(0x26, 0, 0, 0);
		}
		public virtual void btDown_Click(object sender, System.EventArgs e) 
		{
			Externals.keybd_event(0x28, 0, 0, 0);
		}

		protected virtual void btDel_Click(object sender, System.EventArgs e) 
		{
			Externals.keybd_event(0x8, 0, 0, 0);
		}

		public virtual void btTab_Click(object sender, System.EventArgs e)
		{
			Externals.keybd_event(0x9, 0, 0, 0);
		}
		#endregion

		#region Process KeyB Props
		/// <summary>
		/// Returning false stops the form's built-in Tab navigation between controls.
		/// </summary>
		protected override bool ProcessTabKey (bool forward) 
		{
			return false;
		}
		#endregion

		#region Events
		private void FormBase_FormClosing(object sender, FormClosingEventArgs e) 
		{
			if(e.CloseReason == CloseReason.FormOwnerClosing) e.Cancel = true;
		}

	
		
		/// <summary>
		/// When the session is ending, the app is switched to no form before default processing.
		/// </summary>
		protected override void WndProc(ref Message m) 
		{
			if (m.Msg== WM_QUERYENDSESSION)
			{
				theApp.SwitchToForm(null);
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Escape moves focus to btEnter before calling the close hook; both keys play the keyboard
		/// sound first.
		/// </summary>
		private void FormBase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch(e.KeyCode) 
			{
				case Keys.Return:
					theApp.PlayKeyboard();
					e.Handled = true;
					btEnter_Click(null, e);
					break;
				
				case Keys.Escape:
					theApp.PlayKeyboard();
					btEnter.Focus();
					e.Handled = true;
					btClose_Click(null, e);
					break;
			}
		}


		/// <summary>
		/// Only the app's current form refreshes, every 5000 ms as set in InitializeComponent.
		/// </summary>
		private void timerDateTime_Tick(object sender, System.EventArgs e)
		{
			// Akt. Zeit
			if ((this) == theApp.activeForm)
			{
				SetDateTime();
			}
		}

		private void btMin_Click(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}


		private void FormBase_Activated(object sender, EventArgs e)
		{
			if (theApp.bFullScreen) TaskbarHide.Taskbar.Hide(); 
		}

		/// <summary>
		/// The taskbar is shown only if this form is still the app's active form, so a form that
		/// has already been replaced leaves it hidden.
		/// </summary>
		private void FormBase_Deactivate(object sender, EventArgs e)
		{
			if (theApp.bFullScreen) 
				if ((this) == theApp.activeForm) TaskbarHide.Taskbar.Show();
		}


		/// <summary>
		/// Runs only while the app has an active form; it reports whether the user closed the
		/// window and then switches to no form.
		/// </summary>
		private void FormBase_FormClosed(object sender, FormClosedEventArgs e) 
		{
			if (theApp.activeForm!=null) 
			{
                theApp.CloseButtonPressed(e.CloseReason == CloseReason.UserClosing);
				theApp.SwitchToForm(null);
			}
		}

		/// <summary>
		/// Closing raises FormClosed, which notifies theApp.
		/// </summary>
		private void btExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion


		/// <summary>
		/// Overridable hook with an empty base body.
		/// </summary>
		public virtual void ModalAction(int type) 
		{
		}


		public void AddView(Control control) 
		{
			this.Controls.Add(control);
		}


		/// <summary>
		/// Creates the header and keyboard controls. The Braronix buttons reuse btExit_Click and
		/// btMin_Click and are added to the form rather than panelTop, and the date/time timer is
		/// enabled from creation.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			Resco.Controls.ProgressBar.MarginPadding marginPadding1 = new Resco.Controls.ProgressBar.MarginPadding(0, 0, 0, 0);
			this.timerDateTime = new System.Windows.Forms.Timer();
			this.panelTop = new Resco.Controls.CommonControls.TouchPanel();
			this.iconForm = new Sense.TransparentPictureBox();
			this.btMin = new Sense.MyButton();
			this.btExit = new Sense.MyButton();
			this.btMinBraronix = new Sense.MyButton();
			this.btExitBraronix = new Sense.MyButton();
			this.lbHeader = new Sense.MyLabel();
			this.lbDateTime = new Sense.MyLabel();
			this.progressBar1 = new Resco.Controls.ProgressBar.ProgressBar();
			this.btClose = new Sense.ButtonKeyb();
			this.btTab = new Sense.ButtonKeyb();
			this.btEnter = new Sense.ButtonKeyb();
			this.btDel = new Sense.ButtonKeyb();
			this.btDown = new Sense.ButtonKeyb();
			this.btLeft = new Sense.ButtonKeyb();
			this.btRight = new Sense.ButtonKeyb();
			this.btUp = new Sense.ButtonKeyb();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// timerDateTime
			// 
			this.timerDateTime.Enabled = true;
			this.timerDateTime.Interval = 5000;
			this.timerDateTime.Tick += new System.EventHandler(this.timerDateTime_Tick);
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.DimGray;
			this.panelTop.Controls.Add(this.btExit);
			this.panelTop.Controls.Add(this.iconForm);
			this.panelTop.Controls.Add(this.btMin);
			this.panelTop.Controls.Add(this.lbDateTime);
			this.panelTop.Controls.Add(this.lbHeader);
			this.panelTop.Controls.Add(this.progressBar1);
			this.panelTop.HScrollBarProperties.Enabled = false;
			this.panelTop.HScrollBarProperties.Show = false;
			this.panelTop.Location = new System.Drawing.Point(6, 12);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(619, 65);
			this.panelTop.Tag = "0";
			this.panelTop.VScrollBarProperties.Enabled = false;
			this.panelTop.VScrollBarProperties.Show = false;
			// 
			// iconForm
			// 
			this.iconForm.Location = new System.Drawing.Point(12, 16);
			this.iconForm.Name = "iconForm";
			this.iconForm.Size = new System.Drawing.Size(35, 35);
			this.iconForm.TabStop = false;
			// 
			// btExit
			// 
			this.btExit.Active = true;
			this.btExit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btExit.Location = new System.Drawing.Point(567, 16);
			this.btExit.Name = "btExit";
			this.btExit.Size = new System.Drawing.Size(41, 35);
			this.btExit.Style = 4;
			this.btExit.TabIndex = 7;
			this.btExit.TabStop = false;
			this.btExit.Text = "X";
			this.btExit.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btExit.Click += new System.EventHandler(this.btExit_Click);
			// 
			// btMin
			// 
			this.btMin.Active = true;
			this.btMin.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btMin.Location = new System.Drawing.Point(524, 16);
			this.btMin.Name = "btMin";
			this.btMin.Size = new System.Drawing.Size(41, 35);
			this.btMin.Style = 4;
			this.btMin.TabIndex = 4;
			this.btMin.TabStop = false;
			this.btMin.Text = "_";
			this.btMin.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btMin.Click += new System.EventHandler(this.btMin_Click);
			// 
			// btExitBraronix
			// 
			this.btExitBraronix.Active = true;
			this.btExitBraronix.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btExitBraronix.Location = new System.Drawing.Point(567, 16);
			this.btExitBraronix.Name = "btExitBraronix";
			this.btExitBraronix.Size = new System.Drawing.Size(41, 35);
			this.btExitBraronix.Style = 4;
			this.btExitBraronix.TabIndex = 7;
			this.btExitBraronix.TabStop = false;
			this.btExitBraronix.Text = "X";
			this.btExitBraronix.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btExitBraronix.Click += new System.EventHandler(this.btExit_Click);
			// 
			// btMinBraronix
			// 
			this.btMinBraronix.Active = true;
			this.btMinBraronix.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btMinBraronix.Location = new System.Drawing.Point(524, 16);
			this.btMinBraronix.Name = "btMinBraronix";
			this.btMinBraronix.Size = new System.Drawing.Size(41, 35);
			this.btMinBraronix.Style = 4;
			this.btMinBraronix.TabIndex = 4;
			this.btMinBraronix.TabStop = false;
			this.btMinBraronix.Text = "_";
			this.btMinBraronix.VistaButtonInflate = new System.Drawing.Size(0, 0);
			this.btMinBraronix.Click += new System.EventHandler(this.btMin_Click);
			// 
			// lbHeader
			// 
			this.lbHeader.Enabled = false;
			this.lbHeader.Location = new System.Drawing.Point(58, 22);
			this.lbHeader.Name = "lbHeader";
			this.lbHeader.Size = new System.Drawing.Size(125, 23);
			this.lbHeader.Style = 0;
			this.lbHeader.TabIndex = 0;
			this.lbHeader.Text = "MobileForst";
			this.lbHeader.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
			// 
			// lbDateTime
			// 
			this.lbDateTime.Enabled = false;
			this.lbDateTime.Location = new System.Drawing.Point(316, 3);
			this.lbDateTime.Name = "lbDateTime";
			this.lbDateTime.Size = new System.Drawing.Size(90, 59);
			this.lbDateTime.Style = 0;
			this.lbDateTime.TabIndex = 2;
			this.lbDateTime.Text = "DateTime";
			this.lbDateTime.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleRight;
			// 
			// progressBar1
			// 
			this.progressBar1.BarColor = System.Drawing.Color.ForestGreen;
			this.progressBar1.BarMargins = marginPadding1;
			this.progressBar1.BorderStyle = Resco.Controls.ProgressBar.ProgressBarBorderStyle.NotSet;
			this.progressBar1.Location = new System.Drawing.Point(448, 25);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(61, 20);
			this.progressBar1.TabIndex = 6;
			this.progressBar1.Text = "0%";
			// 
			// btClose
			// 
			this.btClose.Active = true;
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btClose.Location = new System.Drawing.Point(18, 370);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(36, 33);
			this.btClose.Style = 1;
			this.btClose.TabIndex = 0;
			this.btClose.TabStop = false;
			this.btClose.Text = "Close";
			this.btClose.Click += new System.EventHandler(this.btClose2_Click);
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btTab
			// 
			this.btTab.Active = true;
			this.btTab.BackColor = System.Drawing.Color.LightGray;
			this.btTab.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btTab.Location = new System.Drawing.Point(495, 373);
			this.btTab.Name = "btTab";
			this.btTab.Size = new System.Drawing.Size(36, 33);
			this.btTab.Style = 1;
			this.btTab.TabIndex = 7;
			this.btTab.TabStop = false;
			this.btTab.Text = "Tab";
			this.btTab.Click += new System.EventHandler(this.btTab_Click);
			// 
			// btEnter
			// 
			this.btEnter.Active = true;
			this.btEnter.BackColor = System.Drawing.Color.LightGray;
			this.btEnter.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btEnter.Location = new System.Drawing.Point(573, 370);
			this.btEnter.Name = "btEnter";
			this.btEnter.Size = new System.Drawing.Size(36, 33);
			this.btEnter.Style = 1;
			this.btEnter.TabIndex = 0;
			this.btEnter.TabStop = false;
			this.btEnter.Text = "Enter";
			this.btEnter.Click += new System.EventHandler(this.btEnter2_Click);
			this.btEnter.Click += new System.EventHandler(this.btEnter_Click);
			// 
			// btDel
			// 
			this.btDel.Active = true;
			this.btDel.BackColor = System.Drawing.Color.LightGray;
			this.btDel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btDel.Location = new System.Drawing.Point(436, 373);
			this.btDel.Name = "btDel";
			this.btDel.Size = new System.Drawing.Size(36, 33);
			this.btDel.Style = 1;
			this.btDel.TabIndex = 6;
			this.btDel.TabStop = false;
			this.btDel.Text = "Del";
			this.btDel.Click += new System.EventHandler(this.btDel_Click);
			// 
			// btDown
			// 
			this.btDown.Active = true;
			this.btDown.BackColor = System.Drawing.Color.LightGray;
			this.btDown.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btDown.Location = new System.Drawing.Point(352, 373);
			this.btDown.Name = "btDown";
			this.btDown.Size = new System.Drawing.Size(36, 33);
			this.btDown.Style = 1;
			this.btDown.TabIndex = 5;
			this.btDown.TabStop = false;
			this.btDown.Text = "Down";
			this.btDown.Click += new System.EventHandler(this.btDown_Click);
			// 
			// btLeft
			// 
			this.btLeft.Active = true;
			this.btLeft.BackColor = System.Drawing.Color.LightGray;
			this.btLeft.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btLeft.Location = new System.Drawing.Point(153, 373);
			this.btLeft.Name = "btLeft";
			this.btLeft.Size = new System.Drawing.Size(36, 33);
			this.btLeft.Style = 1;
			this.btLeft.TabIndex = 2;
			this.btLeft.TabStop = false;
			this.btLeft.Text = "Left";
			this.btLeft.Click += new System.EventHandler(this.btLeft_Click);
			// 
			// btRight
			// 
			this.btRight.Active = true;
			this.btRight.BackColor = System.Drawing.Color.LightGray;
			this.btRight.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btRight.Location = new System.Drawing.Point(214, 373);
			this.btRight.Name = "btRight";
			this.btRight.Size = new System.Drawing.Size(36, 33);
			this.btRight.Style = 1;
			this.btRight.TabIndex = 3;
			this.btRight.TabStop = false;
			this.btRight.Text = "Right";
			this.btRight.Click += new System.EventHandler(this.btRight_Click);
			// 
			// btUp
			// 
			this.btUp.Active = true;
			this.btUp.BackColor = System.Drawing.Color.LightGray;
			this.btUp.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btUp.Location = new System.Drawing.Point(284, 373);
			this.btUp.Name = "btUp";
			this.btUp.Size = new System.Drawing.Size(36, 33);
			this.btUp.Style = 1;
			this.btUp.TabIndex = 4;
			this.btUp.TabStop = false;
			this.btUp.Text = "Up";
			this.btUp.Click += new System.EventHandler(this.btUp_Click);
			// 
			// FormBase
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(637, 420);
			this.Controls.Add(this.panelTop);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.btTab);
			this.Controls.Add(this.btEnter);
			this.Controls.Add(this.btDel);
			this.Controls.Add(this.btDown);
			this.Controls.Add(this.btLeft);
			this.Controls.Add(this.btRight);
			this.Controls.Add(this.btUp);
			this.Controls.Add(this.btExitBraronix);
			this.Controls.Add(this.btMinBraronix);
			this.MaximizeBox = false;
			this.Name = "FormBase";
			this.Text = "MobileForst";
			this.Load += new System.EventHandler(this.FormBase_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBase_KeyDown);
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
