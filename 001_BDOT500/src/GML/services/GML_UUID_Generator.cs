using System;

namespace BDOT500.GML.services
{
    /// <summary>
    /// Creates local identifiers (lokalnyId) as new GUIDs.
    /// </summary>
    public class GML_UUID_Generator : GML_ID_Generator
    {
        public string Create()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
