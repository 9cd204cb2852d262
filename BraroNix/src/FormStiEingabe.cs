/*
 * Enters the sample logs of the sample selected in dsStiKopf. InitDialog filters dsStiEingabe by
 * file, method and sample number, and Ende then puts the cursor past the last record so that the
 * edit fields hold a new, prefilled record. Calc derives the bark deduction and the volume as
 * fields change, and Test checks a record before SaveDs. Each changed save and each delete calls
 * Geaendert, which marks the sample head as not calculated. iListe is the window start shared by
 * the five list keys: SetListe keeps the current record inside the window, while paging moves it
 * freely. In volume mode (bVolumenermittlung) records use ID_FILE -1, and their volume total goes
 * to the firewood form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense;

namespace BraroNix
{
    /// <summary>
    /// Probestämme der aktuellen Stichprobe (dsStiEingabe, gefiltert von CheckStiEingabe) für
    /// die Verfahren 1 IL, 2 MiD-Standardlänge und 3 Stirnfläche. Die Tasten Sti1..Sti5 zeigen
    /// fünf erfasste Sätze, Bild auf/ab blättert.
    /// </summary>
    public class FormStiEingabe : FormDb
    {
        private MyLabel lbUeber;
        private MyLabel lbSeite;
        private TextBoxDb tbSeite;
        private MyLabel lbDurchmesser_oR;
        private TextBoxDb tbDurchmesser_oR;
        private MyLabel lbRindenkennzeichen;
        private TextBoxDb tbRindenkennzeichen;
        private MyLabel lbRindenabzug;
        private TextBoxDb tbRindenabzug;
        private MyLabel lbLaenge;
        private TextBoxDb tbLaenge;
        private MyLabel lbStueckzahl;
        private TextBoxDb tbStueckzahl;
        private MyLabel lbMasse;
        private TextBoxDb tbMasse;
        private ButtonKeyb btSti1;
        private ButtonKeyb btSti2;
        private ButtonKeyb btSti3;
        private ButtonKeyb btSti4;
        private ButtonKeyb btSti5;
        private ButtonKeyb btLoeschen;
        private ButtonKeyb btEinzel;
        private ButtonKeyb btAbschliessen;
        private ButtonKeyb btPage_up;
        private ButtonKeyb btPage_down;

        /// <summary>
        /// Method number taken from the head's Sti_Type: 1 IL, 2 MiD standard length, 3 end-face.
        /// It indexes the heading array in InitDialog and switches the Seite, Länge and list
        /// formats.
        /// </summary>
        private long lTyp;
        private string strFilter;
        // erster der fünf in Sti1..Sti5 gezeigten Sätze
        private int iListe = 0;

        /// <summary>
        /// Binds each text box to its dsStiEingabe field, its label and its keyboard. Masse is
        /// disabled because Calc fills it, and Durchmesser is the CentralField that navigation
        /// refocuses.
        /// </summary>
        public FormStiEingabe(ClassAppBase app, int theme)
            : base(app, theme)
        {
            InitializeComponent();
            ShowCloseButton = Globals.theApp.bShowClose;
            ShowCloseButtonBraronix = Globals.theApp.bShowCloseBraronix;
            Dataset = Globals.theApp.dsStiEingabe;
            Keyboard = Keyboards.keyb_stieingabe;

            lbUeber.Bounds = new Rectangle(0, 0, 800, 30);
            lbSeite.Bounds = new Rectangle(0, 40, 100, 30);
            tbSeite.Bounds = new Rectangle(0, 70, 100, 35);
            lbDurchmesser_oR.Bounds = new Rectangle(100, 40, 120, 30);
            tbDurchmesser_oR.Bounds = new Rectangle(100, 70, 120, 35);
            lbRindenkennzeichen.Bounds = new Rectangle(220, 40, 100, 30);
            tbRindenkennzeichen.Bounds = new Rectangle(220, 70, 100, 35);
            lbRindenabzug.Bounds = new Rectangle(320, 40, 80, 30);
            tbRindenabzug.Bounds = new Rectangle(320, 70, 80, 35);
            lbLaenge.Bounds = new Rectangle(400, 40, 120, 30);
            tbLaenge.Bounds = new Rectangle(400, 70, 120, 35);
            lbStueckzahl.Bounds = new Rectangle(520, 40, 100, 30);
            tbStueckzahl.Bounds = new Rectangle(520, 70, 100, 35);
            lbMasse.Bounds = new Rectangle(620, 40, 180, 30);
            tbMasse.Bounds = new Rectangle(620, 70, 180, 35);

            tbSeite.SetProperties(Dataset.Field("Seite"), 1, Keyboards.keyb_alpha, lbSeite, null, 0);
            tbDurchmesser_oR.SetProperties(Dataset.Field("Durchmesser_oR"), 1, null, lbDurchmesser_oR, null, 1);
            tbRindenkennzeichen.SetProperties(Dataset.Field("Rindenkennzeichen"), 1, Keyboards.keyb_rk, lbRindenkennzeichen, null, 2);
            tbRindenabzug.SetProperties(Dataset.Field("Rindenabzug"), 1, null, lbRindenabzug, null, 3);
            tbLaenge.SetProperties(Dataset.Field("Laenge"), 1, null, lbLaenge, null, 4);
            tbStueckzahl.SetProperties(Dataset.Field("Stueckzahl"), 1, null, lbStueckzahl, null, 5);
            tbMasse.SetProperties(Dataset.Field("Masse"), 1, null, lbMasse, null, 6);
            tbMasse.Enabled = false;
            CentralField = tbDurchmesser_oR;
        }

        public override void InitDialog()
        {
            base.InitDialog();
            Keyboard = Keyboards.keyb_stieingabe;
            ClassDbDataset dsKopf = Globals.theApp.dsStiKopf;
            lTyp = Globals.ConvertToLong(dsKopf.Field("Sti_Type").lVal);
            // In volume mode the file id -1 is used both here and in Ende, so volume records stay
            // apart from the current file's samples.
            strFilter = "ID_FILE = " + (Globals.bVolumenermittlung ? "-1" : Globals.ID_File.ToString()) + " AND Sti_Type = " + lTyp.ToString() + " AND Sti_Nummer = " + dsKopf.Field("Sti_Nummer").GetNoSpacesValue();
            Dataset.Reset(strFilter);
            string[] strVerfahren = { "", "Stichprobe IL", "Stichprobe MiD-Standardlänge", "Stirnflächenverfahren" };
            // lTyp indexes the name array directly, so it must be between 0 and 3; entry 0 yields
            // an empty method name.
            lbUeber.Text = strVerfahren[lTyp] + " - Stichprobe Nr. " + dsKopf.Field("Sti_Nummer").GetNoSpacesValue() + "   " + dsKopf.Field("Holzart").GetNoSpacesValue() + " " + dsKopf.Field("Sorte").GetNoSpacesValue();
            // Seite nur beim Stirnflächenverfahren, Länge wird nur bei IL je Stamm erfasst.
            tbSeite.Page = lTyp == 3 ? 1u : 32768u;
            tbLaenge.Enabled = lTyp == 1;
            // Places the window so that the last four records and the blank fifth slot for the new
            // record are visible. With 12 records iListe is 8, the keys show records 9 to 12 and
            // the fifth slot stays empty.
            iListe = Math.Max(0, Dataset.RecordCount - 4);
            Page = 1;
            ShowPage();
            // Ende runs last, so the form opens on a new record rather than on a stored one.
            Ende();
        }

        /// <summary>
        /// Summe der Stückzahlen (Probestämme) im aktuellen Filter von dsStiEingabe.
        /// </summary>
        public long Probestaemme()
        {
            long lSumme = 0;
            // Walks the shared cursor to Eof. A caller that needs its position must restore it, as
            // ZeigeListe does after calling this.
            Globals.theApp.dsStiEingabe.MoveFirst();
            while (!Globals.theApp.dsStiEingabe.Eof)
            {
                lSumme += Globals.ConvertToLong(Globals.theApp.dsStiEingabe.Load("Stueckzahl").lVal);
                Globals.theApp.dsStiEingabe.MoveNext();
            }
            return lSumme;
        }

        /// <summary>
        /// Neuer Satz hinter dem letzten; Rindenkennzeichen, Seite und IL-Länge bleiben stehen.
        /// </summary>
        private void Ende()
        {
            // With no records MoveLast leaves the cursor at Eof, so the defaults are built from
            // scratch with auRa as bark code. Otherwise the last record is read so that its values
            // seed the new one.
            Dataset.MoveLast();
            if (Dataset.Eof)
            {
                ClearFields();
                Field("Rindenkennzeichen").strVal = "auRa";
            }
            else
                Dataset.Read();
            // Stepping past the last record puts the cursor at Eof, which the other methods treat
            // as the new-record position: SetListe maps it to RecordCount, MoveNext goes no
            // further, and delete only beeps.
            Dataset.MoveNext();
            Field("ID_FILE").lVal = Globals.bVolumenermittlung ? -1 : Globals.ID_File;
            Field("Sti_Type").lVal = lTyp;
            Field("Sti_Nummer").lVal = Globals.theApp.dsStiKopf.Field("Sti_Nummer").lVal;
            Field("StiCalculated").lVal = 0;
            // Measured and derived values from the copied record are cleared, and the piece count
            // starts at 1.
            Field("Durchmesser_oR").lVal = null;
            Field("Rindenabzug").lVal = null;
            Field("Masse").lVal = null;
            Field("Stueckzahl").lVal = 1;
            // For methods 2 and 3 the length comes from the head's ordered length, since tbLaenge
            // is editable only for IL.
            if (lTyp != 1)
                Field("Laenge").lVal = Globals.theApp.dsStiKopf.Field("Bestelllaenge").lVal;
            // The change flag is cleared after prefilling, so these defaults alone do not count as
            // an edit when btEnter_Click decides on Geaendert.
            bChanged = false;
            FillEdit();
            SetListe();
            tbDurchmesser_oR.Focus();
        }

        public override void Read()
        {
            base.Read();
            SetListe();
        }

        // Die Liste folgt dem aktuellen Satz.
        private void SetListe()
        {
            // Eof maps to RecordCount, one past the last index, so the new record gets its own
            // slot. Example with iListe 8: iAkt 3 moves the window to 3, iAkt 14 moves it to 10,
            // and any value from 8 to 12 leaves it unchanged.
            int iAkt = Dataset.Eof ? Dataset.RecordCount : Dataset.Index;
            if (iAkt < iListe) iListe = iAkt;
            if (iAkt > iListe + 4) iListe = iAkt - 4;
            ZeigeListe();
        }

        // Texte der Listentasten Sti1..Sti5 und der Anzeige "erfaßt:"
        private void ZeigeListe()
        {
            // Position and Eof state are saved first, because loading each listed record moves the
            // shared cursor.
            bool bEof = Dataset.Eof;
            int iIndex = Dataset.Index;
            int iAnzahl = Dataset.RecordCount;
            for (int k = 0; k < 5; k++)
            {
                string strText = "";
                if (iListe + k < iAnzahl)
                {
                    Dataset.Index = iListe + k;
                    // Each key shows the 1-based record number, for method 3 the first letter of
                    // Seite, then the diameter and the piece count.
                    strText = (iListe + k + 1).ToString() + ": " + (lTyp == 3 ? Dataset.Load("Seite").GetNoSpacesValue().Substring(0, 1) + " " : "") + Dataset.Load("Durchmesser_oR").GetNoSpacesValue() + " cm\n" + Dataset.Load("Stueckzahl").GetNoSpacesValue() + " St.";
                    // Marks the current record with '>'. The new record at Eof is never marked.
                    if (iListe + k == iIndex && !bEof) strText = ">" + strText;
                }
                Keyboards.keyb_stieingabe.keys[k].Text1 = strText;
            }
            // This must run before the cursor is restored, since Probestaemme also moves the
            // cursor to Eof.
            Keyboards.keyb_stieingabe.keys[5].Text1 = "erfaßt: " + Probestaemme().ToString();
            // RecordCount is used to return the cursor to the Eof position when it started there.
            Dataset.Index = bEof ? iAnzahl : iIndex;
            Invalidate();
        }

        public override void Calc(string lastfield)
        {
            base.Calc(lastfield);
            if (lastfield == "Seite")
            {
                // Any input starting with v or h, in either case, is stored as vorne or hinten.
                // Other text stays as typed, and Test rejects it for method 3.
                string s = Field("Seite").GetNoSpacesValue().ToLower();
                if (s.StartsWith("v")) Field("Seite").strVal = "vorne";
                if (s.StartsWith("h")) Field("Seite").strVal = "hinten";
            }
            if (lastfield == "Durchmesser_oR" || lastfield == "Rindenkennzeichen")
            {
                // Rindenabzug wie in der Holzerfassung: bei auRa aus der Tabelle der Holzart.
                string strRk = Field("Rindenkennzeichen").GetFormatedValue();
                // ohRa and maRa clear the bark deduction. For maRa, Test then demands a deduction
                // typed in by hand.
                if (strRk == "ohRa" || strRk == "maRa")
                    Field("Rindenabzug").lVal = null;
                // A wood species that is not found in text_holzart leaves the deduction as it is.
                int holzIndex = Array.IndexOf(Globals.text_holzart, Globals.theApp.dsStiKopf.Field("Holzart").GetFormatedValue());
                if (strRk == "auRa" && holzIndex != -1)
                {
                    // RA_ID_HA holds 1-based table numbers, hence the -1.
                    long[] stuetz = Globals.RA_STUETZ[Globals.RA_ID_HA[holzIndex] - 1];
                    long[] wert = Globals.RA_WERT[Globals.RA_ID_HA[holzIndex] - 1];
                    long wrTmp = 0;
                    // The loop does not stop at the first match, so the value of the last entry in
                    // array order whose threshold is not above the diameter wins. With thresholds
                    // {0, 20, 40}, values {1, 2, 3} and a diameter of 35 the deduction is 2. Below
                    // every threshold it stays 0.
                    for (int z = 0; z < stuetz.Length; z++)
                        if (Globals.ConvertToLong(Field("Durchmesser_oR").lVal) >= stuetz[z])
                            wrTmp = wert[z];
                    Field("Rindenabzug").lVal = wrTmp;
                }
            }
            // Masse in fm oR: (d - Ra)² · π/4 · Länge · Stück, π als 31416/10000
            float d = Globals.ConvertToLong(Field("Durchmesser_oR").lVal) - Globals.ConvertToLong(Field("Rindenabzug").lVal);
            // 31416 / 400000000 is π/4 scaled. With diameter and length in cm the result is in
            // hundredths of a fm: d 30, length 400 and 1 piece give 28.27, which the +0.5 rounds
            // to 28.
            Field("Masse").lVal = (long)(d * d * 31416 * Globals.ConvertToLong(Field("Laenge").lVal) * Globals.ConvertToLong(Field("Stueckzahl").lVal) / 400000000 + 0.5);
            FillEdit();
        }

        /// <summary>
        /// The checks run in this order. The first failure shows a message and returns the box to
        /// focus, and null means the record passed every check. The range check uses Dm minus Ra,
        /// so the 7–150 cm limit applies after the deduction.
        /// </summary>
        protected override TextBoxDb Test()
        {
            if (lTyp == 3 && Field("Seite").GetNoSpacesValue() != "vorne" && Field("Seite").GetNoSpacesValue() != "hinten")
            {
                theApp.ShowMessageHard("Seite unzulässig (vorne/hinten)!", 1, 1);
                return tbSeite;
            }
            if (Globals.ConvertToLong(Field("Durchmesser_oR").lVal) == 0)
            {
                theApp.ShowMessageHard("Durchmesser fehlt!", 1, 1);
                return tbDurchmesser_oR;
            }
            long s = Globals.ConvertToLong(Field("Durchmesser_oR").lVal) - Globals.ConvertToLong(Field("Rindenabzug").lVal);
            if (s < 7 || s > 150)
            {
                theApp.ShowMessageHard("Durchmesser ungültig (7-150 cm)!", 1, 1);
                return tbDurchmesser_oR;
            }
            if (Field("Rindenkennzeichen").IsEmpty)
            {
                theApp.ShowMessageHard("Rk fehlt!", 1, 1);
                return tbRindenkennzeichen;
            }
            if (Array.IndexOf(Globals.long_rk, Field("Rindenkennzeichen").GetFormatedValue()) == -1)
            {
                theApp.ShowMessageHard("Rk unzulässig!", 1, 1);
                return tbRindenkennzeichen;
            }
            if (Field("Rindenkennzeichen").GetFormatedValue() == "maRa" && Globals.ConvertToLong(Field("Rindenabzug").lVal) == 0)
            {
                theApp.ShowMessageHard("Ra fehlt!", 1, 1);
                return tbRindenabzug;
            }
            if (Globals.ConvertToLong(Field("Laenge").lVal) == 0)
            {
                theApp.ShowMessageHard("Länge fehlt!", 1, 1);
                return tbLaenge;
            }
            if (Globals.ConvertToLong(Field("Stueckzahl").lVal) == 0)
            {
                theApp.ShowMessageHard("Stückzahl fehlt!", 1, 1);
                return tbStueckzahl;
            }
            // Together with the zero check above, this limits the piece count to 1–999.
            if (Field("Stueckzahl").lVal > 999)
            {
                theApp.ShowMessageHard("Stückzahl 1-999!", 1, 1);
                return tbStueckzahl;
            }
            return null;
        }

        // Geänderte Probestämme: Stichprobe neu rechnen, Fallprüfung des HABs zurücksetzen.
        private void Geaendert()
        {
            // Volume records belong to the file id -1, so neither the file's Fallprüfung nor a
            // head record is touched.
            if (Globals.bVolumenermittlung)
                return;
            Globals.theApp.formSelFile.ClearFallpruefung();
            // The head is read into its fields before StiCalculated is reset and saved, so that
            // the sample counts as not calculated.
            Globals.theApp.dsStiKopf.Read();
            Globals.theApp.dsStiKopf.Field("StiCalculated").lVal = 0;
            Globals.theApp.dsStiKopf.SaveDs();
        }

        public override void btEnter_Click(object sender, EventArgs e)
        {
            // Focus leaves the edit box before saving, and the change flag is taken before SaveDs.
            // After a successful save Ende opens the next new record, so entry continues without
            // extra keys.
            this.Focus();
            bool bGeaendert = bChanged;
            if (SaveDs())
            {
                if (bGeaendert)
                    Geaendert();
                Ende();
            }
        }

        public override void btClose_Click(object sender, EventArgs e)
        {
            // If Abspeichern returns false, the form stays open. In volume mode the Masse total is
            // handed over before switching back.
            if (!Globals.theApp.Abspeichern(this))
                return;
            Volumen();
            theApp.SwitchToForm(Globals.theApp.formStich);
        }

        // Volumenermittlung für Brennholz: Summe der Masse geht an die Brennholzerfassung.
        private void Volumen()
        {
            // Overwrites the firewood form's quantity with the sum of Masse over all records in
            // the current filter, and leaves the cursor at Eof.
            if (!Globals.bVolumenermittlung)
                return;
            Globals.theApp.formBrennholz.lProductionsmenge = 0;
            Dataset.MoveFirst();
            while (!Dataset.Eof)
            {
                Globals.theApp.formBrennholz.lProductionsmenge += Globals.ConvertToLong(Dataset.Load("Masse").lVal);
                Dataset.MoveNext();
            }
        }

        public override void MoveNext()
        {
            this.Focus();
            // At Eof (the new record) there is nothing after it. Stepping off the last stored
            // record reaches Eof, where Ende prefills a new record instead of reading one.
            if (Dataset.Eof || !Globals.theApp.Abspeichern(this))
                return;
            Dataset.MoveNext();
            if (Dataset.Eof)
                Ende();
            else
                Read();
            CentralField.Focus();
        }

        public override void MovePrev()
        {
            this.Focus();
            // Stops on an empty set and on the first record; Bof counts as the first record only
            // when the cursor is not also at Eof. From the new record the step goes to the last
            // stored one.
            if (Dataset.RecordCount == 0 || (Dataset.Bof && !Dataset.Eof) || !Globals.theApp.Abspeichern(this))
                return;
            if (Dataset.Eof)
                Dataset.MoveLast();
            else
                Dataset.MovePrev();
            Read();
            CentralField.Focus();
        }

        private void btSti_Click(object sender, EventArgs e)
        {
            // The pressed key's slot plus iListe gives the record index. Slots at or beyond
            // RecordCount, including the blank new-record slot, do nothing.
            int iSatz = iListe + Array.IndexOf(new ButtonKeyb[] { btSti1, btSti2, btSti3, btSti4, btSti5 }, sender);
            if (iSatz >= Dataset.RecordCount || !Globals.theApp.Abspeichern(this))
                return;
            Dataset.Index = iSatz;
            Read();
            CentralField.Focus();
        }

        // Blättern zeigt fünf andere Sätze, ohne den aktuellen Satz zu wechseln.
        private void btPage_up_Click(object sender, EventArgs e)
        {
            // Never goes below 0, so from iListe 3 the window returns to 0.
            iListe = Math.Max(0, iListe - 5);
            ZeigeListe();
            CentralField.Focus();
        }

        private void btPage_down_Click(object sender, EventArgs e)
        {
            // Moves only if the next window starts at an existing record: with 12 records, 5
            // becomes 10 but 10 stays 10. The next Read calls SetListe, which pulls the window
            // back to the current record.
            if (iListe + 5 < Dataset.RecordCount)
                iListe += 5;
            ZeigeListe();
            CentralField.Focus();
        }

        private void btLoeschen_Click(object sender, EventArgs e)
        {
            // At the new record there is nothing to delete, so the key only beeps. The prompt
            // shows the 1-based record number, and only Ja deletes. After deleting, the sample is
            // marked changed, and the cursor's new position decides between a fresh record and
            // reading the next one.
            if (Dataset.Eof)
                theApp.PlayHard();
            else if (Globals.theApp.ShowMessage3Buttons("Datensatz " + (Dataset.Index + 1).ToString() + " löschen?", "Ja", "Nein", "Abbruch", 1) == DialogResult.Yes)
            {
                Dataset.DeleteDs();
                Geaendert();
                if (Dataset.Eof)
                    Ende();
                else
                    Read();
            }
            CentralField.Focus();
        }

        private void btEinzel_Click(object sender, EventArgs e)
        {
            // Not available in volume mode. After saving, opens formHolz for single entry with
            // bSummarisch cleared.
            if (Globals.bVolumenermittlung || !Globals.theApp.Abspeichern(this))
                return;
            Globals.theApp.formHolz.bSummarisch = false;
            theApp.SwitchToForm(Globals.theApp.formHolz);
        }

        private void btAbschliessen_Click(object sender, EventArgs e)
        {
            if (!Globals.theApp.Abspeichern(this))
                return;
            // In volume mode there is no extrapolation; the total goes to the firewood form
            // instead.
            if (Globals.bVolumenermittlung)
            {
                Volumen();
                theApp.SwitchToForm(Globals.theApp.formBrennholz);
                return;
            }
            // Abschluss rechnet alle Stichproben dieses Verfahrens hoch; bei einem Fehler steht
            // dsStiKopf auf der fehlerhaften Stichprobe, die FormStich dann zeigt.
            int iIndex = Globals.theApp.dsStiKopf.Index;
            // On success the head cursor is put back on the sample that was open here.
            if (Globals.theApp.formStich.Abschluss())
                Globals.theApp.dsStiKopf.Index = iIndex;
            theApp.SwitchToForm(Globals.theApp.formStich);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Creates every control through Neu and routes all five list keys to one handler, which
        /// tells them apart by sender.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lbUeber = Neu(new MyLabel(), "lbUeber", "");
            this.lbUeber.Style = Sense.LabelStyles.LS_LABEL;
            this.lbSeite = Neu(new MyLabel(), "lbSeite", "Seite");
            this.tbSeite = Neu(new TextBoxDb(), "tbSeite", "");
            this.lbDurchmesser_oR = Neu(new MyLabel(), "lbDurchmesser_oR", "DMmR");
            this.tbDurchmesser_oR = Neu(new TextBoxDb(), "tbDurchmesser_oR", "");
            this.lbRindenkennzeichen = Neu(new MyLabel(), "lbRindenkennzeichen", "Rk");
            this.tbRindenkennzeichen = Neu(new TextBoxDb(), "tbRindenkennzeichen", "");
            this.lbRindenabzug = Neu(new MyLabel(), "lbRindenabzug", "Ra");
            this.tbRindenabzug = Neu(new TextBoxDb(), "tbRindenabzug", "");
            this.lbLaenge = Neu(new MyLabel(), "lbLaenge", "Länge (m)");
            this.tbLaenge = Neu(new TextBoxDb(), "tbLaenge", "");
            this.lbStueckzahl = Neu(new MyLabel(), "lbStueckzahl", "Stück");
            this.tbStueckzahl = Neu(new TextBoxDb(), "tbStueckzahl", "");
            this.lbMasse = Neu(new MyLabel(), "lbMasse", "Masse (fm oR)");
            this.tbMasse = Neu(new TextBoxDb(), "tbMasse", "");
            this.btSti1 = Neu(new ButtonKeyb(), "btSti1", "");
            this.btSti2 = Neu(new ButtonKeyb(), "btSti2", "");
            this.btSti3 = Neu(new ButtonKeyb(), "btSti3", "");
            this.btSti4 = Neu(new ButtonKeyb(), "btSti4", "");
            this.btSti5 = Neu(new ButtonKeyb(), "btSti5", "");
            this.btLoeschen = Neu(new ButtonKeyb(), "btLoeschen", "");
            this.btEinzel = Neu(new ButtonKeyb(), "btEinzel", "");
            this.btAbschliessen = Neu(new ButtonKeyb(), "btAbschliessen", "");
            this.btPage_up = Neu(new ButtonKeyb(), "btPage_up", "");
            this.btPage_down = Neu(new ButtonKeyb(), "btPage_down", "");
            this.btSti1.Click += new System.EventHandler(this.btSti_Click);
            this.btSti2.Click += new System.EventHandler(this.btSti_Click);
            this.btSti3.Click += new System.EventHandler(this.btSti_Click);
            this.btSti4.Click += new System.EventHandler(this.btSti_Click);
            this.btSti5.Click += new System.EventHandler(this.btSti_Click);
            this.btLoeschen.Click += new System.EventHandler(this.btLoeschen_Click);
            this.btEinzel.Click += new System.EventHandler(this.btEinzel_Click);
            this.btAbschliessen.Click += new System.EventHandler(this.btAbschliessen_Click);
            this.btPage_up.Click += new System.EventHandler(this.btPage_up_Click);
            this.btPage_down.Click += new System.EventHandler(this.btPage_down_Click);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "FormStiEingabe";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets a control's name and text, turns TabStop off, adds the control to the form and
        /// returns it typed, so the result can be assigned straight to a field.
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
