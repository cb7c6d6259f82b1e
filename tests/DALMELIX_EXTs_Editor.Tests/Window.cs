using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALMELIX_EXTs_Editor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Form1 shown as the program shows it, with its private handlers and controls reached by name.
/// </summary>
sealed class Window : IDisposable
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    public readonly Form1 Form = new Form1();
    public static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    public Window()
    {
        Form.Show();
    }

    public object Call(string name, params object[] args) => typeof(Form1).GetMethod(name, Any).Invoke(Form, args);
    public void Click(string name) => Call(name, null, EventArgs.Empty);
    public T Get<T>(string name) => (T)typeof(Form1).GetField(name, Any).GetValue(Form);
    public DataGridView Grid => Get<DataGridView>("ExtGridList");
    public string Counter => Get<Label>("ViewCounter").Text;
    public string[] Column(string name) => Grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells[name].Value?.ToString()).ToArray();
    public string[] Ticked => Grid.Rows.Cast<DataGridViewRow>().Where(r => (bool)r.Cells["Selected"].Value).Select(r => r.Cells["Extension"].Value.ToString()).ToArray();

    /// <summary>The text of the message box that the last Open showed, or null.</summary>
    public string Message;

    /// <summary>Opens a file as Form1_Load does: the name goes in the box, then FileOpen.</summary>
    public Window Open(string file)
    {
        Get<TextBox>("ExtFileName").Text = file;
        Message = Answer(() => Call("FileOpen", file));
        return this;
    }

    /// <summary>Types into the search box, which has the focus while the user types.</summary>
    public void Type(string text)
    {
        var search = Get<TextBox>("Search");
        search.Focus();
        search.Text = text;
    }

    /// <summary>
    /// Runs act while a timer answers the first modal window it opens with that window's default
    /// button, and returns the window's text (Mono keeps a MessageBox's text in msgbox_text), or null
    /// when none opened.
    /// </summary>
    public string Answer(Action act)
    {
        string text = null;
        using (var timer = new Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1) && f.Visible);
                if (box == null) return;
                timer.Stop();
                text = box.GetType().GetField("msgbox_text", Any)?.GetValue(box) as string ?? box.Text;
                if (box.AcceptButton != null) box.AcceptButton.PerformClick(); else box.Close();
            };
            timer.Start();
            act();
        }
        return text;
    }

    public static string Csv(string name, params string[] lines)
    {
        var file = Path.Combine(Dir, name);
        File.WriteAllLines(file, lines);
        return file;
    }

    public string Ico()
    {
        var file = Path.Combine(Dir, "blank.ico");
        using (var stream = File.Create(file)) Form.Icon.Save(stream);
        return file;
    }

    public void Dispose() => Form.Dispose();
}
