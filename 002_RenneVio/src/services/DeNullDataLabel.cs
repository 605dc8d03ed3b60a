/*
 * A label data decorator that stores nothing: Decorate returns OK immediately, and
 * createPrezentacjaGraficzna returns null.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.model;

namespace RenneVio.services
{
    class DeNullDataLabel : DeDataLabel
    {
        protected override string kod
        {
            get
            {
                return "";
            }
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            return ErrorStatus.OK;
        }

        protected override PrezentacjaGraficzna createPrezentacjaGraficzna(string id, Etykieta e)
        {
            return null;
        }
    }
}
