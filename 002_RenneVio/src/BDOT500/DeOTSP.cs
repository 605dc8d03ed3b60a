/*
 * Defines the OTSP sport-area polygon and its block label. The polygon always takes a linetype
 * path, and each other constructor only picks a data source: the default placSportowy kind, a
 * given sport feature, or a graphic presentation. Each one funnels into the DeData constructor,
 * which passes the OTSP code and weight 0.18 to the base. The label adds BDOT500 colouring.
 */
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    internal class DeOtsp : DeBDOT500Poligon
    {
        /// <summary>
        /// Without a feature, the sport kind defaults to placSportowy.
        /// </summary>
        public DeOtsp(string linetypePath):this(linetypePath,new DeDataOTSp(OT_RodzajObiektuSport.placSportowy, "OTSP"))
        {
        }

        public DeOtsp(string linetypePath, OT_SportIRekreacja sport) : this(linetypePath,new DeDataFixedOTSx(sport, "OTSP"))
        {
        }

        public DeOtsp(string linetypePath, DeData data) : base("OTSP", linetypePath, ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018,"OTSP", data)
        {
        }

        public DeOtsp(string linetypePath, PrezentacjaGraficzna pg) : this(linetypePath, new DeDataFixed_PG(pg, "OTSP"))
        {
        }
    }
    internal class DeOtspEtykieta : DeBlockEtykieta
    {

        public DeOtspEtykieta(string path) :this(path,new DeDataLabel_OT("OTSP"))
        {
            Add(new DeBDOT500Color());
        }
        /// <summary>
        /// The other two label constructors chain here, so every label built through them gets the
        /// colour decorator added in this body.
        /// </summary>
        public DeOtspEtykieta(string path,DeDataLabel data) : base(path,data,"OTSP")
        {
            Add(new DeBDOT500Color());
        }

        /// <summary>
        /// Passes DeNullDataLabel, so this label stores no feature data. It draws in the caller's
        /// transaction, which is kept in tr after chaining.
        /// </summary>
        public DeOtspEtykieta(string path, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : this(path,new DeNullDataLabel())
        {
            this.tr = tr;
        }

        protected override string AttributeName => "";
    }
}
