/*
 * Builds the EGBA polygon decorator and its description decorator. Each constructor chains to one
 * base call that fixes the code "EGBA", with line weight 050 for the polygon and the value 2 for
 * the description. Only the data source varies: default block data, a fixed EGB_BlokBudynku, a
 * PrezentacjaGraficzna record, or no label data.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

using RenneVio.services.CRC;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeEgba : DeEgibPoligon
    {
        public DeEgba(string linpath) : this(linpath, new DeDataEGBlok("EGBA"))
        { }

        public DeEgba(string linpath, DeData data) :
            base("EGBA", linpath, ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight050, data)
        { }

        public DeEgba(string linpath, EGB_BlokBudynku blok) : 
            this(linpath, new DeDataFixedEG_BlokBudynku(blok, "EGBA"))
        { }

        public DeEgba(string linpath, PrezentacjaGraficzna pg) : 
            this(linpath, new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBA"))
        { }
    }

    class DeEgba_Description : DeEgibDescription
    {
        public DeEgba_Description(TextProvider txt) :
            this(txt, new DeDataLabel_EGB("EGBA"))
        { }

        public DeEgba_Description(TextProvider txt, DeDataLabel data) :
            base(2, txt, data, "EGBA")
        { }

        /// <summary>
        /// The "_" text is a placeholder. EGBA_PG_drawer assigns the real Content after
        /// construction.
        /// </summary>
        public DeEgba_Description(PrezentacjaGraficzna pg, Transaction tr) : 
            this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBA"))
        {
            // The transaction is stored after chaining because none of the chained constructors
            // takes one.
            this.tr = tr;
        }

        public DeEgba_Description(Transaction tr) :
            this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
