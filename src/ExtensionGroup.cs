/// <summary>
/// Plain holder for one file-type association; no attribute marks a data contract, so the JSON
/// serializer keys on the public read-write properties, and their names are the keys in saved
/// files.
/// </summary>
public class ExtensionGroup
{
    private string extension;
    private string extensin_class;
    private string extension_icon;
    private string extension_path;

    public string Extension
    {
        get
        {
            return extension;
        }
        set
        {
            extension = value;
        }
    }

    public string ExtensionClass
    {
        get
        {
            return extensin_class;
        }
        set
        {
            extensin_class = value;
        }
    }

    public string ExtensionIcon
    {
        get
        {
            return extension_icon;
        }
        set
        {
            extension_icon = value;
        }
    }

    public string ExecutablePath
    {
        get
        {
            return extension_path;
        }
        set
        {
            extension_path = value;
        }
    }
}
