using System;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Oznacza właściwość edytowaną przez edytory wyboru obiektu.
    /// Konfiguracja trafia prosto do edytora.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class WyborObiektuAttribute : Attribute
    {
        /// <summary>Typ BDOT500.DataModel.EGIB.* - obiekt wyboru.</summary>
        public Type TypObiektu { get; private set; }

        /// <summary>Wartość do ustawienia w Link.type.</summary>
        public string TypLink { get; private set; }

        /// <summary>
        /// typObiektu selects which objects the pickers list, and typLink is written into every
        /// Link the editors create.
        /// </summary>
        public WyborObiektuAttribute(Type typObiektu, string typLink)
        {
            TypObiektu = typObiektu;
            TypLink = typLink;
        }
    }
}
