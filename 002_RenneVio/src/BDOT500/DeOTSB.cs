using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Pool outline, drawn as a polygon at weight 0.18. The constructor without a feature defaults
    /// to the basenOdkryty sport kind.
    /// </summary>
    internal class DeOtsb : DeBDOT500Poligon
    {

        public DeOtsb() : this(new DeDataOTSp(OT_RodzajObiektuSport.basenOdkryty, "OTSB"))
        {
        }
        public DeOtsb(DeData data) : base(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018, "OTSB",data)
        {
        }
        public DeOtsb(OT_SportIRekreacja sport) : this(new DeDataFixedOTSx(sport, "OTSB"))
        {
        }
        public DeOtsb(PrezentacjaGraficzna pg):this(new DeDataFixed_PG(pg, "OTSB"))
        {
        }
    }
    internal class DeOtsb_Description : DeBDOT500Description
    {
        public DeOtsb_Description():this(new DeDataLabel_OT("OTSB"))
        {
        }

        /// <summary>
        /// A fixed "bas." text at size 1.5, labelled under the OTSB code.
        /// </summary>
        public DeOtsb_Description(DeDataLabel data) : base(1.5, new FixedText("bas."), data, "OTSB")
        {
        }

        /// <summary>
        /// This constructor stores no label data and draws in the caller's transaction.
        /// </summary>
        public DeOtsb_Description(ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : this(new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
       
}
