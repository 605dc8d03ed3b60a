/*
 * Builds the polygon style of SUPK devices. Every constructor ends in the one that sets the 0.18
 * mm lineweight, the SUPK code and a data source, then adds a colour. Feature and presentation
 * inputs are wrapped in fixed data sources. Without a colour argument, DeSUPxColor is used.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.BDOT500;

namespace RenneVio.Decorators
{
    internal class DeSupk : DeGESUTPoligon
    {

        /// <summary>
        /// The parameterless form reads SUPK data of the underground chamber kind from a drawn
        /// entity.
        /// </summary>
        public DeSupk() : this(new DeDataGESSUPx(GES_RodzajInneUrzadzTow.komoraPodziemna, GESUTConstants.SUPK))
        {

        }

        public DeSupk(DeData data) : this(data, new DeSUPxColor())
        {
        }
        public DeSupk(DeData data, DeColor color) : base(LineWeight.LineWeight018, GESUTConstants.SUPK, data)
        {
            Add(color);
        }
        public DeSupk(GES_InneUrzadzeniaTowarzyszace feature) : this(new DeDataFixedGESSUP(feature, GESUTConstants.SUPK))
        {

        }

        public DeSupk(PrezentacjaGraficzna pg, DeColor color) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, GESUTConstants.SUPK), color)
        {

        }
    }
}
