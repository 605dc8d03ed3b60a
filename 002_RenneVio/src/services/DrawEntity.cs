/*
 * Base for interactive sketching. A subclass's Sketch opens a transaction, inserts a reference to
 * a fresh pseudo-anonymous block definition, calls createSketch to build the jig, then calls
 * SketchCompleted or SketchCanceled depending on the jig's result. The fields tr, def and
 * reference carry that state from Sketch into createSketch, so they must be set before it runs.
 * Get runs the whole sequence and returns _result.
 */
using Library;
using System;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Core = ZwSoft.ZwCAD.ApplicationServices.Core;

namespace RenneVio.services
{
    abstract partial class DrawEntity : EntityProvider
    {
        protected ITextProvider txts;
        protected JigSketch sketch;
        /// <summary>
        /// Raised by onPointSelected with this provider as sender; subclasses hook onPointSelected
        /// to their jig's point events.
        /// </summary>
        public EventHandler<PointEventArgs> PointSelected;
        protected BlockTableRecord def;
        protected BlockReference reference;
        protected Transaction tr;

        protected ObjectId _result;
        protected abstract string NamePrefix { get; }

        protected DrawEntity (ITextProvider txts)
        {
            this.txts = txts;
        }

        public ObjectId Get()
        {
            this.Sketch();

            return _result;
        }

        protected abstract void createSketch();

        protected virtual void SketchCompleted()
        {
            this.Explode();
        }
        
        /// <summary>
        /// Only the first exploded item becomes _result; with no items, _result keeps its previous
        /// value, which is ObjectId.Null on first use.
        /// </summary>
        protected virtual void Explode ()
        {
            var original_reference = this.sketch.AsBlock;
            var block = new Block(original_reference);
            block.Explode(out ObjectIdCollection items);
            block.Erase();

            _ = new BlockDef(original_reference.BlockTableRecord);

            if (items == null)
                return;

            if (items.Count == 0)
                return;

            _result = items[0];

        }

        protected virtual void SketchCanceled()
        {
            this.sketch.AsBlock.Erase();
        }

        protected BlockTableRecord Definition (ref Transaction tr)
        {
            return BlockFactory.CreatePseudoAnonymous(this.NamePrefix, tr);
        }

        /// <summary>
        /// Read on each use, so it follows the active document's current space.
        /// </summary>
        protected ObjectId space => Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;

        protected abstract  void Sketch();
        
        protected void onPointSelected(object sender, PointEventArgs e)
        {
            PointSelected?.Invoke(this, e);
        }
    }
}
