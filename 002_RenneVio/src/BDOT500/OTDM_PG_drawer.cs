/*
 * Draws an OTDM graphic presentation, styling every geometry with a DeOtdm polygon decorator. Each
 * label becomes a DeOtdm_Description with an empty data label. It is placed, justified and rotated
 * from the label, with the fixed text "sm" as content.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using static System.Net.Mime.MediaTypeNames;
using Etykieta = BDOT500.DataModel.Etykieta;
using Point = ZwSoft.ZwCAD.Geometry.Point2d;

namespace RenneVio.BDOT500
{
    class OTDM_PG_drawer : OTDx_PG_drawer
    {
        public OTDM_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTDM", refFinder)
        {        
        }

        TextProvider content => new FixedText("sm");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeOtdm_Description(Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),
            Content = content
        };
        protected override Decorator formatof(GeometryBase geom) => new DeOtdm(prezentacja);

    }

}
