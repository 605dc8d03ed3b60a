/*
 * Builds the OTDF point-symbol decorator. The DeData overload looks up the OTDF point definition
 * in pointsRepo and hands it to DePunkt. Only the OT_Budowle path also adds the BDOT500 colour
 * decorator.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class DeOtdfPunkt : DePunkt
    {
        public DeOtdfPunkt():this(new DeDataOtdf()) {}

        public DeOtdfPunkt(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDF"))
        {
            Add(new DeBDOT500Color());
        }

        /// <summary>
        /// The 'as' cast yields null if the repository entry for "OTDF" is not a BDOT_Punkt.
        /// </summary>
        public DeOtdfPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("OTDF") as global::BDOT500.Model.BDOT_Punkt, data, "OTDF") { }

        public DeOtdfPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDF")) { }

        /// <summary>
        /// Reads OTDF data from the drawing. The geometry is the point of the drawn block
        /// reference, and any other entity type reaches geometryProvider as null.
        /// </summary>
        private class DeDataOtdf : DeData
        {
            public override GeometryBase geometry => geometryProvider.Point(e as BlockReference);
            protected override string kod => "OTDF";
            public DeDataOtdf() { }
        }
    }

}
