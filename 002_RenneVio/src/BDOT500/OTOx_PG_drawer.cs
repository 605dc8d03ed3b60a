/*
 * Abstract complex presentation drawer. format comes from formatof, applied to the first
 * presentation geometry or, failing that, to a referenced IGeometrable's geometry. Without either
 * it is null. Labels get no sub-drawer here.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using BDOT500.Services;
using ZWLibrary;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.GraphicsInterface;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.BDOT500
{
    internal abstract class OTOx_PG_drawer : services.Drawers.Complex_PG_drawer
    {
        protected abstract Decorator formatof(GeometryBase geom);
        protected OTOx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {
        }

        protected override Decorator format
        {
            get
            {
                if (prezentacja.geometrie.Count > 0)
                {
                    return formatof(prezentacja.geometrie[0]);
                }
                else if (referenced is IGeometrable)
                {
                    var geom = (referenced as IGeometrable).geometria;
                    return formatof(geom);
                }
                return null;
            }

        }

        /// <summary>
        /// Returns null for every label instead of building a DeEtykieta, so etykieta is ignored
        /// whatever its content.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }
    }
}
