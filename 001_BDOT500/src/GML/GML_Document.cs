namespace BDOT500.GML
{
    /// <summary>
    /// Names shared by the GML documents: the GML 3.2 namespace used in the geometry attributes.
    /// </summary>
    public static class GML_Document
    {
        public const string NsGml = "http://www.opengis.net/gml/3.2";
    }
}
