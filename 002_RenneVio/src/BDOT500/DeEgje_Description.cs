/*
 * Label decorator for code EGJE with text height 3.5, the largest of these labels (2 for
 * buildings, 1.5 for addresses). The constructors follow the same pattern as the others: label
 * data from the drawing, or the placeholder "_" with fixed presentation data or no data, plus a
 * stored transaction.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System.CodeDom;
using RenneVio.BDOT500.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeEgje_Description : DeEgibDescription
    {
        public DeEgje_Description(TextProvider txt) : this(txt, new DeDataLabel_EGB("EGJE"))
        { }
        public DeEgje_Description(TextProvider txt, DeDataLabel data) : base(3.5, txt, data, "EGJE")
        {

        }


        public DeEgje_Description(PrezentacjaGraficzna pg, Transaction tr) : this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGJE"))
        {
            this.tr = tr;
        }
        public DeEgje_Description(Transaction tr) : this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
