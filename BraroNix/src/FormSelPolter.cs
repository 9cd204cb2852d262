/*
 * Lists the records of Globals.theApp.dsPolterKopf in a grid and lets the user open, create,
 * delete, check, mark, send and map them. SetFile is the link between the grid and the data: it
 * moves the dsPolterKopf cursor to the active grid row and stores its Identity in
 * Globals.ID_Polter. Later Load, Read, Field and SaveDs calls act on that current record, so
 * SetFile must run first. Fallpruefung and btKarte_Click then filter dsPolterSatz by that ID_FILE.
 * Editing handlers call InitDialog afterwards to rebuild the grid. InitDialog also starts
 * timerMail, and every handler that switches to another form stops it.
 */
namespace BraroNix
{
	using System;
  using System.Drawing;
  using System.IO;
  using System.Runtime.InteropServices;
  using System.Threading;
  using System.Windows.Forms;
  using System.Xml;
  using Outlook = Microsoft.Office.Interop.Outlook;
  using Sense;
  using System.Reflection;

  public class FormSelPolter : FormKeyb
  {
    /// <summary>
    /// Set only in btSend_Click, where a new Outlook instance is created for each send.
    /// </summary>
    private Outlook.Application oApp;  // Outlook Application object
    private MyGrid myGrid1;
    /// <summary>
    /// The four columns match the four strings InitDialog builds for each row: Hab_Name, the "OK"
    /// check mark, the "m" transfer mark and Anzahl_Due.
    /// </summary>
    private Resco.Controls.SmartGrid.Column column1;
    private Resco.Controls.SmartGrid.Column column2;
    private Resco.Controls.SmartGrid.Column column3;
    private Resco.Controls.SmartGrid.Column column4;
    private MyLabel lbUeber;
    private ButtonKeyb btNeu;
    private ButtonKeyb btLoeschen;
    private ButtonKeyb btFallpruefung;
    private ButtonKeyb btDueMark;
    private ButtonKeyb btSend;
    private System.Windows.Forms.Timer timerMail;
    private ButtonKeyb btKarte;
    private System.ComponentModel.IContainer components = null;

		#region - Initialisierung -

		/// <summary>
		/// These bounds and the font are fixed sizes. InitDialog later replaces the font with one
		/// scaled by fFactorFont.
		/// </summary>
		public FormSelPolter(ClassAppBase app, int theme) : base(app, theme)
		{
			InitializeComponent();
      ShowCloseButton = Globals.theApp.bShowClose;
      ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
      lbUeber.Font  = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
      lbUeber.Text = "**" + lbUeber.Text + "**";
      lbUeber.Bounds = new Rectangle(0, 0, 800, 40);
      myGrid1.Bounds = new Rectangle(0, 50, 800, 380);
			ActKeyboard = Keyboards.keyb_selpolter;
      timerMail.Enabled = false;
		}

    public override void btClose_Click(object sender, EventArgs e)
		{
      timerMail.Enabled = false;
      Globals.theApp.SwitchToForm(Globals.theApp.formMain);              
		}

    /// <summary>
    /// Moves on to the detail form only when SetFile found a selected record, so the detail form
    /// can rely on Globals.ID_Polter.
    /// </summary>
    public override void btEnter_Click(object sender, EventArgs e) 
		{
			if (SetFile())
			{
        timerMail.Enabled = false;        
        Globals.theApp.SwitchToForm(Globals.theApp.formPolterSatz);              
      }
		}

    /// <summary>
    /// Runs again after every edit in this form, so the grid always mirrors dsPolterKopf in cursor
    /// order. SetFile depends on that order because it uses the grid row index as the data set
    /// index.
    /// </summary>
    public override void InitDialog() {
      base.InitDialog();
      lbUeber.Font  = new Font(FontFamily.GenericSansSerif, 20 * Globals.theApp.fFactorFont, FontStyle.Bold);
      Globals.theApp.ConfigGrid(myGrid1);
      myGrid1.Rows.Clear();
                  
      Globals.theApp.dsPolterKopf.MoveFirst();        
      while (!Globals.theApp.dsPolterKopf.Eof)
      {        
        Resco.Controls.SmartGrid.Row newRow;
        string sFp;
        // A Fallpruefung value of exactly 1 shows "OK"; any other value shows blanks.
        if (Globals.theApp.dsPolterKopf.Load("Fallpruefung").lVal == 1)
          sFp = "OK"; 
        else             
          sFp = "  ";
        string sDue;
        if (Globals.theApp.dsPolterKopf.Load("Due_Status").lVal == 1)
          sDue = "m";
        else          
          sDue = " ";
        newRow = new Resco.Controls.SmartGrid.Row(
          new string[] { 
                         Globals.theApp.dsPolterKopf.Load("Hab_Name").GetNoSpacesValue(),
                         sFp, 
                         sDue, 
                         Globals.theApp.dsPolterKopf.Load("Anzahl_Due").GetNoSpacesValue()                         
                     });         
        newRow.Height = myGrid1.RowHeight;                        
        myGrid1.Rows.Add(newRow);
        // Keeps the earlier selection across rebuilds. The row whose record Identity equals
        // Globals.ID_Polter becomes active; for example, the third record gets row index 2.
        if (Globals.ID_Polter == Globals.theApp.dsPolterKopf.Identity)
          myGrid1.ActiveRowIndex = myGrid1.Rows.Count - 1;
        Globals.theApp.dsPolterKopf.MoveNext();
      }
      // With no selection stored yet, the first row is chosen, if any. When ID_Polter is set but
      // no longer matches any record, the grid's active row is left as it was.
      if (Globals.ID_Polter == null)
        if (myGrid1.Rows.Count > 0)
          myGrid1.ActiveRowIndex = 0;
      myGrid1.Focus();
      CheckMail();
      // 300000 ms is 300 seconds between timerMail_Tick calls.
      timerMail.Interval = 300000; // alle 300 Sekunden            
      timerMail.Enabled = true;      
   }

