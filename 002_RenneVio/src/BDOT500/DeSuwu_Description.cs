/*
 * Builds SUWU labels with the fixed text "w" at 1.5 and DeSUWxColor, and all constructors reach
 * the DeDataLabel one. With no arguments the data is DeDataLabel_GES. The Transaction overloads
 * store tr after chaining, and one of them wraps a PrezentacjaGraficzna as fixed data.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSuwu_Description : DeGESUTDescription
    {
        public DeSuwu_Description() : 
            this(new DeDataLabel_GES("SUWU"))
        {
        }
        public DeSuwu_Description(DeDataLabel data) : 
            base(1.5, new FixedText("w"), data, "SUWU")
        {
            this.Add(new DeSUWxColor());
        }

        public DeSuwu_Description(DeDataLabel data, Transaction tr) : 
            this(data)
        {
            this.tr = tr;
        }

        public DeSuwu_Description(PrezentacjaGraficzna feature, Transaction tr) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUWU"))
        {
            this.tr = tr;
        }
    }
}
