/*
 * Label decorator for code EGBY with text height 2. Labels read from the drawing use
 * DeDataLabel_EGB. The transaction constructors start from the placeholder "_", using fixed
 * presentation data or DeNullDataLabel, and EGBY_PG_drawer later sets a floor number as the
 * Content.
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
    class DeEgby_Description : DeEgibDescription
    {
        public DeEgby_Description(TextProvider txt) : this(txt, new DeDataLabel_EGB("EGBY"))
        { }
        public DeEgby_Description(TextProvider txt, DeDataLabel data) : base(2, txt, data, "EGBY")
        {

        }

        public DeEgby_Description(PrezentacjaGraficzna pg, Transaction tr) : this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBY"))
        {
            this.tr = tr;
        }
        public DeEgby_Description(Transaction tr) : this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
