/*
 * Label decorator for code EGBU with text height 2, handed to DeEgibDescription. The text-only
 * constructor reads label data through DeDataLabel_EGB. The transaction constructors start from
 * the placeholder "_", use either fixed presentation data or no data, and keep the transaction.
 */
using System.CodeDom;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using RenneVio.BDOT500.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeEgbu_Description : DeEgibDescription
    {
        public DeEgbu_Description(TextProvider txt) : this(txt, new DeDataLabel_EGB("EGBU"))
        { }
        public DeEgbu_Description(TextProvider txt, DeDataLabel data) : base(2, txt, data, "EGBU")
        {
            
        }

        public DeEgbu_Description(PrezentacjaGraficzna pg, Transaction tr) : this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBU"))
        {
            this.tr = tr;
        }
         
         public DeEgbu_Description(Transaction tr) : this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
