/*
 * A label subtype that only forwards both constructors to Etykieta and adds no members of its own.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public class OT_Etykieta : Etykieta
    {
        public OT_Etykieta(Geometry.Point position) : base(position)
        {
            
        }
        public OT_Etykieta() : base()
        {

        }
    }
}
