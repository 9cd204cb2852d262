/*
 * Drives log entry and its side forms inside the running program through App.Run. Each test builds
 * a fresh HAB with Hab(), whose identity is stored in the shared field id. It then works FormHolz,
 * FormWaldort, FormLos, FormVorbel or FormSetHa through Put, Fill, Log and button clicks. Put acts
 * like a keyboard choice: it sets the box, marks the form changed and runs Calc, so derived fields
 * follow. Results are read from form fields, from the message form's text through Msg, or by SQL
 * on the program's connection limited to id through Q and Count.
 */
using System;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using BraroNix;
using Sense;
using Xunit;

// Logs one by one and summarised, forest locations, lots, presets, favourite species.
public class HolzTests
{
    static BraroNixAppClass A => App.app;
    static FormHolz H => A.formHolz;
    /// <summary>
    /// Set by Hab and read by Add, Count and the SQL in the tests, so Hab must run before any of
    /// them.
    /// </summary>
    static long id;

    /// <summary>
    /// Runs on the program's own connection, so it sees what the forms have just saved.
    /// </summary>
    static object Q(string sql) => new SqlCeCommand(sql, GlobalsDb.conn).ExecuteScalar();
    static long Count(string table) => Convert.ToInt64(Q("SELECT COUNT(*) FROM " + table + " WHERE ID_FILE = " + id));
    /// <summary>
    /// An empty string stands for "no message shown", which lets tests assert "" on success.
    /// </summary>
    static string Msg() => A.formMessage.Visible ? A.formMessage.Controls[0].Text : "";

    static void Add(ClassDbDataset ds, params object[] fv)
    {
        // Filters to the current HAB, then moves past its last row and clears the fields, so
        // SaveDs appends a new row.
        ds.Reset("ID_FILE = " + id); ds.MoveLast(); ds.MoveNext(); ds.ClearFields();
        ds.Field("ID_FILE").lVal = id;
        // Every value goes through lVal, so Add suits numeric fields only.
        for (int i = 0; i < fv.Length; i += 2) ds.Field((string)fv[i]).lVal = Convert.ToInt64(fv[i + 1]);
        ds.SaveDs();
    }

    // A HAB with lot 1 (single logs, 10), lot 2 (sample, 21) and forest location 1; opens its menu.
    static void Hab()
    {
        ClassDbDataset k = A.dsKopf;
        k.Reset(null); k.MoveLast(); k.MoveNext(); k.ClearFields();
        // A random eight-character suffix keeps HAB names unique across runs on the same database.
        k.Field("Hab_Name").strVal = "HOLZ-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        k.Field("HABArt").strVal = "D";
        k.SaveDs();
        // Globals.ID_File makes the forms work on this HAB; id scopes the test's own counts and
        // queries.
        Globals.ID_File = id = k.Identity.Value;
        // Lot 1 uses method 10 and lot 2 uses method 21; SummarisedMeasure depends on this
        // difference.
        Add(A.dsLos, "Losnummer", 1, "Produktionsmaß", 1, "Ermittlungsart_PM", 10);
        Add(A.dsLos, "Losnummer", 2, "Produktionsmaß", 1, "Ermittlungsart_PM", 21);
        Add(A.dsWaldort, "Waldortnummer", 1, "Distrikt", 5);
        A.SwitchToForm(A.formSelDsg);
    }

    // A value chosen on the field's keyboard: set, marked changed, calculated.
    internal static void Put(FormDb f, string field, object v)
    {
        // Only direct children of the form are searched, and First throws if no box is bound to
        // the field.
        TextBoxDb tb = f.Controls.OfType<TextBoxDb>().First(t => t.DbField.Name == field);
        // Strings, and null for a text field, go in as text; anything else becomes a long or null.
        // For example, ("Durchmesser_oR", null) reaches SetValue as a null long?.
        if (v is string || v == null && tb.DbField.Type == ValidationType.Text) tb.SetValue((string)v);
        else tb.SetValue(v == null ? null : (long?)Convert.ToInt64(v));
        f.bChanged = true;
        // Calc runs after each value, so derived fields such as bark deduction, class and volume
        // follow at once.
        f.Calc(field);
    }

