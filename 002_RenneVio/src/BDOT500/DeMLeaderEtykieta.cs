/*
 * Draws a text label as one MText at the label position, optionally with a polyline leader from
 * the reference point (Odnosnik) through the insertion point to the right edge of the text. The
 * text is created first because the leader length comes from the unrotated text bounds. The leader
 * end is rotated by hand, and only after that is the text itself rotated about its insertion
 * point. Object ids of what was drawn gather in Drawn.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.ProjektMapy;
using System.Collections.Generic;
using System.Linq;
using RenneVio.services;
using RenneVio.services.CRC;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    abstract class DeMLeaderEtykieta : DeEtykieta
    {
        private MText txt;
        private Polyline leader;
        public Point Odnosnik { get; set; } = null;

        public DeMLeaderEtykieta(TextProvider content, DeDataLabel data, string code) : base(content, data, code) { }

        /// <summary>
        /// Wraps the content in an MText font override for romans.shx and turns every "|" into a
        /// line break, so "A|B" shows as two lines.
        /// </summary>
        private string contents { get { return "{\\fromans.shx|b0|i0|c0|p34;" + Contents.Replace("|", System.Environment.NewLine) + " }"; } }

        /// <summary>
        /// Content without "|" is one line, so DrawText anchors it BottomLeft; otherwise it anchors
        /// MiddleLeft, which centres the lines vertically on the insertion point.
        /// </summary>
        private bool isSingleLineText { get { return !Contents.Contains("|");  } }

        public override ErrorStatus Draw()
        {
            ErrorStatus es = DrawText();
            if (es != ErrorStatus.OK) return es;

            if (HasLeader)
            {
                es = DrawLeader();
                if (es != ErrorStatus.OK) return es;
            }

            // obraca tekst wokół punktu wstawienia
            txt.TransformBy(Matrix3d.Rotation(Rotation.Rotation, ZwSoft.ZwCAD.Geometry.Vector3d.ZAxis, Position.Position));

            return ErrorStatus.OK;
        }

        private ErrorStatus DrawText()
        {
            txt = new MText()
            {
                Contents = contents,
                Location = Position.Position,
                TextHeight = 1.5 * RenneVio_project.Settings.ScaleMultiplier
            };
            txt.Attachment = isSingleLineText ? AttachmentPoint.BottomLeft : AttachmentPoint.MiddleLeft;

            ZWDrawer.Add(txt, tr, Space);
            Drawn.Add(txt.Id);
            return ErrorStatus.OK;
        }

        private ErrorStatus DrawLeader()
        {
            leader = new Polyline();
            ErrorStatus es = ZWDrawer.AddPolyline(leaderCoordinates, tr, out leader);
            if (es != ErrorStatus.OK) return es;

            Drawn.Add(leader.Id);
            return ErrorStatus.OK;
        }

        private List<Point2d> leaderCoordinates
        {
            get
            {
                // Example with zero rotation: Position (10,5), text bounds reaching X 18 and
                // Odnosnik at (4,2) give the points (4,2), (10,5), (18,5).
                Extents3d? ex3d = txt.Bounds;
                Point2d start = new Point2d(Position.Position.X, Position.Position.Y);
                Point2d end = new Point2d(ex3d.Value.MaxPoint.X, Position.Position.Y);
                end = end.RotateBy(Rotation.Rotation, start);

                List<Point2d> coordinates = new List<Point2d>() { start, end };
                if (Odnosnik != null) coordinates.Insert(0, CoordinatesUnificator.Get2D(Odnosnik.Geometry));
                return coordinates;
            }
        }

        public virtual string Contents { get { return Content.Message; } }

        public override ObjectIdCollection Drawn
        {
            get
            {
                ObjectIdCollection idc = base.Drawn;
                if (txt != null) idc.Add(txt.ObjectId);
                if (leader != null) idc.Add(leader.ObjectId);
                return idc;
            }
        }

        public bool HasLeader { get { return Odnosnik != null; } }
    }
}
