/*
 * Splits a typed NH amount over the NH rows of dsHolz for the current file. InitDialog narrows
 * dsHolz to Sorte 'NH' of the file. Anzeigen then fills the grid, sums Gesamtmenge for the
 * Derbholz label and sums Festmeter_oR into lNHSumme, which pre-fills the amount box. On Enter,
 * Aufteilen spreads the amount only when it differs from lNHSumme, writing Festmeter_oR and
 * Produktionsmenge of every row, and the form moves on to the preview. Amounts are whole numbers
 * in hundredths, as the label's division by 100 shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.SmartGrid;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// NH-Holz-Aufteilung nach der Fallprüfung eines HABs der Art "N": die NH-Menge wird auf die
    /// NH-Summensätze (Sorte NH, Los 996) aufgeteilt, die der Datentransfer schreibt. Gewicht
    /// jedes Satzes ist sein Anteil nach NH-Tabelle (Gesamtmenge · NH_Proz).
    /// </summary>
    public class FormHolzNH : FormDb
    {
        private MyLabel lbUeber;
        private MyGrid myGrid1;
        private MyLabel lbDerbholz;
        private MyLabel lbNHMenge;
        private TextBoxDb tbNHMenge;
        /// <summary>
        /// The typed amount lives in this standalone field, not in a dsHolz column, so it is never
        /// saved with a row; only Aufteilen writes its effect back.
        /// </summary>
        private ClassDbField fNHMenge = new ClassDbField("NHMenge", ValidationType.Numeric, 5, 2, 4);
        /// <summary>
        /// Sum of Festmeter_oR over the NH rows as last read by Anzeigen; btEnter compares the
        /// typed amount against it to decide whether to redistribute.
        /// </summary>
        private long lNHSumme;

        // Spalten: Überschrift, Breite
        private static readonly object[][] oSpalten = {
            new object[] { "HA", 55 }, new object[] { "BHD", 55 }, new object[] { "Bef", 50 }, new object[] { "WO", 50 },
            new object[] { "Derbh.", 100 }, new object[] { "NH %", 60 }, new object[] { "NH fm", 100 } };

        public FormHolzNH(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsHolz;
            Keyboard = Keyboards.keyb_nhholz;

            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            myGrid1.Bounds = new Rectangle(0, 85, 495, 380);
            lbDerbholz.Bounds = new Rectangle(505, 95, 295, 35);
            lbNHMenge.Bounds = new Rectangle(0, 480, 245, 30);
            tbNHMenge.Bounds = new Rectangle(245, 475, 250, 35);
            tbNHMenge.SetProperties(fNHMenge, 1, null, lbNHMenge, null, 0);
            CentralField = tbNHMenge;
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_nhholz;
            lbUeber.Text = "HAB-Name: " + Globals.theApp.dsKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(' ');
            Globals.theApp.ConfigGrid(myGrid1);
            // Widths from oSpalten are scaled by fFactorX; InitializeComponent added the columns
            // in the same order, so index i matches.
            for (int i = 0; i < oSpalten.Length; i++)
                myGrid1.Columns[i].MinimumWidth = myGrid1.Columns[i].Width = (int)((int)oSpalten[i][1] * Globals.theApp.fFactorX);
            Dataset.Reset("Sorte = 'NH' AND ID_FILE = " + Globals.ID_File.ToString());
            Anzeigen();
            // Must follow Anzeigen, which has just recomputed lNHSumme, so the box opens showing
            // the current NH total.
            fNHMenge.lVal = lNHSumme;
            FillEdit();
            bChanged = false;
            Page = 1;
            ShowPage();
            tbNHMenge.Focus();
        }

        // Liste der NH-Summensätze und Summen
        private void Anzeigen()
        {
            long lDerbholz = 0;
            lNHSumme = 0;
            myGrid1.Rows.Clear();
            Dataset.MoveFirst();
            while (!Dataset.Eof)
            {
                Row row = new Row(new string[] {
                    Dataset.Load("Holzart").GetNoSpacesValue(), Dataset.Load("BHD_Gruppe").GetNoSpacesValue(),
                    Dataset.Load("MBT_Befahrbarkeit").GetNoSpacesValue(), Dataset.Load("WO_Index").GetNoSpacesValue(),
                    Dataset.Load("Gesamtmenge").GetNoSpacesValue(), Dataset.Load("NH_Proz").GetNoSpacesValue(),
                    Dataset.Load("Festmeter_oR").GetNoSpacesValue() });
                row.Height = myGrid1.RowHeight;
                myGrid1.Rows.Add(row);
                lDerbholz += Globals.ConvertToLong(Dataset.Load("Gesamtmenge").lVal);
                lNHSumme += Globals.ConvertToLong(Dataset.Load("Festmeter_oR").lVal);
                Dataset.MoveNext();
            }
            lbDerbholz.Text = "Derbholz: " + (lDerbholz / 100.0).ToString("0.00") + " fm";
        }

        /// <summary>
        /// Verteilt die eingegebene NH-Menge nach den Gewichten auf die Sätze; der letzte Satz
        /// bekommt den Rundungsrest, so dass die Summe genau stimmt.
        /// </summary>
        private void Aufteilen(long lMenge)
        {
            // Ohne NH-Prozente wird nach der Derbholzmenge verteilt.
            bool bNurMenge = Summe(false) == 0;
            // Summe runs the cursor through all rows, so it has to finish before the MoveFirst
            // below. Example: Gesamtmenge 100 and 200, both with NH_Proz 10, give weights 1000 and
            // 2000 and a sum of 3000. For lMenge 100 the first row gets (long)(33.33 + 0.5) = 33
            // and the last row gets the rest, 67.
            double dSumme = Summe(bNurMenge);
            long lRest = lMenge;
            Dataset.MoveFirst();
            // If every weight is zero, dSumme is 0 and no row is touched, so there is no division
            // by zero.
            while (!Dataset.Eof && dSumme > 0)
            {
                long lFm = Dataset.Index == Dataset.RecordCount - 1 ? lRest : (long)(lMenge * Gewicht(bNurMenge) / dSumme + 0.5);
                lRest -= lFm;
                // The row is read into the fields before the two amounts are set. Each row is
                // saved with SaveDsNoUpdate, and Update runs once after the loop.
                Dataset.Read();
                Dataset.Field("Festmeter_oR").lVal = lFm;
                Dataset.Field("Produktionsmenge").lVal = lFm;
                Dataset.SaveDsNoUpdate();
                Dataset.MoveNext();
            }
            Dataset.Update();
        }

        private double Summe(bool bNurMenge)
        {
            double dSumme = 0;
            for (Dataset.MoveFirst(); !Dataset.Eof; Dataset.MoveNext())
                dSumme += Gewicht(bNurMenge);
            return dSumme;
        }

        private double Gewicht(bool bNurMenge)
        {
            // The weight is Gesamtmenge alone, or Gesamtmenge times NH_Proz; both are read from
            // the row under the cursor.
            double d = Globals.ConvertToLong(Dataset.Load("Gesamtmenge").lVal);
            return bNurMenge ? d : d * Globals.ConvertToLong(Dataset.Load("NH_Proz").lVal);
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            this.Focus();
            if (Dataset.RecordCount == 0)
            {
                Globals.theApp.ShowMessageOk("Keine NH-Sätze vorhanden!");
                return;
            }
            // An unchanged amount leaves the stored per-row values as they are, including any
            // rounding already applied.
            if (Globals.ConvertToLong(fNHMenge.lVal) != lNHSumme)
                Aufteilen(Globals.ConvertToLong(fNHMenge.lVal));
            bChanged = false;
            theApp.SwitchToForm(Globals.theApp.formVorschau);
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            theApp.SwitchToForm(Globals.theApp.formSelFile);
        }

        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lbUeber = Neu(new MyLabel(), "lbUeber", "");
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.myGrid1 = Neu(new MyGrid(), "myGrid1", "");
            this.myGrid1.FullRowSelect = true;
            this.myGrid1.ScrollBars = ScrollBars.Vertical;
            this.myGrid1.TouchScrolling = true;
            foreach (object[] o in oSpalten)
                this.myGrid1.Columns.Add(new Column() { HeaderText = (string)o[0], HeaderStyle = "HeaderStyle", Alignment = Resco.Controls.SmartGrid.Alignment.MiddleLeft });
            this.lbDerbholz = Neu(new MyLabel(), "lbDerbholz", "");
            this.lbNHMenge = Neu(new MyLabel(), "lbNHMenge", "NH-Menge fm:");
            this.tbNHMenge = Neu(new TextBoxDb(), "tbNHMenge", "");
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "FormHolzNH";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Names the control, sets its text, takes it out of tab order and adds it to the form. It
        /// returns the control typed, so the designer code can set further properties on it.
        /// </summary>
        private T Neu<T>(T c, string name, string text) where T : Control
        {
            c.Name = name;
            c.Text = text;
            c.TabStop = false;
            this.Controls.Add(c);
            return c;
        }
        #endregion
    }
}