    static void Fill(FormDb f, params object[] fv)
    {
        // WO_Index has no box handled here and is written straight to the field without Calc; its
        // value must be null or a boxed long.
        for (int i = 0; i < fv.Length; i += 2)
            if ((string)fv[i] == "WO_Index") f.Field("WO_Index").lVal = (long?)fv[i + 1]; else Put(f, (string)fv[i], fv[i + 1]);
    }

    // A Fichte log: L SH B, 12 m, 32 cm with bark, lot 1, forest location 1.
    internal static void Log(params object[] fv)
    {
        // Defaults are filled first and the caller's pairs after them, so overrides win and are
        // recalculated after the defaults.
        Fill(H, "Holzart", "Fi", "Sorte", "L", "Verwendungssorte", "SH", "Guete", "B", "Laenge", 1200, "Durchmesser_oR", 32,
            "Farbe", "ge", "Losnummer_Holz", 1, "Wer", 1, "Wie", 1, "BHD_Gruppe", 2, "MBT_Befahrbarkeit", "J");
        H.Field("WO_Index").lVal = 1;
        Fill(H, fv);
    }

    static void OpenHolz()
    {
        Hab();
        App.Click(A.formSelDsg, "btHolzdaten");
        Assert.Same(H, A.activeForm);
    }

    // A log saved with codes, bark deduction, class and volume; the next is prefilled, a 5 cm diameter refused.
    [Fact]
    public void LogsEnteredOneByOne()
    {
        App.Run(() =>
        {
            OpenHolz();
            Log();
            App.Click(H, "btEnter");
            // One query joins the saved codes and the lot's type with '|', so a single assertion
            // checks them all. Volume 85 comes from (32 − 2) cm = 0.30 m, giving π/4 · 0.09 · 1200
            // ≈ 84.8.
            Assert.Equal("50|2|3a|7|85|Hf", Q("SELECT holzart_code || '|' || Rindenabzug || '|' || Staerkeklasse || '|' || stkl_code || '|' || Festmeter_oR || '|' || " +
                "(SELECT Los_Typ FROM Losdaten WHERE ID_FILE = " + id + " AND Losnummer = 1) FROM Holzdaten WHERE ID_FILE = " + id));
            // After saving, the form is prefilled for the next log: the number goes up and the
            // species stays.
            Assert.Equal(2L, H.Field("Holznummer").lVal);
            Assert.Equal("Fi ", H.Field("Holzart").GetFormatedValue());
            Put(H, "Durchmesser_oR", 5);
            App.Click(H, "btEnter");
            Assert.Equal("Durchmesser ungültig (7-150 cm)!", Msg());
            // The refused 5 cm log is not saved, so only the first row exists.
            Assert.Equal(1, Count("Holzdaten"));
            A.SwitchToForm(A.formMain);
        });
    }

    // Log keys: copy, duplicate number, search, delete, delete in sequence.
    [Fact]
    public void LogKeysCopySearchDelete()
    {
        App.Run(() =>
        {
            OpenHolz();
            Log();
            App.Click(H, "btEnter");
            // The answer is queued before the click that raises the question.
            App.Answer(DialogResult.Yes);
            App.Click(H, "btKopieren");
            // The copy fills the form with a delay, so the test polls until number 2 is set and
            // the form is marked changed.
            App.Wait(() => H.Field("Holznummer").lVal == 2 && H.bChanged);
            Put(H, "Durchmesser_oR", 40);
            App.Click(H, "btEnter");
            Assert.Equal(2, Count("Holzdaten"));
            // Number 1 is already taken by the first log, so the duplicate check shows its
            // message.
            Put(H, "Holznummer", 1);
            App.Wait(() => Msg() == "Holznummer bereits vergeben, bitte ändern!");
            Put(H, "Holznummer", 3);
            Log();
            App.Click(H, "btEnter");
            Assert.Equal(3, Count("Holzdaten"));
            App.Click(H, "btSuchen");
            Put(A.formSuche, "Nummer", 2);
            App.Click(A.formSuche, "btStarten");
            Assert.Same(H, A.activeForm);
            // Searching for number 2 finds the copy, which keeps the 40 cm diameter set after
            // copying.
            Assert.Equal(40L, H.Field("Durchmesser_oR").lVal);
            App.Answer(DialogResult.Yes);
            App.Click(H, "btLoeschen");
            App.Wait(() => Count("Holzdaten") == 2);
            App.Click(H, "btFolge");
            // A sequence delete from number 3 to 3 removes only log 3, leaving log 1.
            Fill(A.formFolge, "FolgeNr1", 3, "FolgeNr2", 3, "FolgeAlle", 1);
            App.Answer(DialogResult.Yes);
            App.Click(A.formFolge, "btStarten");
            App.Wait(() => Count("Holzdaten") == 1 && A.activeForm == H);
            A.SwitchToForm(A.formMain);
        });
    }

