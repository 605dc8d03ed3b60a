/*
 * Defines OTWM water drawing. It provides a polygon with the OTWM linetype at 0.18 mm, a
 * double-line variant that saves its data when drawing completes, a description centred on its
 * insertion point, and linear and presentation drawers. Every description constructor ends in the
 * one taking text and data, which adds the middle-centre attachment. The presentation drawer
 * starts each label with empty text and then fills in "w.". Each drawer reads the linetype path
 * from the application data whenever it builds a polygon.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// OTWM polygon with its own linetype at 0.18 mm; the default data kind is rowMelioracyjny.
    /// </summary>
    class DeOtwm : DeBDOT500Poligon
    {
        public DeOtwm(string linpath) : this(linpath, new DeDataOTWx(OT_RodzajWody.rowMelioracyjny, "OTWM"))
        {
        }

        public DeOtwm(string linpath, DeData data) : base("OTWM", linpath, LineWeight.LineWeight018, "OTWM", data)
        {
        }

        public DeOtwm(string linpath, OT_Wody feature) : this(linpath, new DeDataFixedOTWx(feature, "OTWM"))
        {
        }

        /// <summary>
        /// The cast makes this call resolve to the DeData constructor.
        /// </summary>
        public DeOtwm(string linpath, PrezentacjaGraficzna feature) : this(linpath, (DeData)new DeDataFixed_PG(feature, "OTWM"))
        {
        }
    }

    class DeOtwmDouble : DeBDOT500DoubleLine
    {
        /// <summary>
        /// The 1 is passed to the double-line base exactly as given.
        /// </summary>
        public DeOtwmDouble(string linpath) : base("OTWM",linpath,LineWeight.LineWeight018,1,"OTWM")
        {
            // The data is assigned after the base constructor has run, and its Save is hooked to
            // completion. The rowMelioracyjny kind is therefore stored once the double line is
            // drawn.
            data = new DeDataOTWx(OT_RodzajWody.rowMelioracyjny, "OTWM");
            DecorationComplete += data.Save;
        }
    }

    class DeOtwm_Description : DeBDOT500Description
    {
        public DeOtwm_Description(TextProvider txt) : this(txt, new DeDataLabel_OT("OTWM"))
        {
        }
        public DeOtwm_Description(PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTWM"), tr)
        {
        }

        public DeOtwm_Description(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }

        /// <summary>
        /// Starts with empty text. Callers such as the presentation drawer set Content afterwards.
        /// </summary>
        public DeOtwm_Description(DeDataLabel data, Transaction tr) : this(new FixedText(""), data)
        {
            this.tr = tr;
        }

        /// <summary>
        /// Every constructor chains here, so each OTWM description gets the MiddleCenter text
        /// attachment.
        /// </summary>
        public DeOtwm_Description(TextProvider txt, DeDataLabel data) : base(1.5, txt, data, "OTWM")
        {
            Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
        }
    }

    class OTWM_drawer : OTWx_Linear_drawer
    {
        public OTWM_drawer(OT_Wody feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeOtwm(PlugInApplication.Appdata.LinetypesPath, bn as OT_Wody);
    }

    class OTWM_PG_drawer : OTWx_PG_drawer
    {
        public OTWM_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "OTWM", refFinder)
        {
        }

        /// <summary>
        /// Built anew on each read. It replaces the empty text that the description starts with.
        /// </summary>
        protected TextProvider content => new FixedText("w.");
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return new DeOtwm_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            // The linetype path is read from the application data on each call.
            return new DeOtwm(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }
    }
}
