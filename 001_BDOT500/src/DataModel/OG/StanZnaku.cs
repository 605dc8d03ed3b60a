namespace BDOT500.DataModel.OG
{
    /// <summary>
    /// OG_StanZnaku Stan techniczny znaku osnowy geodezyjnej
    /// </summary>
    public enum StanZnaku
    {
        /// <summary>
        /// No numbers are given, so the order of the members fixes their values.
        /// </summary>
        Dobry,
        Uszkodzony,
        Zniszczony,
    }
}
