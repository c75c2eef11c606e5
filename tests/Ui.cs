using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RadiT.Tests
{
    /// <summary>
    /// Runs the built RadiT.exe from a copy of its output folder, in a folder of its own with
    /// home/ (HOME) and tmp/ (TMPDIR) beside app/, and drives its window with xdotool as a user
    /// would. Coordinates are the Designer's, scaled to the window's real size.
    /// </summary>
    class Ui : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "radit-" + Guid.NewGuid().ToString("N"));
        public string App { get { return Path.Combine(Dir, "app"); } }
        public string Home { get { return Path.Combine(Dir, "home"); } }
        Process radit;
        string window, label;

        static Ui()
        {
            // A window manager delivers the close request of Close(); where one runs already, openbox just ends.
            Process.Start("openbox");
            Poll(() => Run("wmctrl", "-m") != null);
        }

        /// <summary>Creates the folder; config holds the lines of config.ini after its header, or is null for none.</summary>
        public Ui(params string[] config)
        {
            string output = AppDomain.CurrentDomain.BaseDirectory.Replace("/tests/bin/", "/src/bin/");
            Directory.CreateDirectory(App);
            Directory.CreateDirectory(Home);
            Directory.CreateDirectory(Path.Combine(Dir, "tmp"));
            foreach (string file in Directory.GetFiles(output))
                if (Path.GetFileName(file) != "config.ini")
                    File.Copy(file, Path.Combine(App, Path.GetFileName(file)));
            if (config != null)
                File.WriteAllText(Path.Combine(App, "config.ini"), "[Settings]\n" + string.Join("\n", config).Replace("<dir>", Dir) + "\n");
        }

        /// <summary>Starts RadiT.exe from app/, or from another working directory.</summary>
        public void Start(string workingDirectory = null)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(App, "RadiT.exe")) { WorkingDirectory = workingDirectory ?? App, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["HOME"] = Home;
            start.EnvironmentVariables["TMPDIR"] = Path.Combine(Dir, "tmp") + "/";
            radit = Process.Start(start);
            window = Find("^RadiT$");
            label = Find("Radit 0.4");
        }

        /// <summary>Clicks at a point of the form, given in the Designer's coordinates.</summary>
        public void Click(int x, int y)
        {
            string[] geometry = Run("xdotool", "getwindowgeometry", "--shell", window).Split('\n');
            Func<int, int> value = i => int.Parse(geometry[i].Substring(geometry[i].IndexOf('=') + 1));
            Run("xdotool", "mousemove", "--window", window, (x * value(3) / 400).ToString(), (y * value(4) / 291).ToString(), "click", "1");
            Thread.Sleep(300);
        }

        public void Row(int row) { Click(40, 14 + 11 * row); }
        public void Profile(int row) { Click(330, 15 + 13 * row); }
        public void New() { Click(335, 168); }
        public void Delete() { Click(335, 214); }
        public void Done() { Click(335, 259); }

        public void Key(string key)
        {
            Run("xdotool", "key", key);
            Thread.Sleep(300);
        }

        /// <summary>Waits a while for label1 to show the text, then compares.</summary>
        public void AssertLabel(string text)
        {
            Func<string> shown = () => Run("xdotool", "getwindowname", label).TrimEnd('\n');
            for (int i = 0; i < 50 && shown() != text; i++)
                Thread.Sleep(100);
            Assert.Equal(text, shown());
        }

        /// <summary>
        /// Presses New and picks a folder under HOME ("Personal") in the folder dialog, one level a
        /// name; each level holds only the next one.
        /// </summary>
        public void ChooseFolder(params string[] names)
        {
            New();
            string dialog = Find("^Browse For Folder$");
            for (int depth = 1; depth <= names.Length + 1; depth++)
            {
                // Rows are 16 px apart and each level is indented by 19 px; a double-click opens a node.
                Run("xdotool", "mousemove", "--window", dialog, (68 + 19 * depth).ToString(), (70 + 16 * depth).ToString(), "click", "--repeat", depth <= names.Length ? "2" : "1", "1");
                Thread.Sleep(1500);
            }
            Run("xdotool", "mousemove", "--window", dialog, "175", "296", "click", "1");
            Poll(() => Run("xdotool", "search", "--onlyvisible", "--name", "^Browse For Folder$") == null);
        }

        /// <summary>Waits for a message box and presses its button.</summary>
        public void Answer(string button)
        {
            Run("xdotool", "mousemove", "--window", Find("^" + button + "$"), "5", "5", "click", "1");
            Poll(() => Run("xdotool", "search", "--onlyvisible", "--name", "^" + button + "$") == null);
            Thread.Sleep(300);
        }

        /// <summary>Closes the window as its close button does, and waits for the process to end.</summary>
        public void Close()
        {
            Run("wmctrl", "-i", "-c", window);
            Exited();
        }

        public void Exited()
        {
            Assert.True(radit.WaitForExit(30000), "RadiT did not end");
        }

        public string Read(string path)
        {
            return File.ReadAllText(Path.Combine(Dir, path));
        }

        public void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Dir, path)));
            File.WriteAllText(Path.Combine(Dir, path), text);
        }

        public string Config { get { return Read("app/config.ini"); } }

        /// <summary>
        /// Runs a shell script in app/, for the files that a path starting with "C:\Win" names there:
        /// Mono takes such a path literally, as one file name with the backslashes in it.
        /// </summary>
        public string Shell(string script)
        {
            return Run("sh", "-c", "cd " + App + " && " + script);
        }

        string Find(string name)
        {
            string found = null;
            Poll(() => (found = Run("xdotool", "search", "--onlyvisible", "--name", name)) != null || radit.HasExited);
            Assert.NotNull(found);
            return found.Split('\n')[0];
        }

        static void Poll(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                Thread.Sleep(100);
            Assert.True(done(), "timed out");
        }

        /// <summary>Runs a command and returns its output, or null when it fails or prints nothing.</summary>
        static string Run(string command, params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo(command) { UseShellExecute = false, RedirectStandardOutput = true };
            start.Arguments = string.Join(" ", Array.ConvertAll(args, a => "'" + a + "'"));
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode == 0 && output != "" ? output : null;
            }
        }

        public void Dispose()
        {
            if (radit != null && !radit.HasExited)
                radit.Kill();
            Directory.Delete(Dir, true);
        }
    }
}
