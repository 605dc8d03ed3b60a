/*
 * Draws an OTBB building feature. The surface is formatted by DeOtbbSurface using the linetype
 * path from the application data. The symbol step only attaches the building as fixed OTBB data,
 * and format supplies no decorator.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    class OTBB_drawer : OTBx_drawer {
        public OTBB_drawer(OT_BudynekNiewykazanyWEGIB feature, Transaction tr) : base(feature, tr) { }

        private OT_BudynekNiewykazanyWEGIB budynek {
            get {
                // Gives null when the stored feature is not an OT_BudynekNiewykazanyWEGIB.
                return bn as OT_BudynekNiewykazanyWEGIB;
            }
        }

        protected override Decorator format {
            get {
                return null;
            }
        }

        protected override Decorator surfaceFormat {
            get {
                return new DeOtbbSurface(PlugInApplication.Appdata.LinetypesPath);
            }
        }

        protected override Decorator symbolFormat {
            get {
                // The fixed data is wrapped in a Decorators container that holds just this one
                // item.
                Decorators.Decorators decs = new Decorators.Decorators();
                decs.Add(new DeDataFixedBudynekNiewykazanywEGIB(budynek, "OTBB"));
                return decs;
            }
        }
    }

}
