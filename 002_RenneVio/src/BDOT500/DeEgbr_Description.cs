/*
 * Label decorator for EGBR. Every constructor chains to one call that passes 1.5 and the fixed
 * text "rmp" to DeEgibDescription. The constructors differ only in their data source, and the
 * Transaction ones also store tr.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeEgbr_Description : DeEgibDescription
    {
		#region Constructors (4) 

        public DeEgbr_Description() : this(new DeDataLabel_EGB("EGBR")) { }

		public DeEgbr_Description(DeDataLabel data)
            : base(1.5, new FixedText("rmp"), data,"EGBR") { }

        public DeEgbr_Description(PrezentacjaGraficzna pg, Transaction tr) : this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBR"))
        {
            this.tr = tr;
        }

        public DeEgbr_Description(Transaction tr) : this(new DeNullDataLabel())
        {
            this.tr = tr;
        }

		#endregion Constructors 
	}
}
