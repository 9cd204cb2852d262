using System;
using System.Linq;
using System.Windows.Forms;
using BraroNix;
using Sense;
using Xunit;

// Firewood per pile with its volume determination, the sample methods with their results.
public class StichTests
{
    static BraroNixAppClass A => App.app;
    static FormStich S => A.formStich;
    static long id;

    static string Msg() => A.formMessage.Visible ? A.formMessage.Controls[0].Text : "";

    // Values chosen on the fields' keyboards: set, marked changed, calculated.
    static void Put(FormDb f, params object[] fv)
    {
        for (int i = 0; i < fv.Length; i += 2)
        {
            TextBoxDb tb = f.Controls.OfType<TextBoxDb>().First(t => t.DbField.Name == (string)fv[i]);
            if (fv[i + 1] is string) tb.SetValue((string)fv[i + 1]); else tb.SetValue(Convert.ToInt64(fv[i + 1]));
            f.bChanged = true;
            f.Calc(tb.DbField.Name);
        }
    }

    static void Add(ClassDbDataset ds, params object[] fv)
    {
        ds.Reset("ID_FILE = " + id); ds.MoveLast(); ds.MoveNext(); ds.ClearFields();
        ds.Field("ID_FILE").lVal = id;
        for (int i = 0; i < fv.Length; i += 2)
            if (fv[i + 1] is string) ds.Field((string)fv[i]).strVal = (string)fv[i + 1]; else ds.Field((string)fv[i]).lVal = Convert.ToInt64(fv[i + 1]);
        ds.SaveDs();
    }

    // A HAB with forest location 1, lot los (measuring method pm) and lot 9 (single logs); opens its menu.
    static void Hab(long los, long pm)
    {
        ClassDbDataset k = A.dsKopf;
        k.Reset(null); k.MoveLast(); k.MoveNext(); k.ClearFields();
        k.Field("Hab_Name").strVal = "STICH-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        k.SaveDs();
        Globals.ID_File = id = k.Identity.Value;
        Add(A.dsWaldort, "Waldortnummer", 1, "Distrikt", 3);
        Add(A.dsLos, "Losnummer", los, "Produktionsmaß", 1, "Ermittlungsart_PM", pm);
        Add(A.dsLos, "Losnummer", 9, "Produktionsmaß", 1, "Ermittlungsart_PM", 10);
        A.SwitchToForm(A.formSelDsg);
    }

    // Tapping the forest location field and taking the first location of the list.
    static void Waldort(FormDb f)
    {
        f.FieldEntered("Waldort");
        App.Click(A.formSelWaldort, "btEnter");
    }

    // Firewood of a beech pile, stacked (rm), forest location 1.
    static FormBrennholz Brennholz(long polter, params object[] fv)
    {
        App.Click(A.formSelDsg, "btBrennholz");
        FormBrennholz f = A.formBrennholz;
        Put(f, "Polter_Nr", polter, "Holzart", "Bu", "Sorte", "S", "Wer", 2, "Wie", 2, "BHD_Gruppe", 2, "MBT_Befahrbarkeit", "J", "Ermittlungsart_PM", 10);
        Waldort(f);
        Put(f, fv);
        return f;
    }

    // Saves the firewood entry; its pile has no pile case yet, so the pile entry opens.
    static void Speichern(FormBrennholz f)
    {
        var q = App.Answer(DialogResult.Yes);
        App.Click(f, "btEnter");
        Assert.Contains("Poltererfassungsfall existiert noch nicht", q.Single());
        Assert.Same(A.formPolterKopf, A.activeForm);
    }

    static ClassDbField Los(long nr, string field)
    {
        A.dsLos.Reset("ID_FILE = " + id + " AND Losnummer = " + nr);
        return A.dsLos.Load(field);
    }

    // A firewood pile saved with its solid volume, its own lot 800 and the pile entry opened.
    [Fact]
    public void FirewoodRecordSaved()
    {
        App.Run(() =>
        {
            Hab(1, 10);
            FormBrennholz f = Brennholz(1, "Wer", 3, "Produktionsmenge", 1200);
            App.Click(f, "btEnter");
            Assert.Equal("Kombination unzulässig!", Msg());
            Put(f, "Wer", 2);
            Speichern(f);
            A.dsBrennholz.Reset("ID_FILE = " + id);
            Assert.Equal(1, A.dsBrennholz.RecordCount);
            Assert.Equal(840L, A.dsBrennholz.Load("Festmeter_oR").lVal);
            Assert.Equal(800L, A.dsBrennholz.Load("Losnummer_Holz").lVal);
            Assert.Equal("Brennholzpolter 1", Los(800, "Losname").GetNoSpacesValue());
            Assert.Equal("B", Los(800, "Los_Typ").GetNoSpacesValue());
            A.SwitchToForm(A.formMain);
        });
    }

