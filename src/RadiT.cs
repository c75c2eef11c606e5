/*
 * Keeps a list of program folders, each with a type (0, 1 or 2, from the three radio buttons) and
 * a 1-based profile number from the right-hand list, saved in config.ini. In memory, arr[0] is the
 * "[Settings]" header and each later item is a 25-character display name, the folder, "=", the
 * type digit, the profile number and a mark, "&o" for loaded or "&c" for new or changed, so list
 * row i is arr[i+1]. Done saves the file, extracts the needed DLLs through a native routine into a
 * temp folder, copies them into the marked folders and exits. Closing the window saves the file
 * and removes the DLLs instead; Delete removes one entry, its DLL, and can restore a ".radit"
 * backup made by bakcr.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;




namespace WindowsFormsApplication1
{
    public partial class RadiT : Form
    {
        /// <summary>
        /// Settings file in the program's folder, which is read at start and written on Done and
        /// on closing.
        /// </summary>
        string fpath = Application.StartupPath + "\\config.ini";
        /// <summary>
        /// Width of the display-name prefix that strbuild puts on every entry; code that needs the
        /// folder reads from this offset up to the last "=".
        /// </summary>
        int glen = 25;

        /// <summary>
        /// Entries as described above; index 0 holds the header line, so every loop over entries
        /// starts at 1.
        /// </summary>
        ArrayList arr = new ArrayList();
        /// <summary>
        /// Descriptions filled by lbtupt in the same order as the rows of listBox2, so prd[n]
        /// describes row n; it is rebuilt whenever the type changes.
        /// </summary>
        ArrayList prd = new ArrayList();

        /// <summary>
        /// False while listBox1_SelectedIndexChanged sets the radio button from a stored entry, so
        /// that change does not ask about a backup; radioButton_CheckedChanged sets it back to
        /// true.
        /// </summary>
        bool rbman = true;
        /// <summary>
        /// Toggles on each CheckedChanged event, since switching radio buttons raises the event
        /// once for the button that unchecks and once for the one that checks; only every other
        /// call does the work.
        /// </summary>
        bool first = true;

        /// <summary>
        /// Current type, 0, 1 or 2, set by lbtupt from the checked radio button and written into
        /// new and changed entries.
        /// </summary>
        int rbp;

        /// <summary>
        /// Backing values for the Color1, Color2 and ColorAngle properties, whose setters
        /// invalidate the form so OnPaintBackground repaints the gradient.
        /// </summary>
        private Color _Color1 = Color.White;
        private Color _Color2 = Color.LightBlue;
        private float _ColorAngle = 30;

                /// <summary>
                /// Native routine that btnDone_Click calls with the form handle, a command line
                /// naming the archive, password, output folder and list file, "*.*" and 0; its
                /// return value is not used.
                /// </summary>
                [DllImport("atiumdpk.dll")]
                static extern int SevenZip(IntPtr hwnd, string szCmdLine, string szOutput, int dwSize);
        
        public RadiT()
        {
            // Controls must exist before lbupt and lbtupt run below, since both fill listBoxes and
            // read the radio buttons.
            InitializeComponent();

            if (File.Exists(fpath))
            {
            
                // Any failure while reading or converting the file lands in the catch, which
                // empties the whole list.
                try
                {
                StreamReader sr = new StreamReader(fpath);
                  string s="";

                    // Reads every line into arr, the header line included, so arr[0] stays the
                    // header.
                    while (s != null)
                    {   
                        s = sr.ReadLine();
                        if (s != null)
                        {
                            arr.Add(s);
                        }
                    }
                    sr.Close();
                    // Turns each saved "folder=value" line into the in-memory form: normalize the
                    // value, add the "&o" mark, then prefix the display name.
                    for (int i = 1; i < arr.Count; i++)
                    {
                        // A value of one character gets a "0" type in front; example:
                        // "D:\G\Game=5" becomes "D:\G\Game=05", type 0, profile 5.
                        if (arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1).Length < 2)
                        {
                            arr[i] = arr[i].ToString().Substring(0, arr[i].ToString().LastIndexOf("=") + 1) + "0" + arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1);
                        }
                        else
                            if (arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 2) == "0")
                            {
                                arr[i] = arr[i].ToString().Substring(0, arr[i].ToString().LastIndexOf("=") + 1) + "0" + arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1);
                            }
                        // "&o" marks the entry as loaded, so btnDone_Click copies no DLL for it
                        // until it is changed to "&c".
                        arr[i] = arr[i] + "&o";
                        // strbuild needs the "=" already present, since it splits on the last one.
                        arr[i] = strbuild(arr[i].ToString());
                    }
                   
                }

                catch
                {
                    // A bad file leaves no entries and no header; btnNew_Click adds the header
                    // again before the first new entry.
                    arr.Clear();
                }

            }

            // lbupt sorts arr and lists its entries; lbtupt fills the profile rows for the checked
            // type, which at start is type 0.
            lbupt();
            lbtupt();


        }

        /// <summary>
        /// Paints the background as a linear gradient from Color1 to Color2 at ColorAngle.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // A new brush is made on every paint call so the current colors, angle and client size
            // are used.
            LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, _Color1, _Color2, _ColorAngle);
            e.Graphics.FillRectangle(brush, this.ClientRectangle);
            // The brush wraps a GDI+ object, so it is released each time rather than kept.
            brush.Dispose();
        }

        /// <summary>
        /// Adds a chosen folder as a new entry with the current type and profile 1, marked "&amp;c"
        /// so Done copies its DLL.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {

            string tbs = "";
            FolderBrowserDialog fDialog = new FolderBrowserDialog();
            fDialog.ShowNewFolderButton = false;
            fDialog.Description = "Please choose the folder of your \"game.exe\"";


            DialogResult dlr = fDialog.ShowDialog(this);

            if(dlr==DialogResult.OK && fDialog.SelectedPath!="-1")
            {
                // Example: folder "D:\Games\Foo\Bin64" with type 1 gives "D:\Games\Foo\Bin64=11&c"
                // before strbuild adds the name.
                tbs =fDialog.SelectedPath + "=" + rbp + "1&c";
                string entry = strbuild(tbs);

                // Duplicate check compares the entry up to "=", name and folder, so the same folder
                // is caught whatever its type, profile or mark.
                if(arr.Cast<string>().Any(a => a.StartsWith(entry.Substring(0, entry.LastIndexOf("=") + 1))))
                {
                    // The folder is not added again; nothing else changes.
                    MessageBox.Show("Application already exists", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Offers a backup of a DLL already in the folder before anything can overwrite it,
                // using the type in rbp.
                bakcr(fDialog.SelectedPath);
                // An empty arr, either at first use or after a failed load, gets the header first
                // so the new entry lands at index 1 or later.
                if(arr.Count<1)
                {
                   arr.Add("[Settings]");
                }
                arr.Add(entry);
                // lbupt sorts the new entry into place and lbtupt reloads the profile rows.
                lbupt();
                lbtupt();
            }

        }

        /// <summary>
        /// Shows the stored type and profile of the chosen entry; the row index plus one is its
        /// place in arr.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {    
            if (listBox1.SelectedIndex != -1)
            {
                // Marks the coming radio change as coming from a stored entry, so
                // radioButton_CheckedChanged asks about no backup.
                rbman = false;

                // The character right after "=" is the type digit; each of the three checks picks
                // the matching radio button.
                if (Convert.ToInt16(arr[listBox1.SelectedIndex + 1].ToString().Substring(arr[listBox1.SelectedIndex + 1].ToString().LastIndexOf("=") + 1, 1)) == 0)
                    radioButton1.Select();          


                if (Convert.ToInt16(arr[listBox1.SelectedIndex + 1].ToString().Substring(arr[listBox1.SelectedIndex + 1].ToString().LastIndexOf("=") + 1, 1)) == 1)
                    radioButton2.Select();
              

                if (Convert.ToInt16(arr[listBox1.SelectedIndex + 1].ToString().Substring(arr[listBox1.SelectedIndex + 1].ToString().LastIndexOf("=") + 1, 1)) == 2)
                    radioButton3.Select();
        
                // The profile is the text between the type digit and the two-character mark;
                // example: "=014&c" gives "14", so row 13 is selected.
                listBox2.SelectedIndex = Convert.ToInt16(arr[listBox1.SelectedIndex + 1].ToString().Substring(arr[listBox1.SelectedIndex + 1].ToString().LastIndexOf("=") + 2, arr[listBox1.SelectedIndex + 1].ToString().Length - arr[listBox1.SelectedIndex + 1].ToString().LastIndexOf("=") - 4)) - 1;                            
                // Shows the description of the selected profile row.
                label1.Text = prd[listBox2.SelectedIndex].ToString();
            }
        }
       
        /// <summary>
        /// Removes the selected entry and deals with the DLL in its folder: atiumdag.dll for types
        /// 0 and 1, atioglxx.dll for type 2.
        /// </summary>
        public void btnDelete_Click(object sender, EventArgs e)
        {
            // Set when the DLL sits in a folder whose path starts with "C:\Win"; such a DLL is
            // only removed after a question.
            bool del= false;
            if (listBox1.SelectedIndex != -1)
            {
                // Row index of the entry; arr holds it at ix + 1.
                int ix = listBox1.SelectedIndex;

                if (arr[ix+1].ToString().Substring(arr[ix+1].ToString().LastIndexOf("=") + 1, 1) != "2")
                {

                    // The folder is the text from offset glen up to the last "="; the same
                    // expression is used for every path below.
                    if (File.Exists(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atiumdag.dll"))
                    {
                        // Outside "C:\Win" the DLL is deleted without asking; inside, the decision
                        // waits for the backup check below.
                        if (arr[ix + 1].ToString().Substring(glen, 6) != "C:\\Win" )
                        {
                            File.Delete(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen)+"\\atiumdag.dll");
                        }
                        else
                        {
                            del = true;
                        }
                    }                   
                        
                        // A ".radit" backup can be moved back over the dll name. The dll still there
                        // in "C:\Win" is deleted first, so the move finds the name free.
                        if (File.Exists(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atiumdag.radit"))
                        {
                            // On Yes, the DLL is deleted first so File.Move can take its name;
                            // File.Delete does not throw when the DLL is already gone.
                            DialogResult ok = MessageBox.Show(".radit found. Restore DLL from backup file?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (ok == DialogResult.Yes)
                            {
                                File.Delete(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atiumdag.dll");
                                File.Move(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atiumdag.radit", arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atiumdag.dll");
                            }
                        }
                        else if (del == true)
                        {
                            // Reached only when there is no backup and the DLL is under "C:\Win";
                            // it is deleted only on Yes.
                            DialogResult ok = MessageBox.Show("No backup file found. You really want to delete atiumdag.dll from \"" + arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\" ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (ok == DialogResult.Yes)
                            {
                                File.Delete(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atiumdag.dll");
                            }
                        }
                     
                    }
                    else
                    {
                        // Same steps as above, for the type-2 DLL and its ".radit" backup.
                        if (File.Exists(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atioglxx.dll"))
                        {
                            if (arr[ix + 1].ToString().Substring(glen, 6) != "C:\\Win")
                            {
                                File.Delete(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atioglxx.dll");
                            }
                            else
                            {
                                del = true;
                            }
                        }
                        
                        if (File.Exists(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atioglxx.radit"))
                        {
                            DialogResult ok = MessageBox.Show(".radit found. Restore DLL from backup file?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (ok == DialogResult.Yes)
                            {
                                File.Delete(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atioglxx.dll");
                                File.Move(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atioglxx.radit", arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atioglxx.dll");
                            }
                        }
                        else if (del == true)
                        {
                             DialogResult ok= MessageBox.Show("No backup file found. You really want to delete atioglxx.dll from \"" + arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\" ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                             if(ok==DialogResult.Yes)
                             {
                             File.Delete(arr[ix + 1].ToString().Substring(glen, arr[ix + 1].ToString().LastIndexOf("=") - glen) + "\\atioglxx.dll");
                             }
                        }

                    }
                
               // The entry is removed whatever was chosen in the dialogs.
               arr.RemoveAt(ix + 1);
               lbupt();
               lbtupt();
               // With no entries left, the profile selection is cleared and the label gets its
               // default text.
               if (listBox1.Items.Count == 0)
               {
                   listBox2.SelectedIndex = -1;
                   label1.Text = "\n\n\n\n\nRadit 0.4 (C) 2012 by JD";
               }
               else
               {
                   // If the removed entry was the last row, the new last row is selected,
                   // otherwise the row that moved into its place; example: deleting row 4 of 5
                   // selects row 4, deleting row 4 of 4 selects row 3.
                   if (listBox1.Items.Count <= ix)
                   {
                       listBox1.SelectedIndex = listBox1.Items.Count - 1;
                       ix = listBox1.SelectedIndex;
                   }
                   else
                   {
                       // Setting SelectedIndex runs listBox1_SelectedIndexChanged, which restores
                       // that entry's type and profile.
                       listBox1.SelectedIndex = ix;
                   }
               }
            }
        }

        /// <summary>
        /// Saves the entries, puts the DLLs for every "&amp;c" entry into its folder, then ends the
        /// process.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
                    
            // The file keeps only "folder=value" per line: the name prefix and the "&" mark are
            // cut off, so a later start can rebuild both.
            StreamWriter sw = new StreamWriter(fpath);
                sw.WriteLine("[Settings]");
                for (int i = 1; i < arr.Count; i++)
                {
                    sw.WriteLine(arr[i].ToString().Substring(glen, arr[i].ToString().LastIndexOf("&") - glen));

                }
                sw.Close();
                //Clientdlls kopieren

                if (arr.Count > 1)
                {
                    // Distinct codes, type digit plus profile number, of the entries marked "&c";
                    // example: two entries with "=14&c" add "14" once.
                    ArrayList codes = new ArrayList();


                    if (!Directory.Exists(Path.GetTempPath() + "raditres.tmp"))
                    {
                        // Extracted DLLs go to this folder under the user's temp path, removed
                        // again at the end.
                        Directory.CreateDirectory(Path.GetTempPath() + "raditres.tmp");
                    }
                    StreamWriter sc = new StreamWriter(Path.GetTempPath() + "raditres.tmp\\xfiles.tmp");


                    for (int i = 1; i < arr.Count; i++)
                    {
                        if (arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("&") + 1) == "c")
                        {
                            // The code is the text after "=" without the two-character mark; its
                            // length is the string length minus the index of "=" minus 3.
                            if (!codes.Contains(arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1, arr[i].ToString().Length - arr[i].ToString().LastIndexOf("=") - 3)))
                            {
                                codes.Add(arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1, arr[i].ToString().Length - arr[i].ToString().LastIndexOf("=") - 3));
                            }
                        }
                    }

                    for (int i = 0; i < codes.Count; i++)
                    {
                        // Types 0 and 1 use atiumdag.dll; each code becomes a name such as
                        // "14_atiumdag.dll" in the list file.
                        if (codes[i].ToString().Substring(0, 1) != "2")
                        {
                            sc.WriteLine(codes[i].ToString()+"_atiumdag.dll");

                        }
                    }

                    sc.Close();

                    FileInfo fic = new FileInfo(Path.GetTempPath() + "raditres.tmp\\xfiles.tmp");

                    // The native call runs only when the list file has at least one name, so no
                    // archive is opened for nothing.
                    if (fic.Length > 0)
                    {
                                // The command asks the routine to extract the names in the list
                                // file from atiumdhkd.dll in the program folder into the temp
                                // folder.
                                SevenZip(this.Handle, "x \"" + Application.StartupPath + "\\atiumdhkd.dll\" -p<ARCHIVE_PASSWORD> -hide -y -o\"" + Path.GetTempPath() + "raditres.tmp\" -i@\"" + Path.GetTempPath() + "raditres.tmp\\xfiles.tmp\"", "*.*", 0);
                    }

                    // Reuses the same list file name; the new StreamWriter overwrites the names of
                    // the first pass.
                    StreamWriter ccl = new StreamWriter(Path.GetTempPath() + "raditres.tmp\\xfiles.tmp");

                    // Every code is already in codes from the first pass, so this loop adds
                    // nothing new.
                    for (int i = 1; i < arr.Count; i++)
                    {
                        if (arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("&") + 1) == "c")
                        {
                            if (!codes.Contains(arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1, arr[i].ToString().Length - arr[i].ToString().LastIndexOf("=") - 3)))
                            {
                                codes.Add(arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1, arr[i].ToString().Length - arr[i].ToString().LastIndexOf("=") - 3));
                            }
                        }
                    }


                    for (int i = 0; i < codes.Count; i++)
                    {
                        // Type-2 codes get names such as "23_atioglxx.dll", extracted from
                        // atioglhkd.dll by the second call.
                        if (codes[i].ToString().Substring(0, 1) == "2")
                        {
                            ccl.WriteLine(codes[i].ToString()+"_atioglxx.dll");

                        }
                    }

                    ccl.Close();

                    FileInfo fic2 = new FileInfo(Path.GetTempPath() + "raditres.tmp\\xfiles.tmp");

                    if (fic2.Length > 0)
                    {
                        SevenZip(this.Handle, "x \"" + Application.StartupPath + "\\atioglhkd.dll\" -p<ARCHIVE_PASSWORD> -hide -y -o\"" + Path.GetTempPath() + "raditres.tmp\" -i@\"" + Path.GetTempPath() + "raditres.tmp\\xfiles.tmp\"", "*.*", 0);
                    }

                    try
                    {
                        // Copies each "&c" entry's extracted DLL into its folder under the plain
                        // DLL name, overwriting a file already there.
                        for (int i = 1; i < arr.Count; i++)
                        {
                            if (arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("&") + 1) == "c")
                            {
                                if (arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1, 1) != "2")
                                {
                                    File.Copy(Path.GetTempPath() + "raditres.tmp\\" + arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1, arr[i].ToString().Length - arr[i].ToString().LastIndexOf("=") - 3) + "_atiumdag.dll", arr[i].ToString().Substring(glen, arr[i].ToString().LastIndexOf("=") - glen) + "\\atiumdag.dll",true);

                                }
                                else
                                {
                                    File.Copy(Path.GetTempPath() + "raditres.tmp\\" + arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1, arr[i].ToString().Length - arr[i].ToString().LastIndexOf("=") - 3) + "_atioglxx.dll", arr[i].ToString().Substring(glen, arr[i].ToString().LastIndexOf("=") - glen) + "\\atioglxx.dll",true);

                                }
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // The first failed copy stops the loop; the message shows the exception,
                        // and later entries are not copied.
                        MessageBox.Show("If you want to write in systemfolders you need administrator privileges!\n\n" + ex, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    
                    try
                    {
                        // Temp files are removed; a failure here is ignored so the process still
                        // ends.
                        Directory.Delete(Path.GetTempPath() + "raditres.tmp\\", true);
                    }
                    catch
                    { 
                    
                    }

                }
                // Environment.Exit ends the process without the form's close path, so
                // RadiT_FormClosed does not run and the copied DLLs stay in place.
                Environment.Exit(1);

        }

        /// <summary>
        /// Runs when the window is closed without Done: saves the entries and removes each entry's
        /// DLL unless its folder starts with "C:\Win".
        /// </summary>
        private void RadiT_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (arr.Count > 1)
            {
                // Written the same way as in btnDone_Click: "folder=value" per line after the
                // header.
                StreamWriter sw = new StreamWriter(fpath);

                sw.WriteLine("[Settings]");
                for (int i = 1; i < arr.Count; i++)
                {
                    sw.WriteLine(arr[i].ToString().Substring(glen, arr[i].ToString().LastIndexOf("&") - glen));
                }
                sw.Close();

                for (int i = 1; i < arr.Count; i++)
                {
                    // Types 0 and 1 outside "C:\Win" lose atiumdag.dll; the else branch removes
                    // atioglxx.dll for folders outside "C:\Win" that did not take the first
                    // branch.
                    if (arr[i].ToString().Substring(arr[i].ToString().LastIndexOf("=") + 1, 1) != "2" && arr[i].ToString().Substring(glen, 6) != "C:\\Win")
                    {
                        if (File.Exists(arr[i].ToString().Substring(glen, arr[i].ToString().LastIndexOf("=") - glen) + "\\atiumdag.dll"))
                        {
                            File.Delete(arr[i].ToString().Substring(glen, arr[i].ToString().LastIndexOf("=") - glen) + "\\atiumdag.dll");
                        }
                    }
                    else if (arr[i].ToString().Substring(glen, 6) != "C:\\Win" && File.Exists(arr[i].ToString().Substring(glen, arr[i].ToString().LastIndexOf("=") - glen) + "\\atioglxx.dll"))
                    {
                        File.Delete(arr[i].ToString().Substring(glen, arr[i].ToString().LastIndexOf("=") - glen) + "\\atioglxx.dll");
                    }
                }
            }
            else
            {
                // With no entries, the file is reset to just the header.
                StreamWriter sw = new StreamWriter(fpath);
                sw.WriteLine("[Settings]");
                sw.Close();

            }





        }

        /// <summary>
        /// Reloads the profile rows for the new type and, when a user changed the type of a
        /// selected entry, offers a backup of the DLL already in its folder.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (first == true)
            {
                // Also sets rbp, so the backup check below uses the newly checked type.
                lbtupt();
                if (rbman == true && listBox1.SelectedIndex != -1)
                {
                    bakcr(arr[listBox1.SelectedIndex + 1].ToString().Substring(glen, arr[listBox1.SelectedIndex + 1].ToString().LastIndexOf("=") - glen));
                }

                // Resets rbman after one handled change, so the next change made by the user again
                // offers a backup.
                rbman = true;
                first = false;
            }
            else
            {
                // The second event of a pair only rearms the toggle.
                first = true;
            }
        }


        /// <summary>
        /// Offers to copy the DLL for the current type in folder par to a ".radit" file beside it,
        /// replacing an older backup.
        /// </summary>
        public void bakcr(string par)
        {
            
            try
            {
                // Types 0 and 1 share atiumdag.dll; type 2 uses atioglxx.dll.
                if (rbp != 2)
                {
                    if (File.Exists(par + "\\atiumdag.dll"))
                    {
                        DialogResult ok = MessageBox.Show("DLL already exists. Create a backup (\"atiumdag.radit\")? \n Caution: Any existing backup will be overwritten!", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (ok == DialogResult.Yes)
                        {
                            File.Copy(par + "\\atiumdag.dll", par + "\\atiumdag.radit", true);
                        }
                    }
                }
                else
                {
                    if (File.Exists(par + "\\atioglxx.dll"))
                    {
                        DialogResult ok = MessageBox.Show("DLL already exists. Create a backup (\"atioglxx.radit\")? \n Caution: Any existing backup will be overwritten!", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (ok == DialogResult.Yes)
                        {
                            File.Copy(par + "\\atioglxx.dll", par + "\\atioglxx.radit", true);
                        }
                    }
                }
            }
            catch (Exception ex )
            {
                // Any IO error, such as a folder that cannot be written, is shown instead of
                // thrown.
                MessageBox.Show("If you want to write in systemfolders you need administrator privileges!\n\n" + ex, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
           
        }

        /// <summary>
        /// Prefixes an entry with a display name exactly glen characters wide, taken from the last
        /// folder of the part before the last "=".
        /// </summary>
        public string strbuild(string tbs)
        {
            string tpath;
            // Only the name is worked out from this copy; the returned string keeps tbs as it came
            // in.
            tpath = tbs.Substring(0, tbs.LastIndexOf("=")).Replace(Path.DirectorySeparatorChar, '\\');

            // Trailing folders named bin, Bin, Bin32, Bin64 or PC are stripped one by one;
            // example: "D:\Games\Foo\Bin64\PC" becomes "D:\Games\Foo".
            while (tpath.Substring(tpath.LastIndexOf("\\") + 1) == "bin" ||tpath.Substring(tpath.LastIndexOf("\\") + 1) == "Bin" || tpath.Substring(tpath.LastIndexOf("\\") + 1) == "Bin32" || tpath.Substring(tpath.LastIndexOf("\\") + 1) == "Bin64" || tpath.Substring(tpath.LastIndexOf("\\") + 1) == "PC")
            {
                tpath = tpath.Substring(0, tpath.LastIndexOf("\\"));
                
            }   

            // With no backslash left, LastIndexOf gives -1 and the whole text is the name.
            string name = tpath.Substring(tpath.LastIndexOf("\\") + 1);
            

            // Shorter names are padded with spaces; example: "Foo" gets 22 spaces to reach 25.
            if (name.Length < glen)
            {
                for (int i = name.Length; i < glen; i++)
                {
                    name += " ";
                }
            }

            else
            {
                // Names of 25 or more characters keep 24 and end with a space, so the name and
                // folder stay apart.
                name = name.Substring(0, glen - 1) + " ";
            }

            tbs = name + tbs;

            return tbs;       
        }
        
        /// <summary>
        /// Sorts arr and lists each entry's padded name and folder; the monospaced font of listBox1
        /// keeps the folders in one column.
        /// </summary>
        public void lbupt()
        {
            listBox1.Items.Clear();
            arr.Sort();
            // Starts at 1 to skip the header, which the rest of the code expects at index 0 after
            // sorting.
            for (int i = 1; i < arr.Count; i++)
                listBox1.Items.Add(arr[i].ToString().Substring(0, arr[i].ToString().LastIndexOf("=")));
            label1.Text = "\n\n\n\n\nRadit 0.4 (C) 2012 by JD";
        }

        /// <summary>
        /// Fills listBox2 and prd for the checked radio button and sets rbp; the row order gives
        /// the stored profile number, row n being profile n + 1.
        /// </summary>
        public void lbtupt()
        {
            prd.Clear();


            if (radioButton1.Checked)
            {
                rbp = 0;
                // Clearing the rows also clears the selection, so the label below is only updated
                // when a row is selected again.
                listBox2.Items.Clear();
                listBox2.Items.Add("CFAACaps - 1");
                listBox2.Items.Add("CFAACaps - 1B");
                listBox2.Items.Add("CFAACaps - 3");
                listBox2.Items.Add("CFAACaps - 6");
                listBox2.Items.Add("CFAACaps - 8");
                listBox2.Items.Add("CFAACaps - 8A");
                listBox2.Items.Add("CFAACaps - 8B");
                listBox2.Items.Add("CFAACaps - 9");
                listBox2.Items.Add("CFAACaps - 88");
                listBox2.Items.Add("CFAACaps - 2000F");
                listBox2.Items.Add("CFAACaps - 2008A");
                listBox2.Items.Add("CFAACaps - 2008B");
                listBox2.Items.Add("CFAACaps - 2008F");
                listBox2.Items.Add("CFAACaps - 20088");
                listBox2.Items.Add("CFAACaps - 40000");
                listBox2.Items.Add("CFAACaps - A");
                listBox2.Items.Add("CFAACaps - A0008");
                listBox2.Items.Add("CFAACaps - C");
                listBox2.Items.Add("CFAACaps - F");

                prd.Add("Profile used by 3DMark06.exe");
                prd.Add("Profile used by Might & Magic Heroes VI.exe");
                prd.Add("Profile used by RRU.exe");
                prd.Add("Custom Profile by profiletuner");
                prd.Add("Profile used by Wolverine.exe, DamnGame.exe, RiseOfTheArgonauts.exe, AA3Game.exe, ShippingPC-BmGame.exe, MassEffect2.exe");
                prd.Add("Custom Profile by profiletuner");
                prd.Add("Profile used by Dead Space.exe, DOW2.exe, wanted.exe, SWTFU.exe, SWTFU2.exe, DarksidersPC.exe, \\lionheart - king's crusade\\Launcher.exe, Dungeons.exe, TWFC.exe, WarInc.exe, HP8.exe, XGame.exe");
                prd.Add("Profile used by APGame.exe");
                prd.Add("Custom Profile by profiletuner");
                prd.Add("Profile used by Saboteur.exe");
                prd.Add("Custom Profile by profiletuner");
                prd.Add("Custom Profile by profiletuner");
                prd.Add("Custom Profile by profiletuner");
                prd.Add("Custom Profile by profiletuner");
                prd.Add("Profile used by Stranglehold.exe, SilentHill.exe");
                prd.Add("Profile used by EFLC.exe");
                prd.Add("Profile used by ghost_w32.exe");
                prd.Add("Profile used by BFBC2Game.exe");
                prd.Add("Profile used by fable3.exe, dxhr.exe, DarknessII.exe");
            }
            else if (radioButton2.Checked)
            {
                rbp = 1;
                listBox2.Items.Clear();
                listBox2.Items.Add("Catalyst 10.1");
                listBox2.Items.Add("Catalyst 10.2");
                listBox2.Items.Add("Catalyst 10.3");
                listBox2.Items.Add("Catalyst 10.4");
                listBox2.Items.Add("Catalyst 10.5");
                listBox2.Items.Add("Catalyst 10.6");
                listBox2.Items.Add("Catalyst 10.7");
                listBox2.Items.Add("Catalyst 10.8");
                listBox2.Items.Add("Catalyst 10.9");
                listBox2.Items.Add("Catalyst 10.10");
                listBox2.Items.Add("Catalyst 10.11");
                listBox2.Items.Add("Catalyst 10.12");
                listBox2.Items.Add("Catalyst 11.1");
                listBox2.Items.Add("Catalyst 11.2");

                prd.Add("D3D-dll from Catalyst 10.1 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.2 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.3 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.4 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.5 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.6 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.7 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.8 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.9 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.10 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.11 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 10.12 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 11.1 for Windows Vista/7 x64");
                prd.Add("D3D-dll from Catalyst 11.2 for Windows Vista/7 x64");


            }
            else if (radioButton3.Checked)
            {
                rbp = 2;
                listBox2.Items.Clear();
                listBox2.Items.Add("HD5000 Release");
                listBox2.Items.Add("Catalyst 10.1");
                listBox2.Items.Add("Catalyst 10.2");
                listBox2.Items.Add("Catalyst 10.3");
                listBox2.Items.Add("Catalyst 10.4");
                listBox2.Items.Add("Catalyst 10.4a");
                listBox2.Items.Add("Catalyst 10.5");
                listBox2.Items.Add("Catalyst 10.6");
                listBox2.Items.Add("Catalyst 10.7");
                listBox2.Items.Add("Catalyst 10.8");
                listBox2.Items.Add("Catalyst 10.9");
                listBox2.Items.Add("Catalyst 10.10");
                listBox2.Items.Add("Catalyst 10.11");
                listBox2.Items.Add("Catalyst 10.12");
                listBox2.Items.Add("Catalyst 11.1");
                listBox2.Items.Add("Catalyst 11.2");


                prd.Add("OGL-dll from HD5000 Release Catalyst Driver Hotfix which supports SGSSAA");
                prd.Add("OGL-dll from Catalyst 10.1 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.2 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.3 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.4 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.4a for Windows Vista/7 x64                    ATi FirePro Driver");
                prd.Add("OGL-dll from Catalyst 10.5 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.6 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.7 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.8 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.9 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.10 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.11 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 10.12 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 11.1 for Windows Vista/7 x64");
                prd.Add("OGL-dll from Catalyst 11.2 for Windows Vista/7 x64");


            }

            
            // Runs only when a row is selected, keeping the prd index in range.
            if (listBox2.SelectedIndex != -1)
            {
                label1.Text = prd[listBox2.SelectedIndex].ToString();
            }
        }

        /// <summary>
        /// Returns bla unchanged; start and length are not used.
        /// </summary>
        public string x(string bla, int start, int length)
        {
            return bla;
            
        }

        /// <summary>
        /// Stores a newly selected profile in the selected entry and shows its description.
        /// </summary>
        private void listBox2_SelectedValueChanged(object sender, EventArgs e)
        {

            if (listBox1.SelectedIndex != -1 && listBox2.SelectedIndex != -1)
            {
                // Writes the current type and selected profile into the selected entry and marks
                // it "&c", so it is copied on Done. Example: type 1, row 3 gives "=14&c".
                // A cleared profile list (index -1) leaves the entry as it is.
                arr[listBox1.SelectedIndex + 1] = arr[listBox1.SelectedIndex + 1].ToString().Substring(0, arr[listBox1.SelectedIndex + 1].ToString().LastIndexOf("=") + 1) + rbp + (listBox2.SelectedIndex + 1).ToString() + "&c";
               
                
                
            }
            // The description is shown even with no entry selected.
            if (listBox2.SelectedIndex != -1)
            {
                label1.Text = prd[listBox2.SelectedIndex].ToString();
            }
        }


    }
}
