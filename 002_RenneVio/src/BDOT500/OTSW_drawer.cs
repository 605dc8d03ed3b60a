/*
 * Defines the OTSW drawers for sport and recreation objects. The linear drawer draws a feature
 * through a DeOtsw decorator. The presentation drawer draws a graphic presentation the same way,
 * but afterwards it keeps only the block reference that the decorator produced. Both read the
 * linetype path from the application data each time a decorator is built.
 */
using BDOT500;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class OTSW_drawer : OTSx_Linear_drawer
    {
        /// <summary>
        /// Each read builds a new DeOtsw. The feature is bn cast with as, so a bn of any other type
        /// reaches the decorator as null.
        /// </summary>
        protected override Decorator format => new DeOtsw(PlugInApplication.Appdata.LinetypesPath, bn as OT_SportIRekreacja);

        public OTSW_drawer(OT_SportIRekreacja feature, Transaction tr) : base(feature, tr)
        {
        }
    }




    class OTSW_PG_drawer : OTSx_PG_drawer
    {
        /// <summary>
        /// refFinder may be left out and is then passed to the base as null.
        /// </summary>
        public OTSW_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTSW", refFinder)
        {
        }

        /// <summary>
        /// Holds the decorator made by the latest formatof call, so that OnDrawComplete can reach
        /// its block.
        /// </summary>
        private DeOtsw otsw;

        /// <summary>
        /// Returns null, so OTSW presentations get no label sub-drawer.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            otsw = new DeOtsw(PlugInApplication.Appdata.LinetypesPath,prezentacja);
            // The handler is attached before the decorator is returned, so it is in place when
            // that decorator completes.
            otsw.DecorationComplete += OnDrawComplete;
            return otsw;
        }

        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            // Clears Drawn and then adds the block reference's ObjectId, so Drawn ends up holding
            // only that one id.
            Drawn.Clear();
            Drawn.Add(otsw.asBlock.Reference.ObjectId);
        }

    }





}
