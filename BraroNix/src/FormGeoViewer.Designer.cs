using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    partial class FormGeoViewer : FormBase
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GeoViewer.GeoViewerControl geoViewerControl1;
        private System.Windows.Forms.Panel panel1;
        public Resco.Controls.OutlookControls.ImageButton btDummy;
        private Resco.Controls.OutlookControls.ImageButton buttonBack;
        private Resco.Controls.OutlookControls.ImageButton buttonReturn;
        private Resco.Controls.OutlookControls.ImageButton buttonPlus;
        private Resco.Controls.OutlookControls.ImageButton buttonMinus;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Storing image information for labels
        /// </summary>
        public struct position
        {

            /// <summary>
            /// X
            /// </summary>
            public double X;
            /// <summary>
            /// Y
            /// </summary>
            public double Y;
            // Text des Hinweisschildes
            public string text;
            public int text_X;
            public int text_Y;
            /// <summary>
            /// one position with n Polterplan infos(nur für Polterplan)
            /// </summary>
            public int count;
            /// <summary>
            /// Jeder Polterplan hat eine vergebene index nummer von 10-99 (nur für Polterplan)
            /// </summary>
            public int index;

            public Rectangle rect;
        };

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.geoViewerControl1 = new GeoViewer.GeoViewerControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btDummy = new Resco.Controls.OutlookControls.ImageButton();
            this.buttonBack = new Resco.Controls.OutlookControls.ImageButton();
            this.buttonReturn = new Resco.Controls.OutlookControls.ImageButton();
            this.buttonPlus = new Resco.Controls.OutlookControls.ImageButton();
            this.buttonMinus = new Resco.Controls.OutlookControls.ImageButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // geoViewerControl1
            // 
            this.geoViewerControl1.AutoScroll = false;
            this.geoViewerControl1.BackColor = System.Drawing.Color.White;
            this.geoViewerControl1.Location = new System.Drawing.Point(13, 12);
            this.geoViewerControl1.Name = "geoViewerControl1";
            this.geoViewerControl1.Size = new System.Drawing.Size(654, 216);
            this.geoViewerControl1.strIniPath = null;
            this.geoViewerControl1.strPositionPath = null;
            this.geoViewerControl1.TabIndex = 0;
            this.geoViewerControl1.GeoViewerMouseDown += new GeoViewer.GeoViewerControl.MyMouseDown(this.geoViewerControl1_GeoViewerMouseDown);
            this.geoViewerControl1.GeoViewerMouseUp += new GeoViewer.GeoViewerControl.MyMouseUp(this.geoViewerControl1_GeoViewerMouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.btDummy);
            this.panel1.Controls.Add(this.buttonBack);
            this.panel1.Controls.Add(this.buttonReturn);
            this.panel1.Controls.Add(this.buttonPlus);
            this.panel1.Controls.Add(this.buttonMinus);
            this.panel1.Location = new System.Drawing.Point(12, 244);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(655, 82);
            this.panel1.TabIndex = 14;
            // 
            // btDummy
            // 
            this.btDummy.BorderCornerSize = 10;
            this.btDummy.BorderStyle = ((Resco.Controls.RescoBorderStyle)((Resco.Controls.RescoBorderStyle.RaisedInner | Resco.Controls.RescoBorderStyle.RaisedOuter)));
            this.btDummy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btDummy.Location = new System.Drawing.Point(508, 25);
            this.btDummy.Name = "btDummy";
            this.btDummy.Size = new System.Drawing.Size(72, 35);
            this.btDummy.StretchImage = true;
            this.btDummy.TabIndex = 14;
            this.btDummy.TabStop = false;
            this.btDummy.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btDummy.Click += new System.EventHandler(this.btDummy_Click);
            this.btDummy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btDummy_KeyDown);
            // 
            // buttonBack
            // 
            this.buttonBack.BorderColor = System.Drawing.Color.White;
            this.buttonBack.BorderCornerSize = 0;
            this.buttonBack.BorderStyle = Resco.Controls.RescoBorderStyle.Raised;
            this.buttonBack.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Gradient2;
            this.buttonBack.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.buttonBack.GradientColors = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Yellow, 50, 50, Resco.Controls.OutlookControls.FillDirection.ToCenter);
            this.buttonBack.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.Yellow, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.White, 50, 50, Resco.Controls.OutlookControls.FillDirection.ToCenter);
            this.buttonBack.ImageDefault = global::BraroNix.Properties.Resources.Back;
            this.buttonBack.Location = new System.Drawing.Point(12, 28);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.PressedBorderColor = System.Drawing.Color.White;
            this.buttonBack.Size = new System.Drawing.Size(77, 32);
            this.buttonBack.StretchImage = true;
            this.buttonBack.TabIndex = 3;
            this.buttonBack.TabStop = false;
            this.buttonBack.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            this.buttonBack.GotFocus += new System.EventHandler(this.buttonBack_GotFocus);
            // 
            // buttonReturn
            // 
            this.buttonReturn.BorderColor = System.Drawing.Color.White;
            this.buttonReturn.BorderCornerSize = 0;
            this.buttonReturn.BorderStyle = Resco.Controls.RescoBorderStyle.Raised;
            this.buttonReturn.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Gradient2;
            this.buttonReturn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.buttonReturn.GradientColors = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Yellow, 50, 50, Resco.Controls.OutlookControls.FillDirection.ToCenter);
            this.buttonReturn.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.Yellow, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.White, 50, 50, Resco.Controls.OutlookControls.FillDirection.ToCenter);
            this.buttonReturn.ImageDefault = global::BraroNix.Properties.Resources.Return;
            this.buttonReturn.Location = new System.Drawing.Point(391, 28);
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.PressedBorderColor = System.Drawing.Color.White;
            this.buttonReturn.Size = new System.Drawing.Size(77, 32);
            this.buttonReturn.StretchImage = true;
            this.buttonReturn.TabIndex = 10;
            this.buttonReturn.TabStop = false;
            this.buttonReturn.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            this.buttonReturn.GotFocus += new System.EventHandler(this.buttonBack_GotFocus);
            // 
            // buttonPlus
            // 
            this.buttonPlus.BorderColor = System.Drawing.Color.White;
            this.buttonPlus.BorderCornerSize = 0;
            this.buttonPlus.BorderStyle = Resco.Controls.RescoBorderStyle.Raised;
            this.buttonPlus.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Gradient2;
            this.buttonPlus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.buttonPlus.GradientColors = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Yellow, 50, 50, Resco.Controls.OutlookControls.FillDirection.ToCenter);
            this.buttonPlus.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.Yellow, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.White, 50, 50, Resco.Controls.OutlookControls.FillDirection.ToCenter);
            this.buttonPlus.ImageDefault = global::BraroNix.Properties.Resources.Plus;
            this.buttonPlus.Location = new System.Drawing.Point(95, 28);
            this.buttonPlus.Name = "buttonPlus";
            this.buttonPlus.PressedBorderColor = System.Drawing.Color.White;
            this.buttonPlus.Size = new System.Drawing.Size(77, 32);
            this.buttonPlus.StretchImage = true;
            this.buttonPlus.TabIndex = 7;
            this.buttonPlus.TabStop = false;
            this.buttonPlus.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.buttonPlus.Click += new System.EventHandler(this.buttonPlus_Click);
            this.buttonPlus.GotFocus += new System.EventHandler(this.buttonBack_GotFocus);
            // 
            // buttonMinus
            // 
            this.buttonMinus.BorderColor = System.Drawing.Color.White;
            this.buttonMinus.BorderCornerSize = 0;
            this.buttonMinus.BorderStyle = Resco.Controls.RescoBorderStyle.Raised;
            this.buttonMinus.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Gradient2;
            this.buttonMinus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.buttonMinus.GradientColors = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.White, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Yellow, 50, 50, Resco.Controls.OutlookControls.FillDirection.ToCenter);
            this.buttonMinus.GradientColorsPressed = new Resco.Controls.OutlookControls.GradientColor(System.Drawing.Color.Yellow, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.White, 50, 50, Resco.Controls.OutlookControls.FillDirection.ToCenter);
            this.buttonMinus.ImageDefault = global::BraroNix.Properties.Resources.Minus;
            this.buttonMinus.Location = new System.Drawing.Point(178, 28);
            this.buttonMinus.Name = "buttonMinus";
            this.buttonMinus.PressedBorderColor = System.Drawing.Color.White;
            this.buttonMinus.Size = new System.Drawing.Size(77, 32);
            this.buttonMinus.StretchImage = true;
            this.buttonMinus.TabIndex = 8;
            this.buttonMinus.TabStop = false;
            this.buttonMinus.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.buttonMinus.Click += new System.EventHandler(this.buttonMinus_Click);
            this.buttonMinus.GotFocus += new System.EventHandler(this.buttonBack_GotFocus);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(548, 332);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 15;
            this.textBox1.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormGeoViewer
            // 
            this.ClientSize = new System.Drawing.Size(724, 351);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.geoViewerControl1);
            this.Name = "FormGeoViewer";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
