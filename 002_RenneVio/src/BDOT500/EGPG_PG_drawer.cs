/*
 * Draws an EGPG graphic presentation as a point symbol and makes no label, because createSubDrawer
 * returns null. The symbol depends on the referenced EGB_PunktGraniczny. Kinds
 * znakNaziemnyIPodziemny and znakNaziemny get symbol B and other kinds get A. A missing reference
 * also falls back to B.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.BDOT500.EGIB;

namespace RenneVio.BDOT500
{
    internal class EGPG_PG_drawer : EGB_PG_drawer
    {
        public EGPG_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "EGBW", refFinder)
        { }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        EGB_PunktGraniczny Punkt
        {
            get
            {
                return _refFinder.Get() as EGB_PunktGraniczny;
            }
        }

        protected override Decorator format
        {
            get
            {
                // Punkt calls the provider on each access, so this getter can look the feature up
                // as many as three times.
                if (Punkt == null)
                    return new DeEgpg_B(
                        PlugInApplication.pointsRepo,
                            prezentacja);

                if (Punkt.rodzajStabilizacji == EGB_KodStabilizacji.znakNaziemnyIPodziemny 
                    || Punkt.rodzajStabilizacji == EGB_KodStabilizacji.znakNaziemny)
                    return new DeEgpg_B(
                        PlugInApplication.pointsRepo,
                            prezentacja);
                else
                    return new DeEgpg_A(
                        PlugInApplication.pointsRepo,
                            prezentacja);
            }
        }
    }
}
