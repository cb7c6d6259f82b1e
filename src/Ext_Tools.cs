/*
 * Saves a list of ExtensionGroup records as gzip-compressed JSON and loads it back, plus a
 * reflection helper. SaveExtFile serializes via JSer.Ser into a GZipStream over a new file;
 * OpenExtsFile undoes that chain and hands the whole decompressed text to JSer.DeSer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;

public static class Ext_Tools
{
    public static List<ExtensionGroup>  OpenExtsFile(string file)
    {
        using (FileStream inFileStream = File.OpenRead(file))
        {
            using (GZipStream gzipStream = new GZipStream(inFileStream, CompressionMode.Decompress))
            {
                // Create a new StreamReader to read for the compressed stream.
                using (StreamReader clearStreamReader = new StreamReader(gzipStream))
                {
                    // Read the contents of the compressed Stream that was decompressed.

                   return   JSer.DeSer<List<ExtensionGroup>>(clearStreamReader.ReadToEnd());
                   
                }
            }
        }
    }

    public static void SaveExtFile(this List<ExtensionGroup> exts,string file)
    {

        using (FileStream fileStream = File.Create(file))
        {

            using (GZipStream gzipStream = new GZipStream(fileStream, CompressionMode.Compress))
            {
                // Disposing the writer first flushes its text into the gzip stream, which then
                // writes its trailer before the file closes.
                using (StreamWriter clearStreamWriter = new StreamWriter(gzipStream))
                {
                    clearStreamWriter.Write(JSer.Ser<List<ExtensionGroup>>(exts));
                }
            }

        }
    }

    public static object GetValue(this MemberInfo memberInfo, object forObject)
    {
       
            // The casts reach the instance GetValue of FieldInfo or PropertyInfo rather than this
            // extension; any other member kind throws.
            switch (memberInfo.MemberType)
            {
                case MemberTypes.Field:
                    return ((FieldInfo)memberInfo).GetValue(forObject);
                case MemberTypes.Property:
                    return ((PropertyInfo)memberInfo).GetValue(forObject);
                default:
                    throw new NotImplementedException();
            }
    }
}
