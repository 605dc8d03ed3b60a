/*
 * Adds no members and forwards both constructors to PrezentacjaGraficzna.
 */
namespace BDOT500.DataModel
{
    public class OT_PrezentacjaGraficzna : PrezentacjaGraficzna
    {
        public OT_PrezentacjaGraficzna() : base() { }
        public OT_PrezentacjaGraficzna(string id, Etykieta e) : base(id, e) { }
    }
}
