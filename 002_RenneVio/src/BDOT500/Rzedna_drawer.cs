/*
 * Draws a height point as a circle of radius 0.1 in the current space. The format then decorates
 * it, its id is recorded in Drawn, and GeometryDrawn is raised with the point and the circle.
 */
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using RenneVio.model;
using RenneVio.services.CRC;
using RenneVio.services.Drawers;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    internal abstract class Rzedna_drawer : FeatureDrawer
    {
        /// <summary>
        /// Subclasses supply the point; it is read once for drawing and once more for the event.
        /// </summary>
        protected abstract Point position { get; }

        public Rzedna_drawer(global::BDOT500.DataModel.FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }

        public override ErrorStatus Draw()
        {
            List<Entity> e = new List<Entity>();
            ErrorStatus es = Draw(position, ref e);
            if (es != ErrorStatus.OK) return es;

            GeometryDrawn?.Invoke(this, new GeometryEventArgs(position, e, ref Tr));

            return ErrorStatus.OK;
        }

        public virtual ErrorStatus Draw(Point position, ref List<Entity> entities)
        {
            // SetEPSG comes before Get so the conversion uses this point's reference system.
            CoordinatesUnificator.SetEPSG(position.srs);
            Point3d point3d = CoordinatesUnificator.Get(position.Geometry);
            return Draw(point3d, ref entities);
        }

        private ErrorStatus Draw(Point3d position, ref List<Entity> entities)
        {
            Circle circ = new Circle(position, Vector3d.ZAxis, .1);
            ErrorStatus es = ZWDrawer.Add(circ, Tr, space);
            if (es != ErrorStatus.OK) return es;

            entities.Add(circ);
            // Decoration happens after the circle is in the database; if it fails, the circle
            // stays drawn but its id is not added to Drawn.
            es = format.Decorate(circ, ref Tr);
            if (es != ErrorStatus.OK) return es;

            Drawn.Add(circ.Id);

            return ErrorStatus.OK;
        }

        protected ObjectId space
        {
            get
            {
                return ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;
            }
        }
    }
}
