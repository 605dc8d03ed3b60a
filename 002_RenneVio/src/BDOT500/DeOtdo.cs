/*
 * Draws OTDO structures as polygons filled with a solid hatch in the BDOT500 colour, joined into
 * an "OTDO_" block on layer "RenneVio_OTDO", with drawers for building features and for graphic
 * presentations. The decorator chain is rebuilt on every Decorate call, and the presentation
 * drawer reads the block reference back from the decorator once drawing completes.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    internal class DeOtdo : DeBDOT500Poligon
    {
        public DeItemsJoinAsBlock asBlock;

        /// <summary>
        /// Without a feature, the data is built from the structure kind
        /// OT_RodzajBudowli.kominPrzemyslowy.
        /// </summary>
        public DeOtdo() : this(new DeDataOTRdzB(OT_RodzajBudowli.kominPrzemyslowy, "OTDO"))
        {
        }

        public DeOtdo(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDO"))
        {
        }

        public DeOtdo(DeData data) : base(LineWeight.ByBlock, "OTDO", data)
        {
        }

        public DeOtdo(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDO"))
        {
        }

        /// <summary>
        /// The list is cleared first, so every Decorate call starts from the same chain: the hatch,
        /// then the block joiner, then the container that Decorate appends.
        /// </summary>
        protected virtual void initDecorators()
        {
            _decorators.Clear();

            DeHatch hatch = new DeHatch("SOLID");

            hatch.Add(new DeBDOT500Color());
            Add(hatch);

            asBlock = new DeItemsJoinAsBlock(this, "OTDO_");
            asBlock.Add(new DeLayer("RenneVio_OTDO"));
            Add(asBlock);
            // The data is saved once the block has been created.
            asBlock.DecorationComplete += data.Save;
        }

        /// <summary>
        /// The result of base.Decorate is returned to the caller.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
    }

    internal class OTDO_drawer : OTDx_Linear_drawer
    {
        public OTDO_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeOtdo(bn as OT_Budowle);
    }

    internal class OTDO_PG_drawer : OTDx_PG_drawer
    {
        private DeOtdo otdo;

        public OTDO_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTDO", refFinder)
        {
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            // The instance is kept so that OnDrawComplete can reach its asBlock after drawing.
            otdo = new DeOtdo(prezentacja);
            otdo.DecorationComplete += OnDrawComplete;
            return otdo;
        }

        /// <summary>
        /// Drawn is replaced by the block reference of the decorator that formatof created last.
        /// </summary>
        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otdo.asBlock.Reference.ObjectId);
        }
    }
}
