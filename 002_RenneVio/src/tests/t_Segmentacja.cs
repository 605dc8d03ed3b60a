/*
 * Runs Segmentacja on the object resolved from the text "25A" between points (480, 400) and (480,
 * 470), and checks the result with ZWAssert.Error.
 */
using BDOT500.DataModel;
using BDOT500.GML;
using System;
using System.Windows;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using ZWTests;
using ZwSoft.ZwCAD.EditorInput;
using BDOT500.Model;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Commands;
using RenneVio.Decorators;
using RenneVio.model;
using ZwSoft.ZwCAD.ApplicationServices;
using Exception = System.Exception;
using ZwSoft.ZwCAD.Runtime;
using Region = ZwSoft.ZwCAD.DatabaseServices.Region;
using RenneVio.BDOT500;
using RenneVio.services;
using RenneVio.services.CRC;

namespace RenneVio.tests
{
    /// <summary>
    /// Odcinki dróg z jednym odcinkiem mini
    /// </summary>
    class t_Segmentacja : T_TestCase
    {
        public override void Evaluate()
        {
            Segmentacja seg = new Segmentacja(new ZWObjectId("25A").Id);
            // Both points share x = 480 and differ by 70 in y.
            ZWAssert.Error(seg.Evaluate(new Point3d(480, 400,0),
                                        new Point3d(480, 470,0)));
        }
    }
}
