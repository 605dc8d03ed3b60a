/*
 * Defines how SUKW objects are drawn: a point symbol decorator, a data class that turns a selected
 * drawing entity into geometry, a label decorator with the fixed text k, and two drawers. One
 * drawer picks the decorator for a stored feature. The other handles a graphic presentation and
 * also builds a label decorator for each of its labels.
 */
using BDOT500.DataModel.GESUT;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using RenneVio.Decorators;
using BDOT500.Model;
using BDOT500;
using Polyline = ZwSoft.ZwCAD.DatabaseServices.Polyline;

namespace RenneVio.BDOT500
{
	internal class DeSukwPunkt : DePunkt
	{
		public DeSukwPunkt()
			: this((DeData)new DeDataSukw())
		{
		}

		/// <summary>
		/// Each other DeSukwPunkt constructor ends here. The as-cast gives null if the SUKW entry
		/// in the shared points repository is not a BDOT_Punkt. The color and a SUKW attribute
		/// holding k are then added.
		/// </summary>
		public DeSukwPunkt(DeData data)
			: base(PlugInApplication.pointsRepo.Get("SUKW") as BDOT_Punkt, data, "SUKW")
		{
			Add(new DeSUKxColor());
			Add(new DeAttribute("SUKW", new FixedText("k")));
		}

		public DeSukwPunkt(GES_UrzadzeniaSiecKanalizacyjna feature)
			: this((DeData)new DeDataFixedGESSUK(feature, "SUKW"))
		{
		}

		public DeSukwPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg)
			: this((DeData)new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKW"))
		{
		}
	}

	internal class DeDataSukw : DeDataGESSUKx
	{
		public DeDataSukw(): base(GES_RodzajUrzadzKanal.zasuwaZawor,"SUKW")
		{
		}

		protected override string kod => "SUKW";

        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                if(e is BlockReference)
                {
                    var p = e as BlockReference;
                    return geometryProvider.Point(p);
                }

                // Closed polylines must be tested before the open-line case, because the next test
                // matches every polyline.
                if (e is Polyline x && x != null && x.Closed)
                        return geometryProvider.Surface(x);

                if (e is Polyline y && y != null)
                    return geometryProvider.Line(y);

                return null;
            }
        }
    }

    internal class SUKW_point_drawer : SUKx_Symbol_drawer
	{
		public SUKW_point_drawer(GES_UrzadzeniaSiecKanalizacyjna feature, Transaction tr)
			: base(feature, tr)
		{
		}

		protected override Decorator format => new DeSukwPunkt(bn as GES_UrzadzeniaSiecKanalizacyjna);
    }

	internal class DeSukw_Description : DeGESUTDescription
	{
		public DeSukw_Description()
			: this((DeDataLabel)new DeDataLabel_GES("SUKW"))
		{
		}

		public DeSukw_Description(DeDataLabel data)
			: base(1.5, (TextProvider)new FixedText("k"), data, "SUKW")
		{
			Add(new DeSUKxColor());
		}
	}

	internal class SUKW_PG_drawer : SUKx_PG_drawer
	{
		public SUKW_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null)
			: base(feature, tr, "SUKW", refFinder)
		{
		}

		protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
		{
			// The geometry argument is not consulted, so every presentation gets the point
			// decorator.
			return (Decorator)new DeSukwPunkt(prezentacja);
		}

		protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
		{
			// The default SUKW label data is used. Only position, rotation and the transaction are
			// set here.
			DeSukw_Description deEtykieta = new DeSukw_Description();
			deEtykieta.Position = Position(etykieta);
			deEtykieta.Rotation = new RotationProvider(etykieta.katObrotu);
			deEtykieta.tr = Tr;
			return deEtykieta;
		}
	}
}
