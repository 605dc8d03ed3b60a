/*
 * Polygon decorator for code OTBA with a 0.50 mm line weight and a linetype path. The constructors
 * differ only in the data object they build, and all of them end in the DeData constructor, which
 * hands everything to DeBDOT500Poligon.
 */
using BDOT500.DataModel;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;
using DescriptionData = RenneVio.BDOT500.DeDataOTBuB;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class DeOtba : DeBDOT500Poligon 
    {
        

        /// <summary>
        /// Without a feature, the data defaults to nawis.
        /// </summary>
        public DeOtba(string linpath) :
            this(linpath, new DescriptionData(OT_RodzajBloku.nawis, "OTBA"))
        {
        }
        
        /// <summary>
        /// A given OT_BlokBudynku feature is wrapped in DeDataFixedOTBx under code OTBA.
        /// </summary>
        public DeOtba(string linpath, OT_BlokBudynku feature):
            this(linpath, new DeDataFixedOTBx(feature, "OTBA"))
        {
           
        }

        public DeOtba(string linpath, DeData data)
            : base("OTBA", linpath, LineWeight.LineWeight050, data)
        {
        }

        #region Methods for multi desription approach

        public DeOtba(string linpath, PrezentacjaGraficzna pg)
            : this(linpath,  new DeDataFixed_OT_PrezentacjaGraficzna(pg, "OTBA"))
        {

        }
        /// <summary>
        /// Requires data to be a DeDataOTBuB, which the one-argument constructor creates; if the
        /// as-cast yields null, the first assignment throws.
        /// </summary>
        internal void SetLevels(int level1, int level2)
        {
            (data as DeDataOTBuB).numerNajnizszejKondygnacji = level1;
            (data as DeDataOTBuB).numerNajwyzszejKondygnacji = level2;
        }

        #endregion Methods for multi desription approach
    }
}
