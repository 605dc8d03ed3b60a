/*
 * Drawers for OTOF fences. The feature drawer formats with a DeOtof built from the feature. The
 * presentation drawer makes a new DeOtof for each geometry and, once decoration completes, leaves
 * Drawn holding only the joined block reference.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class OTOF_drawer : OTOx_drawer
    {
        public OTOF_drawer(OT_Ogrodzenia feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// bn as OT_Ogrodzenia yields null when the drawer's feature is another type.
        /// </summary>
        protected override Decorator format => new DeOtof(bn as OT_Ogrodzenia);
    }

    internal class OTOF_PG_drawer : OTOx_PG_drawer
    {
        /// <summary>
        /// Keeps the latest decorator made by formatof so that OnDrawComplete can reach its
        /// asBlock.
        /// </summary>
        private DeOtof otof;

        public OTOF_PG_drawer(PrezentacjaGraficzna prg, ZwSoft.ZwCAD.DatabaseServices.Transaction tr, FeatureDataProvider refFinder=null) : base(prg, tr,"OTOF",refFinder)
        {
        }
        protected override Decorator formatof(GeometryBase geom)
        {
            otof = new DeOtof(prezentacja);
            otof.DecorationComplete += OnDrawComplete;
            return otof;
        }

        private void OnDrawComplete(object sender, EntityEventArgs e)
        {
            // Clearing first means Drawn ends with exactly one id, the reference of the joined
            // block.
            Drawn.Clear();
            Drawn.Add(otof.asBlock.Reference.ObjectId);
        }

    }
}
