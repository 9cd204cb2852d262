using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BraroNix;
using Sense;
using Xunit;

// Preview and printouts of HABs entered through the program's datasets.
public class DruckTests
{
    static FormVorschau V => App.app.formVorschau;

    // Appends a record to the dataset (reset by the caller) from name/value pairs and stays on it.
    static void Add(ClassDbDataset ds, params object[] nv)
    {
        ds.MoveLast(); ds.MoveNext();
        Assert.True(ds.Eof);
        ds.ClearFields();
        for (int i = 0; i < nv.Length; i += 2)
            if (nv[i + 1] is string s) ds.Field((string)nv[i]).strVal = s; else if (nv[i + 1] != null) ds.Field((string)nv[i]).lVal = Convert.ToInt64(nv[i + 1]);
        ds.SaveDs();
    }

    // A HAB with lot 1 (two oak logs, 2.05 fm), lot 2 (a spruce log 1.10 fm, 3.50 rm stacked) and a sample in lot 2 (7.50 fm).
    static long NewHab(string name)
    {
        App.app.dsKopf.Reset(null);
        Add(App.app.dsKopf, "Hab_Name", name, "HABArt", "D", "Forstamt", 12, "Forstrevier", 3, "HHJahr", 2026, "Ersteller", "TESTER", "Interne_ID", Guid.NewGuid().ToString());
        long id = App.app.dsKopf.Identity.Value;
        Globals.ID_File = id;
        App.app.dsLos.Reset("ID_FILE = " + id);
        Add(App.app.dsLos, "ID_FILE", id, "Losnummer", 1, "Losname", "EICHE WEG", "Produktionsmaß", 1, "Ermittlungsart_PM", 10);
        Add(App.app.dsLos, "ID_FILE", id, "Losnummer", 2, "Losname", "FICHTE HANG", "Produktionsmaß", 1, "Ermittlungsart_PM", 10);
        App.app.dsHolz.Reset("ID_FILE = " + id);
        Log(id, 1, 1, "Tei", "L", "B", "3a", 125, "fm oR");
        Log(id, 1, 2, "Tei", "L", "C", "2b", 80, "fm oR");
        Log(id, 2, 3, "Fi", "L", "C", "2b", 110, "fm oR");
        Log(id, 2, 4, "Fi", "S", null, null, 350, "rm mR");
        App.app.dsStiKopf.Reset("ID_FILE = " + id);
        Add(App.app.dsStiKopf, "ID_FILE", id, "Sti_Type", 1, "Sti_Nummer", 1, "Sti_Name", "PROBE", "Holzart", "Fi", "Sorte", "IL", "Losnummer_Holz", 2, "Ges_Stueckzahl", 40);
        App.app.dsStiErgebnis.Reset("ID_FILE = " + id);
        Add(App.app.dsStiErgebnis, "ID_FILE", id, "Sti_Type", 1, "Sti_Nummer", 1, "Holzart", "Fi", "Sorte", "IL", "Losnummer_Holz", 2, "Produktionsmenge", 420, "Festmeter_oR", 420, "P_einheit_kurz", "fm oR");
        Add(App.app.dsStiErgebnis, "ID_FILE", id, "Sti_Type", 1, "Sti_Nummer", 1, "Holzart", "Fi", "Sorte", "IL", "Losnummer_Holz", 2, "Produktionsmenge", 330, "Festmeter_oR", 330, "P_einheit_kurz", "fm oR");
        App.app.dsKopf.Reset(null);
        App.app.dsKopf.MoveLast();
        return id;
    }

    static void Log(long id, int los, int nr, string ha, string so, string gu, string stkl, int menge, string pe)
    {
        Add(App.app.dsHolz, "ID_FILE", id, "Losnummer_Holz", los, "Holznummer", nr, "Holzart", ha, "Sorte", so, "Verwendungssorte", "SW", "Guete", gu, "Staerkeklasse", stkl,
            "Laenge", 1200, "Produktionsmenge", menge, "Festmeter_oR", so == "S" ? menge * 7 / 10 : menge, "P_einheit_kurz", pe);
    }