    // A summarised measure is refused in a lot of single-log measuring (10) and taken in a sample lot (21).
    [Fact]
    public void SummarisedMeasure()
    {
        App.Run(() =>
        {
            Hab();
            App.Click(A.formSelDsg, "btSummarisch");
            Assert.True(H.bSummarisch);
            // A summarised entry carries class and quantity but no diameter.
            Log("Durchmesser_oR", null, "Laenge", 1000, "Staerkeklasse", "2b", "Produktionsmenge", 500);
            App.Click(H, "btEnter");
            Assert.Equal("Summarische Erfassung in diesem Los mit Vollvermessung nicht zulässig!", Msg());
            Put(H, "Losnummer_Holz", 2);
            App.Click(H, "btEnter");
            // A saved summarised row is marked "*Sum*", and its volume equals the quantity of 500.
            Assert.Equal("*Sum*|500|Sf", Q("SELECT sumbem || '|' || Festmeter_oR || '|' || (SELECT Los_Typ FROM Losdaten WHERE ID_FILE = " + id +
                " AND Losnummer = 2) FROM Holzdaten WHERE ID_FILE = " + id));
            A.SwitchToForm(A.formMain);
        });
    }

    // A forest location defined (a digit as Unterabteilung refused) and chosen for a log.
    [Fact]
    public void ForestLocation()
    {
        App.Run(() =>
        {
            Hab();
            App.Click(A.formSelDsg, "btVordefinitionen");
            App.Click(A.formSelDsg, "btWaldort");
            FormWaldort w = A.formWaldort;
            // Location 1 already exists from Hab, so a new location is numbered 2.
            Assert.Equal(2L, w.Field("Waldortnummer").lVal);
            Fill(w, "Distrikt", 6, "Abteilung", 124, "Unterabteilung", "1");
            App.Click(w, "btEnter");
            Assert.Equal("Unterabteilung unzulässig!", Msg());
            Put(w, "Unterabteilung", "b");
            App.Click(w, "btEnter");
            Assert.Equal(2, Count("Waldortdaten"));
            App.Click(w, "btClose");
            App.Click(A.formSelDsg, "btHolzdaten");
            App.Click(H, "btWaldort");
            ((MyGrid)A.formSelWaldort.Controls.Find("myGrid1", true)[0]).ActiveRowIndex = 1;
            App.Click(A.formSelWaldort, "btEnter");
            Assert.Same(H, A.activeForm);
            Assert.Equal(2L, H.Field("WO_Index").lVal);
            A.SwitchToForm(A.formMain);
        });
    }

    // A lot defined (a firewood number refused) and chosen in log entry via the lot list.
    [Fact]
    public void LotDefinedAndChosen()
    {
        App.Run(() =>
        {
            Hab();
            App.Click(A.formSelDsg, "btVordefinitionen");
            App.Click(A.formSelDsg, "btLosbeschreibung");
            FormLos l = A.formLos;
            // Lot 850 is refused as reserved; lot 3 is then accepted, making three lots.
            Fill(l, "Losnummer", 850, "Losname", "FI STIRNFLAECHE", "Produktionsmaß", 1, "Ermittlungsart_PM", 22);
            App.Click(l, "btEnter");
            Assert.Equal("Los-Nummer für Brennholz/NH-Holz reserviert!", Msg());
            Put(l, "Losnummer", 3);
            App.Click(l, "btEnter");
            Assert.Equal(3, Count("Losdaten"));
            A.SwitchToForm(A.formSelDsg);
            App.Click(A.formSelDsg, "btHolzdaten");
            App.Click(H, "btLose");
            MyGrid g = (MyGrid)A.formSelLos.Controls.Find("myGrid1", true)[0];
            // The row is picked by the text of its first cell, not by position.
            for (int i = 0; i < g.Rows.Count; i++) if ((string)g.Rows[i][0] == "3") g.ActiveRowIndex = i;
            App.Click(A.formSelLos, "btEnter");
            Assert.Same(H, A.activeForm);
            Assert.Equal(3L, H.Field("Losnummer_Holz").lVal);
            A.SwitchToForm(A.formMain);
        });
    }

