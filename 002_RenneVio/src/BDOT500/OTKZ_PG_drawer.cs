/*
 * Presents a PrezentacjaGraficzna as OTKZ with no text or labels, choosing the decorator by
 * geometry type. Polygons get DeOtkzPoligon, curves get DeOtkzLine with paths from the application
 * data, and other geometry gets null. Only the curve case hooks OnDrawComplete, which swaps Drawn
 * for the joined block reference.
 */
using BDOT500;
using BDOT500.Services;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.BDOT500
{
    class OTKZ_PG_drawer : OTKx_PG_drawer
    {
        DeOtkzLine otkz;
        public OTKZ_PG_drawer(PrezentacjaGraficzna pg, Transaction tr, FeatureDataProvider refFinder = null)
            : base(pg, tr, "OTKZ", refFinder) {}

        protected override TextProvider content => null;

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            // global:: is needed because inside RenneVio.BDOT500 a bare BDOT500 would resolve to
            // that namespace, and the full name also keeps these types apart from the CAD Curve
            // type. Polygon is tested first.
            if (geom is global::BDOT500.DataModel.Geometry.Polygon)
                return new DeOtkzPoligon(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            else if (geom is global::BDOT500.DataModel.Geometry.Curve)
            {
                otkz = new DeOtkzLine(PlugInApplication.Appdata.LinetypesPath,
                                               PlugInApplication.Appdata.LinetypesPartsTemplates, prezentacja);
                otkz.DecorationComplete += OnDrawComplete;
                return otkz;
            }
            else
                return null;
        }

        protected void OnDrawComplete(object sender, ZWLibrary.EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otkz.asBlock.Reference.ObjectId);
        }
    }
}
