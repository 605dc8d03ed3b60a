/*
 * Base decorator that writes a feature's data to an entity as an XRecord. Decorate stores the
 * entity and transaction and then saves FeatureData, which subclasses build from kod and geometry.
 * Save has an event handler signature, so it can be attached to another decorator's
 * EntityEventArgs event.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    using RenneVio.services;

    public abstract class DeData : Decorator
	{
		protected Entity e;
		protected Transaction tr;
		protected abstract string kod { get; }		
		public abstract GeometryBase geometry { get; }
		protected GeometryProviderFromEntities geometryProvider = new GeometryProviderFromEntities();		

		public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
		{			
			DecorationWillStart?.Invoke(this, new EntityEventArgs(entity, ref tr));			
			// The entity and transaction are stored before FeatureData is read, because subclass
			// geometry is computed from e.
			e = entity;
			this.tr = tr;
			Map_DataStoreByXRecord existing = new Map_DataStoreByXRecord(entity, tr);			
			return existing.Save(FeatureData);
		}

		protected virtual FeatureBase FeatureData { get { return new global::BDOT500.Services.FeatureDataGenerator(kod, geometry).Get(); } }

		public void Save(object sender, EventArgs e)
		{
			EntityEventArgs args = e as EntityEventArgs;
			// Save only works with EntityEventArgs. Any other EventArgs leaves args null.
			Decorate(args.entity, ref args.tr);
		}

	}
}