    // A preset stored from log entry (an unknown lot refused) and applied to a new log.
    [Fact]
    public void PresetAppliedToNewLog()
    {
        App.Run(() =>
        {
            OpenHolz();
            App.Click(H, "btNeu");
            FormVorbel v = A.formVorbel;
            // Lot 9 does not exist for this HAB, so the preset is refused until lot 2 is set.
            Fill(v, "Holzart", "Ta", "Sorte", "L", "Verwendungssorte", "SH", "Guete", "C", "Farbe", "bl", "Losnummer_Holz", 9,
                "Wer", 2, "Wie", 3, "BHD_Gruppe", 3, "MBT_Befahrbarkeit", "N", "Bemerkung_vorbel", "TA C BLAU");
            App.Click(v, "btEnter");
            Assert.Equal("Los nicht gespeichert! Bitte eintragen!", Msg());
            Put(v, "Losnummer_Holz", 2);
            App.Click(v, "btEnter");
            Assert.Equal(1, Count("Vorbeldaten"));
            App.Click(v, "btClose");
            App.Click(A.formSelDsg, "btHolzdaten");
            // The preset list holds the stored preset's remark, and choosing index 0 below applies
            // it.
            Assert.Equal(new[] { "TA C BLAU" }, Globals.text_vorbel);
            Put(H, "Vorbel", 0);
            // Lot 2, Wer 2, Wie 3 and BHD group 3 come from the preset, not from the Log defaults.
            Assert.Equal("Ta|L|SH|C|bl|2|2|3|3|N", string.Join("|", new[] { "Holzart", "Sorte", "Verwendungssorte", "Guete", "Farbe",
                "Losnummer_Holz", "Wer", "Wie", "BHD_Gruppe", "MBT_Befahrbarkeit" }.Select(f => H.Field(f).GetNoSpacesValue())));
            A.SwitchToForm(A.formMain);
        });
    }

    // A favourite species put on key 1 (none chosen refused); the species keyboard lists each species once.
    [Fact]
    public void FavouriteSpecies()
    {
        App.Run(() =>
        {
            OpenHolz();
            App.Click(H, "btSetHa");
            FormSetHa s = A.formSetHa;
            App.Click(s, "btHa1");
            Assert.Equal("Holzart fehlt!", Msg());
            string ha1 = A.dsSystem.Field("Ha1").GetFormatedValue();
            // Finds the key among 1 to 16 that already holds "Kir"; 0 if none does.
            int k = Enumerable.Range(1, 16).FirstOrDefault(i => A.dsSystem.Field("Ha" + i).GetFormatedValue() == "Kir");
            Put(s, "Holzart", "Kir");
            App.Click(s, "btHa1");
            Assert.Equal("Kir", A.dsSystem.Field("Ha1").GetFormatedValue());
            // If "Kir" was on another key, that key now holds the old first species, so the two
            // keys swap.
            if (k > 1) Assert.Equal(ha1, A.dsSystem.Field("Ha" + k).GetFormatedValue());
            string[] keys = Globals.text_holzart_keyb.Where(t => t.Trim() != "").ToArray();
            // Compared after sorting, so each species appears on the keyboard exactly once, in any
            // order.
            Assert.Equal(Globals.text_holzart.OrderBy(t => t), keys.OrderBy(t => t));
            Assert.Equal("Kir", Globals.text_holzart_keyb[0]);
            // Restores the old first key, since dsSystem is shared with later tests.
            Put(s, "Holzart", ha1.Trim());
            App.Click(s, "btHa1");
            App.Click(s, "btClose");
            Assert.Same(H, A.activeForm);
            A.SwitchToForm(A.formMain);
        });
    }

