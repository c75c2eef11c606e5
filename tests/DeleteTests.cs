/*
 * Checks, through the Ui driver, what Delete and closing the window do to libraries, their .radit
 * backups and config.ini. Each test lists folders as folder=profile lines, places files in them,
 * clicks rows and buttons, then reads the files back; "C:\Win" paths are reached through Shell.
 */
using System.IO;
using Xunit;

namespace RadiT.Tests
{
    public class DeleteTests
    {
        [Fact]
        public void DeleteRemovesTheRowAndTheLibraryAndRestoresTheBackup()
        {
            using (Ui ui = new Ui("<dir>/Games/Bar=01", "<dir>/Games/Foo=01", "C:\\Windows\\RadiTTest=01"))
            {
                ui.Write("Games/Foo/atiumdag.dll", "library");
                ui.Write("Games/Foo/atiumdag.radit", "backup");
                ui.Shell("printf library > \"C:\\Windows\\RadiTTest\\atiumdag.dll\"; printf backup > \"C:\\Windows\\RadiTTest\\atiumdag.radit\"");
                ui.Start();
                // The list is sorted by name, so row 1 is Foo, after Bar.
                ui.Row(1);
                ui.Delete();
                // Confirming the deletion puts the backup back in place of the library and removes
                // the .radit file.
                ui.Answer("Yes");
                Assert.Equal("backup", ui.Read("Games/Foo/atiumdag.dll"));
                Assert.False(File.Exists(ui.Dir + "/Games/Foo/atiumdag.radit"));

                // RadiTTest has taken Foo's row and is selected; in "C:\Win" its library is still there when the backup comes back.
                ui.Delete();
                ui.Answer("Yes");
                Assert.Equal("backup", ui.Shell("cat \"C:\\Windows\\RadiTTest\\atiumdag.dll\""));
                // Shell returns null when ls prints nothing or fails, so no .radit file is left in
                // app/.
                Assert.Null(ui.Shell("ls *.radit"));

                ui.Delete();
                // Bar's row goes without a message box being answered, and with the list empty the
                // label shows its default text.
                ui.AssertLabel("\n\n\n\n\nRadit 0.4 (C) 2012 by JD");
                ui.Close();
                Assert.Equal("[Settings]\n", ui.Config);
            }
        }

        [Fact]
        public void ClosingSavesTheListAndTakesTheLibrariesOut()
        {
            using (Ui ui = new Ui("<dir>/Games/Bar=012", "<dir>/Games/Qux=21", "C:\\Windows\\RadiTTest=01"))
            {
                ui.Write("Games/Bar/atiumdag.dll", "library");
                ui.Write("Games/Qux/atioglxx.dll", "library");
                ui.Shell("printf library > \"C:\\Windows\\RadiTTest\\atiumdag.dll\"");
                ui.Start();
                ui.Close();
                Assert.Equal("[Settings]\n" + ui.Dir + "/Games/Bar=012\n" + ui.Dir + "/Games/Qux=21\nC:\\Windows\\RadiTTest=01\n", ui.Config);
                // Closing deletes the libraries from the listed game folders but leaves the one
                // under the "C:\Win" path.
                Assert.False(File.Exists(ui.Dir + "/Games/Bar/atiumdag.dll"));
                Assert.False(File.Exists(ui.Dir + "/Games/Qux/atioglxx.dll"));
                Assert.Equal("library", ui.Shell("cat \"C:\\Windows\\RadiTTest\\atiumdag.dll\""));
            }
        }
    }
}
