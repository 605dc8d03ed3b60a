/*
 * Feature base that stores a data-model graphic presentation, marked XmlIgnore so it is never
 * written to XML directly.
 */
using System.Xml.Serialization;
using BDOT500.DataModel;

namespace BDOT500.GML
{
    public class PrezentacjaGraficzna_base_GML : FeatureBase_GML
    {
        public PrezentacjaGraficzna_base_GML(PrezentacjaGraficzna pg)
        {
            this.prezentacjaGraficzna = pg;
        }

        [XmlIgnore]
        public PrezentacjaGraficzna prezentacjaGraficzna { get; set; }
    }
}
