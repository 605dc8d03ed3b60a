/*
 * Draws an OTDI graphic presentation. Point geometry gets the DeOtdiPunkt symbol with its own
 * block label, and other geometry gets the DeOtdi polygon decorator. Each label becomes a
 * DeOtdi_Description built from the presentation and placed, justified and rotated from the label,
 * with the fixed text "sm" as content.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using System.Windows;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Point = BDOT500.DataModel.Geometry.Point;

namespace RenneVio.BDOT500
{
    class OTDI_PG_drawer : OTDx_PG_drawer
    {
        public OTDI_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTDI", refFinder) { }

        TextProvider content => new FixedText("sm");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeOtdi_Description(prezentacja, Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),
            Content = content
        };
        protected override Decorator formatof(GeometryBase geom)
        {
            if (geom is Point)
                return new DeOtdiPunkt(prezentacja);

            return new DeOtdi(prezentacja);

        }
    }
}
