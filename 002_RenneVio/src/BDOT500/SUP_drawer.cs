/*
 * Base drawer for SUPx features. Draw hands the feature's geometry to the linear drawer, and a
 * point is drawn as a block reference inserted into the current space. That block is then
 * decorated with format and its id is recorded in Drawn. The block definition comes from format's
 * point type, so format must be a DePunkt for point drawing.
 */
using RenneVio.services;
using RenneVio.services.CRC;
using BDOT500.DataModel.GESUT;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using BDOT500.Model;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
	internal abstract class SUP_drawer : OT_Linear_drawer
	{
		protected BlockReference symbol;

		protected GES_InneUrzadzeniaTowarzyszace urzadzenie => bn as GES_InneUrzadzeniaTowarzyszace;

        public SUP_drawer(GES_InneUrzadzeniaTowarzyszace feature, Transaction tr)
			: base(feature, tr)
		{
		}

		public override ErrorStatus Draw()
		{
			return ((OT_Linear_drawer)this).Draw(urzadzenie.geometria);
		}

		public virtual ErrorStatus Draw(global::BDOT500.DataModel.Geometry.Point px)
		{
			ZwSoft.ZwCAD.Geometry.Point3d position = CoordinatesUnificator.Get(px.Geometry);
			symbol = new BlockReference(position, Definition(ref Tr));
			ZWLibrary.IBlockInserter zwl = new ZWLibrary.BlockInserter(symbol, space, Tr);
			var result = zwl.Insert();
			// A failed insert or decoration returns its status at once, and the id is then not
			// added to Drawn. After a failed decoration, the block has already been inserted.
			if (result != ErrorStatus.OK)
			{
				return result;
			}
			result = format.Decorate(symbol, ref Tr);
			if (result != ErrorStatus.OK)
			{
				return result;
			}
			Drawn.Add(symbol.Id);
			return ErrorStatus.OK;
		}

		protected ObjectId space => ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;

		protected virtual ObjectId Definition(ref Transaction tr)
		{
			return RenneVio.model.ZW_BDOT_Punkt.Definition((format as DePunkt).Punkt, ref tr);
		}
	}
}
