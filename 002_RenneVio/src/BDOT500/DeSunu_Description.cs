/*
 * Label decorator for SUNU with the fixed text x and the SUNx color. Every constructor ends in the
 * one taking DeDataLabel. The forms taking a transaction store it afterwards and fall back to a
 * DeNullDataLabel, while the parameterless form uses SUNU label data.
 */
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
	internal class DeSunu_Description : DeGESUTDescription
	{
		public DeSunu_Description()
			: this((DeDataLabel)new DeDataLabel_GES("SUNU"))
		{
		}

		/// <summary>
		/// This overload builds its fixed data under the code "SUNU", like the other constructors.
		/// </summary>
		public DeSunu_Description(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr)
			: this((DeDataLabel)new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUNU"),tr)
		{
		}

		public DeSunu_Description(DeDataLabel data, Transaction tr)
			: this(data)
		{
			this.tr = tr;
		}

		public DeSunu_Description(Transaction tr)
			: this((DeDataLabel)new DeNullDataLabel(), tr)
		{
		}

		public DeSunu_Description(DeDataLabel data)
			: base(1.5, (TextProvider)new FixedText("x"), data,"SUNU")
		{
			Add(new DeSUNxColor());
		}
	}
	
}
