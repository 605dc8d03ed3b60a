/*
 * Defines SUPB drawing through two decorators. One is a polygon decorator that passes an extra
 * linpath argument to its base; the other is a label decorator with the default text BP. In each,
 * the constructors end in one form that adds the SUPx color, and the others only choose the data
 * object. The transaction forms store the transaction after construction.
 */
using System;
using BDOT500.DataModel.GESUT;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
	internal class DeSupb : DeGESUTPoligon
	{
		/// <summary>
		/// Without a stored feature, the data is built with kind budowlaPodziemna.
		/// </summary>
		public DeSupb(String linpath)
			: this((DeData)new DeDataGESSUPx(GES_RodzajInneUrzadzTow.budowlaPodziemna,"SUPB"),linpath)
		{
		}

		public DeSupb(DeData data, String linpath)
			: base("SUPB", linpath, LineWeight.LineWeight018, data)
		{
			Add(new DeSUPxColor());
		}

		/// <summary>
		/// Presentation data is keyed with "SUPB" here, as in the other SUPB paths.
		/// </summary>
		public DeSupb(global::BDOT500.DataModel.PrezentacjaGraficzna pg, String linpath)
			: this((DeData)new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUPB"),linpath)
		{
		}

		public DeSupb(GES_InneUrzadzeniaTowarzyszace feature, String linpath)
			: this((DeData)new DeDataFixedGESSUP(feature, "SUPB"),linpath)
		{
		}
	}


	internal class DeSupb_Description : DeGESUTDescription
	{
		public DeSupb_Description(TextProvider txt)
			: this(txt, (DeDataLabel)new DeDataLabel_GES("SUPB"))
		{
		}

		/// <summary>
		/// Passes 2 as the first base argument, where the other label decorators in these files
		/// pass 1.5.
		/// </summary>
		public DeSupb_Description(TextProvider txt, DeDataLabel data)
			: base(2, txt, data, "SUPB")
		{
			Add(new DeSUPxColor());
		}

		public DeSupb_Description(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr)
			: this((DeDataLabel)new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUPB"), tr)
		{
		}

		public DeSupb_Description(Transaction tr)
			: this((DeDataLabel)new DeNullDataLabel(), tr)
		{
		}

		public DeSupb_Description(DeDataLabel data, Transaction tr)
			: this(data)
		{
			this.tr = tr;
		}

		public DeSupb_Description(DeDataLabel data)
			: this((TextProvider)new FixedText("BP"), data)
		{
		}
	}
}