    // The logs measured for a new pile (ID_FILE -1) give its production quantity and are dropped;
    // the pile saved before stays as it was.
    [Fact]
    public void VolumeTakenFromMeasuredLogs()
    {
        App.Run(() =>
        {
            Hab(1, 10);
            FormBrennholz f = Brennholz(1, "Produktionsmenge", 1200);
            Speichern(f);
            A.SwitchToForm(f);
            Put(f, "Polter_Nr", 7);
            App.Click(f, "btVolume");
            App.Click(A.formSelDsg, "btHolzdaten");
            FormHolz h = A.formHolz;
            foreach (long d in new long[] { 30, 40 })
            {
                Put(h, "Holzart", "Bu", "Sorte", "L", "Verwendungssorte", "SH", "Guete", "B", "Laenge", 600, "Durchmesser_oR", d,
                    "Losnummer_Holz", 1, "Farbe", "ge", "Wer", 1, "Wie", 1, "BHD_Gruppe", 2, "MBT_Befahrbarkeit", "J");
                if (d == 30) Waldort(h);
                App.Click(h, "btEnter");
            }
            Assert.Equal(new long?[] { -1, -1 }, new[] { 0, 1 }.Select(i => { h.Dataset.Index = i; return h.Dataset.Load("ID_FILE").lVal; }));
            App.Click(h, "btClose");
            Assert.Same(f, A.activeForm);
            Assert.Equal(new long?[] { 37 + 68, 74 }, new[] { f.Field("Produktionsmenge").lVal, f.Field("Festmeter_oR").lVal });
            A.dsHolz.Reset("ID_FILE = -1");
            Assert.True(A.dsHolz.Eof);
            Speichern(f);
            Assert.Equal("1 1200 7 105", string.Join(" ", Enumerable.Range(0, 2).Select(i => { f.Dataset.Index = i; return f.Dataset.Load("Polter_Nr").GetNoSpacesValue() + " " + f.Dataset.Load("Produktionsmenge").lVal; })));
            A.SwitchToForm(A.formMain);
        });
    }

    // With a sample: the volume of the sample's measured logs goes to the firewood entry.
    [Fact]
    public void VolumeTakenFromSample()
    {
        App.Run(() =>
        {
            Hab(5, 22);
            FormBrennholz f = Brennholz(3);
            App.Click(f, "btVolume");
            Kopf(3);
            Assert.Equal(-1L, S.Field("ID_FILE").lVal);
            App.Click(S, "btEnter");
            Messen(3);
            App.Click(A.formStiEingabe, "btAbschliessen");
            Assert.Same(f, A.activeForm);
            Assert.Equal(82L, f.Field("Produktionsmenge").lVal);
            A.dsStiKopf.Reset("ID_FILE = -1");
            Assert.True(A.dsStiKopf.Eof);
            A.SwitchToForm(A.formMain);
        });
    }

    // Header of a sample of method hilf on lot 5: 20 Fichte, half N, half F, 4 m, pile 11.
    static void Kopf(int hilf, params object[] fv)
    {
        if (!Globals.bVolumenermittlung) App.Click(A.formSelDsg, "btStichproben");
        App.Click(A.formSelDsg, new[] { "", "btStichprobeIL", "btStichprobeMiD", "btStichprobeStirn", "btStichprobeSektion" }[hilf]);
        Put(S, "Polter_Nr", 11, "Holzart", "Fi", "Verwendungssorte", hilf == 1 ? "PH" : "SH", "Losnummer_Holz", 5, "Wer", 1, "Wie", 1,
            "Ges_Stueckzahl", 20, "Anteil_Guete_N", 50, "Anteil_Guete_F", 50, "Bestelllaenge", 400, "Abstand", 50,
            "BHD_Gruppe", 2, "MBT_Befahrbarkeit", "J", "Laengenaushaltung", hilf == 1 ? "bf" : "40");
        Put(S, fv);
        Waldort(S);
    }

    // Erfassung: no sample logs yet, so new ones are made; four logs of 20 to 36 cm, front and back.
    static void Messen(int hilf)
    {
        var q = App.Answer(DialogResult.Yes);
        App.Click(S, "btErfassung");
        Assert.Contains("Keine Elementsätze gefunden!", q.Single());
        foreach (long d in new long[] { 20, 24, 28, 36 })
        {
            if (hilf == 3) Put(A.formStiEingabe, "Seite", d < 26 ? "v" : "h");
            Put(A.formStiEingabe, "Durchmesser_oR", d, "Laenge", hilf == 1 ? 1200 : 400);
            App.Click(A.formStiEingabe, "btEnter");
        }
    }

