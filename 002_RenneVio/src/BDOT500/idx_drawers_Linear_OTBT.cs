/*
 * Outline styling and drawers for the OTBZ symbol. DeOtbz draws a polygon using the OTBZ line type
 * from the given line-type path at 0.18 mm weight. Its attribute data depends on the source: a
 * default block kind, a fixed OT_BlokBudynku, or a graphic presentation. OTBZ_drawer and
 * OTBZ_PG_drawer each build a new DeOtbz whenever they are asked for their format, and neither
 * adds a label.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Internal;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    //Obrys wewnętrzny, _ZB_ widok z przodu
    class DeOtbz : DeBDOT500Poligon
    {
        /// <summary>
        /// Without a feature, the data is a DeDataOTBuB preset to przejazdPrzezBudynek, so new
        /// objects get that block kind.
        /// </summary>
        public DeOtbz(string linpath) 
            : this(linpath, new DeDataOTBuB(OT_RodzajBloku.przejazdPrzezBudynek, "OTBZ"))
        {

        }
        public DeOtbz(string linpath, DeData data)
            : base("OTBZ", linpath, LineWeight.LineWeight018, data)
        {
        }
        public DeOtbz(string linpath, OT_BlokBudynku feature) : this(linpath, new DeDataFixedOTBx(feature, "OTBZ")) { }
        public DeOtbz(string linpath, PrezentacjaGraficzna feature) : this(linpath, new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTBZ")) { }
    }
    //CADA00032265 - Obrys wewnetrzny Z kondygnacji widok z przodu
    internal class OTBZ_drawer : OTBx_Linear_drawer
    {
        public OTBZ_drawer (OT_BlokBudynku feature, Transaction tr) : base(feature, tr) { }
        protected override Decorator format
        {
            get
            {
                return new DeOtbz(PlugInApplication.Appdata.LinetypesPath, bn as OT_BlokBudynku);
            }
        }
    }
    internal class OTBZ_PG_drawer : OTBx_PG_drawer
    {
        public OTBZ_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null)
            :base(feature, tr, "OTBZ", refFinder)
        {
        }
        /// <summary>
        /// Returns null for every label, so this drawer creates no label decorator.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// The geometry argument is ignored; every call builds a new DeOtbz from the same
        /// presentation and line-type path.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtbz(PlugInApplication.Appdata.LinetypesPath, bn as PrezentacjaGraficzna);
        }
    }
}
