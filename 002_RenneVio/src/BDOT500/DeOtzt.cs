/*
 * Builds the OTZK style as a DeOtzx at 0.18 mm, adding an OTZK custom hatch and a block. The
 * default data source reads the entity as a block reference and gets its boundary through the
 * current transaction tr.
 */
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeOtzt : DeOtzx
    {
        public DeOtzt(string ltpath) : this(ltpath, new DeDataOTZT()) { }
        public DeOtzt(string ltpath, DeData data) : base("OTZT", ltpath, LineWeight.LineWeight018, "OTZT", data) { }
        public DeOtzt(string ltpath, OT_ZagospodarowanieTerenu feature) : this(ltpath, new DeDataFixedOTZx(feature, "OTZT")) { }
        public DeOtzt(string ltpath, PrezentacjaGraficzna feature) : this(ltpath, new DeDataFixed_PG(feature, "OTZT")) { }

        /// <summary>
        /// The base decorators go first. The hatch is given its BDOT500 colour and 0.18 mm
        /// lineweight before it is added, and AddBlock is called last.
        /// </summary>
        public override void initDecorators()
        {
            base.initDecorators();
            hatch = new DeCustomHatch("OTZT");
            hatch.Add(new DeBDOT500Color());
            hatch.Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(hatch);
            AddBlock();
        }
    }

    internal class DeDataOTZT : DeData
    {
        protected override string kod => "OTZT";

        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                // A non-block entity reaches BoundaryFromBlock as a null br.
                BlockReference br = e as BlockReference;
                return geometryProvider.BoundaryFromBlock(br, tr);
            }
        }
    }
}
