/*
 * A data decorator that does nothing: Decorate returns OK without storing anything, and geometry
 * is null. It fills a data slot when no feature should be written.
 */
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    class DeNullData : DeData
    {
        protected override string kod
        {
            get
            {
                return "";
            }
        }

        public override GeometryBase geometry
        {
            get
            {
                return null;
            }
        }

        public override ErrorStatus Decorate(ZwSoft.ZwCAD.DatabaseServices.Entity entity, ref ZwSoft.ZwCAD.DatabaseServices.Transaction tr)
        {
            return ErrorStatus.OK;
        }
    }
}
