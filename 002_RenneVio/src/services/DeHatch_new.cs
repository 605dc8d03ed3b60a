/*
 * Draws hatch lines for each geometry of a graphical presentation object and applies this
 * decorator's children to every drawn line. Decorate raises DecorationWillStart, builds one
 * HatchLineDrawer per geometry in pg.geometrie, decorates each entity that drawer produced, and
 * raises DecorationComplete. The entity passed in is only handed on in the event arguments.
 * Drawers are kept in a list, so Drawn also reports lines from earlier Decorate calls.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using Exception = System.Exception;
using F = Library.Functions;

namespace RenneVio.services
{
    /// <summary>
    /// Dekorator wypełniający bazowy zakreslony poligon
    /// </summary>
    class HatchByPG : DeHatch
    {
        /// <summary>
        /// Element zawierajacy dane atrybutowe etykiety - PG
        /// </summary>
        PrezentacjaGraficzna pg;
        /// <summary>
        /// Replaced by the transaction given to each Decorate call, so Draw and DecorateLine work
        /// in the caller's current transaction.
        /// </summary>
        Transaction Tr;
        /// <summary>
        /// Zbior pomocniczych creatorów, wykorzystanych do tworzenia kreskowań
        /// </summary>
        private List<HatchLineDrawer> _drawers = new List<HatchLineDrawer>();



        public HatchByPG(PrezentacjaGraficzna pg, Transaction tr)
        {
            this.pg = pg;
            Tr = tr;
        }

     

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            this.Tr = tr;
            DecorationWillStart?.Invoke(this, new EntityEventArgs(entity, ref tr));
           foreach (var item in pg.geometrie)
            {
                var es = Draw(item);
                if (es != ErrorStatus.OK)
                    return es;

            }
            DecorationComplete?.Invoke(this, new EntityEventArgs(entity, ref tr));
            return ErrorStatus.OK;

        }

        /// <summary>
        /// Metoda rysujaca kreskowania dla bazowego poligona - loop pomocniczych creatorów budujacych nowe liniowki kreskownaia 
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        private ErrorStatus Draw(GeometryBase g)
        {
            // One drawer per geometry; each id it drew is opened for write in the stored
            // transaction before the child decorators change it.
            var line = new HatchLineDrawer(g, Tr);
            line.Draw();
            foreach (var item in line.Drawn)
            {
                Entity e = Tr.GetObject(item, OpenMode.ForWrite) as Entity;
                DecorateLine(e, ref Tr);
            }
            _drawers.Add(line);
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Applies the children in order and stops at the first status that is not OK.
        /// </summary>
        private ErrorStatus DecorateLine(Entity entity, ref Transaction tr)
        {
            foreach(var item in _decorators)
            {
                if (item.Drawn != null && this.Drawn != null)
                    this.Drawn.Add(item.Drawn);
                var e = item.Decorate(entity, ref tr);
                if (e != ErrorStatus.OK)
                    return e;
            }
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Built anew on each read from every stored drawer plus each child decorator that reports
        /// ids.
        /// </summary>
        public override ObjectIdCollection Drawn
        {
            get
            {
                var result = new ObjectIdCollection();
                _drawers.ForEach(d => result.Add(d.Drawn));
                foreach (var item in _decorators)
                    if (item.Drawn != null)
                        result.Add(item.Drawn);
                return result;
            }
        }
    }





    //Creator linii kreskowania
    class HatchLineDrawer : OT_Linear_drawer
    {
        private GeometryBase geometry;

        /// <summary>
        /// The format decorator is a DeNullDecorator, so styling of the lines is left to
        /// HatchByPG's children.
        /// </summary>
        protected override Decorator format
        {
            get { return new DeNullDecorator(); }
        }

        /// <summary>
        /// The first base argument is null; the geometry is kept here and drawn by Draw.
        /// </summary>
        public HatchLineDrawer(GeometryBase g, Transaction tr) : base(null, tr)
        { geometry = g; }

        public override ErrorStatus Draw()
        {
            return Draw(geometry); ;
        }
    }
}
