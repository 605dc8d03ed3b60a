/*
 * Converts GML geometry objects to compact XML strings and back with XmlSerializer. The
 * non-generic serializer picks the concrete geometry type from the runtime type, and Deserialize
 * picks it from the root element name. Both then hand off to the generic methods, which build an
 * XmlSerializer for that type. Deserialized objects implementing INeedsToRebuild are rebuilt
 * before they are returned.
 */
using BDOT500.GML.Geometry;
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using BDOT500.GML;
namespace BDOT500.Services
{
    public static class GeometryToXmlStringSerializer
    {
        public static string SerializeToXmlString(BDOT500.GML.Geometry.Geometry_GML obj)
        {
            // Casting before the call selects the generic overload with the concrete type, so
            // XmlSerializer sees the real class rather than Geometry_GML. Checks run in order and
            // the first match wins, so a type derived from an earlier-listed one is handled as
            // that one. An unlisted type or null yields an empty string.
            if (obj is Point_GML)
                return SerializeToXmlString(obj as Point_GML);
            if (obj is LineString_GML)
                return SerializeToXmlString(obj as LineString_GML);
            if (obj is Curve_GML)
                return SerializeToXmlString(obj as Curve_GML);
            if (obj is Polygon_GML)
                return SerializeToXmlString(obj as Polygon_GML);
            if (obj is Surface_GML)
                return SerializeToXmlString(obj as Surface_GML);
            if (obj is MultiCurve_GML)
                return SerializeToXmlString(obj as MultiCurve_GML);
            if (obj is MultiSurface_GML)
                return SerializeToXmlString(obj as MultiSurface_GML);
            if (obj is MultiPoint_GML)
                return SerializeToXmlString(obj as MultiPoint_GML);
            return "";
        }
        public static string SerializeToXmlString<T>(T obj)
        {
            // The serializer is built for the static type T, so a value held in a base-typed
            // variable is serialized as the base type.
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            // Ustawienia zapisywania GML
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Indent = false,
                OmitXmlDeclaration = true,
                NewLineHandling = NewLineHandling.None
            };

            // Dodaj przestrzeń nazw GML 3.2
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Binds the gml prefix to the GML 3.2 namespace. With no declaration and no
            // indentation, the output is a single-line fragment.
            namespaces.Add("gml", "http://www.opengis.net/gml/3.2");

            using (StringWriter textWriter = new StringWriter())
            using (XmlWriter xmlWriter = XmlWriter.Create(textWriter, settings))
            {
                serializer.Serialize(xmlWriter, obj, namespaces);
                return textWriter.ToString();
            }
        }
        public static BDOT500.GML.Geometry.Geometry_GML Deserialize(string xmlString)
        {
            if (string.IsNullOrEmpty(xmlString))
                return null;
            // Null or empty input returns null before parsing; malformed XML makes XDocument.Parse
            // throw.
            XDocument doc = XDocument.Parse(xmlString);
            XElement root = doc.Root;

            // Only the root's local name is compared, so the namespace plays no part in choosing
            // the type. The chosen XmlSerializer then applies its own namespace rules. Unknown
            // names return null.
            if (root.Name.LocalName == "Point")
                return DeserializeFromXmlString<Point_GML>(xmlString);
            if (root.Name.LocalName == "LineString")
                return DeserializeFromXmlString<LineString_GML>(xmlString);
            if (root.Name.LocalName == "Curve")
                return DeserializeFromXmlString<Curve_GML>(xmlString);
            if (root.Name.LocalName == "Polygon")
                return DeserializeFromXmlString<Polygon_GML>(xmlString);
            if (root.Name.LocalName == "Surface")
                return DeserializeFromXmlString<Surface_GML>(xmlString);
            if (root.Name.LocalName == "MultiCurve")
                return DeserializeFromXmlString<MultiCurve_GML>(xmlString);
            if (root.Name.LocalName == "MultiSurface")
                return DeserializeFromXmlString<MultiSurface_GML>(xmlString);
            if (root.Name.LocalName == "MultiPoint")
                return DeserializeFromXmlString<MultiPoint_GML>(xmlString);
            return null;
        }
        public static T DeserializeFromXmlString<T>(string xmlString)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (StringReader textReader = new StringReader(xmlString))
                {
                    T obj = (T)serializer.Deserialize(textReader);
                    // Types implementing INeedsToRebuild have Rebuild called on the freshly
                    // deserialized object before it is returned.
                    if (obj is INeedsToRebuild)
                        (obj as INeedsToRebuild).Rebuild();
                    return obj;
                }
            }
            catch (InvalidOperationException ex)
            {
                // Dodatkowa obsługa wyjątków (logowanie, wyświetlanie szczegółów, itp.)
                if (ex.InnerException != null)
                {
                    // XmlSerializer wraps the underlying cause in InvalidOperationException, so
                    // the inner message is printed. The exception is then rethrown with its
                    // original stack trace.
                    Console.WriteLine("Inner exception: " + ex.InnerException.Message);
                }
                throw;
            }
        }
    }
}
