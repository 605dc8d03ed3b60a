/*
 * Builds the OTZC style as a DeOtzx at 0.18 mm, adding an OTZC custom hatch and a block. The
 * default data source reads the entity as a block reference and gets its boundary through the
 * current transaction tr.
 */
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeOtzc : DeOtzx
    {
        public DeOtzc(string ltpath) : this(ltpath, new DeDataOTZC()) { }
        public DeOtzc(string ltpath, DeData data) : base("OTZC", ltpath, LineWeight.LineWeight018, "OTZC", data) { }
        public DeOtzc(string ltpath, OT_ZagospodarowanieTerenu feature) : this(ltpath, new DeDataFixedOTZx(feature, "OTZC")) { }
        public DeOtzc(string ltpath, PrezentacjaGraficzna feature) : this(ltpath, new DeDataFixed_PG(feature, "OTZC")) { }

        /// <summary>
        /// The base decorators are set up first. The hatch gets its own BDOT500 colour and 0.18 mm
        /// lineweight before it is added, and AddBlock runs after the hatch is added.
        /// </summary>
        public override void initDecorators()
        {
            base.initDecorators();
            hatch = new DeCustomHatch("OTZC");
            hatch.Add(new DeBDOT500Color());
            hatch.Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(hatch);
            AddBlock();
        }
    }

    internal class DeDataOTZC : DeData
    {
        protected override string kod => "OTZC";
        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                // A non-block entity gives a null br, which is still passed to BoundaryFromBlock.
                BlockReference br = e as BlockReference;
                return geometryProvider.BoundaryFromBlock(br, tr);
            }
        }
    }
}
