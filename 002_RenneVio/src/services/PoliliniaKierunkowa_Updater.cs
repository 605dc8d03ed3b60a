/*
 * Lets the user redraw a feature's direction line (poliliniaKierunkowa) by picking two points,
 * then writes the feature back to its drawing entity. The static Update handler builds an updater
 * from the event's handle and feature. Initialize asks for the points, and a non-OK status ends
 * the update with nothing changed. Evaluate locks the document, replaces the direction geometry
 * through DirectionUpdater and saves the feature with ZW_Feature inside one committed transaction.
 */
using System.Linq;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.GUI.Views;
using RenneVio;
using RenneVio.model;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using Library;
using Coordinate = NetTopologySuite.Geometries.Coordinate;
using Curve = BDOT500.DataModel.Geometry.Curve;
using IDirectionable = BDOT500.DataModel.IDirectionable;

namespace RenneVio.services
{
    public class PoliliniaKierunkowa_Updater
    {
        FeatureBase feature;
        string handle;
        ITextProvider texts;
        DirectionSelector selector;

        public static void Update(object sender, FeatureEventArgs e)
        {
            PoliliniaKierunkowa_Updater updater = new PoliliniaKierunkowa_Updater(e.Handle, e.Feature);
            updater.Update();
        }

        private PoliliniaKierunkowa_Updater(string h , FeatureBase f)
        {
            // Only the part of the handle before the first underscore is kept as the entity
            // handle.
            this.handle = h.Split("_".ToArray()).First();
            this.feature = f;
            this.texts = new RenneVioTexts();
        }

        private void Update()
        {
            if (Initialize() != ErrorStatus.OK)
                return;
 
            Evaluate();
        }

        private void Evaluate()
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            using (var dLock = doc.LockDocument())
            {
                using (var tr = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    {
                        // Features that do not implement IDirectionable keep their geometry but
                        // are still written back to the entity.
                        if (feature is IDirectionable)
                        {
                            (feature as IDirectionable).poliliniaKierunkowa =
                              DirectionUpdater.Update((feature as IDirectionable).poliliniaKierunkowa, selector.StartPoint, selector.EndPoint);
                        }

                        var ZW_feature = new ZW_Feature(tr.GetObject(new ZWObjectId(handle).Id, OpenMode.ForWrite) as Entity, tr);
                        ZW_feature.Update(feature);
                        tr.Commit();
                    }
                }
            }
        }

        private ErrorStatus Initialize()
        {
            selector = new DirectionSelector(texts.get("IDS_KierunekStart_prompt"), texts.get("IDS_KierunekEnd_prompt"));
            return selector.AskForDirection();
        }
    }

    public class DirectionUpdater
    {
        /// <summary>
        /// Both picked points are reduced to X and Y and passed through
        /// CoordinatesUnificator.Unify. An existing LineString, Curve or Polygon is changed in
        /// place by overwriting its first two coordinates. A null geometry yields a new two-point
        /// LineString, and any other geometry type yields null.
        /// </summary>
        public static GeometryBase Update(GeometryBase geometria , Point3d sp,Point3d ep)
        {
            var start = new NetTopologySuite.Geometries.Coordinate(sp.X, sp.Y);
            CoordinatesUnificator.Unify(ref start);
            var end = new Coordinate(ep.X, ep.Y);
            CoordinatesUnificator.Unify(ref end);
            var trozed = geometria  ;
            if (trozed != null)
            {
                if (trozed is LineString)
                    return SetDirection(trozed as LineString, start, end);
                if (trozed is Curve)
                    return SetDirection(trozed as Curve, start, end);
                if (trozed is Polygon)
                    return SetDirection(trozed as Polygon, start, end);
            }
            else 
            {
                string gml_id = "";
                // The new line gets an empty gml id and a CRS URN built from
                // CoordinatesUnificator.EPSG.
                string crs = $"urn:ogc:def:crs:EPSG::{CoordinatesUnificator.EPSG}";
                NetTopologySuite.Geometries.CoordinateList c = new NetTopologySuite.Geometries.CoordinateList();
                c.Add(start);
                c.Add(end);
                return new LineString(gml_id, crs, c);
            }
            return null;
        }

        private static GeometryBase SetDirection(Curve c,  Coordinate sp, Coordinate ep)
        {
            if (c == null)
                return null;
            // Only the first two points of the first segment are replaced; any other segments are
            // left as they were.
            c.Segments[0][0] = sp;
            c.Segments[0][1] = ep;
            return c;
        }

        private static GeometryBase SetDirection(LineString ls, Coordinate sp, Coordinate ep)
        {
            ls.Coords[0] = sp;
            ls.Coords[1] = ep;
            return ls;
        }

        private static GeometryBase SetDirection(Polygon p, Coordinate sp, Coordinate ep)
        {
            p.Coordinates[0] = sp;
            p.Coordinates[1] = ep;
            return p;
        }

    }
}
