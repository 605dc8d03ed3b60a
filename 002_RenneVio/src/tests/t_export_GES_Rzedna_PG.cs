/*
 * Test case: reads the features stored on the entity with a fixed handle and expects two of them.
 */
using RenneVio.Commands;
using ZWLibrary;

using BDOT500.Services;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using System;
using ZWTests;

namespace RenneVio.tests
{
    class t_export_GES_Rzedna_PG : T_TestCase
    {
        public override void Evaluate()
        {
            startTransaction();
            ZWObjectId _handle = new ZWObjectId("FDA");
            var reader = new services.Map_DataStoreByXRecord(_handle.Id, tr);
            var r = reader.GetAllFeatures();
            // Commit comes before the count check, so the transaction closes whatever the result.
            tr.Commit();
            ZWAssert.Equals(r.Count, 2);
        }
    }

}
