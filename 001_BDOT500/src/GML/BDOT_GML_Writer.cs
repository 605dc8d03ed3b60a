namespace BDOT500.GML
{
    /// <summary>
    /// Writes OT_Features_GML (BDOT500) files that OT_GML_Reader reads back.
    /// </summary>
    public class BDOT_GML_Writer : GML_Writer
    {
        public BDOT_GML_Writer(string filePath) : base(filePath) { }
    }
}
