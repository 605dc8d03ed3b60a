/*
 * Cuts a selected polyline in two along a line through two points. The extended line must cross
 * the polyline exactly twice; both crossings are added as vertices, the feature is cloned, and the
 * original and the clone are trimmed with the same two points in opposite order. All steps run in
 * one transaction kept in the tr field, which the polyline property also reads through, so
 * CalculateIntersections works only while Evaluate holds that transaction open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;

using ZwSoft.ZwCAD.ApplicationServices;
using BDOT500.DataModel;
using BDOT500.GUI;
using ZWLibrary;

using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;

namespace RenneVio.services
{
    internal class Segmentacja
    {
        ObjectId selected;
        Point3d projSp;
        Point3d projEp;
        Transaction tr;

        EventHandler NoInterSectionFound;

        public Segmentacja(ObjectId selected)
        {
            this.selected = selected;
        }

        internal ErrorStatus Evaluate(Point3d sp, Point3d ep)
        {
            try
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;

                // If any step throws, the using block disposes the transaction without Commit, so
                // the appended vertices, the clone and the trims are all dropped together.
                using (tr = doc.TransactionManager.StartTransaction())
                {
                    CalculateIntersections(sp, ep);

                    ZW_FeaturePointAppender appender = new ZW_FeaturePointAppender(selected, tr);
                    // The crossings are added before cloning, so the clone is made from the
                    // feature that already has them.
                    appender.Append(new List<Point3d>() {
                        projSp,
                    projEp,
                        });

                    ZW_FeatureCloner cloner = new ZW_FeatureCloner(selected, tr);
                    cloner.Evaluate();

                    ZW_FeatureTrimer trimmer = new ZW_FeatureTrimer(selected, tr);
                    trimmer.Trim(projSp, projEp);
                    ZW_FeatureTrimer trimmer2 = new ZW_FeatureTrimer(cloner.Created, tr);
                    trimmer2.Trim(projEp, projSp);

                    tr.Commit();
                }
            }
            catch (System.Exception ex)
            {
                // Every failure maps to this one status, including a selection that is not a
                // polyline, where the polyline property gives null and IntersectWith throws.
                return ErrorStatus.KeywordRequired;
            }

            return ErrorStatus.OK;
        }

        void CalculateIntersections(Point3d sp, Point3d ep)
        {
            Point3dCollection intersections = new Point3dCollection();

            using (Line l = new Line(sp, ep))
            {
                polyline.IntersectWith(l, Intersect.ExtendArgument, intersections, IntPtr.Zero, IntPtr.Zero);
            }
            // Exactly two crossings are needed; on any other count the caller is signalled through
            // the event and the split stops (Evaluate leaves the drawing unchanged).
            if (intersections.Count != 2)
            {
                NoInterSectionFound?.Invoke(this, null);
                throw new InvalidOperationException("NoInterSectionFound");
            }

            // The crossing nearer to sp becomes projSp: with sp at (0,0) and crossings (5,0) then
            // (2,0), the distances are 5 and 2, so projSp is (2,0) and projEp is (5,0).
            if (sp.DistanceTo(intersections[0]) < sp.DistanceTo(intersections[1]))
            {
                projSp = intersections[0];
                projEp = intersections[1];
            }
            else
            {
                projSp = intersections[1];
                projEp = intersections[0];
            }
        }

        Polyline polyline
        {
            get
            {
                Entity e = tr.GetObject(selected, OpenMode.ForRead) as Entity;
                if (e is Polyline) return e as Polyline;
                return null;
            }
        }

    }
}