    // After closing, the pile entry opens for the sample's pile; from there back to the sample and its results.
    static void Ergebnisse(Action abschluss)
    {
        var q = App.Answer(DialogResult.OK, DialogResult.OK);
        abschluss();
        App.Wait(() => A.activeForm == A.formPolterKopf);
        Assert.Contains("Berechnung erfolgreich abgeschlossen!", q[0]);
        App.Click(A.formPolterKopf, "btClose");
        S.MovePrev();
        Assert.Equal(1L, S.Field("StiCalculated").lVal);
        App.Click(S, "btErgebnisse");
        Assert.Same(A.formStiErgebnis, A.activeForm);
    }

    static string Zeilen(string field)
    {
        ClassDbDataset e = A.dsStiErgebnis;
        return string.Join(" ", Enumerable.Range(0, e.RecordCount).Select(i => { e.Index = i; return e.Load(field).GetNoSpacesValue(); }));
    }

    // IL, MiD-Standardlänge, Stirnfläche: header, sample logs, Abschluss, result rows per class and
    // grade; their piece counts add up to the pieces of the pile, rounding differences corrected piece by piece.
    [Theory]
    [InlineData(1, 21, "N F K", "3 4 3", "Ges_Stueckzahl", 10, "Anteil_Guete_N", 35, "Anteil_Guete_F", 35, "Anteil_Guete_K", 30)]
    [InlineData(2, 21, "B/C B B/C B B/C B B/C B", "2 2 2 2 3 3 3 3")]
    [InlineData(3, 22, "B/C B B/C B B/C B B/C B", "2 2 2 2 3 3 3 3")]
    public void SampleClosedWithResults(int hilf, long pm, string gueten, string stueck, params object[] kopf)
    {
        App.Run(() =>
        {
            Hab(5, pm);
            Kopf(hilf, kopf);
            App.Click(S, "btEnter");
            Assert.Equal(1, S.Dataset.RecordCount);
            Messen(hilf);
            Ergebnisse(() => App.Click(A.formStiEingabe, "btAbschliessen"));
            Assert.Equal(gueten, Zeilen("Guete"));
            Assert.Equal(stueck, Zeilen("Ges_Stueckzahl"));
            A.SwitchToForm(A.formMain);
        });
    }

    // Sektions-Raummaß: a length over 4 m is questioned; a missing back length comes back as the
    // error line of the section form; then the pile closes to one row of stacked volume.
    [Fact]
    public void SectionClosedWithResult()
    {
        App.Run(() =>
        {
            Hab(5, 11);
            Kopf(4, "Holzart_1", "Fi", "Anteil_Holzart_1", 100, "Sorte", "S", "Verwendungssorte", "BH", "Bestelllaenge", 500);
            App.Click(S, "btEnter");
            Assert.StartsWith("Achtung! Die Vermessung von Längen > 4 m", Msg());
            Put(S, "Bestelllaenge", 200);
            App.Click(S, "btEnter");
            App.Answer(DialogResult.Yes);
            App.Click(S, "btErfassung");
            FormSektionEingabe e = A.formSektionEingabe;
            Assert.Same(e, A.activeForm);
            Put(e, "V0", 1000, "V1", 200, "V2", 1000, "H2", 1000, "V4", 150, "H4", 170);
            while (e.Page != 4) App.Click(e, "btEnter");
            App.Answer(DialogResult.OK);
            App.Click(e, "btEnter");
            Assert.Equal("1: Poltergesamtlänge hinten fehlt", e.strFehlermeldung);
            Put(e, "H0", 1000);
            while (e.Page != 4) App.Click(e, "btEnter");
            Ergebnisse(() => App.Click(e, "btEnter"));
            Assert.Equal("O 30.72 19.97", Zeilen("Guete") + " " + Zeilen("Produktionsmenge") + " " + Zeilen("Festmeter_oR"));
            A.SwitchToForm(A.formMain);
        });
    }

    // Checks of a firewood entry (FormBrennholz.Test.cs): each wrong entry is refused with its message.
    [Theory]
    [InlineData("Holzart", "Xy", "Holzart unzulässig!")]
    [InlineData("Sorte", "IL", "Längenaushaltung unzulässig!")]
    [InlineData("Holzschaden_Code2", 3, "Holzschaden 2 unzulässig!")]
    [InlineData("Ermittlungsart_PM", 0, "Art der Maßermittlung fehlt!")]
    [InlineData("Produktionsmenge", 0, "Produktionsmenge eingeben!")]
    [InlineData("Bemerkung_intern", "Polter: 2", "In der Bemerkung befindet sich ein unerlaubtes Sonderzeichen!")]
    public void FirewoodChecks(string field, object value, string text)
    {
        App.Run(() =>
        {
            Hab(1, 10);
            FormBrennholz f = Brennholz(1, "Produktionsmenge", 500, field, value);
            App.Click(f, "btEnter");
            Assert.Equal(text, Msg());
            Assert.Equal(0, f.Dataset.RecordCount);
            A.SwitchToForm(A.formMain);
        });
    }

