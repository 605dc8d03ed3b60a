/*
 * Builds the EGBL polygon and description decorators, matching the EGBA pair except that the
 * polygon uses line weight 018. Every constructor funnels into one base call with the code "EGBL".
 * The overloads only choose the data source: default block data, a fixed EGB_BlokBudynku, a
 * PrezentacjaGraficzna record, or a null label for the transaction-only description.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.BDOT500.EGIB;
using RenneVio.services;
using RenneVio.services.CRC;

namespace RenneVio.BDOT500
{
    class DeEgbl : DeEgibPoligon
    {
        public DeEgbl(string linpath) : this(linpath, new DeDataEGBlok("EGBL"))
        { }

        public DeEgbl(string linpath, DeData data) : base("EGBL", linpath, ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018, data) { }

        public DeEgbl(string linpath, EGB_BlokBudynku blok) :
            this(linpath, new DeDataFixedEG_BlokBudynku(blok, "EGBL"))
        { }

        public DeEgbl(string linpath, PrezentacjaGraficzna pg) :
            this(linpath, new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBL"))
        { }
    }

    class DeEgbl_Description : DeEgibDescription
    {
        public DeEgbl_Description(TextProvider txt) :
            this(txt, new DeDataLabel_EGB("EGBL"))
        { }

        public DeEgbl_Description(TextProvider txt, DeDataLabel data) :
            base(2, txt, data, "EGBL")
        { }

        /// <summary>
        /// The "_" text stays until a caller replaces Content. The transaction is then kept on the
        /// inherited tr field.
        /// </summary>
        public DeEgbl_Description(PrezentacjaGraficzna pg, Transaction tr) :
            this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBL"))
        {
            this.tr = tr;
        }

        public DeEgbl_Description(Transaction tr) :
            this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
