/*
 * Label decorator for code EGBZ with text height 2; EGBZ_PG_drawer builds it with the placeholder
 * "_" and no data, then sets the label's own text.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeEgbz_Description : DeEgibDescription
    {
        
        public DeEgbz_Description(TextProvider txt, DeDataLabel data) : base(2, txt, data, "EGBZ")
        {

        }
        public DeEgbz_Description(Transaction tr) : this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