    // Calc: bark deduction from the species' table, class by mid-diameter under bark, Huber volume π/4·d²·L in 0.01 m³.
    [Theory]
    [InlineData("Fi", 32, 1200, 2, "3a")]
    [InlineData("Bu", 45, 800, 2, "4")]
    [InlineData("Tei", 62, 500, 5, "5")]
    [InlineData("Ki", 18, 400, 2, "1b1")]
    public void CalcBarkClassVolume(string ha, int d, int l, int ra, string stkl)
    {
        App.Run(() =>
        {
            OpenHolz();
            Log("Holzart", ha, "Durchmesser_oR", d, "Laenge", l);
            // Mid-diameter under bark in metres. With Ki 18 cm and a deduction of 2, m = 0.16, and
            // π/4 · 0.0256 · 400 ≈ 8.04 rounds to 8 hundredths of a cubic metre.
            double m = (d - ra) / 100.0;
            Assert.Equal(ra, H.Field("Rindenabzug").lVal);
            Assert.Equal(stkl, H.Field("Staerkeklasse").GetNoSpacesValue());
            // Length is in centimetres, so m² · cm gives volume in 0.01 m³.
            Assert.Equal((long)Math.Round(Math.PI / 4 * m * m * l, MidpointRounding.AwayFromZero), H.Field("Festmeter_oR").lVal);
            App.Click(H, "btEnter");
            Assert.Equal(1, Count("Holzdaten"));
            A.SwitchToForm(A.formMain);
        });
    }

    // Test: a wrong entry is refused with its message and not saved (the soft length warning the first time).
    [Theory]
    [InlineData("Holznummer", 900000, "Holznummer ungültig (1-899999)!")]
    [InlineData("Holzart", "Xx", "Holzart unzulässig!")]
    [InlineData("Wie", 4, "Kombination unzulässig!")]
    [InlineData("Losnummer_Holz", 9, "Los nicht gespeichert! Bitte eintragen!")]
    [InlineData("Bemerkung_holz", "A/B", "In der Bemerkung befindet sich ein unerlaubtes Sonderzeichen!")]
    [InlineData("WO_Index", null, "Waldort fehlt!")]
    [InlineData("Laenge", 2500, "Achtung: Länge > 20m")]
    public void WrongEntryRefused(string field, object value, string message)
    {
        App.Run(() =>
        {
            OpenHolz();
            // Only the one wrong field is overridden on top of an otherwise valid log.
            Log(field, value);
            App.Click(H, "btEnter");
            Assert.Equal(message, Msg());
            // Even the soft length warning blocks saving on the first Enter.
            Assert.Equal(0, Count("Holzdaten"));
            A.SwitchToForm(A.formMain);
        });
    }

    // Heilbronn sort (H): class by length and top diameter (mid-diameter under bark less 0.9 cm/m taper over half the length).
    [Theory]
    [InlineData(18, "H2", "")] // top 12.5 cm at 10 m: H2
    [InlineData(14, "H2", "Stärkeklasse richtig?? (Durchmesser)")] // top 8.5 cm, below 12 cm
    [InlineData(18, "H3", "Stärkeklasse falsch !! (Länge)")] // H3 needs 14 m
    [InlineData(18, null, "Stärkeklasse fehlt!")]
    public void HeilbronnClass(int d, string stkl, string message)
    {
        App.Run(() =>
        {
            OpenHolz();
            // A null class goes in as an empty text value, because Staerkeklasse is a text field.
            Log("Sorte", "H", "Laenge", 1000, "Durchmesser_oR", d, "Staerkeklasse", stkl);
            App.Click(H, "btEnter");
            Assert.Equal(message, Msg());
            // A row is saved only when no message is shown.
            Assert.Equal(message == "" ? 1 : 0, Count("Holzdaten"));
            A.SwitchToForm(A.formMain);
        });
    }
}
