/*
 * Styles an EGB_BlokBudynku as EGBL by building a new DeEgbl, with the plug-in's linetype path,
 * each time format is read.
 */
using BDOT500.DataModel.EGIB;
using RenneVio.services;
using RenneVio.services.CRC;
using RenneVio.Decorators;

using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.BDOT500.EGIB;

using Point3d = ZwSoft.ZwCAD.Geometry.Point3d;

namespace RenneVio.BDOT500
{
    class EGBL_drawer : EGB_Blok_drawer
    {
        public EGBL_drawer(EGB_BlokBudynku feature, Transaction tr) :
            base(feature, tr)
        { }

        protected override Decorator format
        {
            get
            {
                return new DeEgbl(PlugInApplication.Appdata.LinetypesPath, Blok);
            }
        }
    }
}
