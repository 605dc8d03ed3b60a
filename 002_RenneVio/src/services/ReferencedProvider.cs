using System;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    /// <summary>
    /// Abstrakcja providers odnoszących się do budynków
    /// </summary>
    public abstract class ReferencedProvider
    {
        /// <summary>
        /// A public delegate field, not an event, so any caller can replace or invoke it.
        /// </summary>
        public EventHandler<ReferencedEventArgs> ReferencedSelected;
        public abstract ErrorStatus Initialize();
        public abstract string Referenced_gml_ID { get; }
    }
}
