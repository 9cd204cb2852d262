using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraroNix;
using GeoViewer;
using Sense;
using Xunit;

// Pile cases from a HAB and by hand, piles with lot and map position, all piles on the map, case check, mark, send, delete.
public class PolterTests
{
    static BraroNixAppClass A => App.app;
    static FormPolterSatz P => A.formPolterSatz;
    static GeoViewerControl Map => (GeoViewerControl)A.formGeoViewer.Controls.Find("geoViewerControl1", true)[0];
    static int n;

    static long Add(ClassDbDataset ds, params object[] f)
    {
        ds.Reset(null); ds.MoveLast(); ds.MoveNext(); ds.ClearFields();
        for (int i = 0; i < f.Length; i += 2)
            if (f[i + 1] is string s) ds.Field((string)f[i]).strVal = s; else ds.Field((string)f[i]).lVal = Convert.ToInt64(f[i + 1]);
        ds.SaveDs();
        return ds.Identity.Value;
    }

    // A field of the row the filter finds; the dataset is left unfiltered, as the pile list walks it.
    static ClassDbField Get(ClassDbDataset ds, string filter, string field)
    {
        ds.Reset(filter);
        ClassDbField f = ds.Eof ? null : ds.Load(field);
        ds.Reset(null);
        return f;
    }

    // A HAB with lot 15 and logs in it, given as pile, fm in 1/100, pieces (0: none entered).
    static long Hab(string name, params long[] logs)
    {
        long id = Add(A.dsKopf, "Hab_Name", name, "Interne_ID", Guid.NewGuid().ToString());
        Add(A.dsLos, "ID_FILE", id, "Losnummer", 15);
        for (int i = 0; i < logs.Length; i += 3)
            Add(A.dsHolz, "ID_FILE", id, "Polter_Nr", logs[i], "Losnummer_Holz", 15, "Produktionsmenge", logs[i + 1], "Stueckzahl", logs[i + 2], "P_einheit_kurz", "fm oR ");
        return id;
    }

    // A pile case header, linked to the HAB by its Interne_ID.
    static long Case(string name, long hab = 0)
    {
        string guid = hab == 0 ? Guid.NewGuid().ToString() : Get(A.dsKopf, "identity_id = " + hab, "Interne_ID").strVal;
        return Add(A.dsPolterKopf, "Hab_Name", name, "Interne_ID", guid, "Anzahl_Due", 0);
    }

    static void Row(Form f, string name)
    {
        MyGrid g = (MyGrid)f.Controls.Find("myGrid1", true)[0];
        for (int i = 0; i < g.Rows.Count; i++) if ((string)g.Rows[i][0] == name) g.ActiveRowIndex = i;
    }

    // Polterverwaltung with the named case selected.
    static void Select(string name)
    {
        A.SwitchToForm(A.formMain);
        App.Click(A.formMain, "btAuswahl");
        Row(A.formSelPolter, name);
    }

    // Polterverwaltung -> Neu -> the HAB -> HAB-Übernahme -> Enter saves the case header.
    static void CaseFromHab(string name)
    {
        Select(null);
        App.Click(A.formSelPolter, "btNeu");
        Row(A.formSelFile, name);
        App.Click(A.formSelFile, "btNeu");
        Assert.Equal(name, A.formPolterKopf.Controls.Find("tbHab_Name", true)[0].Text);
        App.Click(A.formPolterKopf, "btEnter");
        Assert.Same(A.formSelDsgPolter, A.activeForm);
    }

    // Polter-Nr. and Los typed as the keys do.
    static void Pile(long polter, long los)
    {
        ((TextBoxDb)P.Controls.Find("tbPolterNr", true)[0]).SetValue(polter);
        P.bChanged = true;
        P.Calc("Polter_Nr");
        P.tbLosNr.SetValue(los);
        P.Calc("Losnummer");
    }

    static string Sums() => P.Field("Stueckzahl").lVal + " " + P.Field("Produktionsmenge").lVal + " " + P.Field("Einheit").GetNoSpacesValue();

    // A tap on the map as the control reports it.
    static void Tap(int x, int y)
    {
        foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
    }

    // Degrees of a stored position: degrees, minutes and hundredths of seconds.
    static double Deg(ClassDbDataset ds, string axis) =>
        ds.Load(axis + "_Grad").lVal.Value + ds.Load(axis + "_Min").lVal.Value / 60.0 + ds.Load(axis + "_Sek").lVal.Value / 360000.0;

