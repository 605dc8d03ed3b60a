/*
 * Clones the entity it is given, hides the clone, sets its colour index to 3 and adds it to the
 * drawing. It then runs the chained decorators on the clone rather than on the original.
 * DecorationComplete reports the clone, and Drawn returns only the clone's id, which is empty
 * before Decorate has run.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    /// <summary>
    /// dekorator powoduje sklonowanie wskazanej encji i wstawienie jej na rysunek
    /// sklonowana encja jest niewidoczna
    /// </summary>
	class DeCloneAsHiddenAxis: RenneVio.Decorators.Decorators
	{
		Entity Clone;
		public override ZwSoft.ZwCAD.Runtime.ErrorStatus Decorate(ZwSoft.ZwCAD.DatabaseServices.Entity entity, ref ZwSoft.ZwCAD.DatabaseServices.Transaction tr)
		{
			Clone = entity.Clone() as Entity;
			Clone.Visible = false;
			Clone.ColorIndex = 3;
			ZWDrawer.Add(Clone, tr);
            base.Decorate(Clone, ref tr);
			DecorationComplete?.Invoke(this, new EntityEventArgs(Clone, ref tr));
			// The result of base.Decorate is ignored, so this method returns OK either way.
			return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
		}

		public override ObjectIdCollection Drawn
		{
			get
			{
				ObjectIdCollection ids = new ObjectIdCollection();
				if (Clone != null) ids.Add(Clone.ObjectId);
				return ids;
			}
		}
	}
}
