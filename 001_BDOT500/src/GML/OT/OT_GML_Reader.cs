/*
 * Reads OT feature files: only the serializer is swapped, so the inherited Load deserializes
 * OT_Features_GML and unwraps its members.
 */
using System.Xml.Serialization;

namespace BDOT500.GML.OT
{
    public class OT_GML_Reader : Features_GML_Reader
    {
        public OT_GML_Reader(string filePath) : base(filePath)
        {
        }

        /// <summary>
        /// Reads OT_Features_GML, the collection BDOT_GML_Writer writes.
        /// </summary>
        protected override XmlSerializer createSerializer()
        {
            return new XmlSerializer(typeof(OT_Features_GML));
        }
    }
}
