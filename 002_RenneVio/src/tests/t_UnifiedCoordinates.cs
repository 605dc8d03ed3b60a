/*
 * Checks that CoordinatesUnificator.Get swaps x and y under EPSG 2177 and keeps them under EPSG
 * 3857, using the coordinate (10, 20).
 */
using BDOT500.DataModel;
using BDOT500.GML;
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using ZWTests;
using BDOT500.Model;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Commands;
using RenneVio.Decorators;
using RenneVio.services.CRC;

namespace RenneVio.tests
{
    class t_UnifiedCoordinates : T_TestCase
    {
        public override void Evaluate()
        {
            // SetEPSG sets state read by later Get calls, so each expectation follows its own
            // SetEPSG.
            CoordinatesUnificator.SetEPSG(2177);
            ZWAssert.Equals(CoordinatesUnificator.Get(new NetTopologySuite.Geometries.Coordinate(10, 20)),
                            new Point3d(20, 10, 0));

            CoordinatesUnificator.SetEPSG(3857);
            ZWAssert.Equals(CoordinatesUnificator.Get(new NetTopologySuite.Geometries.Coordinate(10, 20)),
                            new Point3d(10, 20, 0));
        }
    }
}
