using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroNix;
using Sense;
using Xunit;

// HAB list, header, model HAB, settings and user info.
public class HabTests
{
    static FormKopf K => App.app.formKopf;
    static FormSelFile S => App.app.formSelFile;

    static TextBoxDb Box(Form f, string name) => (TextBoxDb)f.Controls.Find(name, true)[0];

    static int Count(ClassDbDataset ds, string filter)
    {
        ds.Reset(filter);
        return ds.RecordCount;
    }

    // Reads the named HAB's header (dsKopf stays unfiltered, as the forms need it); null if there is none.
    static long? Hab(string name)
    {
        ClassDbDataset k = App.app.dsKopf;
        k.Reset(null);
        for (k.MoveFirst(); !k.Eof; k.MoveNext())
            if (k.Load("Hab_Name").GetNoSpacesValue() == name) { k.Read(); return k.Identity; }
        return null;
    }

    // A HAB as the datasets hold it, with one lot per given number.
    static long AddHab(string name, params long[] lose)
    {
        ClassDbDataset k = App.app.dsKopf, l = App.app.dsLos;
        k.Reset(null); k.MoveLast(); k.MoveNext(); k.ClearFields();
        k.Field("Hab_Name").strVal = name;
        k.Field("Forstamt").lVal = 77;
        k.SaveDs();
        long id = k.Identity.Value;
        foreach (long los in lose)
        {
            l.Reset(null); l.MoveLast(); l.MoveNext(); l.ClearFields();
            l.Field("ID_FILE").lVal = id;
            l.Field("Losnummer").lVal = los;
            l.SaveDs();
        }
        return id;
    }

    // Opens the HAB list and selects the row of the named HAB.
    static void Select(string name)
    {
        App.app.SwitchToForm(S);
        MyGrid g = (MyGrid)S.Controls.Find("myGrid1", true)[0];
        g.ActiveRowIndex = -1;
        for (int i = 0; i < g.Rows.Count; i++) if ((string)g.Rows[i][0] == name) g.ActiveRowIndex = i;
        Assert.Equal(name, App.app.dsKopf.Load("Hab_Name").GetNoSpacesValue());
    }

    // Header pages 1 and 2 of FormKopf saved with Enter, Enter.
    static void SaveKopf(string name)
    {
        if (name != null) Box(K, "tbHab_Name").SetValue(name);
        App.Click(K, "btEnter");
        App.Click(K, "btEnter");
        Assert.Same(App.app.formSelDsg, App.app.activeForm);
    }

    // Back on the main menu asks before quitting; No keeps the program (Yes is tried by hand only).
    [Fact]
    public void QuitAsksFirst()
    {
        App.Run(() =>
        {
            List<string> texts = App.Answer(DialogResult.No);
            App.Click(App.app.formMain, "btClose");
            Assert.Contains("wirklich beenden?", texts[0]);
            Assert.Same(App.app.formMain, App.app.activeForm);
        });
    }

