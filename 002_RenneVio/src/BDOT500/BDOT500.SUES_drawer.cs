/*
 * Provides three drawers for "SUES" electrical-network features: one for linear geometry, one for
 * point symbols and one for graphic presentations with labels. Each supplies the decorator its
 * base uses and leaves the drawing to that base.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;

namespace RenneVio.BDOT500
{
    class SUES_drawer : SUEx_Linear_drawer
    {
        public SUES_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr)
            :
            base(feature, tr)
        {
            
        }

        protected override Decorators.Decorator format
        {
            get
            {
                // A new DeSues is built on each read. bn is cast with as, so a feature of another
                // type is passed on as null.
                return new DeSues(bn as GES_UrzadzeniaSiecElektroenergetyczna);
            }
        }
    }

    class SUES_point_drawer : SUEx_Symbol_drawer
    {

        public SUES_point_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr)
            :
            base(feature, tr)
        {
            
        }

        protected override Decorators.Decorator format
        {
            get
            {
                return new DeSuesPunkt(bn as GES_UrzadzeniaSiecElektroenergetyczna);
            }
        }

    }

    class SUES_PG_drawer : SUEx_PG_drawer
    {
        public SUES_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
        :
        base(feature, tr, "SUES", refFinder)
        {
        }

        override protected DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // Each label gets its position, justification and rotation from the Etykieta, and the
            // fixed text "e".
            return new DeSues_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = new FixedText("e")
            };
        }

        override protected Decorators.Decorator formatof(GeometryBase geom)
        {
            // Point geometry gets the point decorator; any other geometry, including null, gets
            // DeSues.
            if (geom is Point) return new DeSuesPunkt(prezentacja);
            return new DeSues(prezentacja);
        }
    }
}
