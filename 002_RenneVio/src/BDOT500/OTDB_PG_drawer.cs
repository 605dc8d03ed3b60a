/*
 * Draws an OTDB graphic presentation, with the base drawer told the code "OTDB". Each geometry is
 * styled by a DeOtdb decorator built on the presentation. Each label becomes a DeOtdb_Description
 * placed from the label's position, justification and angle, with the fixed text "zb" as content.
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

namespace RenneVio.BDOT500
{
    class OTDB_PG_drawer : OTDx_PG_drawer
    {
        public OTDB_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTDB", refFinder) { }

        /// <summary>
        /// Each read creates a new provider.
        /// </summary>
        TextProvider content => new FixedText("zb");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeOtdb_Description(Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),
            Content = content
        };

        /// <summary>
        /// Every geometry gets the same decorator, whatever its type.
        /// </summary>
        protected override Decorators.Decorator formatof(GeometryBase geom) => new DeOtdb(prezentacja);
           
    }
}
