/*
 * Draws an OTDW structure from a graphic presentation. Every geometry, whatever its type, becomes
 * an OTDW polygon with the presentation as fixed data. Each label becomes a middle-centre text
 * reading "wid", placed, justified and rotated from the label's own values.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;

namespace RenneVio.BDOT500 {
    class OTDW_PG_drawer : OTDx_PG_drawer {
        public OTDW_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTDW", refFinder) { }

        TextProvider content {
            get {
                return new FixedText("wid");
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) {
            DeOtdw_Description det = new DeOtdw_Description(Tr) {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
            return det;
        }

        protected override Decorator formatof(GeometryBase geom) {
            return new DeOtdw(prezentacja);
        }


    }
}