    // HAB-Übernahme takes the HAB's header and Interne_ID, a second one opens the existing case;
    // by hand Enter without a name is refused, then the case gets its own Interne_ID.
    [Fact]
    public void PileCaseFromHabAndByHand()
    {
        App.Run(() =>
        {
            long hab = Hab("PT-KOPF");
            CaseFromHab("PT-KOPF");
            long id = Globals.ID_Polter.Value;
            string guid = Get(A.dsKopf, "identity_id = " + hab, "Interne_ID").strVal;
            Assert.Equal(guid, Get(A.dsPolterKopf, "identity_id = " + id, "Interne_ID").strVal);
            List<string> texts = App.Answer(DialogResult.OK);
            CaseFromHab("PT-KOPF");
            Assert.Contains("existiert bereits", texts[0]);
            Assert.Equal(id, Globals.ID_Polter);

            App.Click(A.formSelDsgPolter, "btClose");
            App.Click(A.formSelPolter, "btNeu");
            App.Click(A.formSelFile, "btLoeschen");
            App.Click(A.formPolterKopf, "btEnter");
            Assert.Equal("Name fehlt!", A.formMessage.Controls[0].Text);
            ((TextBoxDb)A.formPolterKopf.Controls.Find("tbHab_Name", true)[0]).SetValue("PT-HAND");
            App.Click(A.formPolterKopf, "btEnter");
            Assert.Equal("PT-HAND", Get(A.dsPolterKopf, "identity_id = " + Globals.ID_Polter, "Hab_Name").GetNoSpacesValue());
            string own = Get(A.dsPolterKopf, "identity_id = " + Globals.ID_Polter, "Interne_ID").strVal;
            Assert.True(Guid.TryParse(own, out _) && own != guid);
            A.SwitchToForm(A.formMain);
        });
    }

    // Polterdaten -> Polter-Nr. and Los take pieces, volume and unit from the HAB's logs; Karte anzeigen ->
    // a tap -> Fertig puts the position into the pile as degrees/minutes/seconds; Enter saves it.
    [Fact]
    public void PileWithLotAndMapPosition()
    {
        App.Run(() =>
        {
            Hab("PT-SATZ", 1, 92, 0, 1, 128, 0, 2, 50, 0);
            CaseFromHab("PT-SATZ");
            App.Click(A.formSelDsgPolter, "btPolterdaten");
            Assert.Same(P, A.activeForm);
            Pile(1, 15);
            Assert.Equal("2 220 fm", Sums());
            Assert.True(A.bGeoViewer);
            App.Click(P, "btKarte");
            Assert.Same(A.formGeoViewer, A.activeForm);
            Tap(200, 150);
            double x = Map.posPolter[0].XKoord, y = Map.posPolter[0].YKoord;
            App.Click(A.formGeoViewer, "buttonReturn");
            Assert.Same(P, A.activeForm);
            App.Click(P, "btEnter");
            ClassDbDataset ds = A.dsPolterSatz;
            ds.Reset("Polter_Nr = 1 AND ID_FILE = " + Globals.ID_Polter);
            Assert.Equal("2 220", ds.Load("Stueckzahl").lVal + " " + ds.Load("Produktionsmenge").lVal);
            Assert.Equal(x, Deg(ds, "Longitude"), 5);
            Assert.Equal(y, Deg(ds, "Latitude"), 5);
            A.SwitchToForm(A.formMain);
        });
    }

    // The first log saved into a pile entered by hand recalculates that pile: the row keeps its position and comment,
    // its totals become those of the log.
    [Fact]
    public void FirstLogIntoHandMadePile()
    {
        App.Run(() =>
        {
            long hab = Hab("PT-ERSTER");
            long id = Case("PT-ERSTER", hab);
            Add(A.dsPolterSatz, "ID_FILE", id, "Polter_Nr", 1, "Losnummer", 15, "Einheit", "fm", "Stueckzahl", 2, "Produktionsmenge", 214,
                "Longitude_Grad", 10, "Longitude_Min", 29, "Longitude_Sek", 4619, "Kommentar", "AM WEG");
            A.dsKopf.Reset("identity_id = " + hab);
            Globals.ID_File = hab;
            A.SwitchToForm(A.formSelDsg);
            App.Click(A.formSelDsg, "btHolzdaten");
            HolzTests.Log("Polter_Nr", 1, "Losnummer_Holz", 15);
            App.Click(A.formHolz, "btEnter");
            A.dsKopf.Reset(null);
            Assert.Equal("AM WEG", Get(A.dsPolterSatz, "Polter_Nr = 1 AND ID_FILE = " + id, "Kommentar").GetNoSpacesValue());
            Assert.Equal(4619, Get(A.dsPolterSatz, "Polter_Nr = 1 AND ID_FILE = " + id, "Longitude_Sek").lVal);
            Assert.Equal("1 85", Get(A.dsPolterSatz, "Polter_Nr = 1 AND ID_FILE = " + id, "Stueckzahl").lVal + " " +
                Get(A.dsPolterSatz, "Polter_Nr = 1 AND ID_FILE = " + id, "Produktionsmenge").lVal);
            A.SwitchToForm(A.formMain);
        });
    }

