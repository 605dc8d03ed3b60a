/*
 * Variant of DeDataFixed_PrezentacjaGraficzna that keeps the base class's handling of the feature
 * and code, but makes createPrezentacjaGraficzna return OT_PrezentacjaGraficzna objects.
 */
using BDOT500.DataModel;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeDataFixed_OT_PrezentacjaGraficzna : DeDataFixed_PrezentacjaGraficzna
    {
        public DeDataFixed_OT_PrezentacjaGraficzna(PrezentacjaGraficzna feature, string kod)
            :base(feature, kod)
        {
        }
        protected override PrezentacjaGraficzna createPrezentacjaGraficzna(string id, Etykieta e)
        {
            return new OT_PrezentacjaGraficzna(id, e);
        }
    }
}
