/*
 * Styles for the OTDB symbol. DeOtdb draws a 0.18 mm polygon whose data is either a default
 * DeDataOTRdzB preset to zbiornikSilos, fixed data from an OT_Budowle, or data from a
 * presentation. DeOtdb_Description is a label with the fixed text "zb" anchored at its middle
 * centre. OTDB_drawer hands out a new DeOtdb built from its feature on every read of format.
 */
using BDOT500.DataModel;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class DeOtdb : DeBDOT500Poligon
    {
        public DeOtdb() : this(new DeDataOTRdzB(OT_RodzajBudowli.zbiornikSilos, "OTDB"))
        {

        }
        public DeOtdb(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDB")) { }
        public DeOtdb(DeData data) : base(LineWeight.LineWeight018, "OTDB", data)
        {
        }
        public DeOtdb(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDB")) { }
    }

    class DeOtdb_Description : DeBDOT500Description
    {
        /// <summary>
        /// Every constructor ends up here, so the MiddleCenter text attachment is always added.
        /// </summary>
        public DeOtdb_Description(DeDataLabel data)
            : base(1.5, new FixedText("zb"), data, "OTDB")
        {
            Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
        }
        public DeOtdb_Description () : this (new DeDataLabel_OT ("OTDB"))
        {
        }
        public DeOtdb_Description(PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDB")) { }
        /// <summary>
        /// Stores the transaction in tr after the shared constructor has set up the label.
        /// </summary>
        public DeOtdb_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            this.tr = tr;
        }
        /// <summary>
        /// Without a feature, the label carries a DeNullDataLabel.
        /// </summary>
        public DeOtdb_Description(Transaction tr) : this(new DeNullDataLabel(), tr) { }

    }
    internal class OTDB_drawer : OTDx_Linear_drawer
    {
        public OTDB_drawer (OT_Budowle feature, Transaction tr) : base(feature, tr) { }
        protected override Decorator format
        {
            get
            {
                return new DeOtdb(bn as OT_Budowle);
            }
        }
    }
}
