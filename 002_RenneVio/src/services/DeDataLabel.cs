/*
 * Stores a label as a graphic presentation feature linked to the object it describes. The label
 * point and rotation come from a block reference or MText. Subclasses supply the concrete
 * PrezentacjaGraficzna. SetReferenced must be called before Decorate, because FeatureData reads
 * Referenced.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using System;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    using RenneVio.model;
    using RenneVio.services;

    abstract class DeDataLabel : DeData
	{
		string _kod;
		ZW_PrezentacjaGraficzna Referenced;

		public DeDataLabel(string k = "")
		{
			this._kod = k;
		}

		protected override FeatureBase FeatureData
		{
			get
			{
				Etykieta etykieta = new Etykieta(geometry as Point) { justyfikacja = 7 };
				// Only block references and MText carry a rotation. For other entities katObrotu
				// keeps its default.
				if (e is BlockReference) etykieta.katObrotu = (e as BlockReference).Rotation;
				else if (e is MText) etykieta.katObrotu = (e as MText).Rotation;
				string id = geometryProvider.CreateId();
				PrezentacjaGraficzna pg = createPrezentacjaGraficzna(id, etykieta);
				pg.kodObiektu = kod;
				// The link targets the referenced object's id, so the label points at the feature
				// it presents.
				pg.obiektPrzedstawiany = new Link(Referenced.ReferencedId, "simple", false);
				return pg;
			}
		}

		protected abstract PrezentacjaGraficzna createPrezentacjaGraficzna(string id, Etykieta e);

		protected override string kod { get { return _kod; } }

		public override GeometryBase geometry
		{
			get
			{
				if (e is BlockReference) return geometryProvider.Point(e as BlockReference);
				else if (e is MText) return geometryProvider.Point(e as MText);
				// Entities other than a block reference or MText have no label point.
				return null;
			}
		}

		/// <summary>
		/// This overload accepts only EntityEventArgs and passes its entity and transaction on.
		/// </summary>
		internal void SetReferenced(EventArgs e)
		{
            EntityEventArgs args = e as EntityEventArgs;
            SetReferenced(args.entity,args.tr);
        }

        internal void SetReferenced(Entity e, Transaction tr)
        {
            this.Referenced = new ZW_PrezentacjaGraficzna(e, tr);
        }

        
	}
}
