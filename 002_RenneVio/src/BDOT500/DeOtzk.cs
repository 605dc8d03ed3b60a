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
    internal class DeOtzk : DeOtzx
    {
        public DeOtzk(string ltpath) : this(ltpath, new DeDataOTZK()) { }
        public DeOtzk(string ltpath, DeData data) : base("OTZK", ltpath, LineWeight.LineWeight018, "OTZK", data) { }
        public DeOtzk(string ltpath, OT_ZagospodarowanieTerenu feature) : this(ltpath, new DeDataFixedOTZx(feature, "OTZK")) { }
        public DeOtzk(string ltpath, PrezentacjaGraficzna feature) : this(ltpath, new DeDataFixed_PG(feature, "OTZK")) { }

        /// <summary>
        /// The base decorators go first. The hatch is given its BDOT500 colour and 0.18 mm
        /// lineweight before it is added, and AddBlock is called last.
        /// </summary>
        public override void initDecorators()
        {
            base.initDecorators();
            hatch = new DeCustomHatch("OTZK");
            hatch.Add(new DeBDOT500Color());
            hatch.Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(hatch);
            AddBlock();
        }
    }

    internal class DeDataOTZK : DeData
    {
        protected override string kod => "OTZK";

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
