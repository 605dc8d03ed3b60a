using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    /// <summary>
    /// Label block for OTDT built from the template at the given path, with black colour; drawn
    /// from a presentation, it stores no label data of its own.
    /// </summary>
    class DeOtdt_B_Etykieta : DeBlockEtykieta {
        public DeOtdt_B_Etykieta(string path, Transaction tr) : base(path, new DeNullDataLabel(), "OTDT") {
            Add(new DeBDOT500Color());
            this.tr = tr;
        }

        /// <summary>
        /// An empty attribute name is returned here, unlike other label blocks that name an
        /// attribute.
        /// </summary>
        protected override string AttributeName {
            get {
                return "";
            }
        }

    }
}
