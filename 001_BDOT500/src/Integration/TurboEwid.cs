/*
 * Recognises a TurboEwid XML file from a comment near its top. IsTurboEwid reads the file node by
 * node and inspects only the first comment that appears before the root element. It returns true
 * when that comment contains "TurboEWID", matched case-sensitively. Reaching the first element, or
 * the end of the file, without a match returns false.
 */
using System.IO;
using System.Xml;

namespace BDOT500.Integration
{
    public class TurboEwid
    {
        /// <summary>
        /// Sprawdza czy podany plik jest plikiem w formacie TurboEwid
        /// </summary>
        /// <param name="path">œcie¿ka do pliku</param>
        public static bool IsTurboEwid(string path)
        {
            string head = null;
            using (Stream stream = File.OpenRead(path))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Comments must be kept, because the detection relies on a comment node.
                settings.IgnoreComments = false;
                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    while (reader.Read())
                    {
                        // Once head is set, later comments are ignored, so only the first comment
                        // counts.
                        if (reader.NodeType == XmlNodeType.Comment && head == null)
                        {
                            head = reader.Value.Trim();
                            if (head.Contains("TurboEWID"))
                                return true;

                        }
                        // The root element ends the search, so comments inside the document body
                        // are never examined.
                        if (reader.NodeType == XmlNodeType.Element)
                            break;
                    }
                }
            }
            return false;
        }
    }
}
