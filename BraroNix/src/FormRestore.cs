/*
 * Shows the backup database files in the configured backup folder and, after confirmation,
 * replaces the application's current database file with the one selected. SetApp must be called
 * after construction and before the form is shown: it styles and scales the form from the shared
 * app settings and fills the grid. The OK handler first runs a backup, then swaps the file while
 * the connection is closed, and moves the previous file back if the swap fails. After that it
 * reloads system data and configuration. Left and Right move focus between the two buttons, and in
 * full-screen mode Paint draws its own title band.
 */
using System;
using System.Windows.Forms;
using Sense;
using Resco.Controls;
using Resco.Controls.OutlookControls;
using Resco.Controls.SmartGrid;
using System.Drawing;
using System.IO;

namespace BraroNix
{
    public partial class FormRestore : Form
    {
        /// <summary>
        /// The caption becomes the form title, and the designer's placeholder button texts are
        /// replaced here.
        /// </summary>
        public FormRestore(string strCaption)
        {
            InitializeComponent();
            this.Text = strCaption;
            btYes.Text = "OK";
            btNo.Text = "Abbruch";
        }
		/// <summary>
		/// Stays null until SetApp runs. FormRestore_Paint reads theApp.bFullScreen, so painting
		/// before SetApp would fail.
		/// </summary>
		private ClassAppBase theapp = null;
		public ClassAppBase theApp
		{
			set { theapp = value; }
			get { return theapp; }
		}

        public void SetApp(ClassAppBase app)
        {
			theApp = app;
			// Without a border there is no system title bar, so FormRestore_Paint draws the title
			// itself in this mode.
			if (theApp.bFullScreen)
				FormBorderStyle = FormBorderStyle.None;
			
			BackColor = theApp.BackColorForm;
			btYes.Font = new Font(theApp.FontGeneral, theApp.FontSizeButton[3], theApp.FontStyleButton[3]);
			btYes.ForeColor = System.Drawing.Color.White;
			
			btNo.Font = new Font(theApp.FontGeneral, theApp.FontSizeButton[3], theApp.FontStyleButton[3]);
			btNo.ForeColor = System.Drawing.Color.White;

			btYes.BorderStyle = RescoBorderStyle.Flat;
			btYes.ButtonStyle = ImageButton.ButtonType.Label;
			btYes.BackColor = theApp.BackColorKey;

			btNo.BorderStyle = RescoBorderStyle.Flat;
			btNo.ButtonStyle = ImageButton.ButtonType.Label;
			btNo.BackColor = theApp.BackColorKey;

			myGrid1.Rows.Clear();
			myGrid1.SelectionBackColor = ClassAppBase.GetColor("Green");
			myGrid1.SelectionForeColor = ClassAppBase.GetColor("White");

			// Header height is 5% of iDefaultHeight and is then scaled, truncating at each step:
			// for example, 800 gives 40, and with fFactorY 1.5 it becomes 60.
			myGrid1.ColumnHeaderHeight = (int)(Globals.theApp.iDefaultHeight * 50.0 / 1000.0);
			myGrid1.ColumnHeaderHeight = (int)(myGrid1.ColumnHeaderHeight * Globals.theApp.fFactorY);

			float ff = (float)16 * Globals.theApp.fFactorFont;
			this.myGrid1.HeaderStyle.Font = new Font(Globals.theApp.FontGeneral, ff, FontStyle.Bold);
			this.myGrid1.HeaderStyle.ForeColor = ClassAppBase.GetColor("White");
			this.myGrid1.HeaderStyle.BackColor = ClassAppBase.GetColor("Black");
			myGrid1.HeaderGridLineColor = ClassAppBase.GetColor("White");

			// The row height is written back to the shared Globals.theApp.GridRowHeight, not kept
			// local, so this form changes that app-wide value.
			if (Globals.theApp.orientation == ClassAppBase.Orientation.portrait)
				Globals.theApp.GridRowHeight = (int)(Globals.theApp.iDefaultHeight * 50.0 / 1000.0);
			else
				Globals.theApp.GridRowHeight = (int)(Globals.theApp.iDefaultHeight * 55.0 / 1000.0);
			Globals.theApp.GridRowHeight = (int)(Globals.theApp.GridRowHeight * Globals.theApp.fFactorY);
			myGrid1.RowHeight = Globals.theApp.GridRowHeight;

			ff = (float)14 * Globals.theApp.fFactorFont;
			this.myGrid1.Font = new Font(Globals.theApp.FontGeneral, ff, FontStyle.Bold);
			myGrid1.ForeColor = ClassAppBase.GetColor("Black");
			myGrid1.AlternatingForeColor = ClassAppBase.GetColor("Black");
			myGrid1.BackColor = ClassAppBase.GetColor("White");
			myGrid1.AlternatingBackColor = ClassAppBase.GetColor("White");

			myGrid1.GridLineColor = myGrid1.ForeColor;
			this.myGrid1.LosblattStyle.Font = new Font(Globals.theApp.FontGeneral, ff, FontStyle.Bold);
			this.myGrid1.RedStyle.Font = new Font(Globals.theApp.FontGeneral, ff, FontStyle.Bold);
			this.myGrid1.SummeStyle.Font = new Font(Globals.theApp.FontGeneral, ff, FontStyle.Bold);
			this.myGrid1.SummeStyle1.Font = new Font(Globals.theApp.FontGeneral, ff, FontStyle.Bold);

			this.myGrid1.SummeStyle2.Font = new Font(Globals.theApp.FontGeneral, ff, FontStyle.Bold);
			this.myGrid1.SummeStyle3.Font = new Font(Globals.theApp.FontGeneral, ff, FontStyle.Bold);
			this.myGrid1.SummeStyle4.Font = new Font(Globals.theApp.FontGeneral, ff, FontStyle.Bold);
			this.myGrid1.SelektionStyle.Font = new Font(Globals.theApp.FontGeneral, ff, FontStyle.Bold);

			// The chained assignment sets the width and the minimum width to the same scaled value
			// of 190.
			column1.Width = column1.MinimumWidth = (int)(190 * theApp.fFactorX);
			myGrid1.ScrollWidth = (int)(30 * theApp.fFactorY);
			myGrid1.vScrollBar1.UpButtonHeight = (int)(30 * theApp.fFactorY);
			myGrid1.vScrollBar1.DownButtonHeight = (int)(30 * theApp.fFactorY);

			// All sizes are design units scaled by fFactorX and fFactorY. In portrait full screen
			// the grid starts 40 units lower, to leave room for the painted title band, and is 40
			// units shorter, so its bottom stays at 410 in both modes.
			if (theApp.orientation == ClassAppBase.Orientation.portrait)
			{
				this.Size = new Size((int)(590 * theApp.fFactorX), (int)(520 * theApp.fFactorY));
				if (theApp.bFullScreen)
					myGrid1.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(50 * theApp.fFactorY), (int)(570 * theApp.fFactorX), (int)(360 * theApp.fFactorY));
				else
					myGrid1.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(10 * theApp.fFactorY), (int)(570 * theApp.fFactorX), (int)(400 * theApp.fFactorY));

