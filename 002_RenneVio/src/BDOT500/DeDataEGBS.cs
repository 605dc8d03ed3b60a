/*
 * Passes the code "EGBS" to DeDataEG_ObiektZwiazany and adds no other behaviour.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    internal class DeDataEGBS : DeDataEG_ObiektZwiazany
    {

        public DeDataEGBS():base("EGBS") {}



       
    }
}
