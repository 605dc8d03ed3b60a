/*
 * Base for line types drawn as a row of symbols along a curve. Decorate keeps the transaction and
 * points its child decorators, and itself, at the block that owns the entity. When the entity is a
 * curve, it walks the curve's length and calls InsertSymbol at each distance before running the
 * base decoration. Ids gathered in be are reported through Drawn together with the base's.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;
using ZWLibrary;

namespace RenneVio.Decorators
{
    abstract class DeLinetypeByDraw : Decorators
    {
        protected Transaction _tr;

        /// <summary>
        /// linia wzorcowa
        /// </summary>
        protected Curve axis;

        /// <summary>
        /// odległość miedzy symbolami liniowymi
        /// </summary>
        protected double step;

        /// <summary>
        /// Lista Id wszystkich przerysowanych obiektów
        /// </summary>
        protected ObjectIdCollection be = new ObjectIdCollection();
        protected abstract double StartDist { get; }

        protected abstract ErrorStatus InsertSymbol(double curentDist);

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            _tr = tr;
            // Children get the same owner block as this decorator before any symbol is drawn.
            _decorators.ForEach(d =>
            {
                d.Space = entity.BlockId;
            });
            Space = entity.BlockId;
            if (entity is Curve)
            {
                axis = entity as Curve;
                ErrorStatus es3 = StartDrawingSymbols();
                if (es3 != ErrorStatus.OK)
                {
                    return es3;
                }
            }

            ErrorStatus es4 = base.Decorate(entity, ref tr);
            if (es4 != ErrorStatus.OK)
            {
                return es4;
            }

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Rysowanie symboli
        /// </summary>
        protected virtual ErrorStatus StartDrawingSymbols()
        {
            double startDist = StartDist;


            double endDist = axis.GetDistanceAtParameter(axis.EndParam);


            // Distances run from StartDist up to, but not including, the curve length. For
            // example, StartDist 0, step 5 and ScaleMultiplier 2 on a 25-unit curve give symbols
            // at 0, 10 and 20. Step times multiplier must be positive for the loop to end, and the
            // first failing insert stops it and returns its status.
            while (startDist < endDist)
            {
                ErrorStatus es = InsertSymbol(startDist);
                if (es != ErrorStatus.OK)
                    return es;

                startDist += (step * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleMultiplier);
            }
            return ErrorStatus.OK;
        }

        public override ObjectIdCollection Drawn
        {
            get
            {
                ObjectIdCollection oc = base.Drawn;
                oc.Add(be);
                return oc;
            }
        }
    }
}
