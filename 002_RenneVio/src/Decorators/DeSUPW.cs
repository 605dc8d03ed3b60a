/*
 * Builds the polygon style of SUPW devices with the 0.18 mm lineweight, the SUPW code and
 * DeSUPxColor. Feature and presentation inputs are wrapped in fixed data sources, and every
 * constructor ends in the DeData one.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.BDOT500;

namespace RenneVio.Decorators
{
    internal class DeSupw : DeGESUTPoligon
    {
        /// <summary>
        /// The parameterless form reads SUPW data of the manhole kind from a drawn entity.
        /// </summary>
        public DeSupw() : this(new DeDataGESSUPx(GES_RodzajInneUrzadzTow.wlazDoKomoryKanalu, GESUTConstants.SUPW))
        {

        }
        public DeSupw(DeData data) : base(LineWeight.LineWeight018, GESUTConstants.SUPW, data)
        {
            Add(new DeSUPxColor());
        }
        public DeSupw(GES_InneUrzadzeniaTowarzyszace feature) : this(new DeDataFixedGESSUP(feature, GESUTConstants.SUPW))
        {

        }
        public DeSupw(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, GESUTConstants.SUPW))
        {

        }
    }
}
