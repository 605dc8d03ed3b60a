namespace BDOT500.TXT
{
    /// <summary>
    /// Static store of the last TXT import choices, kept for the process lifetime.
    /// </summary>
    public class TXTImport_Settings
    {
        public static string Mode { get; set; }
        public static string FilePath { get; set; }
        public static char SplitChar { get; set; }
    }
}
