/*
 * Checks the grid after a load: dropping files, ticking rows, filtering by search text or by tick,
 * sorting by header click, reloading and resizing. Most tests start from Three and call the form's
 * private handlers by name through Window, with a null sender. Ticked reads the Selected cell of
 * every row, hidden or not, while Column and Counter reflect only visible rows.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class GridTests
{
    /// <summary>
    /// Paths and classes differ per row, so a search text can match a single row through either
    /// column.
    /// </summary>
    static Window Three() => new Window().Open(Window.Csv("three.csv", ".txt;/usr/bin/gedit;;txtfile", ".png;/usr/bin/eog;;pngfile", ".zip;/usr/bin/ark;;zipfile"));

    /// <summary>
    /// Builds a left click at the given column and row; row -1 stands for the column header.
    /// </summary>
    static DataGridViewCellMouseEventArgs Mouse(int column, int row) => new DataGridViewCellMouseEventArgs(column, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

    [Fact]
    public void Drop_OpensTheFirstCsvOrExts_IgnoresOtherFiles()
    {
        using (var w = new Window())
        {
            var csv = Window.Csv("drop.csv", ".a;x;;c", ".b;y;;d");
            var enter = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { csv }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            w.Call("Form1_DragEnter", null, enter);
            // DragEnter with a .csv file list must offer Copy.
            Assert.Equal(DragDropEffects.Copy, enter.Effect);

            // Two files are dropped but only the first is loaded, and its path goes into the
            // ExtFileName box.
            w.Call("Form1_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { csv, Window.Csv("other.csv", ".c;z;;c") }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal("2 / 2", w.Counter);
            Assert.Equal(csv, w.Get<TextBox>("ExtFileName").Text);

            // A dropped .txt file is ignored: the rows and the file name stay from the earlier
            // drop.
            w.Call("Form1_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Window.Csv("drop.txt", ".c;z;;c") }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(new[] { ".a", ".b" }, w.Column("Extension"));
            Assert.Equal(csv, w.Get<TextBox>("ExtFileName").Text);
        }
    }

    [Fact]
    public void Tick_ClickTogglesTheRow_HeaderChangesNothing()
    {
        using (var w = Three())
        {
            // A click on a cell of row 1 ticks that row, and the same click again clears it.
            w.Call("ExtGridList_CellMouseDown", null, Mouse(2, 1));
            Assert.Equal(new[] { ".png" }, w.Ticked);
            // A click on the header row leaves the ticks unchanged.
            w.Call("ExtGridList_CellMouseDown", null, Mouse(2, -1));
            Assert.Equal(new[] { ".png" }, w.Ticked);
            w.Call("ExtGridList_CellMouseDown", null, Mouse(2, 1));
            Assert.Empty(w.Ticked);
        }
    }

    [Fact]
    public void SelectAll_TicksOnlyVisibleRows()
    {
        using (var w = Three())
        {
            w.Type("PNG");
            w.Get<Button>("SelectAllKey").Focus();
            // Only .png is visible after typing PNG, so only it is ticked, which also shows that
            // search ignores case; the search text is then expected to be cleared.
            w.Click("SelectAll_Click");
            Assert.Equal(new[] { ".png" }, w.Ticked);
            Assert.Equal("", w.Get<TextBox>("Search").Text);
        }
    }

    [Fact]
    public void ShowTicked_HidesUntickedRows_ReleasedShowsAll()
    {
        using (var w = Three())
        {
            w.Grid.Rows[2].Cells["Selected"].Value = true;
            var select = w.Get<CheckBox>("SelectAll_Checkbox");
            // Row 2 is ticked directly in its cell; checking SelectAll_Checkbox then shows only
            // ticked rows.
            select.Checked = true;
            Assert.Equal("1 / 3", w.Counter);
            Assert.Equal(new[] { ".zip" }, w.Column("Extension"));
            // Unchecking shows all rows again, ticked or not.
            select.Checked = false;
            Assert.Equal("3 / 3", w.Counter);
        }
    }

    [Fact]
    public void Search_HidesRowsWithoutTheText_EmptyOrResetShowsAll()
    {
        using (var w = Three())
        {
            // Search also matches the executable path and ignores case: EOG finds /usr/bin/eog.
            w.Type("EOG");
            Assert.Equal("1 / 3", w.Counter);
            Assert.Equal(new[] { ".png" }, w.Column("Extension"));
            w.Type("");
            Assert.Equal("3 / 3", w.Counter);

            // Every class contains file, so all three rows stay visible.
            w.Type("file");
            Assert.Equal("3 / 3", w.Counter);
            w.Type("zip");
            Assert.Equal("1 / 3", w.Counter);
            w.Get<Button>("SearchReset").Focus();
            // SearchReset clears the text and shows every row.
            w.Click("SearchReset_Click");
            Assert.Equal("3 / 3", w.Counter);
            Assert.Equal("", w.Get<TextBox>("Search").Text);
        }
    }

    [Fact]
    public void Sort_HeaderClickSortsThenReverses_TicksStay_IconsDoNotThrow()
    {
        using (var w = new Window())
        {
            var ico = w.Ico();
            // Rows .b and .a get an icon and .c does not, so the icon column mixes images and
            // null.
            w.Open(Window.Csv("sort.csv", ".b;x;" + ico + ";c", ".c;y;;d", ".a;z;" + ico + ";c"));
            w.Grid.Rows[1].Cells["Selected"].Value = true;
            // Invokes the protected OnColumnHeaderMouseClick by reflection, since the test cannot
            // click a header directly.
            var click = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // The first click on column 2 sorts ascending by extension, and the second reverses
            // the order.
            click.Invoke(w.Grid, new object[] { Mouse(2, -1) });
            Assert.Equal(new[] { ".a", ".b", ".c" }, w.Column("Extension"));
            click.Invoke(w.Grid, new object[] { Mouse(2, -1) });
            Assert.Equal(new[] { ".c", ".b", ".a" }, w.Column("Extension"));
            // The tick set on .c at row 1 follows that row through both sorts.
            Assert.Equal(new[] { ".c" }, w.Ticked);

            // Sorting on the icon column must not throw, and all three rows remain.
            click.Invoke(w.Grid, new object[] { Mouse(1, -1) });
            Assert.Equal(3, w.Grid.Rows.Count);
        }
    }

    [Fact]
    public void Reload_ClearsTicks()
    {
        using (var w = Three())
        {
            w.Grid.Rows[0].Cells["Selected"].Value = true;
            // Reload reads the file again, clearing ticks and showing all rows.
            w.Click("ReNewKey_Click");
            Assert.Equal("3 / 3", w.Counter);
            Assert.Empty(w.Ticked);
        }
    }

    [Fact]
    public void Resize_KeepsTheWideColumnsShares()
    {
        using (var w = Three())
        {
            // cSize returns the column proportions as floats; the first three are compared before
            // and after widening the form.
            var before = (List<float>)w.Call("cSize");
            var width = w.Grid.Columns["ExecutablePath"].Width;
            w.Form.Width += 200;
            var after = (List<float>)w.Call("cSize");
            Assert.True(w.Grid.Columns["ExecutablePath"].Width > width);
            for (int i = 0; i < 3; i++)
            {
                // The proportions must match to two decimal places, while ExecutablePath itself
                // grows.
                Assert.Equal(before[i], after[i], 2);
            }
        }
    }
}