    /// <summary>
    /// Returns false on an empty data set or when no row is active (index -1), and then changes
    /// neither the cursor nor ID_Polter. The grid row index doubles as the record index, so the two
    /// only agree while the grid was built by InitDialog from the same records.
    /// </summary>
    private bool SetFile()
    {
      if (Globals.theApp.dsPolterKopf.RecordCount > 0 && myGrid1.ActiveRowIndex > -1)
      {                  
        Globals.theApp.dsPolterKopf.Index = myGrid1.ActiveRowIndex;
        Globals.ID_Polter = Globals.theApp.dsPolterKopf.Identity;
        return true;
      }
      else
        return false;
    }

    private void btNeu_Click(object sender, EventArgs e)
    {            
      timerMail.Enabled = false;
      Globals.theApp.SwitchToForm(Globals.theApp.formSelFile);              
    }

    /// <summary>
    /// Maps the left and right arrow keys to the characters sent by Externals.SendKey, and Return
    /// and Escape to the Enter and Close handlers.
    /// </summary>
    private void lbFiles_KeyDown(object sender, KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Left:
          e.Handled = true;
          Externals.SendKey('!');
          break;
        case Keys.Right:
          e.Handled = true;
          Externals.SendKey('\"');
          break;
        case Keys.Return:
          e.Handled = true;
          btEnter_Click(sender, e);
          break;
        case Keys.Escape:
          e.Handled = true;
          btClose_Click(sender, e);
          break;
      }
    }    

    /// <summary>
    /// Deleting takes two steps: the dsPolterSatz rows whose ID_FILE equals the selected Identity
    /// are cleared first, then the header record is deleted.
    /// </summary>
    private void btLoeschen_Click(object sender, EventArgs e)
    {
      if (SetFile())
      {
        DialogResult res = Globals.theApp.ShowMessage3Buttons("Wollen Sie den Poltererfassungsfall " + 
          Globals.theApp.dsPolterKopf.Load("Hab_Name").GetNoSpacesValue() + " wirklich löschen?", "Ja", "Nein", "Abbruch", 1);
        if (res == DialogResult.Yes)
        {              
          // An Anzahl_Due of 0 means the record was never counted by a successful send in
          // btSend_Click, so a second confirmation is required.
          if (Globals.theApp.ConvertToInt(Globals.theApp.dsPolterKopf.Load("Anzahl_Due").lVal) == 0)
            if (Globals.theApp.ShowMessage3Buttons("A C H T U N G !!! Datei wurde noch nicht gesendet!!! Datei trotzdem löschen?", "Ja", "Nein", "Abbruch", 1) != DialogResult.Yes)
              return;
          Cursor.Current = Cursors.WaitCursor;                                        
          Globals.theApp.dsPolterSatz.ClearTable("ID_FILE = " + Globals.ID_Polter.ToString());
          // The grid row is removed by the header's current Index before DeleteDs runs, while that
          // index still points at the same record.
          myGrid1.Rows.RemoveAt(Globals.theApp.dsPolterKopf.Index);
          Globals.theApp.dsPolterKopf.DeleteDs();
          Cursor.Current = Cursors.Default;
        }
      }
    }

