/*
 * Builds SUWW labels with the fixed text "w" at 1.5 and DeSUWxColor, all routed through the
 * DeDataLabel constructor. The Transaction overloads store tr afterwards and use either
 * DeNullDataLabel or fixed presentation data.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSuww_Description : DeGESUTDescription
    {
        public DeSuww_Description() : 
            this(new DeDataLabel_GES("SUWW"))
        {
            this.Add(new DeSUWxColor());
            // Only this parameterless path sets the MiddleCenter attachment; the Transaction
            // overloads skip it.
            this.Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
        }
        public DeSuww_Description(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUWW"), tr)
        {
        }

        public DeSuww_Description(DeDataLabel data, Transaction tr) :
            this(data)
        {
            // This runs after the chained constructor, so tr is set once the decorators already
            // exist.
            this.tr = tr;
        }

        public DeSuww_Description(Transaction tr) :
            this(new DeNullDataLabel(), tr)
        {            
        }

        public DeSuww_Description(DeDataLabel data) : 
            base(1.5, new FixedText("w"), data, "SUWW")
        {
            this.Add(new DeSUWxColor());
        }
    }
}
