/*
 * Draws a MultiSurface as one block instead of loose polylines. A new pseudo-anonymous block
 * definition is created with the BlockNamePrefix, and each polygon is added to it as a polyline
 * with ByBlock colour, lineweight and linetype on layer "0". One reference to the block is then
 * inserted at the origin into the active space. SurfaceDrawn fires after each polyline, and
 * DrawComplete fires once with the reference after a successful insert. Unlike the base overload,
 * no format decoration is applied here.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.Geometry;
using System;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Colors;

namespace RenneVio.BDOT500
{
    internal abstract class OT_MultiSurfaceDrawer : OT_Linear_drawer
    {
        /// <summary>
        /// Optional hook raised once per polyline with that polyline and the transaction; a null
        /// handler is skipped.
        /// </summary>
        protected EventHandler<EntityEventArgs> SurfaceDrawn;
        /// <summary>
        /// Optional hook raised once with the inserted block reference, and only when insertion
        /// succeeded.
        /// </summary>
        protected EventHandler<EntityEventArgs> DrawComplete;
        public OT_MultiSurfaceDrawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }

        public override ErrorStatus Draw(MultiSurface multisurface)
        {
            ErrorStatus r;
            // The definition is created before any polyline. An early return leaves it holding
            // only the polylines added so far, with no reference inserted.
            BlockTableRecord btr = BlockFactory.CreatePseudoAnonymous(BlockNamePrefix, Tr);

            foreach (Polygon sur in multisurface.Surfaces)
            {
                Polyline polyLine;
                // The polyline goes into btr rather than model space, so Drawn lists entities
                // inside the block definition, not the reference.
                r = ZWDrawer.AddPolyline(Coordinates(sur.Coordinates), Tr, out polyLine, btr);
                if (r != ErrorStatus.OK)
                    return r;
                this.Drawn.Add(polyLine.Id);
                // ByBlock properties and layer "0" make each polyline take its appearance from the
                // block reference, so styling the reference styles every surface.
                polyLine.Color = Color.FromColorIndex(ColorMethod.ByBlock, 0);
                polyLine.LineWeight = LineWeight.ByBlock;
                polyLine.Linetype = "ByBlock";
                polyLine.Layer = "0";
                if (SurfaceDrawn != null)
                    SurfaceDrawn(this, new EntityEventArgs(polyLine, ref Tr));
            }
            // Inserted at the origin with default transform, so the polylines appear at their
            // stored coordinates.
            BlockReference bref = new BlockReference(Point3d.Origin, btr.ObjectId);
            var inserter = new BlockInserter(bref, Blocks.ActiveSpace(), Tr);
            r = inserter.Insert();
            if (r != ErrorStatus.OK)
                return r;
            if (DrawComplete != null)
                DrawComplete(this, new EntityEventArgs(bref, ref Tr));
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Virtual so subclasses can choose the prefix for the block names created in Draw.
        /// </summary>
        public virtual string BlockNamePrefix
        {
            get { return "OT_"; }
        }
    }
}
