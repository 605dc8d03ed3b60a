/*
 * Wraps the feature data kept on a drawing entity in a Map_DataStoreByXRecord. ZW_Feature reads
 * all features and replaces one by type. ZW_PrezentacjaGraficzna moves the label points of a
 * graphic presentation feature and then saves through that replacement.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;


using NetTopologySuite.Geometries;

using System.Collections.Generic;

using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

using ZWLibrary;

using RenneVio.services;

namespace RenneVio.model
{
	public class ZW_Feature
	{
		protected Transaction tr;
		protected Map_DataStoreByXRecord DataStore;

		public ZW_Feature(Entity e,Transaction tr)
		{
			this.tr = tr;
			DataStore = new Map_DataStoreByXRecord(e, tr);
		}
		/// <summary>
		/// The entity is opened ForRead; an id that is not an Entity passes null on.
		/// </summary>
		public ZW_Feature(ObjectId id, Transaction tr) : this(tr.GetObject(id, OpenMode.ForRead) as Entity,tr)
		{
		}
		public static bool HasFeatures(ObjectId id, Transaction tr)
		{ 
			return  new Map_DataStoreByXRecord(id, tr).Get() != null;
		}
		static ZWLibrary.IZWLogger log = new RenneVioLogger_Command();

		public List<FeatureBase> Features
		{
			get {
				return DataStore.GetAllFeatures();
				}
		}
		/// <summary>
		/// Only the first feature of the same runtime type is replaced; with no match, data is not
		/// added and the old list is saved back. The store is cleared before the full list is
		/// saved.
		/// </summary>
		public ErrorStatus Update(FeatureBase data)
		{
			var fs = Features;
			int index = fs.FindIndex(f => f.GetType() == data.GetType());
			if (index != -1)
			{
				fs[index] = data;
			}
			DataStore.RemoveFeatures();
			ErrorStatus res = DataStore.Save(fs);
			if (res != ErrorStatus.OK)
			{
				return res;
			}
			return ErrorStatus.OK;
		}
	}

	class ZW_PrezentacjaGraficzna : ZW_Feature
	{
		public ZW_PrezentacjaGraficzna(Entity e,Transaction tr) : base(e,tr)
		{ }
		/// <summary>
		/// Labels whose point lies within 0.00001 of oldPos move to position, with x and y passed
		/// through CoordinatesUnificator, and take the new rotation. Nothing happens if the stored
		/// feature is not PrezentacjaGraficzna.
		/// </summary>
		internal void PrzesunEtykiete(Point3d oldPos, Point3d position, double rotation)
		{
			var oldpx = new NetTopologySuite.Geometries.Point(oldPos.X, oldPos.Y, oldPos.Z);
			var pg = DataStore.Get() as PrezentacjaGraficzna;
			if (pg is null)
				return;
			pg.etykiety.ForEach(e =>
			{
				if ((e.geometria as global::BDOT500.DataModel.Geometry.Point).Geometry.Distance(oldpx) < 0.00001)
				{
					global::BDOT500.DataModel.Geometry.Point p = e.geometria as global::BDOT500.DataModel.Geometry.Point;

					double x = position.X;
					double y = position.Y;
					services.CRC.CoordinatesUnificator.Unify(ref x,ref y);

					p.Geometry = new NetTopologySuite.Geometries.Point(x, y, position.Z);
					e.katObrotu = rotation;
				}
			}
			);
			// Saved even when no label matched.
			Update(pg);
		}
		public string ReferencedId
		{
			get { return global::BDOT500.Services.ID_Reader.Get(DataStore.Get()); }
		}
	}
}
