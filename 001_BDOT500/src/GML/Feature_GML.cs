/*
 * Serializable holder for exactly one feature wrapper, written and read as a single child element
 * whose name and namespace depend on the wrapper's runtime type. Constructing it from a data-model
 * FeatureBase hands the feature to FeatureBase_GML_WrapperFactory.Wrap and stores the result in F.
 * The attribute list on F is the full map between XML elements and wrapper classes. It uses three
 * target namespaces: one for topographic objects, one for utility networks and one for the
 * land-and-building registry. The parameterless constructor exists for XmlSerializer, which
 * creates the object and then sets F from whichever mapped element it finds.
 */
using BDOT500.GML.GESUT;
using BDOT500.GML.EGIB;
using System.Xml.Serialization;
using System.Xml;
using BDOT500.DataModel;

namespace BDOT500.GML
{
    public class Feature_GML
    {
        /// <summary>
        /// Each XmlElement pairs one wrapper type with an element name and namespace; on writing,
        /// the runtime type of F picks the element, and on reading, the name plus namespace picks
        /// the type to create. Three presentation wrappers share the element name
        /// PrezentacjaGraficzna and differ only in namespace, so the namespace is what tells them
        /// apart, and changing it would make those elements collide. Element names are taken as
        /// written rather than derived from type names; for example,
        /// GES_UrzadzeniaTechniczneSieciSpecjalnej_GML is written as
        /// GES_UrzadzeniaSiecTechniczneSieciSpecjalnej. Editing a name therefore changes the XML
        /// that is produced and accepted. A wrapper type missing from this list cannot be stored in
        /// F for serialization.
        /// </summary>
        [XmlElement(typeof(OT_Rzedna_GML), ElementName = "OT_Rzedna", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_ZagospodarowanieTerenu_GML), ElementName = "OT_ZagospodarowanieTerenu", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_Skarpa_GML), ElementName = "OT_Skarpa", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_Ogrodzenia_GML), ElementName = "OT_Ogrodzenia", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_PrezentacjaGraficzna_GML), ElementName = "PrezentacjaGraficzna", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_Komunikacja_GML), ElementName = "OT_Komunikacja", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_Budowle_GML), ElementName = "OT_Budowle", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_Wody_GML), ElementName = "OT_Wody", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_SportIRekreacja_GML), ElementName = "OT_SportIRekreacja", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_BlokBudynku_GML), ElementName = "OT_BlokBudynku", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_BudynekNiewykazanyWEGIB_GML), ElementName = "OT_BudynekNiewykazanyWEGIB", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]
        [XmlElement(typeof(OT_ObiektTrwaleZwiazanyZBudynkami_GML), ElementName = "OT_ObiektTrwaleZwiazanyZBudynkami", Namespace = "bazaDanychObiektowTopograficznych500:1.0")]

        [XmlElement(typeof(GES_PrzewodWodociagowy_GML), ElementName = "GES_PrzewodWodociagowy", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_PrzewodKanalizacyjny_GML), ElementName = "GES_PrzewodKanalizacyjny", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_PrzewodCieplowniczy_GML), ElementName = "GES_PrzewodCieplowniczy", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_PrzewodElektroenergetyczny_GML), ElementName = "GES_PrzewodElektroenergetyczny", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_PrzewodGazowy_GML), ElementName = "GES_PrzewodGazowy", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_PrzewodNiezidentyfikowany_GML), ElementName = "GES_PrzewodNiezidentyfikowany", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_PrzewodSpecjalny_GML), ElementName = "GES_PrzewodSpecjalny", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_PrzewodTelekomunikacyjny_GML), ElementName = "GES_PrzewodTelekomunikacyjny", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]

        [XmlElement(typeof(GES_UrzadzeniaSiecWodociagowa_GML), ElementName = "GES_UrzadzeniaSiecWodociagowa", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_UrzadzeniaSiecKanalizacyjna_GML), ElementName = "GES_UrzadzeniaSiecKanalizacyjna", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_UrzadzeniaSiecCieplownicza_GML), ElementName = "GES_UrzadzeniaSiecCieplownicza", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_UrzadzeniaSiecElektroenergetyczna_GML), ElementName = "GES_UrzadzeniaSiecElektroenergetyczna", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_UrzadzeniaSiecGazowa_GML), ElementName = "GES_UrzadzeniaSiecGazowa", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_UrzadzeniaSiecTelekomunikacyjna_GML), ElementName = "GES_UrzadzeniaSiecTelekomunikacyjna", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_UrzadzeniaTechniczneSieciSpecjalnej_GML), ElementName = "GES_UrzadzeniaSiecTechniczneSieciSpecjalnej", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_UrzadzenieNiezidentyfikowane_GML), ElementName = "GES_UrzadzenieNiezidentyfikowane", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_Rzedna_GML), ElementName = "GES_Rzedna", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_PrezentacjaGraficzna_GML), ElementName = "PrezentacjaGraficzna", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_InneUrzadzeniaTowarzyszace_GML), ElementName = "GES_InneUrzadzeniaTowarzyszace", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]
        [XmlElement(typeof(GES_UrzadzeniaTowarzyszaceLiniowe_GML), ElementName = "GES_UrzadzeniaTowarzyszczaceLiniowe", Namespace="geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")]

        [XmlElement(typeof(EGB_PunktGraniczny_GML), ElementName = "EGB_PunktGraniczny", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_DzialkaEwidencyjna_GML), ElementName = "EGB_DzialkaEwidencyjna", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_JednostkaEwidencyjna_GML), ElementName = "EGB_JednostkaEwidencyjna", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_ObrebEwidencyjny_GML), ElementName = "EGB_ObrebEwidencyjny", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_KonturUzytkuGruntowego_GML), ElementName = "EGB_KonturUzytkuGruntowego", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_KonturKlasyfikacyjny_GML), ElementName = "EGB_KonturKlasyfikacyjny", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_Budynek_GML), ElementName = "EGB_Budynek", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_BlokBudynku_GML), ElementName = "EGB_BlokBudynku", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_ObiektTrwaleZwiazanyZBudynkiem_GML), ElementName = "EGB_ObiektTrwaleZwiazanyZBudynkiem", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_PrezentacjaGraficzna_GML), ElementName = "PrezentacjaGraficzna", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_AdresNieruchomosci_GML), ElementName = "EGB_AdresNieruchomosci", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_AdresZameldowania_GML), ElementName = "EGB_AdresZameldowania", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_AdresStalegoPobytu_GML), ElementName = "EGB_AdresStalegoPobytu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_AdresPodmiotu_GML), ElementName = "EGB_AdresPodmiotu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_Malzenstwo_GML), ElementName = "EGB_Malzenstwo", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_OsobaFizyczna_GML), ElementName = "EGB_OsobaFizyczna", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_Instytucja_GML), ElementName = "EGB_Instytucja", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_PodmiotGrupowy_GML), ElementName = "EGB_PodmiotGrupowy", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_WspolnotaGruntowa_GML), ElementName = "EGB_WspolnotaGruntowa", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_JednostkaRejestrowaGruntow_GML), ElementName = "EGB_JednostkaRejestrowaGruntow", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_UdzialWeWladaniu_GML), ElementName = "EGB_UdzialWeWladaniu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_UdzialWeWlasnosci_GML), ElementName = "EGB_UdzialWeWlasnosci", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_Zmiana_GML), ElementName = "EGB_Zmiana", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_OperatTechniczny_GML), ElementName = "EGB_OperatTechniczny", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_Dokument_GML), ElementName = "EGB_Dokument", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_PomieszczeniePrzynalezneDoLokalu_GML), ElementName = "EGB_PomieszczeniePrzynalezneDoLokalu", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_LokalSamodzielny_GML), ElementName = "EGB_LokalSamodzielny", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_JednostkaRejestrowaLokali_GML), ElementName = "EGB_JednostkaRejestrowaLokali", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        [XmlElement(typeof(EGB_JednostkaRejestrowaBudynkow_GML), ElementName = "EGB_JednostkaRejestrowaBudynkow", Namespace="ewidencjaGruntowIBudynkow:1.0")]
        
        public FeatureBase_GML F { get; set; }
        /// <summary>
        /// Used by XmlSerializer on reading; F stays null until the serializer assigns the mapped
        /// child element.
        /// </summary>
        public Feature_GML() { }
        /// <summary>
        /// Turns a data-model feature into its wrapper so F holds a type the XmlElement list can
        /// name; what is stored, including for unmapped features, is whatever
        /// FeatureBase_GML_WrapperFactory.Wrap returns.
        /// </summary>
        public Feature_GML(FeatureBase feature) {
            this.F = FeatureBase_GML_WrapperFactory.Wrap(feature);
        }
    }
}
