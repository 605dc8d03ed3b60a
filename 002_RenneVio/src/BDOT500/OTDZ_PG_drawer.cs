/*
 * Draws an OTDZ structure from a graphic presentation. Every geometry, whatever its type, becomes
 * an OTDZ polygon with the presentation as fixed data. Each label becomes a middle-centre text
 * reading "poż", placed, justified and rotated from the label's own values.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.BDOT500 {
    class OTDZ_PG_drawer : OTDx_PG_drawer {
        public OTDZ_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTDZ", refFinder) { }

        TextProvider content {
            get {
                return new FixedText("poż");
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) {
            DeOtdz_Description det = new DeOtdz_Description(Tr) {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
            return det;
        }

        protected override Decorator formatof(GeometryBase geom) {
            return new DeOtdz(prezentacja);
        }

        
    }
}
