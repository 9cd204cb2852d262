using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraroNix;
using Sense;
using Xunit;

// Case check with NH split, mark and send of HABs.
public class SendTests
{
    static FormSelFile S => App.app.formSelFile;

    // A new row of the dataset with the given field/value pairs.
    static long Add(ClassDbDataset ds, params object[] f)
    {
        ds.Reset(null); ds.MoveLast(); ds.MoveNext(); ds.ClearFields();
        for (int i = 0; i < f.Length; i += 2)
            if (f[i + 1] is string s) ds.Field((string)f[i]).strVal = s; else ds.Field((string)f[i]).lVal = Convert.ToInt64(f[i + 1]);
        ds.SaveDs();
        return ds.Identity.Value;
    }

    // A HAB as FormKopf saves it, with lots 15 and 16.
    static long AddHab(string name, string art, params object[] f)
    {
        long id = Add(App.app.dsKopf, new object[] { "Hab_Name", name, "HABArt", art, "HHJahr", DateTime.Now.Year, "Anzahl_Due", 0,
            "Due_Status", 0, "Fallpruefung", 0, "Interne_ID", Guid.NewGuid().ToString() }.Concat(f).ToArray());
        foreach (long los in new long[] { 15, 16 }) Add(App.app.dsLos, "ID_FILE", id, "Losnummer", los, "Losname", "LOS" + los, "Ermittlungsart_PM", 10);
        return id;
    }

    // A long log (L, 12.50 m, 35 cm) in lot 15 as Calc completes it; fm in 1/100.
    static void AddLog(long id, string ha, long bhd, long fm, long wo = 0)
    {
        Add(App.app.dsHolz, "ID_FILE", id, "Holznummer", fm, "Holzart", ha, "holzart_code", Globals.holzart_code[Array.IndexOf(Globals.text_holzart, ha)],
            "Sorte", "L", "Losnummer_Holz", 15, "BHD_Gruppe", bhd, "MBT_Befahrbarkeit", "J", "Laenge", 1250, "Durchmesser_oR", 35,
            "Festmeter_oR", fm, "Produktionsmenge", fm, "P_einheit_kurz", "fm oR", "WO_Index", wo);
    }

    static long Kopf(long id, string field)
    {
        App.app.dsKopf.Reset("identity_id = " + id);
        return Globals.ConvertToLong(App.app.dsKopf.Load(field).lVal);
    }

    // Opens the HAB list and selects the named HAB.
    static void Select(string name)
    {
        App.app.SwitchToForm(S);
        MyGrid g = (MyGrid)S.Controls.Find("myGrid1", true)[0];
        g.ActiveRowIndex = -1;
        for (int i = 0; i < g.Rows.Count; i++) if ((string)g.Rows[i][0] == name) g.ActiveRowIndex = i;
        Assert.Equal(name, App.app.dsKopf.Load("Hab_Name").GetNoSpacesValue());
    }

    // NH sum rows of the HAB: species, Derbholz, NH %, NH fm.
    static string NH(long id)
    {
        ClassDbDataset h = App.app.dsHolz;
        List<string> rows = new List<string>();
        for (h.Reset("Sorte = 'NH' AND Losnummer_Holz = 996 AND ID_FILE = " + id); !h.Eof; h.MoveNext())
            rows.Add(string.Join(" ", h.Load("Holzart").GetNoSpacesValue(), h.Load("Gesamtmenge").lVal, h.Load("NH_Proz").lVal, h.Load("Festmeter_oR").lVal));
        return string.Join(", ", rows);
    }

    // HABs senden -> Ja, Nein (no pile case), OK; returns the named HAB's file and the closing message.
    static string Send(string name, out string text)
    {
        App.app.SwitchToForm(S);
        List<string> texts = App.Answer(DialogResult.Yes, DialogResult.No, DialogResult.OK);
        App.Click(S, "btSend");
        Assert.Equal(3, texts.Count);
        text = texts[2].Trim();
        return Directory.GetFiles(Globals.cfgTemp_Pfad, "*.dat").Single(f => File.ReadAllText(f).Contains(name));
    }

