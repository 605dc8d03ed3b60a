/*
 * On each Decorate, DeOtob rebuilds a chain of weight, colour, DeOtobSymbol, a block joiner whose
 * completion saves the data, and a DeContainer for the source entity. DeOtobSymbol keeps the curve
 * and transaction in fields for its radius, angle and drawing helpers. It draws the start arc
 * before the end arc and stops at the first failure, and its Drawn lists whichever arcs were
 * created.
 */
using System;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Draws two quarter arcs at the line's ends, joined into a block on layer RenneVio_OTOB, then
    /// saves the data.
    /// </summary>
    class DeOtob : Decorators.Decorators
    {
        /// <summary>
        /// Target of the joiner's DecorationComplete; every constructor sets it by chaining to the
        /// DeData overload.
        /// </summary>
        DeData data;
        public DeItemsJoinAsBlock asBlock;
        public DeOtob() : this(new DeDataOTOx(OT_RodzajOgrodzenia.brama, "OTOB"))
        {
        }
        public DeOtob(DeData data)
        {
            this.data = data;
        }
        public DeOtob(OT_Ogrodzenia feature)
            : this(new DeDataFixedOTOx(feature, "OTOB"))
        {
        }
        public DeOtob(PrezentacjaGraficzna feature)
            : this(new DeDataFixed_PG(feature, "OTOB"))
        {
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // Appended directly after the rebuild, as the last child, because it needs this
            // entity's ObjectId.
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }

        protected virtual void initDecorators()
        {
            _decorators.Clear();

            Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(new DeBDOT500Color());
            Add(new DeOtobSymbol());

            asBlock = new DeItemsJoinAsBlock(this, "OTOB");
            asBlock.Add(new DeLayer("RenneVio_OTOB"));

            Add(asBlock);
            asBlock.DecorationComplete += data.Save;
        }
    }

    class DeOtobSymbol : Decorators.Decorators
    {
        private Curve baseline;
        private Transaction _tr;
        private Arc arc1, arc2;

        public DeOtobSymbol()
        {
            Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(new DeBDOT500Color());
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            // Must be a Curve; R and angle read baseline without a null check.
            baseline = entity as Curve;
            _tr = tr;
            ErrorStatus err = drawArc1();
            if (err != ErrorStatus.OK)
                return err;

            err = drawArc2();
            if (err != ErrorStatus.OK)
                return err;

            return ErrorStatus.OK;
        }

        private double R
        {
            get
            {
                double e = baseline.EndParam;
                // Half the length measured along the curve, not the chord; a curve 8 long gives R
                // 4.
                double r = baseline.GetDistanceAtParameter(e) * 0.5;
                return r;
            }
        }

        private double angle
        {
            get
            {
                Point3d _s = baseline.StartPoint;
                Point3d _e = baseline.EndPoint;
                // Argument order is start then end, the reverse of DeOtofSymbol.
                return ZWLibrary.AngleCalculator.AngleOXInRadians(_s, _e);
            }
        }

        private ErrorStatus drawArc1()
        {
            // Worked case: length 8 and angle 0 give R 4. arc1 around the start runs from 0 to π/2
            // and arc2 around the end from π/2 to π, so if the curve runs straight along direction
            // 0, both arcs touch its midpoint, 4 from each end.
            arc1 = new Arc(baseline.StartPoint, R, angle, angle + Math.PI / 2);
            ErrorStatus err = ZWLibrary.ZWDrawer.Add(arc1, _tr);
            if (err != ErrorStatus.OK)
                return err;
            err = base.Decorate(arc1, ref _tr);
            if (err != ErrorStatus.OK)
                return err;
            return ErrorStatus.OK;
        }
        private ErrorStatus drawArc2()
        {
            arc2 = new Arc(baseline.EndPoint, R, angle + Math.PI / 2, angle + Math.PI);
            ErrorStatus err = ZWLibrary.ZWDrawer.Add(arc2, _tr);
            if (err != ErrorStatus.OK)
                return err;
            err = base.Decorate(arc2, ref _tr);
            if (err != ErrorStatus.OK)
                return err;
            return ErrorStatus.OK;
        }

        public override ObjectIdCollection Drawn
        {
            get
            {
                ObjectIdCollection ids = new ObjectIdCollection();
                if (arc1 != null)
                    ids.Add(arc1.ObjectId);
                if (arc2 != null)
                    ids.Add(arc2.ObjectId);

                return ids;
            }
        }
    }
}
