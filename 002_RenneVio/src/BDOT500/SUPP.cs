/*
 * Draws SUPP devices held as multipoints. SuppSketch puts a circle of radius 0.5 at each point and
 * joins every pair of points with a line in the SUPP linetype, trimmed to the circle edges.
 * SUPP_drawer hands multipoint features to such a sketch. All coordinates pass through the
 * coordinates unificator before use.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using GES = BDOT500.DataModel.GESUT;

using CRC = RenneVio.services.CRC.CoordinatesUnificator;

namespace RenneVio.BDOT500
{
    internal class SuppSketch : MultiPointSketch
    {
        protected override string BlockPrefix { get; set; } = "SUPP";

        public SuppSketch(MultiPoint mp, Transaction tr) : base(mp, tr) { }

        protected override ErrorStatus DrawPointItem(Point pt)
        {
            // The circle's ObjectId goes into _items only after the add succeeds; a failed add
            // returns its status at once.
            Circle cir = new Circle(CRC.Get(pt.Geometry), Vector3d.ZAxis, 0.5);
            ErrorStatus es = ZWDrawer.Add(cir, tr);
            if (es != ErrorStatus.OK)
                return es;
            _items.Add(cir.ObjectId);
            podporaFormat.Decorate(cir, ref _tr);
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Each unordered pair is joined once, so n points give n(n-1)/2 lines; for example, 4
        /// points give 6. The loop stops at the first join that fails.
        /// </summary>
        protected override ErrorStatus DrawAdditions()
        {
            for (int i = 0; i < mp.Points.Count; i++)
            {
                for (int j = i + 1; j < mp.Points.Count; j++)
                {
                    var es = Polacz(mp.Points[i], mp.Points[j]);
                    if (es != ErrorStatus.OK) return es;
                }

            }
            return ErrorStatus.OK;
        }

        /// <summary>
        /// A new decorator set is built on each read, holding only the 0.18 mm lineweight.
        /// </summary>
        Decorator podporaFormat
        {
            get
            {
                Decorators.Decorators dec = new Decorators.Decorators();
                dec.Add(new DeLineWeight(LineWeight.LineWeight018));
                return dec;
            }
        }

        public ErrorStatus Polacz(Point p1, Point p2)
        {
            var pt1 = CRC.Get(p1.Geometry);
            var pt2 = CRC.Get(p2.Geometry);
            return Polacz(pt1, pt2);
        }

        public ErrorStatus Polacz(Point3d p1, Point3d p2)
        {
            // The unit vector moves each end 0.5 inward, matching the circle radius, so the line
            // meets the circle edges: (0,0) to (10,0) becomes (0.5,0) to (9.5,0).
            var vector = p2 - p1;
            vector /= vector.Length;
            var p1_new = p1 + vector * 0.5;
            var p2_new = p2 - vector * 0.5;
            
            Line line = new Line(p1_new, p2_new);
            ErrorStatus es = ZWDrawer.Add(line, tr);
            _items.Add(line.ObjectId);
            lineFormat.Decorate(line,ref _tr);
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Like podporaFormat, this is rebuilt on each read, adding the "SUPP" linetype from the
        /// plug-in's linetype file.
        /// </summary>
        Decorator lineFormat
        {
            get
            {
                Decorators.Decorators dec = new Decorators.Decorators();
                dec.Add(new DeLineWeight(LineWeight.LineWeight018));
                dec.Add(new DeLinetype("SUPP", PlugInApplication.Appdata.LinetypesPath));
                return dec;
            }
        }

    }

    internal class SUPP_drawer : GES_drawer
    {
        public SUPP_drawer(GES.GES_InneUrzadzeniaTowarzyszace feature, Transaction tr) : base(feature, tr)
        {
            // Only a MultiPoint geometry gets a SuppSketch; with any other geometry, this
            // constructor leaves _multipointsketch unset.
            if (feature.geometria is MultiPoint) _multipointsketch = new SuppSketch(feature.geometria as MultiPoint, tr);
        }
        protected GES.GES_InneUrzadzeniaTowarzyszace urzadzenie => (bn as GES.GES_InneUrzadzeniaTowarzyszace);
        protected override GeometryBase geometry => urzadzenie.geometria;
        protected override Decorator format => new DeSuppPunkt(urzadzenie);
    }
}
