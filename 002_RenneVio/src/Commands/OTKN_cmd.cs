/*
 * Registers OTKN on OTKx_POD_cmd with a DeOtkn decorator and a description decorator supplied
 * through a property.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class OTKN_cmd:OTKx_POD_cmd
    {
        DeOtkn otkn;
        protected OTKN_cmd() : base()
        {
            otkn = new DeOtkn();
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKN")]
        public static void OTKN()
        {
            new OTKN_cmd().Evaluate();
        }
        protected override Decorator decorator
        {
            get { return otkn; }
        }
        /// <summary>
        /// Builds a new DeOtkn_Description with the fixed text per on every read.
        /// </summary>
        protected override Decorator descriptionDecorator
        {
            get { return new DeOtkn_Description(new FixedText("per")); }
        }
    }
}
