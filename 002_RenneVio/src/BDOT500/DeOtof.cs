/*
 * Builds a fresh chain of child decorators for one curve on every Decorate call: line weight,
 * BDOT500 colour, the arc symbol, a block joiner on its own layer, and a DeContainer for the
 * source entity. initDecorators clears the list first, so repeated calls never stack children.
 * asBlock and its data.Save subscription therefore always belong to the latest call. The nested
 * DeOtofSymbol stores the curve and transaction in fields, because its radius and angle properties
 * and drawArc read them after Decorate sets them.
 */
using System;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Draws one 60° arc at the line's end, joined into a block on layer RenneVio_OTOF, then saves
    /// the data.
    /// </summary>
    class DeOtof : Decorators.Decorators
    {
        /// <summary>
        /// Receives the Save handler for the block joiner's DecorationComplete event; every
        /// constructor sets it by chaining to the DeData overload.
        /// </summary>
        DeData data;

        /// <summary>
        /// Public so callers can reach the joined block after decoration; each initDecorators call
        /// reassigns it.
        /// </summary>
        public DeItemsJoinAsBlock asBlock;
        public DeOtof() : this(new DeDataOTOx(OT_RodzajOgrodzenia.furtka, "OTOF"))
        {
        }
        public DeOtof(DeData data)
        {
            this.data = data;
        }
        public DeOtof(OT_Ogrodzenia feature)
            : this(new DeDataFixedOTOx(feature, "OTOF"))
        {
        }
        public DeOtof(PrezentacjaGraficzna feature)
            : this(new DeDataFixed_PG(feature, "OTOF"))
        {
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // Appended after initDecorators, as the last child, because it needs the ObjectId of
            // the entity being decorated, which is only known here.
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }

        protected virtual void initDecorators()
        {
            _decorators.Clear();

            Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(new DeBDOT500Color());
            Add(new DeOtofSymbol());

            asBlock = new DeItemsJoinAsBlock(this, "OTOF");
            asBlock.Add(new DeLayer("RenneVio_OTOF"));

            Add(asBlock);
            asBlock.DecorationComplete += data.Save;
        }


        private class DeOtofSymbol : Decorators.Decorators
        {
            private Curve baseline;
            private Transaction _tr;
            private Arc arc;

            public DeOtofSymbol()
            {
                Add(new DeLineWeight(LineWeight.LineWeight018));
                Add(new DeBDOT500Color());
            }

            public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
            {
                // The entity must be a Curve: R and angle dereference baseline without a null
                // check.
                baseline = entity as Curve;
                _tr = tr;
                ErrorStatus err = drawArc();
                if (err != ErrorStatus.OK)
                    return err;

                return ErrorStatus.OK;
            }

            private double R
            {
                get
                {
                    double e = baseline.EndParam;
                    double r = baseline.GetDistanceAtParameter(e);
                    return r;
                }
            }

            private double angle
            {
                get
                {
                    Point3d _s = baseline.StartPoint;
                    Point3d _e = baseline.EndPoint;
                    return ZWLibrary.AngleCalculator.AngleOXInRadians(_e, _s);
                }
            }

            private ErrorStatus drawArc()
            {
                // Arc angles run counterclockwise from start to end, so the arc spans π/3 and ends
                // at angle. For example, a curve 10 long gives R 10, the full length measured
                // along the curve, and with angle 0.5 the arc runs from about -0.547 to 0.5 rad.
                arc = new Arc(baseline.EndPoint, R, angle - Math.PI / 3, angle);
                ErrorStatus err = ZWLibrary.ZWDrawer.Add(arc, _tr);
                if (err != ErrorStatus.OK)
                    return err;
                err = base.Decorate(arc, ref _tr);
                if (err != ErrorStatus.OK)
                    return err;
                return ErrorStatus.OK;
            }

            public override ObjectIdCollection Drawn
            {
                get
                {
                    ObjectIdCollection ids = new ObjectIdCollection();
                    if (arc != null)
                        ids.Add(arc.ObjectId);

                    return ids;
                }
            }
        }
    }
}
