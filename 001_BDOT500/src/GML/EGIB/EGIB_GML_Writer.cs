namespace BDOT500.GML.EGIB
{
    /// <summary>
    /// Writes EGIB_Features_GML files that EGIB_GML_Reader reads back.
    /// </summary>
    public class EGIB_GML_Writer : GML_Writer
    {
        public EGIB_GML_Writer(string filePath) : base(filePath) { }
    }
}
