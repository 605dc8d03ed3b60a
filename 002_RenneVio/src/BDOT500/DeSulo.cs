/*
 * Defines how SULL and SULO linear objects are drawn, in two largely parallel sets of classes that
 * differ in code and in the kind value of their default data. Each code has a polygon decorator, a
 * double-line decorator whose width comes from a diameter, drawers that pick one of these for a
 * stored feature, and a drawer for graphic presentations. Only SULL has a label decorator; the
 * SULO presentation drawer produces no label. Every decorator adds the SULx color.
 */
using BDOT500.DataModel.GESUT;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using RenneVio.services.Drawers;
using RenneVio.Decorators;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
	/// <summary>
	/// Each constructor ends in the DeData one, which sets LineWeight018 and adds the SULx color.
	/// The other constructors only choose the data object.
	/// </summary>
	internal class DeSull : DeGESUTPoligon
	{
		public DeSull()
			: this((DeData)new DeDataGESSULx(GES_RodzUrzadzTowLiniowe.kanalTechnologiczny,"SULL"))
		{
		}

		public DeSull(DeData data)
			: base(LineWeight.LineWeight018, "SULL", data)
		{
			Add(new DeSULxColor());
		}

		public DeSull(GES_UrzadzeniaTowarzyszaceLiniowe feature)
			: this((DeData)new DeDataFixedGESSUL(feature, "SULL"))
		{
		}

		public DeSull(global::BDOT500.DataModel.PrezentacjaGraficzna pg)
			: this((DeData)new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SULL"))
		{
		}
	}

	internal class DeSullDouble : DeGESUTDoubleLine
	{
		/// <summary>
		/// For a stored feature: its diameter in cm, as millimetres times the map scale (as the
		/// command computes it), with the feature kept as fixed data.
		/// </summary>
		public DeSullDouble(GES_UrzadzeniaTowarzyszaceLiniowe feature)
			: base(LineWeight.LineWeight018, (feature.srednica ?? 0) * 10 * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleDigit, "SULL", (DeData)new DeDataFixedGESSUL(feature, "SULL"))
		{
			// Example of the width passed above: srednica 30 with ScaleDigit 2 gives 30 * 10 * 2 =
			// 600. A missing diameter gives 0.
			initDecorators();
		}

		/// <summary>
		/// The width is taken as already scaled, so a caller wanting the same result as the feature
		/// form must apply diameter * 10 * ScaleDigit itself.
		/// </summary>
		public DeSullDouble(double scaledDiameter)
			: base(LineWeight.LineWeight018, scaledDiameter, "SULL", (DeData)new DeDataGESSULx(GES_RodzUrzadzTowLiniowe.kanalTechnologiczny, "SULL"))
		{
			initDecorators();
		}

		protected override void initDecorators()
		{
			// Base decorators come first, then the color is added on top of them.
			base.initDecorators();
			Add(new DeSULxColor());
		}
	}

	internal class DeSull_Description : DeLineDescription
	{
		public DeSull_Description(int DiameterInCM, TextProvider txts)
			: base(1.5, txts, "SULL")
		{
			Add(new DeSULxColor());
		}

		public DeSull_Description(int DiameterInCM, DeDataLabel data, TextProvider txts)
			: base(1.5, txts, data, "SULL")
		{
			Add(new DeSULxColor());
		}

		public DeSull_Description(int DiameterInCM, global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr)
			: this(DiameterInCM,(DeDataLabel)new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SULL"),tr)
		{
		}

		/// <summary>
		/// Starts with an empty fixed text and stores the transaction after the chained constructor
		/// has run. Callers set Content afterwards, as the presentation drawer does.
		/// </summary>
		public DeSull_Description(int DiameterInCM, DeDataLabel data, Transaction tr)
			: this(DiameterInCM, data, (TextProvider)new FixedText(""))
		{
			this.tr = tr;
		}

		/// <summary>
		/// Without label data, a DeNullDataLabel is used.
		/// </summary>
		public DeSull_Description(int DiameterInCM, Transaction tr)
			: this(DiameterInCM, (DeDataLabel)new DeNullDataLabel(), tr)
		{
		}
	}

	internal class SULL_drawer : SULx_Linear_drawer
	{
		public SULL_drawer(GES_UrzadzeniaTowarzyszaceLiniowe feature, Transaction tr)
			: base(feature, tr)
		{
		}

		/// <summary>
		/// format builds a new decorator on each access. The feature is cast from bn and is null if
		/// bn has another type.
		/// </summary>
		protected override Decorator format => new DeSull(bn as GES_UrzadzeniaTowarzyszaceLiniowe);
    }

	internal class SULL_DoubleLine_drawer : SULx_Linear_drawer
	{
		public SULL_DoubleLine_drawer(GES_UrzadzeniaTowarzyszaceLiniowe feature, Transaction tr)
			: base(feature, tr)
		{
		}

		/// <summary>
		/// Same as SULL_drawer, except that the feature is drawn as a double line whose width comes
		/// from its diameter.
		/// </summary>
		protected override Decorator format => new DeSullDouble(bn as GES_UrzadzeniaTowarzyszaceLiniowe);
    }

	internal class SULL_PG_drawer : Complex_PG_drawer
	{
		/// <summary>
		/// Resolved through the reference finder on every access. It is null when the finder
		/// returns something of another type.
		/// </summary>
		protected virtual GES_UrzadzeniaTowarzyszaceLiniowe urzadzenie => base._refFinder.Get() as GES_UrzadzeniaTowarzyszaceLiniowe;

        private TextProvider content => new FixedText("KT");

		public SULL_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder)
			: base(feature, tr, "SULL", refFinder)
		{
		}

		protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
		{
			// A missing device or diameter gives 0 here. The label's text is then replaced by the
			// fixed KT from content, while position, justification and rotation come from the
			// label record.
			int srednica = urzadzenie?.srednica ?? 0;
			return new DeSull_Description(srednica, Tr)
			{
				Position = Position(etykieta),
				Justification = new JustificationProvider(etykieta.justyfikacja),
				Rotation = new RotationProvider(etykieta.katObrotu),
				Content = content
			};
		}

		/// <summary>
		/// SULL presentations are always drawn as a polygon, never as a double line.
		/// </summary>
		protected override Decorator format => new DeSull(prezentacja);
    }

	internal class DeSulo : DeGESUTPoligon
	{
		public DeSulo()
			: this((DeData)new DeDataGESSULx(GES_RodzUrzadzTowLiniowe.obudowaOchronna,"SULO"))
		{
		}

		public DeSulo(DeData data)
			: base(LineWeight.LineWeight018, "SULO", data)
		{
			Add(new DeSULxColor());
		}

		public DeSulo(GES_UrzadzeniaTowarzyszaceLiniowe feature)
			: this((DeData)new DeDataFixedGESSUL(feature, "SULO"))
		{
		}

		public DeSulo(global::BDOT500.DataModel.PrezentacjaGraficzna pg)
			: this((DeData)new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SULO"))
		{
		}
	}

	/// <summary>
	/// Double-line decorator for SULO, built like DeSullDouble but with kind obudowaOchronna in its
	/// default data.
	/// </summary>
	internal class DeSuloDouble : DeGESUTDoubleLine
	{
		/// <summary>
		/// For a stored feature: its diameter in cm, as millimetres times the map scale (as the
		/// command computes it), with the feature kept as fixed data.
		/// </summary>
		public DeSuloDouble(GES_UrzadzeniaTowarzyszaceLiniowe feature)
			: base(LineWeight.LineWeight018, (feature.srednica ?? 0) * 10 * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleDigit, "SULO", (DeData)new DeDataFixedGESSUL(feature, "SULO"))
		{
			initDecorators();
		}

		public DeSuloDouble(double scaledDiameter)
			: base(LineWeight.LineWeight018, scaledDiameter, "SULO", (DeData)new DeDataGESSULx(GES_RodzUrzadzTowLiniowe.obudowaOchronna, "SULO"))
		{
			initDecorators();
		}

		protected override void initDecorators()
		{
			base.initDecorators();
			Add(new DeSULxColor());
		}
	}

	internal class SULO_drawer : SULx_Linear_drawer
	{
		public SULO_drawer(GES_UrzadzeniaTowarzyszaceLiniowe feature, Transaction tr)
			: base(feature, tr)
		{
		}

		protected override Decorator format => new DeSulo(bn as GES_UrzadzeniaTowarzyszaceLiniowe);
    }

	internal class SULO_DoubleLine_drawer : SULx_Linear_drawer
	{
		public SULO_DoubleLine_drawer(GES_UrzadzeniaTowarzyszaceLiniowe feature, Transaction tr)
			: base(feature, tr)
		{
		}

		protected override Decorator format => new DeSuloDouble(bn as GES_UrzadzeniaTowarzyszaceLiniowe);
    }

	internal class SULO_PG_drawer : Complex_PG_drawer
	{
		protected virtual GES_UrzadzeniaTowarzyszaceLiniowe urzadzenie => base._refFinder.Get() as GES_UrzadzeniaTowarzyszaceLiniowe;

        public SULO_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder)
			: base(feature, tr, "SULO", refFinder)
		{
		}

		protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
		{
			// No label decorator is produced for SULO labels.
			return null;
		}

		/// <summary>
		/// SULO presentations are always drawn as a polygon.
		/// </summary>
		protected override Decorator format => new DeSulo(prezentacja);
    }
}
