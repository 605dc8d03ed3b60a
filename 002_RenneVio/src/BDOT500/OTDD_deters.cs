/*
 * Holds the OTDD decorator and data readers. DeOtddPunkt places the OTDD point definition from
 * pointsRepo, and every constructor path adds BDOT500 colour. DeDataOtdd takes the entity's
 * boundary as geometry. DeDataOtddPunkt reuses its kind and code but takes the point of a block
 * reference instead.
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

    class DeOtddPunkt : RenneVio.services.DePunkt
    {
        /// <summary>
        /// The default reads point geometry through DeDataOtddPunkt, not the boundary reader.
        /// </summary>
        public DeOtddPunkt() : this(new DeDataOtddPunkt())
        {
        }

        public DeOtddPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("OTDD") as global::BDOT500.Model.BDOT_Punkt, data, "OTDD")
        {
            Add(new DeBDOT500Color());
        }

        public DeOtddPunkt(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDD")) { }

        public DeOtddPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTDD")) { }   
    }

    /// <summary>
    /// Support (podpora) data read from the drawing, limited to that construction kind.
    /// </summary>
    class DeDataOtdd : DeDataOTRdzB
    {
        public DeDataOtdd():base(OT_RodzajBudowli.podpora, "OTDD")
        {

        }

        /// <summary>
        /// Uses the transaction as well, while the point form works from the block reference alone.
        /// </summary>
        public override GeometryBase geometry => geometryProvider.Boundary(e, tr);

        protected override string kod => "OTDD";     
    }


    class DeDataOtddPunkt : DeDataOtdd
    {
        /// <summary>
        /// A non-block entity casts to null here.
        /// </summary>
        public override GeometryBase geometry => geometryProvider.Point((e as BlockReference));
    }
}
