namespace BraroNix
{
    partial class FormRestore
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.btNo = new Sense.MyButton();
            this.btYes = new Sense.MyButton();
            this.myGrid1 = new Sense.MyGrid();
            this.column1 = new Resco.Controls.SmartGrid.Column();
            this.column2 = new Resco.Controls.SmartGrid.Column();
            ((System.ComponentModel.ISupportInitialize)(this.btNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btYes)).BeginInit();
            this.SuspendLayout();
            // 
            // btNo
            // 
            this.btNo.Active = true;
            this.btNo.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Toggle;
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btNo.Location = new System.Drawing.Point(159, 178);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(97, 39);
            this.btNo.Style = Sense.MyButton.TyStyle.Ok;
            this.btNo.TabIndex = 1;
            this.btNo.Text = "myButton2";
            this.btNo.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btNo.Click += new System.EventHandler(this.btNo_Click);
            this.btNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btNo_KeyDown);
            // 
            // btYes
            // 
            this.btYes.Active = true;
            this.btYes.ButtonStyle = Resco.Controls.OutlookControls.ImageButton.ButtonType.Toggle;
            this.btYes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btYes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btYes.Location = new System.Drawing.Point(35, 178);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(98, 39);
            this.btYes.Style = Sense.MyButton.TyStyle.Ok;
            this.btYes.TabIndex = 0;
            this.btYes.Text = "myButton1";
            this.btYes.VistaButtonInflate = new System.Drawing.Size(0, 0);
            this.btYes.Click += new System.EventHandler(this.btYes_Click);
            this.btYes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btYes_KeyDown);
            // 
            // myGrid1
            // 
            this.myGrid1.ActiveColumnIndex = -1;
            this.myGrid1.ActiveRowIndex = -1;
            this.myGrid1.AllowResize = false;
            this.myGrid1.BackgroundColor = System.Drawing.Color.DarkGray;
            this.myGrid1.ColumnHeadersVisible = false;
            this.myGrid1.Columns.Add(this.column1);
            this.myGrid1.Columns.Add(this.column2);
            this.myGrid1.FullRowSelect = true;
            this.myGrid1.HeaderVistaStyle = true;
            this.myGrid1.KeyNavigation = true;
            this.myGrid1.Location = new System.Drawing.Point(24, 12);
            this.myGrid1.Name = "myGrid1";
            this.myGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.myGrid1.ScrollHeight = 36;
            this.myGrid1.SelectionVistaStyle = true;
            this.myGrid1.Size = new System.Drawing.Size(232, 147);
            this.myGrid1.TabIndex = 40;
            this.myGrid1.Text = "myGrid1";
            this.myGrid1.TouchScrolling = true;
            // 
            // column1
            // 
            this.column1.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column1.MinimumWidth = 200;
            this.column1.Name = "column1";
            this.column1.Width = 200;
            // 
            // column2
            // 
            this.column2.Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft;
            this.column2.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Percent;
            this.column2.Name = "column2";
            this.column2.Width = 30;
            // 
            // FormRestore
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ControlBox = false;
            this.Controls.Add(this.myGrid1);
            this.Controls.Add(this.btNo);
            this.Controls.Add(this.btYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormRestore";
            this.Text = "FormRestore";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormRestore_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.btNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btYes)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		private Sense.MyButton btYes;
		private Sense.MyButton btNo;
		private Sense.MyGrid myGrid1;
		private Resco.Controls.SmartGrid.Column column1;
		private Resco.Controls.SmartGrid.Column column2;
    }
}
