/*
 * Turns a curve into an OTKY feature. DeOtkyFormat draws a DeMultiline and zigzag polylines in the
 * curve's own block space, and a DeFormater applies weight and colour. A joiner on layer
 * RenneVio_OTKY then saves the data on completion, and a DeEraser is added last. DeOtkyLine
 * rebuilds this chain on each Decorate, so asBlock refers to the latest joiner.
 */
using BDOT500.DataModel;
using System;
using System.Linq;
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
    /// Draws a line with zigzag symbols, joins the pieces into one block on layer RenneVio_OTKY and
    /// saves the feature data when the block is complete.
    /// </summary>
    class DeOtkyLine : Decorators.Decorators
    {
        public DeItemsJoinAsBlock asBlock;
        private DeData data;

        public DeOtkyLine() : this(new DeDataOTKom(OT_RodzajKomunikacja.ekranAkustyczny, "OTKY"))
        {
        }
        public DeOtkyLine(DeData data)
        {
            this.data = data;
        }
        public DeOtkyLine(OT_Komunikacja feature) : this(new DeDataFixedOTKom(feature, "OTKY"))
        {
        }
        public DeOtkyLine(PrezentacjaGraficzna pg) : this(new RenneVio.services.DeDataFixed_PG(pg, "OTKY"))
        {
        }

        /// <summary>
        /// Clears and rebuilds the children each time, so a repeated Decorate neither duplicates
        /// them nor subscribes data.Save twice on one joiner.
        /// </summary>
        private void initDecorators()
        {
            _decorators.Clear();
            Add(new DeOtkyFormat());

            DeFormater format = new DeFormater(this);
            format.Add(new Decorators.DeLineWeight(LineWeight.LineWeight018));
            format.Add(new DeBDOT500Color());
            Add(format);

            asBlock = new Decorators.DeItemsJoinAsBlock(this, "OTKY");
            asBlock.Add(new DeBDOT500Color());
            asBlock.Add(new Decorators.DeLayer("RenneVio_OTKY"));

            Add(asBlock);

            asBlock.DecorationComplete += data.Save;
            Add(new DeEraser());
        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            ErrorStatus err = base.Decorate(entity, ref tr);
            if (err != ErrorStatus.OK)
                return err;
            return ErrorStatus.OK;
        }
    }

    public class DeOtkyFormat : Decorators.Decorators
    {
        public DeOtkyFormat()
        {
            Add(new DeMultiline(1, "OTKY"));
            Add(new DeOtkySymbols());
        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            _decorators.ForEach(new Action<Decorator>((Decorator d)=> 
            {
                // Each child draws into the block table record that owns the source entity, so the
                // pieces land in the same model, paper or block space; DeOtkySymbols opens this
                // Space for write.
                d.Space = entity.BlockId;
            }));

            return base.Decorate(entity, ref tr);
        }
    }
    class DeOtkySymbols : RenneVio.Decorators.DeLinetypeByDraw
    {
        private double N;
        private double M;

        public DeOtkySymbols()
        {
            // N is the length of one symbol along the axis and M its total width across it.
            step = 20;
            N = 3;
            M = 1;
        }

        protected override double StartDist => 0;

        protected override ErrorStatus InsertSymbol(double curentDist)
        {
            double d = axis.GetDistanceAtParameter(axis.EndParam);
            // The second and third points are clamped to the axis length. At curentDist 10 on an
            // axis 12 long, d2 is 11.5 and d3 is min(13, 12) = 12, so the last symbol is cut short
            // at the end.
            double d2 = Math.Min(curentDist + N * 0.5, d);
            double d3 = Math.Min(curentDist + N, d);
            Point3d a = axis.GetPointAtDist(curentDist);
            Point3d a2 = axis.GetPointAtDist(d2);
            Point3d a3 = axis.GetPointAtDist(d3);
            // The perpendicular is taken at the middle point, normalised and scaled to M/2 = 0.5.
            // The outer points sit 0.5 to one side and the middle point 0.5 to the other, forming
            // a V one unit wide.
            Vector3d b = axis.GetFirstDerivative(a2);
            b = b.GetPerpendicularVector();
            b /= b.Length;
            b *= M * 0.5;

            Point3dCollection points = new Point3dCollection();
            points.Add(a - b);
            points.Add(a2 + b);
            points.Add(a3 - b);

            Polyline p;
            BlockTableRecord s = _tr.GetObject(Space, OpenMode.ForWrite) as BlockTableRecord;
            ErrorStatus error = ZWLibrary.ZWDrawer.AddPolyline(points, _tr, out p, s);
            if (error != ErrorStatus.OK)
                return error;

            // ByBlock weight and colour let the block reference's settings govern the symbol.
            p.LineWeight = LineWeight.ByBlock;
            p.Color = Color.FromColorIndex(ColorMethod.ByBlock, 0);
            be.Add(p.ObjectId);
            return ErrorStatus.OK;
        }
    }
}
