/*
 * An ImageButton subclass that does not activate its window on a mouse press. It can composite its
 * image onto a solid background colour and sizes that image from its bounds and Style. For Style 3
 * on a FormBase parent it draws a black frame, and it plays the app's keyboard sound before
 * raising Click. Style 0 and 2 take part in image sizing, and 3 is the dialog look that TyStyle
 * names.
 */
using System;
using Resco.Controls.OutlookControls;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Sense
{
    public class MyButton : ImageButton
    {
        private ClassAppBase theApp;
        private Nullable<System.Drawing.Color> imagebackground = null;
        private int style = 1;
        private bool active = true;
        private Rectangle bounds = new Rectangle(0, 0, 0, 0);
        private const int WM_MOUSEACTIVATE = 0x0021;
        private const Int32 MA_NOACTIVATE = 0x0003; 
   
        /// <summary>
        /// Answering WM_MOUSEACTIVATE with MA_NOACTIVATE keeps the window from being activated by a
        /// mouse press; that message is not passed on to the base, and all others are.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                m.Result = (IntPtr)MA_NOACTIVATE;
            }
            else base.WndProc(ref m);        
        }
        
        /// <summary>
        /// Chains to the parameterless constructor, so InitializeComponent runs before the app is
        /// stored.
        /// </summary>
        public MyButton(ClassAppBase app): this()
        {
            this.theApp = app;
        }

        public Nullable<System.Drawing.Color> ImageBackground
        {
            get
            {
                return this.imagebackground;
            }
            set
            {
				this.imagebackground = value;
				// Does nothing to the image until ImageDefault is set, nor when null is assigned.
				if (this.ImageDefault != null && this.imagebackground.HasValue)
				{
					// A new bitmap the size of ImageDefault is filled with the colour at alpha
					// 254, and the current image is drawn on top of it.
					int iWidth = this.ImageDefault.Width;
					int iHeight = this.ImageDefault.Height;
					Bitmap newImage = new Bitmap(iWidth, iHeight);
					using (Graphics gfx = Graphics.FromImage(newImage))
					{
						using (SolidBrush brush = new SolidBrush(
									System.Drawing.Color.FromArgb(
										254,
										this.imagebackground.Value.R,
										this.imagebackground.Value.G,
										this.imagebackground.Value.B)))
						{
							gfx.FillRectangle(brush, 0, 0, iWidth, iHeight);
							gfx.DrawImage(this.ImageDefault, 0, 0);
						}
					}
					// ImageDefault is replaced by the composite, so each later set draws onto the
					// already-filled image, not the one first assigned.
					this.ImageDefault = newImage;
				}
			}
        }

        public int Style
        {
            get { return this.style; }
            set { this.style = value; }
        }        

        /// <summary>
        /// Designer name for Style 3, the dialog button look.
        /// </summary>
        public static class TyStyle
        {
            public const int Ok = 3;
        }

        public bool Active
        {
            get { return this.active; }
            set { this.active = value; }

        }

        public MyButton()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();

            this.TabStop = false;
            this.VistaButtonInflate = new System.Drawing.Size(0, 0);


            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Hides the base Bounds: the getter returns the stored copy, so size or position changes
        /// made any other way are not reflected here.
        /// </summary>
        public new Rectangle Bounds
        {
            get
            {
                return this.bounds;
            }
            set
            {
                this.bounds = value;
                base.Bounds = this.bounds;
                // Only Style 0 and 2 resize the image; other styles just store and apply the
                // bounds.
                if (this.Style == 0 || this.Style == 2)
                {
                    // Without a background colour the image may use 65% of each side, so 100×60
                    // gives 65×39.
                    if (!this.ImageBackground.HasValue)
                        this.MaxStretchImageSize = new System.Drawing.Size((int)(this.Width * 0.65), (int)(this.Height * 0.65));                    
                    else
                    {
                        // With a background the limit is square and based on the shorter side:
                        // 100×60 gives wh 60, so landscape gives 45×45 (Style 0) or 39×39 (Style
                        // 2), and portrait gives 57×57 or 57×54.
                        int wh = (this.Width > this.Height) ? this.Height : this.Width;
                        // If the parent is not a form (for example, a panel), its parent is used
                        // instead; when no FormBase is found, MaxStretchImageSize is left
                        // unchanged.
                        Control cc = this.Parent;
                        if (cc != null && !(cc is Form)) cc = cc.Parent;
                        if (cc != null && cc is FormBase)
                        {
                            if ((cc as FormBase).theApp.orientation == ClassAppBase.Orientation.Quer)
                            {
                                if (this.Style == 0) this.MaxStretchImageSize = new System.Drawing.Size((int)(wh * 0.75), (int)(wh * 0.75));
                                if (this.Style == 2) this.MaxStretchImageSize = new System.Drawing.Size((int)(wh * 0.65), (int)(wh * 0.65));
                            }
                            else
                            {
                                if (this.Style == 0) this.MaxStretchImageSize = new System.Drawing.Size((int)(wh * 0.95), (int)(wh * 0.95));
                                if (this.Style == 2) this.MaxStretchImageSize = new System.Drawing.Size((int)(wh * 0.95), (int)(wh * 0.90));
                            }
                        }
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only a direct FormBase parent counts here, unlike Bounds and OnClick, which also
            // check the grandparent; the 2-pixel lines run along the top, right and left edges.
            if (this.Style == 3 && this.Parent is FormBase)
            {
                Pen penBlack = new Pen(new SolidBrush(Color.Black), 2);
                e.Graphics.DrawLine(penBlack, 1, 1, this.Width, 1);
                e.Graphics.DrawLine(penBlack, this.Width, 1, Width, this.Height);
                e.Graphics.DrawLine(penBlack, 1, this.Height, 1, 1);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Finds the owning form the same way as Bounds, then plays the keyboard sound through
            // the app of whichever of the four known form types it is.
            Control cc = this.Parent;
            if (cc != null && !(cc is Form)) cc = cc.Parent;
            if (cc is FormBase) ((FormBase)cc).theApp.PlayKeyboard();
            if (cc is FormAttention) ((FormAttention)cc).theApp.PlayKeyboard();
            if (cc is FormQuestion) ((FormQuestion)cc).theApp.PlayKeyboard();
            if (cc is Form3Question) ((Form3Question)cc).theApp.PlayKeyboard();
            // After the key sound, which hides an open message, so a message the click shows stays.
            base.OnClick(e);
        }
    }
}
