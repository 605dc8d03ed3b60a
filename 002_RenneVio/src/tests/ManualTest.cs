/*
 * Registers the gtest command. It runs a T_GES suite through Initialize, Evaluate and Finalize in
 * that order and rethrows any exception to the caller.
 */
using ZWTests;

using BDOT500.DataModel;
using BDOT500.Services;

using ZwSoft.ZwCAD.Runtime;

using System;

namespace RenneVio.tests
{
    class ManualTest : T_TestSuite
    {
        [CommandMethod("gtest")]
        public static void gtest()
        {
            T_TestSuite test = new T_GES();

            try
            {
                test.Initialize();
                test.Evaluate();
                test.Finalize();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
    }
}
