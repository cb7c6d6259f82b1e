/*
 * Converts objects to and from JSON text with DataContractJsonSerializer, using UTF-8 and
 * identical settings in both directions so Ser output round-trips through DeSer.
 */
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;

public static class JSer
{
    public static string Ser<T>(T in_param)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            // Simple dictionary format writes dictionaries as JSON objects keyed by entry key
            // rather than arrays of Key/Value pairs.
            DataContractJsonSerializerSettings sett = new DataContractJsonSerializerSettings
            {
                UseSimpleDictionaryFormat = true
            };

            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T),sett);

            ser.WriteObject(ms, in_param);
            // ToArray copies all written bytes regardless of the stream position.
            return Encoding.UTF8.GetString(ms.ToArray());
        }
    }

    public static T DeSer<T>(string in_string)
    {
        using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(in_string)))
        {
            DataContractJsonSerializerSettings sett = new DataContractJsonSerializerSettings
            {
                UseSimpleDictionaryFormat = true
            };

            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(T), sett);
            return (T)deserializer.ReadObject(memoryStream);
        }
    }
}
