/*
 * Drives RadiT through New twice on one folder: the first pick, confirmed with Yes, copies its
 * atiumdag.dll to atiumdag.radit and lists it; the second, after a profile change, ends with OK.
 */
using System.IO;
using Xunit;

namespace RadiT.Tests
{
    public class NewTests
    {
        [Fact]
        public void NewAddsAFolderOnceAndBacksUpItsLibrary()
        {
            using (Ui ui = new Ui(null))
            {
                ui.Write("home/Games/Foo/Bin/atiumdag.dll", "old");
                ui.Start();
                ui.ChooseFolder("Games", "Foo", "Bin");
                ui.Answer("Yes");
                Assert.Equal("old", ui.Read("home/Games/Foo/Bin/atiumdag.radit"));
                // The row Foo stands at profile 1, CFAACaps - 1.
                ui.Row(0);
                ui.AssertLabel("Profile used by 3DMark06.exe");

                // Once its profile has changed, the same folder is still refused.
                ui.Profile(1);
                ui.ChooseFolder("Games", "Foo", "Bin");
                ui.Answer("OK");
                ui.Close();
                // A single line shows the second pick added no entry, while the profile change was
                // saved.
                Assert.Equal("[Settings]\n" + ui.Home + "/Games/Foo/Bin=02\n", ui.Config);
            }
        }
    }
}
