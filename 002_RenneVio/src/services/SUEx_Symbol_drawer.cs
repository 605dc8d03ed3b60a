/*
 * Symbol drawer for GES_UrzadzeniaSiecElektroenergetyczna. Draw reads the device's geometria as a
 * Point and passes it to the point overload. A geometry of any other kind is passed on as null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    internal abstract class SUEx_Symbol_drawer : OT_Symbol_drawer
    {
        protected SUEx_Symbol_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }
        GES_UrzadzeniaSiecElektroenergetyczna urzadzenie => bn as GES_UrzadzeniaSiecElektroenergetyczna;
        public override ErrorStatus Draw()
        {
            var points = urzadzenie.geometria as global::BDOT500.DataModel.Geometry.Point;
            return Draw(points);
        }
    }
}
