/*
 * Lets the user draw a circle interactively. A temporary block named with the tmpCir prefix is
 * inserted in the current space and a JigCircle sketches into it. On confirmation the base class
 * explodes the block and the first piece becomes the result; on cancel the block reference is
 * erased.
 */
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Library;
using ZwSoft.ZwCAD.ApplicationServices;
using Core = ZwSoft.ZwCAD.ApplicationServices.Core;

namespace RenneVio.services
{
    class DrawCircle : DrawEntity
    {
        protected override string NamePrefix => "tmpCir";
        double minR;

        public DrawCircle (ITextProvider txts, double minR) : base(txts)
        {
            this.txts = txts;
            // Smallest radius the jig will draw.
            this.minR = minR;
        }

        protected override void Sketch ()
        {
            var doc = Core.Application.DocumentManager.MdiActiveDocument;
            // The transaction goes into the shared field because createSketch hands it to the jig;
            // it is committed on both outcomes.
            tr = doc.TransactionManager.StartTransaction();
            using (tr)
            {
                def = Definition(ref tr);
                reference = new BlockReference(Point3d.Origin, def.ObjectId);

                _ = new ZWLibrary.BlockInserter(reference, space, tr).Insert();

                this.createSketch();

                if (!this.sketch.Evaluate())
                {
                    this.SketchCanceled();
                    
                }
                else
                {
                    this.SketchCompleted();
                }

                tr.Commit();
            }
        }

        protected override void createSketch()
        {
            this.sketch = new JigCircle(reference, def, ref tr, this.txts, minR);

        }
    }
}
