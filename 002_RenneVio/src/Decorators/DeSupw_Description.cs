/*
 * Label style for SUPW devices: both constructors pass the text and the SUPW code to
 * DeSup_Description, and the second also passes a data label.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using RenneVio.BDOT500;

namespace RenneVio.Decorators
{
    internal class DeSupw_Description : DeSup_Description
    {
        public DeSupw_Description(TextProvider txt) : base(txt, GESUTConstants.SUPW) { }

        public DeSupw_Description(TextProvider txt, DeDataLabel data) : base(txt, GESUTConstants.SUPW, data)
        {

        }
    }
}
