/*
 * Test runner command btt. Initialize collects every type the helper returns for the
 * RenneVio.tests namespace of the running assembly, except this class, as tests. Evaluate and
 * Finalize then run the suite in that order. Any exception is thrown again from the command.
 */
using System;
using System.Reflection;
using ZWTests;

using ZwSoft.ZwCAD.Runtime;

using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using RenneVio.Commands;
using RenneVio.services;
using System.Windows;
using RenneVio.Commands.Cache;
using RenneVio.Decorators;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

using RenneVio.services;

namespace RenneVio.tests
{
    class BDOT_Tests : T_TestSuite
    {
        [CommandMethod("btt")]
        public static void btt()
        {
            var cmd = new BDOT_Tests();
            try
            {
                // vytvoření testovací třídy
                cmd.Initialize();
                // pustí všechna tests
                cmd.Evaluate();
                //cleanUp
                cmd.Finalize();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public override ErrorStatus Initialize()
        {
             Type[] ztypes = GetTypesInNamespace(Assembly.GetExecutingAssembly(), "RenneVio.tests");
            for (var i = 0; i < ztypes.Length; i++)
            {
                // Skipping its own type keeps the suite from adding itself as a test.
                if (ztypes[i] == GetType()) { continue; }
                this._tests.Add(ztypes[i]);
            }
            return ErrorStatus.OK;
        }
    }
}
