/*
 * Abstract XML wrapper that keeps a data-model label in Original, excluded from serialization; the
 * parameterless constructor wraps a new empty label.
 */
using System.Xml.Serialization;
using BDOT500.DataModel;

namespace BDOT500.GML
{
    public abstract class Etykieta_base_GML
    {
        public Etykieta_base_GML() : this(new Etykieta()){}

        public Etykieta_base_GML(Etykieta e){
            this.Original = e;
        }

        [XmlIgnore]
        public Etykieta Original { get; set; }
    }
}
