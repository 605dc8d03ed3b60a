/*
 * Decorates elevation points coded OTRS. DeOtrsPunkt draws the OTRS symbol from the points
 * repository with BDOT500 colouring and takes its data from one of three sources: an elevation
 * provider through DeDataOTRS, a fixed OT_Rzedna, or a graphic presentation. DeDataOTRS builds the
 * feature from the block reference position and the provider's current elevation. DeOtrsEtykieta
 * draws the block label either from a user-input elevation or, in its transaction form, with only
 * the transaction stored.
 */
using BDOT500;
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Klasa dekoracji rzędnej punktu
    /// </summary>
    internal class DeOtrsPunkt : DePunkt
    {
        /// <summary>
        /// All constructors chain to the DeData one, which adds the single colour decorator.
        /// </summary>
        public DeOtrsPunkt(IElevationProvider elevation)
           : this(new DeDataOTRS(elevation))
        {

        }
        public DeOtrsPunkt(global::BDOT500.DataModel.OT_Rzedna rzedna)
            :this(new DeDataFixedOTRzedna(rzedna, "OTRS"))
        {
        }
        /// <summary>
        /// pointsRepo.Get is cast with as, so a template of another type is passed to the base as
        /// null.
        /// </summary>
        public DeOtrsPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("OTRS") as global::BDOT500.Model.BDOT_Punkt, data, "OTRS")
        {
            Add(new DeBDOT500Color());
        }
        public DeOtrsPunkt(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTRS"))
        {

        }
    }
    internal class DeDataOTRS : DeData
    {
        /// <summary>
        /// Read only when FeatureData is built, so the elevation saved is the provider's value at
        /// that moment.
        /// </summary>
        IElevationProvider elevation;
        protected override string kod => "OTRS";

        public DeDataOTRS(IElevationProvider elevation)            
        {
            this.elevation = elevation;
        }


        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                // The decorated entity e is taken as a block reference, and it becomes null for
                // other entity types before geometryProvider.Point is called.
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
                // Unlike the OTRN data, no rodzajRzednej is assigned here, so the kind stays
                // whatever FeatureDataGenerator produced. Example: provider elevation 87.4 gives
                // rzedna 87.4 at the block's point.
                var feature = ((global::BDOT500.Services.FeatureDataProvider)new global::BDOT500.Services.FeatureDataGenerator(kod, point)).Get() as global::BDOT500.DataModel.OT_Rzedna;
                feature.rzedna = elevation.Elevation;
                return feature;
            }
        }
    }
    /// <summary>
    /// Klasa służąca do utoworzenia klasy etykiety dekoracji rzędnych 
    /// </summary>
    class DeOtrsEtykieta : DeBlockEtykieta
    {
        IElevationProvider elevation;

        /// <summary>
        /// The provider is cast directly to UserInputElevation, so any other IElevationProvider
        /// throws InvalidCastException here, before the constructor body runs.
        /// </summary>
        public DeOtrsEtykieta(IElevationProvider elevation, string SymbolPath) : base("OTRS_Etykieta",SymbolPath, (TextProvider)(services.ElevationProvider.UserInputElevation)elevation,new DeDataLabel_OT("OTRS"),"OTRS")
        {
            this.elevation = elevation;
            Add(new DeBDOT500Color());
            // The label is scaled by the project's ScaleMultiplier setting.
            Add(new DeScale(global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleMultiplier));
        }

        /// <summary>
        /// Adds no colour or scale decorators and leaves elevation null. Callers set position,
        /// justification, rotation and content.
        /// </summary>
        public DeOtrsEtykieta(ZwSoft.ZwCAD.DatabaseServices.Transaction tr, string SymbolPath) : base("OTRS_Etykieta",SymbolPath, "OTRS")
        {
            this.tr = tr;
        }

        protected override string AttributeName => "OTRS";
    }
}
