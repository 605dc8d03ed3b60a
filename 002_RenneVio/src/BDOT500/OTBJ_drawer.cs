/*
 * Draws OTBJ features. DeOtbj sets line weight, linetype generation and color on the entity, adds
 * a custom hatch, and joins the results into a block on layer RenneVio_OTBJ; when that block
 * completes, the feature data is saved. OTBJ_drawer applies it to an
 * OT_ObiektTrwaleZwiazanyZBudynkami. OTBJ_PG_drawer applies it to a PrezentacjaGraficzna, keeps
 * only the block reference id in Drawn and produces no label.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtbj : Decorators.Decorators
    {
        /// <summary>
        /// Created once per instance in the constructor and re-added on every Decorate; the hatch
        /// gets its own separate DeLineWeight.
        /// </summary>
        private DeLineWeight lineWeight;
        public DeData data;

        private DeHatch hatch;

        public DeItemsJoinAsBlock asBlock;

        /// <summary>
        /// Without a feature, the data is a new DeDataOTZwB of kind wjazdDoPodziemia tagged "OTBJ".
        /// </summary>
        public DeOtbj() : this(new DeDataOTZwB(global::BDOT500.DataModel.OT_RodzajObiektuZwiazanegoZBudynkiem.wjazdDoPodziemia,"OTBJ")) { }

        public DeOtbj(DeData data)
        {
            lineWeight = new DeLineWeight((LineWeight)18);
            this.data = data;
        }

        public DeOtbj(global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami feature) : this(new DeDataFixedOTBx_ZwB(feature, "OTBJ")) { }

        public DeOtbj(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_OT_PrezentacjaGraficzna(pg, "OTBJ")) { }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // The DeContainer for the entity's id is added after initDecorators, so the Clear
            // inside it cannot remove it, and it ends up after asBlock in the list.
            _decorators.Add(new DeContainer(entity.ObjectId));

            return base.Decorate(entity, ref tr);
        }

        protected virtual void initDecorators()
        {
            // Clearing first keeps repeated Decorate calls from stacking up decorators left from
            // earlier runs.
            _decorators.Clear();
            Add(lineWeight);
            Add(new DeLinetypeGeneration());
            Add(new DeBDOT500Color());            

            hatch = new DeCustomHatch("OTBJ");
            hatch.Add(new DeBDOT500Color());
            hatch.Add(new DeLineWeight((LineWeight)18));

            Add(hatch);

            asBlock = new DeItemsJoinAsBlock(this, "OTBJ");
            asBlock.Add(new DeLayer("RenneVio_OTBJ"));
            Add(asBlock);
            
            // Each Decorate creates a fresh asBlock, so Save is attached only to the block join of
            // the current run.
            asBlock.DecorationComplete += data.Save;
        }
    }

    class OTBJ_drawer : OTBx_Linear_drawer_OTZwB
    {
        public OTBJ_drawer(global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature,tr) { }

        protected override Decorator format
        {
            get
            {
                return new DeOtbj(bn as global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami);
            }
        }

    }

    class OTBJ_PG_drawer : OTZwx_PG_drawer
    {
        DeOtbj otbj;
        public OTBJ_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder) : base(feature,tr,"OTBJ",refFinder) { }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            return null;
        }

        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            otbj = new DeOtbj(prezentacja);
            otbj.DecorationComplete += OnDrawComplete;
            return otbj;
        }

        /// <summary>
        /// Same pattern as the OTBI drawer: Drawn ends up holding only the block reference id, read
        /// from the asBlock that Decorate created.
        /// </summary>
        protected void OnDrawComplete(object o, ZWLibrary.EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otbj.asBlock.Reference.ObjectId);
        }
    }
}
