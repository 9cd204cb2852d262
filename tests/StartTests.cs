using System.IO;
using BraroNix;
using Xunit;

public class StartTests
{
    // The program starts over a new database and shows the main menu.
    [Fact]
    public void StartShowsMainMenu()
    {
        App.Run(() =>
        {
            Assert.Same(App.app, Globals.theApp);
            Assert.Same(App.app.formMain, App.app.activeForm);
            Assert.True(File.Exists(Path.Combine(App.Dir, "BraroNix.sdf")));
            Assert.Equal(Globals.gStruktur, App.app.dsSystem.Field("Strukturnummer").lVal);
        });
    }
}
