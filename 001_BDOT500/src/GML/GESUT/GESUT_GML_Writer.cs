namespace BDOT500.GML.GESUT
{
    /// <summary>
    /// Writes GES_Features_GML files that GES_GML_Reader reads back.
    /// </summary>
    public class GESUT_GML_Writer : GML_Writer
    {
        public GESUT_GML_Writer(string filePath) : base(filePath) { }
    }
}