    // Lots of firewood piles: a pile keeps its lot, a new pile takes the next lot from 800 on; a pile
    // holds one grade, and a pile number keeps its unit across logs and firewood.
    [Fact]
    public void FirewoodPileLots()
    {
        App.Run(() =>
        {
            Hab(1, 10);
            Add(A.dsHolz, "Polter_Nr", 5, "Losnummer_Holz", 9, "P_einheit_kurz", "fm oR ");
            FormBrennholz f = Brennholz(1);
            foreach (long p in new long[] { 1, 1, 2 })
            {
                Put(f, "Polter_Nr", p, "Produktionsmenge", 100 * p);
                Speichern(f);
                A.SwitchToForm(f);
            }
            var q = App.Answer(DialogResult.OK, DialogResult.OK);
            Put(f, "Polter_Nr", 1, "Sorte", "IS", "Produktionsmenge", 100);
            App.Click(f, "btEnter");
            Put(f, "Polter_Nr", 5, "Sorte", "S");
            App.Click(f, "btEnter");
            Assert.Equal(new[] { "Sorte/Los muss in einem Polter gleich sein!", "Polternummer existiert in Los '9' mit unterschiedlicher Einheit, bitte ändern!" },
                q.Select(t => t.Substring(t.IndexOf(' ') + 1).Replace(" OK", "")));
            Assert.Equal("800 800 801", string.Join(" ", Enumerable.Range(0, f.Dataset.RecordCount).Select(i => { f.Dataset.Index = i; return f.Dataset.Load("Losnummer_Holz").GetNoSpacesValue(); })));
            Assert.Equal("Brennholzpolter 2", Los(801, "Losname").GetNoSpacesValue());
            // The first entry moves to pile 2 while the second keeps pile 1: lot 800 keeps its name.
            A.SwitchToForm(A.formSelDsg);
            App.Click(A.formSelDsg, "btBrennholz");
            while (!f.Dataset.Bof) f.MovePrev();
            Put(f, "Polter_Nr", 2);
            Speichern(f);
            Assert.Equal("Brennholzpolter 1", Los(800, "Losname").GetNoSpacesValue());
            A.SwitchToForm(A.formMain);
        });
    }

    // Header checks of a sample (FormStich.Test.cs) on a valid IL header: each wrong entry is refused.
    [Theory]
    [InlineData("Sti_Nummer", 0, "Stichproben-Nummer fehlt!!!")]
    [InlineData("Sti_Nummer", 100, "Nr darf nur 2-stellig sein!!!")]
    [InlineData("Holzart", "Xy", "Holzart unzulässig!")]
    [InlineData("Losnummer_Holz", 7, "Los nicht gespeichert! Bitte eintragen!")]
    [InlineData("Wer", 4, "Kombination unzulässig!")]
    [InlineData("Anteil_Guete_F", 40, "Summe der Qualitätsanteile <> 100%!")]
    [InlineData("MBT_Befahrbarkeit", "X", "Befahrbarkeit ungültig!")]
    [InlineData("Laengenaushaltung", "40", "Längenaushaltung unzulässig!")]
    [InlineData("Losnummer_Holz", 9, "Art der Maßermittlung in diesem Los nicht zulässig!")]
    public void SampleHeaderChecks(string field, object value, string text)
    {
        App.Run(() =>
        {
            Hab(5, 21);
            Kopf(1, field, value);
            App.Click(S, "btEnter");
            Assert.Equal(text, Msg());
            Assert.Equal(0, S.Dataset.RecordCount);
            A.SwitchToForm(A.formMain);
        });
    }

    // The preset keyboard lists the presets of the sample's method; choosing one fills the header.
    [Fact]
    public void PresetFillsSampleHeader()
    {
        App.Run(() =>
        {
            Hab(5, 21);
            Add(A.dsStiVorbel, "Sti_Type", 2, "Sti_Name", "MID");
            Add(A.dsStiVorbel, "Sti_Type", 1, "Sti_Name", "IL-KIEFER", "Holzart", "Ki", "Losnummer_Holz", 5, "Wer", 2, "Wie", 3);
            App.Click(A.formSelDsg, "btStichproben");
            App.Click(A.formSelDsg, "btStichprobeIL");
            App.Click(S, "btVorbel");
            App.Wait(() => S.ActKeyboard == Keyboards.keyb_stich2);
            Assert.Equal(new[] { "IL-KIEFER" }, Keyboards.keyb_stich2.text_array);
            Put(S, "Vorbel", 0);
            Assert.Equal("Ki 5 2 3", string.Join(" ", new[] { "Holzart", "Losnummer_Holz", "Wer", "Wie" }.Select(n => S.Field(n).GetNoSpacesValue())));
            A.SwitchToForm(A.formMain);
        });
    }
}
