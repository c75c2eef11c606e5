using Xunit;

namespace RadiT.Tests
{
    public class StartTests
    {
        [Fact]
        public void SavedFoldersAreListedByNameWithTheirProfiles()
        {
            using (Ui ui = new Ui("<dir>/Games/Foo/Bin=5", "<dir>/Games/Bar=012"))
            {
                // config.ini is read from the program's folder, whatever the working directory.
                ui.Start(ui.Dir);
                // Sorted: Bar (profile 12) first, then Foo (its Bin skipped), whose "5" is read as profile 5, CFAACaps - 8.
                ui.Row(1);
                ui.AssertLabel("Profile used by Wolverine.exe, DamnGame.exe, RiseOfTheArgonauts.exe, AA3Game.exe, ShippingPC-BmGame.exe, MassEffect2.exe");
                ui.Row(0);
                ui.AssertLabel("Custom Profile by profiletuner");
                ui.Close();
                Assert.Equal("[Settings]\n" + ui.Dir + "/Games/Bar=012\n" + ui.Dir + "/Games/Foo/Bin=05\n", ui.Config);
            }
        }

        [Fact]
        public void SettingsThatCannotBeParsedLeaveTheListEmpty()
        {
            using (Ui ui = new Ui("no folder here"))
            {
                ui.Start();
                ui.Row(0);
                ui.AssertLabel("\n\n\n\n\nRadit 0.4 (C) 2012 by JD");
                ui.Close();
                Assert.Equal("[Settings]\n", ui.Config);
            }
        }
    }
}
