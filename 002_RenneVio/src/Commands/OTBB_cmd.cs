/*
 * Registers the OTBB command, which runs the shared building workflow of Budynek_cmd with one
 * DeOtbb decorator built from the configured linetypes path. That single instance serves as the
 * decorator and, through its data, as the building data. CreateSymbol is empty, so no variant
 * decorator is ever swapped in.
 */
using System;

using ZwSoft.ZwCAD.Runtime;

using BDOT500.DataModel;


using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services;

namespace RenneVio.Commands
{
    internal class OTBB_cmd: Budynek_cmd
    {
        private DeOtbb otbb;

        protected OTBB_cmd()
        {
            string path = PlugInApplication.Appdata.LinetypesPath;
            otbb = new DeOtbb(path);
        }

        protected override Decorator decorator
        {
            get { return otbb; }
        }

        protected override IDeDataBudynek budynek
        {
            // The as cast gives null when the decorator's data is not an IDeDataBudynek.
            get { return otbb.data as IDeDataBudynek; }
        }

        [CommandMethod("OTBB")]
        public static void OTBB()
        {
            new OTBB_cmd().Evaluate();
        }

        protected override void CreateSymbol(NadPodZiemny m)
        {
        }

        protected override ErrorStatus Initialize()
        {
            try
            {
                ErrorStatus ret = base.Initialize();
                if (ret != ErrorStatus.OK)
                    return ret;
            }
            catch (UserBreakError)
            {
                return ErrorStatus.Cancel;
            }
            catch (System.Exception err)
            {
                ZWPrinter.Print(err);
            }
            return ErrorStatus.OK;
        }
    }
}
