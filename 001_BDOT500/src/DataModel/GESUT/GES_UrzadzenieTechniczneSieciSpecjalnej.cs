/*
 * Stores the kind of a special-network device, defaulting to urzadzenieTechniczne when no kind is
 * given, and defines an enum whose members carry single-letter Znak codes.
 */
namespace BDOT500.DataModel.GESUT {
	public class GES_UrzadzenieTechniczneSieciSpecjalnej : GES_UrzadzenieZwiazaneZPrzewodami {
		public GES_RodzajUrzadzSpecj rodzajUrzadzenia;

		public GES_UrzadzenieTechniczneSieciSpecjalnej() {
			rodzajUrzadzenia = GES_RodzajUrzadzSpecj.urzadzenieTechniczne;
		}

		public GES_UrzadzenieTechniczneSieciSpecjalnej(GES_RodzajUrzadzSpecj rodzajUrzadzenia) {
			this.rodzajUrzadzenia = rodzajUrzadzenia;
		}
	}

	public enum GES_RodzUrzadTowLiniowe {
		[Znak("L")]
		kanalTechnologiczny,
		[Znak("O")]
		obudowaOchronna
	}
}
