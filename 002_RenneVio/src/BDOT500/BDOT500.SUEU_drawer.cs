/*
 * Provides the "SUEU" drawers. The linear and point drawers format a
 * GES_UrzadzeniaSiecElektroenergetyczna with DeSueu or DeSueuPunkt, and the presentation drawer
 * also creates "e" labels. The bases do the drawing; these classes only choose decorators.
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
    class SUEU_drawer : SUEx_Linear_drawer
    {
        public SUEU_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr)
            :
            base(feature, tr)
        {
        }

        override protected Decorators.Decorator format
        {
            get
            {
                // Builds a fresh DeSueu for each read; a feature of another type becomes null
                // through the as cast.
                return new DeSueu(bn as GES_UrzadzeniaSiecElektroenergetyczna);
            }
        }
    }
    class SUEU_point_drawer : SUEx_Symbol_drawer
    {
        public SUEU_point_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr)
            :
            base(feature, tr)
        {
        }

        override protected Decorators.Decorator format
        {
            get
            {
                return new DeSueuPunkt(bn as GES_UrzadzeniaSiecElektroenergetyczna);
            }
        }
    }

    class SUEU_PG_drawer : SUEx_PG_drawer
    {
        public SUEU_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "SUEU", refFinder)
        {
        }

        override protected DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The label takes its position, justification and rotation from etykieta, has its text
            // fixed to "e", and takes Tr from the drawer.
            return new DeSueu_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = new FixedText("e")
            };
        }

        override protected Decorators.Decorator formatof(GeometryBase geom)
        {
            // Only a Point gets DeSueuPunkt; lines, polygons and null get DeSueu.
            if (geom is Point) return new DeSueuPunkt(prezentacja);
            return new DeSueu(prezentacja);
        }
    }
}
