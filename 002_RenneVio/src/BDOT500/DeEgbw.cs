/*
 * Polygon decorator for code EGBW that draws an outer outline and an inner one, both black with
 * line weight 018; the inner one uses linetype EGBW_1 from the linetype file path. Every
 * constructor ends in the one that takes DeData, which hooks that data's Save to
 * DecorationComplete, so the record is saved once decoration finishes. The other constructors only
 * choose the data: a new DeDataEGBW, a fixed associated object, or a graphic presentation tagged
 * EGBW.
 */
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeEgbw : Decorators.Decorators
    {
        private DeData data;
        public DeEgbw(string linpath): this(linpath, new DeDataEGBW())
        {}

        public DeEgbw(string linpath, DeData data)
        {
            DePoligon zewnetrzny = new services.DePoligon(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018, "EGBW");
            zewnetrzny.Add(new DeColor(0, 0, 0));
            
            
            DeInternalPoligon wew = new DeInternalPoligon(1, "EGBW_1", linpath, ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018);
            wew.Add(new DeColor(0, 0, 0));
            Add(zewnetrzny);
            Add(wew);
            
            this.data = data;
            this.DecorationComplete += data.Save;

        }

        public DeEgbw(string linpath, global::BDOT500.DataModel.EGIB.EGB_ObiektTrwaleZwiazanyZBudynkiem otz)
            : this(linpath, new DeDataFixedEG_ObiektZwiazany(otz, "EGBW"))
        {
            
        }

        public DeEgbw(string linpath, global::BDOT500.DataModel.PrezentacjaGraficzna pg)
     : this(linpath, new EGIB.DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBW"))
        {
            
        }
         

        
    }
}
