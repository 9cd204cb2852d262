/*
 * Edits the piles of one pile-recording case. dsPolterSatz is filtered to ID_FILE =
 * Globals.ID_Polter, and the form pages through those records, with new ones appended past the end
 * by Ende. InitDialog handles several entry paths. Returns from lot selection or the map keep the
 * record being edited. A call from a capture form (iPoltererfassung 1 to 3) finds or creates the
 * pile matching that capture record. A call from the management lists looks up the HAB with the
 * same Interne_ID. When a HAB is known (bHab), PolterAktualisieren sums piece count, quantity and
 * unit from dsHolz, dsBrennholz and dsStiErgebnis. Saving or deleting a changed pile resets the
 * case header's check flags through FallpruefungLoeschen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Polterdaten eines Poltererfassungsfalls (dsPolterSatz, ID_FILE = Globals.ID_Polter).
    /// Globals.iPoltererfassung sagt, woher das Formular kommt: 1 Holz-, 2 Stichproben-,
    /// 3 Brennholzerfassung, sonst die Polterverwaltung.
    /// </summary>
    public class FormPolterSatz : FormDb
    {
        private MyLabel lbUeber;
        private MyLabel lbPolterNr;
        private TextBoxDb tbPolterNr;
        private MyLabel lbLosNr;
        /// <summary>
        /// The lot box and the six coordinate boxes are public, unlike the other boxes.
        /// </summary>
        public TextBoxDb tbLosNr;
        private MyLabel lbEinheit;
        private TextBoxDb tbEinheit;
        private MyLabel lbStueckzahl;
        private TextBoxDb tbStueckzahl;
        private MyLabel lbProduktionsmenge;
        private TextBoxDb tbProduktionsmenge;
        private MyLabel lbLong;
        public TextBoxDb tbLongGrad;
        public TextBoxDb tbLongMin;
        public TextBoxDb tbLongSek;
        private MyLabel lbLat;
        public TextBoxDb tbLatGrad;
        public TextBoxDb tbLatMin;
        public TextBoxDb tbLatSek;
        private MyLabel lbKommentar;
        private TextBoxDb tbKommentar;
        private ButtonKeyb btLose;
        private ButtonKeyb btGpsLoeschen;
        private ButtonKeyb btGPS;
        private ButtonKeyb btKarte;
        private ButtonKeyb btAnfang;
        private ButtonKeyb btEnde;
        private ButtonKeyb btLoeschen;

        /// <summary>
        /// The order matters: indexes 0 to 2 are longitude degrees, minutes and seconds, and 3 to 5
        /// are latitude. btKarte builds its coordinate strings from these positions, and btGPS
        /// reads dsPosition under the same names.
        /// </summary>
        private static readonly string[] strKoord = { "Longitude_Grad", "Longitude_Min", "Longitude_Sek", "Latitude_Grad", "Latitude_Min", "Latitude_Sek" };
        // true, wenn die Mengen aus den Daten des zugehörigen HABs berechnet werden können.
        private bool bHab = false;
        /// <summary>
        /// Set only when the form is entered from formSelPolter or formSelDsgPolter. Returns from
        /// the lot selection or the map leave it unchanged, so btClose_Click still returns to the
        /// list that opened the form.
        /// </summary>
        private FormBase formZurueck;

        public FormPolterSatz(ClassAppBase app, int theme)
            : base(app, theme)
        {
            // The controls must exist and Dataset must be set before the bindings below read
            // Dataset.Field.
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsPolterSatz;
            Keyboard = Keyboards.keyb_polter;

            // Same row grid as the header form (rows 44 pixels apart), with degrees, minutes and
            // seconds boxes side by side on the longitude and latitude rows.
            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbPolterNr.Bounds = new Rectangle(0, 45, 140, 30);
            tbPolterNr.Bounds = new Rectangle(140, 40, 100, 35);
            lbLosNr.Bounds = new Rectangle(260, 45, 60, 30);
            tbLosNr.Bounds = new Rectangle(320, 40, 80, 35);
            lbEinheit.Bounds = new Rectangle(405, 45, 105, 30);
            tbEinheit.Bounds = new Rectangle(510, 40, 80, 35);
            lbStueckzahl.Bounds = new Rectangle(0, 89, 140, 30);
            tbStueckzahl.Bounds = new Rectangle(140, 84, 100, 35);
            lbProduktionsmenge.Bounds = new Rectangle(260, 89, 90, 30);
            tbProduktionsmenge.Bounds = new Rectangle(350, 84, 140, 35);
            lbLong.Bounds = new Rectangle(0, 133, 140, 30);
            tbLongGrad.Bounds = new Rectangle(140, 128, 70, 35);
            tbLongMin.Bounds = new Rectangle(215, 128, 70, 35);
            tbLongSek.Bounds = new Rectangle(290, 128, 100, 35);
            lbLat.Bounds = new Rectangle(0, 177, 140, 30);
            tbLatGrad.Bounds = new Rectangle(140, 172, 70, 35);
            tbLatMin.Bounds = new Rectangle(215, 172, 70, 35);
            tbLatSek.Bounds = new Rectangle(290, 172, 100, 35);
            lbKommentar.Bounds = new Rectangle(0, 221, 150, 30);
            tbKommentar.Bounds = new Rectangle(150, 216, 650, 35);

            tbPolterNr.SetProperties(Dataset.Field("Polter_Nr"), 1, null, lbPolterNr, null, 0);
            tbLosNr.SetProperties(Dataset.Field("Losnummer"), 1, null, lbLosNr, null, 1);
            // The unit box gets its own keyboard. The minutes and seconds boxes below get no
            // label, because lbLong and lbLat label the whole row.
            tbEinheit.SetProperties(Dataset.Field("Einheit"), 1, Keyboards.keyb_einheit, lbEinheit, null, 2);
            tbStueckzahl.SetProperties(Dataset.Field("Stueckzahl"), 1, null, lbStueckzahl, null, 3);
            tbProduktionsmenge.SetProperties(Dataset.Field("Produktionsmenge"), 1, null, lbProduktionsmenge, null, 4);
            tbLongGrad.SetProperties(Dataset.Field("Longitude_Grad"), 1, null, lbLong, null, 5);
            tbLongMin.SetProperties(Dataset.Field("Longitude_Min"), 1, null, null, null, 6);
            tbLongSek.SetProperties(Dataset.Field("Longitude_Sek"), 1, null, null, null, 7);
            tbLatGrad.SetProperties(Dataset.Field("Latitude_Grad"), 1, null, lbLat, null, 8);
            tbLatMin.SetProperties(Dataset.Field("Latitude_Min"), 1, null, null, null, 9);
            tbLatSek.SetProperties(Dataset.Field("Latitude_Sek"), 1, null, null, null, 10);
            tbKommentar.SetProperties(Dataset.Field("Kommentar"), 1, Keyboards.keyb_alpha, lbKommentar, null, 11);
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_polter;
            // Returning from lot selection keeps the current record. Calc runs as if Losnummer had
            // just been edited, which recomputes the totals when bHab is true and both numbers are
            // set.
            if (Globals.theApp.oldForm == Globals.theApp.formSelLos)
            {
                Calc("Losnummer");
                tbLosNr.Focus();
                return;
            }
            if (Globals.theApp.oldForm == Globals.theApp.formGeoViewer)
            {
                // Fertig auf der Karte hat die Koordinaten in die Felder geschrieben.
                if (Dataset.Eof || Dataset.Load("Longitude_Sek").lVal != Field("Longitude_Sek").lVal || Dataset.Load("Latitude_Sek").lVal != Field("Latitude_Sek").lVal)
                    bChanged = true;
                tbKommentar.Focus();
                return;
            }
            if (Globals.theApp.oldForm == Globals.theApp.formSelPolter || Globals.theApp.oldForm == Globals.theApp.formSelDsgPolter)
                formZurueck = Globals.theApp.oldForm;
            // Restricts the piles to the current case; from here on, Eof means no stored pile is
            // current.
            Dataset.Reset("ID_FILE = " + Globals.ID_Polter.ToString());
            // The heading shows the HAB name from the case header with trailing spaces removed.
            lbUeber.Text = "Polterdaten - " + Globals.theApp.dsPolterKopf.Load("Hab_Name").GetFormatedValue().TrimEnd(' ');
            if (FormPolterKopf.Erfassung())
            {
                // Aufruf aus der Erfassung: Polter des aktuellen Holz-, Stichproben- oder Brennholzsatzes.
                ClassDbDataset ds = new ClassDbDataset[] { Globals.theApp.dsHolz, Globals.theApp.dsStiKopf, Globals.theApp.dsBrennholz }[Globals.iPoltererfassung - 1];
                // On this path Globals.ID_File is not changed here, so PolterAktualisieren uses
                // the value already set.
                bHab = true;
                Dataset.MoveFirst();
                // A pile matches when its Polter_Nr and Losnummer equal the capture record's
                // Polter_Nr and Losnummer_Holz.
                while (!Dataset.Eof && (Dataset.Load("Polter_Nr").lVal != ds.Field("Polter_Nr").lVal || Dataset.Load("Losnummer").lVal != ds.Field("Losnummer_Holz").lVal))
                    Dataset.MoveNext();
                if (!Dataset.Eof)
                    Read();
                else
                {
                    // No match: a new record is prefilled with the capture record's pile and lot
                    // numbers and its computed totals. bChanged marks it as an unsaved edit.
                    Ende();
                    Field("Polter_Nr").lVal = ds.Field("Polter_Nr").lVal;
                    Field("Losnummer").lVal = ds.Field("Losnummer_Holz").lVal;
                    PolterAktualisieren();
                    FillEdit();
                    bChanged = true;
                }
            }
            else
            {
                // Polterverwaltung: das HAB mit gleicher Interne_ID liefert Lose und Mengen.
                bHab = false;
                // Scans dsKopf for the HAB whose Interne_ID equals the case's. The first match
                // sets Globals.ID_File and filters dsHolz and dsBrennholz to that HAB;
                // dsStiErgebnis is filtered later in PolterAktualisieren.
                Globals.theApp.dsKopf.Reset(null);
                while (!Globals.theApp.dsKopf.Eof)
                {
                    if (Globals.theApp.dsKopf.Load("Interne_ID").GetFormatedValue() == Globals.theApp.dsPolterKopf.Load("Interne_ID").GetFormatedValue())
                    {
                        bHab = true;
                        Globals.ID_File = Globals.theApp.dsKopf.Identity;
                        Globals.theApp.dsHolz.Reset("ID_FILE = " + Globals.ID_File.ToString());
                        Globals.theApp.dsBrennholz.Reset("ID_FILE = " + Globals.ID_File.ToString());
                        break;
                    }
                    Globals.theApp.dsKopf.MoveNext();
                }
                // Eof right after the filter means the case has no piles yet, so editing starts
                // with a new one.
                if (Dataset.Eof)
                    Ende();
                else
                    Read();
            }
            Page = 1;
            ShowPage();
            tbPolterNr.Focus();
        }

        /// <summary>
        /// Berechnet Stückzahl, Menge und Einheit des aktuellen Polters (Polter_Nr, Losnummer) aus
        /// Holz-, Brennholz- und Stichprobenergebnisdaten des HABs. Stückzahl wie bei der
        /// Fallprüfung: Holz und Stichproben, leere Stückzahl zählt als ein Stück.
        /// </summary>
        public void PolterAktualisieren()
        {
            // Nullable values: the == comparisons below treat an empty key as matching only
            // another empty key.
            long? lPolter = Field("Polter_Nr").lVal;
            long? lLos = Field("Losnummer").lVal;
            // Worked example: Holz rows with Stueckzahl 5 and empty and Produktionsmenge 10 and 4,
            // plus one Brennholz row with Menge 3, give lStk 5 + 1 = 6 and lMenge 10 + 4 + 3 = 17.
            long lStk = 0, lMenge = 0;
            string strEinheit = "";
            // The sample results are filtered to the current HAB here; dsHolz and dsBrennholz are
            // filtered in InitDialog.
            Globals.theApp.dsStiErgebnis.Reset("ID_FILE = " + Globals.ID_File.ToString());
            foreach (ClassDbDataset ds in new ClassDbDataset[] { Globals.theApp.dsHolz, Globals.theApp.dsBrennholz, Globals.theApp.dsStiErgebnis })
            {
                // Sample results store the piece count as Ges_Stueckzahl, the other two datasets
                // as Stueckzahl.
                string strStk = ds == Globals.theApp.dsStiErgebnis ? "Ges_Stueckzahl" : "Stueckzahl";
                // The record position of each dataset is saved and restored after the scan, so
                // callers keep their current record.
                int iIndex = ds.Index;
                ds.MoveFirst();
                while (!ds.Eof)
                {
                    if (ds.Load("Polter_Nr").lVal == lPolter && ds.Load("Losnummer_Holz").lVal == lLos && ds.Load("ID_FILE").lVal == Globals.ID_File)
                    {
                        // Firewood adds only to the quantity, never to the piece count.
                        if (ds != Globals.theApp.dsBrennholz)
                            lStk += ds.Load(strStk).IsEmpty ? 1 : Globals.ConvertToLong(ds.Load(strStk).lVal);
                        lMenge += Globals.ConvertToLong(ds.Load("Produktionsmenge").lVal);
                        // The unit comes from the last non-empty P_einheit_kurz in scan order
                        // (Holz, then Brennholz, then sample results), so a later dataset
                        // overrides an earlier one.
                        if (!ds.Load("P_einheit_kurz").IsEmpty)
                            strEinheit = ds.Load("P_einheit_kurz").GetNoSpacesValue();
                    }
                    ds.MoveNext();
                }
                ds.Index = iIndex;
            }
            Field("Stueckzahl").lVal = lStk;
            Field("Produktionsmenge").lVal = lMenge;
            // Without any unit in the matched rows, the Einheit already in the field stays.
            if (strEinheit != "")
                Field("Einheit").strVal = Einheit(strEinheit);
        }

        // "fm oR ", "rm mR ", "s mR  " -> fm, rm, smR
        private static string Einheit(string strPE)
        {
            // Maps by the first character and is case-sensitive: "r..." gives rm, "s..." gives
            // smR, and anything else, including an empty string, gives fm.
            if (strPE.StartsWith("r")) return "rm";
            if (strPE.StartsWith("s")) return "smR";
            return "fm";
        }

        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            // Totals are recomputed only after Polter_Nr or Losnummer is edited, only when a HAB
            // is known, and only when both numbers are filled.
            if ((lastfield == "Polter_Nr" || lastfield == "Losnummer") && bHab && !Field("Polter_Nr").IsEmpty && !Field("Losnummer").IsEmpty)
            {
                PolterAktualisieren();
                FillEdit();
            }
        }

        protected override TextBoxDb Test()
        {
            // A pile number or lot number of 0 fails the check.
            if (Globals.ConvertToLong(Field("Polter_Nr").lVal) == 0)
            {
                theApp.ShowMessageHard("Polter-Nr. fehlt!", 1, 1);
                return tbPolterNr;
            }
            if (Globals.ConvertToLong(Field("Losnummer").lVal) == 0)
            {
                theApp.ShowMessageHard("Los-Nummer ungültig!", 1, 1);
                return tbLosNr;
            }
            // After removing spaces, the unit must be exactly fm, rm or smR, the three values
            // Einheit can produce.
            if (Array.IndexOf(new string[] { "fm", "rm", "smR" }, Field("Einheit").GetNoSpacesValue()) == -1)
            {
                theApp.ShowMessageHard("Einheit unzulässig!", 1, 1);
                return tbEinheit;
            }
            return null;
        }

        /// <summary>
        /// Neuer Polter hinter dem letzten.
        /// </summary>
        private void Ende()
        {
            // Positions past the last pile, clears the fields and links the new record to the case
            // through ID_FILE and the header's Interne_ID. Polter_Nr is left for the user or the
            // caller to fill.
            Dataset.MoveLast();
            Dataset.MoveNext();
            ClearFields();
            Field("ID_FILE").lVal = Globals.ID_Polter;
            Field("Interne_ID").strVal = Globals.theApp.dsPolterKopf.Load("Interne_ID").strVal;
            Field("Anzahl_Due").lVal = 0;
            FillEdit();
        }

        // Geänderte Polterdaten verlangen eine neue Fallprüfung des Poltererfassungsfalls.
        private void FallpruefungLoeschen()
        {
            // Acts only when the case is marked as checked (1). Any other value leaves the header
            // untouched, with no save.
            if (Globals.theApp.dsPolterKopf.Load("Fallpruefung").lVal == 1)
            {
                Globals.theApp.dsPolterKopf.Read();
                Globals.theApp.dsPolterKopf.Field("Fallpruefung").lVal = 0;
                Globals.theApp.dsPolterKopf.Field("Due_Status").lVal = 0;
                Globals.theApp.dsPolterKopf.SaveDs();
            }
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            this.Focus();
            // bChanged is read before SaveDs, so the decision below uses the state from before the
            // save.
            bool bGeaendert = bChanged;
            if (SaveDs())
            {
                if (bGeaendert)
                    FallpruefungLoeschen();
                // From a capture form, Zurueck(false) returns without the discard flag. Otherwise
                // the form advances to the next pile, or to a new one past the end.
                if (FormPolterKopf.Erfassung())
                    FormPolterKopf.Zurueck(false);
                else
                    MoveNext();
            }
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            if (FormPolterKopf.Erfassung())
                FormPolterKopf.Zurueck(Dataset.Eof);
            else if (formZurueck == Globals.theApp.formSelDsgPolter)
                theApp.SwitchToForm(Globals.theApp.formSelDsgPolter);
            else
                theApp.SwitchToForm(Globals.theApp.formSelPolter);
        }

        public override void MoveNext()
        {
            this.Focus();
            // At Eof (a new record) there is nothing further to go to. Abspeichern returning false
            // also stops the move.
            if (Dataset.Eof || !Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveNext();
            // Stepping past the last stored pile opens a new record through Ende.
            if (Dataset.Eof)
                Ende();
            else
                Read();
            tbPolterNr.Focus();
        }

        public override void MovePrev()
        {
            this.Focus();
            // Does nothing on an empty list or on the first stored pile (Bof without Eof). From a
            // new record at Eof, it goes to the last stored pile.
            if (Dataset.RecordCount == 0 || (Dataset.Bof && !Dataset.Eof) || !Globals.theApp.Abspeichern(this))
                return;
            if (Dataset.Eof)
                Dataset.MoveLast();
            else
                Dataset.MovePrev();
            Read();
            tbPolterNr.Focus();
        }

        private void btAnfang_Click(object sender, EventArgs e)
        {
            // Does nothing when the case has no stored piles.
            if (Dataset.RecordCount == 0 || !Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveFirst();
            Read();
            tbPolterNr.Focus();
        }

        private void btEnde_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            // Jumps straight to a new record past the last pile.
            Ende();
            tbPolterNr.Focus();
        }

        private void btLoeschen_Click(object sender, EventArgs e)
        {
            // A new, unsaved record cannot be deleted, so only a sound is played. Only the Yes
            // answer of the three buttons deletes.
            if (Dataset.Eof)
                theApp.PlayHard();
            else if (Globals.theApp.ShowMessage3Buttons("Polter Nr. " + Dataset.Load("Polter_Nr").GetNoSpacesValue() + " löschen?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes)
            {
                Dataset.DeleteDs();
                // Deleting a pile also invalidates the case check, whether or not anything else
                // changed.
                FallpruefungLoeschen();
                // When the last pile was deleted, the form continues with a new record; otherwise
                // it reads the record now current.
                if (Dataset.Eof)
                    Ende();
                else
                    Read();
            }
            tbPolterNr.Focus();
        }

        private void btLose_Click(object sender, EventArgs e)
        {
            // Lots can only be chosen when a HAB was found. Hilf 5 sets the mode of formSelLos,
            // and the way back goes through InitDialog's formSelLos branch.
            if (!bHab)
            {
                Globals.theApp.ShowMessageOk("Zu diesem Poltererfassungsfall gibt es kein HAB!");
                return;
            }
            Globals.theApp.formSelLos.Hilf = 5;
            theApp.SwitchToForm(Globals.theApp.formSelLos);
        }

        private void btGpsLoeschen_Click(object sender, EventArgs e)
        {
            // The fields are changed directly rather than through the boxes, so FillEdit and
            // bChanged have to be applied by hand.
            foreach (string s in strKoord)
                Field(s).lVal = null;
            FillEdit();
            bChanged = true;
            tbPolterNr.Focus();
        }

        /// <summary>
        /// Übernimmt die letzte Position, die das Programm kennt (dsPosition).
        /// </summary>
        private void btGPS_Click(object sender, EventArgs e)
        {
            // Copies the six coordinate fields of the record current in dsPosition after its
            // reset, using the same field names.
            Globals.theApp.dsPosition.Reset(null);
            if (Globals.theApp.dsPosition.Eof)
            {
                Globals.theApp.ShowMessageOk("Keine GPS-Position vorhanden!");
                return;
            }
            foreach (string s in strKoord)
                Field(s).lVal = Globals.theApp.dsPosition.Load(s).lVal;
            FillEdit();
            bChanged = true;
            tbPolterNr.Focus();
        }

        private void btKarte_Click(object sender, EventArgs e)
        {
            // When bGeoViewer is false, the map is not opened.
            if (!Globals.theApp.bGeoViewer)
            {
                Globals.theApp.ShowMessageOk("GeoViewer konnte nicht gestartet werden!");
                return;
            }
            this.Focus();
            // Ohne eigene Koordinaten wird die Karte an der letzten bekannten Position geöffnet.
            ClassDbDataset ds = null;
            // Any non-zero coordinate field counts as an own position; for example, a filled
            // latitude with empty longitude still sends the pile's own fields.
            foreach (string s in strKoord)
                if (Globals.ConvertToLong(Field(s).lVal) != 0)
                    ds = Dataset;
            PositionMsg msg = PositionMsg.POSITION;
            if (ds == null)
            {
                // With no own coordinates the message becomes NOPOSITION, but a Position0 from
                // dsPosition is still sent when one exists. Without any position, only the empty
                // GeoViewer root is sent.
                msg = PositionMsg.NOPOSITION;
                Globals.theApp.dsPosition.Reset(null);
                if (!Globals.theApp.dsPosition.Eof)
                    ds = Globals.theApp.dsPosition;
            }
            XmlDocument xmldoc = new XmlDocument();
            XmlElement oRoot = xmldoc.CreateElement("GeoViewer");
            xmldoc.AppendChild(oRoot);
            if (ds != null)
            {
                // The values come from the edit fields for the pile's own position and from the
                // loaded record for dsPosition.
                ClassDbField[] f = new ClassDbField[6];
                for (int i = 0; i < 6; i++)
                    f[i] = ds == Dataset ? Field(strKoord[i]) : ds.Load(strKoord[i]);
                XmlElement oPos = xmldoc.CreateElement("Position0");
                oRoot.AppendChild(oPos);
                // Produces Position0 with a Longitude and a Latitude child (degrees, minutes and
                // seconds joined by spaces), a new GUID as ID and an empty Text.
                string[][] strWerte = {
                    new string[] { "Longitude", f[0].GetFormatedValue() + " " + f[1].GetFormatedValue() + " " + f[2].GetFormatedValue() },
                    new string[] { "Latitude", f[3].GetFormatedValue() + " " + f[4].GetFormatedValue() + " " + f[5].GetFormatedValue() },
                    new string[] { "ID", Guid.NewGuid().ToString() },
                    new string[] { "Text", "" } };
                foreach (string[] w in strWerte)
                {
                    XmlElement oElem = xmldoc.CreateElement(w[0]);
                    oElem.InnerText = w[1];
                    oPos.AppendChild(oElem);
                }
            }
            // The map is handed its data before switching. Coming back from it leads to
            // InitDialog's formGeoViewer branch.
            Globals.theApp.formGeoViewer.ShowPosition(xmldoc.InnerXml, msg);
            theApp.SwitchToForm(Globals.theApp.formGeoViewer);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Creates all controls through Neu with the tab stop off and wires the seven button Click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lbUeber = Neu(new MyLabel(), "lbUeber", "");
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.lbPolterNr = Neu(new MyLabel(), "lbPolterNr", "Polter-Nr.:");
            this.tbPolterNr = Neu(new TextBoxDb(), "tbPolterNr", "");
            this.lbLosNr = Neu(new MyLabel(), "lbLosNr", "Los:");
            this.tbLosNr = Neu(new TextBoxDb(), "tbLosNr", "");
            this.lbEinheit = Neu(new MyLabel(), "lbEinheit", "Einheit:");
            this.tbEinheit = Neu(new TextBoxDb(), "tbEinheit", "");
            this.lbStueckzahl = Neu(new MyLabel(), "lbStueckzahl", "Stückzahl:");
            this.tbStueckzahl = Neu(new TextBoxDb(), "tbStueckzahl", "");
            this.lbProduktionsmenge = Neu(new MyLabel(), "lbProduktionsmenge", "Menge:");
            this.tbProduktionsmenge = Neu(new TextBoxDb(), "tbProduktionsmenge", "");
            this.lbLong = Neu(new MyLabel(), "lbLong", "Länge (O):");
            this.tbLongGrad = Neu(new TextBoxDb(), "tbLongGrad", "");
            this.tbLongMin = Neu(new TextBoxDb(), "tbLongMin", "");
            this.tbLongSek = Neu(new TextBoxDb(), "tbLongSek", "");
            this.lbLat = Neu(new MyLabel(), "lbLat", "Breite (N):");
            this.tbLatGrad = Neu(new TextBoxDb(), "tbLatGrad", "");
            this.tbLatMin = Neu(new TextBoxDb(), "tbLatMin", "");
            this.tbLatSek = Neu(new TextBoxDb(), "tbLatSek", "");
            this.lbKommentar = Neu(new MyLabel(), "lbKommentar", "Kommentar:");
            this.tbKommentar = Neu(new TextBoxDb(), "tbKommentar", "");
            this.btLose = Neu(new ButtonKeyb(), "btLose", "");
            this.btGpsLoeschen = Neu(new ButtonKeyb(), "btGpsLoeschen", "");
            this.btGPS = Neu(new ButtonKeyb(), "btGPS", "");
            this.btKarte = Neu(new ButtonKeyb(), "btKarte", "");
            this.btAnfang = Neu(new ButtonKeyb(), "btAnfang", "");
            this.btEnde = Neu(new ButtonKeyb(), "btEnde", "");
            this.btLoeschen = Neu(new ButtonKeyb(), "btLoeschen", "");
            this.btLose.Click += new System.EventHandler(this.btLose_Click);
            this.btGpsLoeschen.Click += new System.EventHandler(this.btGpsLoeschen_Click);
            this.btGPS.Click += new System.EventHandler(this.btGPS_Click);
            this.btKarte.Click += new System.EventHandler(this.btKarte_Click);
            this.btAnfang.Click += new System.EventHandler(this.btAnfang_Click);
            this.btEnde.Click += new System.EventHandler(this.btEnde_Click);
            this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "FormPolterSatz";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets name and text, disables the tab stop, adds the control to the form and returns the
        /// same instance typed as T.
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
