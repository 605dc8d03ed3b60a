/*
 * Draws the OTZG point symbol using the BDOT_Punkt stored under OTZG in the plug-in points
 * repository, coloured RGB 0,128,0. The nested default data source turns the block reference e
 * into point geometry.
 */
using BDOT500.DataModel;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    class DeOtzgPunkt : DePunkt
    {
        public DeOtzgPunkt() : this(new DeDataOtzg()) { }

        public DeOtzgPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OTZG") as BDOT_Punkt,
                        data, "OTZG")
        {
            // The colour is a fixed RGB value, unlike the BDOT500 colour decorator used by the
            // OTZI symbol.
            Add(new DeColor(R: 0, G: 128, B: 0));
        }
        public DeOtzgPunkt(OT_ZagospodarowanieTerenu feature) : this(new DeDataFixedOTZx(feature, "OTZG")) { }
        public DeOtzgPunkt(PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTZG")) { }

        /// <summary>
        /// This class is nested and private, so only the parameterless constructor above can create
        /// it.
        /// </summary>
        class DeDataOtzg : DeData
        {
            public override global::BDOT500.DataModel.Geometry.GeometryBase geometry => geometryProvider.Point(e as ZwSoft.ZwCAD.DatabaseServices.BlockReference);
            protected override string kod => "OTZG";
        }
    }
}
