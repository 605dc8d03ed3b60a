/*
 * Holds a natural person's names, parents' names, PESEL, sex, status, death note and links to the
 * home and mailing addresses. It acts as one kind of IEGB_Podmiot, and its validation extends the
 * base object check.
 */
namespace BDOT500.DataModel.EGIB
{
    public class EGB_OsobaFizyczna : EGB_OgolnyObiekt, IEGB_Podmiot
    {
        public string pierwszeImie;

        public string pierwszyCzlonNazwiska;

        public string drugiCzlonNazwiska;

        public string drugieImie;

        public string imieOjca;

        public string imieMatki;

        public string pesel;

        public EGB_Plec plec;

        public EGB_StatusPodmiotuEwid status;

        public string informacjaOSmierci;

        public Link adresOsobyFizycznej;

        public Link adresKorespondencyjnyOF;

        /// <summary>
        /// Checks the base object first and then needs a non-empty first name and first surname
        /// part; every other field may be left empty.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid())
            {
                return false;
            }
            if (string.IsNullOrEmpty(pierwszeImie))
            {
                return false;
            }
            if (string.IsNullOrEmpty(pierwszyCzlonNazwiska))
            {
                return false;
            }
            return true;
        }
    }
}
