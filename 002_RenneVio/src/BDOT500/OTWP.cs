/*
 * Defines OTWP water drawing: a polygon decorator built on DeOtwxPoligon at 0.18 mm and a
 * description at size 2.5 whose text defaults to "w.". A linear drawer builds a new polygon from
 * the feature each time its format is read. Every description constructor ends in the one taking
 * text and data.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtwp : services.DeOtwxPoligon
    {
        public DeOtwp(DeData data) : base(LineWeight.LineWeight018, "OTWP", data)
        {
        }

        public DeOtwp(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "OTWP"))
        {
        }

        public DeOtwp(OT_Wody feature) : this(new DeDataFixedOTWx(feature, "OTWP"))
        {
        }
    }

    class DeOtwp_Description : DeOtwxDescription
    {
        public DeOtwp_Description(TextProvider text) : this(text, new DeDataLabel_OT("OTWP"))
        {
        }
        public DeOtwp_Description(TextProvider text, DeDataLabel data) : base(2.5, text, data, "OTWP")
        {
        }

        /// <summary>
        /// Builds the description from presentation data with the fixed text "w.".
        /// </summary>
        public DeOtwp_Description(PrezentacjaGraficzna feature, Transaction tr) : this(new FixedText("w."), new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTWP"))
        {
        }

        /// <summary>
        /// Chains to an empty data label, then stores the caller's transaction.
        /// </summary>
        public DeOtwp_Description(Transaction tr) : this(new DeNullDataLabel())
        {
            this.tr = tr;
        }

        public DeOtwp_Description(DeDataLabel data) : this(new FixedText("w."), data)
        {
        }
    }

    class OTWP_drawer : OTWx_Linear_drawer
    {
        public OTWP_drawer(OT_Wody feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// bn is cast with as, so a feature of another type reaches DeOtwp as null.
        /// </summary>
        protected override Decorator format => new DeOtwp(bn as OT_Wody);
    }
}
