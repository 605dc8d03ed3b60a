/*
 * Draws OTBI features as a polygon outline plus an inner polyline that is given linpath, and joins
 * them into one block on layer RenneVio_OTBI. DeOtbi builds this decorator chain each time
 * Decorate runs. OTBI_drawer applies it to an OT_ObiektTrwaleZwiazanyZBudynkami, and
 * OTBI_PG_drawer applies it to a PrezentacjaGraficzna. The feature data is saved through data.Save
 * when the block join raises DecorationComplete. The PG drawer then keeps only the block
 * reference's id in Drawn.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtbi : Decorators.Decorators
    {
        /// <summary>
        /// Handed to the inner polyline decorator; both drawers below pass
        /// PlugInApplication.Appdata.LinetypesPath.
        /// </summary>
        private string linpath;
        public DeData data;
        public DeItemsJoinAsBlock asBlock;

        /// <summary>
        /// Without a feature, the data is a new DeDataOTZwB of kind wiatrolap tagged "OTBI".
        /// </summary>
        public DeOtbi(string linpath) : this(linpath, new DeDataOTZwB(global::BDOT500.DataModel.OT_RodzajObiektuZwiazanegoZBudynkiem.wiatrolap,"OTBI")) { }

        public DeOtbi(string linpath, DeData data)
        {
            this.linpath = linpath;
            this.data = data;
        }

        public DeOtbi(string linpath, global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami feature) : this(linpath, new DeDataFixedOTBx_ZwB(feature, "OTBI")) { }

        public DeOtbi(string linpath, global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(linpath, new DeDataFixed_OT_PrezentacjaGraficzna(pg, "OTBI")) { }


        /// <summary>
        /// The chain is built here and not in a constructor, so asBlock and its Save handler exist
        /// only once Decorate has been called.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            return base.Decorate(entity, ref tr);
        }

        protected virtual void initDecorators()
        {
            var poligon = new DePoligon((LineWeight)18, "OTBI");
            poligon.Add(new DeBDOT500Color());

            var polyline = new DeInternalPoligon(1d, "OTBI_1", linpath, (LineWeight)18);
            polyline.Add(new DeBDOT500Color());

            Add(poligon);
            Add(polyline);

            // asBlock receives this whole decorator and is added after the polygon and the
            // polyline, so it holds both when it joins them.
            asBlock = new DeItemsJoinAsBlock(this, "OTBI");
            asBlock.DecorationComplete += data.Save;
            asBlock.Add(new DeLayer("RenneVio_OTBI"));

            Add(asBlock);
        }
    }

    class OTBI_drawer : OTBx_Linear_drawer_OTZwB
    {
        public OTBI_drawer(global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature,tr) { }

        protected override Decorator format
        {
            get
            {
                return new DeOtbi(PlugInApplication.Appdata.LinetypesPath, bn as global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami);                
            }
        }

    }

    class OTBI_PG_drawer : OTZwx_PG_drawer
    {
        DeOtbi otbi;

        public OTBI_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder) : base(feature,tr,"OTBI",refFinder) { }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            // OTBI presentations get null here instead of a label decorator.
            return null;
        }

        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            otbi = new DeOtbi(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            // The handler is attached before the decorator is returned, so it is already in place
            // when this decoration completes.
            otbi.DecorationComplete += OnDrawComplete;
            return otbi;
        }

        /// <summary>
        /// Replaces whatever Drawn held with the single block reference id. It reads otbi.asBlock,
        /// which initDecorators assigns inside Decorate.
        /// </summary>
        protected void OnDrawComplete(object sender,ZWLibrary.EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otbi.asBlock.Reference.ObjectId);
        }
    }
}
