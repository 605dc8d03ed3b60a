/*
 * Draws the graphic presentation of a building block (code EGBY) and labels it with a floor
 * number. formatof always returns a DeEgby tied to the presentation. Each label is a
 * DeEgby_Description whose text is computed from blok.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.BDOT500.EGIB;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class EGBY_PG_drawer: EGBx_PG_drawer
    {
        /// <summary>
        /// refFinder may be left out, in which case it defaults to null.
        /// </summary>
        public EGBY_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "EGBY", refFinder)
        {
            
        }

        private TextProvider content
        {
            get
            {
                // This text is shown when no block is available.
                string result = "??";
                if (this.blok != null)
                {
                    var y = blok.numerNajwyzszejKondygnacji;
                    // The highest floor number is used when it is positive; otherwise the lowest
                    // is shown. For example, highest 4 gives 4, and highest 0 with lowest -2 gives
                    // -2.
                    if (y > 0)
                    {
                        result = y.ToString();
                    }
                    else
                    {
                        y = blok.numerNajnizszejKondygnacji;
                        result = y.ToString();
                    } 
                }
                   

                return new FixedText(result);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            DeMTextEtykieta result = new DeEgby_Description(Tr);
            define(result, etykieta);
           
            result.Content = content;
            return result;
       
        }

        protected override Decorators.Decorator formatof(GeometryBase geom)
        {
            return new DeEgby(prezentacja);
        }
    }
}
