/*
 * Picks the XML-serializable wrapper for an in-memory feature. Wrap tests the object's runtime
 * type against the OT_, GES_ and EGB_ model classes in a fixed order. It passes the object to the
 * constructor of the matching *_GML class, which exposes that object's fields as XML elements
 * through its properties. Those properties read from and write to the wrapped model object, so
 * serializing the returned wrapper writes the feature's current state. Nothing is kept between
 * calls, and a type with no branch yields null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.GESUT;
using BDOT500.GML.EGIB;
using BDOT500.GML.GESUT;

namespace BDOT500.GML
{
    /// <summary>
    /// Has no fields, and its one member is static, so it is used without creating an instance and
    /// nothing is shared between calls.
    /// </summary>
    public class FeatureBase_GML_WrapperFactory
    {
        /// <summary>
        /// Builds a new wrapper on every call, even when given the same object twice, so two calls
        /// give two distinct wrapper objects that wrap the same model object. The declared return
        /// type is the common base FeatureBase_GML, so callers that need a specific wrapper's
        /// members must cast the result. A null obj fails every is-test and comes back as null
        /// rather than throwing.
        /// </summary>
        public static FeatureBase_GML Wrap(FeatureBase obj)
        {
            // Branches are checked top to bottom and the first is-test that succeeds wins. If one
            // listed class derived from another listed above it, objects of the subclass would get
            // the base class's wrapper. A new model type therefore needs its own branch placed
            // above any of its listed base classes. For example, an OT_Skarpa object fails the
            // first two tests, matches the third and comes back wrapped in a new OT_Skarpa_GML.
            if (obj is OT_ZagospodarowanieTerenu)
                return new OT_ZagospodarowanieTerenu_GML((OT_ZagospodarowanieTerenu)obj);
            else if (obj is OT_Rzedna)
                return new OT_Rzedna_GML((OT_Rzedna)obj);
            else if (obj is OT_Skarpa)
                return new OT_Skarpa_GML((OT_Skarpa)obj);
            else if (obj is OT_Ogrodzenia)
                return new OT_Ogrodzenia_GML((OT_Ogrodzenia)obj);
            else if (obj is OT_PrezentacjaGraficzna)
                return new OT_PrezentacjaGraficzna_GML((OT_PrezentacjaGraficzna)obj);
            else if (obj is OT_Komunikacja)
                return new OT_Komunikacja_GML((OT_Komunikacja)obj);
            else if (obj is OT_Budowle)
                return new OT_Budowle_GML((OT_Budowle)obj);
            else if (obj is OT_Wody)
                return new OT_Wody_GML((OT_Wody)obj);
            else if (obj is OT_SportIRekreacja)
                return new OT_SportIRekreacja_GML((OT_SportIRekreacja)obj);
            else if (obj is OT_BlokBudynku)
                return new OT_BlokBudynku_GML((OT_BlokBudynku)obj);
            else if (obj is OT_BudynekNiewykazanyWEGIB)
                return new OT_BudynekNiewykazanyWEGIB_GML((OT_BudynekNiewykazanyWEGIB)obj);
            else if (obj is OT_ObiektTrwaleZwiazanyZBudynkami)
                return new OT_ObiektTrwaleZwiazanyZBudynkami_GML((OT_ObiektTrwaleZwiazanyZBudynkami)obj);
            else if (obj is GES_PrzewodWodociagowy)
                return new GES_PrzewodWodociagowy_GML((GES_PrzewodWodociagowy)obj);
            else if (obj is GES_PrzewodKanalizacyjny)
                return new GES_PrzewodKanalizacyjny_GML((GES_PrzewodKanalizacyjny)obj);
            else if (obj is GES_PrzewodCieplowniczy)
                return new GES_PrzewodCieplowniczy_GML((GES_PrzewodCieplowniczy)obj);
            else if (obj is GES_PrzewodElektroenergetyczny)
                return new GES_PrzewodElektroenergetyczny_GML((GES_PrzewodElektroenergetyczny)obj);
            else if (obj is GES_PrzewodGazowy)
				return new GES_PrzewodGazowy_GML((GES_PrzewodGazowy)obj);
			else if (obj is GES_PrzewodNiezidentyfikowany)
				return new GES_PrzewodNiezidentyfikowany_GML((GES_PrzewodNiezidentyfikowany)obj);
			else if (obj is GES_PrzewodSpecjalny)
				return new GES_PrzewodSpecjalny_GML((GES_PrzewodSpecjalny)obj);
			else if (obj is GES_PrzewodTelekomunikacyjny)
				return new GES_PrzewodTelekomunikacyjny_GML((GES_PrzewodTelekomunikacyjny)obj);
			else if (obj is GES_UrzadzeniaSiecWodociagowa)
				return new GES_UrzadzeniaSiecWodociagowa_GML((GES_UrzadzeniaSiecWodociagowa)obj);
			else if (obj is GES_UrzadzeniaSiecKanalizacyjna)
				return new GES_UrzadzeniaSiecKanalizacyjna_GML((GES_UrzadzeniaSiecKanalizacyjna)obj);
			else if (obj is GES_UrzadzeniaSiecCieplownicza)
				return new GES_UrzadzeniaSiecCieplownicza_GML((GES_UrzadzeniaSiecCieplownicza)obj);
			else if (obj is GES_UrzadzeniaSiecElektroenergetyczna)
				return new GES_UrzadzeniaSiecElektroenergetyczna_GML((GES_UrzadzeniaSiecElektroenergetyczna)obj);
			else if (obj is GES_UrzadzeniaSiecGazowa)
				return new GES_UrzadzeniaSiecGazowa_GML((GES_UrzadzeniaSiecGazowa)obj);
			else if (obj is GES_UrzadzeniaSiecTelekomunikacyjna)
				return new GES_UrzadzeniaSiecTelekomunikacyjna_GML((GES_UrzadzeniaSiecTelekomunikacyjna)obj);
			else if (obj is GES_UrzadzeniaTechniczneSieciSpecjalnej)
				return new GES_UrzadzeniaTechniczneSieciSpecjalnej_GML((GES_UrzadzeniaTechniczneSieciSpecjalnej)obj);
			else if (obj is GES_UrzadzenieNiezidentyfikowane)
				return new GES_UrzadzenieNiezidentyfikowane_GML((GES_UrzadzenieNiezidentyfikowane)obj);
			else if (obj is GES_Rzedna)
				return new GES_Rzedna_GML((GES_Rzedna)obj);
			else if (obj is GES_PrezentacjaGraficzna)
				return new GES_PrezentacjaGraficzna_GML((GES_PrezentacjaGraficzna)obj);
			else if (obj is GES_InneUrzadzeniaTowarzyszace)
				return new GES_InneUrzadzeniaTowarzyszace_GML((GES_InneUrzadzeniaTowarzyszace)obj);
			else if (obj is GES_UrzadzeniaTowarzyszaceLiniowe)
				return new GES_UrzadzeniaTowarzyszaceLiniowe_GML((GES_UrzadzeniaTowarzyszaceLiniowe)obj);
			else if (obj is EGB_PunktGraniczny)
				return new EGB_PunktGraniczny_GML((EGB_PunktGraniczny)obj);
			else if (obj is EGB_DzialkaEwidencyjna)
				return new EGB_DzialkaEwidencyjna_GML((EGB_DzialkaEwidencyjna)obj);
			else if (obj is EGB_JednostkaEwidencyjna)
				return new EGB_JednostkaEwidencyjna_GML((EGB_JednostkaEwidencyjna)obj);
			else if (obj is EGB_ObrebEwidencyjny)
				return new EGB_ObrebEwidencyjny_GML((EGB_ObrebEwidencyjny)obj);
			else if (obj is EGB_KonturUzytkuGruntowego)
				return new EGB_KonturUzytkuGruntowego_GML((EGB_KonturUzytkuGruntowego)obj);
			else if (obj is EGB_KonturKlasyfikacyjny)
				return new EGB_KonturKlasyfikacyjny_GML((EGB_KonturKlasyfikacyjny)obj);
			else if (obj is EGB_Budynek)
				return new EGB_Budynek_GML((EGB_Budynek)obj);
			else if (obj is EGB_BlokBudynku)
				return new EGB_BlokBudynku_GML((EGB_BlokBudynku)obj);
			else if (obj is EGB_ObiektTrwaleZwiazanyZBudynkiem)
				return new EGB_ObiektTrwaleZwiazanyZBudynkiem_GML((EGB_ObiektTrwaleZwiazanyZBudynkiem)obj);
			else if (obj is EGB_PrezentacjaGraficzna)
				return new EGB_PrezentacjaGraficzna_GML((EGB_PrezentacjaGraficzna)obj);
			else if (obj is EGB_AdresNieruchomosci)
				return new EGB_AdresNieruchomosci_GML((EGB_AdresNieruchomosci)obj);
			else if (obj is EGB_AdresPodmiotu)
				return new EGB_AdresPodmiotu_GML((EGB_AdresPodmiotu)obj);
			else if (obj is EGB_AdresZameldowania)
				return new EGB_AdresZameldowania_GML((EGB_AdresZameldowania)obj);
			else if (obj is EGB_AdresStalegoPobytu)
				return new EGB_AdresStalegoPobytu_GML((EGB_AdresStalegoPobytu)obj);
			else if (obj is EGB_Malzenstwo)
				return new EGB_Malzenstwo_GML((EGB_Malzenstwo)obj);
			else if (obj is EGB_OsobaFizyczna)
				return new EGB_OsobaFizyczna_GML((EGB_OsobaFizyczna)obj);
			else if (obj is EGB_Instytucja)
				return new EGB_Instytucja_GML((EGB_Instytucja)obj);
			else if (obj is EGB_PodmiotGrupowy)
				return new EGB_PodmiotGrupowy_GML((EGB_PodmiotGrupowy)obj);
			else if (obj is EGB_WspolnotaGruntowa)
				return new EGB_WspolnotaGruntowa_GML((EGB_WspolnotaGruntowa)obj);
			else if (obj is EGB_JednostkaRejestrowaGruntow)
				return new EGB_JednostkaRejestrowaGruntow_GML((EGB_JednostkaRejestrowaGruntow)obj);
			else if (obj is EGB_UdzialWeWladaniu)
				return new EGB_UdzialWeWladaniu_GML((EGB_UdzialWeWladaniu)obj);
			else if (obj is EGB_UdzialWeWlasnosci)
				return new EGB_UdzialWeWlasnosci_GML((EGB_UdzialWeWlasnosci)obj);
			else if (obj is EGB_OperatTechniczny)
				return new EGB_OperatTechniczny_GML((EGB_OperatTechniczny)obj);
			else if (obj is EGB_Dokument)
				return new EGB_Dokument_GML((EGB_Dokument)obj);
			else if (obj is EGB_PomieszczeniePrzynalezneDoLokalu)
				return new EGB_PomieszczeniePrzynalezneDoLokalu_GML((EGB_PomieszczeniePrzynalezneDoLokalu)obj);
			else if (obj is EGB_LokalSamodzielny)
				return new EGB_LokalSamodzielny_GML((EGB_LokalSamodzielny)obj);
			else if (obj is EGB_JednostkaRejestrowaBudynkow)
				return new EGB_JednostkaRejestrowaBudynkow_GML((EGB_JednostkaRejestrowaBudynkow)obj);
			else if (obj is EGB_JednostkaRejestrowaLokali)
				return new EGB_JednostkaRejestrowaLokali_GML((EGB_JednostkaRejestrowaLokali)obj);
			else if (obj is EGB_Zmiana)
				return new EGB_Zmiana_GML((EGB_Zmiana)obj);

			// Reached for null input and for any FeatureBase subtype with no branch above, so
			// callers must check the result before serializing it. A model class added without a
			// branch here gets null back silently rather than an error.
			return null;
		}
	}
}
