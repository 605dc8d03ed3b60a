/*
 * Abstract drawer for a graphic presentation that draws each of its labels through a sub-drawer
 * chosen by the derived class. Before each label is handled, the shared EPSG code is reset from
 * that label's geometry srs, so later position conversions use the label's own axis order. Entity
 * ids drawn by each sub-drawer are collected into this drawer's Drawn.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.DataModel;
using BDOT500.Services;

using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel.Geometry;
using RenneVio.BDOT500;
using BDOT500.Services.FeaturesProviders;
using BDOT500.DataModel.EGIB;
using RenneVio.Decorators;
using RenneVio.services.CRC;

namespace RenneVio.services.Drawers
{
    abstract class PrezentacjaGraficzna_drawer : FeatureDrawer
    {
        protected FeatureDataProvider _refFinder = null;

        protected override Decorator format { get { return null; } }
        public PrezentacjaGraficzna_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr)
        {
            _refFinder = refFinder;
            // Uses prezentacja, which reads bn; that field is already assigned by the base
            // constructor at this point.
            if (refFinder as ReferencedFinderById != null)
                (_refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
        }
        protected PrezentacjaGraficzna prezentacja { get { return bn as PrezentacjaGraficzna; } }
        public override ErrorStatus Draw()
        {
            foreach (Etykieta etykieta in prezentacja.etykiety)
            {
                if (etykieta.geometria != null)
                    CoordinatesUnificator.SetEPSG(etykieta.geometria.srs);
                // The per-label status is not inspected here, so this Draw returns OK once all
                // labels are visited.
                Draw(etykieta);
            }

            return ErrorStatus.OK;
        }

        protected virtual ErrorStatus Draw(Etykieta etykieta)
        {
            if (etykieta.geometria != null)
                CoordinatesUnificator.SetEPSG(etykieta.geometria.srs);

            DeEtykieta deutp = createSubDrawer(etykieta);
            // A null sub-drawer means the label is skipped, and the result is still OK.
            if (deutp == null)
                return ErrorStatus.OK;

            ErrorStatus result = deutp.Draw();
            if (result != ErrorStatus.OK)
                return result;

            // Appending the ids makes ItemsCount include the label entities.
            ZWLibrary.ObjectIdCollectionExtender.Add(Drawn, deutp.Drawn);
            return ErrorStatus.OK;
        }

        protected abstract DeEtykieta createSubDrawer(Etykieta etykieta);

        protected virtual IPositionProvider Position(Etykieta etykieta)
        {
            Point punkt = etykieta.geometria as Point;
            if (punkt == null)
                return null;
            // Conversion uses the EPSG just set from this label's srs.
            return new FixedPositionProvider(CoordinatesUnificator.Get(punkt.Geometry));
        }
        
    }
}
