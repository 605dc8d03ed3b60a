/*
 * Fills closed polylines with hatches and provides small decorators that adjust a hatch
 * afterwards. DeHatch.Decorate checks that the entity is a closed polyline and creates a hatch in
 * the transaction. It uses the polyline as the outer loop, sets scale, pattern and an origin at
 * the centre of the polyline's extents, and evaluates the hatch. It then hands the hatch to its
 * child decorators, such as DeHatchAngle or DeHatchScale. DeCustomHatch only changes the pattern
 * type to custom-defined, and ReSetHatchOriginsInBlock recentres a hatch already stored inside a
 * block definition.
 */
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using ZWLibrary;


namespace RenneVio.services
{
    class DeHatch : Decorators.Decorators
    {
        /// <summary>
        /// Set by Decorate and read by Drawn and CalOrigin(); null until a hatch has been created.
        /// </summary>
        private Hatch hatch;
        private string pattern;
        private double _scale;


        public DeHatch()
        {
            // A scale of 1 keeps the pattern at its defined size; no pattern name is set by this
            // constructor.
            _scale = 1;
        }
        public DeHatch(string patternName)
        {
            this.pattern = patternName;
            _scale = 1;
        }
        public DeHatch(string patternName, double scale)
        {
            this.pattern = patternName;
            _scale = scale;
        }

        /// <summary>
        /// Overridden by DeCustomHatch; Decorate passes this value to SetHatchPattern together with
        /// the pattern name.
        /// </summary>
        protected virtual HatchPatternType patternType
        {
            get { return HatchPatternType.PreDefined; }
        }
        /// <summary>
        /// Dekorator do utworzenia wypelnienia (obj. Hatch) 
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            var ent = entity as Curve;
            // Entities that are not closed polylines are skipped with OK, so the caller's chain
            // goes on without a hatch being drawn.
            if (!validateInput(ent))
                return ErrorStatus.OK;




            hatch = new Hatch();
            var ids = new ObjectIdCollection();
            ids.Add(ent.ObjectId);
            // The hatch is added through ZWDrawer in the transaction before the loop is appended;
            // a failure here is returned before any loop or pattern is set.
            ErrorStatus es = ZWDrawer.Add(hatch, tr);
            if (es != ErrorStatus.OK)
                return es;
            
            hatch.AppendLoop(HatchLoopTypes.Outermost, ids);
            // Scale is set before SetHatchPattern; DeHatchScale likewise calls SetHatchPattern
            // again after changing the scale so the pattern uses it.
            hatch.PatternScale = PatternScale;
            hatch.SetHatchPattern(patternType, pattern);
            Extents3d e = ent.GeometricExtents;
            // The origin is the centre of the polyline's extents: for example, min (0,0) and max
            // (10,4) give (5,2), which anchors the pattern in the middle of the shape.
            Point3d or = e.MinPoint + (e.MaxPoint - e.MinPoint) * 0.5;
            hatch.Origin = new Point2d(or.X, or.Y);

            hatch.EvaluateHatch(true);


            // Child decorators are applied to the new hatch, not to the polyline that was passed
            // in.
            es = base.Decorate(hatch, ref tr);
            if (es != ErrorStatus.OK)
                return es;

            return ErrorStatus.OK;
        }

        private bool validateInput(Entity entity)
        {
            if (entity == null)
                return false;
            // Only a Polyline passes; other curves such as circles return false even though
            // Decorate cast the entity to Curve.
            if (!(entity is Polyline poly))
                return false;
            // An open polyline is still accepted when its ends lie within 0.001 units: a gap of
            // 0.0005 passes, while a gap of 0.002 is rejected.
            if (poly.Closed == false)
                if (poly.StartPoint.DistanceTo(poly.EndPoint) > 0.001)
                    return false;



            return true;
        }

        protected virtual double PatternScale
        {
            get 
            {
                return _scale;
            }
        }
        /// <summary>
        /// Reports only the hatch and is empty before Decorate has created one; ids from child
        /// decorators are not included.
        /// </summary>
        public override ObjectIdCollection Drawn
        {
            get {
                var ids = new ObjectIdCollection();
                if (hatch != null) ids.Add(hatch.ObjectId);
                return ids;
            }
        }

