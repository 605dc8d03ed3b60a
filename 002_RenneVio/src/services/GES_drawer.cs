using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.Linq;
using RenneVio.services.CRC;
using RenneVio.services.Drawers;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Curve = BDOT500.DataModel.Geometry.Curve;
using Surface = BDOT500.DataModel.Geometry.Surface;

namespace RenneVio.services
{
    /// <summary>
    /// Base drawer that turns one feature's geometry into CAD entities and reports the first non-OK
    /// status, stopping at it.
    /// </summary>
    internal abstract class GES_drawer : FeatureDrawer
    {
        protected IGeometrySketch _multipointsketch;

        protected ObjectIdCollection _items { get; set; } = new ObjectIdCollection();

        protected abstract GeometryBase geometry { get; }

        protected GES_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }

        /// <summary>
        /// 3d rzutowane na 2d
        /// </summary>
        /// <param name="coords"></param>
        /// <returns></returns>
        protected virtual List<Point2d> Coordinates(NetTopologySuite.Geometries.Coordinate[] coords)
        {
            return CoordinatesUnificator.Get2D(coords);
        }
        /// <summary>
        /// 3d rzutowane na 2d
        /// </summary>
        /// <param name="coords"></param>
        /// <returns></returns>
        protected virtual List<Point2d> Coordinates(NetTopologySuite.Geometries.CoordinateList line)
        {
            // The list is treated as a list of coordinates to copy them into an array for the
            // array overload.
            var coords = ((List<NetTopologySuite.Geometries.Coordinate>)line).ToArray();
            return Coordinates(coords);
        }
        /// <summary>
        /// 3d rzutowane na 2d
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        protected virtual List<Point2d> Coordinates(NetTopologySuite.Geometries.LineString line)
        {
            var coords = ((NetTopologySuite.Geometries.Geometry)line).Coordinates.ToArray();
            return Coordinates(coords);
        }
        /// <summary>
        /// implementuje <see cref="FeatureDrawer.Draw"/>
        /// </summary>
        /// <returns></returns>
        public override ErrorStatus Draw()
        {
            return Draw(geometry);
        }
        public virtual ErrorStatus Draw(GeometryBase g)
        {
            // The SRS is set before dispatch so every coordinate conversion below uses this
            // geometry's reference system; the conversion state is shared, so drawing another
            // geometry in between changes it.
            CoordinatesUnificator.SetEPSG(g.srs);
            // Only the listed geometry kinds are drawn; any other kind, including a MultiCurve
            // passed as a GeometryBase, yields InvalidInput.
            return g switch
            {
                Curve c => Draw(c),
                Surface s => Draw(s),
                Polygon p => Draw(p),
                MultiSurface ms => Draw(ms),
                global::BDOT500.DataModel.Geometry.Point px => Draw(px),
                MultiPoint mp => Draw(mp),
                _ => ErrorStatus.InvalidInput,
            };
        }
        /// <summary>
        /// rysuje punkt jako wstawienie bloku z definicji <see cref="Definition(ref Transaction)"/> w bieżącej przestrzeni.
        /// Dodaje wartości atrybutów geometrii określone przez formatter punktu (będący też formatterem całego OT)
        /// </summary>
        /// <param name="px"></param>
        /// <returns></returns>
        public virtual ErrorStatus Draw(global::BDOT500.DataModel.Geometry.Point px)
        {
            // The block reference needs the definition and transaction together, so Definition may
            // create or look up the block inside Tr.
            var point = new BlockReference(CoordinatesUnificator.Get(px.Geometry), Definition(ref Tr));
            var inserter = new BlockInserter(point, space, Tr);

            var ret = inserter.Insert();
            if (ret != ErrorStatus.OK) return ret;

            // Decoration runs only after insertion, because attributes are added to an entity
            // already in the database.
            ret = format.Decorate(point, ref Tr);
            if (ret != ErrorStatus.OK) return ret;

            // The id is recorded only on full success; a failed decoration leaves the inserted
            // block out of Drawn.
            Drawn.Add(point.Id);
            return ErrorStatus.OK;
        }
        public virtual ErrorStatus Draw(global::BDOT500.DataModel.Geometry.Polygon polygon)
        {
            return Draw(Coordinates(polygon.Coordinates.Coordinates));
        }
        public virtual ErrorStatus Draw(global::BDOT500.DataModel.Geometry.Surface sur)
        {
            return Draw(Coordinates(((global::BDOT500.DataModel.Geometry.Polygon)sur).Coordinates.Coordinates));
        }
        /// <summary>
        /// wykonuje <see cref="Draw(CoordinateList)"/> dla każdego <see cref="BDOT500.DataModel.Geometry.Curve.Segments"/>
        /// </summary>
        /// <param name="curve"></param>
        /// <returns></returns>
        public virtual ErrorStatus Draw(Curve curve)
        {
            ErrorStatus ret;
            // Each segment becomes its own polyline; the first failing segment stops the rest, so
            // earlier ones stay drawn.
            foreach (NetTopologySuite.Geometries.LineString segment in curve.Segments)
            {
                ret = Draw(Coordinates(segment));
                if (ret != ErrorStatus.OK) return ret;
            }
            return ErrorStatus.OK;
        }
        /// <summary>
        /// wykonuje <see cref="Draw(CoordinateList)"/> dla <see cref="BDOT500.DataModel.Geometry.LineString.Coords"/>
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        public virtual ErrorStatus Draw(global::BDOT500.DataModel.Geometry.LineString segment)
        {
            var ret = Draw(Coordinates(segment.Coords));
            if (ret != ErrorStatus.OK) return ret;
            return ErrorStatus.OK;
        }
        public virtual ErrorStatus Draw(MultiCurve multicurve)
        {
            ErrorStatus ret;
            foreach (Curve curve in multicurve.Curves)
            {
                ret = Draw(curve);
                if (ret != ErrorStatus.OK) return ret;
            }
            return ErrorStatus.OK;
        }
        /// <summary>
        /// Draws each surface as its own polygon; the first failing one stops the rest.
        /// </summary>
        public virtual ErrorStatus Draw(MultiSurface multisurface)
        {
            ErrorStatus ret;
            foreach (Polygon polygon in multisurface.Surfaces)
            {
                ret = Draw(polygon);
                if (ret != ErrorStatus.OK) return ret;
            }
            return ErrorStatus.OK;
        }
        public virtual ErrorStatus Draw(List<Point2d> coordinates)
        {
            Polyline entity;
            ErrorStatus ret = ZWDrawer.AddPolyline(coordinates, Tr, out entity);
            if (ret != ErrorStatus.OK) return ret;

            // Unlike the point overload, the polyline is recorded before decorating, so it stays
            // in Drawn even if decoration fails.
            Drawn.Add(entity.Id);
            ret = format.Decorate(entity, ref Tr);
            if (ret != ErrorStatus.OK) return ret;

            return ErrorStatus.OK;
        }
        public virtual ErrorStatus Draw(MultiPoint mp)
        {
            if (_multipointsketch == null) return ErrorStatus.NotImplementedYet;
            // A failed sketch draw is reported before any decoration is attempted.
            var ret = _multipointsketch.Draw();
            if (ret != ErrorStatus.OK) return ret;

            ret = format.Decorate(_multipointsketch.entity, ref Tr);
            if (ret != ErrorStatus.OK) return ret;

            Drawn.Add(_multipointsketch.entity.ObjectId);
            return ErrorStatus.OK;
        }
        /// <summary>
        /// implementacja na wypadek GM_Point obiektów <see cref="FeatureBase.geometria"/>
        /// jeżeli nie zdefinowana w klasach pochodnych z innym prefiksem definicji i innym znakiem, zwraca generyczny <see cref="model.ZW_BDOT_Punkt.Definition(Punkt, ref Transaction)"/>
        /// </summary>
        protected virtual string BlockPrefix => "";
        protected virtual ObjectId Definition(ref Transaction tr)
        {
            // Assumes format is a DePunkt; any other formatter makes the cast yield null.
            return model.ZW_BDOT_Punkt.Definition((format as DePunkt).Punkt, ref tr);
        }
        /// <summary>
        /// Read on each access, so blocks go into whichever space is current at insert time.
        /// </summary>
        protected ObjectId space => Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;
    }
}
