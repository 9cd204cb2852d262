/*
 * Draws on-screen keyboards on the form surface or inside keybpanel and routes mouse input to
 * them. Each ClassKeyboard can chain up to three further keyboards through With_Keyboard, so at
 * most four are drawn or hit-tested. A keyboard with Panel set is drawn inside keybpanel, while
 * its Behind keyboard and that keyboard's chain stay drawn on the form. SetKeyboard only records
 * the request and starts a 1 ms timer. timer1_Tick performs the switch, invalidating only the
 * areas of keyboards that were not already shown, and then calls AfterSetKeyboard. The mouse wheel
 * is turned into Up or Down key events when the active keyboard has more than one page.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace Sense
{
	/// <summary>
	/// Zusammenfassung für FormKeyb.
	/// </summary>
	public class FormKeyb : FormBase
	{
		/// <summary>
		/// Keyboard requested by SetKeyboard; it is applied on the next timer tick.
		/// </summary>
		private ClassKeyboard keyb;

		/// <summary>
		/// Keyboard currently shown and receiving input; null means no keyboard is active.
		/// </summary>
		private ClassKeyboard actkeyboard;
        /// <summary>
        /// Hosts a Panel keyboard; the designer places it at x -1000, out of view, until the first
        /// paint sets its bounds.
        /// </summary>
        public Panel keybpanel;

		public FormKeyb() 
		{
		}
	
		public FormKeyb(ClassAppBase app, int theme)
			: base(app, theme) 
		{
			InitializeComponent();
			ActKeyboard=null;
		}

		public ClassKeyboard ActKeyboard 
		{
			get{return actkeyboard;}
			set{actkeyboard=value;}
		}

		/// <summary>
		/// Called at the end of every timer switch, including the early return used when no
		/// keyboard was active.
		/// </summary>
		protected virtual void AfterSetKeyboard()
		{
		}

		public virtual void SetAlphaKeyboard()
		{
		}

		/// <summary>
		/// In panel mode the Behind keyboard and its chain are painted on the form first. The panel
		/// is positioned and shown once, with logical coordinates scaled by fFactorX and fFactorY;
		/// for example, Left 10 at factor 2.0 gives x 20. ActKeyboard and its chain are then
		/// painted on the form in every case.
		/// </summary>
		private void FormKeyb_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(ActKeyboard!=null)
			{
				if(ActKeyboard.Panel==true)
				{
					ActKeyboard.Behind.PaintKeyboard(this,e.Graphics);
					if(ActKeyboard.Behind.With_Keyboard!=null)
					{
						ActKeyboard.Behind.With_Keyboard.PaintKeyboard(this,e.Graphics);
						if(ActKeyboard.Behind.With_Keyboard.With_Keyboard!=null)
						{
							ActKeyboard.Behind.With_Keyboard.With_Keyboard.PaintKeyboard(this,e.Graphics);
							if(ActKeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard!=null)
							{
								ActKeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard.PaintKeyboard(this,e.Graphics);
							}
						}
					}
				}

				if(ActKeyboard.Panel==true)
				{
					if(keybpanel.Visible==false)
					{
                        keybpanel.Bounds=new Rectangle((int)(ActKeyboard.Left*theApp.fFactorX),(int)(ActKeyboard.Top*theApp.fFactorY),(int)(ActKeyboard.Width*theApp.fFactorX),(int)(ActKeyboard.Height*theApp.fFactorY));
						keybpanel.BringToFront();
						keybpanel.Visible=true;
					}
				}
				else keybpanel.Visible=false;

				ActKeyboard.PaintKeyboard(this,e.Graphics);
				if(ActKeyboard.With_Keyboard!=null) 
				{
					ActKeyboard.With_Keyboard.PaintKeyboard(this,e.Graphics);
					if(ActKeyboard.With_Keyboard.With_Keyboard!=null)
					{
						ActKeyboard.With_Keyboard.With_Keyboard.PaintKeyboard(this,e.Graphics);
						if(ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard!=null)
						{
							ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard.PaintKeyboard(this,e.Graphics);
						}
					}
				}
			}
		}

		/// <summary>
		/// In panel mode, form clicks go only to the Behind chain, because clicks on the panel
		/// arrive through keybpanel_MouseDown. Every keyboard in the chosen chain receives the
		/// event.
		/// </summary>
		private void FormKeyb_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(ActKeyboard!=null)
			{
				if(ActKeyboard.Panel==true)
				{
					ActKeyboard.Behind.MouseDown(this,e.X,e.Y);
					if(ActKeyboard.Behind.With_Keyboard!=null)
					{
						ActKeyboard.Behind.With_Keyboard.MouseDown(this,e.X,e.Y);
						if(ActKeyboard.Behind.With_Keyboard.With_Keyboard!=null)
						{
							ActKeyboard.Behind.With_Keyboard.With_Keyboard.MouseDown(this,e.X,e.Y);
							if(ActKeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard!=null)
							{
								ActKeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard.MouseDown(this,e.X,e.Y);
							}
						}
					}
				}
				else
				{
					ActKeyboard.MouseDown(this,e.X,e.Y);
					if(ActKeyboard.With_Keyboard!=null) 
					{
						ActKeyboard.With_Keyboard.MouseDown(this,e.X,e.Y);
						if(ActKeyboard.With_Keyboard.With_Keyboard!=null)
						{
							ActKeyboard.With_Keyboard.With_Keyboard.MouseDown(this,e.X,e.Y);
							if(ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard!=null)
							{
								ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard.MouseDown(this,e.X,e.Y);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Stops at the first keyboard whose MouseUp returns true, meaning a key was hit; the
		/// result from the fourth keyboard is ignored.
		/// </summary>
		private void FormKeyb_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(ActKeyboard!=null)
			{
				if(ActKeyboard.Panel==true)
				{
					if(ActKeyboard.Behind.MouseUp(this,e.X,e.Y)==true)
					{
						// Key pressed
						return;
					}
					if(ActKeyboard.Behind.With_Keyboard!=null)
					{
						if(ActKeyboard.Behind.With_Keyboard.MouseUp(this,e.X,e.Y)==true)
						{
							// Key pressed
							return;
						}
						if(ActKeyboard.Behind.With_Keyboard.With_Keyboard!=null)
						{
							if(ActKeyboard.Behind.With_Keyboard.With_Keyboard.MouseUp(this,e.X,e.Y)==true)
							{
								// Key pressed
								return;
							}
							if(ActKeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard!=null)
							{
								ActKeyboard.Behind.With_Keyboard.With_Keyboard.With_Keyboard.MouseUp(this,e.X,e.Y);
							}
						}
					}
				}
				else
				{
					if(ActKeyboard.MouseUp(this,e.X,e.Y)==true)
					{
						// Key pressed
						return;
					}
					if(ActKeyboard.With_Keyboard!=null) 
					{
						if(ActKeyboard.With_Keyboard.MouseUp(this,e.X,e.Y)==true)
						{
							// Key pressed
							return;
						}
						if(ActKeyboard.With_Keyboard.With_Keyboard!=null)
						{
							if(ActKeyboard.With_Keyboard.With_Keyboard.MouseUp(this,e.X,e.Y)==true)
							{
								// Key pressed
								return;
							}
							if(ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard!=null)
							{
								ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard.MouseUp(this,e.X,e.Y);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// One-shot timer with Interval 1, which defers a keyboard switch until the message loop
		/// runs.
		/// </summary>
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// If this is called again before the tick, only the last keyboard is kept.
		/// </summary>
		public void SetKeyboard(ClassKeyboard _keyb)
		{
			timer1.Enabled=true;
			keyb=_keyb;
		}

		/// <summary>
		/// A negative Delta sends Down and a positive Delta sends Up, and only while the active
		/// keyboard has more than one page.
		/// </summary>
		protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if(ActKeyboard!=null)
				if(ActKeyboard.tot_pages>1)
				{
				if(e.Delta<0) Externals.keybd_event((byte)(Keys.Down),0,0,0);
				if(e.Delta>0) Externals.keybd_event((byte)(Keys.Up),0,0,0);
				}
		}

		/// <summary>
		/// Left and Top are zeroed while painting so the keyboard draws at the panel's origin, then
		/// restored so form-level code still sees the real position.
		/// </summary>
		private void keybpanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(ActKeyboard!=null)
			{
				int _left=ActKeyboard.Left;
				int _top=ActKeyboard.Top;
				ActKeyboard.Left=0;
				ActKeyboard.Top=0;
				ActKeyboard.PaintKeyboard(this,e.Graphics);
				ActKeyboard.Left=_left;
				ActKeyboard.Top=_top;
			}
		}

		/// <summary>
		/// Forwards only to ActKeyboard, not to its chain, using panel-relative coordinates.
		/// </summary>
		private void keybpanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (ActKeyboard != null) ActKeyboard.MouseDown(this, e.X, e.Y);
		}

		private void keybpanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if (ActKeyboard != null)
            {
                if (ActKeyboard.MouseUp(this, e.X, e.Y) == true)
                {
                    // Key pressed
                    return;
                }
            }
		}

		/// <summary>
		/// Disables the timer first, so each SetKeyboard call causes one switch.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			Rectangle _r;
			timer1.Enabled=false;
			// Requesting the active keyboard again while Shift is off drops it, so it is handled
			// as a new keyboard and repainted.
			if(ActKeyboard==keyb) if(ActKeyboard.Shift==false) ActKeyboard=null;
			
			// The new keyboard always starts with Shift and Insert set.
			keyb.Shift=true;
			keyb.Insert=true;

			// When the current keyboard starts at another height, is taller, starts further left or is wider
			// than the new one, the new keyboard's rectangle may not cover it. It is dropped so
			// the whole form repaints.
			if(ActKeyboard!=null && keyb!=null && keyb.Panel==false && ActKeyboard.Panel==false)
				if(ActKeyboard.Top!=keyb.Top || ActKeyboard.Height>keyb.Height || ActKeyboard.Left<keyb.Left || ActKeyboard.Width>keyb.Width) ActKeyboard=null; 

			// When no keyboard was active, the new one is adopted and the whole form, or the whole
			// panel, is repainted.
			if(ActKeyboard!=keyb)
			{
				// Calculate next rectangle;
				if(ActKeyboard==null || keyb==null)
				{
					ActKeyboard=keyb;
					if(ActKeyboard.Panel)
                        keybpanel.Invalidate();                        
					else
					    Invalidate();
					AfterSetKeyboard();
					return;
				}

				// Each flag stays true when the keyboard at that depth of the new chain does not
				// appear anywhere in the old chain's four slots, so its area needs repainting. For
				// example, old chain A then B and new chain C then B give _bneu true and _bneu1
				// false.
				bool _bneu=true;
				bool _bneu1=true;
				bool _bneu2=true;
				bool _bneu3=true;

				if(keyb!=null)
				{
					if(ActKeyboard!=null)
						if(keyb==ActKeyboard) _bneu=false;
						else if(ActKeyboard.With_Keyboard!=null)
							if(keyb==ActKeyboard.With_Keyboard) _bneu=false;
							else if(ActKeyboard.With_Keyboard.With_Keyboard!=null)
								if(keyb==ActKeyboard.With_Keyboard.With_Keyboard) _bneu=false;
								else if(ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard!=null)
									if(keyb==ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard) _bneu=false;

					if(keyb.With_Keyboard!=null)
					{
						if(ActKeyboard!=null)
							if(keyb.With_Keyboard==ActKeyboard) _bneu1=false;
							else if(ActKeyboard.With_Keyboard!=null)
								if(keyb.With_Keyboard==ActKeyboard.With_Keyboard) _bneu1=false;
								else if(ActKeyboard.With_Keyboard.With_Keyboard!=null)
									if(keyb.With_Keyboard==ActKeyboard.With_Keyboard.With_Keyboard) _bneu1=false;
									else if(ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard!=null)
										if(keyb.With_Keyboard==ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard) _bneu1=false;

						if(keyb.With_Keyboard.With_Keyboard!=null)
						{
							if(ActKeyboard!=null)
								if(keyb.With_Keyboard.With_Keyboard==ActKeyboard) _bneu2=false;
								else if(ActKeyboard.With_Keyboard!=null)
									if(keyb.With_Keyboard.With_Keyboard==ActKeyboard.With_Keyboard) _bneu2=false;
									else if(ActKeyboard.With_Keyboard.With_Keyboard!=null)
										if(keyb.With_Keyboard.With_Keyboard==ActKeyboard.With_Keyboard.With_Keyboard) _bneu2=false;
										else if(ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard!=null)
											if(keyb.With_Keyboard.With_Keyboard==ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard) _bneu2=false;

							if(keyb.With_Keyboard.With_Keyboard.With_Keyboard!=null)
							{
								if(ActKeyboard!=null)
									if(keyb.With_Keyboard.With_Keyboard.With_Keyboard==ActKeyboard) _bneu3=false;
									else if(ActKeyboard.With_Keyboard!=null)
										if(keyb.With_Keyboard.With_Keyboard.With_Keyboard==ActKeyboard.With_Keyboard) _bneu3=false;
										else if(ActKeyboard.With_Keyboard.With_Keyboard!=null)
											if(keyb.With_Keyboard.With_Keyboard.With_Keyboard==ActKeyboard.With_Keyboard.With_Keyboard) _bneu3=false;
											else if(ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard!=null)
												if(keyb.With_Keyboard.With_Keyboard.With_Keyboard==ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard) _bneu3=false;
							}
						}
					}
				}

				ClassKeyboard _actkeyboard=ActKeyboard;
				ActKeyboard=keyb;
				keyb=ActKeyboard;
				
				if(keyb!=null)
				{
					if(_bneu)
					{	
						if(ActKeyboard.Panel==true)
						{
							#region Panel
							// Switching from one panel keyboard to another hides the panel,
							// briefly makes the old Behind keyboard active, and repaints the whole
							// form at once through DoEvents. The new keyboard then inherits that
							// Behind keyboard; coming from a form keyboard, the old keyboard
							// itself becomes Behind.
							if(_actkeyboard.Panel==true)
							{
								keybpanel.Visible=false;
								ActKeyboard=_actkeyboard.Behind;
								Invalidate();
								System.Windows.Forms.Application.DoEvents();
								ActKeyboard=keyb;
								ActKeyboard.Behind=_actkeyboard.Behind;
							}
							else
								ActKeyboard.Behind=_actkeyboard;
							// Grows the rectangle by one pixel on each side; for example, Left 10
							// and Width 50 at factor 1 give x 9 and width 52.
							_r=new Rectangle((int)(keyb.Left*theApp.fFactorX)-1, (int)(keyb.Top*theApp.fFactorY)-1 , (int)(keyb.Width*theApp.fFactorX)+2 , (int)(keyb.Height*theApp.fFactorY)+2);
                            Invalidate(_r);
							// Panel coordinates start at 0, so only the size is taken from the
							// keyboard.
							_r=new Rectangle((int)(0*theApp.fFactorX)-1, (int)(0*theApp.fFactorY)-1 , (int)(keyb.Width*theApp.fFactorX)+2 , (int)(keyb.Height*theApp.fFactorY)+2);
                            keybpanel.Invalidate(_r);
							#endregion
						}
						else 
						{
							keybpanel.Visible=false;
							// A form keyboard hides the panel, and its area starts one logical
							// unit above Top and is one unit taller, plus the pixel margin.
							_r=new Rectangle((int)(keyb.Left*theApp.fFactorX)-1, (int)((keyb.Top-1)*theApp.fFactorY)-1 , (int)(keyb.Width*theApp.fFactorX)+2 , (int)((keyb.Height+1)*theApp.fFactorY)+2);
                            Invalidate(_r);						
						}
					}

					// With_Keyboard
					keyb=ActKeyboard.With_Keyboard;
					if(keyb!=null)
					{
						if(_bneu1)
						{
							_r=new Rectangle((int)(keyb.Left*theApp.fFactorX)-1, (int)((keyb.Top-1)*theApp.fFactorY)-1 , (int)(keyb.Width*theApp.fFactorX)+2 , (int)((keyb.Height+1)*theApp.fFactorY)+2);
                            Invalidate(_r);
						}

						// With_Keyboard
						keyb=ActKeyboard.With_Keyboard.With_Keyboard;
						if(keyb!=null)
						{
							if(_bneu2)
							{
								_r=new Rectangle((int)(keyb.Left*theApp.fFactorX)-1, (int)((keyb.Top-1)*theApp.fFactorY)-1 , (int)(keyb.Width*theApp.fFactorX)+2 , (int)((keyb.Height+1)*theApp.fFactorY)+2);
                                Invalidate(_r);
							}

							// With_Keyboard
							keyb=ActKeyboard.With_Keyboard.With_Keyboard.With_Keyboard;
							if(keyb!=null)
							{
								if(_bneu3)
								{
									_r=new Rectangle((int)(keyb.Left*theApp.fFactorX)-1, (int)((keyb.Top-1)*theApp.fFactorY)-1 , (int)(keyb.Width*theApp.fFactorX)+2 , (int)((keyb.Height+1)*theApp.fFactorY)+2);
                                    Invalidate(_r);
								}
							}
						}
					}
				}

			}
			// Runs even when the requested keyboard was already active, so the hook runs once per
			// SetKeyboard.
			AfterSetKeyboard();
		}


		#region Vom Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.keybpanel = new System.Windows.Forms.Panel();
			this.timer1 = new System.Windows.Forms.Timer();

            this.SuspendLayout();

            // 
            // keybpanel
            // 
            this.keybpanel.Location = new System.Drawing.Point(-1000, 95);
            this.keybpanel.Name = "keybpanel";
            this.keybpanel.Size = new System.Drawing.Size(50, 50);
            this.keybpanel.TabIndex = 0;
            this.keybpanel.Paint += new System.Windows.Forms.PaintEventHandler(this.keybpanel_Paint);
            this.keybpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.keybpanel_MouseDown);
            this.keybpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.keybpanel_MouseUp);
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormKeyb
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(300, 400);
            this.Controls.Add(this.keybpanel);
            this.Name = "FormKeyb";
            this.Text = "FormKeyb";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormKeyb_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormKeyb_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormKeyb_MouseUp);
            this.ResumeLayout(false);
		}
		#endregion

		#region Vom Designer generierter Code
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Frees the designer container, which holds the timer, then lets the base form dispose
			// itself.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
