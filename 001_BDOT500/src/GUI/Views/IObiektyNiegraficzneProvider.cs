using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System.CodeDom;
using System.Collections.Generic;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Dostarcza obiekty inne niż:
    /// <para>EGB_DzialkaEwidencyjna</para>
    /// <para>EGB_ObrebEwidencyjny</para>
    /// <para>EGB_JednostkaEwidencyjna</para>
    /// </summary>
    public interface IObiektyNiegraficzneProvider
    {
        /// <summary>
        /// ReplaceAll replaces the whole held set with the given list.
        /// </summary>
        List<FeatureBase> GetAll();
        void ReplaceAll(List<FeatureBase> obiekty);
    }
}
