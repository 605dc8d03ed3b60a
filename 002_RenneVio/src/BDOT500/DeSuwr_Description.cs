/*
 * Creates SUWR labels at 1.5 with DeSUWxColor. One constructor takes any text provider together
 * with DeDataLabel_GES data. The other fixes the text "H", uses DeNullDataLabel and stores the
 * given Transaction.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSuwr_Description : DeGESUTDescription
    {
        public DeSuwr_Description(TextProvider txt) : 
            base(1.5, txt, new DeDataLabel_GES("SUWR"), "SUWR")
        {
            this.Add(new DeSUWxColor());
        }

        public DeSuwr_Description(Transaction tr) :
            base(1.5, new FixedText("H"), new DeNullDataLabel(), "SUWR")
        {
            this.Add(new DeSUWxColor());
            this.tr = tr;
        }
    }
}
