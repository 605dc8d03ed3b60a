/*
 * Polygon decorator for code OTBD with a 0.18 mm line weight. Unlike DeOtba it takes no linetype
 * path, and every constructor ends in the DeData one.
 */
using BDOT500.DataModel;
using BDOT500.Services.FeaturesProviders;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtbd : DeBDOT500Poligon 
    {
        /// <summary>
        /// Without a feature, defaults to the podjazdDlaOsobNiepelnosprawnych kind.
        /// </summary>
        public DeOtbd() :
            this(new DeDataOTZwB(OT_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych, "OTBD"))
        {
        }
        
        /// <summary>
        /// The given feature is wrapped in DeDataFixedOTBx_ZwB under code OTBD.
        /// </summary>
        public DeOtbd(OT_ObiektTrwaleZwiazanyZBudynkami feature):
            this(new DeDataFixedOTBx_ZwB(feature, "OTBD"))
        {
           
        }

        public DeOtbd(DeData data)
            : base(LineWeight.LineWeight018, "OTBD", data)
        {
        }

        #region Methods for multi desription approach

        /// <summary>
        /// Builds data from the presentation object, also under code OTBD.
        /// </summary>
        public DeOtbd(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_OT_PrezentacjaGraficzna(pg, "OTBD"))
        {
        }

        #endregion Methods for multi desription approach
    }
}
