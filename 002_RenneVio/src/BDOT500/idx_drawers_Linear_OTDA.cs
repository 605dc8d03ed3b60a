/*
 * Draws the OTDA symbol as the DeBDOT500Poligon outline plus corner squares. De_otda_narozniki
 * works out each square from the vertex order and keeps their ids so they show up in Drawn. DeOtda
 * adds De_otda_narozniki, the block decorator, and, at Decorate time, a container for the source
 * entity. OTDA_drawer and OTDA_PG_drawer each supply a new DeOtda, and the PG drawer then narrows
 * Drawn to the block reference. DeOtdaPunkt is a point symbol read from OTDA.dwg under the symbols
 * path.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Internal;
using ZwSoft.ZwCAD.Runtime;
using Polyline = ZwSoft.ZwCAD.DatabaseServices.Polyline;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Outline polygon with a small square at each corner; all of it is joined into one block on
    /// layer RenneVio_OTDA.
    /// </summary>
    class DeOtda : DeBDOT500Poligon
    {
        public RenneVio.Decorators.DeItemsJoinAsBlock asBlock;

        public DeOtda(string linpath) : this(linpath, new DeDataOTRdzB(OT_RodzajBudowli.wiata, "OTDA")) { }
        /// <summary>
        /// The base gets a DeNullData; the data passed in is saved only through the block's
        /// completion handler.
        /// </summary>
        public DeOtda(string linpath, DeData data) : base("OTDA", linpath, LineWeight.LineWeight018, new DeNullData())
        {
            Add (new De_otda_narozniki ());
            asBlock = new DeItemsJoinAsBlock(this, "OTDA_");
            asBlock.Add(new DeLayer("RenneVio_OTDA"));
            Add(asBlock);
            asBlock.DecorationComplete += data.Save;            
        }
        public DeOtda(string linpath, OT_Budowle feature) : this(linpath, new DeDataFixedOTDx(feature, "OTDA")) { }
        public DeOtda(string linpath, PrezentacjaGraficzna feature) : this(linpath, new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDA")) { }

        /// <summary>
        /// The entity's container is added here rather than in the constructor because its id is
        /// only known once an entity is passed in.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            Add(new DeContainer(entity.Id));            
            return base.Decorate(entity, ref tr);
        }
    }

    class De_otda_narozniki : Decorators.Decorators
    {
        /// <summary>
        /// Anything other than a Polyline is passed over with OK. For each vertex p1 and the next
        /// vertex p2 (the last wraps to vertex 0 whether or not the polyline is closed), an edge
        /// shorter than 1.0 is skipped. Otherwise s is the unit edge direction and a the unit
        /// perpendicular, and a closed square p1, p1+s, p1+s+a·n, p1+a·n is drawn. Example: p1
        /// (0,0), p2 (5,0) gives s=(1,0) and a square of side 1. A failed AddPolyline returns at
        /// once, and the squares drawn so far stay in _items.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            Polyline pl = entity as Polyline;
            if (pl == null)
                return ErrorStatus.OK;

            Point2d p = pl.GetPoint2dAt(0);
            int i = -1;
            // n picks which side of each edge, along a, the square lies on. Because n flips with
            // IsClockwise, reversing the vertex order of a closed polyline keeps the squares on
            // the same side of the outline.
            int n = IsClockwise(pl) ? 1 : -1;
            while (true)
            {
                i++;
                if (i == pl.NumberOfVertices)
                    break;
                Point2d p1 = pl.GetPoint2dAt(i);
                Point2d p2 = pl.GetPoint2dAt(i == pl.NumberOfVertices - 1 ? 0 : i + 1);
                Polyline res;

                List<Point2d> ptlist = new List<Point2d>();
                Vector2d s = p2- p1;
                if (s.Length < 1.0)
                    continue;
                s /= s.Length;
                Vector2d a = s.GetPerpendicularVector();
                a /= a.Length;
                ptlist.Add(p1);
                ptlist.Add(p1 + s);
                ptlist.Add(p1 + s + (a * n));
                ptlist.Add(p1 + (a * n));
                ErrorStatus es = ZWDrawer.AddPolyline(ptlist, tr, out res);
                if (es != ErrorStatus.OK)
                    return es;
                res.Closed = true;
                _items.Add(res.ObjectId);
                res.LineWeight = LineWeight.LineWeight018;
                // ByBlock colour lets the squares take the colour of the block they end up in.
                res.Color = ZwSoft.ZwCAD.Colors.Color.FromColorIndex(ZwSoft.ZwCAD.Colors.ColorMethod.ByBlock, 0);
            }
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Open polylines and those with fewer than three vertices count as not clockwise.
        /// Otherwise it sums (x2−x1)(y2+y1) over all edges and returns true when the sum is
        /// negative. For (0,0),(1,0),(1,1),(0,1) the terms are 0, 0, −2 and 0, so the result is
        /// true.
        /// </summary>
        public bool IsClockwise(Polyline p)
        {
            if (!p.Closed || p.NumberOfVertices < 3)
                return false;


            var poly = p.Coordinates();
            double area = 0;
            int n = poly.Count;
            for (int i = 0; i < n; i++)
            {
                Point2d p1 = poly[i];
                Point2d p2 = poly[(i + 1) % n];
                area += (p2.X - p1.X) * (p2.Y + p1.Y);
            }
            return area < 0;
        }

        /// <summary>
        /// Ids of the squares, collected across calls; Drawn merges them with the base list.
        /// </summary>
        ObjectIdCollection _items = new ObjectIdCollection();

        /// <summary>
        /// Adds each square id that is still valid and not already in the base collection.
        /// </summary>
        public override ObjectIdCollection Drawn
        {
            get
            {
                var res = base.Drawn;
                foreach(ObjectId o in _items)
                {
                    if (!res.Contains(o) && o.IsValid)
                        res.Add(o);
                }
                return res;
            }
        }
    }

    class DeOtdaPunkt : DePunkt
    {
        public DeOtdaPunkt(string SymbolsPath) : base(new BDOT_Punkt("", SymbolsPath + "OTDA.dwg"), "OTDA")
        {
        }
    }
    internal class OTDA_drawer : OTDx_Linear_drawer 
    {
        public OTDA_drawer (OT_Budowle feature, Transaction tr) : base(feature, tr) { }
        protected override Decorator format
        {
            get
            {
                return new DeOtda(PlugInApplication.Appdata.LinetypesPath, bn as OT_Budowle);
            }
        }
    }
    internal class OTDA_PG_drawer : OTDx_PG_drawer
    {
        private DeOtda otda;
        public OTDA_PG_drawer (PrezentacjaGraficzna pg, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null)
            :base(pg, tr, "OTDA", refFinder)
        {
        }
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// New DeOtda per call, kept in otda so OnDrawComplete can reach the block of the latest
        /// one.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            otda = new DeOtda(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            otda.DecorationComplete += OnDrawComplete;
            return otda;
        }
        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otda.asBlock.Reference.ObjectId);
        }
    }
}
