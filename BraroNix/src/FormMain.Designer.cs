namespace BraroNix
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btNeu = new Sense.ButtonKeyb();
            this.btAuswahl = new Sense.ButtonKeyb();
            this.btUserInfo = new Sense.ButtonKeyb();
            this.btEinstellungen = new Sense.ButtonKeyb();
            this.btInfo = new Sense.ButtonKeyb();
            this.btSystem = new Sense.ButtonKeyb();
            this.timerDatum = new System.Windows.Forms.Timer();
            this.timerMail = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // btNeu
            // 
            this.btNeu.Location = new System.Drawing.Point(179, 72);
            this.btNeu.Name = "btNeu";
            this.btNeu.Size = new System.Drawing.Size(144, 40);
            this.btNeu.TabIndex = 3;
            this.btNeu.Text = "Neu";
            this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
            // 
            // btAuswahl
            // 
            this.btAuswahl.Location = new System.Drawing.Point(179, 145);
            this.btAuswahl.Name = "btAuswahl";
            this.btAuswahl.Size = new System.Drawing.Size(144, 40);
            this.btAuswahl.TabIndex = 4;
            this.btAuswahl.Text = "Auswahl";
            this.btAuswahl.Click += new System.EventHandler(this.btAuswahl_Click);
            // 
            // btUserInfo
            // 
            this.btUserInfo.Location = new System.Drawing.Point(338, 358);
            this.btUserInfo.Name = "btUserInfo";
            this.btUserInfo.Size = new System.Drawing.Size(139, 77);
            this.btUserInfo.TabIndex = 5;
            this.btUserInfo.Text = "User-Info";
            this.btUserInfo.Click += new System.EventHandler(this.btUserInfo_Click);
            // 
            // btEinstellungen
            // 
            this.btEinstellungen.Location = new System.Drawing.Point(3, 372);
            this.btEinstellungen.Name = "btEinstellungen";
            this.btEinstellungen.Size = new System.Drawing.Size(187, 77);
            this.btEinstellungen.TabIndex = 6;
            this.btEinstellungen.Text = "Einstellungen";
            this.btEinstellungen.Click += new System.EventHandler(this.btEinstellungen_Click);
            // 
            // btInfo
            // 
            this.btInfo.Location = new System.Drawing.Point(3, 455);
            this.btInfo.Name = "btInfo";
            this.btInfo.Size = new System.Drawing.Size(95, 77);
            this.btInfo.TabIndex = 7;
            this.btInfo.Text = "Info";
            this.btInfo.Click += new System.EventHandler(this.btInfo_Click);
            // 
            // btSystem
            // 
            this.btSystem.Location = new System.Drawing.Point(104, 455);
            this.btSystem.Name = "btSystem";
            this.btSystem.Size = new System.Drawing.Size(125, 77);
            this.btSystem.TabIndex = 8;
            this.btSystem.Text = "System";
            this.btSystem.Click += new System.EventHandler(this.btSystem_Click);
            // 
            // timerDatum
            // 
            this.timerDatum.Tick += new System.EventHandler(this.timerDatum_Tick);
            // 
            // timerMail
            // 
            this.timerMail.Tick += new System.EventHandler(this.timerMail_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(480, 588);
            this.Controls.Add(this.btSystem);
            this.Controls.Add(this.btInfo);
            this.Controls.Add(this.btEinstellungen);
            this.Controls.Add(this.btUserInfo);
            this.Controls.Add(this.btAuswahl);
            this.Controls.Add(this.btNeu);
            this.Location = new System.Drawing.Point(0, 52);
            this.Name = "FormMain";
            this.Controls.SetChildIndex(this.btNeu, 0);
            this.Controls.SetChildIndex(this.btAuswahl, 0);
            this.Controls.SetChildIndex(this.btUserInfo, 0);
            this.Controls.SetChildIndex(this.btEinstellungen, 0);
            this.Controls.SetChildIndex(this.btInfo, 0);
            this.Controls.SetChildIndex(this.btSystem, 0);
            this.ResumeLayout(false);
        }

        private Sense.ButtonKeyb btNeu;
        private Sense.ButtonKeyb btAuswahl;
        private Sense.ButtonKeyb btUserInfo;
        private Sense.ButtonKeyb btEinstellungen;
        private Sense.ButtonKeyb btInfo;
        private Sense.ButtonKeyb btSystem;
        private System.Windows.Forms.Timer timerDatum;
        private System.Windows.Forms.Timer timerMail;
    }
}
