/*
 * Registers OTDS on OTDx_POD_cmd with a DeOtds decorator and a description decorator supplied
 * through a property.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    class OTDS_cmd:OTDx_POD_cmd
    {
        DeOtds otds;
        protected OTDS_cmd():base()
        {
            otds = new DeOtds();
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDS")]
        public static void OTDS()
        {
            new OTDS_cmd().Evaluate();
        }

        protected override Decorator decorator
        {
            get { return otds; }
        }

        /// <summary>
        /// Returns a new DeOtds_Description on every read, instead of setting _etykieta in the
        /// constructor as OTDB, OTDM and OTDR do.
        /// </summary>
        protected override Decorator descriptionDecorator
        {
            get { return new DeOtds_Description(); }
        }
    }
}
