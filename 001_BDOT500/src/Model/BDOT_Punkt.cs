/*
 * Pairs a symbol code with the path of its template file, as a leaf of the symbol tree; ToString
 * renders it as "code: path".
 */
namespace BDOT500.Model
{
    public class BDOT_Punkt : Gis_Obiect
    {
        public string Path;

        public BDOT_Punkt(string k, string p)
        {
            Path = p;
            kod = k;
        }

        #region Properties
        public string kod { get; set; }
        #endregion

        public override string ToString()
        {
            return kod + ": " + Path;
        }
    }
}
