/*
 * Draws a closed 100 by 100 square from (100, 100) to (200, 200), applies DeEgje with a .lin file,
 * and asserts the polyline gets lineweight 0.35 and linetype EGJE. The tr started in Initialize
 * stays open through Evaluate and is committed only in Finalize.
 */
using System;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.BDOT500;
using ZWTests;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Commands;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.tests
{
    class t_egje : T_TestCase
    {
        Polyline rect;

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Initialize()
        {
            startTransaction();
            rect = new Polyline();
            rect.SetDatabaseDefaults();
            rect.AddVertexAt(0, new Point2d(100, 100), 0, 0, 0);
            rect.AddVertexAt(1, new Point2d(200, 100), 0, 0, 0);
            rect.AddVertexAt(2, new Point2d(200, 200), 0, 0, 0);
            rect.AddVertexAt(3, new Point2d(100, 200), 0, 0, 0);
            rect.Closed = true;

            Add(rect);

            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        public override void Evaluate()
        {
            // The decorator changes rect itself, so the assertions read rect directly without
            // reopening it.
            new DeEgje(@"b:\NortaVel\Wytyczne\BDOT500\Symbole\BDOT500.lin").Decorate(rect, ref tr);

            ZWAssert.Equals(rect.LineWeight, LineWeight.LineWeight035);
            ZWAssert.Equals(rect.Linetype, "EGJE");
        }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Finalize()
        {
            tr.Commit();
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }
    }
}
