/*
 * Label decorator for any SUPx code, given its text and code. Without explicit data it builds
 * label data for that same code, and it always adds the SUPx color.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
	internal class DeSup_Description : DeGESUTDescription
	{
		public DeSup_Description(TextProvider txt, string code)
			: this(txt, code, (DeDataLabel)new DeDataLabel_GES(code))
		{
		}

		public DeSup_Description(TextProvider txt, string code, DeDataLabel data)
			: base(1.5, txt, data, code)
		{
			Add(new DeSUPxColor());
		}
	}
	
}