    // Opens the preview from the HAB menu, as "Vorschau, Ausdruck" does.
    static void OpenVorschau()
    {
        App.app.SwitchToForm(App.app.formSelDsg);
        App.Click(App.app.formSelDsg, "btAusdruck");
        App.Wait(() => App.app.activeForm == V);
    }

    // Chooses the printouts on keyb_ausdruck ("HAB Ausdrucken" writes the RTF file).
    static void Choose(params string[] keys)
    {
        App.Click(V, "btRtf");
        V.bTitelblatt = V.bNummernteil = V.bZusammen = V.bStichprobe = false;
        foreach (string k in keys) App.Click(V, k);
    }

    static string RtfFile()
    {
        return Path.Combine(Globals.cfgAusdruck_Pfad, App.app.dsKopf.Load("Hab_Name").GetNoSpacesValue() + "_" + App.app.dsKopf.Load("Interne_ID").strVal + ".rtf");
    }

    // The general preview totals the HAB's logs per kind of timber; the selected one filters them.
    [Fact]
    public void PreviewShowsTotals()
    {
        App.Run(() =>
        {
            NewHab("DRUCK VORSCHAU");
            OpenVorschau();
            App.Click(V, "btAllgemein");
            ListBox lb = (ListBox)V.Controls.Find("listBox1", true)[0];
            Assert.Equal("        3.15 fm oR          3", lb.Items[2].ToString().TrimEnd());
            Assert.Contains("3.50 rm mR     1", lb.Items[7].ToString());
            // Selektiert with Los = 2 -> Starten: the Langholz tab lists lot 2's logs only.
            App.Click(V, "btSelektiert");
            ComboBox cbLos = (ComboBox)V.Controls.Find("cbLos", true)[0];
            cbLos.SelectedItem = cbLos.Items.Cast<string>().Single(i => i.Trim() == "2");
            App.Click(V, "btStarten");
            App.Answer(DialogResult.OK); // a FillTable error, where the SQL is refused
            ((Button)V.Controls.Find("btLangholz", true)[0]).PerformClick();
            string lang = string.Join("|", ((ListBox)V.Controls.Find("listBox2", true)[0]).Items.Cast<object>());
            Assert.Contains(" Fi  L  C   2b        1.10fm", lang);
            Assert.DoesNotContain("Tei", lang);
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // All four printouts for all lots are written as RTF with the entered data and their sums.
    [Fact]
    public void PrintoutWritesRtf()
    {
        App.Run(() =>
        {
            long id = NewHab("DRUCK AUSDRUCK");
            // A mean-tree sample saved without its total piece count (only a soft check asks for it).
            Add(App.app.dsStiKopf, "ID_FILE", id, "Sti_Type", 2, "Sti_Nummer", 2, "Sti_Name", "MITTEN", "Holzart", "Fi", "Sorte", "IL", "Losnummer_Holz", 2);
            OpenVorschau();
            Choose("btTitel", "btNummernteil", "btZusammen", "btStichprobe");
            var texts = App.Answer(DialogResult.Yes);
            App.Click(V, "btAusdruckStarten");
            Assert.Contains("Ausdruck für alle Lose?", texts[0]);
            string rtf = File.ReadAllText(RtfFile());
            Assert.Contains("HAB-Name              DRUCK AUSDRUCK", rtf);
            Assert.Contains("13.10      0.00       13.10", rtf);
            Assert.Equal(2, Regex.Matches(rtf, @"Summe Los:       2\.05 fm oR").Count);
            Assert.Contains("EICHE WEG", rtf);
            Assert.Contains("3.50 rm mR", rtf);
            Assert.Contains("Menge insgesamt                              7.50 fm oR", rtf);
            Assert.Contains("Stichprobenumfang [%]", rtf);
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Lot reports for one lot: the lot list picks it (timer1 prints it); leaving the list picks none and prints nothing.
    // The lot's NH entries are left out of its listing and summary.
    [Fact]
    public void OneLotOrNone()
    {
        App.Run(() =>
        {
            long id = NewHab("DRUCK EIN LOS");
            App.app.dsHolz.Reset("ID_FILE = " + id);
            Log(id, 2, 5, "Fi", "NH", null, null, 40, "fm oR");
            OpenVorschau();
            Choose("btNummernteil");
            App.Answer(DialogResult.No);
            App.Click(V, "btAusdruckStarten");
            App.Wait(() => App.app.activeForm == App.app.formSelLos);
            App.app.formSelLos.btClose_Click(null, EventArgs.Empty);
            App.Wait(() => App.app.activeForm == V);
            Assert.Equal(-1, V.iLos);
            Assert.False(V.Controls.Find("rtbAusdruck", true)[0].Visible);

            Choose("btNummernteil", "btZusammen");
            App.Answer(DialogResult.No);
            App.Click(V, "btAusdruckStarten");
            App.Wait(() => App.app.activeForm == App.app.formSelLos);
            ((MyGrid)App.app.formSelLos.Controls.Find("myGrid1", true)[0]).ActiveRowIndex = 1;
            App.app.formSelLos.btEnter_Click(null, EventArgs.Empty);
            TextBoxEx rtb = (TextBoxEx)V.Controls.Find("rtbAusdruck", true)[0];
            App.Wait(() => rtb.Visible);
            Assert.Contains("FICHTE HANG", rtb.Text);
            Assert.DoesNotContain("EICHE WEG", rtb.Text);
            Assert.Equal(2, Regex.Matches(rtb.Text, @"Summe Los:       1\.10 fm oR").Count);

            // With "nur NH" (from the NH split) the listing holds the NH entries alone.
            Choose("btNummernteil");
            ((CheckBox)V.Controls.Find("checkNurNh", true)[0]).Checked = true;
            App.Answer(DialogResult.Yes);
            App.Click(V, "btAusdruckStarten");
            Assert.Contains("- Nummernteil NH-Holz -", rtb.Text);
            Assert.Contains("Summe Los:       0.40 fm oR", rtb.Text);
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // RTF pages hold 62 lines (and the feed's own); the next page starts with the page header and the lot header.
    // The Zusammenstellung rewrites Rtf for each quality share, which must not add lines.
    [Theory]
    [InlineData("btNummernteil")]
    [InlineData("btZusammen")]
    public void PagesHaveHeaders(string report)
    {
        App.Run(() =>
        {
            long id = NewHab("DRUCK SEITEN " + report);
            App.app.dsHolz.Reset("ID_FILE = " + id);
            int nr = 10;
            foreach (string ha in new[] { "Fi", "Bu" })
                foreach (string gu in new[] { "B", "C", "D" })
                    for (int s = 0; s < 12; s++)
                        Log(id, 1, nr++, ha, "L", gu, Globals.text_stkl[s].Trim(), 100, "fm oR");
            OpenVorschau();
            Choose(report);
            App.Answer(DialogResult.Yes);
            App.Click(V, "btAusdruckStarten");
            string rtf = File.ReadAllText(RtfFile());
            string[] pages = rtf.Split(new[] { @"\page " }, StringSplitOptions.None);
            Assert.Equal(63, Regex.Matches(pages[0], @"\\par\b").Count);
            Assert.Matches(@"^[^\n]*Holzaufnahmebeleg +DRUCK SEITEN \w+ +Seite   2", pages[1]);
            Assert.Contains("1  EICHE WEG", pages[1]);
            Assert.Contains("Summe Los:      74.05 fm oR", rtf);
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // The send job writes the sample protocol of each HAB as "<HAB-Name>_<Interne_ID>.rtf", the name it attaches by.
    [Fact]
    public void SendJobFindsSampleProtocol()
    {
        App.Run(() =>
        {
            NewHab("DRUCK SENDEN");
            V.bTitelblatt = V.bZusammen = V.bNummernteil = false;
            V.bStichprobe = V.bRtf = true;
            V.iLos = 0;
            V.Ausdruck();
            string file = Directory.GetFiles(Globals.cfgAusdruck_Pfad, "*_*-*-*-*.rtf").Single(f => f.Contains("DRUCK SENDEN_"));
            Assert.Equal(RtfFile(), file);
            Assert.Contains("Menge insgesamt                              7.50 fm oR", File.ReadAllText(file));
            App.app.SwitchToForm(App.app.formMain);
        });
    }
}
