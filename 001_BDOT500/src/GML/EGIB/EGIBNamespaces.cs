/*
 * Namespace URI constants for XLink, XML Schema instance, GML and the EGB schema; because they are
 * const, their values are compiled into every caller.
 */
namespace BDOT500.GML.EGIB
{
    public static class EGIBNamespaces
    {
        public const string XLINK_NSPACE = "http://www.w3.org/1999/xlink";
        public const string XSI_NSPACE = "http://www.w3.org/2001/XMLSchema-instance";
        public const string GML_NSPACE = "http://www.opengis.net/gml/3.2";
        public const string EGB_NSPACE = "ewidencjaGruntowIBudynkow:1.0";
    }

}