    // Fallprüfung of a type-N HAB passes, adds NH sum rows (lot 996) per species and BHD group
    // (Fi group 2: 6 %, Bu group 2: 8 %) and opens the NH split, which shares the entered NH-Menge by them.
    [Fact]
    public void CaseCheckWithNhSplit()
    {
        App.Run(() =>
        {
            long id = AddHab("SEND-FALL", "N");
            AddLog(id, "Fi ", 2, 107); AddLog(id, "Fi ", 2, 108); AddLog(id, "Bu ", 2, 126);
            Select("SEND-FALL");
            App.Click(S, "btFallpruefung");
            Assert.Same(App.app.formHolzNH, App.app.activeForm);
            Assert.Equal(1, Kopf(id, "Fallpruefung"));
            Assert.Equal("Fi 215 6 13, Bu 126 8 10", NH(id));
            ((TextBoxDb)App.app.formHolzNH.Controls.Find("tbNHMenge", true)[0]).Text = "0.50";
            App.Click(App.app.formHolzNH, "btEnter");
            Assert.Same(App.app.formVorschau, App.app.activeForm);
            Assert.False(App.app.formVorschau.Controls.Find("rtbAusdruck", true)[0].Visible); // the print keys stay usable
            Assert.Equal("Fi 215 6 28, Bu 126 8 22", NH(id));
            App.Click(App.app.formVorschau, "btClose");
            Assert.Same(App.app.formSelDsg, App.app.activeForm);
            App.app.dsLos.Reset("Losnummer = 996 AND ID_FILE = " + id);
            Assert.Equal(1, App.app.dsLos.RecordCount);
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // The case check refuses a HAB without wood, with an unclosed sample, with a damage share but no log
    // of that species group, with a forest-location index but no location, or with pile counts that differ.
    [Theory]
    [InlineData("keine Holzdaten vorhanden!")]
    [InlineData("Stichprobe Nr. 3 (P) nicht abgeschlossen!")]
    [InlineData("Kein Datensatz der HA-Gruppe 'Kiefer' gefunden!")]
    [InlineData("Waldortindex ohne Waldort gefunden!")]
    [InlineData("Stückzahl im Los. Bitte korrigieren! (Los 15)")]
    public void CaseCheckRefuses(string fehler)
    {
        App.Run(() =>
        {
            string name = "SEND-FP" + fehler.Length, guid = Guid.NewGuid().ToString();
            long id = AddHab(name, "D", "Einschlagswert03", fehler.Contains("Kiefer") ? 30 : 0, "Interne_ID", guid);
            if (!fehler.StartsWith("keine")) AddLog(id, "Fi ", 2, 107, fehler.StartsWith("Waldort") ? 2 : 0);
            if (fehler.StartsWith("Stichprobe")) Add(App.app.dsStiKopf, "ID_FILE", id, "Sti_Type", 1, "Sti_Nummer", 3, "StiCalculated", 0);
            if (fehler.Contains("(Los 15)")) Add(App.app.dsPolterSatz, "ID_FILE", Add(App.app.dsPolterKopf, "Interne_ID", guid), "Losnummer", 15, "Stueckzahl", 5);
            Select(name);
            List<string> texts = App.Answer(DialogResult.OK);
            App.Click(S, "btFallpruefung");
            Assert.Contains("Fallprüfung", texts[0]);
            Assert.Contains(fehler, texts[0]);
            Assert.Equal(0, Kopf(id, "Fallpruefung"));
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // DÜ markieren on an unchecked HAB offers the case check, runs it and marks; pressed again, it unmarks.
    [Fact]
    public void MarkForTransfer()
    {
        App.Run(() =>
        {
            long id = AddHab("SEND-MARK", "D", "Einschlagswert02", 30); // a spruce damage share, met by the spruce log
            AddLog(id, "Fi ", 2, 107);
            Select("SEND-MARK");
            List<string> texts = App.Answer(DialogResult.Yes);
            App.Click(S, "btDueMark");
            Assert.Contains("keine Fallprüfung", texts[0]);
            Assert.Equal(1, Kopf(id, "Fallpruefung"));
            Assert.Equal(1, Kopf(id, "Due_Status"));
            Select("SEND-MARK");
            App.Click(S, "btDueMark");
            Assert.Equal(0, Kopf(id, "Due_Status"));
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Marking a HAB that was sent before asks first; Abbruch leaves it unmarked.
    [Fact]
    public void MarkSentHabAsks()
    {
        App.Run(() =>
        {
            long id = AddHab("SEND-AGAIN", "D", "Fallpruefung", 1, "Anzahl_Due", 1);
            Select("SEND-AGAIN");
            List<string> texts = App.Answer(DialogResult.No);
            App.Click(S, "btDueMark");
            Assert.Contains("bereits versendet", texts[0]);
            Assert.Equal(0, Kopf(id, "Due_Status"));
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // HABs senden writes the .dat file, whose read-back check passed (the verified copy lies in LOG1),
    // puts the mail with it into the outbox, counts Anzahl_Due up and clears the mark.
    [Fact]
    public void SendMarkedHab()
    {
        App.Run(() =>
        {
            long id = AddHab("SEND-DAT", "D", "Due_Status", 1, "Fallpruefung", 1);
            AddLog(id, "Fi ", 2, 107);
            string file = Send("SEND-DAT", out string text), name = Path.GetFileName(file);
            Assert.Contains("in Postausgang gestellt", text);
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Globals).Assembly.Location), "LOG1", name)));
            string mail = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outbox"), "*.eml").Select(File.ReadAllText).Single(m => m.Contains("filename=" + name));
            Assert.Contains("Subject: " + Globals.cfgBetreff_Senden, mail);
            Assert.Equal(1, Kopf(id, "Anzahl_Due"));
            Assert.Equal(0, Kopf(id, "Due_Status"));
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // The transfer file: header, 01K with the send count, 01L only for lots in use, 01W with the sub-division
    // letter as its number, 01S per damage value, 01H per log; every line ends with the HAB's identity.
    [Fact]
    public void TransferFileLines()
    {
        App.Run(() =>
        {
            long id = AddHab("SEND-FORMAT", "D", "Einschlagswert21", 40, "Due_Status", 1, "Fallpruefung", 1);
            Add(App.app.dsWaldort, "ID_FILE", id, "Waldortnummer", 1, "Distrikt", 5, "Abteilung", 12, "Unterabteilung", "c");
            AddLog(id, "Fi ", 2, 107, 1);
            string[] l = File.ReadAllLines(Send("SEND-FORMAT", out _));
            string ende = string.Format("{0,8}", id);
            Assert.Equal("TD0V4.06  ", l[0]);
            Assert.Equal(new[] { "01K", "01L", "01W", "01S", "01H" }, l.Skip(1).Select(s => s.Substring(0, 3)));
            Assert.StartsWith("01K 1", l[1]);
            Assert.Contains("SEND-FORMAT", l[1]);
            Assert.StartsWith("01L 15   10LOS15 ", l[2]);
            Assert.Equal("01W 1 5 12 3 0" + ende, l[3]);
            Assert.Equal("01S0320 40" + ende, l[4]);
            Assert.StartsWith("01HN     J 2", l[5]);
            Assert.Contains("   107-  H", l[5]);
            Assert.All(l.Skip(1), s => Assert.EndsWith(ende, s));
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // HABs senden without mail and with <ftp> at the SFTP server on this machine (.ci/run starts it on
    // 127.0.0.1:2222 with user braronix): the verified file arrives there.
    [Fact]
    public void SendUploadsBySftp()
    {
        App.Run(() =>
        {
            long id = AddHab("SEND-SFTP", "D", "Due_Status", 1, "Fallpruefung", 1);
            AddLog(id, "Fi ", 2, 107);
            bool bEmail = Globals.cfgIsEmail;
            Globals.cfgIsEmail = false;
            Globals.cfgFtpServer = "127.0.0.1"; Globals.cfgFtpProtokoll = "SFTP"; Globals.cfgFtpPort = 2222;
            Globals.cfgFtpBenutzer = Globals.cfgFtpPasswort = "braronix"; Globals.cfgFtpPfad = "/tmp";
            string file, text;
            try { file = Send("SEND-SFTP", out text); }
            finally { Globals.cfgIsEmail = bEmail; Globals.cfgFtpServer = Globals.cfgFtpPfad = ""; }
            Assert.Contains("FTP-Upload erfolgreich abgeschlossen!", text);
            string remote = "/tmp/" + Path.GetFileName(file), arrived = File.ReadAllText(remote);
            File.Delete(remote);
            Assert.Equal(File.ReadAllText(file), arrived);
            Assert.Equal(1, Kopf(id, "Anzahl_Due"));
            App.app.SwitchToForm(App.app.formMain);
        });
    }
}
