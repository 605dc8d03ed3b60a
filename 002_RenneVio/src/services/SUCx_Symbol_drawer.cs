/*
 * Symbol drawer for GES_UrzadzeniaSiecCieplownicza. Draw takes the device's geometria as a Point
 * and hands it to the point overload. A geometry of any other kind arrives there as null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    internal abstract class SUCx_Symbol_drawer : OT_Symbol_drawer
    {
        protected SUCx_Symbol_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }
        GES_UrzadzeniaSiecCieplownicza urzadzenie => bn as GES_UrzadzeniaSiecCieplownicza;
        public override ErrorStatus Draw()
        {
            var points = urzadzenie.geometria as global::BDOT500.DataModel.Geometry.Point;
            return Draw(points);
        }
    }
}
