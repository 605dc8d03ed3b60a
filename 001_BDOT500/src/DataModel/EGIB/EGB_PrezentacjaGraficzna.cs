/*
 * Ties the shared graphic presentation type to the EGIB feature set and passes its constructors
 * through.
 */
namespace BDOT500.DataModel.EGIB
{
    public class EGB_PrezentacjaGraficzna : PrezentacjaGraficzna, IEGIB_Feature
    {
        public EGB_PrezentacjaGraficzna()
        {
        }

        public EGB_PrezentacjaGraficzna(string id, Etykieta e) : base(id, e)
        {
        }
    }
}
