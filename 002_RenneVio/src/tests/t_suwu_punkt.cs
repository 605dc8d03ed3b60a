/*
 * Builds a reference to a DeSuwuPunkt point block at the origin, inserts it into the current
 * space, decorates it and asserts its SUWU attribute text is w. The tr started in Initialize is
 * committed only in Finalize.
 */
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using ZWTests;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.model;

namespace RenneVio.tests
{
    class t_suwu_punkt : T_TestCase
    {
        private BlockReference reference;
        private ObjectId space;
        private Decorators.Decorators decorator;
        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Initialize()
        {
            startTransaction();

            decorator = new DeSuwuPunkt();

            space = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;
            // The cast to DePunkt reaches Punkt, from which the block definition is built, so the
            // decorator has to be a DePunkt.
            var definition = ZW_BDOT_Punkt.Definition((decorator as RenneVio.services.DePunkt).Punkt, ref tr);
            reference = new BlockReference(new ZwSoft.ZwCAD.Geometry.Point3d(), definition);

            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        public override void Evaluate()
        {
            new BlockInserter(reference, space, tr).Insert();

            decorator.Decorate(reference, ref tr);

            ZWAssert.Equals((reference.GetAttribute("SUWU", tr) as DBText).TextString, "w");
        }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Finalize()
        {
            tr.Commit();
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }
    }
}
