/*
 * Finds the block definition for a point's code. An existing block of that name is reused;
 * otherwise the block is imported from the point's Path file into the active document's database
 * within the given transaction. Failures print the status and return ObjectId.Null.
 */
using BDOT500.Model;


using NetTopologySuite.Geometries;


using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

using ZWLibrary;

using static BDOT500.Model.BDOT_Punkt;

namespace RenneVio.model
{
	static class ZW_BDOT_Punkt
	{
		public static ObjectId Definition(this BDOT_Punkt punkt,ref Transaction tr)
		{
			if (Blocks.Has( punkt.kod))
			{
				return Blocks.ByName(punkt.kod,tr).ObjectId;
			}
			var db = Application.DocumentManager.MdiActiveDocument.Editor.Document.Database;
			ObjectId recordId = ObjectId.Null;
			ErrorStatus err = BlockImporter.Import(punkt.Path, punkt.kod, db,tr, ref recordId);
			if (err == ErrorStatus.OK)
			{
				return recordId;
			}
			else if (err == ErrorStatus.MissingSourceFile)
			{
				ZWPrinter.Print(err);
				ZWPrinter.Print(punkt.Path);
				return ObjectId.Null;
			}
			else if ((int)err == 379)
			{
				// For this status the import is retried through the BlockImporter instance method,
				// which takes no block name.
				var importer = new BlockImporter();
				err = importer.Import(punkt.Path, db, tr, out recordId);
				if (err != ErrorStatus.OK)
				{
					ZWPrinter.Print(err);
					return ObjectId.Null;
				}
			}
			// For any other status, the id left by the first import is returned.
			return recordId;
		}
	}
}
