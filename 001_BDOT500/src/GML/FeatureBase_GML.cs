/*
 * Abstract root of every serializable feature wrapper in the GML layer. XmlSerializer only knows
 * the derived classes listed in the XmlInclude attributes, so it can write and read them wherever
 * a member is declared as FeatureBase_GML. The list covers three groups of wrappers: topographic
 * objects, utility-network objects and land-and-building registry objects. Subclasses may override
 * Rebuild, which does nothing here.
 */
using System.Xml.Serialization;
using BDOT500.DataModel;
using BDOT500.GML.GESUT;
using BDOT500.GML.EGIB;

namespace BDOT500.GML
{
    // Each XmlInclude registers one derived wrapper with XmlSerializer; a subclass left off this
    // list cannot be serialized through a FeatureBase_GML-typed member, and the serializer fails
    // with an InvalidOperationException saying the type was not expected.
    [XmlInclude(typeof(OT_Rzedna_GML))]
    [XmlInclude(typeof(OT_ZagospodarowanieTerenu_GML))]
    [XmlInclude(typeof(OT_Skarpa_GML))]
    [XmlInclude(typeof(OT_Ogrodzenia_GML))]
    [XmlInclude(typeof(OT_PrezentacjaGraficzna_GML))]
    [XmlInclude(typeof(OT_Komunikacja_GML))]
    [XmlInclude(typeof(OT_Budowle_GML))]
    [XmlInclude(typeof(OT_Wody_GML))]
    [XmlInclude(typeof(OT_SportIRekreacja_GML))]
    [XmlInclude(typeof(OT_BlokBudynku_GML))]
    [XmlInclude(typeof(OT_BudynekNiewykazanyWEGIB_GML))]
    [XmlInclude(typeof(OT_ObiektTrwaleZwiazanyZBudynkami_GML))]
    
    [XmlInclude(typeof(GES_PrzewodWodociagowy_GML))]
    [XmlInclude(typeof(GES_PrzewodKanalizacyjny_GML))]
    [XmlInclude(typeof(GES_PrzewodCieplowniczy_GML))]
    [XmlInclude(typeof(GES_PrzewodElektroenergetyczny_GML))]
    [XmlInclude(typeof(GES_PrzewodGazowy_GML))]
    [XmlInclude(typeof(GES_PrzewodNiezidentyfikowany_GML))]
    [XmlInclude(typeof(GES_PrzewodSpecjalny_GML))]
    [XmlInclude(typeof(GES_PrzewodTelekomunikacyjny_GML))]

    [XmlInclude(typeof(GES_UrzadzeniaSiecWodociagowa_GML))]
    [XmlInclude(typeof(GES_UrzadzeniaSiecKanalizacyjna_GML))]
    [XmlInclude(typeof(GES_UrzadzeniaSiecCieplownicza_GML))]
    [XmlInclude(typeof(GES_UrzadzeniaSiecElektroenergetyczna_GML))]
    [XmlInclude(typeof(GES_UrzadzeniaSiecGazowa_GML))]
    [XmlInclude(typeof(GES_UrzadzeniaSiecTelekomunikacyjna_GML))]
    [XmlInclude(typeof(GES_UrzadzeniaTechniczneSieciSpecjalnej_GML))]
    [XmlInclude(typeof(GES_UrzadzenieNiezidentyfikowane_GML))]
    [XmlInclude(typeof(GES_Rzedna_GML))]
    [XmlInclude(typeof(GES_PrezentacjaGraficzna_GML))]
    [XmlInclude(typeof(GES_InneUrzadzeniaTowarzyszace_GML))]
    [XmlInclude(typeof(GES_UrzadzeniaTowarzyszaceLiniowe_GML))]

    [XmlInclude(typeof(EGB_PunktGraniczny_GML))]
    [XmlInclude(typeof(EGB_DzialkaEwidencyjna_GML))]
    [XmlInclude(typeof(EGB_JednostkaEwidencyjna_GML))]
    [XmlInclude(typeof(EGB_ObrebEwidencyjny_GML))]
    [XmlInclude(typeof(EGB_KonturUzytkuGruntowego_GML))]
    [XmlInclude(typeof(EGB_KonturKlasyfikacyjny_GML))]
    [XmlInclude(typeof(EGB_Budynek_GML))]
    [XmlInclude(typeof(EGB_BlokBudynku_GML))]
    [XmlInclude(typeof(EGB_ObiektTrwaleZwiazanyZBudynkiem_GML))]
    [XmlInclude(typeof(EGB_PrezentacjaGraficzna_GML))]
    [XmlInclude(typeof(EGB_AdresNieruchomosci_GML))]
    [XmlInclude(typeof(EGB_AdresZameldowania_GML))]
    [XmlInclude(typeof(EGB_AdresStalegoPobytu_GML))]
    [XmlInclude(typeof(EGB_AdresPodmiotu_GML))]
    [XmlInclude(typeof(EGB_Malzenstwo_GML))]
    [XmlInclude(typeof(EGB_OsobaFizyczna_GML))]
    [XmlInclude(typeof(EGB_Instytucja_GML))]
    [XmlInclude(typeof(EGB_PodmiotGrupowy_GML))]
    [XmlInclude(typeof(EGB_WspolnotaGruntowa_GML))]
    [XmlInclude(typeof(EGB_JednostkaRejestrowaGruntow_GML))]
    [XmlInclude(typeof(EGB_UdzialWeWladaniu_GML))]
    [XmlInclude(typeof(EGB_UdzialWeWlasnosci_GML))]
    [XmlInclude(typeof(EGB_Zmiana_GML))]
    [XmlInclude(typeof(EGB_OperatTechniczny_GML))]
    [XmlInclude(typeof(EGB_Dokument_GML))]
    [XmlInclude(typeof(EGB_PomieszczeniePrzynalezneDoLokalu_GML))]
    [XmlInclude(typeof(EGB_LokalSamodzielny_GML))]
    [XmlInclude(typeof(EGB_JednostkaRejestrowaLokali_GML))]
    [XmlInclude(typeof(EGB_JednostkaRejestrowaBudynkow_GML))]
    
    public abstract class FeatureBase_GML{
        /// <summary>
        /// Hook for subclasses; the base implementation is empty, so calling Rebuild on a wrapper
        /// that does not override it changes nothing.
        /// </summary>
        public virtual void Rebuild() {}

        /// <summary>
        /// Protected so the class is only constructed through a subclass, and parameterless so
        /// XmlSerializer can create derived instances.
        /// </summary>
        protected FeatureBase_GML(){}
    }
}
