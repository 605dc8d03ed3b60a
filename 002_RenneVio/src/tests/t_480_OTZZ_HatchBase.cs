/*
 * Looks up an object in the active drawing by a fixed handle given as hex text and sets that
 * hatch's origin to (400000, 200000); nothing is asserted.
 */
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.ApplicationServices;
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWTests;
using ZwSoft.ZwCAD.Geometry;
using ZWLibrary.Commands;
using ZwSoft.ZwCAD.Colors;

namespace RenneVio.tests
{
    class t_480_OTZZ_HatchBase : T_TestCase
    {
        public override void Evaluate()
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;

            string odnieniesieSTS = "8D58";
            // Convert.ToInt64 with base 16 reads the text as hexadecimal before it becomes a
            // Handle.
            Handle h = new Handle(Convert.ToInt64(odnieniesieSTS, 16));
            ObjectId hatchId = db.GetObjectId(false, h, 0);
            Hatchedit.SetOrigin(hatchId, new Point3d(400000, 200000, 0));
        }
    }
}
