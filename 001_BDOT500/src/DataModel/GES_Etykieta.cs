/*
 * A label subtype that forwards both constructors to Etykieta and adds nothing of its own.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public class GES_Etykieta : Etykieta
    {
        public GES_Etykieta(Geometry.Point position) : base(position)
        {
        }
        public GES_Etykieta() : base()
        {

        }
    }
}
