/*
 * Builds a label from rodzaj, a minus sign for Podziemny items, and Level.
 */
using BDOT500.DataModel;

namespace RenneVio.services
{
    class EGBU_DescriptionText : TextProvider
    {
        public int Level;
        public NadPodZiemny NadPod;
        public string rodzaj = "_";

        public string Message 
        {
            get 
            {
                // For example, rodzaj "_", Podziemny and Level 2 give "_-2"; any other NadPod
                // gives "_2".
                return rodzaj + (NadPod == NadPodZiemny.Podziemny ? "-" : "") + Level.ToString();
            }
        }
    }
}
