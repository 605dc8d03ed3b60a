/*
 * Generic methods, limited to EGB_OgolnyObiekt subtypes, return either lists or a single object,
 * and ZapiszZmienionyFeature takes a string key and a FeatureBase and returns a bool.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System.CodeDom;
using System.Collections.Generic;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Dostarcza obiekty graficzne, jakie można wskazać na rysunku
    /// </summary>
    public interface IObiektyGraficzneProvider
    {
        List<T> GetAll<T>() where T : EGB_OgolnyObiekt;
        List<T> WskazWieleZRysunku<T>() where T : EGB_OgolnyObiekt;
        T WskazJedenZRysunku<T>() where T : EGB_OgolnyObiekt;

        bool ZapiszZmienionyFeature(string key, FeatureBase zmieniony);
    }
}
