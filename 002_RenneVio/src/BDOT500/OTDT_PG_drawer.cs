/*
 * Draws an OTDT structure from a graphic presentation under code OTDT. Each geometry becomes a
 * point symbol or a polygon outline. Each label becomes an OTDT_B label block, positioned,
 * justified and rotated from the label's own values.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.BDOT500 {
    class OTDT_PG_drawer : OTDx_PG_drawer {

        public OTDT_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTDT",refFinder) { }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) {
            DeOtdt_B_Etykieta det = new DeOtdt_B_Etykieta(PlugInApplication.pointsRepo.TemplatePath("OTDT_B"), Tr) {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu)
            };
            return det;
        }

        /// <summary>
        /// Point geometry gets the OTDT_A symbol. Every other geometry type gets the polygon
        /// decorator.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom) {
            if (geom is Point) {
                return new DeOtdt_A_Punkt(prezentacja);
            } else {
                return new DeOtdt(prezentacja);
            }
        }

    }
}
