/*
 * Draws the graphic presentation of a SUPN device, styling every geometry with the DeSupnPunkt
 * point symbol whatever its type.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using GES = BDOT500.DataModel.GESUT;

namespace RenneVio.BDOT500
{
    internal class SUPN_PG_drawer : SUPx_PG_drawer
    {
        public SUPN_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, GESUTConstants.SUPN, refFinder)
        {
        }
        /// <summary>
        /// No label decorator is made for SUPN; every label gets null here.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeSupnPunkt(prezentacja);
        }


    }

}
