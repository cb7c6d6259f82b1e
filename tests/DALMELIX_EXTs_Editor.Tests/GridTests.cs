using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class GridTests
{
    static DataGridViewCellMouseEventArgs Mouse(int column, int row) => new DataGridViewCellMouseEventArgs(column, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

    [Fact]
    public void Sort_HeaderClickSortsThenReverses_TicksStay_IconsDoNotThrow()
    {
        using (var w = new Window())
        {
            var ico = w.Ico();
            w.Open(Window.Csv("sort.csv", ".b;x;" + ico + ";c", ".c;y;;d", ".a;z;" + ico + ";c"));
            w.Grid.Rows[1].Cells["Selected"].Value = true;
            var click = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            click.Invoke(w.Grid, new object[] { Mouse(2, -1) });
            Assert.Equal(new[] { ".a", ".b", ".c" }, w.Column("Extension"));
            click.Invoke(w.Grid, new object[] { Mouse(2, -1) });
            Assert.Equal(new[] { ".c", ".b", ".a" }, w.Column("Extension"));
            Assert.Equal(new[] { ".c" }, w.Ticked);

            click.Invoke(w.Grid, new object[] { Mouse(1, -1) });
            Assert.Equal(3, w.Grid.Rows.Count);
        }
    }
}
