/*
 * Decorates elevation points coded OTRN. DeOtrnPunkt draws the OTRN symbol from the points
 * repository with BDOT500 colouring. Its data comes either from DeDataOTRN, which builds an
 * OT_Rzedna from a block reference and an elevation provider, or from fixed feature or
 * presentation data. DeOtrnEtykieta draws the block label. Its provider form reads the text from
 * the elevation provider and scales by the project multiplier, while its transaction form only
 * stores the transaction.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Klasa dekoracji rzędnej punktu
    /// </summary>
    internal class DeOtrnPunkt : DePunkt
    {
        /// <summary>
        /// Every constructor chains to the DeData one, so the colour decorator is added exactly
        /// once.
        /// </summary>
        public DeOtrnPunkt(IElevationProvider elevation)
            :this(new DeDataOTRN(elevation))
        {

        }
        public DeOtrnPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OTRN") as global::BDOT500.Model.BDOT_Punkt, data,"OTRN")
        {
                Add(new DeBDOT500Color());
        }
        public DeOtrnPunkt(global::BDOT500.DataModel.OT_Rzedna feature):this(new DeDataFixedOTRzedna(feature, "OTRN"))
        {

        }
        public DeOtrnPunkt(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTRN"))
        {

        }
    }
    internal class DeDataOTRN : DeData
    {
        /// <summary>
        /// Read each time FeatureData is requested, so the value saved is the one current at save
        /// time rather than at construction.
        /// </summary>
        IElevationProvider elevation;
        protected override string kod => "OTRN";

        public DeDataOTRN(IElevationProvider elevation)
        {
            this.elevation = elevation;
        }


        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                // The decorated entity is taken as a block reference. For any other entity type,
                // bref is null when it is passed to geometryProvider.Point.
                var bref = e as ZwSoft.ZwCAD.DatabaseServices.BlockReference;
                var point = geometryProvider.Point(bref);
                return point;
            }
        }

        protected override global::BDOT500.DataModel.FeatureBase FeatureData
        {
            get
            {
                global::BDOT500.DataModel.Geometry.GeometryBase point = geometry;
                // Example: a block whose provider reports 101.25 gives an OT_Rzedna at the block's
                // point with rzedna 101.25 and kind rzednaNaturalna.
                var feature = ((global::BDOT500.Services.FeatureDataProvider)new global::BDOT500.Services.FeatureDataGenerator(kod, point)).Get() as global::BDOT500.DataModel.OT_Rzedna;
                feature.rzedna = elevation.Elevation;
                // Elevations entered here are always given the kind "rzednaNaturalna".
                feature.rodzajRzednej = global::BDOT500.DataModel.OT_RodzajRzednej.rzednaNaturalna;
                return feature;
            }
        }
    }
    /// <summary>
    /// Klasa służąca do utoworzenia klasy etykiety dekoracji rzędnych 
    /// </summary>
    class DeOtrnEtykieta : DeBlockEtykieta
    {
        
        /// <summary>
        /// elevation as TextProvider lets the provider also supply the label text, and null is
        /// passed if it does not implement TextProvider.
        /// </summary>
        public DeOtrnEtykieta(IElevationProvider elevation ,string SymbolPath): base("OTRN_Etykieta",SymbolPath, elevation as TextProvider,new DeDataLabel_OT("OTRN"),"OTRN")
        {
            Add(new DeBDOT500Color());
            // The label is scaled by the project's ScaleMultiplier setting.
            Add(new DeScale(global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleMultiplier));

        }
        /// <summary>
        /// Adds no colour or scale decorators and only stores the transaction. The presentation
        /// drawer sets the position, justification, rotation and content on the result.
        /// </summary>
        public DeOtrnEtykieta(ZwSoft.ZwCAD.DatabaseServices.Transaction tr, string SymbolPath) : base("OTRN_Etykieta",SymbolPath, "OTRN")
        {
            this.tr = tr;
        }

        protected override string AttributeName => "OTRN";

    }
}
