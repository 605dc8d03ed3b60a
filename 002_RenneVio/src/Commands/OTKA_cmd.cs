/*
 * Registers OTKA on OTKx_POD_cmd with a DeOtka decorator and a description decorator supplied
 * through a property.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class OTKA_cmd:OTKx_POD_cmd
    {
        DeOtka otka;
        protected OTKA_cmd() : base()
        {
            otka = new DeOtka();
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKA")]
        public static void OTKA()
        {
            new OTKA_cmd().Evaluate();
        }
        protected override Decorator decorator
        {
            get { return otka; }
        }
        /// <summary>
        /// Creates a new DeOtka_Description on each read, so reading it twice gives two separate
        /// labels.
        /// </summary>
        protected override Decorator descriptionDecorator
        {
            get { return new DeOtka_Description(); }
        }
    }
}
