using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Startbild während des Programmstarts; BraroNixAppClass.InitApp setzt Bild und Statuszeile
    /// (label1), Program.Main lässt die Nachrichtenschleife auf diesem Formular laufen.
    /// </summary>
    public class FormStart : FormBase
    {
        public PictureBox pictureBox1;
        public Label label1;

        public FormStart(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            pictureBox1.Image = Properties.Resources.Icon1.ToBitmap();
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.Size = new System.Drawing.Size(480, 460);
            this.label1.Name = "label1";
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Text = "Holzaufnahme wird gestartet...";
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Name = "FormStart";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
