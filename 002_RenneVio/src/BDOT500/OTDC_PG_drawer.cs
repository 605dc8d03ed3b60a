/*
 * Draws an OTDC graphic presentation, with the base drawer told the code "OTDC". Each geometry is
 * styled by a DeOtdc decorator built on the presentation. Each label becomes a DeOtdc_Description
 * placed from the label's position, justification and angle, with the fixed text "cis" as content.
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
    class OTDC_PG_drawer : OTDx_PG_drawer
    {
        public OTDC_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTDC", refFinder) { }

        TextProvider content => new FixedText("cis");

        /// <summary>
        /// The transaction-only description has empty label data, so the content set here is the
        /// text shown.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeOtdc_Description(Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),
            Content = content
        };

        /// <summary>
        /// Every geometry gets the same polygon decorator, whatever its type.
        /// </summary>
        protected override Decorators.Decorator formatof(GeometryBase geom) => new DeOtdc(prezentacja);
           
    }
}