				btYes.Bounds = new Rectangle((int)(70 * theApp.fFactorX), (int)(430 * theApp.fFactorY), (int)(190 * theApp.fFactorX), (int)(50 * theApp.fFactorY));
				btNo.Bounds = new Rectangle((int)(330 * theApp.fFactorX), (int)(430 * theApp.fFactorY), (int)(190 * theApp.fFactorX), (int)(50 * theApp.fFactorY));
			}
			else
			{
				this.Size = new Size((int)(510 * theApp.fFactorX), (int)(700 * theApp.fFactorY));
				if (theApp.bFullScreen)
					myGrid1.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(60 * theApp.fFactorY), (int)(490 * theApp.fFactorX), (int)(510 * theApp.fFactorY));
				else
					myGrid1.Bounds = new Rectangle((int)(10 * theApp.fFactorX), (int)(10 * theApp.fFactorY), (int)(490 * theApp.fFactorX), (int)(570 * theApp.fFactorY));

				btYes.Bounds = new Rectangle((int)(50 * theApp.fFactorX), (int)(590 * theApp.fFactorY), (int)(180 * theApp.fFactorX), (int)(60 * theApp.fFactorY));
				btNo.Bounds = new Rectangle((int)(280 * theApp.fFactorX), (int)(590 * theApp.fFactorY), (int)(180 * theApp.fFactorX), (int)(60 * theApp.fFactorY));
			}
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;


			string strDir = Globals.cfgBackup_Pfad;

			DirectoryInfo dir = new DirectoryInfo(strDir);

			// The pattern only matches .sdf names with exactly four characters before an
			// underscore. Each match is inserted at the top, so the grid shows the files in the
			// reverse of the order GetFiles returns them. Column 0 holds the bare file name, which
			// btYes_Click joins to the backup folder.
			foreach (FileInfo fi in dir.GetFiles("????_*.sdf"))
            {	
				Row row = new Row(new String[] { fi.Name, fi.LastWriteTime.ToString() });
				row.Height = myGrid1.RowHeight;
				myGrid1.Rows.Insert(0,row);
			}

			// With no files the designer's -1 stays, and OK then just closes the form without
			// restoring.
			if (myGrid1.Rows.Count > 0)
				myGrid1.ActiveRowIndex = 0;
        }
		/// <summary>
		/// Handles the arrow keys at form level and still passes the event on to the base class.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
					btYes.Focus();
					e.Handled = true;
					break;
				case Keys.Right:
					btNo.Focus();
					e.Handled = true;
					break;
			}
			base.OnKeyDown(e);
		}
		/// <summary>
		/// The focused button gets the key itself, so each button handles only the arrow that moves
		/// away from it.
		/// </summary>
		private void btYes_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Right:
					btNo.Focus();
					e.Handled = true;
					break;
			}
		}
		private void btNo_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
					btYes.Focus();
					e.Handled = true;
					break;
			}
		}
		/// <summary>
		/// Yes is set before anything else, so the caller sees Yes even when the user declines or
		/// the restore fails. Only the cancel button gives No.
		/// </summary>
		private void btYes_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;

			if (myGrid1.ActiveRowIndex >= 0)
			{
				if (Globals.theApp.ShowMessageYesNo("Es wird zuvor eine Datensicherung gemacht. Nach Daten-Wiederherstellung stehen zwischenzeitliche Änderungen nicht mehr in aktueller Datenbank zur Verfügung.", "OK", "Abbruch") == DialogResult.Yes)
				{
					// If this backup call returns false, the method returns before Close and the
					// dialog stays open.
					if (!Globals.theApp.Sichern(true, 0))
						return;
					string strBk = Globals.cfgBackup_Pfad;
					string strQuelle = strBk + "\\" + myGrid1.Rows[myGrid1.ActiveRowIndex][0];
					string strAlt = Globals.theApp.dbfile + ".sdf.alt";
					try
                    {
						// The connection is closed before the file under it is moved and replaced,
						// and it is reopened on the new file.
						Globals.theApp.CloseConnection();
						// File.Copy without overwrite throws if the target exists, so the old file
						// is moved aside first and put back if the copy fails.
						File.Delete(strAlt);
						if (File.Exists(Globals.theApp.dbfile + ".sdf"))
							File.Move(Globals.theApp.dbfile + ".sdf", strAlt);
						File.Copy(strQuelle, Globals.theApp.dbfile + ".sdf");

						Globals.theApp.OpenConnection();
						// The moved-aside copy is deleted only after the restored file has opened.
						File.Delete(strAlt);
					}
					catch (Exception ex)
					{
						// Recovery puts the moved-aside file back only if it exists. If the
						// failure came before the move, the current file is left as it is and just
						// reopened.
						Globals.theApp.ShowMessageOk(ex.Message);
						try
						{
							Globals.theApp.CloseConnection();
							if (File.Exists(strAlt))
							{
								File.Delete(Globals.theApp.dbfile + ".sdf");
								File.Move(strAlt, Globals.theApp.dbfile + ".sdf");
							}
							Globals.theApp.OpenConnection();
						}
						catch (Exception ex2)
						{
							Globals.theApp.ShowMessageOk(ex2.Message);
						}
						// Returning here skips reloading and Close.
						return;
					}
					// Reloading starts only after a successful swap. If CheckStructure(true)
					// fails, the restored file is replaced by a copy of Globals.konvert_db, which
					// is then opened and read again.
					Globals.theApp.ReadSystem();

					if (!Globals.theApp.CheckStructure(true))
					{
						Globals.theApp.CloseConnection();
						File.Delete(Globals.theApp.dbfile + ".sdf");
						File.Copy(Globals.konvert_db, Globals.theApp.dbfile + ".sdf");

						Globals.theApp.OpenConnection();
						Globals.theApp.ReadSystem();
					}

					Globals.theApp.SetHa();

					Globals.theApp.ReadConfig();

					// Both are reset here, after the swap and the reloads, so this form leaves
					// nothing in them from before the restore.
					Globals.theApp.dsKopf.Reset();
					Globals.theApp.dsPolterKopf.Reset();
					
				}
			}
			Close();
		}
		private void btNo_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.No;
			Close();
		}

        /// <summary>
        /// In full-screen mode this fills a band PanelTopHeight×fFactorY high and draws the caption
        /// in it. It uses the active form's header label font and color if there is an active form,
        /// and otherwise the default label color and this form's font. It then draws a frame, hides
        /// the taskbar and brings the form to the front. The grid gets focus on every paint,
        /// whatever the mode.
        /// </summary>
        private void FormRestore_Paint(object sender, PaintEventArgs e)
        {
			if (theApp.bFullScreen)
			{
				SolidBrush brushPanel0 = new SolidBrush(theApp.BackColorPanel);
				SolidBrush brushLbK;
				Font FontTitle;
				if (theApp.activeForm != null)
				{
					brushLbK = new SolidBrush(theApp.activeForm.lbHeader.ForeColor);
					FontTitle = theApp.activeForm.lbHeader.Font;
				}
				else
				{
					brushLbK = new SolidBrush(theApp.ForeColorLabel[0]);
					FontTitle = this.Font;
				}
					
				Rectangle reBk = new Rectangle(0, 0, Width, (int)(theApp.PanelTopHeight * theApp.fFactorY));
				e.Graphics.FillRectangle(brushPanel0, reBk);

				StringFormat strFormat = new StringFormat();
				strFormat.Alignment = StringAlignment.Near;
				strFormat.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(" " + this.Text, FontTitle,
				   brushLbK, reBk, strFormat);

				e.Graphics.DrawRectangle(new Pen(theApp.BackColorPanel, (float)10 * theApp.fFactorX), 0, reBk.Height, this.Width, this.Height - reBk.Height);

				this.BringToFront();

				TaskbarHide.Taskbar.Hide();
				e.Graphics.DrawRectangle(new Pen(Color.Black, 10), 0, 0, this.Width, this.Height);

				this.BringToFront();
			}
			myGrid1.Focus();
        }
    }
}
