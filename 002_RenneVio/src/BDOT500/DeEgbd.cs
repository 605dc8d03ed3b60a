/*
 * Builds the EGBD polygon and description decorators. Unlike EGBA and EGBL, the polygon base call
 * takes no linetype path and uses line weight 018. The description always shows the fixed text "n"
 * with the value 1.5. The constructors differ only in their data source: default EGBD data, a
 * fixed feature, a PrezentacjaGraficzna record, or no label data.
 */
using RenneVio.BDOT500.EGIB;
using RenneVio.services;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.DatabaseServices;

using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace RenneVio.BDOT500
{
    class DeEgbd : DeEgibPoligon
    {

        public DeEgbd() :
            this(new DeDataEGBD())
        { }

        public DeEgbd(DeData data) : base(LineWeight.LineWeight018, "EGBD", data) { }

        public DeEgbd(EGB_ObiektTrwaleZwiazanyZBudynkiem otz) :
            this(new DeDataFixedEG_ObiektZwiazany(otz, "EGBD"))
        { }
        public DeEgbd(PrezentacjaGraficzna pg) :
            this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBD"))
        { }
    }
    class DeEgbd_Description : DeEgibDescription
    {
        public DeEgbd_Description() : 
            this(new DeDataLabel_EGB("EGBD"))
        { }

        public DeEgbd_Description(DeDataLabel data) : 
            base(1.5, new FixedText("n"), data, "EGBD")
        { }

        public DeEgbd_Description(PrezentacjaGraficzna pg, Transaction tr) : 
            this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBD"))
        {
            // The transaction is stored after chaining because the chained constructors take none.
            this.tr = tr;
        }

        public DeEgbd_Description(Transaction tr) :
            this(new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
