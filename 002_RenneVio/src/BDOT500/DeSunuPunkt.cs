/*
 * Point decorator for SUNU. Every constructor ends in the DeData one, which takes the SUNU block
 * from the points repository and adds the SUNx color and a SUNU attribute reading x. Its default
 * data is DeDataSunu, which turns a selected block reference into point geometry.
 */
using BDOT500.DataModel.GESUT;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Model;

namespace RenneVio.BDOT500
{
	internal class DeSunuPunkt : DePunkt
	{
		public DeSunuPunkt()
			: this((DeData)new DeDataSunu())
		{
		}

		public DeSunuPunkt(GES_UrzadzenieNiezidentyfikowane feature)
			: this((DeData)new DeDataFixedGESSUN(feature, "SUNU"))
		{
		}

		public DeSunuPunkt(DeData data)
			: base(PlugInApplication.pointsRepo.Get("SUNU") as BDOT_Punkt, data, "SUNU")
		{
			Add(new DeSUNxColor());
			Add(new DeAttribute("SUNU", new FixedText("x")));
		}

		public DeSunuPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg)
			: this((DeData)new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUNU"))
		{
		}
	}
}
