/*
 * Draws an OTWW slope presentation by setting Itemformat before handing off to the slope drawer.
 * Plain geometry uses the top-edge group with the application linetype path, and multicurves use
 * the perpendicular-line style.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using System.Collections.Generic;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Point = BDOT500.DataModel.Geometry.Point;

namespace RenneVio.BDOT500
{
    internal class OTWW_PG_drawer : OT_Skarpa_PG_drawer
    {
        public OTWW_PG_drawer(PrezentacjaGraficzna pg, Transaction tr, ReferencedFinderById featureFinder)
            : base(pg, tr, "OTWW", featureFinder)
        { }

        public override ErrorStatus Draw(GeometryBase geometry)
        {
            // Itemformat is set before the base call so that the base Draw sees the top-edge
            // style.
            Itemformat = new DeOtwwTop(PlugInApplication.Appdata.LinetypesPath);
            return base.Draw(geometry);
        }

        public override ErrorStatus Draw(MultiCurve multicurve, ref List<Entity> entities)
        {
            Itemformat = new DeOtwwPerpLine();
            // The base return value is ignored and this overload reports OK. The entities list is
            // passed on by ref.
            base.Draw(multicurve, ref entities);
            return ErrorStatus.OK;
        }
    }
}
