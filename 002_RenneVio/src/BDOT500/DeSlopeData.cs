/*
 * Data for a slope feature tied to its top and bottom lines. Geometry is built from both lines
 * through geometryProvider.Slope, and a feature implementing ISlope also gets the start and end
 * points of the top line. SetTop and SetBottom can be wired to picking events to fill the ids.
 */
using System;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    public abstract class DeSlopeData : DeData
    {
        public ObjectId Top;
        public ObjectId Bottom;

        public override GeometryBase geometry
        {
            get { return geometryProvider.Slope(Top, Bottom, tr); }
        }
        protected override FeatureBase FeatureData
        {
            get
            {
                FeatureBase ret = base.FeatureData;
                if (ret is ISlope)
                {
                    ISlope slope = ret as ISlope;
                    // The top line is opened even if erased and read as a Polyline; its start and
                    // end become poczatekGorySkarpy and koniecGorySkarpy.
                    Polyline topLine = tr.GetObject(Top, OpenMode.ForRead, true) as Polyline;
                    Point3d pt1 = topLine.StartPoint;
                    Point3d pt2 = topLine.EndPoint;
                    slope.poczatekGorySkarpy = geometryProvider.Point(pt1) as Point;
                    slope.koniecGorySkarpy = geometryProvider.Point(pt2) as Point;
                }
                return ret;
            }
        }

        internal void SetBottom(object sender, EventArgs e)
        {
            Bottom = (e as ObjectIdEventArgs).id;
        }

        internal void SetTop(object sender, EventArgs e)
        {
            Top = (e as ObjectIdEventArgs).id;
        }
    }
}