    /// <summary>
    /// Validates the dsPolterSatz rows of Globals.ID_Polter. It stops at the first failure with a
    /// message and returns false. Each check is a nested pass over one shared cursor: the outer
    /// record's Index is saved in iRec, the inner loop scans from MoveFirst, and Index is restored
    /// before MoveNext. Without that restore the outer loop would resume at Eof. On success it
    /// writes Fallpruefung = 1 to the current dsPolterKopf record, which the caller must have
    /// selected with SetFile.
    /// </summary>
    public bool Fallpruefung()
    {
      Globals.theApp.dsPolterSatz.Reset("ID_FILE = " + Globals.ID_Polter.ToString());
      // Keine Einträge im Polter 
      if (Globals.theApp.dsPolterSatz.Eof) {
        Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Fehler: keine Polterdaten vorhanden!");
        return false;
      }
      Globals.theApp.dsPolterSatz.MoveFirst();
      // Example: records with Losnummer 5/Einheit fm and Losnummer 5/Einheit rm fail here. The
      // comparison skips the record itself through the iRec check, and it compares Einheit strings
      // after GetNoSpacesValue.
      while (!Globals.theApp.dsPolterSatz.Eof) {
        // prüfe ob alle Polter desselben Loses auch die gleichen Mengenangaben haben
        string sEinheit = Globals.theApp.dsPolterSatz.Load("Einheit").GetNoSpacesValue();
        long lLos = Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Losnummer").lVal);
        int iRec = Globals.theApp.dsPolterSatz.Index;
        Globals.theApp.dsPolterSatz.MoveFirst();
        while (!Globals.theApp.dsPolterSatz.Eof) {
          if (iRec != Globals.theApp.dsPolterSatz.Index) {
            if (lLos == Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Losnummer").lVal))
              if (sEinheit != Globals.theApp.dsPolterSatz.Load("Einheit").GetNoSpacesValue()) {
                Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Alle Polter zum selben Los müssen dieselbe Einheit haben!");
                return false;
              }
          }
          Globals.theApp.dsPolterSatz.MoveNext();
        }
        Globals.theApp.dsPolterSatz.Index = iRec;
        Globals.theApp.dsPolterSatz.MoveNext();
      }
      Globals.theApp.dsPolterSatz.MoveFirst();
      // prüfe ob ein Polter/Los doppelt vorkommen
      while (!Globals.theApp.dsPolterSatz.Eof) {
        long lPolter = Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal);
        long lLos = Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Losnummer").lVal);
        int iRec = Globals.theApp.dsPolterSatz.Index;
        Globals.theApp.dsPolterSatz.MoveFirst();
        while (!Globals.theApp.dsPolterSatz.Eof) {
          if (iRec != Globals.theApp.dsPolterSatz.Index) {
            if (lPolter == Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal))
              if (lLos == Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Losnummer").lVal)) {
                Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Dieselbe Polter-Nummer darf nur einmal je Los vorkommen!");
                return false;
              }
          }
          Globals.theApp.dsPolterSatz.MoveNext();
        }
        Globals.theApp.dsPolterSatz.Index = iRec;
        Globals.theApp.dsPolterSatz.MoveNext();
      }
      Globals.theApp.dsPolterSatz.MoveFirst();
      // prüfe ob eine Polter-Nr mehrfach verwendet wird und die Gesamtmengen von verschiedenen Losen gleich sind (PK)
      while (!Globals.theApp.dsPolterSatz.Eof) {
        string sEinheit = Globals.theApp.dsPolterSatz.Load("Einheit").GetNoSpacesValue();
        long lPolter = Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal);
        int iRec = Globals.theApp.dsPolterSatz.Index;
        Globals.theApp.dsPolterSatz.MoveFirst();
        while (!Globals.theApp.dsPolterSatz.Eof) {
          if (iRec != Globals.theApp.dsPolterSatz.Index) {
            if (lPolter == Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal))
              if (sEinheit != Globals.theApp.dsPolterSatz.Load("Einheit").GetNoSpacesValue()) {
                Globals.theApp.ShowMessageOk("Fallprüfung abgebrochen! Verschiedene Lose mit dieselben Polter-Nummer müssen dieselbe Einheit haben!");
                return false;
              }
          }
          Globals.theApp.dsPolterSatz.MoveNext();
        }
        Globals.theApp.dsPolterSatz.Index = iRec;
        Globals.theApp.dsPolterSatz.MoveNext();
      }
      Globals.theApp.dsPolterSatz.MoveFirst();
      // prüfe ob eine Polter-Nr in Losen mehrfach verwendet wird (PK)
      bool bYes = false;
      // Records sharing a Polter_Nr across different Lose only prompt the user. No aborts the
      // whole check. Yes sets bYes, ends the inner loop, restores Index and then ends the outer
      // loop, so no later pairs are asked about.
      while (!Globals.theApp.dsPolterSatz.Eof) {
        long lPolter = Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal);
        long lLos = Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Losnummer").lVal);
        int iRec = Globals.theApp.dsPolterSatz.Index;
        Globals.theApp.dsPolterSatz.MoveFirst();
        while (!Globals.theApp.dsPolterSatz.Eof) {
          if (iRec != Globals.theApp.dsPolterSatz.Index) {
            if (lPolter == Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal))
              if (lLos != Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Losnummer").lVal)) {
                if (Globals.theApp.ShowMessageYesNo("Fallprüfung: Dieselbe Polter-Nummer kommt in verschiedenen Losen vor! Fortsetzen?") == DialogResult.Yes) {
                  bYes = true;
                  break;
                }
                return false;
              }
          }
          Globals.theApp.dsPolterSatz.MoveNext();
        }
        Globals.theApp.dsPolterSatz.Index = iRec;
        if (bYes) {
          break;
        }
        Globals.theApp.dsPolterSatz.MoveNext();
      }
      // Searches dsKopf for the record whose Interne_ID, as formatted text, equals that of the
      // selected dsPolterKopf record. The quantity check below runs only when such a record
      // exists.
      Globals.theApp.dsKopf.Reset(null);
      while (!Globals.theApp.dsKopf.Eof) {
        if (Globals.theApp.dsPolterKopf.Load("Interne_ID").GetFormatedValue() == Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue()) {
          break;
        }
        Globals.theApp.dsKopf.MoveNext();
      }
      if (!Globals.theApp.dsKopf.Eof) {
        // prüfe ob die Mengenangaben in den Losen mit den Angaben in den Polter-Losen übereinstimmen
        Globals.theApp.dsPolterSatz.MoveFirst();
        // For each dsPolterSatz record, the Stueckzahl of all records with the same Losnummer is
        // summed. A Los with three records is therefore summed and compared three times.
        while (!Globals.theApp.dsPolterSatz.Eof) {
          long lLos = Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Losnummer").lVal);
          int iRec = Globals.theApp.dsPolterSatz.Index;
          long lStueckzahl = 0;
          Globals.theApp.dsPolterSatz.MoveFirst();
          while (!Globals.theApp.dsPolterSatz.Eof) {
            if (lLos == Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Losnummer").lVal))
              lStueckzahl += Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Stueckzahl").lVal);
            Globals.theApp.dsPolterSatz.MoveNext();
          }
          Globals.theApp.dsPolterSatz.Index = iRec;
          long lStzLos = 0;
          // The comparison value adds matching dsHolz and dsStiErgebnis rows of the found dsKopf
          // record. A row with an empty count adds 1. Example: Polter records for Los 7 hold 10
          // and 5, giving 15. dsHolz rows for Los 7 hold 7, 7 and one empty count, giving 7+7+1 =
          // 15, so the check passes.
          Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
          while (!Globals.theApp.dsHolz.Eof) {
            if (lLos == Globals.ConvertToLong(Globals.theApp.dsHolz.Load("Losnummer_Holz").lVal)) {
              if (Globals.theApp.dsHolz.Load("Stueckzahl").IsEmpty)
                lStzLos++;
              else
                lStzLos += Globals.ConvertToLong(Globals.theApp.dsHolz.Load("Stueckzahl").lVal);
            }
            Globals.theApp.dsHolz.MoveNext();
          }
          Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.theApp.dsKopf.Identity.ToString());
          while (!Globals.theApp.dsStiErgebnis.Eof) {
            if (lLos == Globals.ConvertToLong(Globals.theApp.dsStiErgebnis.Load("Losnummer_Holz").lVal)) {
              if (Globals.theApp.dsStiErgebnis.Load("Ges_Stueckzahl").IsEmpty)
                lStzLos++;
              else
                lStzLos += Globals.ConvertToLong(Globals.theApp.dsStiErgebnis.Load("Ges_Stueckzahl").lVal);
            }
            Globals.theApp.dsStiErgebnis.MoveNext();
          }
          if (lStueckzahl != lStzLos) {
            Globals.theApp.ShowMessageOk("Fallprüfung: Die Stückzahl in der Polterverwaltung unterscheidet sich von der Stückzahl im Los. Bitte korrigieren! (Los " + lLos.ToString() + ")");
            return false;
          }
          Globals.theApp.dsPolterSatz.MoveNext();          
        }                       
      }
      // Read, Field and SaveDs are the same edit sequence used in btDueMark_Click and btSend_Click
      // to change the current dsPolterKopf record.
      Globals.theApp.dsPolterKopf.Read();
      Globals.theApp.dsPolterKopf.Field("Fallpruefung").lVal = 1;      
      Globals.theApp.dsPolterKopf.SaveDs();
      Globals.theApp.ShowMessageOk("Fallprüfung wurde erfolgreich durchgeführt!");
      return true;
    }

    /// <summary>
    /// A record already marked 1 is not checked again. After a successful check the grid is rebuilt
    /// so the "OK" column updates.
    /// </summary>
    private void btFallpruefung_Click(object sender, EventArgs e)
    {
      if (SetFile()) {
        if (Globals.theApp.dsPolterKopf.Load("Fallpruefung").lVal == 1) {
          Globals.theApp.ShowMessageOk("Fallprüfung wurde bereits erfolgreich durchgeführt!");
        }
        else
          if (Fallpruefung()) {
            InitDialog();
          }
      }
    }

    /// <summary>
    /// Marking requires Fallpruefung = 1. If it is missing, the user may run the check now;
    /// declining or failing it leaves Due_Status unchanged.
    /// </summary>
    private void btDueMark_Click(object sender, EventArgs e)
    {
      if (SetFile()) {
        if (Globals.theApp.dsPolterKopf.Load("Fallpruefung").lVal != 1) {
          if (Globals.theApp.ShowMessage3Buttons("Für diesen Poltererfassungsfall wurde keine Fallprüfung durchgeführt! Soll diese jetzt gestartet werden?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes) {
            if (!Fallpruefung())
              return;
          }
          else
            return;
        }
        Globals.theApp.dsPolterKopf.Read();
        // Toggles the mark: 0 becomes 1, and any other value becomes 0.
        if (Globals.theApp.ConvertToInt(Globals.theApp.dsPolterKopf.Field("Due_Status").lVal) == 0)
          Globals.theApp.dsPolterKopf.Field("Due_Status").lVal = 1;
        else
          Globals.theApp.dsPolterKopf.Field("Due_Status").lVal = 0;
        Globals.theApp.dsPolterKopf.SaveDs();
        InitDialog();
      }
    }      

    // Outlook Daten erzeugen und versenden      
    private void btSend_Click(object sender, EventArgs e)
    {
      // Markierung prüfen
      bool bhit = false;
      // Scans all header records, because a send only makes sense if at least one has Due_Status
      // 1.
      Globals.theApp.dsPolterKopf.MoveFirst();
      while (!Globals.theApp.dsPolterKopf.Eof) {
        if (Globals.theApp.dsPolterKopf.Load("Due_Status").lVal == 1)
          bhit = true;
        Globals.theApp.dsPolterKopf.MoveNext();
      }
      if (!bhit) {
        Globals.theApp.ShowMessageOk("Es sind keine Dateien zur Datenübertragung markiert!");
        return;
      }

      // Daten senden?
      if (Globals.theApp.ShowMessageYesNo("Wollen Sie Ihre Daten übertragen?") == DialogResult.Yes) {
        // Volle Wanduhr auslesen                
        DateTime dt = DateTime.Now;
        
        // Windowsuser
        System.Security.Principal.WindowsIdentity ss = System.Security.Principal.WindowsIdentity.GetCurrent();
        string sUser = ss.Name;
        int iw = sUser.LastIndexOf('\\');        
        sUser = sUser.Substring(iw + 1, sUser.Length - iw - 1);
        // Dateien im Temp-Verzeichnis löschen
        string[] allfiles = Directory.GetFiles(Globals.cfgTemp_Pfad + "\\", "*.dat");
        foreach (string sfile in allfiles) 
          File.Delete(sfile);
                   
        // Dateien im Temp-Verzeichnis erzeugen
        Globals.theApp.dsPolterKopf.MoveFirst();
        // iz counts the marked records from 0 and is passed to CreatePolterFile for each file it
        // writes.
        int iz = 0;
        while (!Globals.theApp.dsPolterKopf.Eof) {
          if (Globals.theApp.dsPolterKopf.Load("Due_Status").lVal == 1) {
            Globals.theApp.CreatePolterFile(sUser, dt, iz++);
          }
          Globals.theApp.dsPolterKopf.MoveNext();
        }
        Application.DoEvents();
        
        // E-Mail erzeugen                                
        try {
          // Any exception while building or sending the mail lands in the catch below. The handler
          // then returns before the loop that resets Due_Status, so the records stay marked for a
          // later attempt.
          oApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();          
          oApp.Session.Logon("Outlook", null, false, false);
          Outlook.MailItem mailItem = (Outlook.MailItem)oApp.CreateItem(Outlook.OlItemType.olMailItem);
          Outlook.Recipient oRecip = mailItem.Recipients.Add(Globals.cfgAdresse);
          oRecip.Resolve();
          mailItem.Subject = Globals.cfgBetreff_Senden;
          mailItem.Body = Globals.cfgBetreff_Senden;
          allfiles = Directory.GetFiles(Globals.cfgTemp_Pfad + "\\", "*.dat");
          // Every .dat file is attached by value. When cfgFtpServer is set, it is also uploaded,
          // into cfgFtpPfad if that is non-empty, or else by bare file name.
          foreach (string sfile in allfiles) {
            object sources = sfile;
            object anchor = sfile;
            Outlook.Attachment oAttach = mailItem.Attachments.Add(sources, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, 1, anchor);
            oAttach = null;
            if (!String.IsNullOrEmpty(Globals.cfgFtpServer)) {
              if (String.IsNullOrEmpty(Globals.cfgFtpPfad))
                Globals.theApp.FtpUpload(Path.GetFileName(sfile), sfile);
              else
                Globals.theApp.FtpUpload(Globals.cfgFtpPfad + "/" + Path.GetFileName(sfile), sfile);
            }
          }                                
          mailItem.Save();
          mailItem.Send();
          oRecip = null;
          mailItem = null;
        }
        catch (Exception) {
          Cursor.Current = Cursors.Default;
          Globals.theApp.ShowMessageOk("E-Mail kann nicht erzeugt werden!");
          return;
        }
        // Runs only after Send returned. Each marked record gets Anzahl_Due raised by one and its
        // mark cleared; btLoeschen_Click checks that counter.
        Globals.theApp.dsPolterKopf.MoveFirst();
        while (!Globals.theApp.dsPolterKopf.Eof) {
          if (Globals.theApp.dsPolterKopf.Load("Due_Status").lVal == 1) {
            Globals.theApp.dsPolterKopf.Read();
            Globals.theApp.dsPolterKopf.Field("Anzahl_Due").lVal = Globals.theApp.dsPolterKopf.Field("Anzahl_Due").lVal + 1;
            Globals.theApp.dsPolterKopf.Field("Due_Status").lVal = 0;
            Globals.theApp.dsPolterKopf.SaveDs();
          }
          Globals.theApp.dsPolterKopf.MoveNext();
        }        
        Globals.theApp.ShowMessageOk("Daten wurden in Postausgang gestellt und werden bei der nächsten Verbindung automatisch übertragen."
          + " Erfolgreich abgeschlossen erst mit Erhalt des Einleseprotokolls (WinForstPro).");
        InitDialog();
      }            
    }

    // Alle Dateien vergleichen
    public bool CompareAttachments() {
      return true;
    }

    // Datei vergleichen
    public bool CompareFiles(string filename) {
      // Compares the whole text of a file in the LOG1 folder next to the executing module with the
      // file of the same name in \Temp\. Any difference returns false.
      bool bfiles = true;
      string wpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\LOG1\\" + filename;
      string tpath = "\\Temp\\" + filename;       
      StreamReader reader = new StreamReader(wpath);
      StreamReader reader1 = new StreamReader(tpath);
      if (reader.ReadToEnd() != reader1.ReadToEnd())   
        bfiles = false;              
      reader.Close();
      reader1.Close();      
      return bfiles;
    }

    public void CheckMail() {
    }

    /// <summary>
    /// Fires every 300 seconds once InitDialog has enabled the timer.
    /// </summary>
    private void timerMail_Tick(object sender, EventArgs e)
    {
      CheckMail();
    }

    /// <summary>
    /// Builds a GeoViewer XML document and passes it to formGeoViewer.ShowPosition as a string.
    /// Each position carries Longitude and Latitude as "Grad Min Sek" text, a fresh GUID as ID and
    /// an empty Text.
    /// </summary>
    private void btKarte_Click(object sender, EventArgs e)
    {
      if (SetFile()) {
        if (!Globals.theApp.bGeoViewer) {
          Globals.theApp.ShowMessageOk("GeoViewer konnte nicht gestartet werden!");
          return;
        }
        timerMail.Enabled = false;
        // Positionen für den GeoViewer aufbauen
        XmlDocument xmldoc = new XmlDocument();
        XmlNode oRoot, oParent;
        string lat = null;
        string lon = null;
        Globals.theApp.dsPosition.Reset(null);
        // Only the first dsPosition record is used, as Position0. It is left out when dsPosition
        // is empty.
        if (!Globals.theApp.dsPosition.Eof) {
          lon = Globals.theApp.dsPosition.Load("Longitude_Grad").GetFormatedValue() + " " + Globals.theApp.dsPosition.Load("Longitude_Min").GetFormatedValue() + " " + Globals.theApp.dsPosition.Load("Longitude_Sek").GetFormatedValue();
          lat = Globals.theApp.dsPosition.Load("Latitude_Grad").GetFormatedValue() + " " + Globals.theApp.dsPosition.Load("Latitude_Min").GetFormatedValue() + " " + Globals.theApp.dsPosition.Load("Latitude_Sek").GetFormatedValue();
        }
        xmldoc = new XmlDocument();
        XmlElement newElem = xmldoc.CreateElement("GeoViewer");
        xmldoc.AppendChild(newElem);
        oRoot = xmldoc.SelectSingleNode("GeoViewer");  
        if (lat != null && lon != null) {
          newElem = xmldoc.CreateElement("Position0");
          oRoot.AppendChild(newElem);
          oParent = oRoot.SelectSingleNode("Position0");
          newElem = xmldoc.CreateElement("Longitude");
          newElem.InnerText = lon;
          oParent.AppendChild(newElem);
          newElem = xmldoc.CreateElement("Latitude");        
          newElem.InnerText = lat;
          oParent.AppendChild(newElem);
          newElem = xmldoc.CreateElement("ID");
          newElem.InnerText = Guid.NewGuid().ToString();
          oParent.AppendChild(newElem);
          newElem = xmldoc.CreateElement("Text");
          newElem.InnerText = "";
          oParent.AppendChild(newElem);
        }
        // Poltereinzelpositionen                
        int icnt = 0;
        // Adds one Position1 element for each dsPolterSatz record of the selected case whose
        // coordinate fields are not all zero. Only these elements are counted in icnt.
        Globals.theApp.dsPolterSatz.Reset("ID_FILE = " + Globals.ID_Polter.ToString());
        while (!Globals.theApp.dsPolterSatz.Eof) {
          if ((Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Longitude_Grad").lVal) != 0 ||
              Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Longitude_Min").lVal) != 0 ||
              Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Longitude_Sek").lVal) != 0 ||
              Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Latitude_Grad").lVal) != 0 ||
              Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Latitude_Min").lVal) != 0) ||
              Globals.ConvertToLong(Globals.theApp.dsPolterSatz.Load("Latitude_Sek").lVal) != 0) {
              lon = Globals.theApp.dsPolterSatz.Load("Longitude_Grad").GetFormatedValue() + " " + Globals.theApp.dsPolterSatz.Load("Longitude_Min").GetFormatedValue() + " " + Globals.theApp.dsPolterSatz.Load("Longitude_Sek").GetFormatedValue();
              lat = Globals.theApp.dsPolterSatz.Load("Latitude_Grad").GetFormatedValue() + " " + Globals.theApp.dsPolterSatz.Load("Latitude_Min").GetFormatedValue() + " " + Globals.theApp.dsPolterSatz.Load("Latitude_Sek").GetFormatedValue();
              newElem = xmldoc.CreateElement("Position1");
              oRoot.AppendChild(newElem);
              XmlElement newS = xmldoc.CreateElement("Longitude");
              newS.InnerText = lon;
              newElem.AppendChild(newS);              
              newS = xmldoc.CreateElement("Latitude");
              newS.InnerText = lat;
              newElem.AppendChild(newS);
              newS = xmldoc.CreateElement("ID");
              newS.InnerText = Guid.NewGuid().ToString();
              newElem.AppendChild(newS);
              newS = xmldoc.CreateElement("Text");
              newS.InnerText = "";
              newElem.AppendChild(newS);
            icnt++;
          }
          Globals.theApp.dsPolterSatz.MoveNext();
        }
        // The viewer opens only if at least one Polter record had coordinates; Position0 alone
        // does not count.
        if (icnt > 0) {
          Globals.theApp.formGeoViewer.ShowPosition(xmldoc.InnerXml, PositionMsg.ALLPOSITION);
          Globals.theApp.SwitchToForm(Globals.theApp.formGeoViewer);
        }
        else {
          Globals.theApp.ShowMessageOk("Keine Polter mit Koordinaten vorhanden!");
        }
      }
    }

		#endregion

    /// <summary>
    /// Keeps the dsPolterKopf cursor and Globals.ID_Polter in step with the highlighted row, so
    /// buttons act on the row the user sees.
    /// </summary>
    private void myGrid1_SelectionChanged(object sender, EventArgs e)
    {
      SetFile();
    }

    /// <summary>
    /// Wenn der Dialog geschlossen wird (zb. bei Auto-Takeover beim starten eines Loses)
    /// muss das Programm geschlossen werden wenn das Form beendet wird
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      // The user is asked only while some form is active. Answering No cancels closing. Answering
      // Yes clears the active form through SwitchToForm(null) before the base handler runs. With
      // no active form, neither the base handler nor e.Cancel is reached.
      if (Globals.theApp.activeForm != null)
        if (Globals.theApp.ShowMessageYesNo("Wolle Sie die Anwendung HEP wirklich beenden?") == DialogResult.Yes)
        { 
          Globals.theApp.SwitchToForm(null);
          base.OnFormClosing(e);
        }
        else
          e.Cancel = true;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The designer container owns timerMail, so disposing the container also disposes the timer.
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

		#region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.lbUeber = new Sense.MyLabel();
      this.myGrid1 = new Sense.MyGrid();
      this.column1 = new Resco.Controls.SmartGrid.Column();
      this.column2 = new Resco.Controls.SmartGrid.Column();
      this.column3 = new Resco.Controls.SmartGrid.Column();
      this.column4 = new Resco.Controls.SmartGrid.Column();
      this.btNeu = new Sense.ButtonKeyb();
      this.btLoeschen = new Sense.ButtonKeyb();
      this.btFallpruefung = new Sense.ButtonKeyb();
      this.btDueMark = new Sense.ButtonKeyb();
      this.btSend = new Sense.ButtonKeyb();
      this.timerMail = new System.Windows.Forms.Timer(this.components);
      this.btKarte = new Sense.ButtonKeyb();
      this.SuspendLayout();
      // 
      // lbUeber
      // 
      this.lbUeber.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.lbUeber.Enabled = false;
      this.lbUeber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbUeber.Location = new System.Drawing.Point(9, 12);
      this.lbUeber.Name = "lbUeber";
      this.lbUeber.Size = new System.Drawing.Size(220, 20);
      this.lbUeber.Style = Sense.MyLabel.Styles.Normal;
      this.lbUeber.TabIndex = 14;
      this.lbUeber.Text = "* Poltererfassungsfälle *";
      // 
      // myGrid1
      // 
      this.myGrid1.ActiveColumnIndex = -1;
      this.myGrid1.ActiveRowIndex = -1;
      this.myGrid1.AllowResize = false;
      this.myGrid1.BackgroundColor = System.Drawing.Color.DarkGray;
      this.myGrid1.Columns.Add(this.column1);
      this.myGrid1.Columns.Add(this.column2);
      this.myGrid1.Columns.Add(this.column3);
      this.myGrid1.Columns.Add(this.column4);
      this.myGrid1.FullRowSelect = true;
      this.myGrid1.HeaderFont = new System.Drawing.Font("Tahoma", 4F, System.Drawing.FontStyle.Bold);
      this.myGrid1.HeaderVistaStyle = true;
      this.myGrid1.KeyNavigation = true;
      this.myGrid1.Location = new System.Drawing.Point(12, 12);
      this.myGrid1.Name = "myGrid1";
      this.myGrid1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.myGrid1.SelectionVistaStyle = true;
      this.myGrid1.Size = new System.Drawing.Size(200, 86);
      this.myGrid1.TabIndex = 0;
      this.myGrid1.Text = "myGrid1";
      this.myGrid1.TouchScrolling = true;
      this.myGrid1.SelectionChanged += new System.EventHandler(this.myGrid1_SelectionChanged);
      // 
      // column1
      // 
      this.column1.Alignment = Resco.Controls.SmartGrid.Alignment.TopRight;
      this.column1.HeaderStyle = "HeaderStyle";
      this.column1.HeaderText = "HAB-Name";
      this.column1.MinimumWidth = 400;
      this.column1.Name = "column1";
      this.column1.Width = 400;
      // 
      // column2
      // 
      this.column2.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
      this.column2.HeaderStyle = "HeaderStyle";
      this.column2.HeaderText = "FP";
      this.column2.MinimumWidth = 130;
      this.column2.Name = "column2";
      this.column2.Width = 130;
      // 
      // column3
      // 
      this.column3.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
      this.column3.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
      this.column3.HeaderStyle = "HeaderStyle";
      this.column3.HeaderText = "DÜ";
      this.column3.MinimumWidth = 130;
      this.column3.Name = "column3";
      this.column3.Width = 130;
      // 
      // column4
      // 
      this.column4.Alignment = Resco.Controls.SmartGrid.Alignment.TopLeft;
      this.column4.AutoSizeColumnMode = Resco.Controls.SmartGrid.AutoSizeColumnMode.Fill;
      this.column4.HeaderStyle = "HeaderStyle";
      this.column4.HeaderText = "Anz";
      this.column4.Name = "column3";
      this.column4.Width = 5;
      // 
      // btNeu
      // 
      this.btNeu.Active = true;
      this.btNeu.Location = new System.Drawing.Point(2, 195);
      this.btNeu.Name = "btNeu";
      this.btNeu.Size = new System.Drawing.Size(56, 20);
      this.btNeu.Style = Sense.ButtonKeyb.Styles.Normal;
      this.btNeu.TabIndex = 5;
      this.btNeu.TabStop = false;
      this.btNeu.Text = "Neu";
      this.btNeu.Click += new System.EventHandler(this.btNeu_Click);
      // 
      // btLoeschen
      // 
      this.btLoeschen.Active = true;
      this.btLoeschen.Location = new System.Drawing.Point(169, 195);
      this.btLoeschen.Name = "btLoeschen";
      this.btLoeschen.Size = new System.Drawing.Size(70, 20);
      this.btLoeschen.Style = Sense.ButtonKeyb.Styles.Normal;
      this.btLoeschen.TabIndex = 8;
      this.btLoeschen.TabStop = false;
      this.btLoeschen.Text = "Loeschen";
      this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
      // 
      // btFallpruefung
      // 
      this.btFallpruefung.Active = true;
      this.btFallpruefung.Location = new System.Drawing.Point(2, 226);
      this.btFallpruefung.Name = "btFallpruefung";
      this.btFallpruefung.Size = new System.Drawing.Size(56, 20);
      this.btFallpruefung.Style = Sense.ButtonKeyb.Styles.Normal;
      this.btFallpruefung.TabIndex = 10;
      this.btFallpruefung.TabStop = false;
      this.btFallpruefung.Text = "Fallpr.";
      this.btFallpruefung.Click += new System.EventHandler(this.btFallpruefung_Click);
      // 
      // btDueMark
      // 
      this.btDueMark.Active = true;
      this.btDueMark.Location = new System.Drawing.Point(60, 226);
      this.btDueMark.Name = "btDueMark";
      this.btDueMark.Size = new System.Drawing.Size(61, 20);
      this.btDueMark.Style = Sense.ButtonKeyb.Styles.Normal;
      this.btDueMark.TabIndex = 11;
      this.btDueMark.TabStop = false;
      this.btDueMark.Text = "DueMark";
      this.btDueMark.Click += new System.EventHandler(this.btDueMark_Click);
      // 
      // btSend
      // 
      this.btSend.Active = true;
      this.btSend.Location = new System.Drawing.Point(124, 224);
      this.btSend.Name = "btSend";
      this.btSend.Size = new System.Drawing.Size(61, 20);
      this.btSend.Style = Sense.ButtonKeyb.Styles.Normal;
      this.btSend.TabIndex = 12;
      this.btSend.TabStop = false;
      this.btSend.Text = "Send";
      this.btSend.Click += new System.EventHandler(this.btSend_Click);
      // 
      // timerMail
      // 
      this.timerMail.Tick += new System.EventHandler(this.timerMail_Tick);
      // 
      // btKarte
      // 
      this.btKarte.Active = true;
      this.btKarte.Location = new System.Drawing.Point(65, 195);
      this.btKarte.Name = "btKarte";
      this.btKarte.Size = new System.Drawing.Size(56, 20);
      this.btKarte.Style = Sense.ButtonKeyb.Styles.Normal;
      this.btKarte.TabIndex = 15;
      this.btKarte.TabStop = false;
      this.btKarte.Text = "Karte";
      this.btKarte.Click += new System.EventHandler(this.btKarte_Click);
      // 
      // FormSelPolter
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(240, 294);
      this.Controls.Add(this.myGrid1);
      this.Controls.Add(this.btKarte);
      this.Controls.Add(this.btSend);
      this.Controls.Add(this.btDueMark);
      this.Controls.Add(this.btFallpruefung);
      this.Controls.Add(this.btLoeschen);
      this.Controls.Add(this.btNeu);
      this.Controls.Add(this.lbUeber);
      this.Location = new System.Drawing.Point(0, 52);
      this.Name = "FormSelPolter";
      this.ResumeLayout(false);

    }
		#endregion Component Designer generated code
  }
}
