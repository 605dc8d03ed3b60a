/*
 * Presents a PrezentacjaGraficzna as OTOB through OTOx_PG_drawer, styling every geometry with a
 * DeOtob. Once that decorator completes, OnDrawComplete clears Drawn and leaves only the joined
 * block reference, read from the decorator stored by the latest formatof call.
 */
using BDOT500;
using BDOT500.Services;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class OTOB_PG_drawer : OTOx_PG_drawer
    {
        DeOtob otob;
        public OTOB_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTOB", refFinder)
        {
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            otob = new DeOtob(prezentacja);
            otob.DecorationComplete += OnDrawComplete;
            return otob;
        }

        private void OnDrawComplete(object sender, ZWLibrary.EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otob.asBlock.Reference.ObjectId);
        }
    }
}