        /// <summary>
        /// Updates the first DeHatchAngle child in place, so repeated calls do not stack angle
        /// decorators; a new one is added only when none exists. The angle takes effect on the next
        /// Decorate.
        /// </summary>
        public void SetAngleInRadians(double angle)
        {
            foreach (var item in _decorators)
            {
                if (item is DeHatchAngle)
                {
                    (item as DeHatchAngle).SetRotationInRadians(angle);
                    return;
                }
            }
            this.Add(DeHatchAngle.CreateByRadians(angle));
        }

        public override ErrorStatus OnDrawComplete()
        {
            return ErrorStatus.OK;
        }

        protected virtual Point2d CalOrigin()
        {
            return CalOrigin(this.hatch);
        }
        /// <summary>
        /// Centre of the hatch's own extents as a 2D point.
        /// </summary>
        protected virtual Point2d CalOrigin(Hatch h)
        {
            Extents3d e = h.GeometricExtents;
            return (e.MinPoint + (e.MaxPoint - e.MinPoint) * 0.5).As2D();

        }

        /// <summary>
        /// Opens the reference's block definition, filters its Hatch entities and recentres only
        /// the first one found, then re-evaluates it. Nothing happens when the definition holds no
        /// hatch. The hatch is opened for write, so the given transaction must be open.
        /// </summary>
        public void ReSetHatchOriginsInBlock(BlockReference block, Transaction tr)
        {
            var ent = (tr.GetObject(block.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord);
            var ids = new Entities(ent.GetEnumerator()).Filter( typeof(Hatch), tr);
            if (ids.Count == 0)
                return;
            var hatch = tr.GetObject(ids[0], OpenMode.ForWrite) as Hatch;

            hatch.Origin = CalOrigin(hatch);
            hatch.EvaluateHatch(true);
        }

    }

    /// <summary>
    /// Uses the same drawing steps as DeHatch, but the pattern name is set as a custom-defined
    /// pattern.
    /// </summary>
    class DeCustomHatch : DeHatch
    {

        public DeCustomHatch(string pattern) : base(pattern)
        { }
        public DeCustomHatch(string pattern, double scale) : base(pattern, scale)
        { }

        protected override HatchPatternType patternType
        {
            get
            {
                return HatchPatternType.CustomDefined;
            }
        }
    }

    class DeHatchScale : Decorator
    {
        private double scale;

        public DeHatchScale(double scale)
        {
            this.scale = scale;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            // Entities that are not hatches return NotApplicable and are left unchanged.
            var h = entity as Hatch;
            if (h == null)
                return ErrorStatus.NotApplicable;

            h.PatternScale = scale;
            // The pattern is set again with its own type and name so the new scale is used, and
            // then the fill is recomputed.
            h.SetHatchPattern(h.PatternType, h.PatternName);
            h.EvaluateHatch(true);
            return ErrorStatus.OK;
        }


    }

    class DeHatchAngle : Decorator
    {
        public double Rotation;

        public DeHatchAngle(double rotationInDegrees)
        {
            // Stored in radians: 90 degrees becomes π/2, about 1.5708.
            Rotation = D2R(rotationInDegrees);
        }

        private double D2R(double rotationInDegrees)
        {
            return rotationInDegrees * Math.PI / 180;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            var h = entity as Hatch;
            if (h == null)
                return ErrorStatus.NotApplicable;

            // Only the angle is set; the hatch is not re-evaluated here.
            h.PatternAngle = Rotation;
            return ErrorStatus.OK;
        }

        internal void SetRotationInRadians(double angle)
        {
            Rotation = angle;
        }

        /// <summary>
        /// Built with 0 degrees and then overwritten, so the given angle is used as radians without
        /// conversion.
        /// </summary>
        internal static Decorator CreateByRadians(double angle)
        {
            DeHatchAngle dec = new DeHatchAngle(0);
            dec.SetRotationInRadians(angle);
            return dec;
        }
    }

    class DeHatchBasePointInCenter : Decorator
    {
        public DeHatchBasePointInCenter()
        { }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            var hatch = entity as Hatch;
            if (hatch == null)
                return ErrorStatus.NotApplicable;
            Extents3d e = hatch.GeometricExtents;
            Point3d p= e.MinPoint + (e.MaxPoint - e.MinPoint) * 0.5;

            return ErrorStatus.OK;
        }
    }

}
