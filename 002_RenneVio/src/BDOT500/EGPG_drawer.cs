/*
 * Draws an existing EGB_PunktGraniczny as a block symbol at its point geometry, choosing the A or
 * B symbol by its stabilisation kind. The chosen decorator wraps the same feature through
 * DeDataFixedEGB_PG, so its data is kept as given.
 */
using BDOT500.DataModel.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using Point = BDOT500.DataModel.Geometry.Point;
using RenneVio.BDOT500;
using BDOT500.DataModel;

namespace RenneVio.BDOT500
{
    internal class EGPG_drawer : OT_Symbol_drawer
    {
        public EGPG_drawer(EGB_PunktGraniczny feature, Transaction tr)
            : base(feature, tr)
        { }

        private EGB_PunktGraniczny Punkt
        {
            get
            {
                return bn as EGB_PunktGraniczny;
            }
        }

        protected override Decorator format
        {
            get
            {
                // Points with a ground mark (znakNaziemny, znakNaziemnyIPodziemny) use symbol B; every other kind uses A.
                if (Punkt.rodzajStabilizacji == EGB_KodStabilizacji.znakNaziemnyIPodziemny 
                    || Punkt.rodzajStabilizacji == EGB_KodStabilizacji.znakNaziemny)
                return new DeEgpg_B(
                        PlugInApplication.pointsRepo,
                            Punkt);
                else
                    return new DeEgpg_A(
                        PlugInApplication.pointsRepo,
                            Punkt);
            }
        }

        public override ErrorStatus Draw()
        {
            // geometria is cast with as, so a geometry that is not a Point is passed to Draw as
            // null.
            Point gp = Punkt.geometria as Point;
            return Draw(gp);
        }
    }
}
