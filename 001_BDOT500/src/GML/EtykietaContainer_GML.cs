/*
 * Declares an empty abstract base class with only a protected constructor.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using BDOT500.DataModel;

namespace BDOT500.GML
{
    public abstract class EtykietaContainer_GML{
        protected EtykietaContainer_GML()
        {
        }
    }
}
