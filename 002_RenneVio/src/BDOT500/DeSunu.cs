/*
 * Defines drawing of SUNU objects, which can be polygons or points. It covers a polygon decorator,
 * a data class that turns a selected entity into point, surface or line geometry, drawers for
 * stored features in either form, and a presentation drawer. The presentation drawer chooses point
 * or polygon from the presentation's first geometry, or from the referenced feature's geometry
 * when the presentation has none. It labels each label with x, and every decorator adds the SUNx
 * color.
 */
using BDOT500.DataModel.GESUT;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using RenneVio.Decorators;
using Polyline = ZwSoft.ZwCAD.DatabaseServices.Polyline;

namespace RenneVio.BDOT500
{
	internal class DeSunu : DeGESUTPoligon
	{
		public DeSunu()
			: this((DeData)new DeDataGESSUNx("SUNU"))
		{
		}

		public DeSunu(GES_UrzadzenieNiezidentyfikowane feature)
			: this((DeData)new DeDataFixedGESSUN(feature, "SUNU"))
		{
		}

		public DeSunu(global::BDOT500.DataModel.PrezentacjaGraficzna pg)
			: this((DeData)new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUNU"))
		{
		}

		public DeSunu(DeData data)
			: base(LineWeight.LineWeight018, "SUNU", data)
		{
			Add(new DeSUNxColor());
		}
	}

	internal class DeDataSunu : DeDataGESSUNx
	{
		public DeDataSunu()
			: base("SUNU")
		{
		}

		protected override string kod => "SUNU";

        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                // Block references become points, closed polylines become surfaces and other
                // polylines become lines. The closed test must come first, since the open test
                // matches any polyline. Any other entity gives null.
                if(e is BlockReference)
                {
                    var p = e as BlockReference;
                    return geometryProvider.Point(p);
                }

                if (e is Polyline x && x != null && x.Closed)
                        return geometryProvider.Surface(x);

                if (e is Polyline y && y != null)
                    return geometryProvider.Line(y);

                return null;
            }
        }
    }

	internal class SUNU_drawer : SUNx_Linear_drawer
	{
		public SUNU_drawer(GES_UrzadzenieNiezidentyfikowane feature, Transaction tr)
			: base(feature, tr)
		{
		}

		protected override Decorator format => new DeSunu(bn as GES_UrzadzenieNiezidentyfikowane);
    }

	internal class SUNU_point_drawer : SUNx_Symbol_drawer
	{
		public SUNU_point_drawer(GES_UrzadzenieNiezidentyfikowane feature, Transaction tr)
			: base(feature, tr)
		{
		}

		protected override Decorator format => new DeSunuPunkt(bn as GES_UrzadzenieNiezidentyfikowane);
    }

	internal class SUNU_PG_drawer : SUNx_PG_drawer
	{
		public SUNU_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder)
			: base(feature, tr, "SUNU", refFinder)
		{
		}

		protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
		{
			// Uses null label data with the transaction. Justification is taken from the label
			// record along with position and rotation.
			DeSunu_Description deEtykieta = new DeSunu_Description(Tr);
			deEtykieta.Position = Position(etykieta);
			deEtykieta.Justification = new JustificationProvider(etykieta.justyfikacja);
			deEtykieta.Rotation = new RotationProvider(etykieta.katObrotu);
			deEtykieta.Content = new FixedText("x");
			return deEtykieta;
		}

		protected override Decorator format
		{
			get
			{
				// Only the first geometry is used. With none, the referenced feature's geometry
				// decides, and if the reference is not IGeometrable the result is null.
				if (prezentacja.geometrie.Count > 0)
				{
					return formatof(prezentacja.geometrie[0]);
				}
				if (referenced is global::BDOT500.DataModel.IGeometrable)
				{
					var geom = ((global::BDOT500.DataModel.IGeometrable)referenced).geometria;
					return formatof(geom);
				}
				return null;
			}
		}

		protected Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
		{
			// Any geometry that is not a Point, including null, gets the polygon decorator.
			if (geom is global::BDOT500.DataModel.Geometry.Point)
			{
				return (Decorator)new DeSunuPunkt(prezentacja);
			}
			return (Decorator)new DeSunu(prezentacja);
		}
	}
}
