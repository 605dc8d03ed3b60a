/*
 * Builds the SUKP label decorator in the SUKx colour. Its text is either a supplied TextProvider
 * or "x" followed by the diameter in centimetres, and the overloads that take a Transaction store
 * it in tr after the chained setup.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSukp_Description : DeLineDescription
    {
        public DeSukp_Description(TextProvider txts) : this(txts, new DeDataLabel_GES("SUKP"))
        {
        }

        public DeSukp_Description(int DiameterInCM, PrezentacjaGraficzna feature, Transaction tr)
            : this(DiameterInCM, new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUKP"), tr)
        {
        }

        public DeSukp_Description(int DiameterInCM, Transaction tr) 
            : this(DiameterInCM, new DeNullDataLabel(), tr)
        {
        }

        /// <summary>
        /// Chains to the text-building overload first, then stores the transaction.
        /// </summary>
        public DeSukp_Description(int DiameterInCM, DeDataLabel data, Transaction tr) : this(DiameterInCM, data)
        {
            this.tr = tr;
        }

        /// <summary>
        /// A diameter of 20 gives the fixed text "x20", and a diameter of 0 gives "x0".
        /// </summary>
        public DeSukp_Description(int DiameterInCM, DeDataLabel data) : 
            this(new FixedText("x"+DiameterInCM.ToString()),data)
        {
        }

        public DeSukp_Description(TextProvider txt, DeDataLabel data) : base(1.5, txt, data, "SUKP")
        {
            Add(new DeSUKxColor());
        }
    }
}
