/*
 * Draws a lamp symbol into the BlockTableRecord Space with transaction Tr, both of which must be
 * set before Draw. The symbol is a zero-length polyline at the origin, four short radial strokes,
 * and Lamps circles evenly spaced around the centre. Afterwards every entity in Space gets ByBlock
 * colour and line weight. Subclasses can change how each lamp is drawn through the DrawLamp
 * overloads.
 */
using System;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.Internal;

namespace RenneVio.BDOT500
{
    class LampSketch:Drawable
    {
        /// <summary>
        /// Number of circles drawLamps places; the constructor sets 3.
        /// </summary>
        public int Lamps;
        Polyline centerpoint;
        public BlockTableRecord Space;
        Polyline pl1, pl2, pl3, pl4;
        Point3d symbolcenter = Point3d.Origin;
        /// <summary>
        /// Distance from the symbol centre to each lamp circle's centre.
        /// </summary>
        double circuitRadius = 3.5;
        protected double lampradius = 0.5;
        protected ObjectIdCollection _circles = new ObjectIdCollection();
        
        public LampSketch():base(null)
        {
            Lamps = 3;
        }
        /// <summary>
        /// Holds the strokes and the centre polyline only; lamp circles are kept in _circles, so
        /// ItemsCount is five here whatever Lamps is.
        /// </summary>
        public virtual ObjectIdCollection Items
        {
            get
            {
                ObjectIdCollection ret = new ObjectIdCollection();
                ret.Add(pl1.ObjectId);
                ret.Add(pl2.ObjectId);
                ret.Add(pl3.ObjectId);
                ret.Add(pl4.ObjectId);
                ret.Add(centerpoint.ObjectId);
                return ret;
            }
        }
        public Transaction Transaction
        {
            get { return Tr; }
            set { Tr = value; }
        }
        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Draw()
        {
            ZwSoft.ZwCAD.Runtime.ErrorStatus sc = drawCenter();
            if (sc != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return sc;

            sc = drawLines();
            if (sc != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return sc;

            sc = drawLamps();
            if (sc != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return sc;

            sc = formatAsBlock();
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        private ZwSoft.ZwCAD.Runtime.ErrorStatus drawCenter()
        {
            // Start and end are the same point, giving a zero-length polyline that marks the
            // centre.
            ZwSoft.ZwCAD.Runtime.ErrorStatus sc = ZWDrawer.AddPolyline(symbolcenter, symbolcenter, Tr, out centerpoint, Space);
            if (sc != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return sc;
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        private ZwSoft.ZwCAD.Runtime.ErrorStatus drawLines()
        {
            // The first stroke runs from 1 to 2 along X and is then turned 45° about the centre,
            // ending up from about (0.71, 0.71) to (1.41, 1.41).
            ZwSoft.ZwCAD.Runtime.ErrorStatus sc = ZWDrawer.AddPolyline(new Point2d(1, 0), new Point2d(2, 0), Tr, ref pl1, Space);
            if (sc != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return sc;


            Matrix3d rot = Matrix3d.Rotation(Math.PI / 4, Vector3d.ZAxis, symbolcenter);
            pl1.TransformBy(rot);

            Matrix3d rot2 = Matrix3d.Rotation(Math.PI / 2, Vector3d.ZAxis, symbolcenter);
            // Each further stroke is a copy of the previous one turned another 90°, giving strokes
            // at 45°, 135°, 225° and 315°.
            pl2 = pl1.GetTransformedCopy(rot2) as Polyline;
            ZWDrawer.Add(pl2, Tr, Space);

            pl3 = pl2.GetTransformedCopy(rot2) as Polyline;
            ZWDrawer.Add(pl3, Tr, Space);

            pl4 = pl3.GetTransformedCopy(rot2) as Polyline;
            ZWDrawer.Add(pl4, Tr, Space);

            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        private ZwSoft.ZwCAD.Runtime.ErrorStatus drawLamps()
        {
            // With 3 lamps the step is 120°, so the centres are (3.5, 0), (-1.75, 3.03) and
            // (-1.75, -3.03). With 0 lamps the step is infinite, but the loop does not run.
            double angle = 2 * Math.PI / Lamps;
            for (int i = 0; i < Lamps; i++)
            {
                ZwSoft.ZwCAD.Runtime.ErrorStatus sc = DrawLamp(angle * i);
                if (sc != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return sc;
            }

            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        protected virtual ZwSoft.ZwCAD.Runtime.ErrorStatus DrawLamp(double angle)
        {
            double x = symbolcenter.X + circuitRadius * Math.Cos(angle);
            double y = symbolcenter.Y + circuitRadius * Math.Sin(angle);
            Point3d pt = new Point3d(x, y, 0);
            ZwSoft.ZwCAD.Runtime.ErrorStatus ret = DrawLamp(pt);
            if (ret != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return ret;
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }
        protected virtual ZwSoft.ZwCAD.Runtime.ErrorStatus DrawLamp(Point3d center)
        {
            Circle c1 = new Circle(center, Vector3d.ZAxis, lampradius);

            ZwSoft.ZwCAD.Runtime.ErrorStatus ret = ZWDrawer.Add(c1, Tr, Space);
            if (ret != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK) return ret;
            _circles.Add(c1.ObjectId);
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        private ZwSoft.ZwCAD.Runtime.ErrorStatus formatAsBlock()
        {
            // Every entity in Space is changed, not only those drawn here; colour index 0 with
            // ByBlock makes them follow the block reference.
            foreach (ObjectId id in Space)
            {
                Entity e = Tr.GetObject(id, OpenMode.ForWrite) as Entity;
                e.Color = Color.FromColorIndex(ColorMethod.ByBlock, 0);
                e.LineWeight = LineWeight.ByBlock;
            }
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        public override int ItemsCount()
        {
            return Items.Count;
        }
    }
}
