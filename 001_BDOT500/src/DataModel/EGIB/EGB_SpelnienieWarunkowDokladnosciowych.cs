namespace BDOT500.DataModel.EGIB
{
    /// <summary>
    /// The numbers are the stored codes; 0 is not a valid value.
    /// </summary>
    public enum EGB_SpelnienieWarunkowDokladnosciowych
    {
        ///<summary>
        ///Spelniono warunki dokladnosciowe
        ///</summary>
        spelnia = 1,
        ///<summary>
        ///Nie spelniono warunkow dokladnosciowych
        ///</summary>
        niespelnia = 2
    }
}
