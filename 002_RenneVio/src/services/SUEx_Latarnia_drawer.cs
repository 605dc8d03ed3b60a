/*
 * Base for drawers of GES_UrzadzeniaSiecElektroenergetyczna. It exposes the device's geometria as
 * geometry, so GES_drawer's Draw dispatches on that geometry's kind.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    internal abstract class SUEx_Latarnia_drawer : GES_drawer
    {
        public SUEx_Latarnia_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr) : base(feature, tr) { }
        protected GES_UrzadzeniaSiecElektroenergetyczna urządzenie => bn as GES_UrzadzeniaSiecElektroenergetyczna;
        protected override GeometryBase geometry => urządzenie.geometria;
    }
}
