/*
 * Builds OTWG slope drawings for water features. DeOtwg is a slope decorator, and its three
 * override hooks each return a fresh decorator for the top, bottom and perpendicular parts. The
 * top and bottom parts use the OTWG linetype path; the perpendicular part does not. The
 * presentation drawer instead swaps its Itemformat before calling the base Draw: the top style for
 * a single geometry and the perpendicular style for a multicurve.
 */
using BDOT500;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtwg : DeSlope
    {
        public DeOtwg(string linpath, DeData data, Polygon polygon = null) : base(linpath, "OTWG", data, null)
        {
        }

        public DeOtwg(string linpath) : this(linpath, new DeOtwgData())
        {
        }

        /// <summary>
        /// feature is dereferenced here for its geometry, so it must not be null.
        /// </summary>
        public DeOtwg(string linpath, OT_Wody feature) : this(linpath, new DeDataFixedOT_Wody(feature, "OTWG"), feature.geometria as Polygon)
        {
        }

        /// <summary>
        /// Each hook call builds a new decorator from the stored linpath.
        /// </summary>
        protected override Decorator GetTopDecorator()
        {
            return new DeOtwgTop(linpath);
        }

        protected override Decorator GetBottomDecorator()
        {
            return new DeOtwgBottom(linpath);
        }

        protected override Decorator GetPerpDecorator()
        {
            return new DeOtwgPerpLine();
        }
    }

    class DeOtwgTop : DeBDOT500Poligon
    {
        public DeOtwgTop(string linpath) : base("OTWG",linpath, LineWeight.LineWeight018)
        {
        }
    }

    class DeOtwgBottom : DeBDOT500Poligon
    {
        public DeOtwgBottom(string linpath) : base("OTWG", linpath, LineWeight.LineWeight018)
        {
        }
    }

    class DeOtwgPerpLine : DeBDOT500Poligon
    {
        /// <summary>
        /// Takes no linetype path, unlike the top and bottom parts.
        /// </summary>
        public DeOtwgPerpLine() : base(LineWeight.LineWeight018, "OTWG")
        {
        }
    }

    public class DeOtwgData : DeSlopeData
    {
        /// <summary>
        /// The only thing this data class sets is the OTWG code.
        /// </summary>
        protected override string kod => "OTWG";
    }

    class OTWG_drawer : OT_Skarpa_drawer
    {
        public OTWG_drawer(OT_Wody feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// bn is cast with as, so a bn that is not OT_Wody is passed on as null.
        /// </summary>
        protected override Decorator format => new DeOtwg(PlugInApplication.Appdata.LinetypesPath, bn as OT_Wody);

    }

    class OTWG_PG_drawer : OT_Skarpa_PG_drawer
    {
        public OTWG_PG_drawer(PrezentacjaGraficzna pg, Transaction tr, ReferencedFinderById featureFinder) : base(pg, tr, "OTWG", featureFinder)
        {
        }

        public override ErrorStatus Draw(GeometryBase geometry)
        {
            // Itemformat is set before the base call so that the base draws this geometry in the
            // top style. It stays set after the call returns.
            Itemformat = new DeOtwgTop(PlugInApplication.Appdata.LinetypesPath);
            return base.Draw(geometry);
        }

        public override ErrorStatus Draw(MultiCurve multicurve, ref List<Entity> entities)
        {
            // Multicurves switch to the perpendicular style. The base result is discarded and OK
            // is always returned.
            Itemformat = new DeOtwgPerpLine();
            base.Draw(multicurve, ref entities);
            return ErrorStatus.OK;
        }
    }
}
