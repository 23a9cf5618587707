/*
 * Writes status logs and renders values as text for data exchange. Both log writers create one new
 * .mss file per call in the data path's LOG folder, named through CreateLogfileName, and
 * GetClientName parses that name layout back. GetXmlString formats single column values,
 * WriteXmlFromQueue serializes a command queue with Json.NET, and DeviceInformation is a
 * serializable snapshot of device identity and versions.
 */
using LorleVel;
using MeldaVex.DBConnection;

using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;
using Newtonsoft.Json;

// ReSharper disable once CheckNamespace
namespace MeldaVex.DBLoader;

[Serializable]
public class DeviceInformation
{
  public DeviceInformation()
  {
  }

  /// <summary>
  /// Requires devInfo.DbLoader.DbVersion to be non-null; otherwise the ToString call below throws.
  /// </summary>
  public DeviceInformation(IDevInfo devInfo)
  {
    DeviceId = devInfo.Config.DeviceId;
    DeviceName = devInfo.Config.DeviceName;
    ProgrammVersion = "4.2.2";
    DbVersion = devInfo.DbLoader.DbVersion!.ToString();
  }

  public string? DeviceName { get; set; }

  public string? DeviceId { get; set; }

  public string? ProgrammVersion { get; set; }

  public string? DbVersion { get; set; }
}

public static class DataExchange
{
  public static string CreateLogfileName(bool isServer, string? clientName)
  {
    // The prefix is 0_ for a server and 1_ for a client, so server client K1 gives 0_K1_ followed
    // by the fourteen-digit local time.
    return (isServer ? "0_" : "1_") + clientName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
  }

  public static string GetClientName(string fileName)
  {
    // Takes the part between the first and second underscore, so 0_K1_ plus a timestamp yields K1;
    // a name without an underscore yields an empty string.
    string[] arr = fileName.Split('_');
    if (arr.Length > 1)
    {
      return arr[1];
    }

    return "";
  }

  public static void WriteStatusMessage(StatusMessage message)
  {
    try
    {
      // Any failure, such as a missing LOG folder, is swallowed, so logging never interrupts the
      // caller.
      using var writer =
        new StreamWriter(Path.Combine(Path.Combine(message.DataPath!, "LOG"), CreateLogfileName(message.IsServer, message.ClientName) + ".mss"));
      writer.WriteLine(message.Id + ";" + message.ApplicationName + ";" + DateTime.Now.ToString("dd.MM.yyyy HH:mm") + ";" +
                       message.Message);
    }
    catch
    {
    }
  }

  public static void WriteStatusEntries(StatusMessage message, List<StatusEntry> entries)
  {
    try
    {
      using var writer =
        new StreamWriter(Path.Combine(Path.Combine(message.DataPath!, "LOG"), CreateLogfileName(message.IsServer, message.ClientName) + ".mss"));
      foreach (var entry in entries)
      {
        // Object, name, address and processing text share the fourth semicolon column, separated
        // by asterisks.
        writer.WriteLine(entry.MessId + ";" + message.ApplicationName + ";" + entry.Uhrzeit.ToString("dd.MM.yyyy HH:mm") + ";" + entry.Objekt +
                         "*" + entry.Name + "*" + entry.Adresse + "*" + entry.Bearbeitung);
      }
    }
    catch (Exception)
    {
    }
  }

  public static string GetXmlString(object? value)
  {
    if (value == null || value == DBNull.Value)
    {
      return "[NULL]";
    }

    if (value is bool boolean)
    {
      return boolean ? "J" : "N";
    }

    if (value.GetType() == typeof(byte[]))
    {
      return "[BLOB]" + Convert.ToBase64String((byte[])value);
    }

    if (value is DateTime time)
    {
      return time.ToString("dd.MM.yyyy HH:mm:ss");
    }

    if (value is float)
    {
      // Some cultures format decimals with a comma, so replacing it turns 1,5 into 1.5.
      return value.ToString()!.Replace(',', '.');
    }

    if (value is double)
    {
      return value.ToString()!.Replace(',', '.');
    }

    using var textWriter = new StringWriter();
    using var xmlWriter = new XmlTextWriter(textWriter);
    xmlWriter.Formatting = System.Xml.Formatting.Indented;
    xmlWriter.WriteString(value.ToString());
    xmlWriter.Flush();
    var s = textWriter.ToString();
    // WriteString escapes &, < and >, and quotes are escaped afterwards so the text can sit inside
    // an attribute value.
    return s.Replace("\"", "&quot;").Replace("'", "&apos;");
  }

  public static string WriteXmlFromQueue(DataCommandQueue commandQueue)
  {
    try
    {
      return JsonConvert.SerializeObject(commandQueue);
    }
    catch (Exception)
    {
      return "";
    }
  }
}
