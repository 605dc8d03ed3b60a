/*
 * Defines drawing of SUNP linear objects. It covers a polygon decorator, a double-line decorator
 * sized from the diameter, and a label decorator whose text is x followed by the diameter. It also
 * has two drawers for stored features and one for graphic presentations. The presentation drawer
 * finds its feature through the reference finder, reads its diameter for the label text, and draws
 * the presentation as a polygon. Every decorator adds the SUNx color.
 */
using RenneVio.services;
using RenneVio.services.Drawers;
using BDOT500.DataModel.GESUT;
using BDOT500.Services.FeaturesProviders;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using BDOT500.DataModel;

namespace RenneVio.BDOT500
{
	internal class DeSunp : DeGESUTPoligon
	{
		/// <summary>
		/// The diameter goes to the default data object, and null is passed on as it is.
		/// </summary>
		public DeSunp(int? srednica)
			: this((DeData)new DeDataGESSUNP(srednica))
		{
		}

		public DeSunp(GES_PrzewodNiezidentyfikowany feature)
			: this((DeData)new DeDataFixedGESSUNP(feature, "SUNP"))
		{
		}

		public DeSunp(global::BDOT500.DataModel.PrezentacjaGraficzna pg)
			: this((DeData)new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUNP"))
		{
		}

		public DeSunp(DeData data)
			: base(LineWeight.LineWeight018, "SUNP", data)
		{
			Add(new DeSUNxColor());
		}
	}

	internal class DeSunpDouble : DeGESUTDoubleLine
	{
		/// <summary>
		/// The width is the diameter in cm, as millimetres times the map scale, the way the line
		/// commands compute it.
		/// </summary>
		public DeSunpDouble(int? srednica)
			: base(LineWeight.LineWeight018, (srednica ?? 0) * 10 * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleDigit, "SUNP", (DeData)new DeDataGESSUNP(srednica))
		{
			// Width example: srednica 25 with ScaleDigit 2 gives 25 * 10 * 2 = 500. A null
			// diameter gives 0.
			initDecorators();
		}

		public DeSunpDouble(GES_PrzewodNiezidentyfikowany feature)
			: base(LineWeight.LineWeight018, (feature.srednica ?? 0) * 10 * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleDigit, "SUNP", (DeData)new DeDataFixedGESSUNP(feature, "SUNP"))
		{
			initDecorators();
		}

		protected override void initDecorators()
		{
			base.initDecorators();
			Add(new DeSUNxColor());
		}
	}

	internal class DeSunp_Description : DeLineDescription
	{
		/// <summary>
		/// Label text example: DiameterInCM 15 gives x15, and 0 gives x0.
		/// </summary>
		public DeSunp_Description(int DiameterInCM)
			: base(1.5, (TextProvider)new FixedText("x" + DiameterInCM), "SUNP")
		{
			Add(new DeSUNxColor());
		}

		public DeSunp_Description(int DiameterInCM, global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr)
			: this(DiameterInCM, (DeDataLabel)new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUNP"),tr)
		{
		}

		public DeSunp_Description(int DiameterInCM, Transaction tr)
			: this(DiameterInCM, (DeDataLabel)new DeNullDataLabel(),tr)
		{
		}

		/// <summary>
		/// The transaction is stored after the chained constructor has built the text and color.
		/// </summary>
		public DeSunp_Description(int DiameterInCM, DeDataLabel data, Transaction tr)
			: this(DiameterInCM, data)
		{
			this.tr = tr;
		}

		public DeSunp_Description(int DiameterInCM, DeDataLabel data)
			: base(1.5, (TextProvider)new FixedText("x" + DiameterInCM), data, "SUNP")
		{
			Add(new DeSUNxColor());
		}
	}

	internal class SUNP_drawer : SUNP_Linear_drawer
	{
		public SUNP_drawer(GES_PrzewodNiezidentyfikowany feature, Transaction tr)
			: base(feature, tr)
		{
		}

		protected override Decorator format => new DeSunp(bn as GES_PrzewodNiezidentyfikowany);
    }

	internal class SUNP_DoubleLine_drawer : SUNP_Linear_drawer
	{
		public SUNP_DoubleLine_drawer(GES_PrzewodNiezidentyfikowany feature, Transaction tr)
			: base(feature, tr)
		{
		}

		protected override Decorator format => new DeSunpDouble(bn as GES_PrzewodNiezidentyfikowany);
    }

	internal class SUNP_PG_drawer : Complex_PG_drawer
	{
		/// <summary>
		/// Looked up again through the finder on every access.
		/// </summary>
		protected virtual GES_PrzewodNiezidentyfikowany przewod => base._refFinder.Get() as GES_PrzewodNiezidentyfikowany;

        /// <summary>
        /// A null feature or diameter gives just x, while a diameter of 40 gives x40.
        /// </summary>
        private TextProvider content => new FixedText("x" + (przewod?.srednica?.ToString() ?? ""));

		/// <summary>
		/// The finder must be a ReferencedFinderById. Here it is pointed at the presentation's
		/// reference before any lookup of przewod. With another finder type the cast gives null and
		/// the assignment throws.
		/// </summary>
		public SUNP_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder)
			: base(feature, tr, "SUNP", refFinder)
		{
			(base._refFinder as ReferencedFinderById).Referenced = prezentacja.Referenced;
		}

		protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
		{
			// The 0 fallback only affects the constructor's text x0, which Content then replaces,
			// so a missing diameter shows as x.
			int srednica = przewod?.srednica ?? 0;
			return new DeSunp_Description(srednica, Tr)
			{
				Position = Position(etykieta),
				Justification = new JustificationProvider(etykieta.justyfikacja),
				Rotation = new RotationProvider(etykieta.katObrotu),
				Content = content
			};
		}

		protected override Decorator format => new DeSunp(prezentacja);
    }
}
