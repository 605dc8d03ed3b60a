/*
 * Adds two three-vertex polylines, Top and Bottom, generates slope lines between them with
 * SlopeLinesDrawer and a FixedSlopeStepCalculator of 1, and erases those lines in Finalize before
 * committing. Nothing is asserted, and one tr runs from Initialize to Finalize.
 */
using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWLibrary;
using ZWTests;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services.Slope;

namespace RenneVio.tests
{
    class t_otww : T_TestCase
    {
        Polyline Top;
        Polyline Bottom;
        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Initialize()
        {
            startTransaction();

            ZWLibrary.ZWDrawer.AddPolyline(TopCoords, tr, out Top);
            ZWLibrary.ZWDrawer.AddPolyline(BottomCoords, tr, out Bottom);

            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        ISlopeLinesProvider drawer;
        public override void Evaluate()
        {
            // The polylines are passed by ObjectId, which exist because they were added through tr
            // in Initialize.
            drawer = new SlopeLinesDrawer(Top.ObjectId, Bottom.ObjectId, tr, new FixedSlopeStepCalculator(1));
            drawer.Evaluate();
            var lines = drawer.Lines;
        }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Finalize()
        {
            // Finalize relies on Evaluate having run, since it reads drawer.Lines.
            new Entities(drawer.Lines).Erase(tr);
            tr.Commit();
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        List<Point2d> TopCoords = new List<Point2d>() {
        new Point2d(320,400),new Point2d(550,440),new Point2d(700,400)
        };

        List<Point2d> BottomCoords = new List<Point2d>() {
        new Point2d(300,360),new Point2d(500,300),new Point2d(770,350)
        };
    }
}
