using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Library;
using RenneVio.Decorators;
using ZWLibrary;

namespace RenneVio.Commands
{
	/// <summary>
	/// Gis_cmd_DrawLine variant that additionally requires the drawn polyline
	/// to have at least three vertices.
	/// </summary>
	class Gis_cmd_DrawLineWithAtLeast3Vertices : Gis_cmd_DrawLine
	{
		public Gis_cmd_DrawLineWithAtLeast3Vertices(Decorator decorator, ITextProvider ts) : this(ts.get("IDS_DrawPolyline_KWORD"), decorator,  ts) { }
		public Gis_cmd_DrawLineWithAtLeast3Vertices(string kword, Decorator decorator, ITextProvider ts) : base(kword, decorator, ts) { }

		/// <summary>
		/// Rejects polylines with fewer than three vertices, erasing the one just drawn, and prints
		/// the message; InvalidInput lets the caller reprompt.
		/// </summary>
		protected override ErrorStatus ValidateDrawed()
		{
			if (!hasAtLeast3Vertices(true))
			{
				ZWPrinter.Print("\n" + texts.get("IDS_PickPolygon_LessThan3Vertices"));
				return ErrorStatus.InvalidInput;
			}
			return ErrorStatus.OK;
		}
	}
}
