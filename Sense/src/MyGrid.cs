/*
 * A SmartGrid subclass that creates its named styles and Resco scroll bars and hooks its own
 * DoubleClick and KeyDown events. A double click or Enter key is passed on to the Enter handler of
 * the enclosing FormBase.
 */
using System;
using System.Drawing;
using Resco.Controls.SmartGrid;
using System.Windows.Forms;

namespace Sense
{
    public class MyGrid : SmartGrid
    {
		/// <summary>
		/// True only while a double click is being passed to the form's Enter handler, so that
		/// handler can tell a double click from the Enter key.
		/// </summary>
		public bool bDblClick;
		public Style HeaderStyle;
		public Style LosblattStyle;
		public Style SummeStyle;
		public Style SummeStyle1;
		public Style SummeStyle2;
		public Style SummeStyle3;
		public Style SummeStyle4;
		public Style RedStyle;
		public Style SelektionStyle;
		public Resco.Controls.ScrollBar.VScrollBar vScrollBar1;
		public Resco.Controls.ScrollBar.HScrollBar hScrollBar1;
		private System.ComponentModel.IContainer components = null;

		public MyGrid()
		{
            this.InitializeComponent();
            bDblClick = false;
		}
		
		public MyGrid(ClassAppBase app)
		{
            this.InitializeComponent();
            bDblClick = false;
		}

		private void MyGrid_DoubleClick(object sender, EventArgs e)
		{
			bDblClick = true;
			Control c = this.Parent;
			// The grid may sit directly on the form or inside one container, so the search climbs
			// at most one extra level before the FormBase check.
			if (c != null) if (!(c is Form))c = c.Parent;
			if (c is FormBase)((FormBase)c).btEnter_Click(sender,e);
			bDblClick = false;
		}

		private void MyGrid_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyValue 13 is the Enter key. Unlike the double-click path, this one leaves
			// bDblClick false.
			if (e.KeyValue == 13)
			{
				Control c = this.Parent;
				if (c != null)if (!(c is Form))c = c.Parent;
				if (c is FormBase)((FormBase)c).btEnter_Click(sender,e);
			}
		}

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
            this.HeaderStyle = new Style();
            this.LosblattStyle = new Style();
            this.SummeStyle = new Style();
            this.SummeStyle1 = new Style();
            this.SummeStyle2 = new Style();
            this.SummeStyle3 = new Style();
            this.SummeStyle4 = new Style();
            this.SelektionStyle = new Style();
            this.RedStyle = new Style();
            this.vScrollBar1 = new Resco.Controls.ScrollBar.VScrollBar();
            this.hScrollBar1 = new Resco.Controls.ScrollBar.HScrollBar();
            this.SuspendLayout();
            // 
            // HeaderStyle
            // 
            this.HeaderStyle.Name = "HeaderStyle";
            this.HeaderStyle.TextAlignment = default(Resco.Controls.SmartGrid.Alignment);
            // 
            // LosblattStyle
            // 
            this.LosblattStyle.Name = "LosblattStyle";
            // 
            // SummeStyle
            // 
            this.SummeStyle.Name = "SummeStyle";
            // 
            // SummeStyle1
            // 
            this.SummeStyle1.Name = "SummeStyle1";
            // 
            // SummeStyle2
            // 
            this.SummeStyle2.Name = "SummeStyle2";
            // 
            // SummeStyle3
            // 
            this.SummeStyle3.Name = "SummeStyle3";
            // 
            // SummeStyle4
            // 
            this.SummeStyle4.Name = "SummeStyle4";
            // 
            // RedStyle
            // 
            this.RedStyle.Name = "RedStyle";
            // 
            // SelektionStyle
            // 
            this.SelektionStyle.Name = "SelektionStyle";
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.DownButtonHeight = 40;
            this.vScrollBar1.ExtensionWidth = 12;
            this.vScrollBar1.Location = new Point(-12, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new Size(12, 0);
            this.vScrollBar1.SmallChange = 1;
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.TabStop = false;
            this.vScrollBar1.TrackClickBehavior = default(Resco.Controls.ScrollBar.ScrollBarTrackClickBehavior);
            this.vScrollBar1.UpButtonHeight = 40;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.ExtensionHeight = 12;
            this.hScrollBar1.LargeChange = 1;
            this.hScrollBar1.LeftButtonWidth = 40;
            this.hScrollBar1.Location = new Point(0, -12);
            this.hScrollBar1.Maximum = 13;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.RightButtonWidth = 40;
            this.hScrollBar1.Size = new Size(0, 12);
            this.hScrollBar1.SmallChange = 1;
            this.hScrollBar1.TabIndex = 40;
            this.hScrollBar1.TabStop = false;
            this.hScrollBar1.TrackClickBehavior = default(Resco.Controls.ScrollBar.ScrollBarTrackClickBehavior);
            // 
            // MyGrid
            // 
            this.AllowResize = false;
            this.BackgroundColor = Color.DarkGray;
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.FullRowSelect = true;
            this.HeaderVistaStyle = true;
            this.HScrollBar = this.hScrollBar1;
            this.KeyNavigation = true;
            this.ScrollBars = ScrollBars.Vertical;
            this.SelectionVistaStyle = true;
            this.Styles.Add(this.HeaderStyle);
            this.Styles.Add(this.LosblattStyle);
            this.Styles.Add(this.SummeStyle);
            this.Styles.Add(this.SummeStyle1);
            this.Styles.Add(this.SummeStyle2);
            this.Styles.Add(this.SummeStyle3);
            this.Styles.Add(this.SummeStyle4);
            this.Styles.Add(this.RedStyle);
            this.Styles.Add(this.SelektionStyle);
            this.TouchScrolling = true;
            this.VScrollBar = this.vScrollBar1;
            this.DoubleClick += new EventHandler(this.MyGrid_DoubleClick);
            this.KeyDown += new KeyEventHandler(this.MyGrid_KeyDown);
            this.ResumeLayout(false);
        }
	}
}