    // The maps as the start reads MF.GeoViewer.ini: with Erstinitialisierung=1 a first path "<folder>/%Forstamt%.tif"
    // loads every tif of the folder; a zoom map named with %Forstamt% holds its step under the map's own name.
    [Fact]
    public void MapsFromIni()
    {
        App.Run(() =>
        {
            string dir = Path.Combine(App.Dir, "Gis"), ini = Globals.cfgIni_Pfad, forstamt = A.formGeoViewer.strForstamt;
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "A", "B" })
            {
                using (var bitmap = new System.Drawing.Bitmap(8, 8)) bitmap.Save(Path.Combine(dir, name + ".tif"), System.Drawing.Imaging.ImageFormat.Tiff);
                File.WriteAllLines(Path.Combine(dir, name + ".tfw"), new[] { "0.001", "0", "0", "-0.001", "10.4", "51.3" });
            }
            Func<int, string, bool> init = (erst, maps) =>
            {
                File.WriteAllText(Path.Combine(dir, "MF.GeoViewer.ini"), "[Matrix]\nErstinitialisierung=" + erst + "\n[Zoom]\nStufen=5000,10000\n[Maps]\n" + maps + "\n");
                return A.formGeoViewer.InitMaps();
            };
            Globals.cfgIni_Pfad = dir;
            A.formGeoViewer.strForstamt = "B";
            try
            {
                Assert.True(init(1, "Karte=" + dir + "/%Forstamt%.tif"));
                Assert.True(init(0, "Karte=" + dir + "/A.tif\nZoom_5000:Luft%Forstamt%=" + dir + "/B.tif"));
                Assert.Equal(new[] { "LuftB", "Karte" }, A.formGeoViewer.strZoomMaps);
            }
            finally
            {
                Globals.cfgIni_Pfad = ini;
                A.formGeoViewer.strForstamt = forstamt;
                A.formGeoViewer.InitMaps();
            }
        });
    }

    // Karte on the pile list shows every pile with coordinates at its stored position; a case without any says so.
    [Fact]
    public void AllPilesOnMap()
    {
        App.Run(() =>
        {
            long id = Case("PT-KARTE");
            Add(A.dsPolterSatz, "ID_FILE", id, "Polter_Nr", 1, "Losnummer", 15, "Longitude_Grad", 10, "Longitude_Min", 29, "Longitude_Sek", 4619,
                "Latitude_Grad", 51, "Latitude_Min", 15, "Latitude_Sek", 650);
            Add(A.dsPolterSatz, "ID_FILE", id, "Polter_Nr", 2, "Losnummer", 15, "Longitude_Grad", 10, "Longitude_Min", 30, "Latitude_Grad", 51);
            Add(A.dsPolterSatz, "ID_FILE", id, "Polter_Nr", 3, "Losnummer", 15);
            Select("PT-KARTE");
            App.Click(A.formSelPolter, "btKarte");
            Assert.Same(A.formGeoViewer, A.activeForm);
            Assert.Equal(2, Map.posPolter1.Length);
            Assert.Equal(10.4961639, Map.posPolter1[0].XKoord, 6);
            Assert.Equal(51.2518056, Map.posPolter1[0].YKoord, 6);
            Assert.Equal(10.5, Map.posPolter1[1].XKoord, 6);
            App.Click(A.formGeoViewer, "buttonReturn");
            Assert.Same(A.formSelPolter, A.activeForm);

            Add(A.dsPolterSatz, "ID_FILE", Case("PT-OHNE"), "Polter_Nr", 1, "Losnummer", 15);
            Select("PT-OHNE");
            List<string> texts = App.Answer(DialogResult.OK);
            App.Click(A.formSelPolter, "btKarte");
            Assert.Contains("Keine Polter mit Koordinaten", texts[0]);
            A.SwitchToForm(A.formMain);
        });
    }

    // Fallprüfung passes when the piles' pieces match the lot, DÜ markieren marks the case, Senden writes the pile file
    // into the temp folder and a mail with it into the outbox and counts the send; Löschen asks once for the sent case and removes it with its piles.
    [Fact]
    public void CheckMarkSendDelete()
    {
        App.Run(() =>
        {
            long id = Case("PT-SENDEN", Hab("PT-SENDEN", 1, 92, 0, 1, 128, 0));
            Add(A.dsPolterSatz, "ID_FILE", id, "Polter_Nr", 1, "Losnummer", 15, "Einheit", "fm", "Stueckzahl", 2, "Produktionsmenge", 220);
            Select("PT-SENDEN");
            List<string> texts = App.Answer(DialogResult.OK);
            App.Click(A.formSelPolter, "btFallpruefung");
            Assert.Contains("erfolgreich", texts[0]);
            App.Click(A.formSelPolter, "btDueMark");
            Assert.Equal(1, Get(A.dsPolterKopf, "identity_id = " + id, "Due_Status").lVal);
            texts = App.Answer(DialogResult.Yes, DialogResult.OK);
            App.Click(A.formSelPolter, "btSend");
            Assert.Contains("Postausgang", texts[1]);
            string file = Path.GetFileName(Directory.GetFiles(Globals.cfgTemp_Pfad, "*.dat").Single(f => File.ReadAllText(f).Contains("PT-SENDEN")));
            Assert.Contains(Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outbox"), "*.eml"), m => File.ReadAllText(m).Contains("filename=" + file));
            Assert.Equal(1, Get(A.dsPolterKopf, "identity_id = " + id, "Anzahl_Due").lVal);
            Assert.True(Get(A.dsPolterKopf, "identity_id = " + id, "Due_Status").IsEmpty);
            App.Answer(DialogResult.Yes);
            App.Click(A.formSelPolter, "btLoeschen");
            Assert.Null(Get(A.dsPolterKopf, "identity_id = " + id, "Hab_Name"));
            Assert.Null(Get(A.dsPolterSatz, "ID_FILE = " + id, "Polter_Nr"));
            A.SwitchToForm(A.formMain);
        });
    }

    // Fallprüfung refuses: no piles; one lot in two units; a pile twice in one lot; one pile number in two units;
    // pieces off the HAB's lot (2 logs); a pile number in two lots unless its question is answered Yes (here No).
    [Theory]
    [InlineData("", "keine Polterdaten")]
    [InlineData("1 15 fm 1,2 15 rm 1", "Alle Polter zum selben Los")]
    [InlineData("1 15 fm 1,1 15 fm 1", "nur einmal je Los")]
    [InlineData("1 15 fm 2,1 16 rm 0", "Verschiedene Lose")]
    [InlineData("1 15 fm 3", "unterscheidet sich")]
    [InlineData("1 15 fm 2,1 16 fm 0", "in verschiedenen Losen vor")]
    public void CaseCheckRefuses(string piles, string text)
    {
        App.Run(() =>
        {
            string name = "PT-FP" + ++n;
            long id = Case(name, Hab(name, 1, 92, 0, 1, 128, 0));
            foreach (string[] v in piles.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(' ')))
                Add(A.dsPolterSatz, "ID_FILE", id, "Polter_Nr", long.Parse(v[0]), "Losnummer", long.Parse(v[1]), "Einheit", v[2], "Stueckzahl", long.Parse(v[3]));
            Select(name);
            List<string> texts = App.Answer(DialogResult.No);
            App.Click(A.formSelPolter, "btFallpruefung");
            Assert.Contains(text, texts[0]);
            Assert.NotEqual(1, Get(A.dsPolterKopf, "identity_id = " + id, "Fallpruefung").lVal);
            A.SwitchToForm(A.formMain);
        });
    }

    // PolterAktualisieren: pieces from the pile's logs (none entered counts one) and sample results, volume from these and
    // firewood, other piles left out; the unit follows the last P_einheit_kurz.
    [Theory]
    [InlineData("fm oR ", "fm")]
    [InlineData("rm mR ", "rm")]
    [InlineData("s mR  ", "smR")]
    public void PileSums(string pe, string einheit)
    {
        App.Run(() =>
        {
            string name = "PT-SUM" + ++n;
            long hab = Hab(name, 1, 92, 0, 1, 150, 3, 2, 50, 0);
            Add(A.dsBrennholz, "ID_FILE", hab, "Polter_Nr", 1, "Losnummer_Holz", 15, "Stueckzahl", 9, "Produktionsmenge", 500, "P_einheit_kurz", "fm oR ");
            Add(A.dsStiErgebnis, "ID_FILE", hab, "Sti_Type", 1, "Polter_Nr", 1, "Losnummer_Holz", 15, "Ges_Stueckzahl", 10, "Produktionsmenge", 300, "P_einheit_kurz", pe);
            Case(name, hab);
            Select(name);
            App.Click(A.formSelPolter, "btEnter");
            Pile(1, 15);
            Assert.Equal("14 1042 " + einheit, Sums());
            A.SwitchToForm(A.formMain);
        });
    }

    // After a sample is closed, pile entry opens for the pile and lot of its head with the sample's results; Enter saves
    // the pile and goes back to the sample.
    [Fact]
    public void PileFromSample()
    {
        App.Run(() =>
        {
            long hab = Hab("PT-STICH");
            long id = Case("PT-STICH", hab);
            Add(A.dsStiErgebnis, "ID_FILE", hab, "Sti_Type", 1, "Sti_Nummer", 1, "Polter_Nr", 4, "Losnummer_Holz", 15, "Ges_Stueckzahl", 30,
                "Produktionsmenge", 1500, "P_einheit_kurz", "fm oR ");
            Add(A.dsStiKopf, "ID_FILE", hab, "Sti_Type", 1, "Sti_Nummer", 1, "Polter_Nr", 4, "Losnummer_Holz", 15);
            A.dsKopf.Reset("identity_id = " + hab);
            Globals.ID_File = hab;
            A.formStich.Hilf = 1;
            A.SwitchToForm(A.formStich);
            A.dsStiKopf.MoveFirst();
            A.formStich.Read();
            typeof(FormStich).GetMethod("timerPoltererfassung_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(A.formStich, new object[] { null, EventArgs.Empty });
            Assert.Same(P, A.activeForm);
            Assert.Equal("30 1500 fm", Sums());
            App.Click(P, "btEnter");
            Assert.Same(A.formStich, A.activeForm);
            Assert.Equal(30, Get(A.dsPolterSatz, "Polter_Nr = 4 AND Losnummer = 15 AND ID_FILE = " + id, "Stueckzahl").lVal);
            A.dsKopf.Reset(null);
            A.SwitchToForm(A.formMain);
        });
    }

    // The pile file: TD0V4.06, the 02K line (send count, name, Interne_ID, case number in its last 8 places), one 02P line
    // per pile (pile, lot, unit, pieces, volume with 3 decimals or blank, degrees/minutes/seconds, Kommentar, Interne_ID, case).
    [Fact]
    public void PileFileFormat()
    {
        App.Run(() =>
        {
            long id = Case("PT-DATEI");
            string guid = Get(A.dsPolterKopf, "identity_id = " + id, "Interne_ID").strVal, nr = string.Format("{0,8}", id);
            Add(A.dsPolterSatz, "ID_FILE", id, "Polter_Nr", 7, "Losnummer", 15, "Einheit", "fm", "Stueckzahl", 2, "Produktionsmenge", 220, "Longitude_Grad", 10,
                "Longitude_Min", 29, "Longitude_Sek", 4619, "Latitude_Grad", 51, "Latitude_Min", 15, "Latitude_Sek", 650, "Kommentar", "AM WEG", "Interne_ID", guid);
            Add(A.dsPolterSatz, "ID_FILE", id, "Polter_Nr", 8, "Losnummer", 16, "Einheit", "rm", "Interne_ID", guid);
            A.dsPolterKopf.Reset("identity_id = " + id);
            A.CreatePolterFile("tester", new DateTime(2026, 1, 2, 3, 4, 5, 6), 1);
            A.dsPolterKopf.Reset(null);
            string[] l = File.ReadAllLines(Path.Combine(Globals.cfgTemp_Pfad, "tester_20260102_030405007.dat"));
            Assert.Equal(4, l.Length);
            Assert.Equal("TD0V4.06  ", l[0]);
            Assert.StartsWith("02K 1     PT-DATEI  ", l[1]);
            Assert.EndsWith(guid + " " + nr, l[1]);
            Assert.Equal("02P     7 15fm     2    2.200 102946.195115 6.50" + "AM WEG".PadRight(40) + guid + nr, l[2]);
            Assert.Equal("02P     8 16rm".PadRight(88) + guid + nr, l[3]);
        });
    }
}
