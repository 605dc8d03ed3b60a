/*
 * Inserts a DeOtzlPunkt point block, decorates it, and checks that a changed zrodlo value survives
 * a save to the block's XRecord store. Initialize uses two transactions: the first inserts and
 * decorates the reference and commits, the second reads the stored object, sets zrodlo to inne,
 * saves and commits. Evaluate opens a fresh transaction, reads the store from the reference by its
 * kept id and asserts zrodlo is inne.
 */
using System;
using BDOT500.Model;
using BDOT500.Services.FeaturesProviders;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.tests.Drawers;
using BDOT500.DataModel;
using ZWTests;
using ZWLibrary;
using RenneVio.BDOT500;
using RenneVio.services;
using RenneVio.model;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;

namespace RenneVio.tests
{
    class t_ZW_Feature_Update_Zrodlo : T_TestCase
    {
        private DeOtzlPunkt drzewoFormat;
        private ObjectId referenceId;

        public override ErrorStatus Initialize()
        {
            drzewoFormat = new DeOtzlPunkt();

            startTransaction();
            BlockReference br = new BlockReference(posDrzewo, Definition(ref tr));
            ErrorStatus err = new BlockInserter(br, ActiveSpace, tr).Insert();

            if (err != ErrorStatus.OK)
                return err;
            // Decorate runs before the id is kept and the commit, and its error is returned only
            // after committing, so the inserted block stays in the drawing either way.
            err = drzewoFormat.Decorate(br, ref tr);
            referenceId = br.ObjectId;

            tr.Commit();

            if (err != ErrorStatus.OK)
                return err;

            startTransaction();

            var store = new Map_DataStoreByXRecord(br, tr);

            OT_ObiektBDOT500 refered = store.Get() as OT_ObiektBDOT500;
            refered.zrodlo = OT_Zrodlo.inne; // Force refered change
            store.Save(refered);
            tr.Commit();
            return ErrorStatus.OK;
        }

        public override void Evaluate()
        {
            // A new transaction reads the value back from the committed database rather than from
            // objects held during Initialize.
            using (Transaction curr = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.TransactionManager.StartTransaction())
            {
                ZWAssert.Equals(
                (new Map_DataStoreByXRecord(curr.GetObject(referenceId, OpenMode.ForRead) as Entity, curr)
                    .Get() as OT_ObiektBDOT500)
                    .zrodlo, OT_Zrodlo.inne);
                curr.Commit();
            }
        }

        Point3d posDrzewo = new Point3d(5000001, 6000001, 0);

        protected virtual ObjectId Definition(ref Transaction tr)
        {
            return ZW_BDOT_Punkt.Definition(drzewoFormat.Punkt, ref tr);
        }

        protected ObjectId ActiveSpace
        {
            get { return ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId; }
        }
    }
}
