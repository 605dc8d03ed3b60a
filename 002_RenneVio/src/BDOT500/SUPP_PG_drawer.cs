/*
 * Draws the graphic presentation of a SUPP device. Multipoints are drawn through a SuppSketch,
 * other geometry is styled with the DeSuppPunkt point symbol, and labels get no decorator.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using System.Collections.Generic;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using GES = BDOT500.DataModel.GESUT;

namespace RenneVio.BDOT500
{
    internal class SUPP_PG_drawer : SUPx_PG_drawer
    {

        private MultiPointSketch _mpointsketch;
        public SUPP_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, GESUTConstants.SUPP, refFinder)
        {
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        public override ErrorStatus Draw(MultiPoint mpoint, ref List<Entity> entities)
        {
            // Each call makes a fresh sketch that replaces the previous one. If drawing fails, the
            // status is returned before anything is added to entities or Drawn.
            _mpointsketch = new SuppSketch(mpoint, Tr);
            var es = _mpointsketch.Draw();
            if (es != ErrorStatus.OK)
                return es;
            entities.Add(_mpointsketch.entity);
            Drawn.Add(_mpointsketch.entity.ObjectId);
            return ErrorStatus.OK;
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeSuppPunkt(prezentacja);
        }
    }

}
