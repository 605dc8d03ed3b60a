/*
 * Maps a keyed feature to the grid wrapper for its concrete model type and shows that wrapper as
 * one expandable property. SpecificWrapper tests the feature against known model classes in a
 * fixed order and builds a wrapper from the whole key–feature pair. When no class matches, it
 * falls back to DefaultFeatureWrapper, which receives only the feature. WrappedObject and Category
 * both go through SpecificWrapper, so every read builds a fresh wrapper and nothing made by one
 * read survives to the next.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.OG;
using BDOT500.DataModel.PRG;
using BDOT500.GUI.OG;
using BDOT500.GUI.PRG;
using BDOT500.GUI.Views;
using System;
using System.ComponentModel;

namespace BDOT500.GUI
{
    /// <summary>
    /// System.ComponentModel consults FeatureBaseWrapperConverter whenever this wrapper is
    /// converted or displayed through its type descriptor, as in a PropertyGrid.
    /// </summary>
    [TypeConverter(typeof(FeatureBaseWrapperConverter))]
    public class FeatureBaseWrapper
    {
        /// <summary>
        /// This is a public delegate field, not an event, so any holder of the wrapper can replace
        /// or clear the whole invocation list by assignment.
        /// </summary>
        public EventHandler<EventArgs> WybierzBudynek;
        /// <summary>
        /// Key and feature are kept together so each specific wrapper can publish edits under the
        /// same key. Readonly fixes the pair itself, but the feature object it points to can still
        /// be changed.
        /// </summary>
        protected readonly System.Collections.Generic.KeyValuePair<string, BDOT500.DataModel.FeatureBase> _feature;

        public FeatureBaseWrapper(System.Collections.Generic.KeyValuePair<string, BDOT500.DataModel.FeatureBase> feature)
        {
            _feature = feature;
        }

        /// <summary>
        /// Hidden from the grid because WrappedObject shows the same object. The is-tests run top
        /// to bottom and the first match wins, so a model type deriving from a class tested earlier
        /// gets that earlier class's wrapper.
        /// </summary>
        [Browsable(false)]
        public object SpecificWrapper
        {
            get
            {
                BDOT500.DataModel.FeatureBase featureBase = _feature.Value;
                // A null feature skips every test and goes straight to the fallback at the end.
                if (featureBase != null)
                {
                    // PrezentacjaGraficzna is tested first, before any of the prefixed model
                    // classes.
                    if (featureBase is PrezentacjaGraficzna)
                    {
                        return new PrezentacjaGraficznaWrapper(_feature);
                    }
                    // The OT_ classes come next, each mapped to its own wrapper type, which
                    // receives the full pair.
                    if (featureBase is OT_Budowle)
                    {
                        return new OT_BudowleWrapper(_feature);
                    }
                    if (featureBase is OT_BudynekNiewykazanyWEGIB)
                    {
                        return new OT_BudynekNiewykazanyWEGIBWrapper(_feature);
                    }
                    if (featureBase is OT_BlokBudynku)
                    {
                        return new OT_BlokBudynkuWrapper(_feature);
                    }
                    if (featureBase is OT_Komunikacja)
                    {
                        return new OT_KomunikacjaWrapper(_feature);
                    }
                    if (featureBase is OT_ObiektTrwaleZwiazanyZBudynkami)
                    {
                        return new OT_ObiektTrwaleZwiazanyZBudynkamiWrapper(_feature);
                    }
                    if (featureBase is OT_Ogrodzenia)
                    {
                        return new OT_OgrodzenieWrapper(_feature);
                    }
                    if (featureBase is OT_Rzedna)
                    {
                        return new OT_RzednaWrapper(_feature);
                    }
                    if (featureBase is OT_Skarpa)
                    {
                        return new OT_SkarpaWrapper(_feature);
                    }
                    if (featureBase is OT_SportIRekreacja)
                    {
                        return new OT_SportIRekreacjaWrapper(_feature);
                    }
                    if (featureBase is OT_Wody)
                    {
                        return new OT_WodyWrapper(_feature);
                    }
                    if (featureBase is OT_ZagospodarowanieTerenu)
                    {
                        return new OT_ZagospodarowanieTerenuWrapper(_feature);
                    }
                    // The EGB_ classes follow, again with one wrapper type per model class.
                    if (featureBase is EGB_PunktGraniczny)
                    {
                        return new EGB_PunktGranicznyWrapper(_feature);
                    }
                    if (featureBase is EGB_DzialkaEwidencyjna)
                    {
                        return new EGB_DzialkaEwidencyjnaWrapper(_feature);
                    }
                    if (featureBase is EGB_Budynek)
                    {
                        return new EGB_BudynekWrapper(_feature);
                    }
                    if (featureBase is EGB_BlokBudynku)
                    {
                        return new EGB_BlokBudynkuWrapper(_feature);
                    }
                    if (featureBase is EGB_ObiektTrwaleZwiazanyZBudynkiem)
                    {
                        return new EGB_ObiektTrwaleZwiazanyZBudynkiemWrapper(_feature);
                    }
                    if (featureBase is EGB_JednostkaEwidencyjna)
                    {
                        return new EGB_JednostkaEwidencyjnaWrapper(_feature);
                    }
                    if (featureBase is EGB_ObrebEwidencyjny)
                    {
                        return new EGB_ObrebEwidencyjnyWrapper(_feature);
                    }
                    if (featureBase is EGB_KonturKlasyfikacyjny)
                    {
                        return new EGB_KonturKlasyfikacyjnyWrapper(_feature);
                    }
                    if (featureBase is EGB_KonturUzytkuGruntowego)
                    {
                        return new EGB_KonturUzytkuGruntowegoWrapper(_feature);
                    }
                    // The GES_ conduit and device classes follow. Any of them that derives from
                    // another class in this list must stay above its base here to keep its own
                    // wrapper.
                    if (featureBase is GES_PrzewodWodociagowy)
                    {
                        return new GES_PrzewodWodocigowyWrapper(_feature);
                    }
                    if (featureBase is GES_PrzewodKanalizacyjny)
                    {
                        return new GES_PrzewodKanalizacyjnyWrapper(_feature);
                    }
                    if (featureBase is GES_PrzewodTelekomunikacyjny)
                    {
                        return new GES_PrzewodTelekomunikacyjnyWrapper(_feature);
                    }
                    if (featureBase is GES_PrzewodCieplowniczy)
                    {
                        return new GES_PrzewodCieplowniczyWrapper(_feature);
                    }
                    if (featureBase is GES_PrzewodElektroenergetyczny)
                    {
                        return new GES_PrzewodElektroenergetycznyWrapper(_feature);
                    }
                    if (featureBase is GES_PrzewodGazowy)
                    {
                        return new GES_PrzewodGazowyWrapper(_feature);
                    }
                    if (featureBase is GES_PrzewodNiezidentyfikowany)
                    {
                        return new GES_PrzewodNiezidentyfikowanyWrapper(_feature);
                    }
                    if (featureBase is GES_PrzewodSpecjalny)
                    {
                        return new GES_PrzewodSpecjalnyWrapper(_feature);
                    }
                    if (featureBase is GES_UrzadzeniaSiecCieplownicza)
                    {
                        return new GES_UrzadzeniaSiecCieplowniczaWrapper(_feature);
                    }
                    if (featureBase is GES_UrzadzeniaSiecElektroenergetyczna)
                    {
                        return new GES_UrzadzeniaSiecElektroenergetycznaWrapper(_feature);
                    }
                    if (featureBase is GES_UrzadzeniaSiecGazowa)
                    {
                        return new GES_UrzadzeniaSiecGazowaWrapper(_feature);
                    }
                    if (featureBase is GES_UrzadzeniaSiecWodociagowa)
                    {
                        return new GES_UrzadzeniaSiecWodociagowaWrapper(_feature);
                    }
                    if (featureBase is GES_UrzadzeniaSiecKanalizacyjna)
                    {
                        return new GES_UrzadzeniaSiecKanalizacyjnaWrapper(_feature);
                    }
                    if (featureBase is GES_UrzadzeniaSiecTelekomunikacyjna)
                    {
                        return new GES_UrzadzeniaSiecTelekomunikacyjnaWrapper(_feature);
                    }
                    if (featureBase is GES_UrzadzeniaTechniczneSieciSpecjalnej)
                    {
                        return new GES_UrzadzeniaTechniczneSieciSpecjalnejWrapper(_feature);
                    }
                    if (featureBase is GES_UrzadzeniaTowarzyszaceLiniowe)
                    {
                        return new GES_UrzadzeniaTowarzyszaceLinioweWrapper(_feature);
                    }
                    if (featureBase is GES_UrzadzenieNiezidentyfikowane)
                    {
                        return new GES_UrzadzenieNiezidentyfikowaneWrapper(_feature);
                    }
                    if (featureBase is GES_InneUrzadzeniaTowarzyszace)
                    {
                        return new GES_InneUrzadzeniaTowarzyszaceWrapper(_feature);
                    }
                    if (featureBase is GES_Rzedna)
                    {
                        return new GES_RzednaWrapper(_feature);
                    }
                    // The OG_ classes come next, followed by the PRG_ classes, which are the last
                    // tests before the fallback.
                    if (featureBase is OG_OsnowaPozioma)
                    {
                        return new OG_OsnowaPoziomaWrapper(_feature);
                    }
                    if (featureBase is OG_OsnowaWysokosciowa)
                    {
                        return new OG_OsnowaWysokosciowaWrapper(_feature);
                    }
                    if (featureBase is OG_OsnowaMagnetyczna)
                    {
                        return new OG_OsnowaMagnetycznaWrapper(_feature);
                    }
                    if (featureBase is OG_OsnowaGrawimetryczna)
                    {
                        return new OG_OsnowaGrawimetrycznaWrapper(_feature);
                    }
                    if (featureBase is PRG_JednostkaAdministracyjna)
                    {
                        return new PRG_JednostkaAdministracyjnaWrapper(_feature);
                    }
                    if (featureBase is PRG_AdresNieruchomosci)
                    {
                        return new PRG_AdresNieruchomosciWrapper(_feature);
                    }
                    if (featureBase is PRG_UlicaPlac)
                    {
                        return new PRG_UlicaPlacWrapper(_feature);
                    }
                }

                // Reached both for a null feature and for a type that none of the tests matched.
                // Only the feature is passed, so the resulting wrapper holds no key.
                return new DefaultFeatureWrapper(_feature.Value);
            }
        }

        /// <summary>
        /// Passes the caller's sender and args on to WybierzBudynek. The null-conditional call does
        /// nothing when no handler is attached.
        /// </summary>
        private void onWybierzBudynek(object sender, EventArgs e)
        {
            WybierzBudynek?.Invoke(sender, e);
        }


        /// <summary>
        /// ExpandableObjectConverter lets the grid open this entry into the specific wrapper's own
        /// properties. Because it returns SpecificWrapper, each read yields a new wrapper instance.
        /// </summary>
        [DisplayName("Obiekt")]
        [Description("Szczegóły obiektu")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public object WrappedObject => SpecificWrapper;

        /// <summary>
        /// Reports the runtime class of the stored feature rather than FeatureBase, e.g.
        /// "EGB_Budynek" when the value is an EGB_Budynek.
        /// </summary>
        [Category("Informacje")]
        [DisplayName("Typ obiektu")]
        public string TypObiektu => _feature.Value.GetType().Name;

        /// <summary>
        /// KeyValuePair formats itself as "[key, value]", so key "k1" with a feature whose ToString
        /// is "X" shows as "[k1, X]".
        /// </summary>
        public override string ToString()
        {
            return _feature.ToString();
        }

        /// <summary>
        /// Builds another specific wrapper and reads its Category. The as-cast gives null for any
        /// wrapper that does not derive from FeatureWrapperBase, such as DefaultFeatureWrapper, so
        /// this property expects a feature that maps to a typed wrapper.
        /// </summary>
        [Browsable(false)]
        public string Category => (SpecificWrapper as FeatureWrapperBase).Category;
    }
}