    // Holzaufnahmebücher -> Neu -> header pages 1 and 2 -> HAB menu with the new header.
    [Fact]
    public void NewHabWithHeader()
    {
        App.Run(() =>
        {
            App.Click(App.app.formMain, "btNeu");
            App.Click(S, "btNeu");
            Assert.Same(K, App.app.activeForm);
            Box(K, "tbBetrieb").SetValue(4711);
            SaveKopf("HAB-NEU");
            Assert.Equal(Globals.ID_File, Hab("HAB-NEU"));
            Assert.Equal(4711, App.app.dsKopf.Field("Betrieb").lVal);
            Assert.Equal(DateTime.Now.Year, App.app.dsKopf.Field("HHJahr").lVal);
            Assert.Equal("N", App.app.dsKopf.Field("Einschlagsursache").GetNoSpacesValue());
            Assert.True(Guid.TryParse(App.app.dsKopf.Field("Interne_ID").strVal, out _));
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Kopfsatz des HABs -> damage key Insekten/Buche takes 40 % -> saved; the change drops the case check.
    [Fact]
    public void EditHeaderDamageKeys()
    {
        App.Run(() =>
        {
            long id = AddHab("HAB-SCHADEN");
            App.app.dsKopf.Reset(null); App.app.dsKopf.MoveLast(); App.app.dsKopf.Read();
            App.app.dsKopf.Field("Fallpruefung").lVal = 1;
            App.app.dsKopf.SaveDs();
            Select("HAB-SCHADEN");
            App.Click(S, "btEnter");
            App.Click(App.app.formSelDsg, "btKopfdaten");
            Assert.Equal("HAB-SCHADEN", Box(K, "tbHab_Name").Text);
            App.Click(K, "bt21");
            TextBoxDb prozent = Box(K, "tbProzent");
            Assert.Same(prozent, App.app.formKopf.ActField);
            prozent.Text = "40";
            App.Click(K, "btEnter");
            Assert.Equal("40 %", Keyboards.keyb_einschlagsursache.keys[17].Text1.Trim());
            Assert.Equal("J", Box(K, "tbEinschlagsursache").Text.Trim());
            SaveKopf(null);
            Assert.Equal(id, Hab("HAB-SCHADEN"));
            Assert.Equal(40, App.app.dsKopf.Field("Einschlagswert21").lVal);
            Assert.Equal("J", App.app.dsKopf.Field("Einschlagsursache").strVal);
            Assert.NotEqual(1, App.app.dsKopf.Field("Fallpruefung").lVal);
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Löschen asks twice for an unsent HAB; No keeps it, Yes deletes it with its rows and no other HAB.
    [Fact]
    public void DeleteHab()
    {
        App.Run(() =>
        {
            long keep = AddHab("HAB-BLEIBT", 1);
            long id = AddHab("HAB-WEG", 1, 2);
            App.app.dsHolz.Reset(null); App.app.dsHolz.MoveLast(); App.app.dsHolz.MoveNext(); App.app.dsHolz.ClearFields();
            App.app.dsHolz.Field("ID_FILE").lVal = id;
            App.app.dsHolz.SaveDs();
            Select("HAB-WEG");
            List<string> texts = App.Answer(DialogResult.Yes, DialogResult.No);
            App.Click(S, "btLoeschen");
            Assert.Contains("noch nicht gesendet", texts[1]);
            Assert.Equal(id, Hab("HAB-WEG"));
            App.Answer(DialogResult.Yes, DialogResult.Yes);
            App.Click(S, "btLoeschen");
            Assert.Null(Hab("HAB-WEG"));
            Assert.Equal(0, Count(App.app.dsLos, "ID_FILE = " + id) + Count(App.app.dsHolz, "ID_FILE = " + id));
            Assert.Equal(keep, Hab("HAB-BLEIBT"));
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Modell makes the one MODELL-HAB (again: it replaces the old; lots 800-899 stay out); Neu takes its header and lots.
    [Fact]
    public void ModelHabAndNewHabFromIt()
    {
        App.Run(() =>
        {
            AddHab("HAB-VORLAGE", 5, 850);
            Select("HAB-VORLAGE");
            App.Click(S, "btModell");
            App.Click(S, "btModell");
            long? model = Hab("MODELL-HAB");
            Assert.Equal(77, App.app.dsKopf.Field("Forstamt").lVal);
            Assert.Equal(1, Count(App.app.dsKopf, "Hab_Name = 'MODELL-HAB' AND Modell = 1"));
            App.app.dsKopf.Reset(null);
            Assert.Equal(1, Count(App.app.dsLos, "ID_FILE = " + model));

            App.Answer(DialogResult.Yes);
            App.Click(S, "btNeu");
            Assert.Equal(77, Box(K, "tbForstamt").DbField.lVal);
            SaveKopf("HAB-AUS-MODELL");
            Assert.Equal(1, Count(App.app.dsLos, "Losnummer = 5 AND ID_FILE = " + Globals.ID_File));

            Select("MODELL-HAB");
            List<string> texts = App.Answer(DialogResult.Yes);
            App.Click(S, "btLoeschen");
            Assert.Contains("Modell-HAB wirklich löschen?", texts[0]);
            Assert.Null(Hab("MODELL-HAB"));
            Assert.Equal(0, Count(App.app.dsLos, "ID_FILE = " + model));
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Einstellungen toggles and stores each setting at once; the duplicate number check stays on.
    [Fact]
    public void SettingsToggle()
    {
        App.Run(() =>
        {
            ClassDbDataset sys = App.app.dsSystem;
            App.Click(App.app.formMain, "btEinstellungen");
            long? bild = sys.Field("Einschaltbild").lVal;
            App.Click(App.app.formEinstellungen, "buttonKeyb1");
            sys.Reset(); sys.Read();
            Assert.NotEqual(bild == 1, sys.Field("Einschaltbild").lVal == 1);
            Assert.Equal(bild == 1 ? "AUS" : "EIN", Keyboards.keyb_einstellungen.keys[0].Text1);
            App.Click(App.app.formEinstellungen, "buttonKeyb1");
            List<string> texts = App.Answer(DialogResult.OK);
            App.Click(App.app.formEinstellungen, "buttonKeyb4");
            Assert.Contains("kann nicht mehr ausgeschaltet werden", texts[0]);
            Assert.Equal(1, sys.Field("Doppelte_Hnr").lVal);
            App.Click(App.app.formEinstellungen, "btClose");
            Assert.Same(App.app.formMain, App.app.activeForm);
        });
    }

    // User-Info stores office, district and author on three pages; a new HAB starts with them.
    [Fact]
    public void UserInfoGivesNewHabDefaults()
    {
        App.Run(() =>
        {
            App.Click(App.app.formMain, "btUserInfo");
            Form u = App.app.formUserInfo;
            Box(u, "tbForstamt_Nummer").SetValue(321);
            App.Click(u, "btEnter");
            Box(u, "tbForstrevier_Nummer").SetValue(12);
            App.Click(u, "btEnter");
            Box(u, "tbErsteller_Name").SetValue("HAB-TESTER");
            App.Click(u, "btEnter");
            Assert.Same(App.app.formMain, App.app.activeForm);
            K.Hilf = -1;
            App.app.SwitchToForm(K);
            Assert.Equal("321", Box(K, "tbForstamt").Text.Trim());
            Assert.Equal("12", Box(K, "tbForstrevier").Text.Trim());
            Assert.Equal("HAB-TESTER", Box(K, "tbErsteller").Text.Trim());
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Header check: a production date out of range is marked in plausi (year 1, month 2, day 3; the later check wins).
    [Theory]
    [InlineData(15, 6, 0, 0)]
    [InlineData(15, 6, -1, 1)]
    [InlineData(15, 6, 6, 1)]
    [InlineData(15, 13, 0, 2)]
    [InlineData(0, 6, 0, 3)]
    [InlineData(45, 13, 27, 3)]
    public void ProductionDateMarked(int day, int month, int yearsBack, int plausi)
    {
        App.Run(() =>
        {
            K.Hilf = -1;
            App.app.SwitchToForm(K);
            Box(K, "tbProduktionstag").SetValue(day);
            Box(K, "tbProduktionsmonat").SetValue(month);
            Box(K, "tbProduktionsjahr").SetValue(DateTime.Now.Year - yearsBack);
            K.Calc("Produktionsjahr");
            Assert.Equal(plausi, K.Field("plausi").lVal ?? 0);
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Header of type X (NH single entry) gets lot 996 "NH-Holz" once, however often it is saved.
    [Fact]
    public void NhHeaderGetsLot996Once()
    {
        App.Run(() =>
        {
            K.Hilf = -1;
            App.app.SwitchToForm(K);
            Box(K, "tbHABArt").SetValue("X");
            SaveKopf("HAB-NH");
            App.Click(App.app.formSelDsg, "btKopfdaten");
            SaveKopf(null);
            Assert.Equal(1, Count(App.app.dsLos, "Losnummer = 996 AND Losname = 'NH-Holz' AND ID_FILE = " + Globals.ID_File));
            App.app.SwitchToForm(App.app.formMain);
        });
    }
}
