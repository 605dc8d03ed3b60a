/*
 * Draws an inner outline of a curve at a fixed distance. It builds offset curves on both sides,
 * keeps the set with the smaller total area and erases the other. Each kept curve is added to the
 * curve's own block space, passed through the base polygon decoration, and its id is remembered so
 * Drawn reports it alongside what the base already drew. Space is overwritten from the curve on
 * every Decorate call, so the value set by the space constructor lasts only until the first
 * decoration.
 */
using System;
using System.Linq;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.services
{
    internal class DeInternalPoligon : DePoligon
    {
        double offset;
        /// <summary>
        /// Ids of offset curves added by evaluate; they accumulate across calls and are merged into
        /// Drawn.
        /// </summary>
        ObjectIdCollection _items = new ObjectIdCollection();
        public DeInternalPoligon(double offset, LineWeight lineWeight, string code) : base(lineWeight, code)
        {
            this.offset = offset;
        }

        public DeInternalPoligon(double offset, string linetype, string linpath, LineWeight lineWeight) : base(linetype, linpath, lineWeight)
        {
            this.offset = offset;
        }

        public DeInternalPoligon(double offset, ObjectId space) : base("")
        {
            this.offset = offset;
            this.Space = space;
        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            if (!(entity is Curve curve))
                return ErrorStatus.InvalidInput;

            this.Space = curve.BlockId;

            try
            {
                var offcurves = curve.GetOffsetCurves(offset);
                var _offcurves = curve.GetOffsetCurves(-offset);

                var area = Area(offcurves);
                var _area = Area(_offcurves);

                // A tie, including both sets empty with area 0, falls to the else branch and keeps
                // the negative offset. E.g. for a closed 10 by 10 square offset by 1, the inner
                // set of about 8 by 8 (area 64) is the smaller one and is kept.
                if( area< _area)
                {
                    evaluate(offcurves, ref tr);
                    erase(_offcurves);
                }
                else
                {
                    evaluate(_offcurves, ref tr);
                    erase(offcurves);
                }
                
                
                return 0;
            }
            catch (System.Exception ex)
            {
                return 0;
            }


        }
        void erase(DBObjectCollection offcurves)
        {
            foreach(var item in offcurves)
            {
                (item as DBObject).Erase();
            }
        }
        ErrorStatus evaluate(DBObjectCollection offcurves, ref Transaction tr)
        {
            // Stops at the first entity that fails to be added or decorated; curves processed
            // before it stay in the drawing and in _items.
            foreach(var item in offcurves)
            {
                if ((item as DBObject) is Entity entity)
                {
                    var stat = entity.Add(tr, this.Space);
                    if (stat != ErrorStatus.OK)
                        return stat;

                    stat = base.Decorate(entity, ref tr);

                    if (stat != ErrorStatus.OK)
                        return stat;

                    _items.Add(entity.ObjectId);

                }
            }

            return 0;
        }

        public override ObjectIdCollection Drawn
        {
            get
            {
                // Ids already in the base result and invalid ids are skipped, so repeated reads do
                // not add the same id twice.
                var items = base.Drawn;
                
                foreach(var id in _items)
                {
                    if (items.Contains(id))
                        continue;

                    if (id.IsValid == false)
                        continue;

                    (items).Add(id);
                }

                return items;
            }
        }

        double Area(DBObjectCollection off)
        {
            double area = 0;
            // Objects that are not curves add nothing, and an empty collection sums to 0.
            foreach (var item in off)
            {
                if ((item as DBObject) is Curve curve)
                {
                    area += curve.Area;
                }
            }
            
            return area;
        }

    }
}
