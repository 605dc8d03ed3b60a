using System;

namespace BDOT500.GML.services
{
    /// <summary>
    /// Creates gml:id values: "ID-" and a new GUID, so the value is a valid NCName.
    /// </summary>
    public class GML_GeometryID_Generator : GML_ID_Generator
    {
        public string Create()
        {
            return "ID-" + Guid.NewGuid().ToString();
        }
    }
}
