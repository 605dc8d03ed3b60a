namespace BDOT500.DataModel.EGIB
{
    /// <summary>
    /// Zapis powierzchni działki ewidencyjnej – doprecyzowuje miarę powierzchni użyta w elemencie pow
    /// </summary>
    public enum EGB_ZapisPowDzialki
    {
        ///<summary>
        ///Doprecyzowuje miarę powierzchni użytą w elemencie pow
        ///</summary>
        doklDoM = 1,

        ///<summary>
        ///Doprecyzowuje miarę powierzchni użytą w elemencie pow
        ///</summary>
        doklDoAra = 2,
    }
}
