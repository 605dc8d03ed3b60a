/*
 * Draws an OTDT point symbol taken from the points repository under OTDT_B. The default data is a
 * new DeDataOtdt; features and presentations use fixed data under OTDT.
 */
using BDOT500.DataModel;
using BDOT500.Model;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    class DeOtdt_B_Punkt : DePunkt {
        public DeOtdt_B_Punkt() : this(new DeDataOtdt()) { }

        public DeOtdt_B_Punkt(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDT")) { }

        public DeOtdt_B_Punkt(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDT")) { }

        public DeOtdt_B_Punkt(DeData data) : base(PlugInApplication.pointsRepo.Get("OTDT_B") as BDOT_Punkt, data, "OTDT") {
            Add(new DeBDOT500Color());
        }
    }
}
