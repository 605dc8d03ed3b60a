/*
 * Provides the "SUGS" gas-device drawers. SUGS_drawer picks a point or polygon decorator from the
 * device geometry and routes each geometry type to a drawing method. SUGS_PG_drawer makes the same
 * choice for presentations and adds labels.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using BDOT500.Model;
using BDOT500.Services;
using RenneVio.services;
using RenneVio.services.CRC;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using PrezentacjaGraficzna = BDOT500.DataModel.PrezentacjaGraficzna;
using Curve = BDOT500.DataModel.Geometry.Curve;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using RenneVio.model;
using ZwSoft.ZwCAD.ApplicationServices;

namespace RenneVio.BDOT500
{
    class SUGS_drawer : SUG_drawer
    {
        public SUGS_drawer(GES_UrzadzeniaSiecGazowa feature, Transaction tr) :
            base(feature, tr)
        {

        }
        override protected Decorators.Decorator format
        {
            get
            {
                // Rebuilt on each read from the device's current geometria: a Point gives the
                // point decorator, and anything else gives DeSugs.
                if (urzadzenie.geometria is Point) return new DeSugsPunkt(urzadzenie);
                return new DeSugs(urzadzenie);
            }
        }

        override public ErrorStatus Draw(GeometryBase geometry)
        {
            // Curve and Polygon go to the inherited linear drawing. A Point goes to the
            // Draw(Point) overload, which inserts a block. Any other type, or null, gives
            // InvalidInput.
            switch (geometry)
            {
                case Curve geom:
                    return base.Draw(geom);
                case Polygon geom:
                    return base.Draw(geom);
                case Point geom:
                    return Draw(geom);
                default:
                    return ErrorStatus.InvalidInput;
            }
        }
    }

    class SUGS_PG_drawer : SUGx_Label_drawer
    {
        public SUGS_PG_drawer(PrezentacjaGraficzna feature, Transaction tr,
            FeatureDataProvider refFinder = null):
            base(feature, tr,"SUGS",refFinder)
        {
        }

        override protected Decorators.Decorator formatof(GeometryBase geom)
        {
            if (geom is Point) return new DeSugsPunkt(prezentacja);
            return new DeSugs(prezentacja);
        }

        override protected DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // Tr is set in the initializer, because DeSugs_Description has no constructor taking a
            // Transaction. No justification is set, unlike the electrical label drawers.
            return new DeSugs_Description(new DeNullDataLabel())
                        {
                            Position = Position(etykieta),
                            Rotation = new RotationProvider(etykieta.katObrotu),
                            tr = this.Tr
                        };
        }
    }
}
