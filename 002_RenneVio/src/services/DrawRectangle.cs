/*
 * Lets the user draw an oriented rectangle in three clicks: where its corner goes, which way and
 * how long its first side runs, and how far and to which side its second side reaches. Sketch
 * follows the same block-and-jig sequence as the circle tool, with JigRectangle redrawing a closed
 * four-point polyline inside the temporary definition on each update. Points the jig reports are
 * relayed through the base PointSelected event.
 */
using Library;
using System.Collections.Generic;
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
    class DrawRectangle : DrawEntity
    {
        private RectangleSymbolParams size;

        /// <summary>
        /// Block names for this tool take their prefix from the parameters passed in.
        /// </summary>
        protected override string NamePrefix => size.NamePrefix;
        public DrawRectangle(RectangleSymbolParams sketchParams, ITextProvider txts) : base(txts)
        {
            this.size = sketchParams;
        }

        protected override void Sketch ()
        {
            var doc = Core.Application.DocumentManager.MdiActiveDocument;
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
            sketch = new JigRectangle(reference, def, this.size, ref tr, this.txts);
            // Forwards each point the jig reports to the provider's PointSelected subscribers.
            sketch.PointSelected += this.onPointSelected;

        }

        /// <summary>
        /// Starting side lengths and block name prefix; being a struct, it is copied into the jig,
        /// so the jig's size changes never reach the caller's value.
        /// </summary>
        public struct RectangleSymbolParams
        {
            public double X;
            public double Y;
            public RectangleSymbolParams(double defaultX, double defaultY, string prefix)
            {
                this.X = defaultX;
                this.Y = defaultY;
                this.NamePrefix = prefix;

            }
            public string NamePrefix;
           
        }
        /// <summary>
        /// Three-state jig: not placed, placed but not rotated, and rotated. IsPlaced and IsRotated
        /// together choose the prompt, what a click does and how Update uses the cursor.
        /// </summary>
        class JigRectangle : JigSketch
        {
            private RectangleSymbolParams size;

            protected bool IsRotated;

            public JigRectangle(BlockReference reference, BlockTableRecord def, RectangleSymbolParams size, ref Transaction tr, ITextProvider ts) : base(reference, def, ref tr, ts)
            {
                this.size = size;
            }
            protected override string Message
            {
                get
                {
                    if (!IsPlaced)
                        return txts.get("IDS_RectSketch_Position_Prompt");
                    if (!IsRotated)
                        return txts.get("IDS_RectSketch_Rotation_Prompt");
                    else
                        return txts.get("IDS_RectSketch_Size_Prompt");
                }
            }
            /// <summary>
            /// The second click freezes the current point as _p1, fixing the X direction and
            /// length; the third click ends the jig.
            /// </summary>
            protected override void PointClicked()
            {
                if (!IsPlaced)
                {
                    IsPlaced = true;
                }
                else if (!IsRotated)
                {
                    _p1 = this._px;
                    IsRotated = true;
                }
                else
                {
                    IsComplete = true;
                }
            }

            protected override void Sketch()
            {

                // Corners start at the block origin and run along X then Y; e.g. directions (1,0)
                // and (0,1) with size 4 by 2 give (0,0), (4,0), (4,2), (0,2).
                var points = new List<Point2d>()
                {
                    Point2d.Origin, 
                    Point2d.Origin + XDirection * this.size.X,
                    Point2d.Origin + XDirection * this.size.X + YDirection * this.size.Y,
                    Point2d.Origin + YDirection * this.size.Y
                };

                var res = ZWDrawer.AddPolyline(points, tr, out Polyline pl, def);
                // Colour index 0 and ByBlock lineweight let the block reference's own properties
                // show through.
                pl.ColorIndex = 0;
                pl.Closed = true;
                pl.LineWeight = LineWeight.ByBlock;
            }
            /// <summary>
            /// Unit vector from the insertion point to the cursor while rotating, then to _p1; e.g.
            /// position (0,0) and cursor (3,4) give (3,4)/5 = (0.6, 0.8).
            /// </summary>
            private Vector2d XDirection
            {
                get
                {
                    if (!this.IsPlaced)
                        return Vector2d.XAxis;

                    var blkRef = Entity as BlockReference;
                    if (!IsRotated)
                    {
                        var vetor = this._px - blkRef.Position;
                        return new Vector2d(vetor.X, vetor.Y) / vetor.Length;
                    }

                    else
                    {
                        var vetor = this._p1 - blkRef.Position;
                        return new Vector2d(vetor.X, vetor.Y) / vetor.Length;
                    }
                }
            }
            private Vector2d YDirection
            {
                get
                {
                    if (!IsPlaced)
                    {
                        return Vector2d.YAxis;
                    }

                    if (!IsRotated)
                    {
                        return XDirection.GetPerpendicularVector();
                    }

                    var blkRef = Entity as BlockReference;
                    var p = this.XDirection.GetPerpendicularVector();
                    var pMoved = new Vector3d(p.X, p.Y, 0);
                    var c = blkRef.Position;

                    // Picks whichever perpendicular, p or its negation, puts the point one unit
                    // along it from the insertion point nearer the cursor, so the rectangle opens
                    // toward the cursor's side.
                    var Yvec = this._px.DistanceTo(c + pMoved) < this._px.DistanceTo(c - pMoved) ? p : p * -1;

                    return Yvec / Yvec.Length;
                }
            }
            /// <summary>
            /// Before placement the reference follows the cursor; afterwards the distance from the
            /// insertion point to the cursor sets the side being edited, X while rotating and Y
            /// after.
            /// </summary>
            protected override bool Update()
            {
                var br1 = Entity as BlockReference;
                if (!IsPlaced)
                {
                    br1.Position = _px;
                    return true;
                }


                if (!IsRotated)
                {
                    size.X = br1.Position.DistanceTo(_px);
                }
                else
                {
                    // This is straight-line distance, not perpendicular offset: with position
                    // (0,0), _p1 (10,0) and cursor (10,4), Y becomes about 10.77 rather than 4.
                    size.Y = br1.Position.DistanceTo(_px);
                }

                // Each update clears and redraws rather than editing the existing polyline.
                this.clearTmp();
                this.Sketch();

                return true;
            }


        }
    }
}
