namespace RenneVio.services
{
    /// <summary>
    /// Codes of the GESUT accompanying devices (SUPx), used as symbol, layer and decorator names.
    /// </summary>
    public static class GESUTConstants
    {
        public const string SUPB = "SUPB";
        public const string SUPK = "SUPK";
        public const string SUPN = "SUPN";
        public const string SUPP = "SUPP";
        public const string SUPW = "SUPW";
    }
}
