/*
 * Picks the drawer object for a map feature from the BDOT500, EGIB, GESUT and PRG data models, all
 * inside one drawing transaction. The public Create tests the feature's runtime type and hands it
 * to a private overload for its family. Those overloads narrow it further by subtype, then by a
 * kind or status enum, and for some kinds by whether the geometry is a Point. Graphic
 * presentations take a separate path: a code-based factory is tried first, then the referenced
 * feature is fetched through the shared finder, and its type and kind choose a presentation
 * drawer. Most unmatched inputs yield null, which is returned to the caller as is.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.PRG;
using BDOT500.Services.FeaturesProviders;
using RenneVio.BDOT500;
using RenneVio.BDOT500.BDOT500;
using RenneVio.BDOT500.GESUT;
using RenneVio.BDOT500.PRG;
using RenneVio.services.Drawers;

using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
	/// <summary>
	/// A single instance can serve many features in turn. Its only per-call state is the finder's
	/// Referenced value, which the presentation path overwrites on every call.
	/// </summary>
	public class DrawersFactory
	{
		/// <summary>
		/// Finder shared by the code-based factory and by most presentation drawers. The
		/// presentation path sets its Referenced property and later casts it to FeatureDataProvider
		/// to fetch the referenced feature, so for that fallback the instance must actually be a
		/// FeatureDataProvider or the cast throws.
		/// </summary>
		ReferencedFinderById featureFinder;
		/// <summary>
		/// Transaction handed unchanged to every drawer and sub-factory this class creates. The
		/// factory itself neither commits nor disposes it.
		/// </summary>
		Transaction _tr;
		/// <summary>
		/// Linetype file path. Within this class it reaches only the OTDR drawer.
		/// </summary>
		string linetypesPath;
		/// <summary>
		/// Stores the three arguments as given, with no checks. Nothing is looked up or drawn until
		/// a Create or DataSaver call.
		/// </summary>
		public DrawersFactory( string linspath,ReferencedFinderById features, Transaction tr )
		{
			featureFinder = features;
			_tr = tr;
			linetypesPath = linspath;
		}
		/// <summary>
		/// Families are tested in a fixed order, and each branch calls the private overload whose
		/// parameter matches the cast, so overload resolution does the routing. If a type belonged
		/// to two families, the earlier test would win. A null feature fails every is test and
		/// returns null, as does any type outside the five families. For example, an OT_Komunikacja
		/// whose rodzajObiektu is chodnik passes the first test, goes to Create(OT_ObiektBDOT500),
		/// then to Create(OT_Komunikacja), and comes back as an OTKC_drawer.
		/// </summary>
		public FeatureDrawer Create( FeatureBase f )
		{
			// The as cast cannot yield null here, because the matching is test has just passed.
			// Each overload therefore gets a non-null argument of the narrower static type.
			if ( f is OT_ObiektBDOT500 )
				return Create( f as OT_ObiektBDOT500 );
			else if ( f is PrezentacjaGraficzna )
				return Create( f as PrezentacjaGraficzna );
			else if ( f is IEGIB_Feature )
				return Create( f as IEGIB_Feature );
			else if ( f is IGESUT_Feature )
				return Create( f as IGESUT_Feature );
			else if ( f is PRG_OgolnyObiekt )
				return Create( f as PRG_OgolnyObiekt );
			else
				return null;
		}
		/// <summary>
		/// Returns a DataSaver_drawer for the feature and the given ObjectId without any type or
		/// kind dispatch. Any feature type gets one, including types the Create overloads reject
		/// with null.
		/// </summary>
		public FeatureDrawer DataSaver( FeatureBase f, ObjectId store )
		{
			return new DataSaver_drawer( f, store, _tr );
		}

		/// <summary>
		/// Patterns are tried from top to bottom. EGB_OgolnyObiekt goes to its own overload, while
		/// EGB_Dokument, EGB_OperatTechniczny and EGB_Zmiana each get the no-graphics drawer
		/// directly.
		/// </summary>
		FeatureDrawer Create( IEGIB_Feature f )
		{
			switch ( f )
			{
				case EGB_OgolnyObiekt egib:
					return Create(egib);
				case EGB_Dokument egb_dokument:
					return new EGIB_NoGraphics_drawer( egb_dokument, _tr );
				case EGB_OperatTechniczny egb_operat:
					return new EGIB_NoGraphics_drawer( egb_operat, _tr );
				case EGB_Zmiana egb_zmiana:
					return new EGIB_NoGraphics_drawer( egb_zmiana, _tr );
			}
			// Any IEGIB_Feature that is none of the four matched types returns null.
			return null;
		}
		/// <summary>
		/// Only GES_OgolnyObiekt is handled. Any other IGESUT_Feature returns null.
		/// </summary>
		FeatureDrawer Create( IGESUT_Feature f )
		{
			switch ( f )
			{
				case GES_OgolnyObiekt obiekt:
					return Create( obiekt );
			}
			return null;
		}
		/// <summary>
		/// PRG_JednostkaAdministracyjna goes through its own overload, while PRG_AdresNieruchomosci
		/// and PRG_UlicaPlac get their drawers directly. Any other PRG_OgolnyObiekt returns null.
		/// </summary>
		FeatureDrawer Create( PRG_OgolnyObiekt f )
		{
			switch ( f )
			{
				case PRG_JednostkaAdministracyjna jednostka:
					return Create( jednostka );
				case PRG_AdresNieruchomosci prg_Adres:
					return new PRG_Adres_drawer( prg_Adres, _tr );
				case PRG_UlicaPlac prg_ulicaPlac:
					return new PRG_UlicaPlac_drawer( prg_ulicaPlac, _tr );
			}
			return null;
		}

		/// <summary>
		/// Every PRG_JednostkaAdministracyjna gets the same drawer, with no kind or geometry check.
		/// </summary>
		FeatureDrawer Create( PRG_JednostkaAdministracyjna f )
		{
			return new PRG_drawer( f, _tr );
		}

		/// <summary>
		/// The runtime type decides the route. Each Przewod type gets its drawer straight away,
		/// while the Urzadzenia types go to overloads that switch on rodzajUrzadzenia. GES_Rzedna
		/// also maps to a single drawer. A type without a case returns null, and so does null,
		/// because a type pattern never matches null.
		/// </summary>
		FeatureDrawer Create( GES_OgolnyObiekt f )
		{
			switch ( f )
			{
				case GES_PrzewodGazowy gazowy:
					return new SUGP_drawer( gazowy, _tr );
				case GES_UrzadzeniaSiecGazowa gazowa:
					return Create( gazowa );
				case GES_PrzewodElektroenergetyczny elektroenergetyczny:
					return new SUEP_drawer( elektroenergetyczny, _tr );
				case GES_PrzewodWodociagowy wodociagowy:
					return new SUWP_drawer( wodociagowy, _tr );
				case GES_PrzewodKanalizacyjny kanalizacyjny:
					return new SUKP_drawer( kanalizacyjny, _tr );
				case GES_PrzewodCieplowniczy cieplowniczy:
					return new SUCP_drawer( cieplowniczy, _tr );
				case GES_PrzewodTelekomunikacyjny telekomunikacyjny:
					return new SUTP_drawer( telekomunikacyjny, _tr );
				case GES_PrzewodSpecjalny specjalny:
					return new SUSP_drawer( specjalny, _tr );
				case GES_PrzewodNiezidentyfikowany niezidentyfikowany:
					return new SUNP_drawer( niezidentyfikowany, _tr );
				case GES_UrzadzeniaSiecWodociagowa wodociagowa:
					return Create( wodociagowa );
				case GES_UrzadzeniaSiecKanalizacyjna kanalizacyjna:
					return Create( kanalizacyjna );
				case GES_UrzadzeniaSiecElektroenergetyczna elektroenergetyczna:
					return Create( elektroenergetyczna );
				case GES_UrzadzeniaSiecCieplownicza cieplownicza:
					return Create( cieplownicza );
				case GES_UrzadzeniaSiecTelekomunikacyjna telekomunikacyjna:
					return Create( telekomunikacyjna );
				case GES_UrzadzeniaTechniczneSieciSpecjalnej urzadzenieSieciSpecjalnej:
					return Create( urzadzenieSieciSpecjalnej );
				case GES_InneUrzadzeniaTowarzyszace urzadzeniaTowarzyszace:
					return Create( urzadzeniaTowarzyszace );
				case GES_UrzadzeniaTowarzyszaceLiniowe urzadzeniaTowarzyszace:
					return Create( urzadzeniaTowarzyszace );
				case GES_UrzadzenieNiezidentyfikowane niezidentyfikowane:
					// The cast makes the test read geometria as declared on
					// GES_UrzadzenieZwiazaneZPrzewodami. A Point gets SUNU_point_drawer. Any other
					// geometry, including a null one (null is never a Point), falls through to
					// SUNU_drawer.
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)niezidentyfikowane ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUNU_point_drawer( niezidentyfikowane, _tr );
					return new SUNU_drawer( niezidentyfikowane, _tr );
				case GES_Rzedna rzedna:
					return new GES_Rzedna_drawer( rzedna, _tr );
			}
			return null;
		}
		FeatureDrawer Create( GES_InneUrzadzeniaTowarzyszace ut )
		{
			// Only the SUPK and SUPW kinds split on geometry. Every other kind uses one drawer
			// whatever its geometry. Kinds not listed return null.
			switch ( ut.rodzajUrzadzenia )
			{
				case GES_RodzajInneUrzadzTow.komoraPodziemna:
					// Here geometria is read from ut directly, with no cast. A null geometry is
					// not a Point, so it leads to SUPK_drawer, the non-point drawer.
					if ( ut.geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUPK_point_drawer( ut, _tr );
					return new SUPK_drawer( ut, _tr );
				case GES_RodzajInneUrzadzTow.wlazDoKomoryKanalu:
					if ( ut.geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUPW_point_drawer( ut, _tr );
					return new SUPW_drawer( ut, _tr );
				case GES_RodzajInneUrzadzTow.slupPrzewNapowietrznych:
					return new SUPP_drawer( ut, _tr );
				case GES_RodzajInneUrzadzTow.slupTrakcyjny:
					return new SUPY_drawer( ut, _tr );
				case GES_RodzajInneUrzadzTow.podporaPrzewodow:
					return new SUPN_drawer( ut, _tr );
				case GES_RodzajInneUrzadzTow.budowlaPodziemna:
					return new SUPB_drawer( ut, _tr );
			}
			return null;
		}
		/// <summary>
		/// Most water devices always get a point drawer. Only technical devices (SUWU) split on
		/// geometry.
		/// </summary>
		FeatureDrawer Create( GES_UrzadzeniaSiecWodociagowa u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzWod.zdrojUliczny:
					return new SUWD_point_drawer( u, _tr );
				case GES_RodzajUrzadzWod.studniaGlebinowa:
					return new SUWG_point_drawer( u, _tr );
				case GES_RodzajUrzadzWod.hydrant:
					return new SUWH_point_drawer( u, _tr );
				case GES_RodzajUrzadzWod.hydrofonia:
					// hydrofonia is the one listed water kind that always gets a drawer without
					// the point suffix.
					return new SUWR_drawer( u, _tr );
				case GES_RodzajUrzadzWod.studniaZwykla:
					return new SUWS_point_drawer( u, _tr );
				case GES_RodzajUrzadzWod.urzadzenieTechniczne:
					// For example, an urzadzenieTechniczne whose geometria is a Point gets
					// SUWU_point_drawer. Any non-Point geometry, or none at all, gets SUWU_drawer.
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUWU_point_drawer( u, _tr );
					return new SUWU_drawer( u, _tr );
				case GES_RodzajUrzadzWod.zasuwaZawor:
					return new SUWW_point_drawer( u, _tr );
			}
			// Kinds outside the seven cases return null.
			return null;
		}
		/// <summary>
		/// No GES_UrzadzeniaSiecGazowa kind splits on geometry. Each of the five listed kinds maps
		/// to exactly one drawer, and any other kind returns null.
		/// </summary>
		FeatureDrawer Create( GES_UrzadzeniaSiecGazowa ug )
		{
			switch ( ug.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzGaz.urzadzenieTechniczne:
					return new SUGU_drawer( ug, _tr );
				case GES_RodzajUrzadzGaz.zasuwaZawor:
					return new SUGW_drawer( ug, _tr );
				case GES_RodzajUrzadzGaz.szafaGazowaKontener:
					return new SUGS_drawer( ug, _tr );
				case GES_RodzajUrzadzGaz.stacjaGazowa:
					return new SUGN_drawer( ug, _tr );
				case GES_RodzajUrzadzGaz.zbiornikGazu:
					return new SUGV_drawer( ug, _tr );
			}
			return null;
		}
		/// <summary>
		/// Four kinds (urzadzenieTechniczne, studniaKanalizacyjna, kratkaSciekowa and
		/// osadnikSzambo) choose between a point drawer and a non-point drawer. zasuwaZawor and
		/// wylotKanalu always get point drawers. odwodnienieLiniowe, przydomowaOczyszczalniaSciekow
		/// and przepomopownia always get non-point drawers.
		/// </summary>
		FeatureDrawer Create( GES_UrzadzeniaSiecKanalizacyjna u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzKanal.urzadzenieTechniczne:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUKU_point_drawer( u, _tr );
					return new SUKU_drawer( u, _tr );
				case GES_RodzajUrzadzKanal.zasuwaZawor:
					return new SUKW_point_drawer( u, _tr );
				case GES_RodzajUrzadzKanal.studniaKanalizacyjna:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUKS_point_drawer( u, _tr );
					return new SUKS_drawer( u, _tr );
				case GES_RodzajUrzadzKanal.kratkaSciekowa:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUKK_point_drawer( u, _tr );
					return new SUKK_drawer( u, _tr );
				case GES_RodzajUrzadzKanal.odwodnienieLiniowe:
					return new SUKL_drawer( u, _tr );
				case GES_RodzajUrzadzKanal.osadnikSzambo:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUKM_point_drawer( u, _tr );
					return new SUKM_drawer( u, _tr );
				case GES_RodzajUrzadzKanal.przydomowaOczyszczalniaSciekow:
					return new SUKD_drawer( u, _tr );
				case GES_RodzajUrzadzKanal.wylotKanalu:
					return new SUKE_point_drawer( u, _tr );
				case GES_RodzajUrzadzKanal.przepomopownia:
					return new SUKN_drawer( u, _tr );
			}
			// Any rodzajUrzadzenia outside the nine cases returns null.
			return null;
		}
		/// <summary>
		/// SUEL and SUET always get a point drawer. The other listed kinds
		/// split on geometry.
		/// </summary>
		FeatureDrawer Create( GES_UrzadzeniaSiecElektroenergetyczna u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				// For example, a turbinaWiatrowa whose geometria is a Point gets
				// SUEA_point_drawer. One with a non-Point or null geometry gets SUEA_drawer.
				case GES_RodzajUrzadzElektr.turbinaWiatrowa:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUEA_point_drawer( u, _tr );
					return new SUEA_drawer( u, _tr );
				case GES_RodzajUrzadzElektr.stacjaLadowaniaPojazdowElektr:
					return new SUEL_point_drawer( u, _tr );
				case GES_RodzajUrzadzElektr.masztOswietleniowy:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUEM_point_drawer( u, _tr );
					return new SUEM_drawer( u, _tr );
				case GES_RodzajUrzadzElektr.szafaElektroenergetycznaKontener:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUES_point_drawer( u, _tr );
					return new SUES_drawer( u, _tr );
				case GES_RodzajUrzadzElektr.latarnia:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUEO_point_drawer( u, _tr );
					return new SUEO_drawer( u, _tr );
				case GES_RodzajUrzadzElektr.stacjaTransformatorowa:
					return new SUET_point_drawer( u, _tr );
				case GES_RodzajUrzadzElektr.urzadzenieTechniczne:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUEU_point_drawer( u, _tr );
					return new SUEU_drawer( u, _tr );
			}

			// Kinds outside the seven cases return null.
			return null;
		}
		/// <summary>
		/// Only urzadzenieTechniczne splits on geometry. zasuwaZawor always gets the point drawer,
		/// and other kinds return null.
		/// </summary>
		FeatureDrawer Create( GES_UrzadzeniaSiecCieplownicza u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzCiepl.urzadzenieTechniczne:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUCU_point_drawer( u, _tr );
					return new SUCU_drawer( u, _tr );
				case GES_RodzajUrzadzCiepl.zasuwaZawor:
					return new SUCW_point_drawer( u, _tr );
			}

			return null;
		}
		/// <summary>
		/// SUTK always gets a point drawer. The other listed kinds split on geometry.
		/// </summary>
		FeatureDrawer Create( GES_UrzadzeniaSiecTelekomunikacyjna u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzTelekom.urzadzenieTechniczne:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUTU_point_drawer( u, _tr );
					return new SUTU_drawer( u, _tr );
				case GES_RodzajUrzadzTelekom.szafaTelekomunikacyjnaKontener:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUTS_point_drawer( u, _tr );
					return new SUTS_drawer( u, _tr );
				case GES_RodzajUrzadzTelekom.wiezaTelekomunikacyjna:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUTW_point_drawer( u, _tr );
					return new SUTW_drawer( u, _tr );
				case GES_RodzajUrzadzTelekom.slupekTelekomunikacyjny:
					return new SUTK_point_drawer( u, _tr );
			}

			// Kinds outside the four cases return null.
			return null;
		}

		/// <summary>
		/// Only the urzadzenieTechniczne kind is drawn, split on geometry. Any other value of
		/// rodzajUrzadzenia returns null.
		/// </summary>
		FeatureDrawer Create( GES_UrzadzeniaTechniczneSieciSpecjalnej u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzSpecj.urzadzenieTechniczne:
					if ( ( (GES_UrzadzenieZwiazaneZPrzewodami)u ).geometria is global::BDOT500.DataModel.Geometry.Point )
						return new SUSU_point_drawer( u, _tr );
					return new SUSU_drawer( u, _tr );
			}

			return null;
		}

		/// <summary>
		/// GES_UrzadzeniaTowarzyszaceLiniowe has no point variant here. kanalTechnologiczny and
		/// obudowaOchronna each map to one drawer, and any other kind returns null.
		/// </summary>
		FeatureDrawer Create( GES_UrzadzeniaTowarzyszaceLiniowe u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzUrzadzTowLiniowe.kanalTechnologiczny:
					return new SULL_drawer( u, _tr );
				case GES_RodzUrzadzTowLiniowe.obudowaOchronna:
					return new SULO_drawer( u, _tr );
			}

			return null;
		}

		/// <summary>
		/// Each OT_ObiektBDOT500 subtype goes to its own overload, which then switches on that
		/// subtype's kind or status field. Subtypes without a case, and the eleven listed ones with
		/// an unlisted kind, return null.
		/// </summary>
		FeatureDrawer Create( OT_ObiektBDOT500 bdot500 )
		{
			switch ( bdot500 )
			{
				case OT_Budowle budowla:
					return Create( budowla );
				case OT_BudynekNiewykazanyWEGIB budynek:
					return Create( budynek );
				case OT_BlokBudynku blok:
					return Create( blok );
				case OT_Komunikacja komunikacja:
					return Create( komunikacja );
				case OT_ObiektTrwaleZwiazanyZBudynkami obiektZwiazany:
					return Create( obiektZwiazany );
				case OT_Ogrodzenia ogrodzenie:
					return Create( ogrodzenie );
				case OT_Rzedna rzedna:
					return Create( rzedna );
				case OT_Skarpa skarpa:
					return Create( skarpa );
				case OT_SportIRekreacja sport:
					return Create( sport );
				case OT_Wody wody:
					return Create( wody );
				case OT_ZagospodarowanieTerenu zagospodarowanie:
					return Create( zagospodarowanie );
			}
			return null;
		}
		/// <summary>
		/// Each rodzajBudowli maps to one drawer, with a few exceptions. Only podpora checks
		/// geometry, only ruinaZabytkowa receives the linetype path, and only scianaOporowa is
		/// delegated. figuraKrzyz always gets a point drawer, whatever its geometry.
		/// </summary>
		FeatureDrawer Create( OT_Budowle budowla )
		{
			switch ( budowla.rodzajBudowli )
			{
				case OT_RodzajBudowli.chlodniaKominowa:
					return new OTDK_drawer( budowla, _tr );
				case OT_RodzajBudowli.kominPrzemyslowy:
					return new OTDO_drawer( budowla, _tr );
				case OT_RodzajBudowli.wiezaCisnien:
					return new OTDC_drawer( budowla, _tr );
				case OT_RodzajBudowli.wiezaPrzeciwpozarowa:
					return new OTDZ_drawer( budowla, _tr );
				case OT_RodzajBudowli.wiezaSzybuKopalnianego:
					return new OTDS_drawer( budowla, _tr );
				case OT_RodzajBudowli.wiezaWidokowa:
					return new OTDW_drawer( budowla, _tr );
				case OT_RodzajBudowli.zbiornikSilos:
					return new OTDB_drawer( budowla, _tr );
				case OT_RodzajBudowli.wiata:
					return new OTDA_drawer( budowla, _tr );
				case OT_RodzajBudowli.smietnik:
					return new OTDM_drawer( budowla, _tr );
				case OT_RodzajBudowli.figuraKrzyz:
					return new OTDF_point_drawer( budowla, _tr );
				case OT_RodzajBudowli.fontanna:
					return new OTDT_drawer( budowla, _tr );
				case OT_RodzajBudowli.pomnik:
					return new OTDP_drawer( budowla, _tr );
				case OT_RodzajBudowli.ruinaZabytkowa:
					// The OTDR drawer is the only one here that receives the linetype path
					// given to the constructor.
					return new OTDR_drawer( linetypesPath, budowla, _tr );
				case OT_RodzajBudowli.scianaOporowa:
					// Drawer selection for OTDN is delegated to a separate factory.
					return OTDN_drawersFactory.Create( budowla, _tr );
				case OT_RodzajBudowli.podpora:
					// An OTDD object with Point geometry gets the point drawer. Any other geometry gets
					// the area drawer.
					if ( budowla.geometria is global::BDOT500.DataModel.Geometry.Point )
						return new OTDD_point_drawer( budowla, _tr );
					return new OTDD_drawer( budowla, _tr );
				case OT_RodzajBudowli.innaBudowla:
					return new OTDI_drawer( budowla, _tr );
			}
			// Any rodzajBudowli outside the listed cases returns null.
			return null;
		}

		/// <summary>
		/// Only existing buildings and buildings under construction are drawn. Any other status
		/// returns null.
		/// </summary>
		FeatureDrawer Create( OT_BudynekNiewykazanyWEGIB budynek )
		{
			switch ( budynek.status )
			{
				case OT_StatusBudynku.istniejacy:
					return new OTBU_drawer( budynek, _tr );
				case OT_StatusBudynku.wBudowie:
					return new OTBB_drawer( budynek, _tr );
			}
			return null;
		}

		/// <summary>
		/// Each of the six listed rodzajBloku values has its own drawer. Any other value returns
		/// null.
		/// </summary>
		FeatureDrawer Create( OT_BlokBudynku blok )
		{
			switch ( blok.rodzajBloku )
			{
				case OT_RodzajBloku.kondygnacjeNadziemne:
					return new OTBN_drawer( blok, _tr );
				case OT_RodzajBloku.kondygnacjePodziemne:
					return new OTBP_drawer( blok, _tr );
				case OT_RodzajBloku.lacznik:
					return new OTBL_drawer( blok, _tr );
				case OT_RodzajBloku.nawis:
					return new OTBA_drawer( blok, _tr );
				case OT_RodzajBloku.przejazdPrzezBudynek:
					return new OTBZ_drawer( blok, _tr );
				case OT_RodzajBloku.inny:
					return new OTBY_drawer( blok, _tr );
			}
			return null;
		}

		/// <summary>
		/// Every listed kind maps to exactly one drawer, with no geometry check. Kinds not listed,
		/// kolejLinowa among them, return null from this overload.
		/// </summary>
		FeatureDrawer Create( OT_Komunikacja komunikacja )
		{
			switch ( komunikacja.rodzajObiektu )
			{
				case OT_RodzajKomunikacja.jezdnia:
					return new OTKJ_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.chodnik:
					return new OTKC_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.rampa:
					return new OTKA_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.rowPrzydrozny:
					return new OTKR_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.barieraOchronna:
					return new OTKB_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.estakada:
					return new OTKE_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.drogaRowerow:
					return new OTKG_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.innyObiektKomunikacyjny:
					return new OTKI_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.kraweznik:
					return new OTKK_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.most:
					return new OTKM_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.peron:
					return new OTKN_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.tor:
					return new OTKT_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.schodyWCiaguKomunikacyjnym:
					return new OTKS_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.obszarUtwardzony:
					return new OTKU_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.wiadukt:
					return new OTKW_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.ekranAkustyczny:
					return new OTKY_drawer( komunikacja, _tr );
				case OT_RodzajKomunikacja.przepust:
					return new OTKZ_drawer( komunikacja, _tr );
			}
			return null;
		}

		/// <summary>
		/// podporaZwiazanaZBudynkiem is the one kind that splits on geometry. A Point gets
		/// OTBO_Point_drawer, and any other geometry, including null, gets OTBO_drawer.
		/// </summary>
		FeatureDrawer Create( OT_ObiektTrwaleZwiazanyZBudynkami obiektZwiazany )
		{
			switch ( obiektZwiazany.rodzajObiektu )
			{
				case OT_RodzajObiektuZwiazanegoZBudynkiem.taras:
					return new OTBT_drawer( obiektZwiazany, _tr );
				case OT_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek:
					return new OTBW_drawer( obiektZwiazany, _tr );
				case OT_RodzajObiektuZwiazanegoZBudynkiem.wiatrolap:
					return new OTBI_drawer( obiektZwiazany, _tr );
				case OT_RodzajObiektuZwiazanegoZBudynkiem.schody:
					return new OTBS_drawer( obiektZwiazany, _tr );
				case OT_RodzajObiektuZwiazanegoZBudynkiem.podporaZwiazanaZBudynkiem:
					if ( obiektZwiazany.geometria is global::BDOT500.DataModel.Geometry.Point )
						return new OTBO_Point_drawer( obiektZwiazany, _tr );
					return new OTBO_drawer( obiektZwiazany, _tr );
				case OT_RodzajObiektuZwiazanegoZBudynkiem.rampa:
					return new OTBR_drawer( obiektZwiazany, _tr );
				case OT_RodzajObiektuZwiazanegoZBudynkiem.wjazdDoPodziemia:
					return new OTBJ_drawer( obiektZwiazany, _tr );
				case OT_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych:
					return new OTBD_drawer( obiektZwiazany, _tr );
			}
			return null;
		}

		/// <summary>
		/// ogrodzenieTrwale, furtka and brama each get one drawer. Any other rodzaj returns null.
		/// </summary>
		FeatureDrawer Create( OT_Ogrodzenia ogrodzenie )
		{
			switch ( ogrodzenie.rodzaj )
			{
				case OT_RodzajOgrodzenia.ogrodzenieTrwale:
					return new OTOO_drawer( ogrodzenie, _tr );
				case OT_RodzajOgrodzenia.furtka:
					return new OTOF_drawer( ogrodzenie, _tr );
				case OT_RodzajOgrodzenia.brama:
					return new OTOB_drawer( ogrodzenie, _tr );
			}
			return null;
		}

		/// <summary>
		/// rzednaNaturalna and rzednaSztuczna get separate drawers. Any other rodzajRzednej returns
		/// null.
		/// </summary>
		FeatureDrawer Create( OT_Rzedna rzedna )
		{
			switch ( rzedna.rodzajRzednej )
			{
				case OT_RodzajRzednej.rzednaNaturalna:
					return new OTRN_drawer( rzedna, _tr );
				case OT_RodzajRzednej.rzednaSztuczna:
					return new OTRS_drawer( rzedna, _tr );
			}
			return null;
		}

		/// <summary>
		/// skarpaUmocniona and skarpaNieumocniona get different drawers, and only the second
		/// receives a linetype path.
		/// </summary>
		FeatureDrawer Create( OT_Skarpa skarpa )
		{
			switch ( skarpa.rodzajSkarpy )
			{
				case OT_RodzajSkarpy.skarpaUmocniona:
					return new OTRU_drawer( skarpa, _tr );
				case OT_RodzajSkarpy.skarpaNieumocniona:
					// This path comes from PlugInApplication.Appdata.LinetypesPath rather than
					// from the linetypesPath field set in the constructor. The two values are
					// separate and need not match.
					return new OTRK_drawer( PlugInApplication.Appdata.LinetypesPath, skarpa, _tr );
			}
			return null;
		}

		/// <summary>
		/// Each of the five listed RodzajObiektu values maps to one drawer, with no geometry check.
		/// Any other value returns null.
		/// </summary>
		FeatureDrawer Create( OT_SportIRekreacja sport )
		{
			switch ( sport.RodzajObiektu )
			{
				case OT_RodzajObiektuSport.basenOdkryty:
					return new OTSB_drawer( sport, _tr );
				case OT_RodzajObiektuSport.placSportowy:
					return new OTSP_drawer( sport, _tr );
				case OT_RodzajObiektuSport.placGierIZabaw:
					return new OTSZ_drawer( sport, _tr );
				case OT_RodzajObiektuSport.wyciagNarciarski:
					return new OTSW_drawer( sport, _tr );
				case OT_RodzajObiektuSport.innyObiektSportowy:
					return new OTSI_drawer( sport, _tr );
			}
			return null;
		}

		/// <summary>
		/// Ten kinds are listed. Only innyObiekt checks geometry, and each of the others maps to a
		/// single drawer.
		/// </summary>
		FeatureDrawer Create( OT_Wody wody )
		{
			switch ( wody.rodzajObiektu )
			{
				case OT_RodzajWody.wodaPlynaca:
					return new OTWP_drawer( wody, _tr );
				case OT_RodzajWody.innyObiekt:
					// For OTWI objects, a point gets the point drawer and any other
					// geometry gets the line drawer.
					if ( wody.geometria is global::BDOT500.DataModel.Geometry.Point )
						return new OTWI_Point_drawer( wody, _tr );
					return new OTWI_drawer( wody, _tr );
				case OT_RodzajWody.jaz:
					return new OTWJ_drawer( wody, _tr );
				case OT_RodzajWody.sluza:
					return new OTWL_drawer( wody, _tr );
				case OT_RodzajWody.rowMelioracyjny:
					return new OTWM_drawer( wody, _tr );
				case OT_RodzajWody.pomostMolo:
					return new OTWO_drawer( wody, _tr );
				case OT_RodzajWody.wodaStojaca:
					return new OTWS_drawer( wody, _tr );
				case OT_RodzajWody.ostroga:
					return new OTWT_drawer( wody, _tr );
				case OT_RodzajWody.walPrzeciwpowodziowy:
					return new OTWW_drawer( wody, _tr );
				case OT_RodzajWody.zapora:
					return new OTWZ_drawer( wody, _tr );
			}
			return null;
		}

		/// <summary>
		/// Seven kinds are listed, and only inneZagospodarowanie checks geometry. drzewoLisciaste
		/// and drzewoIglaste get one drawer each, whatever their geometry.
		/// </summary>
		FeatureDrawer Create( OT_ZagospodarowanieTerenu zagospodarowanie )
		{
			switch ( zagospodarowanie.rodzaj )
			{
				case OT_RodzajZagospod.terenZalesiony:
					return new OTZZ_drawer( zagospodarowanie, _tr );
				case OT_RodzajZagospod.zadrzewienieZakrzewienie:
					return new OTZK_drawer( zagospodarowanie, _tr );
				case OT_RodzajZagospod.cmentarz:
					return new OTZC_drawer( zagospodarowanie, _tr );
				case OT_RodzajZagospod.trawnik:
					return new OTZT_drawer( zagospodarowanie, _tr );
				case OT_RodzajZagospod.drzewoLisciaste:
					return new OTZL_drawer( zagospodarowanie, _tr );
				case OT_RodzajZagospod.drzewoIglaste:
					return new OTZG_drawer( zagospodarowanie, _tr );
				case OT_RodzajZagospod.inneZagospodarowanie:
					// An OTZI object with Point geometry gets the point drawer. Any other geometry
					// gets the area drawer.
					if ( zagospodarowanie.geometria is global::BDOT500.DataModel.Geometry.Point )
						return new OTZI_Point_drawer( zagospodarowanie, _tr );
					return new OTZI_drawer( zagospodarowanie, _tr );
			}
			return null;
		}

		/// <summary>
		/// A presentation drawer is found in two steps. First, PG_DrawersFactoryByCode gets the
		/// chance to pick one, and a non-null result is returned at once. Otherwise, the referenced
		/// feature fetched through the finder decides, by its type and for some families by its
		/// kind enum. For example, if the code factory returns null for a presentation whose
		/// referenced feature is a GES_UrzadzeniaSiecGazowa of kind zasuwaZawor, the result is an
		/// SUGW_PG_drawer built with null in place of the finder.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg )
		{
			// This must run before the finder is handed to the code factory and before it is
			// queried below, so both see this presentation's reference. The finder is one shared
			// object: each call to this overload replaces Referenced, and drawers created here
			// hold that same object.
			featureFinder.Referenced = pg.Referenced;
			// A new code-based factory is built on every call. Its non-null result takes priority
			// over every type-based rule below.
			FeatureDrawer d = new PG_DrawersFactoryByCode( featureFinder, _tr ).Create( pg );
			if ( d != null )
				return d;
			if ( featureFinder is null )
				return null;
			// The cast throws if the finder is some other ReferencedFinderById. A null feature
			// from Get matches no case and ends at return null.
			FeatureBase f = ( (global::BDOT500.Services.FeatureDataProvider)featureFinder ).Get();
			// Many feature types map straight to one presentation drawer whatever their kind. The
			// families that vary by kind go through a two-argument overload that switches on the
			// feature's enum. Types with no case here, such as OT_BlokBudynku, OT_Ogrodzenia,
			// OT_Skarpa, OT_ObiektTrwaleZwiazanyZBudynkami or any PRG object, return null unless
			// the code factory already produced a drawer.
			switch ( f )
			{
				case OT_Wody wody:
					return Create( pg, wody );
				case OT_Komunikacja komunikacja:
					return Create( pg, komunikacja );
				case OT_BudynekNiewykazanyWEGIB budynek:
					return Create( pg, budynek );
				case OT_Budowle budowla:
					return Create( pg, budowla );
				case OT_SportIRekreacja sport:
					return Create( pg, sport );
				case OT_ZagospodarowanieTerenu zagospodarowanie:
					return Create( pg, zagospodarowanie );
				case OT_Rzedna _:
					return new OT_PG_Rzedna_drawer( pg, _tr, featureFinder );
				case EGB_DzialkaEwidencyjna _:
					return new EGDE_PG_drawer( pg, _tr, featureFinder );
				case EGB_JednostkaEwidencyjna _:
					return new EGJE_PG_drawer( pg, _tr, featureFinder );
				case EGB_ObrebEwidencyjny _:
					return new EGOE_PG_drawer( pg, _tr, featureFinder );
				case EGB_Budynek _:
					return new EGBU_PG_drawer( pg, _tr, featureFinder );
				case EGB_PunktGraniczny _:
					return new EGPG_PG_drawer( pg, _tr, featureFinder );
				case EGB_BlokBudynku blok:
					return Create( pg, blok );
				case EGB_ObiektTrwaleZwiazanyZBudynkiem otz:
					return Create( pg, otz );
				case EGB_KonturUzytkuGruntowego _:
					return new EGUG_PG_drawer( pg, _tr, featureFinder );
				case EGB_KonturKlasyfikacyjny _:
					return new EGKK_PG_drawer( pg, _tr, featureFinder );
				case EGB_AdresNieruchomosci _:
					return new EGB_Adres_PG_drawer( pg, _tr, featureFinder );
				case GES_Rzedna _:
					return new GES_PG_Rzedna_drawer( pg, _tr, featureFinder );
				case GES_PrzewodWodociagowy _:
					return new SUWP_PG_drawer( pg, _tr, featureFinder );
				case GES_PrzewodKanalizacyjny _:
					return new SUKP_PG_drawer( pg, _tr, featureFinder );
				case GES_PrzewodElektroenergetyczny _:
					return new SUEP_PG_drawer( pg, _tr, featureFinder );
				case GES_PrzewodGazowy _:
					return new SUGP_PG_drawer( pg, _tr, featureFinder );
				case GES_PrzewodCieplowniczy _:
					return new SUCP_PG_drawer( pg, _tr, featureFinder );
				case GES_PrzewodTelekomunikacyjny _:
					return new SUTP_PG_drawer( pg, _tr, featureFinder );
				case GES_PrzewodSpecjalny _:
					return new SUSP_PG_drawer( pg, _tr, featureFinder );
				case GES_PrzewodNiezidentyfikowany _:
					return new SUNP_PG_drawer( pg, _tr, featureFinder );
				case GES_UrzadzeniaSiecWodociagowa wodociagowa:
					return Create( pg, wodociagowa );
				case GES_UrzadzeniaSiecKanalizacyjna kanalizacyjna:
					return Create( pg, kanalizacyjna );
				case GES_UrzadzeniaSiecGazowa gazowa:
					return Create( pg, gazowa );
				case GES_UrzadzeniaSiecElektroenergetyczna elektroenergetyczna:
					return Create( pg, elektroenergetyczna );
				case GES_UrzadzeniaSiecTelekomunikacyjna telekomunikacyjna:
					return Create( pg, telekomunikacyjna );
				case GES_UrzadzeniaSiecCieplownicza cieplownicza:
					return Create( pg, cieplownicza );
				// Unlike the feature path, GES_UrzadzenieNiezidentyfikowane and
				// GES_UrzadzeniaTechniczneSieciSpecjalnej get a single presentation drawer here,
				// with no geometry or kind check.
				case GES_UrzadzenieNiezidentyfikowane _:
					return new SUNU_PG_drawer( pg, _tr, featureFinder );
				case GES_UrzadzeniaTechniczneSieciSpecjalnej _:
					return new SUSU_PG_drawer( pg, _tr, featureFinder );
				case GES_UrzadzeniaTowarzyszaceLiniowe urzadzeniaTowarzyszace:
					return Create( pg, urzadzeniaTowarzyszace );
				case GES_InneUrzadzeniaTowarzyszace urzadzeniaTowarzyszace:
					return Create( pg, urzadzeniaTowarzyszace );
				default:
					break;
			}
			return null;
		}
		/// <summary>
		/// Each of the seven water kinds gets the presentation drawer whose code matches its
		/// feature drawer, with no geometry split. Any other kind returns null.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, GES_UrzadzeniaSiecWodociagowa u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzWod.urzadzenieTechniczne:
					return new SUWU_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzWod.zasuwaZawor:
					return new SUWW_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzWod.hydrofonia:
					return new SUWR_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzWod.hydrant:
					return new SUWH_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzWod.zdrojUliczny:
					return new SUWD_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzWod.studniaZwykla:
					return new SUWS_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzWod.studniaGlebinowa:
					return new SUWG_PG_drawer( pg, _tr, featureFinder );
			}
			return null;
		}
		/// <summary>
		/// All nine sewer kinds from the feature path get presentation drawers here, none of them
		/// split on geometry.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, GES_UrzadzeniaSiecKanalizacyjna u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzKanal.urzadzenieTechniczne:
					return new SUKU_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzKanal.zasuwaZawor:
					return new SUKW_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzKanal.studniaKanalizacyjna:
					return new SUKS_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzKanal.kratkaSciekowa:
					// kratkaSciekowa and odwodnienieLiniowe pass null in place of the finder, so
					// these two drawers get no finder from this factory.
					return new SUKK_PG_drawer( pg, _tr, null );
				case GES_RodzajUrzadzKanal.odwodnienieLiniowe:
					return new SUKL_PG_drawer( pg, _tr, null );
				case GES_RodzajUrzadzKanal.osadnikSzambo:
					return new SUKM_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzKanal.przydomowaOczyszczalniaSciekow:
					return new SUKD_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzKanal.wylotKanalu:
					return new SUKE_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzKanal.przepomopownia:
					return new SUKN_PG_drawer( pg, _tr, featureFinder );
			}
			return null;
		}
		/// <summary>
		/// All seven electric kinds from the feature path have presentation drawers here. There is
		/// no geometry split, and all of them pass the finder.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, GES_UrzadzeniaSiecElektroenergetyczna u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzElektr.urzadzenieTechniczne:
					return new SUEU_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzElektr.szafaElektroenergetycznaKontener:
					return new SUES_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzElektr.stacjaTransformatorowa:
					return new SUET_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzElektr.latarnia:
					return new SUEO_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzElektr.masztOswietleniowy:
					return new SUEM_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzElektr.turbinaWiatrowa:
					return new SUEA_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzElektr.stacjaLadowaniaPojazdowElektr:
					return new SUEL_PG_drawer( pg, _tr, featureFinder );
			}
			return null;
		}
		/// <summary>
		/// Only urzadzenieTechniczne passes the finder. The other four kinds pass null in its
		/// place.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, GES_UrzadzeniaSiecGazowa u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzGaz.urzadzenieTechniczne:
					return new SUGU_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzGaz.zasuwaZawor:
					return new SUGW_PG_drawer( pg, _tr, null );
				case GES_RodzajUrzadzGaz.szafaGazowaKontener:
					return new SUGS_PG_drawer( pg, _tr, null );
				case GES_RodzajUrzadzGaz.stacjaGazowa:
					return new SUGN_PG_drawer( pg, _tr, null );
				case GES_RodzajUrzadzGaz.zbiornikGazu:
					return new SUGV_PG_drawer( pg, _tr, null );
			}
			return null;
		}
		/// <summary>
		/// Both kinds pass the finder. Any other kind returns null.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, GES_UrzadzeniaSiecCieplownicza u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzCiepl.urzadzenieTechniczne:
					return new SUCU_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzCiepl.zasuwaZawor:
					return new SUCW_PG_drawer( pg, _tr, featureFinder );
			}
			return null;
		}
		/// <summary>
		/// All four GES_RodzajUrzadzTelekom kinds, including slupekTelekomunikacyjny, get a
		/// presentation drawer that holds the finder.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, GES_UrzadzeniaSiecTelekomunikacyjna u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajUrzadzTelekom.urzadzenieTechniczne:
					return new SUTU_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzTelekom.szafaTelekomunikacyjnaKontener:
					return new SUTS_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzTelekom.wiezaTelekomunikacyjna:
					return new SUTW_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajUrzadzTelekom.slupekTelekomunikacyjny:
					return new SUTK_PG_drawer( pg, _tr, featureFinder );
			}

			return null;
		}
		/// <summary>
		/// Both kinds pass the finder. Any other kind returns null.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, GES_UrzadzeniaTowarzyszaceLiniowe u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzUrzadzTowLiniowe.kanalTechnologiczny:
					return new SULL_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzUrzadzTowLiniowe.obudowaOchronna:
					return new SULO_PG_drawer( pg, _tr, featureFinder );
			}
			return null;
		}

		/// <summary>
		/// The six kinds from the feature path all get presentation drawers here. The Point split
		/// that the feature path applies to komoraPodziemna and wlazDoKomoryKanalu does not happen
		/// here.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, GES_InneUrzadzeniaTowarzyszace u )
		{
			switch ( u.rodzajUrzadzenia )
			{
				case GES_RodzajInneUrzadzTow.komoraPodziemna:
					return new SUPK_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajInneUrzadzTow.wlazDoKomoryKanalu:
					return new SUPW_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajInneUrzadzTow.slupPrzewNapowietrznych:
					return new SUPP_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajInneUrzadzTow.slupTrakcyjny:
					return new SUPY_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajInneUrzadzTow.podporaPrzewodow:
					return new SUPN_PG_drawer( pg, _tr, featureFinder );
				case GES_RodzajInneUrzadzTow.budowlaPodziemna:
					return new SUPB_PG_drawer( pg, _tr, featureFinder );
			}
			return null;
		}
		/// <summary>
		/// The same seven kinds as the feature path. inneZagospodarowanie gets one presentation
		/// drawer whatever its geometry.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, OT_ZagospodarowanieTerenu zagospodarowanie )
		{
			switch ( zagospodarowanie.rodzaj )
			{
				case OT_RodzajZagospod.terenZalesiony:
					return new OTZZ_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajZagospod.zadrzewienieZakrzewienie:
					return new OTZK_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajZagospod.cmentarz:
					return new OTZC_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajZagospod.trawnik:
					return new OTZT_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajZagospod.drzewoLisciaste:
					return new OTZL_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajZagospod.drzewoIglaste:
					return new OTZG_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajZagospod.inneZagospodarowanie:
					return new OTZI_PG_drawer( pg, _tr, featureFinder );
			}
			return null;
		}
		/// <summary>
		/// Eleven kinds are listed, one more than the feature path. innyObiekt has no point split
		/// here.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, OT_Wody wody )
		{
			switch ( wody.rodzajObiektu )
			{
				case OT_RodzajWody.wodaPlynaca:
					return new OTWP_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajWody.wodaStojaca:
					return new OTWS_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajWody.walPrzeciwpowodziowy:
					return new OTWW_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajWody.rowMelioracyjny:
					return new OTWM_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajWody.jaz:
					return new OTWJ_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajWody.sluza:
					return new OTWL_PG_drawer( pg, _tr, featureFinder );
				// OTWG has a label drawer here, but the feature switch for water objects has no
				// OTWG case.
				case OT_RodzajWody.grobla:
					return new OTWG_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajWody.zapora:
					return new OTWZ_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajWody.ostroga:
					return new OTWT_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajWody.pomostMolo:
					return new OTWO_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajWody.innyObiekt:
					return new OTWI_PG_drawer( pg, _tr, featureFinder );
			}
			return null;
		}
		/// <summary>
		/// Mirrors the five sport kinds of the feature path, and every drawer receives the finder.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, OT_SportIRekreacja sport )
		{
			switch ( sport.RodzajObiektu )
			{
				case OT_RodzajObiektuSport.basenOdkryty:
					return new OTSB_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajObiektuSport.placSportowy:
					return new OTSP_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajObiektuSport.placGierIZabaw:
					return new OTSZ_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajObiektuSport.wyciagNarciarski:
					return new OTSW_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajObiektuSport.innyObiektSportowy:
					return new OTSI_PG_drawer( pg, _tr, featureFinder );
			}
			return null;
		}
		/// <summary>
		/// Eighteen kinds map to presentation drawers, one more than the feature path has. Every
		/// one except rowPrzydrozny passes the finder.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, OT_Komunikacja komunikacja )
		{
			switch ( komunikacja.rodzajObiektu )
			{
				case OT_RodzajKomunikacja.jezdnia:
					return new OTKJ_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.kraweznik:
					return new OTKK_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.chodnik:
					return new OTKC_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.drogaRowerow:
					return new OTKG_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.obszarUtwardzony:
					return new OTKU_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.rowPrzydrozny:
					// The OTKR label drawer receives null instead of the finder.
					return new OTKR_PG_drawer( pg, _tr, null );
				case OT_RodzajKomunikacja.schodyWCiaguKomunikacyjnym:
					return new OTKS_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.most:
					return new OTKM_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.przepust:
					return new OTKZ_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.wiadukt:
					return new OTKW_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.estakada:
					return new OTKE_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.barieraOchronna:
					return new OTKB_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.ekranAkustyczny:
					return new OTKY_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.tor:
					return new OTKT_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.peron:
					return new OTKN_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.rampa:
					return new OTKA_PG_drawer( pg, _tr, featureFinder );
				// OTKL has a label drawer here, but the feature switch for
				// communication objects has no such case.
				case OT_RodzajKomunikacja.kolejLinowa:
					return new OTKL_PG_drawer( pg, _tr, featureFinder );
				case OT_RodzajKomunikacja.innyObiektKomunikacyjny:
					return new OTKI_PG_drawer( pg, _tr, featureFinder );
			}
			return null;
		}
		/// <summary>
		/// Every building-structure label drawer receives null instead of the finder. Kinds not
		/// listed, such as OTDK and OTDF, return null.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, OT_Budowle budowla )
		{
			switch ( budowla.rodzajBudowli )
			{
				case OT_RodzajBudowli.smietnik:
					return new OTDM_PG_drawer( pg, _tr, null );
				case OT_RodzajBudowli.wiezaCisnien:
					return new OTDC_PG_drawer( pg, _tr, null );
				case OT_RodzajBudowli.wiezaPrzeciwpozarowa:
					return new OTDZ_PG_drawer( pg, _tr, null );
				case OT_RodzajBudowli.wiezaSzybuKopalnianego:
					return new OTDS_PG_drawer( pg, _tr, null );
				case OT_RodzajBudowli.wiezaWidokowa:
					return new OTDW_PG_drawer( pg, _tr, null );
				case OT_RodzajBudowli.zbiornikSilos:
					return new OTDB_PG_drawer( pg, _tr, null );
				case OT_RodzajBudowli.ruinaZabytkowa:
					return new OTDR_PG_drawer( pg, _tr, null );
				// scianaOporowa gets its presentation drawer directly here, while its feature
				// drawer comes from OTDN_drawersFactory.
				case OT_RodzajBudowli.scianaOporowa:
					return new OTDN_PG_drawer( pg, _tr, null );
				case OT_RodzajBudowli.innaBudowla:
					return new OTDI_PG_drawer( pg, _tr, null );
			}
			return null;
		}
		/// <summary>
		/// Every OT_BudynekNiewykazanyWEGIB gets OTBU_PG_drawer whatever its status. The feature
		/// path, by contrast, draws only istniejacy and wBudowie buildings, and uses OTBB_drawer
		/// for wBudowie.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, OT_BudynekNiewykazanyWEGIB budynek )
		{
			return new OTBU_PG_drawer( pg, _tr, featureFinder );
		}
		/// <summary>
		/// Mirrors the six EGB_RodzajBloku cases of the feature path. Any other value returns null.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, EGB_BlokBudynku blok )
		{
			switch ( blok.rodzajBloku )
			{
				case EGB_RodzajBloku.kondygnacjeNadziemne:
					return new EGBN_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajBloku.kondygnacjePodziemne:
					return new EGBP_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajBloku.lacznik:
					return new EGBL_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajBloku.nawis:
					return new EGBA_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajBloku.przejazdPrzezBudynek:
					return new EGBZ_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajBloku.inny:
					// The EGBY label drawer receives null instead of the finder.
					return new EGBY_PG_drawer( pg, _tr, null );
			}
			return null;
		}
		/// <summary>
		/// podpora gets one presentation drawer here, without the Point and Polygon split of the
		/// feature path. Every kind except podjazdDlaOsobNiepelnosprawnych passes the finder.
		/// </summary>
		FeatureDrawer Create( PrezentacjaGraficzna pg, EGB_ObiektTrwaleZwiazanyZBudynkiem otz )
		{
			switch ( otz.rodzaj )
			{
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.taras:
					return new EGBT_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek:
					return new EGBW_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.wiatrolap:
					return new EGBI_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.schody:
					return new EGBS_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.rampa:
					return new EGBR_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.podpora:
					return new EGBO_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.wjazdDoPodziemia:
					return new EGBJ_PG_drawer( pg, _tr, featureFinder );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych:
					// The EGBD label drawer receives null instead of the finder.
					return new EGBD_PG_drawer( pg, _tr, null );
			}
			return null;
		}
		/// <summary>
		/// Unlike the other overloads, an EGB object with no matching subtype does not return null:
		/// it falls back to EGIB_NoGraphics_drawer. Blocks and objects tied to buildings go to
		/// their own overloads, which can still return null for an unlisted kind or geometry.
		/// </summary>
		FeatureDrawer Create( EGB_OgolnyObiekt egib )
		{
			switch ( egib )
			{
				case EGB_PunktGraniczny pktGraniczny:
					return new EGPG_drawer( pktGraniczny, _tr );
				case EGB_DzialkaEwidencyjna dzialka:
					return new EGDE_drawer( dzialka, _tr );
				case EGB_JednostkaEwidencyjna jednostka:
					return new EGJE_drawer( jednostka, _tr );
				case EGB_ObrebEwidencyjny obreb:
					return new EGOE_drawer( obreb, _tr );
				case EGB_KonturUzytkuGruntowego kontur:
					return new EGUG_drawer( kontur, _tr );
				case EGB_KonturKlasyfikacyjny kontur:
					return new EGKK_drawer( kontur, _tr );
				case EGB_Budynek budynek:
					return new EGBU_drawer( budynek, _tr );
				case EGB_BlokBudynku blok:
					return Create( blok );
				case EGB_ObiektTrwaleZwiazanyZBudynkiem otz:
					return Create( otz );
			}
			return new EGIB_NoGraphics_drawer( egib, _tr );
		}

		/// <summary>
		/// Each listed kind maps to one drawer. The exception is podpora, which splits on the type
		/// of its geometry.
		/// </summary>
		FeatureDrawer Create( EGB_ObiektTrwaleZwiazanyZBudynkiem otz )
		{
			switch ( otz.rodzaj )
			{
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.taras:
					return new EGBT_drawer( otz, _tr );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek:
					return new EGBW_drawer( otz, _tr );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.wiatrolap:
					return new EGBI_drawer( otz, _tr );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.schody:
					return new EGBS_drawer( otz, _tr );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.podpora:
					if ( otz.geometria is global::BDOT500.DataModel.Geometry.Point )
						return new EGBO_Punkt_drawer( otz, _tr );
					if ( otz.geometria is global::BDOT500.DataModel.Geometry.Polygon )
						return new EGBO_Polygon_drawer( otz, _tr );
					// The break, rather than a return, sends a podpora whose geometry is neither
					// Point nor Polygon (including null) to the final return null.
					break;
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.rampa:
					return new EGBR_drawer( otz, _tr );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.wjazdDoPodziemia:
					return new EGBJ_drawer( otz, _tr );
				case EGB_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych:
					return new EGBD_drawer( otz, _tr );
			}
			return null;
		}

		/// <summary>
		/// Each of the six listed rodzajBloku values maps to one drawer, with no geometry check.
		/// Any other value returns null.
		/// </summary>
		FeatureDrawer Create( EGB_BlokBudynku bb )
		{
			switch ( bb.rodzajBloku )
			{
				case EGB_RodzajBloku.kondygnacjeNadziemne:
					return new EGBN_drawer( bb, _tr );
				case EGB_RodzajBloku.kondygnacjePodziemne:
					return new EGBP_drawer( bb, _tr );
				case EGB_RodzajBloku.lacznik:
					return new EGBL_drawer( bb, _tr );
				case EGB_RodzajBloku.nawis:
					return new EGBA_drawer( bb, _tr );
				case EGB_RodzajBloku.przejazdPrzezBudynek:
					return new EGBZ_drawer( bb, _tr );
				case EGB_RodzajBloku.inny:
					return new EGBY_drawer( bb, _tr );
			}
			return null;
		}
	}
}
