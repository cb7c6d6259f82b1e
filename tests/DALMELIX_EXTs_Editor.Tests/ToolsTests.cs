/*
 * Checks two helpers: the folder the form opens its dialogs in, and Ext_Tools.GetValue, which
 * reads a member of an object by reflection. The folder test registers a dalmelix open command
 * pointing at an empty stub executable and expects the form's path field to hold that executable's
 * folder. After deleting the key, it expects the desktop folder.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

public class ToolsTests
{
    [Fact]
    public void DialogFolder_IsTheRegisteredProgramsFolder_ElseTheDesktop()
    {
        var folder = Directory.CreateDirectory(Path.Combine(Window.Dir, "Dalmelix App")).FullName;
        var exe = Path.Combine(folder, "dalmelix.exe");
        File.WriteAllText(exe, "");
        try
        {
            // The command value quotes the executable and its %1 argument, as shell open commands
            // do.
            Registry.ClassesRoot.CreateSubKey("dalmelix\\shell\\open\\command").SetValue("", "\"" + exe + "\" \"%1\"");
            using (var w = new Window())
            {
                Assert.Equal(folder, w.Get<string>("path"));
            }
        }
        finally
        {
            Registry.ClassesRoot.DeleteSubKeyTree("dalmelix");
        }
        using (var w = new Window())
        {
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), w.Get<string>("path"));
        }
    }

    [Fact]
    public void GetValue_ReadsFieldsAndProperties_OtherMembersThrow()
    {
        var ext = new ExtensionGroup { Extension = ".md" };
        Assert.Equal(".md", Ext_Tools.GetValue(typeof(ExtensionGroup).GetProperty("Extension"), ext));
        // Setting the Extension property stores the value in the private extension field, so both
        // readers return .md.
        Assert.Equal(".md", Ext_Tools.GetValue(typeof(ExtensionGroup).GetField("extension", BindingFlags.NonPublic | BindingFlags.Instance), ext));
        // A method is neither a field nor a property, so GetValue throws.
        Assert.Throws<NotImplementedException>(() => Ext_Tools.GetValue(typeof(ExtensionGroup).GetMethod("ToString"), ext));
    }
}
