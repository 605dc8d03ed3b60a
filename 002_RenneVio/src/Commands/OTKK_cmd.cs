/*
 * Registers OTKK on OTKx_POD_cmd with a DeOtkk decorator and no description decorator. Its switch
 * list is replaced by polygon selection and line drawing.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class OTKK_cmd:OTKx_POD_cmd
    {
        DeOtkk otkk;
        protected OTKK_cmd():base()
        {
            otkk = new DeOtkk();
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKK")]
        public static void OTKK()
        {
            new OTKK_cmd().Evaluate();
        }
        protected override Decorator decorator
        {
            get { return otkk; }
        }

        protected override Decorator descriptionDecorator
        {
            get { return null; }
        }

        /// <summary>
        /// base.InitSwitches is not called, so only these two switches are offered. Both read
        /// decorator and so use otkk.
        /// </summary>
        protected override void InitSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(this.decorator, this.txts));
            _switches.Add(new Gis_cmd_DrawLine(this.decorator, this.txts));
        }
    }
}
