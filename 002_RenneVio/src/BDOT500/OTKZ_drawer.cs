/*
 * Styles an OT_Komunikacja as OTKZ by the type of its geometria: polygons get DeOtkzPoligon and
 * curves DeOtkzLine, both with a DeDataFixedOTKom tagged OTKZ, and other geometry yields null.
 * Unlike OTKZ_PG_drawer, this class attaches no completion handler to replace Drawn with the block
 * reference.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class OTKZ_drawer : OTKx_Linear_drawer
    {
        public OTKZ_drawer(OT_Komunikacja feature, Transaction tr)
            : base(feature, tr) {}
        protected override Decorator format
        {
            get
            {
                if (komunikacja.geometria is global::BDOT500.DataModel.Geometry.Polygon)
                    return new DeOtkzPoligon(PlugInApplication.Appdata.LinetypesPath,
                                             new DeDataFixedOTKom(komunikacja, "OTKZ"));
                else if (komunikacja.geometria is global::BDOT500.DataModel.Geometry.Curve)
                    return new DeOtkzLine(PlugInApplication.Appdata.LinetypesPath,
                                          PlugInApplication.Appdata.LinetypesPartsTemplates,
                                          new DeDataFixedOTKom(komunikacja, "OTKZ"));
                else
                    return null;
            }
        }
    }
}
