/*
 * Static table of named checks, each on or off, shared between runs.
 */
using System.Collections.Generic;

namespace RenneVio.Commands
{
    class ControlList
    {
        #region Zmienne
        public static Dictionary<string, bool> List { get; set; }
        #endregion


    }
}
