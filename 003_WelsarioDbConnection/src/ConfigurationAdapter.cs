using System.IO;
using System.Runtime.Serialization;
using Welsario.Configuration.Base;

namespace Welsario.DbConnection
{
  /// <summary>
  /// Reads connection settings kept by the configuration service: the value at a path is a
  /// ConnectionInfo written with the DataContractSerializer.
  /// </summary>
  internal static class ConfigurationAdapter
  {
    private static readonly DataContractSerializer s_Serializer = new DataContractSerializer(typeof(ConnectionInfo));

    /// <summary>
    /// Null when the service holds nothing at the path.
    /// </summary>
    public static ConnectionInfo LoadInfo(IConfigurationService service, string path)
    {
      string xml = service.GetValue(path);
      if (string.IsNullOrEmpty(xml))
        return null;

      using (var reader = new StringReader(xml))
      using (var xmlReader = System.Xml.XmlReader.Create(reader))
        return (ConnectionInfo)s_Serializer.ReadObject(xmlReader);
    }
  }
}
