/*
 * Builds the header layout for a record entry form and handles its Enter and Close buttons. Konfig
 * fills two grids with columns whose widths follow the entry boxes beneath them. Enter checks the
 * current pile number and lot against the pile rows and saves the record. It then copies those
 * numbers to the rows that follow, refreshes the pile, moves on and may write a backup. Close
 * saves and, in volume mode, totals the production amounts into the firewood form before switching
 * to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;
using Resco.Controls;
using Resco.Controls.SmartGrid;

namespace BraroNix
{
  public partial class FormHolz : FormDb
  {
    /// <summary>
    /// Sizes each grid column from the matching text box (or labels) so the header text sits
    /// directly above its input field; it must run after the controls have their final widths.
    /// </summary>
    private void Konfig()
    {
      Globals.theApp.ConfigPrevGrid(this.myGrid1);
      Globals.theApp.ConfigPrevGrid(this.myGrid2);
      // Columns and rows are cleared first, so calling Konfig again rebuilds the headers instead
      // of appending a second set.
      this.myGrid1.Columns.Clear();
      this.myGrid1.Rows.Clear();
      Column column = new Column(); // PolNr
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "PolNr";
      Column c00 = column;
      Row row;
      int n;
      // MinimumWidth and Width both take the box width, so the column starts at that width and
      // cannot be shrunk below it.
      column.MinimumWidth = n = this.tbPolterNr.Width;
      c00.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // HolzNr
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "HolzNr";
      Column c01 = column;
      column.MinimumWidth = n = this.tbHolznummer.Width;
      c01.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // Kl
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "Kl";
      Column c02 = column;
      column.MinimumWidth = n = this.tbKlammer_Kategorie.Width;
      c02.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // HA
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "HA";
      Column c03 = column;
      column.MinimumWidth = n = this.tbHolzart.Width;
      c03.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // SO
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "SO";
      Column c04 = column;
      column.MinimumWidth = n = this.tbSorte.Width;
      c04.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // VS
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "VS";
      Column c05 = column;
      column.MinimumWidth = n = this.tbVerwendungssorte.Width;
      c05.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // ST
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "ST";
      Column c06 = column;
      column.MinimumWidth = n = this.tbStaerkeklasse.Width;
      c06.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // QU
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "QU";
      Column c07 = column;
      column.MinimumWidth = n = this.tbGuete.Width;
      c07.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // Rk
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "Rk";
      Column c08 = column;
      column.MinimumWidth = n = this.tbRindenkennzeichen.Width;
      c08.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // Ra
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "Ra";
      Column c09 = column;
      column.MinimumWidth = n = this.tbRindenabzug.Width;
      c09.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // Länge
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "Länge";
      Column c10 = column;
      column.MinimumWidth = n = this.tbLaenge.Width;
      c10.Width = n;
      this.myGrid1.Columns.Add(column);
      column = new Column(); // DMmR
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "DMmR";
      Column c11 = column;
      column.MinimumWidth = n = this.tbDurchmesser_oR.Width;
      c11.Width = n;
      this.myGrid1.Columns.Add(column);
      // myGrid1 gets two empty rows at the grid's own RowHeight, under its twelve columns.
      row = new Row();
      row.Height = this.myGrid1.RowHeight;
      this.myGrid1.Rows.Add(row);
      row = new Row();
      row.Height = this.myGrid1.RowHeight;
      this.myGrid1.Rows.Add(row);

      // myGrid2 holds the second line of fields: eleven columns and a single row.
      this.myGrid2.Columns.Clear();
      this.myGrid2.Rows.Clear();
      column = new Column(); // Farbe
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "Farbe";
      Column c20 = column;
      column.MinimumWidth = n = this.tbFarbe.Width;
      c20.Width = n;
      this.myGrid2.Columns.Add(column);
      column = new Column(); // Los
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "Los";
      Column c21 = column;
      column.MinimumWidth = n = this.tbLosnummer_Holz.Width;
      c21.Width = n;
      this.myGrid2.Columns.Add(column);
      column = new Column(); // wer
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "wer";
      Column c22 = column;
      column.MinimumWidth = n = this.tbWer.Width;
      c22.Width = n;
      this.myGrid2.Columns.Add(column);
      column = new Column(); // wie
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "wie";
      Column c23 = column;
      column.MinimumWidth = n = this.tbWie.Width;
      c23.Width = n;
      this.myGrid2.Columns.Add(column);
      column = new Column(); // BHD
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "BHD";
      Column c24 = column;
      column.MinimumWidth = n = this.tbBHD_Gruppe.Width;
      c24.Width = n;
      this.myGrid2.Columns.Add(column);
      column = new Column(); // Bef.
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "Bef.";
      Column c25 = column;
      column.MinimumWidth = n = this.tbMBT_Befahrbarkeit.Width;
      c25.Width = n;
      this.myGrid2.Columns.Add(column);
      column = new Column(); // LAH
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "LAH";
      Column c26 = column;
      column.MinimumWidth = n = this.tbLaengenaushaltung.Width;
      c26.Width = n;
      this.myGrid2.Columns.Add(column);
      column = new Column(); // HS
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "HS1/2";
      Column c27 = column;
      // One column spans the first damage code box, the label between the codes and the second
      // code box, so its width is the sum of all three.
      column.MinimumWidth = n = this.tbHolzschaden_Code1.Width + this.lbHolzschaden_Code2.Width + this.tbHolzschaden_Code2.Width;
      c27.Width = n;
      this.myGrid2.Columns.Add(column);
      column = new Column(); // P-Menge
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "P-Menge";
      Column c28 = column;
      column.MinimumWidth = n = this.tbProduktionsmenge.Width;
      c28.Width = n;
      this.myGrid2.Columns.Add(column);
      column = new Column(); // P.
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      // The last two columns have empty header text; they only reserve width for the unit label
      // and the sum label.
      column.HeaderText = "";
      Column c29 = column;
      column.MinimumWidth = n = this.lbP_einheit_kurz.Width;
      c29.Width = n;
      this.myGrid2.Columns.Add(column);
      column = new Column();
      column.Alignment = Alignment.BottomCenter;
      column.HeaderStyle = "HeaderStyle";
      column.HeaderText = "";
      Column c210 = column;
      column.MinimumWidth = n = this.lbSumbem.Width;
      c210.Width = n;
      this.myGrid2.Columns.Add(column);
      row = new Row();
      // The row height comes from myGrid1, so rows in both grids are equally tall.
      row.Height = this.myGrid1.RowHeight;
      this.myGrid2.Rows.Add(row);

      tbPolterNr.TextAlign = HorizontalAlignment.Center;
      tbHolznummer.TextAlign = HorizontalAlignment.Center;
      tbKlammer_Kategorie.TextAlign = HorizontalAlignment.Center;
      tbHolzart.TextAlign = HorizontalAlignment.Center;
      tbSorte.TextAlign = HorizontalAlignment.Center;
      tbVerwendungssorte.TextAlign = HorizontalAlignment.Center;
      tbStaerkeklasse.TextAlign = HorizontalAlignment.Center;
      tbGuete.TextAlign = HorizontalAlignment.Center;
      tbRindenkennzeichen.TextAlign = HorizontalAlignment.Center;
      tbRindenabzug.TextAlign = HorizontalAlignment.Center;
      tbLaenge.TextAlign = HorizontalAlignment.Center;
      tbDurchmesser_oR.TextAlign = HorizontalAlignment.Center;
      tbRollenlaenge.TextAlign = HorizontalAlignment.Center;
      tbStueckzahl.TextAlign = HorizontalAlignment.Center;
      tbFarbe.TextAlign = HorizontalAlignment.Center;
      tbLosnummer_Holz.TextAlign = HorizontalAlignment.Center;
      tbWer.TextAlign = HorizontalAlignment.Center;
      tbWie.TextAlign = HorizontalAlignment.Center;
      tbBHD_Gruppe.TextAlign = HorizontalAlignment.Center;
      tbMBT_Befahrbarkeit.TextAlign = HorizontalAlignment.Center;
      tbLaengenaushaltung.TextAlign = HorizontalAlignment.Center;
      tbHolzschaden_Code1.TextAlign = HorizontalAlignment.Center;
      tbHolzschaden_Code2.TextAlign = HorizontalAlignment.Center;
      tbProduktionsmenge.TextAlign = HorizontalAlignment.Center;
      lbP_einheit_kurz.TextAlignment = Resco.Controls.OutlookControls.Alignment.MiddleLeft;
      tbWaldort.TextAlign = HorizontalAlignment.Left;
      tbBemerkung_holz.TextAlign = HorizontalAlignment.Left;
      // Black background with LightOrange text in every state the label has.
      lbWaldort.BackColor = lbWaldort.FocusedBackColor = lbWaldort.PressedBackColor = Color.Black;
      lbWaldort.ForeColor = lbWaldort.DisabledForeColor = lbWaldort.PressedForeColor = ClassAppBase.GetColor("LightOrange");
      lbBemerkung_holz.BackColor = lbBemerkung_holz.FocusedBackColor = lbBemerkung_holz.PressedBackColor = Color.Black;
      lbBemerkung_holz.ForeColor = lbBemerkung_holz.DisabledForeColor = lbBemerkung_holz.PressedForeColor = ClassAppBase.GetColor("LightOrange");
    }

    /// <summary>
    /// Leaves the form only if Abspeichern returns true; otherwise the user stays here.
    /// </summary>
    public override void btClose_Click(object sender, EventArgs e)
    {
      if (!Globals.theApp.Abspeichern(this)) return;
      if (Globals.bVolumenermittlung)
      {
        // The total is reset to 0 and rebuilt from every dsHolz row, so a second close does not
        // add to an older sum. ConvertToLong turns each nullable value into a long before it is
        // added.
        Globals.theApp.formBrennholz.lProductionsmenge = 0;
        Globals.theApp.dsHolz.MoveFirst();
        while (!Globals.theApp.dsHolz.Eof)
        {
          Globals.theApp.formBrennholz.lProductionsmenge += Globals.theApp.ConvertToLong(Globals.theApp.dsHolz.Load("Produktionsmenge").lVal);
          Globals.theApp.dsHolz.MoveNext();
        }
        // Rows with ID_FILE = -1 are removed only after the loop, so their amounts are still in
        // the total.
        Globals.theApp.dsHolz.ClearTable("ID_FILE = -1");
        Globals.theApp.SwitchToForm(Globals.theApp.formBrennholz);
      }
      else
        Globals.theApp.SwitchToForm(Globals.theApp.formSelDsg);
    }

    /// <summary>
    /// Writes a backup only when HABArt is not "X", the dataset is past its last row and Index is a
    /// multiple of 20. For example, Index 20 or 40 triggers it, 21 does not.
    /// </summary>
    private void Sichern()
    {
      if (Globals.theApp.dsKopf.Load("HABArt").GetFormatedValue() != "X")
      {
        if (Dataset.Eof)
        {
          if (Dataset.Index % 20 == 0)
          {
            FormFullMessage ffm = new FormFullMessage(Globals.theApp);
            // DoEvents lets the wait message paint before the backup call blocks the thread.
            ffm.Show(Globals.theApp.activeForm, Globals.theApp.GetKonfigString("Allgemein", "Erstelle Datensicherung, bitte warten..."));
            Application.DoEvents();
            // Positions of six datasets are saved here because the backup can move their cursors.
            int iSave1 = Globals.theApp.dsKopf.Index;
            int iSave2 = Globals.theApp.dsPolterKopf.Index;
            int iSave3 = Globals.theApp.dsLos.Index;
            int iSave4 = Dataset.Index;
            int iSave5 = Globals.theApp.dsStiKopf.Index;
            int iSave6 = Globals.theApp.dsVorbel.Index;
            Globals.theApp.Sichern(true, 0); //Datensicherung nach DS-Abschluß
            // dsKopf only gets its index back. The other datasets are reset with their filters
            // first, and their saved index is set after the reset, so it applies to the reloaded
            // rows.
            Globals.theApp.dsKopf.Index = iSave1;
            Globals.theApp.dsPolterKopf.Index = iSave2;
            // Pile rows are reloaded only when the current pile header has an Identity; their
            // position is not restored.
            if (Globals.theApp.dsPolterKopf.Identity.HasValue)
              Globals.theApp.dsPolterSatz.Reset("ID_FILE = " + Globals.theApp.dsPolterKopf.Identity.ToString());
            Globals.theApp.dsLos.Reset("ID_FILE = " + Globals.ID_File.ToString());
            Globals.theApp.dsLos.Index = iSave3;
            // This form's dataset is reloaded with the NH sort left out, using the same filter the
            // index was saved under.
            Dataset.Reset("Sorte <> 'NH' AND ID_FILE = " + Globals.ID_File.ToString());
            Dataset.Index = iSave4;
            Globals.theApp.dsStiKopf.Reset("ID_FILE = " + Globals.ID_File.ToString());
            Globals.theApp.dsStiKopf.Index = iSave5;
            Globals.theApp.dsVorbel.Reset("ID_FILE = " + Globals.ID_File.ToString());
            Globals.theApp.dsVorbel.Index = iSave6;
            ffm.Hide();
            ffm = null;
            // Brings this form's window back to the front after the message form is hidden.
            Externals.SetForegroundWindow(this.Handle);
          }
        }
      }
    }

    /// <summary>
    /// Runs only when the current row's category is "K". It copies that row's Polter_Nr and
    /// Losnummer_Holz into each directly following row of category "f". Example: K, f, f, x, f
    /// gives the first two f rows the new values; the last f is not reached.
    /// </summary>
    private void ChangePolterNrKlst()
    {
      if (Dataset.Load("Klammer_Kategorie").GetNoSpacesValue() == "K")
      {
        long? lPolter_Nr = Dataset.Load("Polter_Nr").lVal;
        long? lLosnummer_Holz = Dataset.Load("Losnummer_Holz").lVal;
        int iIndex = Dataset.Index;
        Dataset.MoveNext();
        while (!Dataset.Eof)
        {
          // Each follower is Read before its fields are set, so SaveDs writes the loaded row with
          // only the two numbers changed.
          if (Dataset.Load("Klammer_Kategorie").GetNoSpacesValue() == "f")
          {
            Dataset.Read();
            Dataset.Field("Polter_Nr").lVal = lPolter_Nr;
            Dataset.Field("Losnummer_Holz").lVal = lLosnummer_Holz;
            Dataset.SaveDs();
          }
          else
          {
            // The first row that is not "f" ends the run, as does the end of the dataset.
            break;
          }
          Dataset.MoveNext();
        }
        // Returns to the "K" row and reloads it, so the caller's MoveNext continues from there.
        Dataset.Index = iIndex;
        Dataset.Read();
      }
    }

    /// <summary>
    /// If a pile number and lot are both entered, they must match a pile row before the record is
    /// saved. Otherwise the pile button handler runs instead and nothing is saved.
    /// </summary>
    public override void btEnter_Click(object sender, EventArgs e)
    {
      Focus();
      if (!Field("Polter_Nr").IsEmpty && !Field("Losnummer_Holz").IsEmpty)
      {
        long lPolter_Nr = Globals.theApp.ConvertToLong(Field("Polter_Nr").lVal);
        long lLosnummer_Holz = Globals.theApp.ConvertToLong(Field("Losnummer_Holz").lVal);
        bool bFound = false;
        // With no current pile header, the search is skipped and bFound stays false, so the pile
        // handler runs.
        if (!Globals.theApp.dsPolterKopf.Eof)
        {
          Globals.theApp.dsPolterSatz.MoveFirst();
          while (!Globals.theApp.dsPolterSatz.Eof)
          {
            // A long is compared with a nullable long here, so a null Polter_Nr or Losnummer in a
            // pile row never matches.
            if (lPolter_Nr == Globals.theApp.dsPolterSatz.Load("Polter_Nr").lVal &&
                lLosnummer_Holz == Globals.theApp.dsPolterSatz.Load("Losnummer").lVal)
            {
              bFound = true;
              break;
            }
            Globals.theApp.dsPolterSatz.MoveNext();
          }
        }

        if (!bFound)
        {
          btPolter_Click(sender, e);
          return;
        }
      }

      tbDurchmesser_oR.SelectAllOnTimer = false;
      // bHnrOk is set to true before Focus and checked after it. If anything run during Focus sets
      // it back to false, the save is stopped.
      bHnrOk = true;
      Focus();
      if (!bHnrOk) return;
      // A changed record clears the case check before saving. An unchanged record on an existing
      // row is only saved and closed with Ende. An unchanged record past the last row goes on to
      // the full save below.
      if (bChanged)
      {
        Globals.theApp.formSelFile.ClearFallpruefung();
      }
      else
      {
        if (!Dataset.Eof)
        {
          if (SaveDs()) Ende();
          return;
        }
      }
      if (SaveDs())
      {
        // Follower rows get their numbers before the pile is refreshed, while the cursor is still
        // on the saved row.
        ChangePolterNrKlst();
        // Rows marked "*Sum*" skip the pile refresh. The same Polter_Nr and lot are passed as both
        // the old and the new pair.
        if (Dataset.Load("sumbem").GetFormatedValue() != "*Sum*")
        {
          long lPolter_Nr = Globals.theApp.ConvertToLong(Dataset.Load("Polter_Nr").lVal);
          long lLosnummer = Globals.theApp.ConvertToLong(Dataset.Load("Losnummer_Holz").lVal);
          Globals.theApp.PolterAktualisieren(lPolter_Nr, lLosnummer, lPolter_Nr, lLosnummer, false, false, true);
        }
        // Sichern runs after MoveNext because it checks Eof and Index at the new position.
        MoveNext();
        Sichern();
      }
    }
  }
}
