/*
 * Checks how the editor's form loads, shows and saves extension lists, driving it through the
 * Window helper. The tests write their input files into the shared temporary folder:
 * gzip-compressed JSON arrays for .exts files, and semicolon-separated lines for .csv files in the
 * field order extension, executable path, icon, class. Counter reads visible rows over total rows,
 * and Column returns only visible rows. The icon test also writes a class key under
 * HKEY_CLASSES_ROOT and removes it in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class FileTests
{
    [Fact]
    public void Start_ShowsTheWindowWithItsIconAndNoTools()
    {
        using (var w = new Window())
        {
            Assert.True(w.Form.Visible);
            Assert.Equal(16, w.Form.Icon.Width);
            // The icon is checked only by its 16-pixel width, and the tools panel stays hidden
            // until a file with entries is loaded.
            Assert.False(w.Get<Panel>("ToolsPanel").Visible);
        }
    }

    [Fact]
    public void Exts_LoadsTheGzipJsonArray_ToolsOnlyWithEntries()
    {
        // Writes the JSON as UTF-8 through a GZipStream; disposing the stream flushes the
        // compressed data and closes the file before the form reads it.
        Func<string, string, string> exts = (name, json) =>
        {
            var file = Path.Combine(Window.Dir, name);
            var bytes = Encoding.UTF8.GetBytes(json);
            using (var gz = new GZipStream(File.Create(file), CompressionMode.Compress)) gz.Write(bytes, 0, bytes.Length);
            return file;
        };
        using (var w = new Window())
        {
            // One entry has a null icon and the other an empty one; both must load, keeping the
            // file's order.
            w.Open(exts("two.exts", "[{\"Extension\":\".md\",\"ExtensionClass\":\"mdfile\",\"ExtensionIcon\":null,\"ExecutablePath\":\"/usr/bin/vim\"},"
                                  + "{\"Extension\":\".log\",\"ExtensionClass\":\"logfile\",\"ExtensionIcon\":\"\",\"ExecutablePath\":\"/usr/bin/less\"}]"));
            Assert.Equal("2 / 2", w.Counter);
            Assert.Equal(new[] { ".md", ".log" }, w.Column("Extension"));
            Assert.Equal(new[] { "mdfile", "logfile" }, w.Column("ExtensionClass"));
            Assert.Equal(new[] { "/usr/bin/vim", "/usr/bin/less" }, w.Column("ExecutablePath"));
            Assert.True(w.Get<Panel>("ToolsPanel").Visible);

            // An empty array still loads, giving 0 / 0, and hides the tools panel that the
            // previous load showed.
            w.Open(exts("none.exts", "[]"));
            Assert.Equal("0 / 0", w.Counter);
            Assert.False(w.Get<Panel>("ToolsPanel").Visible);
        }
    }

    [Fact]
    public void Csv_ReadsFourFieldsInTheirOrder()
    {
        using (var w = new Window().Open(Window.Csv("three.csv", ".txt;/usr/bin/gedit;;txtfile", ".png;/usr/bin/eog;;pngfile", ".zip;/usr/bin/ark;z.ico;zipfile")))
        {
            Assert.Equal("3 / 3", w.Counter);
            Assert.Equal(new[] { ".txt", ".png", ".zip" }, w.Column("Extension"));
            Assert.Equal(new[] { "/usr/bin/gedit", "/usr/bin/eog", "/usr/bin/ark" }, w.Column("ExecutablePath"));
            // An empty icon field stays an empty string in the grid, not null.
            Assert.Equal(new[] { "", "", "z.ico" }, w.Column("ExtensionIcon"));
            Assert.Equal(new[] { "txtfile", "pngfile", "zipfile" }, w.Column("ExtensionClass"));
        }
    }

    [Fact]
    public void Errors_ShortCsvLineAbandonsTheLoad_OtherTypesAreNotSupported()
    {
        // A good file is loaded first, so the test can show that a failed load leaves its rows in
        // place.
        using (var w = new Window().Open(Window.Csv("good.csv", ".a;x;;c")))
        {
            // The second line has only two fields, so the whole file is rejected even though its
            // first line is complete.
            var bad = Window.Csv("bad.csv", ".b;y;;d", ".c;z");
            // The message starts with the full path of the bad file; StartsWith allows more text
            // after it.
            Assert.StartsWith("При открытии файла " + bad + " произошла ошибка.", w.Open(bad).Message);
            Assert.Equal(new[] { ".a" }, w.Column("Extension"));

            // A .txt file is refused by its type, and the counter still shows the one earlier row.
            Assert.Equal("Данный тип файлов не поддерживается", w.Open(Window.Csv("list.txt", ".d;x;;c")).Message);
            Assert.Equal("1 / 1", w.Counter);
        }
    }

    [Fact]
    public void Icons_OwnIcoFile_RegisteredClassIcon_AndExeIndexWithNoIcon()
    {
        using (var w = new Window())
        {
            var ico = w.Ico();
            try
            {
                // The DefaultIcon default value points at the ico file, so row .b can get its icon
                // only through this class.
                Registry.ClassesRoot.CreateSubKey("dalmelix.test\\DefaultIcon").SetValue("", ico);
                // Row .a names its own ico file, row .b has no icon but the registered class, and
                // row .c points at index 0 of the test assembly, whose cell must stay null.
                w.Open(Window.Csv("icons.csv", ".a;x;" + ico + ";none", ".b;y;;dalmelix.test", ".c;z;" + typeof(Window).Assembly.Location + ",0;dalmelix.test"));
            }
            finally
            {
                // The key is gone before the assertions, so the icons must already be read during
                // Open.
                Registry.ClassesRoot.DeleteSubKeyTree("dalmelix.test");
            }
            // No message box may appear, even for the entry whose icon yields nothing.
            Assert.Null(w.Message);
            Assert.Equal("3 / 3", w.Counter);
            var icons = w.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Ico"].Value).ToArray();
            Assert.IsAssignableFrom<Image>(icons[0]);
            Assert.IsAssignableFrom<Image>(icons[1]);
            Assert.Null(icons[2]);
        }
    }

    [Fact]
    public void Save_WritesTickedRowsAsExtsAndCsv_NothingTickedShowsNoDialog()
    {
        using (var w = new Window().Open(Window.Csv("list.csv", ".a;x;a.ico;c", ".b;y;;d", ".c;z;;c")))
        {
            // With no row ticked, saving opens no modal window, so Answer returns null.
            Assert.Null(w.Answer(() => w.Click("SaveKey_Click")));

            w.Grid.Rows[0].Cells["Selected"].Value = true;
            w.Grid.Rows[2].Cells["Selected"].Value = true;
            // Ticking add_csv also writes a .csv copy; both outputs are named after the loaded
            // file with _new added.
            w.Get<CheckBox>("add_csv").Checked = true;
            w.Answer(() => w.Click("SaveKey_Click"));

            // Reads the result back with the editor's own loader: only ticked rows .a and .c
            // remain, in order, with all four fields.
            var saved = Ext_Tools.OpenExtsFile(Path.Combine(Window.Dir, "list_new.exts"));
            Assert.Equal(new[] { ".a", ".c" }, saved.Select(x => x.Extension));
            Assert.Equal(new[] { "x", "z" }, saved.Select(x => x.ExecutablePath));
            Assert.Equal(new[] { "a.ico", "" }, saved.Select(x => x.ExtensionIcon));
            Assert.Equal(new[] { "c", "c" }, saved.Select(x => x.ExtensionClass));
            // The CSV copy uses the input's field order and separator, and an empty icon is
            // written as an empty field.
            Assert.Equal(new[] { ".a;x;a.ico;c", ".c;z;;c" }, File.ReadAllLines(Path.Combine(Window.Dir, "list_new.csv")));
        }
    }
}
