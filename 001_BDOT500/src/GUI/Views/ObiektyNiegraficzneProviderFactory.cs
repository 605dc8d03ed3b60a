/*
 * Holds the one process-wide provider that loads and saves non-graphic objects. Reading Current
 * before a provider is assigned, or after null is assigned, throws InvalidOperationException.
 */
using BDOT500.DataModel;
using System;

namespace BDOT500.GUI.Views
{
    public static class ObiektyNiegraficzneProviderFactory
    {
        private static IObiektyNiegraficzneProvider _current;

        public static IObiektyNiegraficzneProvider Current
        {
            get
            {
                if (_current == null)
                    throw new InvalidOperationException("ObiektyNiegraficzneProviderFactory: brak zarejestrowanego providera. Zarejestruj implementację w Initialize() pluginu.");
                return _current;
            }
            set { _current = value; }
        }
    }
}
