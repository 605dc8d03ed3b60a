/*
 * Draws the OTZL point symbol using the BDOT_Punkt stored under OTZL in the plug-in points
 * repository, coloured RGB 0,128,0. DeDataOtzl turns the block reference e into point geometry.
 */
using BDOT500.DataModel;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtzlPunkt : DePunkt
    {
        public DeOtzlPunkt() : this(new DeDataOtzl()) { }

        public DeOtzlPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OTZL") as BDOT_Punkt,
                        data, "OTZL")
        {
            Add(new DeColor(R: 0, G: 128, B: 0));
        }
        public DeOtzlPunkt(OT_ZagospodarowanieTerenu feature) : this(new DeDataFixedOTZx(feature, "OTZL")) { }
        public DeOtzlPunkt(PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTZL")) { }
    }

    class DeDataOtzl : DeData
    {
        /// <summary>
        /// The as-cast passes null to Point when e is not a block reference.
        /// </summary>
        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry => geometryProvider.Point(e as ZwSoft.ZwCAD.DatabaseServices.BlockReference);
        protected override string kod => "OTZL";
    }
}
