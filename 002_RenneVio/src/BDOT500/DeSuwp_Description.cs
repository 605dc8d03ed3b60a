/*
 * Builds SUWP line labels whose text is "wo" followed by the diameter argument. Every constructor
 * ends at the two-argument one, which fixes the text, passes 1.5 and the code to
 * DeLineDescription, and adds DeSUWxColor. The overloads differ only in their data source and in
 * whether a Transaction is stored.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSuwp_Description : DeLineDescription
    {
        public DeSuwp_Description(int DiameterInCM) : 
            this(DiameterInCM, new DeDataLabel_GES("SUWP"))
        {
        }
        public DeSuwp_Description(int DiameterInCM, global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr) : 
            this(DiameterInCM, new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUWP"), tr)
        {
        }

        public DeSuwp_Description(int DiameterInCM, Transaction tr) : 
            this(DiameterInCM, new DeNullDataLabel(), tr)
        {
        }

        public DeSuwp_Description(int DiameterInCM, DeDataLabel data, Transaction tr) : 
            this(DiameterInCM, data)
        {
            this.tr = tr;
        }

        public DeSuwp_Description(int DiameterInCM, DeDataLabel data) : 
            base(1.5, new FixedText("wo" + (DiameterInCM).ToString()), data, "SUWP")
        {
            this.Add(new DeSUWxColor());
        }
    }
}
