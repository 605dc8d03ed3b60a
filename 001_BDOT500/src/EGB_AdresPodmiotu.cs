/// <summary>
/// Holds the parts of an address as public strings. It counts as valid only when the base check
/// passes and kraj, miejscowosc and numerPorzadkowy are all non-empty, while kodPocztowy, ulica and
/// numerLokalu may be null or empty.
/// </summary>
public class EGB_AdresPodmiotu : BDOT500.DataModel.EGIB.EGB_OgolnyObiekt
{
    public string kraj                 ;
    public string miejscowosc          ;
    public string kodPocztowy          ;
    public string ulica                ;
    public string numerPorzadkowy      ;
    public string numerLokalu          ;

    public override bool isValid()
    {
        bool isValid = base.isValid();

        if(!isValid)
        {
            return false;
        }
        if (string.IsNullOrEmpty(kraj))
            {
            return false;
            }
        if (string.IsNullOrEmpty(miejscowosc))
        {
            return false;
        }
        if (string.IsNullOrEmpty(numerPorzadkowy))
        {
            return false;
        }

        return true;
    }
}
