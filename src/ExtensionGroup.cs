/// <summary>
/// Plain record for one extension entry: four strings, each behind a get/set property over a
/// private field with no checks, so nulls pass through. With no DataContract attribute,
/// DataContractJsonSerializer maps its public read/write properties, so these property names become
/// the JSON keys.
/// </summary>
public class ExtensionGroup
{
    private string extension;
    private string extension_class;
    private string extension_icon;
    private string executable_path;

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
            return extension_class;
        }
        set
        {
            extension_class = value;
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
            return executable_path;
        }
        set
        {
            executable_path = value;
        }
    }
}
