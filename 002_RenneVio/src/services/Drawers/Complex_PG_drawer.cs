/*
 * Draws a graphic presentation feature (PrezentacjaGraficzna) into the drawing. Each geometry
 * becomes polylines or symbol block references, and each label is drawn by the base class. When
 * both lists are empty, the geometry of the referenced feature is drawn instead. Created ids
 * collect in Drawn, and Label then turns them into one entity that the format decorates. Each
 * successful geometry draw raises GeometryDrawn, which rotates point symbols by the presentation
 * angle.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.ProjektMapy;
using BDOT500.Services;
using NetTopologySuite.Geometries;
using System;
using System.Collections.Generic;
using System.Linq;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.model;
using RenneVio.services.CRC;
using Point = BDOT500.DataModel.Geometry.Point;
using Polygon = BDOT500.DataModel.Geometry.Polygon;
using Surface = BDOT500.DataModel.Geometry.Surface;
using Curve = BDOT500.DataModel.Geometry.Curve;
using LineString = BDOT500.DataModel.Geometry.LineString;
using MultiPoint = BDOT500.DataModel.Geometry.MultiPoint;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.services.Drawers
{
    internal abstract class Complex_PG_drawer : PrezentacjaGraficzna_drawer
    {
        /// <summary>
        /// Names the pseudo-anonymous block that Label builds when several objects were drawn.
        /// </summary>
        protected string Kod;     
        protected EventHandler<EntityEventArgs> EntityDrawn;

        /// <summary>
        /// RotateGeometry is subscribed here, so it runs after each successful draw of a point
        /// geometry.
        /// </summary>
        public Complex_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature, tr, refFinder) { Kod = kod;
            GeometryDrawn += RotateGeometry;
        }

        private void RotateGeometry(object sender, GeometryEventArgs e)
        {
            // Only point geometries are rotated, and only when the presentation has an angle. The
            // value goes straight into Matrix3d.Rotation, which takes radians, and the rotation is
            // about the converted point position.
            if (e.geometry is Point && prezentacja.katObrotu.HasValue)
            {
                NetTopologySuite.Geometries.Point p = (e.geometry as Point).Geometry;
                Point3d center = CoordinatesUnificator.Get(p);
                e.entities.ForEach(ex => ex.TransformBy(Matrix3d.Rotation(prezentacja.katObrotu.Value, Vector3d.ZAxis, center)));
            }
        }

        /// <summary>
        /// The feature found by the optional reference finder, or null when none was given; each
        /// read calls the finder again.
        /// </summary>
        protected FeatureBase referenced
        {
            get
            {
                if (_refFinder != null) return _refFinder.Get();
                return null;
            }
        }

        public override ErrorStatus Draw()
        {
            ErrorStatus es;

            foreach (GeometryBase g in prezentacja.geometrie)
            {
                es = Draw(g);
                if (es != ErrorStatus.OK) return es;
            }
            // Labels are drawn by the base class; a failing geometry or label stops the whole draw
            // and returns its status.
            foreach (Etykieta e in prezentacja.etykiety)
            {
                es = base.Draw(e);
                if (es != ErrorStatus.OK) return es;
            }

            // Fallback: a presentation with no geometries and no labels shows the geometry of the
            // feature it refers to, if that feature is geometric.
            if (prezentacja.geometrie.Count == 0 && prezentacja.etykiety.Count == 0 && referenced is IGeometrable)
            {
                es = Draw((referenced as IGeometrable).geometria);
            }

            // Reading Label merges several drawn objects into one block and leaves a single id in
            // Drawn; with nothing drawn there is nothing to decorate.
            Entity lab = Label;
            if (lab == null) return ErrorStatus.OK;

            es = format.Decorate(lab, ref Tr);
            if (es != ErrorStatus.OK) return es;

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Zero objects give null, and one object is returned opened for write. Two or more are
        /// gathered into one block reference so that the format can decorate them as a whole.
        /// </summary>
        private Entity Label
        {
            get
            {
                if (Drawn.Count == 0) return null;
                if (Drawn.Count == 1) return Tr.GetObject(Drawn[0], OpenMode.ForWrite) as Entity;

                BlockTableRecord btr = BlockFactory.CreatePseudoAnonymous(Kod, Tr);
                ZWLibrary.BlockDef def = new ZWLibrary.BlockDef(btr.ObjectId);

                foreach (ObjectId id in Drawn)
                {
                    Entity entity = Tr.GetObject(id, OpenMode.ForWrite) as Entity;
                    if (entity != null)
                    {
                        Point3d position = Point3d.Origin;
                        // Symbol block references are scaled about their own insertion point by
                        // the map scale multiplier, so their size follows the scale while
                        // polylines keep their coordinates.
                        if (entity is BlockReference)
                        {
                            position = (entity as BlockReference).Position;
                            entity.TransformBy(Matrix3d.Scaling(RenneVio_project.Settings.ScaleMultiplier, position));
                        }
                    }
                }

                // The drawn ids are handed to the block definition; the originals are erased
                // below, and Drawn then holds only the new reference.
                def.Insert(Drawn, Tr);

                ObjectId currentSpaceId = Blocks.ActiveSpace();
                // The reference goes into the active space at the origin, with no rotation or
                // scale set.
                BlockReference br = new BlockReference(Point3d.Origin, btr.ObjectId);
                new BlockInserter(br, currentSpaceId, Tr).Insert();

                Entities entities = new Entities(Drawn);
                entities.Erase(Tr);                
                Drawn.Clear();

                Drawn.Add(br.ObjectId);

                return br;
            }
        }

        public virtual ErrorStatus Draw(GeometryBase geometry)
        {
            CoordinatesUnificator.SetEPSG(geometry.srs);
            ErrorStatus es;
            List<Entity> entities = new List<Entity>();
            switch (geometry)
            {
                case Point px: es = Draw(px, ref entities); break;

                case Surface ps: es = Draw(ps, ref entities); break;
                case Polygon pg: es = Draw(pg, ref entities); break;
                case MultiSurface mps: es = Draw(mps, ref entities); break;

                case Curve pc: es = Draw(pc, ref entities); break;
                case MultiCurve pmc: es = Draw(pmc, ref entities); break;

                case LineString ps: es = Draw(ps, ref entities); break;
                
                case MultiPoint mp: es = Draw(mp, ref entities); break;

                // Unsupported geometry types end with InvalidInput and raise no event.
                default: return ErrorStatus.InvalidInput;
            }

            // GeometryDrawn fires only on success and carries every entity made for this geometry,
            // so RotateGeometry and other subscribers act on all of them.
            if (es == ErrorStatus.OK) GeometryDrawn?.Invoke(this, new GeometryEventArgs(geometry, entities, ref Tr));

            return es;
        }

        public virtual ErrorStatus Draw(Surface sur, ref List<Entity> entities)
        {
            ErrorStatus es = Draw(Coordinates(((Polygon)sur).Coordinates.Coordinates), out Entity entity);
            if (es != ErrorStatus.OK) return es;

            entities.Add(entity);

            return ErrorStatus.OK;
        }

        public virtual ErrorStatus Draw(Polygon polygon, ref List<Entity> entities)
        {
            ErrorStatus es = Draw(Coordinates(polygon.Coordinates.Coordinates), out Entity entity);
            if (es != ErrorStatus.OK) return es;

            entities.Add(entity);

            return ErrorStatus.OK;
        }

        public virtual ErrorStatus Draw(Curve curve, ref List<Entity> entities)
        {
            ErrorStatus es;
            foreach (NetTopologySuite.Geometries.LineString segment in curve.Segments)
            {
                es = Draw(Coordinates(segment), out Entity entity);
                if (es != ErrorStatus.OK) return es;
                entities.Add(entity);
            }

            return ErrorStatus.OK;
        }

        public virtual ErrorStatus Draw(MultiCurve multicurve, ref List<Entity> entities)
        {
            ErrorStatus es;
            // Curves are drawn one by one; on the first failure the method returns, and earlier
            // polylines stay in the drawing and in Drawn.
            foreach (Curve curve in multicurve.Curves)
            {
                es = Draw(curve, ref entities);
                if (es != ErrorStatus.OK) return es;
            }

            return ErrorStatus.OK;
        }

        public virtual ErrorStatus Draw(MultiSurface multisurface, ref List<Entity> entities)
        {
            ErrorStatus es;
            foreach (Polygon polygon in multisurface.Surfaces)
            {
                es = Draw(polygon, ref entities);
                if (es != ErrorStatus.OK) return es;
            }

            return ErrorStatus.OK;
        }

        public virtual ErrorStatus Draw(LineString segment, ref List<Entity> e)
        {
            ErrorStatus es = Draw(Coordinates(segment.Coords), out Entity entity);
            if (es != ErrorStatus.OK) return es;

            e.Add(entity);

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Adds one polyline through the points with colour, line weight and line type ByBlock on
        /// layer 0. When Label wraps it into a block, the reference's properties set by the format
        /// decide how it looks.
        /// </summary>
        public virtual ErrorStatus Draw(List<Point2d> coordinates, out Entity e)
        {
            Polyline polyline;
            ErrorStatus es = ZWDrawer.AddPolyline(coordinates, Tr, out polyline);
            if (es != ErrorStatus.OK)
            {
                e = null;
                return es;
            }

            polyline.Color = ZwSoft.ZwCAD.Colors.Color.FromColorIndex(ZwSoft.ZwCAD.Colors.ColorMethod.ByBlock, 0);
            polyline.LineWeight = LineWeight.ByBlock;
            polyline.Linetype = "ByBlock";
            polyline.Layer = "0";
            
            e = polyline;

            EntityDrawn?.Invoke(this, new EntityEventArgs(polyline, ref Tr));
            Drawn.Add(polyline.Id);

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Every coordinate overload ends here, so the conversion depends on the EPSG set in
        /// Draw(GeometryBase).
        /// </summary>
        protected virtual List<Point2d> Coordinates(NetTopologySuite.Geometries.Coordinate[] coords)
        {
            return CoordinatesUnificator.Get2D(coords);
        }


        protected virtual List<Point2d> Coordinates(CoordinateList line)
        {
            NetTopologySuite.Geometries.Coordinate[] coords = line.ToArray();
            return Coordinates(coords);
        }

        protected virtual List<Point2d> Coordinates(NetTopologySuite.Geometries.LineString line)
        {
            NetTopologySuite.Geometries.Geometry g = line;
            NetTopologySuite.Geometries.Coordinate[] coords = g.Coordinates.ToArray();
            return Coordinates(coords);
        }

        /// <summary>
        /// A point becomes a block reference to the symbol from Definition, placed at the converted
        /// point; it is recorded and announced only after insertion succeeds.
        /// </summary>
        public virtual ErrorStatus Draw(Point px, ref List<Entity> e)
        {
            BlockReference br = new BlockReference(CoordinatesUnificator.Get(px.Geometry), Definition(ref Tr));
            ErrorStatus es = new BlockInserter(br, space, Tr).Insert();
            if (es != ErrorStatus.OK)
            {
                e = null;
                return es;
            }
            e.Add(br);
            Drawn.Add(br.Id);
            EntityDrawn?.Invoke(this, new EntityEventArgs(br, ref Tr));
            return ErrorStatus.OK;
        }

        public virtual ErrorStatus Draw(MultiPoint mpoint, ref List<Entity> e)
        {
            return ErrorStatus.NotImplementedYet;
        }

        protected ObjectId space
        {
            get
            {
                return ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;
            }
        }

        /// <summary>
        /// Requires the format to be a DePunkt; its Punkt selects the symbol block definition.
        /// </summary>
        protected virtual ObjectId Definition(ref Transaction tr)
        {
            var p = (format as DePunkt).Punkt;
            return ZW_BDOT_Punkt.Definition(p, ref tr);
        }
    }
}
