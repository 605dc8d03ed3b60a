/*
 * Draws OTDN structures: polygon outlines get a hatch of short diagonal strokes laid along the
 * outline and are then joined into a block on their own layer, while linear geometry goes to
 * DeOtdnLine. DeOtdnPolygon builds its decorator chain only when Decorate runs: first the hatch,
 * then the block joiner whose completion saves the feature data, then a container for the source
 * entity. It exposes the resulting block reference through DataStore and Get. The drawer classes
 * choose a decorator for each feature or geometry, and the presentation drawer replaces its Drawn
 * list with that block reference once drawing completes.
 */
using BDOT500.DataModel;
using BDOT500.ProjektMapy;
using BDOT500.Services;
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RenneVio;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// DataStore and Get read asBlock, which is only assigned inside initDecorators, so both are
    /// usable only after Decorate has run on this instance.
    /// </summary>
    internal class DeOtdnPolygon : RenneVio.Decorators.Decorators, IDataStore, EntityProvider
    {
        public DeItemsJoinAsBlock asBlock;
        private DeData data;

        /// <summary>
        /// Both feature constructors wrap the feature in fixed data under the code "OTDN"; the
        /// PrezentacjaGraficzna variant uses the presentation-specific data class.
        /// </summary>
        public DeOtdnPolygon(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDN"))
        {
        }

        public DeOtdnPolygon(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDN"))
        {
        }

        public DeOtdnPolygon(DeData data)
        {
            this.data = data;
        }

        public ObjectId DataStore => asBlock.Reference.ObjectId;

        public ObjectId Get() => asBlock.Reference.ObjectId;

        /// <summary>
        /// The chain is built here rather than in the constructor, and the container for the
        /// decorated entity is appended after the hatch and block decorators that initDecorators
        /// adds.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }

        protected virtual void initDecorators()
        {
            Add(new DeOtdnHatchPattern());

            // asBlock is kept in a field so DataStore and Get can later return the block reference
            // it creates.
            asBlock = new DeItemsJoinAsBlock(this, BlockName);
            asBlock.Add(new DeLayer("RenneVio_" + SymbolName));
            Add(asBlock);
            // Save is hooked to the block joiner's completion, so the feature data is written once
            // the block exists; this is an assignment, not a subscription.
            asBlock.DecorationComplete = data.Save;
        }

        /// <summary>
        /// BlockName defaults to SymbolName, so a subclass that overrides only SymbolName changes
        /// both the block name and the layer, e.g. "OTDN" gives layer "RenneVio_OTDN".
        /// </summary>
        protected virtual string BlockName => SymbolName;

        protected virtual string SymbolName => "OTDN";
    }

    /// <summary>
    /// Lays pairs of unit strokes at 45 degrees to the outline's tangent and trims each one at the
    /// nearest other point where it meets the outline.
    /// </summary>
    internal class DeOtdnHatchPattern : DeLinetypeByDraw
    {
        private double minstep;
        private double Enddist;

        public DeOtdnHatchPattern()
        {
            // step and minstep are in drawing units before scaling; both are multiplied by
            // ProjectSettings.ScaleMultiplier when used.
            step = 10;
            minstep = 1;
        }

        protected override ErrorStatus StartDrawingSymbols()
        {
            double dist = StartDist;
            // The loop condition reads Enddist on every pass, and InsertSymbol shortens it when a
            // stroke reaches the outline further on, so the hatch stops where the strokes land.
            Enddist = axis.GetDistanceAtParameter(axis.EndParam);

            // Strokes come in pairs one minstep apart, and the loop step is added after the second
            // one. With a multiplier of 1 they land at 5 and 6, then 16 and 17, then 27 and 28, so
            // each pair starts 11 units after the previous one.
            for (; dist < Enddist; dist += StepInScale)
            {
                var result = InsertSymbol(dist);

                // A failure on either stroke ends the whole pass and is handed back to the caller.
                if (result != ErrorStatus.OK) return result;

                dist += minstep * new ProjectSettings().ScaleMultiplier;

                // The second stroke is skipped once the offset passes Enddist, which the first
                // stroke's InsertSymbol call may just have lowered.
                if (dist > Enddist) break;

                result = InsertSymbol(dist);

                if (result != ErrorStatus.OK) return result;
            }

            return ErrorStatus.OK;
        }

        /// <summary>
        /// A new ProjectSettings is created on every read, so the scale multiplier is fetched again
        /// each time.
        /// </summary>
        private double StepInScale => step * new ProjectSettings().ScaleMultiplier;

        /// <summary>
        /// The tangent at the point is rotated a quarter of pi about Z and normalised, so the
        /// stroke starts one unit long whatever the scale. It is added to the current space in the
        /// shared transaction and registered with be before any trimming.
        /// </summary>
        protected override ErrorStatus InsertSymbol(double curentDist)
        {
            Point3d point = axis.GetPointAtDist(curentDist);
            Vector3d v = axis.GetFirstDerivative(point);
            v = v.RotateBy(Math.PI / 4d, Vector3d.ZAxis);
            v = v.DivideBy(v.Length);

            BlockTableRecord btr = _tr.GetObject(Space, OpenMode.ForWrite) as BlockTableRecord;
            Line line;

            var result = ZWDrawer.AddLine(point, point + v, _tr, out line, btr);
            if (result != ErrorStatus.OK) return result;

            be.Add(line.ObjectId);

            Point3dCollection points = new Point3dCollection();
            // With ExtendArgument the stroke is treated as an unbounded line, so crossings with
            // the outline on either side of the start point are collected.
            axis.IntersectWith(line, Intersect.ExtendArgument, points, IntPtr.Zero, IntPtr.Zero);

            if (points.Count > 0)
            {
                double distanceToIntersect = double.MaxValue;
                Point3d? intersectPoint = null;

                foreach (Point3d p in points)
                {
                    // The stroke's own start lies on the outline, so any crossing within 0.001 of
                    // it is ignored.
                    if (point.DistanceTo(p) < 0.001) // tolerancja
                        continue;

                    // Crossings for which GetDistAtPoint throws are passed over and take no part
                    // in the trimming or in Enddist.
                    try
                    {
                        double dist = axis.GetDistAtPoint(p);

                        // A crossing further along the axis lowers the end distance that
                        // StartDrawingSymbols uses; one behind the stroke (the extended line runs
                        // both ways) lies in the part already passed.
                        if (dist > curentDist && dist < Enddist)
                            Enddist = dist;

                        double distToPoint = point.DistanceTo(p);

                        // The nearest remaining crossing wins, whether it lies ahead of or behind
                        // the start point, and it becomes the stroke's end point.
                        if (distToPoint < distanceToIntersect)
                        {
                            distanceToIntersect = distToPoint;
                            intersectPoint = p;
                        }
                    }
                    catch (System.Exception e)
                    {
                    }
                }

                // jeśli mamy najbliższy punkt – przycinamy linię
                if (intersectPoint.HasValue)
                {
                    line.EndPoint = intersectPoint.Value;
                }
            }

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Half a scaled step, so with a multiplier of 1 the first pair starts at 5.
        /// </summary>
        protected override double StartDist => StepInScale * 0.5;
    }

    /// <summary>
    /// Draws crossing ticks centred on the axis: the unit vector is scaled by half of root two, so
    /// each tick runs from point minus v to point plus v.
    /// </summary>
    internal class DeOtdnSymbols : DeLinetypeByDraw
    {
        private double minstep;
        protected ObjectIdCollection _items = new ObjectIdCollection();

        public DeOtdnSymbols()
        {
            step = 11;
            minstep = 1;
        }

        protected override ErrorStatus InsertSymbol(double curentDist)
        {
            Point3d point = axis.GetPointAtDist(curentDist);
            Vector3d v = axis.GetFirstDerivative(point);
            v = v.RotateBy(Math.PI / 4d, Vector3d.ZAxis);
            v = v.DivideBy(v.Length);
            v = v.MultiplyBy(Math.Sqrt(2) / 2);

            BlockTableRecord btr = _tr.GetObject(Space, OpenMode.ForWrite) as BlockTableRecord;
            Line line;
            var result = ZWDrawer.AddLine(point - v, point + v, _tr, out line, btr);
            if (result != ErrorStatus.OK) return result;

            // Colour index 0 is ByBlock, so the ticks take the colour of the block they end up in.
            line.ColorIndex = 0;

            be.Add(line.ObjectId);

            var end = axis.GetDistanceAtParameter(axis.EndParam);

            // The second tick, minstep further along, is drawn only if it still falls before the
            // axis end.
            if ((curentDist + minstep) < end)
            {
                Point3d point2 = axis.GetPointAtDist(curentDist + minstep);

                result = ZWDrawer.AddLine(point2 - v, point2 + v, _tr, out line, btr);
                if (result != ErrorStatus.OK) return result;

                line.ColorIndex = 0;

                be.Add(line.ObjectId);
            }

            return ErrorStatus.OK;
        }

        protected override double StartDist => 5;
    }

    /// <summary>
    /// Linear OT_Budowle features are drawn with DeOtdnLine.
    /// </summary>
    internal class OTDN_drawer : OTDx_Linear_drawer
    {
        public OTDN_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeOtdnLine(bn as OT_Budowle);
    }

    internal class OTDN_Polygon_drawer : OTDx_Linear_drawer, IDataStore
    {
        private Decorator _format;
        private PrezentacjaGraficzna pg;

        public OTDN_Polygon_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// The decorator is cached so that DataStore reads the same DeOtdnPolygon that did the
        /// drawing; a fresh instance would have no asBlock yet.
        /// </summary>
        protected override Decorator format
        {
            get
            {
                if (_format == null)
                {
                    _format = new DeOtdnPolygon(bn as OT_Budowle);
                }

                return _format;
            }
        }

        /// <summary>
        /// Valid only after the cached decorator has finished decorating.
        /// </summary>
        public ObjectId DataStore => (format as IDataStore).DataStore;

        public override void PGFound(PrezentacjaGraficzna pg)
        {
            this.pg = pg;
        }
    }

    internal class OTDN_PG_drawer : OTDx_PG_drawer
    {
        private EntityProvider drawn;

        public OTDN_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTDN", refFinder)
        {
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// Polygons get DeOtdnPolygon and any other geometry gets DeOtdnLine. Either way the
        /// decorator is remembered in drawn and reports back through OnDrawComplete.
        /// </summary>
        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            if (geom is global::BDOT500.DataModel.Geometry.Polygon)
            {
                var f = new DeOtdnPolygon(Feature as PrezentacjaGraficzna);
                f.DecorationComplete += OnDrawComplete;
                drawn = f;
                return f;
            }
            else
            {
                var f = new DeOtdnLine(prezentacja);
                f.DecorationComplete += OnDrawComplete;
                drawn = f;
                return f;
            }
        }

        /// <summary>
        /// Drawn is reduced to the single entity returned by the decorator that formatof created
        /// last.
        /// </summary>
        private void OnDrawComplete(object sender, EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(drawn.Get());
        }
    }
}
