/*
 * Test case: reads the features stored on the entity with a fixed handle. It expects an OT_Rzedna
 * and an OT_PrezentacjaGraficzna among them, with rzedna compared to 346.5 using 1.0.
 */
using RenneVio.Commands;
using ZWLibrary;

using BDOT500.Services;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using System;
using System.Linq;
using ZWTests;

namespace RenneVio.tests
{
    class t_export_OTRN_PG : T_TestCase
    {
        public override void Evaluate()
        {
            startTransaction();
            ZWObjectId _handle = new ZWObjectId("40F");
            var reader = new services.Map_DataStoreByXRecord(_handle.Id, tr);
            var r = reader.GetAllFeatures();

            tr.Commit();
            // FirstOrDefault gives null when a type is absent, which the NotNull checks meet
            // before rzedna.rzedna is read.
            var rzedna = r.OfType<global::BDOT500.DataModel.OT_Rzedna>().FirstOrDefault();
            var graf = r.OfType<global::BDOT500.DataModel.OT_PrezentacjaGraficzna>().FirstOrDefault();
            ZWAssert.NotNull(rzedna);
            ZWAssert.NotNull(graf);
            ZWAssert.Equals(rzedna.rzedna, 346.5, 1.0);
        }
    }
}
