using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BraroNix;
using Sense;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the program as Program.Main starts it, on one UI thread, over a database in a temporary folder.
public static class App
{
    static Control ui;
    public static BraroNixAppClass app;
    public static string Dir;
    static readonly System.Collections.Generic.List<System.Windows.Forms.Timer> pending = new System.Collections.Generic.List<System.Windows.Forms.Timer>();

    static void Start()
    {
        ManualResetEvent ready = new ManualResetEvent(false);
        Thread t = new Thread(() => { ui = new Control(); IntPtr h = ui.Handle; ready.Set(); Application.Run(); });
        t.SetApartmentState(ApartmentState.STA);
        t.IsBackground = true;
        t.Start();
        ready.WaitOne();
        Invoke(() =>
        {
            Dir = Path.Combine(Path.GetTempPath(), "braronix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Dir, "Backup"));
            Directory.CreateDirectory(Path.Combine(Dir, "Ausdruck"));
            Environment.CurrentDirectory = Dir;
            app = new BraroNixAppClass();
            Assert.True(app.InitApp());
            Wait(() => app.activeForm == app.formMain);
        });
    }

    /// <summary>Runs the action on the UI thread; its exceptions reach the test.</summary>
    public static void Run(Action a)
    {
        lock (typeof(App)) if (ui == null) Start();
        Invoke(a);
    }

    static void Invoke(Action a)
    {
        Exception ex = null;
        ui.Invoke((MethodInvoker)(() =>
        {
            try { a(); } catch (Exception e) { ex = e; }
            foreach (System.Windows.Forms.Timer t in pending) t.Stop(); // answers left over die with their test
            pending.Clear();
        }));
        if (ex != null) throw new Exception(ex.Message, ex);
    }

    /// <summary>Lets the UI work (timers, form switches) until done holds.</summary>
    public static void Wait(Func<bool> done, int ms = 15000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>Answers the modal dialogs the code opens next with the given results, in order, and records their texts.</summary>
    public static System.Collections.Generic.List<string> Answer(params DialogResult[] results)
    {
        var texts = new System.Collections.Generic.List<string>();
        int i = 0;
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            Form top = null; // the dialog opened last (a message over FormRestore, say)
            foreach (Form f in Application.OpenForms)
                if (f.Modal && f.Visible && f.DialogResult == DialogResult.None) top = f;
            if (top != null && i < results.Length)
            {
                texts.Add(DialogText(top));
                top.DialogResult = results[i++];
            }
            if (i >= results.Length) t.Stop();
        };
        t.Start();
        pending.Add(t);
        return texts;
    }

    /// <summary>Runs the action once on the next dialog of type T the code shows (to pick a row and press a key).</summary>
    public static void OnDialog<T>(Action<T> a) where T : Form
    {
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is T && f.Visible) { t.Stop(); a((T)f); return; }
        };
        t.Start();
        pending.Add(t);
    }

    static string DialogText(Control c)
    {
        string s = c.Text;
        foreach (Control k in c.Controls) s += " " + DialogText(k);
        return s;
    }

    /// <summary>Clicks the form's key (its ButtonKeyb, MyButton or ImageButton) by control name, as the on-screen keyboard does.</summary>
    public static void Click(Form form, string name)
    {
        Control[] found = form.Controls.Find(name, true);
        Assert.NotEmpty(found);
        ((Resco.Controls.OutlookControls.ImageButton)found[0]).PerformClick();
    }
}
