/*
 * Checks that Done stores the chosen profile for the selected folder in config.ini and copies that
 * profile's library into the folder. The other folder stays untouched, and the temporary folder is
 * removed.
 */
using System.IO;
using Xunit;

namespace RadiT.Tests
{
    public class DoneTests
    {
        [Fact]
        public void DoneSavesTheListAndCopiesTheChosenLibrary()
        {
            using (Ui ui = new Ui("<dir>/Games/Bar=012", "<dir>/Games/Foo/Bin=05"))
            {
                Directory.CreateDirectory(ui.Dir + "/Games/Foo/Bin");
                Directory.CreateDirectory(ui.Dir + "/Games/Bar");
                // The archives are found in the program's folder, whatever the working directory.
                ui.Start(ui.Dir);
                ui.Row(0);
                // CFAACaps - 2008F is profile 13.
                ui.Profile(0);
                // Home selects profile 1, and each of the twelve Down presses moves one further,
                // ending on profile 13.
                ui.Key("Home");
                for (int i = 1; i < 13; i++)
                    ui.Key("Down");
                ui.Done();
                ui.Exited();
                // The library's content names the archive entry that was copied, here profile
                // 013's.
                Assert.Equal("013_atiumdag.dll", ui.Read("Games/Bar/atiumdag.dll"));
                Assert.False(File.Exists(ui.Dir + "/Games/Foo/Bin/atiumdag.dll"));
                Assert.Equal("[Settings]\n" + ui.Dir + "/Games/Bar=013\n" + ui.Dir + "/Games/Foo/Bin=05\n", ui.Config);
                Assert.False(Directory.Exists(ui.Dir + "/tmp/raditres.tmp"));
            }
        }
    }
}
