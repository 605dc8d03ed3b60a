/*
 * Holds the OTDI decorator, data reader and label. DeOtdiPunkt places the OTDI point definition in
 * BDOT500 colour. When decoration completes, it marks a block label built from the OTDI template
 * with the fixed text "ib". DeDataOtdi picks the geometry by entity kind. DeOtdiEtykieta is that
 * label, and it reads its data under the OTDI code.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Point = BDOT500.DataModel.Geometry.Point;

namespace RenneVio.BDOT500
{
    class DeOtdiPunkt : RenneVio.services.DePunkt
    {
        DeEtykieta label;
        /// <summary>
        /// The default uses DeDataOtdi, so a block reference resolves to point geometry.
        /// </summary>
        public DeOtdiPunkt():this(new DeDataOtdi())
        {
        }

        public DeOtdiPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("OTDI") as global::BDOT500.Model.BDOT_Punkt, data, "OTDI")
        {
            Add(new DeBDOT500Color());

            // The label is built once per decorator, and the subscription means every completed
            // decoration calls its Mark.
            label = new DeOtdiEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTDI"), new FixedText("ib"));
            DecorationComplete += label.Mark;
        }
        public DeOtdiPunkt(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDI")) { }
        public DeOtdiPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTDI")) { }
    }

    /// <summary>
    /// Other-structure (innaBudowla) data whose geometry type depends on the entity kind.
    /// </summary>
    class DeDataOtdi : DeDataOTRdzB
    {
        public DeDataOtdi():base(OT_RodzajBudowli.innaBudowla, "OTDI")
        {

        }

        protected override string kod => "OTDI";
        

        /// <summary>
        /// Example: a block reference gives a point, a closed polyline gives a surface, and an open
        /// polyline gives a line. Any other entity, such as a circle, gives null.
        /// </summary>
        public override GeometryBase geometry {
            get {
                if (e is BlockReference)
                {
                    BlockReference blockReference = e as BlockReference;
                    return geometryProvider.Point(blockReference);
                }

                Polyline polyline = e as Polyline;

                // The closed case must be tested before the plain polyline case, because a closed
                // polyline would also match that one.
                if (polyline != null && polyline.Closed)
                    return geometryProvider.Surface(polyline);

                if(polyline!= null)
                    return geometryProvider.Line(polyline);

                return null;
            }            
        }
    }

    class DeOtdiEtykieta : DeBlockEtykieta
    {
        public DeOtdiEtykieta(string SymbolPath, TextProvider contents) : base("OTDI_Etykieta", SymbolPath, contents, new DeDataLabel_OT("OTDI"), "OTDI")
        {
            Add(new DeBDOT500Color());
        }
        /// <summary>
        /// The attribute name is the same as the feature code.
        /// </summary>
        protected override string AttributeName => "OTDI";
    }
}
