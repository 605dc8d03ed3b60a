/*
 * Label decorator for address numbers, with text height 1.5 under code EGB_Adres and its own
 * colour (125, 150, 255). The constructors that take a transaction start from the placeholder text
 * "_" and store the transaction after chaining. EGB_Adres_PG_drawer then assigns the real Content.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.BDOT500.EGIB;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;

namespace RenneVio.BDOT500
{
    class DeEgb_Adres_Description : DeMTextEtykieta
    {
        public DeEgb_Adres_Description(TextProvider txt) : this (txt, new DeDataLabel_EGB("EGB_Adres"))
        { }
        public DeEgb_Adres_Description(TextProvider txt, DeDataLabel data) : base(1.5, txt, data, "EGB_Adres")
        {
            Add(new DeColor(125, 150, 255));
        }

        public DeEgb_Adres_Description(PrezentacjaGraficzna pg, Transaction tr)
            : this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGB_Adres"))
        {
            this.tr = tr;
        }
        public DeEgb_Adres_Description(Transaction tr) : this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
