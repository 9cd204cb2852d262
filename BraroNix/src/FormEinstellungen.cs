/*
 * Shows five on/off settings from the system dataset as keyboard keys on a settings screen and
 * lets the user flip them. The constructor builds the designer controls, selects the shared
 * settings keyboard, and then restyles the five caption labels. InitDialog reads each dataset
 * field and writes its state into the matching key of Keyboards.keyb_einstellungen, then refreshes
 * those keys. Four of the click handlers invert a field, save the dataset and call InitDialog
 * again, so the key texts follow the stored values. Close and Enter both return to the main form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Einstellungen
    /// </summary>
    public class FormEinstellungen : FormKeyb
    {
        private Sense.MyLabel label1;
        private Sense.MyLabel label2;
        private Sense.MyLabel label3;
        private Sense.MyLabel label4;
        private Sense.MyLabel label5;
        private Sense.ButtonKeyb buttonKeyb1;
        private Sense.ButtonKeyb buttonKeyb2;
        private Sense.ButtonKeyb buttonKeyb3;
        private Sense.ButtonKeyb buttonKeyb4;
        private Sense.ButtonKeyb buttonKeyb5;
        private IContainer components = null;

        public FormEinstellungen(ClassAppBase app, int theme): base(app, theme)
        {
            InitializeComponent();

            // Close-button visibility is taken from application-wide flags rather than set per
            // form.
            this.ShowCloseButton = Globals.theApp.bShowClose;
            this.ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;

            // InitDialog later rewrites keys 0 to 4 of this same static keyboard object.
            this.ActKeyboard = Keyboards.keyb_einstellungen;

            // These settings run after InitializeComponent, so they replace the designer's fonts
            // and TopCenter alignment, and each label gets its own Font instance.
            label1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            label2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            label3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            label4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20, FontStyle.Bold);
            label5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20, FontStyle.Bold);

            label1.TextAlign = ContentAlignment.MiddleCenter;
            label2.TextAlign = ContentAlignment.MiddleCenter;
            label3.TextAlign = ContentAlignment.MiddleCenter;
            label4.TextAlign = ContentAlignment.MiddleCenter;
            label5.TextAlign = ContentAlignment.MiddleCenter;

            // Bounds also replace the designer positions and sizes. label1 and label2 share the
            // top row (x 0 to 350 and 375 to 775), while the other three are 800 wide and step
            // down by 130 (y 15, 145, 275, 405).
            label1.Bounds = new Rectangle(0, 15, 350, 35);
            label2.Bounds = new Rectangle(375, 15, 400, 35);
            label3.Bounds = new Rectangle(0, 145, 800, 35);
            label4.Bounds = new Rectangle(0, 275, 800, 35);
            label5.Bounds = new Rectangle(0, 405, 800, 35);
        }

        /// <summary>
        /// btClose_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void btClose_Click(object sender, System.EventArgs e)
        {
            // No saving happens here, because each toggle has already saved its change before this
            // point.
            Globals.theApp.SwitchToForm(Globals.theApp.formMain);
        }

        /// <summary>
        /// btEnter_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void btEnter_Click(object sender, System.EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formMain);
        }

        public override void InitDialog()
        {
            // The base initialisation runs first, then the key captions are rewritten from the
            // stored values.
            base.InitDialog();

            // Only the value 1 shows EIN, and any other value shows AUS. Key index n belongs to
            // the nth label in top-to-bottom order.
            if (Globals.theApp.dsSystem.Field("Einschaltbild").lVal == 1)
                Keyboards.keyb_einstellungen.keys[0].Text1 = "EIN";
            else
                Keyboards.keyb_einstellungen.keys[0].Text1 = "AUS";

            if (Globals.theApp.dsSystem.Field("Einschaltmelodie").lVal == 1)
                Keyboards.keyb_einstellungen.keys[1].Text1 = "EIN";
            else
                Keyboards.keyb_einstellungen.keys[1].Text1 = "AUS";


            if (Globals.theApp.dsSystem.Field("Piepser").lVal == 1)
                Keyboards.keyb_einstellungen.keys[2].Text1 = "EIN";
            else
                Keyboards.keyb_einstellungen.keys[2].Text1 = "AUS";

            if (Globals.theApp.dsSystem.Field("Doppelte_Hnr").lVal == 1)
                Keyboards.keyb_einstellungen.keys[3].Text1 = "EIN";
            else
                Keyboards.keyb_einstellungen.keys[3].Text1 = "AUS";

            // Modus uses different words: 1 shows Schnell and anything else shows Normal.
            if (Globals.theApp.dsSystem.Field("Modus").lVal == 1)
                Keyboards.keyb_einstellungen.keys[4].Text1 = "Schnell";
            else
                Keyboards.keyb_einstellungen.keys[4].Text1 = "Normal";


            // Refresh is called for each of keys 0 to 4 with this form, after all five texts are
            // set.
            Keyboards.keyb_einstellungen.Refresh(0, this);
            Keyboards.keyb_einstellungen.Refresh(1, this);
            Keyboards.keyb_einstellungen.Refresh(2, this);
            Keyboards.keyb_einstellungen.Refresh(3, this);
            Keyboards.keyb_einstellungen.Refresh(4, this);

        }

        private void buttonKeyb1_Click(object sender, EventArgs e)
        {
            // The value 1 minus the stored value flips 1 to 0 and 0 to 1. SaveDs persists the
            // change before InitDialog reads the field again for the caption.
            Globals.theApp.dsSystem.Field("Einschaltbild").lVal = 1- Globals.theApp.ConvertToInt(Globals.theApp.dsSystem.Field("Einschaltbild").lVal);
            Globals.theApp.dsSystem.SaveDs();
            InitDialog();
        }

        private void buttonKeyb2_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsSystem.Field("Einschaltmelodie").lVal = 1- Globals.theApp.ConvertToInt(Globals.theApp.dsSystem.Field("Einschaltmelodie").lVal);
            Globals.theApp.dsSystem.SaveDs();
            InitDialog();
        }

        private void buttonKeyb3_Click(object sender, EventArgs e)
        {
            Globals.theApp.dsSystem.Field("Piepser").lVal = 1- Globals.theApp.ConvertToInt(Globals.theApp.dsSystem.Field("Piepser").lVal);
            Globals.theApp.dsSystem.SaveDs();

            // Besides saving, the beeper toggle copies the new state into theApp.Sounds at once.
            // For example, flipping 0 to 1 sets Sounds to true.
            if (Globals.theApp.dsSystem.Field("Piepser").lVal == 1)
                Globals.theApp.Sounds = true;
            else
                Globals.theApp.Sounds = false;

            InitDialog();
        }

        private void buttonKeyb4_Click(object sender, EventArgs e)
        {
            // The duplicate-number check is never flipped here. The button only shows a message,
            // so Doppelte_Hnr keeps its stored value and InitDialog still displays it.
            theApp.ShowMessageOk("Prüfung kann nicht mehr ausgeschaltet werden!");
        }

        private void buttonKeyb5_Click(object sender, EventArgs e)
        {
            // Modus is inverted the same way as the other fields, so it moves between Normal (0)
            // and Schnell (1).
            Globals.theApp.dsSystem.Field("Modus").lVal = 1 - Globals.theApp.ConvertToInt(Globals.theApp.dsSystem.Field("Modus").lVal);
            Globals.theApp.dsSystem.SaveDs();
            InitDialog();
        }

        /// <summary>
        /// OnFormClosing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // When activeForm is null, nothing in this method runs and e.Cancel stays unset, so
            // the close proceeds without a question.
            if (Globals.theApp.activeForm !=null)
                if (Globals.theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == DialogResult.Yes)
                {
                    // On Yes, SwitchToForm(null) runs before the base closing logic. On No,
                    // setting e.Cancel keeps the form open.
                    Globals.theApp.SwitchToForm(null);
                    base.OnFormClosing(e);
                }
                else
                    e.Cancel = true; // dialog is cancelled

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it was created. The base
            // class disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Sense.MyLabel();
            this.label2 = new Sense.MyLabel();
            this.label3 = new Sense.MyLabel();
            this.label4 = new Sense.MyLabel();
            this.label5 = new Sense.MyLabel();
            this.buttonKeyb1 = new Sense.ButtonKeyb();
            this.buttonKeyb2 = new Sense.ButtonKeyb();
            this.buttonKeyb3 = new Sense.ButtonKeyb();
            this.buttonKeyb4 = new Sense.ButtonKeyb();
            this.buttonKeyb5 = new Sense.ButtonKeyb();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Einschaltbild";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(116, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Einschaltmelodie";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(44, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 20);
            this.label3.Text = "Piepser (bei Tastendruck)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(18, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(198, 20);
            this.label4.Text = "Prüfung auf doppelte Holznummer";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(44, 196);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 20);
            this.label5.Text = "Modus Holzdatenerfassung";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonKeyb1
            // 
            this.buttonKeyb1.Location = new System.Drawing.Point(18, 44);
            this.buttonKeyb1.Name = "buttonKeyb1";
            this.buttonKeyb1.Size = new System.Drawing.Size(72, 20);
            this.buttonKeyb1.TabIndex = 12;
            this.buttonKeyb1.Text = "buttonKeyb1";
            this.buttonKeyb1.Click += new System.EventHandler(this.buttonKeyb1_Click);
            // 
            // buttonKeyb2
            // 
            this.buttonKeyb2.Location = new System.Drawing.Point(124, 44);
            this.buttonKeyb2.Name = "buttonKeyb2";
            this.buttonKeyb2.Size = new System.Drawing.Size(72, 20);
            this.buttonKeyb2.TabIndex = 13;
            this.buttonKeyb2.Text = "buttonKeyb2";
            this.buttonKeyb2.Click += new System.EventHandler(this.buttonKeyb2_Click);
            // 
            // buttonKeyb3
            // 
            this.buttonKeyb3.Location = new System.Drawing.Point(84, 98);
            this.buttonKeyb3.Name = "buttonKeyb3";
            this.buttonKeyb3.Size = new System.Drawing.Size(72, 20);
            this.buttonKeyb3.TabIndex = 14;
            this.buttonKeyb3.Text = "buttonKeyb3";
            this.buttonKeyb3.Click += new System.EventHandler(this.buttonKeyb3_Click);
            // 
            // buttonKeyb4
            // 
            this.buttonKeyb4.Location = new System.Drawing.Point(84, 160);
            this.buttonKeyb4.Name = "buttonKeyb4";
            this.buttonKeyb4.Size = new System.Drawing.Size(72, 20);
            this.buttonKeyb4.TabIndex = 15;
            this.buttonKeyb4.Text = "buttonKeyb4";
            this.buttonKeyb4.Click += new System.EventHandler(this.buttonKeyb4_Click);
            // 
            // buttonKeyb5
            // 
            this.buttonKeyb5.Location = new System.Drawing.Point(84, 219);
            this.buttonKeyb5.Name = "buttonKeyb5";
            this.buttonKeyb5.Size = new System.Drawing.Size(72, 20);
            this.buttonKeyb5.TabIndex = 16;
            this.buttonKeyb5.Text = "buttonKeyb5";
            this.buttonKeyb5.Click += new System.EventHandler(this.buttonKeyb5_Click);
            // 
            // FormEinstellungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.buttonKeyb5);
            this.Controls.Add(this.buttonKeyb4);
            this.Controls.Add(this.buttonKeyb3);
            this.Controls.Add(this.buttonKeyb2);
            this.Controls.Add(this.buttonKeyb1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FormEinstellungen";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.buttonKeyb1, 0);
            this.Controls.SetChildIndex(this.buttonKeyb2, 0);
            this.Controls.SetChildIndex(this.buttonKeyb3, 0);
            this.Controls.SetChildIndex(this.buttonKeyb4, 0);
            this.Controls.SetChildIndex(this.buttonKeyb5, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
