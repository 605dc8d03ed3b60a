/*
 * Label decorator for EGBP, built the same way as the EGBN one. The base gets 2.0, the text
 * provider, the data and the code. The Transaction constructors start with "_" as placeholder text
 * and store tr. Their data comes from a PrezentacjaGraficzna or a DeNullDataLabel.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeEgbp_Description : DeEgibDescription
    {
        #region Constructors (4) 

        public DeEgbp_Description(TextProvider txt)
            : this(txt, new DeDataLabel_EGB("EGBP")) { }

        public DeEgbp_Description(TextProvider txt, DeDataLabel data)
            : base(2.0, txt, data, "EGBP") { }

        public DeEgbp_Description(PrezentacjaGraficzna pg, Transaction tr)
            : this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBP"))
        {
            this.tr = tr;
        }

        public DeEgbp_Description(Transaction tr)
            : this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }

        #endregion Constructors 
    }
}
