/*
 * Reads a GESUT GML file by giving the shared reader a serializer for the GES_Features_GML root
 * type.
 */
using BDOT500.Services;
using System.Xml.Serialization;

namespace BDOT500.GML.GESUT
{
	public class GES_GML_Reader: Features_GML_Reader
	{
		public GES_GML_Reader(string filePath) : base(filePath) { }

		protected override XmlSerializer createSerializer()
		{
			return new XmlSerializer(typeof(GES_Features_GML));
		}
	}
}
