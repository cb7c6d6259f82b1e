/*
 * Loads a list of extension entries from an .exts file or a semicolon-separated .csv, shows them
 * with their icons in a grid, and lets the user check rows and save the checked ones to a new
 * .exts file, optionally with a matching .csv. Files come from the open dialog, a command-line
 * argument, drag and drop or the reopen button, and each of these routes calls FileOpen, which
 * parses the entries and hands them to GenGrid. GenGrid keeps the full row list in GExts, binds it
 * to the grid and stores column proportions in colSize, which Form1_Resize uses to rescale.
 * Searching either hides rows or rebinds GExts, and RowCount refreshes the visible/total counter
 * after each change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Reflection;
using static Ext_Tools;

namespace DALMELIX_EXTs_Editor
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills handles for the large and small icon at the given index of a file; IcoExtract
        /// requests one icon at a time and destroys the handles it gets back.
        /// </summary>
        [DllImport("Shell32.dll", EntryPoint = "ExtractIconExW", ExactSpelling = true, CharSet = CharSet.Unicode)]
        private static extern int ExtractIconEx(string sFile, int iIndex, out IntPtr piLargeVersion, out IntPtr piSmallVersion, int amountIcons);

        [DllImport("User32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        List<ExtensionGroup> Ext = new List<ExtensionGroup>();
        /// <summary>
        /// The full row list of the last loaded file; an empty search rebinds it, so it is the
        /// source for restoring every row.
        /// </summary>
        private List<GridExt> GExts = new List<GridExt>();
        /// <summary>
        /// Start folder of the open dialog: the folder of the registered dalmelix executable, or
        /// the desktop when dalmelix_path returns null.
        /// </summary>
        string path = dalmelix_path() ?? Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        /// <summary>
        /// Widths of the grid's fourth to sixth columns as fractions of the width left after the
        /// first three; set by cSize and read by Form1_Resize.
        /// </summary>
        List<float> colSize = new List<float>();

        private void Form1_Load(object sender, EventArgs e)
        {
            // Index 0 holds the program itself, so a file passed on the command line is at index
            // 1; any further arguments are ignored.
            if (Environment.GetCommandLineArgs().Length >= 2)
            {
                var input_path = Environment.GetCommandLineArgs()[1];
                if (File.Exists(input_path))
                {
                    var file_extension = Path.GetExtension(input_path);
                    // The comparison is exact, so a file ending in ".CSV" or ".EXTS" is not opened
                    // here.
                    if (file_extension == ".csv" || file_extension == ".exts")
                    {
                        ExtFileName.Text = input_path;
                        FileOpen(input_path);
                    }
                }          
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // A minimized window reports a tiny size, which would shrink the columns and corrupt
            // the stored ratios.
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            var cols = ExtGridList.Columns;
            // Before the first file is loaded the grid has no columns and colSize is empty, so
            // there is nothing to scale.
            if (cols.Count == 0)
            {
                return;
            }
            // The first three columns keep their widths; only the remainder is shared out by the
            // stored ratios, e.g. a remainder of 1000 with ratio 0.45 gives a column of 450.
            float size_other = ExtGridList.Width - (cols[0].Width + cols[1].Width + cols[2].Width);
            for (int col = 3; col <= 5; col++)
            {
                cols[col].Width = (int)(size_other * colSize[col - 3]);
            }

            // Recomputed after rounding so the next resize starts from the widths actually
            // applied.
            colSize = cSize();
        }



        private void OpenKey_Click(object sender, EventArgs e)
        {
            var openDialog = new OpenFileDialog()
            {
                InitialDirectory = path,
                Filter = "DALMELIX file export extension (*.exts ; *.csv)|*.exts; *.csv"
            };
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                var input_path = ExtFileName.Text = openDialog.FileName;
                FileOpen(input_path);


            }
        }

        private void SelectAll_Click(object sender, EventArgs e)
        {          
            // Search is not focused while the button is clicked, so clearing it does not re-show
            // rows; only rows left visible by a search or by the selected-only view get checked.
            Search.Text = "";
            ExtGridList.ClearSelection();
            ExtGridList.Rows.OfType<DataGridViewRow>().Where(r=>r.Visible).ToList().ForEach
                (x => {
                        x.Cells["Selected"].Value = true;
                      });


        }

        private void SaveKey_Click(object sender, EventArgs e)
        {
            var new_Ext = new List<ExtensionGroup>();
            // Checked rows are collected whether visible or not, so rows hidden by a search are
            // saved too.
            ExtGridList.Rows.OfType<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["Selected"].Value)).ToList().ForEach
                (x => {
                    var nExt = new ExtensionGroup();
                    nExt.Extension = x.Cells["Extension"].Value?.ToString();
                    nExt.ExecutablePath = x.Cells["ExecutablePath"].Value?.ToString();
                    nExt.ExtensionIcon = x.Cells["ExtensionIcon"].Value?.ToString();
                    nExt.ExtensionClass = x.Cells["ExtensionClass"].Value?.ToString();
                    new_Ext.Add(nExt);
                });

            // With no checked row nothing is saved and no dialog appears.
            if (new_Ext.Count > 0)
            {
                var saveDialog = new SaveFileDialog()
                {
                    InitialDirectory = Path.GetDirectoryName(ExtFileName.Text),
                    Filter = "File extension *.exts|*.exts",
                    FileName = Path.GetFileNameWithoutExtension(ExtFileName.Text) + "_new.exts"
                };
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    var save_path = saveDialog.FileName;
                    new_Ext.SaveExtFile(save_path);
                    if (add_csv.Checked)
                    {
                        string csvstring = "";
                        new_Ext.ForEach(x =>
                        {
                            // Fields go in the order
                            // Extension;ExecutablePath;ExtensionIcon;ExtensionClass, the same
                            // order FileOpen reads from a .csv, so the written file can be opened
                            // again.
                            csvstring += $"{x.Extension};{x.ExecutablePath};{x.ExtensionIcon};{x.ExtensionClass}" + Environment.NewLine;
                        });
                        // The .csv takes the chosen .exts name with its extension changed, e.g.
                        // list_new.exts gives list_new.csv in the same folder.
                        var csv_path = Path.Combine(Path.GetDirectoryName(save_path), Path.GetFileNameWithoutExtension(save_path) + ".csv");
                        if (File.Exists(csv_path)) File.Delete(csv_path);
                        File.WriteAllText(csv_path, csvstring);
                    }
                }
            }
        }


        private void Search_TextChanged(object sender, EventArgs e)
        {
            // Other handlers clear Search.Text in code; this check lets only typing by the user
            // start a search.
            if (Search.Focused)
            {
                GridFind(Search.Text);
            }            
        }

        private void SearchReset_Click(object sender, EventArgs e)
        {
            Search.Text = "";
            // Shows every row again without rebinding, so checkmarks stay as they are.
            ExtGridList.Rows.OfType<DataGridViewRow>().ToList().ForEach
                (x =>
                {
                    x.Visible = true;
                });
            RowCount();



        }
        private void ExtGridList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
          
            // A click on the column header has row index -1 and toggles nothing.
            if (e.RowIndex >= 0)
            {
                // A click on any cell of a row flips its Selected value; the columns are
                // read-only, so this is how a row gets checked.
                ExtGridList.Rows[e.RowIndex].Cells["Selected"].Value = !(bool)ExtGridList.Rows[e.RowIndex].Cells["Selected"].Value;
                // Keeps the grid free of highlighted rows, so only the check column shows the
                // choice.
                ExtGridList.ClearSelection();
            }
        }

        private void SelectAll_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Search.Text = "";
            // The current row cannot be hidden; clearing the current cell and the binding position
            // before the loop lets any row be hidden.
            ExtGridList.CurrentCell = null;
            ReleasePosition();
            // When pressed, only checked rows stay visible; when released, every row is shown.
            if (SelectAll_Checkbox.Checked)
            {
                for (int i = 0; i < ExtGridList.Rows.Count; i++)
                {
                    if (!(bool)ExtGridList.Rows[i].Cells["Selected"].Value)
                    {
                        ExtGridList.Rows[i].Visible = false;
                    }
                    else
                    {
                        ExtGridList.Rows[i].Visible = true;
                    }
                    
                }
            }
            else
            {
                for (int i = 0; i < ExtGridList.Rows.Count; i++)
                {
                    ExtGridList.Rows[i].Visible = true;
                }
            }
            
           
            RowCount();
        }

        private void ReNewKey_Click(object sender, EventArgs e)
        {
            // Reloads from the path in the box, which clears every checkmark and filter; with an
            // empty box FileOpen finds no extension and shows its unsupported-type message.
            FileOpen(ExtFileName.Text);
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            var input_path = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first of several dropped files is considered, and only with an exact .csv
            // or .exts extension.
            var file_extension = Path.GetExtension(input_path[0]);
            if (file_extension == ".csv" || file_extension == ".exts")
            {
                ExtFileName.Text = input_path[0];
                FileOpen(input_path[0]);
            }
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            
            // Other kinds of dragged data leave the effect at none, so the form does not accept
            // them.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        void FileOpen(string file)
        {
            try
            {
                var Ext = new List<ExtensionGroup>();
                if (Path.GetExtension(file) == ".exts")
                {
                    Ext = OpenExtsFile(file);
                    // The tools are shown only when the file yielded at least one entry; an empty
                    // list still clears the grid.
                    ToolsPanel.Visible = Ext.Count > 0;
                    GenGrid(Ext);
                    return;
                }
                if (Path.GetExtension(file) == ".csv")
                {
                    Ext = new List<ExtensionGroup>();
                    // Each line must have at least four ';'-separated fields, and extra fields are
                    // ignored; an empty or short line throws, which the catch below reports, and
                    // the grid is not changed.
                    File.ReadAllLines(file).ToList().ForEach(x =>
                    {
                        var line = x.Split(';');
                        Ext.Add(new ExtensionGroup() { Extension = line[0], ExecutablePath = line[1], ExtensionIcon = line[2], ExtensionClass = line[3] });
                    });

                    ToolsPanel.Visible = Ext.Count > 0;
                    GenGrid(Ext);
                    return;
                }
                MessageBox.Show("Данный тип файлов не поддерживается");
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("При открытии файла " + file + " произошла ошибка.\r\n" + ex.ToString());
            }
        }

        void GenGrid(List<ExtensionGroup> ext)
        {
            List<GridExt> gridExt = new List<GridExt>();
            ext.ForEach(x =>
            {
                // A non-empty ExtensionIcon value wins; otherwise the icon comes from the
                // DefaultIcon key of the entry's class in the registry, and either may be null.
                Image icon = !string.IsNullOrEmpty(x.ExtensionIcon) ? GetIcon(x.ExtensionIcon) : GetClassIcon(x.ExtensionClass);
                gridExt.Add(new GridExt()
                {
                    Selected = false,
                    Ico = icon,
                    Extension = x.Extension,
                    ExtensionClass = x.ExtensionClass,
                    ExtensionIcon = x.ExtensionIcon,
                    ExecutablePath = x.ExecutablePath
                });
            });
            GExts = gridExt;
            // The grid's columns are generated from GridExt's public properties and named after
            // them, which is why the lookups below and in SaveKey use those property names.
            ExtGridList.DataSource = new BindingSource(new SortableBindingList<GridExt>(gridExt), null);
            int sel_wt = ExtGridList.Columns["Selected"].Width = 25;
            ExtGridList.Columns["Selected"].HeaderText = "☑";
            int ico_wt = ExtGridList.Columns["Ico"].Width = 35;
            int ext_wt = ExtGridList.Columns["Extension"].Width = 55;
            // The three fixed columns take 25 + 35 + 55 = 115; with a grid width of 942 the
            // remaining 827 is split 20/35/45 into 165, 289 and 372.
            int rest_wt = ExtGridList.Width - (sel_wt + ico_wt + ext_wt);

            ExtGridList.Columns["ExtensionClass"].Width = (int)(rest_wt * 0.2);
            ExtGridList.Columns["ExtensionIcon"].Width = (int)(rest_wt * 0.35);
            ExtGridList.Columns["ExecutablePath"].Width = (int)(rest_wt * 0.45);
            ExtGridList.Columns.OfType<DataGridViewColumn>().ToList().ForEach(c =>
           {
               if (c.Index >= 0)
               {
                   // All columns, the check column included, are read-only, so Selected changes
                   // only through ExtGridList_CellMouseDown and the select buttons.
                   c.ReadOnly = true;
               }
           });
            ExtGridList.Refresh();
            ExtGridList.ClearSelection();
            // Stores the starting proportions so later resizes keep this split.
            colSize = cSize();
            RowCount();
        }

        void ReGrid(List<GridExt> gridExt)
        {
            // Rebinds to new list wrappers without resetting column widths; the rows are the same
            // GridExt objects, so their Selected values carry over.
            ExtGridList.DataSource = new BindingSource(new SortableBindingList<GridExt>(gridExt), null);
            ExtGridList.Refresh();
            ExtGridList.ClearSelection();
            colSize = cSize();
        }

        void GridFind(string search_string)
        {
            bool only_isolated = false;
            if (!string.IsNullOrEmpty(search_string))
            {
                if (only_isolated)
                {
                    var tmpGrid = new List<GridExt>();
                    GExts.ForEach(x => 
                    {
                        x.GetType().GetProperties().Where(a => a.PropertyType == typeof(string)).ToList()
                                                   .Where(y => y.GetValue(x).ToString().ToLower().Contains(search_string.ToLower())).ToList()
                                                   .ForEach( z => 
                                                   {
                                                       tmpGrid.Add(x);
                                                   });
                    });
                    ReGrid(tmpGrid.Distinct().ToList());
                    
                }
                else
                {
                    ExtGridList.CurrentCell = null;
                    ReleasePosition();
                    
                    // Each row is hidden first and shown again if the lowercased text of any of
                    // its non-empty cells contains the lowercased search text.
                    ExtGridList.Rows.OfType<DataGridViewRow>().Where(r => r.Index >= 0).ToList()
                                .ForEach
                                (x =>
                                {
                                    x.Visible = false;
                                    // Every cell is compared through ToString, including the check
                                    // column's True/False and the icon cell's type name.
                                    x.Cells.OfType<DataGridViewCell>().ToList().Where(a => !string.IsNullOrEmpty(a.Value?.ToString()) )
                                                .Where(b => b.Value.ToString().ToLower().Contains(search_string.ToLower())).ToList()
                                                .ForEach(y => x.Visible = true);

                                });
                }
            }
            else
            {
                // An empty search rebinds the full list, so all rows come back.
                ReGrid(GExts);
            }
            RowCount();

        }

        private void ExtGridList_SelectionChanged(object sender, EventArgs e)
        {
            // Clears the first selected cell as soon as one is selected; when none is selected the
            // index throws and the exception is swallowed.
            try
            {
                ((DataGridView)sender).SelectedCells[0].Selected = false;
            }
            catch (Exception) { }
        }
        
        static List<string> GetCmd(string cmdstring)
        {
            // Splitting on quotes puts text outside quotes at even indexes, which is split on
            // spaces, and quoted text at odd indexes, which stays whole. Example:
            // "C:\Tools\app.exe" "%1" splits into "", C:\Tools\app.exe, " ", %1, "", which yields
            // C:\Tools\app.exe and %1.
            return cmdstring.Split('"')
                .Select((element, index) => index % 2 == 0
                                             ? element.Split(new[] { ' ' },StringSplitOptions.RemoveEmptyEntries) 
                                             : new string[] { element })
                .SelectMany(element => element).ToList();
        }

        private List<float> cSize()
        {
            var ret = new List<float>();
            var cols = ExtGridList.Columns;
            // Same remainder as in Form1_Resize; e.g. a 372-wide column over a remainder of 827
            // gives about 0.45.
            float size_other = ExtGridList.Width - (cols[0].Width + cols[1].Width + cols[2].Width);
            for (int col = 3; col <= 5; col++)
            {
                ret.Add(cols[col].Width / size_other);
            }
            return ret;
        }

        static string dalmelix_path()
        {
            // Reads the default value of the dalmelix open command. Its first token is the executable,
            // and that executable's folder becomes the start folder of the dialogs. If it is
            // missing, the desktop is used (see the path field).
            var command = Registry.ClassesRoot?.OpenSubKey("dalmelix\\shell\\open\\command")?.GetValue("")?.ToString();
            if (command != null)
            {
                string file_path = GetCmd(command)[0];
                if (File.Exists(file_path))
                {
                    return Path.GetDirectoryName(file_path);
                }
            }
            return null;
        }

        static Image GetIcon(string cmd)
        {
            if (string.IsNullOrEmpty(cmd)) return null;

            // An existing .ico file is loaded directly; any other value must have the form
            // "path,index".
            if (File.Exists(cmd) && Path.GetExtension(cmd) == ".ico")
            {
                return new Icon(cmd).ToBitmap();
            }

            string[] cmds = cmd.Split(',');
            if (cmds.Length < 2) return null;

            var cmd_path = cmds[0].Trim('"');
            var cmd_ico = cmds[1];
            if (File.Exists(cmd_path))
            {
                // A non-numeric index makes int.Parse throw, which ends up in FileOpen's catch.
                return IcoExtract(cmd_path, int.Parse(cmd_ico), true)?.ToBitmap();
            }
            else
            {
                if (cmd_path.StartsWith("%"))
                {
                    // For "%SystemRoot%\System32\shell32.dll,3" the first segment is expanded
                    // through the environment and joined with "System32\shell32.dll".
                    var segments = cmd_path.Split('\\');
                    var root_cmd = Environment.ExpandEnvironmentVariables(segments[0]);
                    var exe_cmd = cmd_path.Replace(segments[0], "").Trim('\\');
                    var full_path = Path.Combine(root_cmd, exe_cmd);
                    if (File.Exists(full_path))
                    {
                        return IcoExtract(full_path, int.Parse(cmd_ico), true)?.ToBitmap();
                    }
                    return null;
                }

                // A path that is neither found as given nor variable-based is looked up with
                // where.exe.
                var exe_path = WhereIs(cmd_path);
                if (!string.IsNullOrEmpty(exe_path))
                {
                    return IcoExtract(exe_path, int.Parse(cmd_ico), true)?.ToBitmap();
                }
                return null;
            }
        }

        static Image GetClassIcon(string ExtClass)
        {
            // A class that is null, not registered or has no DefaultIcon value passes null on, and
            // GetIcon returns null for it.
            return GetIcon(Registry.ClassesRoot.OpenSubKey(ExtClass)?.OpenSubKey("DefaultIcon")?.GetValue("")?.ToString());
        }

        static Icon IcoExtract(string file, int number, bool largeIcon = true)
        {
            IntPtr large;
            IntPtr small;
            // Asks for one icon. A zero handle makes FromHandle throw, which yields null. The returned
            // icon is a copy that owns its handle, so both extracted handles are destroyed here.
            ExtractIconEx(file, number, out large, out small, 1);
            try { return (Icon)Icon.FromHandle(largeIcon ? large : small).Clone(); }
            catch { return null; }
            finally
            {
                if (large != IntPtr.Zero) DestroyIcon(large);
                if (small != IntPtr.Zero) DestroyIcon(small);
            }
        }

        /// <summary>
        /// Mono's grid also refuses to hide the row at the binding's position, and that position never
        /// goes below 0 by itself, so it is set to no row before rows are hidden.
        /// </summary>
        void ReleasePosition()
        {
            // The field is private to CurrencyManager, so it is reached by reflection; this throws
            // if the grid's data source is not a BindingSource.
            typeof(CurrencyManager).GetField("listposition", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(((BindingSource)ExtGridList.DataSource).CurrencyManager, -1);
        }

        void RowCount()
        {
            // Shows visible rows against all bound rows, e.g. "12 / 40".
            int countrow = ((BindingSource)ExtGridList.DataSource).Count;
            ViewCounter.Text = ExtGridList.Rows.GetRowCount(DataGridViewElementStates.Visible).ToString() + " / " + countrow.ToString();
        }

        static string WhereIs(string cmd) 
        {
            try
            {
                using (var process = new Process())
                {
                    process.StartInfo.FileName = "where.exe";
                    // Quotes inside the name are removed and the whole name is quoted once, so a
                    // name with spaces is passed as one argument.
                    process.StartInfo.Arguments = "\"" + cmd.Replace("\"", "") + "\"";

                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;


                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.StartInfo.StandardOutputEncoding = Encoding.GetEncoding(866); //cmd encoding
                    process.StartInfo.StandardErrorEncoding = Encoding.GetEncoding(866);
                    process.Start();
                    process.WaitForExit();
                    // Only the first match is used; when where.exe prints nothing, ReadLine
                    // returns null and the exception leads to the empty result in the catch.
                    string retString = process.StandardOutput.ReadLine().Trim().Replace("\r", "").Replace("\n", "");
                    // Output that is not an existing file, such as an error text, gives the empty
                    // string.
                    if (File.Exists(retString)) return retString;
                    return string.Empty;
                }
            }
            catch 
            {
                return string.Empty;
            }

            
        }

    }

    partial class Form1
    {
        /// <summary>
        /// One grid row: an entry's four text fields plus its check state and icon.
        /// </summary>
        private class GridExt
        {
            bool select;
            Image icon;
            string extension;
            string extension_class;
            string extension_icon;
            string executable_path;

            public bool Selected
            {
                get => this.select;
                set => this.select = value;
            }
            public Image Ico
            {
                get => this.icon;
                set => this.icon = value;
            }
            public string Extension
            {
                get => this.extension;
                set => this.extension = value;
            }
            public string ExecutablePath
            {
                get => this.executable_path;
                set => this.executable_path = value;
            }
            public string ExtensionIcon
            {
                get => this.extension_icon;
                set => this.extension_icon = value;
            }
            public string ExtensionClass
            {
                get => this.extension_class;
                set => this.extension_class = value;
            }
        }
    }
}
