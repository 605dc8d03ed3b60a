/*
 * Reader for EGIB GML files; its only change to Features_GML_Reader is a serializer rooted at
 * EGIB_Features_GML.
 */
using BDOT500.DataModel.EGIB;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGIB_GML_Reader : Features_GML_Reader
    {
        public EGIB_GML_Reader(string filePath) : base(filePath)
        {
        }

        protected override XmlSerializer createSerializer()
        {
            return new XmlSerializer(typeof(EGIB_Features_GML));
        }
    
    }
}
