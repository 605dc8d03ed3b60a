/*
 * Draws an OTBB building from a graphic presentation. If the presentation has geometry and the
 * referenced feature is an OT_BudynekNiewykazanyWEGIB, it uses DeOtbb with DeNullData. Otherwise
 * it only attaches the presentation as fixed data, and no labels are created.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using BDOT500.DataModel;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;

namespace RenneVio.BDOT500 {
    class OTBB_PG_drawer : Complex_PG_drawer {
        public OTBB_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, ReferencedFinderById features) : 
            base(feature, tr, "OTBB", features) { }

        private OT_BudynekNiewykazanyWEGIB budynek {
            get {
                return _refFinder.Get() as OT_BudynekNiewykazanyWEGIB;
            }
        }

        protected override Decorator format {
            get {
                // For example, an empty geometrie list, or a referenced feature of another type,
                // takes the fixed-data branch.
                if (prezentacja.geometrie.Count>0 && budynek!=null) {
                    return new DeOtbb(PlugInApplication.Appdata.LinetypesPath, new DeNullData());
                } else {
                    return new DeDataFixed_OT_PrezentacjaGraficzna(prezentacja, "OTBB");
                }
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) {
            return null;
        }
    }

}
