using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sense;
using Xunit;

public class InputTests
{
    class Box : TextBoxDb
    {
        public string Type(string keys)
        {
            foreach (char c in keys) OnKeyPress(new KeyPressEventArgs(c));
            return Text;
        }
    }

    // The dataset names of the field types reach the numeric rules: digits only, comma as point,
    // point set by itself once the integer part is full.
    [Theory]
    [InlineData(ValidationType.Nummerisch, "12a34", "123.4")]
    [InlineData(ValidationType.Number, "1,5", "1.5")]
    [InlineData(ValidationType.Alphanumerisch, "12a34", "12a34")]
    public void FieldTypeRulesInput(ValidationType type, string keys, string text)
    {
        Box box = new Box { ParentDialog = new FormDb { theApp = new ClassAppBase() }, AutoNext = false };
        box.DbField = new ClassDbField("Menge", type, 3, 1, 0);
        Assert.Equal(text, box.Type(keys));
    }

    // The forms set one name and the next-empty-field search reads the other.
    [Fact]
    public void FieldTestNamesMeetInSearch()
    {
        Box box = new Box { FieldTest = TestFlags.Required };
        Assert.True(box.FieldTest == TestFlags.MustFillLater && box.FieldTest != TestFlags.Full);
        box.FieldTest = TestFlags.DB;
        Assert.True(box.FieldTest == TestFlags.Full && box.FieldTest != TestFlags.None);
    }

    [Fact]
    public void KeyClicksButtonByName()
    {
        ClassAppBase app = new ClassAppBase { fFactorX = 1, fFactorY = 1 };
        FormKeyb form = new FormKeyb { theApp = app };
        ButtonKeyb btOk = new ButtonKeyb { Name = "btOk" };
        MyButton btAlt = new MyButton { Name = "btAlt" };
        form.Controls.Add(btOk);
        form.Controls.Add(btAlt);
        int ok = 0, alt = 0;
        btOk.Click += (s, e) => ok++;
        btAlt.Click += (s, e) => alt++;
        ClassKeyboard keyb = new ClassKeyboard(app, 0, 500, 200, 50, new ClassKey[] {
            new ClassKey(0, 0, 100, 50, "OK", "btOk", null),
            new ClassKey(100, 0, 100, 50, "Alt", "btAlt", null, 8) });

        keyb.MouseDown(form, 50, 520);
        Assert.True(keyb.MouseUp(form, 50, 520));
        keyb.MouseDown(form, 150, 520);
        Assert.True(keyb.MouseUp(form, 150, 520));
        Assert.Equal(1, ok);
        Assert.Equal(1, alt);
    }

    [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
    [DllImport("libX11")] static extern int XGetWindowAttributes(IntPtr display, IntPtr window, int[] attributes);
    [DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);

    // The field message is seen on a second screen too: its X window stays viewable when the owner changes (mono, X11).
    [Fact]
    public void FieldMessageSeenOnEachScreen()
    {
        App.Run(() =>
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            foreach (FormBase form in new FormBase[] { App.app.formSelFile, App.app.formMain })
            {
                App.app.SwitchToForm(form);
                App.app.ShowMessageHard("Test");
                Application.DoEvents();
                int[] attributes = new int[34]; // XWindowAttributes (136 bytes), map_state at byte 92
                XGetWindowAttributes(display, App.app.formMessage.Handle, attributes);
                Assert.Equal(2, attributes[23]); // IsViewable
            }
            App.app.HideMessage();
            XCloseDisplay(display);
        });
    }
}
