/*
 * Process-wide buffer holding the object list during a manager edit session. The session counts as
 * active while the buffer is non-null. Rozpocznij and Ustaw store the given list itself, and
 * Zakoncz ends the session. Aktualne returns a throwaway empty list when no session is active.
 */
using System.Collections.Generic;

namespace BDOT500.GUI.Views
{
    public static class ObiektyEdycjaSesja
    {
        private static List<DataModel.FeatureBase> _bufor;

        public static bool Aktywna => _bufor != null;

        public static void Rozpocznij(List<DataModel.FeatureBase> snapshot)
        {
            _bufor = snapshot ?? new List<DataModel.FeatureBase>();
        }

        public static void Zakoncz()
        {
            _bufor = null;
        }

        public static List<DataModel.FeatureBase> Aktualne()
        {
            return _bufor ?? new List<DataModel.FeatureBase>();
        }

        public static void Ustaw(List<DataModel.FeatureBase> obiekty)
        {
            _bufor = obiekty ?? new List<DataModel.FeatureBase>();
        }
    }
}
