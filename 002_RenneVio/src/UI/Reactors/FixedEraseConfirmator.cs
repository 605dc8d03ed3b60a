using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using RenneVio.services.Cache;

namespace RenneVio.UI.Reactors
{
	/// <summary>
	/// Confirmator that always answers yes, never shows UI.
	/// </summary>
	class FixedEraseConfirmator : IEraseConfirmator
	{
		/// <summary>
		/// Used where erasing related objects should go ahead without asking.
		/// </summary>
		public bool Confirmed() => true;
	}
	/// <summary>
	/// Reactor keeping the features cache in step with erased entities.
	/// </summary>
	class FeaturesCacheReactor
	{
		static ObjectErasedEventHandler _objectErasedHandler;
		
		/// <summary>
		/// Attaches to the ObjectErased event of the database in the given document.
		/// </summary>
		internal static void Initialize(Document doc)
		{
			// Unlike the other reactors there is no null check, so a null document throws here.
			Database db = doc.Database;

			if (_objectErasedHandler == null)
				_objectErasedHandler = new ObjectErasedEventHandler(OnObjectErased);
			// Remove-then-add keeps a single subscription when Initialize runs more than once for
			// the same database.
			db.ObjectErased -= _objectErasedHandler;
			db.ObjectErased += _objectErasedHandler;
		}

		/// <summary>
		/// Removes the erased entity's features from the cache.
		/// </summary>
		static void OnObjectErased(object sender, ObjectErasedEventArgs e)
		{
			// Non-entity objects have no features cached under a handle, so they are ignored.
			if (!(e.DBObject is Entity ent))
				return;
			// The cache holds the entity's features under "<handle>_<index>"; all of them go.
			FeaturesCacheServices.RemoveByKey(ent.Handle.ToString());
		}
		static void OnObjectUnappended(object sender, ObjectEventArgs e)
		{
			FeaturesCacheServices.RemoveByKey((e.DBObject as Entity).Handle.ToString());
		}

		/// <summary>
		/// Called when a new feature is created.
		/// Stores the feature in the cache under the key it was saved with ("<handle>_<index>").
		/// </summary>
		internal static void OnFeatureCreated(object sender, global::BDOT500.GUI.Views.FeatureEventArgs e)
		{
			FeaturesCacheServices.Add(e.Handle, e.Feature);
		}
	}
}
