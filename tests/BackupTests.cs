/*
 * Tests of backing up and restoring data through the system form's keys and through Sichern,
 * ModellSichern and CheckStructure called directly, all on the shared App instance. Helpers append
 * a HAB header with one lot, find headers by name and count lots per header. The App runs every
 * test on one UI thread and turns off parallel test runs, so the tests share one database and one
 * Backup folder. Each numbered-backup test clears the numbered files first, so the numbers it
 * expects start from what it writes.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BraroNix;
using Sense;
using Xunit;

public class BackupTests
{
    static string Bk(string name) => Path.Combine(App.Dir, "Backup", name);
    /// <summary>
    /// Directory.GetFiles returns files only, so a folder named like a backup is neither counted
    /// here nor removed by Clear.
    /// </summary>
    static string[] Sdf() => Directory.GetFiles(Path.Combine(App.Dir, "Backup"), "????_*.sdf");
    static void Clear() { foreach (string f in Sdf()) File.Delete(f); }

    /// <summary>
    /// Appends a header, then a lot whose ID_FILE links to it; the header is saved first so that
    /// Identity holds its key when the lot is written.
    /// </summary>
    static long? AddHab(string name, long los)
    {
        ClassDbDataset k = App.app.dsKopf, l = App.app.dsLos;
        // MoveLast then MoveNext steps past the last record onto the place for a new one, which
        // ClearFields empties before the name is set.
        k.Reset(null); k.MoveLast(); k.MoveNext(); k.ClearFields();
        k.Field("Hab_Name").strVal = name;
        k.SaveDs();
        l.Reset(null); l.MoveLast(); l.MoveNext(); l.ClearFields();
        l.Field("ID_FILE").lVal = k.Identity;
        l.Field("Losnummer").lVal = los;
        l.SaveDs();
        return k.Identity;
    }

    /// <summary>
    /// Returns every header id with this name, so tests can check that a HAB is gone, kept once or
    /// recreated under a new id.
    /// </summary>
    static List<long?> Habs(string name)
    {
        var ids = new List<long?>();
        App.app.dsKopf.Reset(null);
        for (App.app.dsKopf.MoveFirst(); !App.app.dsKopf.Eof; App.app.dsKopf.MoveNext())
            if (App.app.dsKopf.Load("Hab_Name").GetNoSpacesValue() == name) ids.Add(App.app.dsKopf.Identity);
        return ids;
    }

    static int Lose(long? id)
    {
        int n = 0;
        App.app.dsLos.Reset(null);
        for (App.app.dsLos.MoveFirst(); !App.app.dsLos.Eof; App.app.dsLos.MoveNext())
            if (App.app.dsLos.Load("ID_FILE").lVal == id) n++;
        return n;
    }

    // Datensicherung -> Daten wiederherstellen: picks the file in FormRestore and presses OK.
    static List<string> Restore(string file, params DialogResult[] answers)
    {
        // Stays null until the FormRestore handler runs inside the modal click below; by the time
        // that click returns, the handler has set it.
        List<string> texts = null;
        App.OnDialog<FormRestore>(f =>
        {
            MyGrid g = (MyGrid)f.Controls.Find("myGrid1", true)[0];
            // Selects the row whose first cell is the file name; with no match, the active row
            // stays as it was.
            for (int i = 0; i < g.Rows.Count; i++) if ((string)g.Rows[i][0] == file) g.ActiveRowIndex = i;
            // Answers are queued before OK is pressed, so the confirmation and messages that the
            // restore opens are answered in order.
            texts = App.Answer(answers);
            App.Click(f, "btYes");
        });
        // The handler must be registered first, because this click opens FormRestore modally and
        // returns only after it has closed.
        App.Click(App.app.formSystem, "btWiederherstellen");
        return texts;
    }

    // Datensicherung -> Daten sichern copies the database as the next number; No makes none.
    [Fact]
    public void ManualBackupFromMenu()
    {
        App.Run(() =>
        {
            Clear();
            // An empty automatic backup numbered 7 makes the manual one 0008, which shows that
            // numbering continues across kinds.
            File.WriteAllText(Bk("0007_Auto.sdf"), "");
            App.app.SwitchToForm(App.app.formSystem);
            App.Answer(DialogResult.No);
            App.Click(App.app.formSystem, "btSichern");
            // No to the question copies nothing: only the placeholder file is left.
            Assert.Single(Sdf());
            App.Answer(DialogResult.Yes);
            App.Click(App.app.formSystem, "btSichern");
            // The copy has the size of the live BraroNix.sdf.
            Assert.Equal(new FileInfo(Path.Combine(App.Dir, "BraroNix.sdf")).Length, new FileInfo(Bk("0008_Manu.sdf")).Length);
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // A new HAB saved in its header opens the HAB menu, which makes an automatic backup. Where the copy fails (a folder
    // of its name holds the file), the menu still finds the data open and loaded.
    [Fact]
    public void AutoBackupWhenHabOpens()
    {
        App.Run(() =>
        {
            Clear();
            foreach (string name in new[] { "SICH-AUTO", "SICH-AUTO-2" })
            {
                App.app.formKopf.Hilf = -1;
                App.app.SwitchToForm(App.app.formKopf);
                ((TextBoxDb)App.app.formKopf.Controls.Find("tbHab_Name", true)[0]).SetValue(name);
                App.Click(App.app.formKopf, "btEnter");
                if (name == "SICH-AUTO-2")
                {
                    // A folder named 0002_Auto.sdf that holds a file blocks the second HAB's
                    // automatic backup; the two OKs close the error messages.
                    File.WriteAllText(Path.Combine(Directory.CreateDirectory(Bk("0002_Auto.sdf")).FullName, "BraroNix.sdf"), "");
                    App.Answer(DialogResult.OK, DialogResult.OK);
                }
                App.Click(App.app.formKopf, "btEnter");
                Assert.Same(App.app.formSelDsg, App.app.activeForm);
                // The HAB menu's first key shows the name, so the HAB was loaded even after the
                // failed copy.
                Assert.Equal(name, Keyboards.keyb_seldsg.keys[0].Text1);
            }
            Assert.True(File.Exists(Bk("0001_Auto.sdf")));
            // Removed recursively, since Clear deletes only files.
            Directory.Delete(Bk("0002_Auto.sdf"), true);
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Restoring a backup replaces the live database after a safety backup of it.
    [Fact]
    public void RestoreReplacesDatabase()
    {
        App.Run(() =>
        {
            Clear();
            // After Clear, a manual backup becomes 0001_Manu, taken before the HAB below is added.
            App.app.Sichern(false, 0);
            AddHab("SICH-WEG", 1);
            App.app.SwitchToForm(App.app.formSystem);
            Restore("0001_Manu.sdf", DialogResult.Yes);
            Assert.Empty(Habs("SICH-WEG"));
            // The safety backup taken before the restore is the next number, 0002_Auto.
            Assert.True(File.Exists(Bk("0002_Auto.sdf")));
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // A backup of another structure is refused; the safety backup becomes the live database again.
    [Fact]
    public void RestoreRefusesOldStructure()
    {
        App.Run(() =>
        {
            Clear();
            // Structure number 0 is saved only for the backup to carry it; the live database gets
            // gStruktur back before the restore.
            App.app.dsSystem.Field("Strukturnummer").lVal = 0;
            App.app.dsSystem.SaveDs();
            App.app.Sichern(false, 0);
            App.app.dsSystem.Field("Strukturnummer").lVal = Globals.gStruktur;
            App.app.dsSystem.SaveDs();
            AddHab("SICH-BLEIBT", 1);
            App.app.SwitchToForm(App.app.formSystem);
            // Yes confirms the restore and OK closes the refusal, whose text is the second one
            // recorded.
            List<string> texts = Restore("0001_Manu.sdf", DialogResult.Yes, DialogResult.OK);
            Assert.Contains("alte Datenstruktur", texts[1]);
            Assert.Equal(Globals.gStruktur, App.app.dsSystem.Field("Strukturnummer").lVal);
            Assert.Single(Habs("SICH-BLEIBT"));
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // An automatic backup that can't be copied (a folder of its name holds the file) stops what was to follow it: the
    // restore and the rebuild of another structure delete nothing.
    [Fact]
    public void FailedBackupKeepsData()
    {
        App.Run(() =>
        {
            Clear();
            App.app.Sichern(false, 0);
            // Blocks the safety backup, 0002_Auto, the same way as in AutoBackupWhenHabOpens.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Bk("0002_Auto.sdf")).FullName, "BraroNix.sdf"), "");
            try
            {
                AddHab("SICH-FEHLER", 1);
                App.app.SwitchToForm(App.app.formSystem);
                Restore("0001_Manu.sdf", DialogResult.Yes, DialogResult.OK);
                // The HAB added after 0001_Manu is still present, so the restore replaced nothing.
                Assert.Single(Habs("SICH-FEHLER"));
                App.app.dsSystem.Field("Strukturnummer").lVal = 0;
                App.app.dsSystem.SaveDs();
                // Yes agrees to the rebuild for structure 0 and OK closes the backup error;
                // CheckStructure then returns false.
                App.Answer(DialogResult.Yes, DialogResult.OK);
                Assert.False(App.app.CheckStructure(false));
                Assert.Single(Habs("SICH-FEHLER"));
            }
            finally
            {
                // Runs even when an assert fails, so later tests find the current structure and no
                // blocking folder.
                App.app.dsSystem.Field("Strukturnummer").lVal = Globals.gStruktur;
                App.app.dsSystem.SaveDs();
                Directory.Delete(Bk("0002_Auto.sdf"), true);
            }
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Numbers run on across all kinds; at most 20 manual and 50 automatic files (lowest goes); after 9999 all go.
    [Theory]
    [InlineData(true, "Konvert", 40, 2, "0042_Auto", null, 3)]
    [InlineData(false, "Manu", 1, 19, "0020_Manu", null, 20)]
    [InlineData(false, "Manu", 1, 20, "0021_Manu", "0001_Manu", 20)]
    [InlineData(false, "Auto", 1, 50, "0051_Manu", null, 51)]
    [InlineData(true, "Version", 1, 50, "0051_Auto", "0001_Version", 50)]
    [InlineData(true, "Auto", 9999, 1, "0001_Auto", "9999_Auto", 1)]
    public void BackupNumbering(bool auto, string kind, int first, int count, string made, string gone, int left)
    {
        App.Run(() =>
        {
            Clear();
            // Example for the row 1, 20 of Manu: files 0001_Manu to 0020_Manu exist, the backup
            // writes 0021_Manu and removes 0001_Manu, and 20 files are left. In the Version row,
            // Version files are dropped to keep the 50 automatic files; in the last row, a 9999
            // restarts at 0001 and leaves one file.
            for (int i = first; i < first + count; i++) File.WriteAllText(Bk(i.ToString("0000") + "_" + kind + ".sdf"), "");
            App.app.Sichern(auto, 0);
            Assert.True(File.Exists(Bk(made + ".sdf")));
            if (gone != null) Assert.False(File.Exists(Bk(gone + ".sdf")));
            Assert.Equal(left, Sdf().Length);
        });
    }

    // Each MODELL-/MUSTER- HAB goes to <name>.xml with its lots; old xml files go, other HABs stay out.
    [Fact]
    public void ModelHabsSavedAsXml()
    {
        App.Run(() =>
        {
            // A stale xml file, which the model backup must delete.
            File.WriteAllText(Bk("ALT.xml"), "<Dataset/>");
            AddHab("MUSTER-SICH-1", 11);
            AddHab("SICH-KEIN-MODELL", 12);
            App.app.SwitchToForm(App.app.formSystem);
            App.Answer(DialogResult.Yes);
            App.Click(App.app.formSystem, "btModellSichern");
            Assert.False(File.Exists(Bk("ALT.xml")) || File.Exists(Bk("SICH-KEIN-MODELL.xml")));
            XmlDocument x = new XmlDocument();
            x.Load(Bk("MUSTER-SICH-1.xml"));
            Assert.Equal("MUSTER-SICH-1", x.SelectSingleNode("Dataset/Kopfdaten/Hab_Name").InnerText);
            // The lot number is written as an element below Losdaten/Los.
            Assert.Equal("11", x.SelectSingleNode("Dataset/Losdaten/Los/Losnummer").InnerText);
            App.app.SwitchToForm(App.app.formMain);
        });
    }

    // Restoring replaces each model HAB by its xml copy; the old header's lots go with it.
    [Fact]
    public void ModelHabsRestoredFromXml()
    {
        App.Run(() =>
        {
            long? old = AddHab("MUSTER-SICH-2", 13);
            // Writes the xml copies directly, so that the menu restore below has a file for
            // MUSTER-SICH-2.
            App.app.ModellSichern();
            App.app.SwitchToForm(App.app.formSystem);
            App.Answer(DialogResult.Yes);
            App.Click(App.app.formSystem, "btModellWiederherstellen");
            long? neu = Assert.Single(Habs("MUSTER-SICH-2"));
            // The header was recreated with a new id, and the lots of the old id are deleted.
            Assert.NotEqual(old, neu);
            Assert.Equal(0, Lose(old));
            Assert.Equal(1, Lose(neu));
            App.app.SwitchToForm(App.app.formMain);
        });
    }
}
