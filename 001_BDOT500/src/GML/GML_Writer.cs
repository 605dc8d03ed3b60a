using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BDOT500.GML
{
    /// <summary>
    /// Writes a feature collection to a GML file (UTF-8, indented), with the prefixes and root of
    /// the collection's own type, so the reader of that type reads it back.
    /// </summary>
    public class GML_Writer
    {
        protected readonly string filePath;

        public GML_Writer(string filePath)
        {
            this.filePath = filePath;
        }

        public void Save(Features_GML features)
        {
            XmlSerializer serializer = new XmlSerializer(features.GetType());
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(filePath, settings))
                serializer.Serialize(writer, features, features.xmlns);
        }
    }
}
