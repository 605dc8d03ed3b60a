/*
 * Defines the OTKU and OTKW polygon decorators and the two drawers that produce OTKU. OTKU_drawer
 * builds a DeOtku from the OT_Komunikacja feature. OTKU_PG_drawer builds it from a
 * PrezentacjaGraficzna and adds one DeOtku_Description label for each Etykieta. That label's text
 * is the NaZnak form of the surface kind with a dot appended. DeOtkw follows the same constructor
 * pattern at a heavier 0.35 lineweight and has no drawer here.
 */
using System;
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    #region    OTKU

    /// <summary>
    /// Polygon decorator for symbol OTKU at 0.18 lineweight, with linetypes loaded from linpath.
    /// Every constructor ends in the two-argument one and differs only in where its attribute data
    /// comes from.
    /// </summary>
    class DeOtku : DeBDOT500Poligon {

        /// <summary>
        /// Editable data defaulting to obszarUtwardzony; UpdateSurface depends on the data being
        /// this DeDataOTKom type.
        /// </summary>
        public DeOtku(string linpath) : this(linpath,new DeDataOTKom(OT_RodzajKomunikacja.obszarUtwardzony, "OTKU")) {}

        public DeOtku(string linpath, DeData data) : base("OTKU", linpath, LineWeight.LineWeight018, data) { }

        public DeOtku(string linpath, OT_Komunikacja feature) :
            this(linpath, new DeDataFixedOTKom(feature, "OTKU"))
        { }

        public DeOtku(string linpath, PrezentacjaGraficzna pg) :
            this(linpath, new DeDataFixed_PG(pg, "OTKU"))
        { }

        /// <summary>
        /// Event handler that copies the chosen Nawierzchnia into the data. It expects e to be
        /// NawierzchniaSelectedEventArgs and data to be a DeDataOTKom, as the single-argument
        /// constructor makes; with other types the as-casts give null.
        /// </summary>
        internal void UpdateSurface(object sender, EventArgs e)
        {
            RenneVio.Commands.NawierzchniaSelectedEventArgs args = e as RenneVio.Commands.NawierzchniaSelectedEventArgs;
            (data as DeDataOTKom).Nawierzchnia = args.Nawierzchnia;
        }
    }

    class DeOtku_Description : DeBDOT500Description
    {
        public DeOtku_Description(TextProvider txt) :
            base(1.5, txt, new DeDataLabel_OT("OTKU"), "OTKU")
        { }
        public DeOtku_Description(PrezentacjaGraficzna feature, Transaction tr) :
            this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTKU"), tr)
        { }

        /// <summary>
        /// Starts with the text "_"; OTKU_PG_drawer replaces it by setting Content right after
        /// construction.
        /// </summary>
        public DeOtku_Description(DeDataLabel label, Transaction tr):
            base(1.5, new FixedText("_"), label, "OTKU")
        {
            this.tr = tr;
        }
        /// <summary>
        /// Used by OTKU_PG_drawer: the label carries a null data label, so only its text is set.
        /// </summary>
        public DeOtku_Description(Transaction tr) : 
            this(new DeNullDataLabel(), tr) 
        {}

        /// <summary>
        /// Appends a dot, so base text "X" becomes "X.".
        /// </summary>
        public override string Contents => base.Contents + ".";
    }

    class OTKU_drawer : OTKx_Linear_drawer
    {
        public OTKU_drawer(OT_Komunikacja feature, Transaction tr) : base(feature, tr) { }


        protected override Decorator format => new DeOtku(PlugInApplication.Appdata.LinetypesPath, bn as OT_Komunikacja);
    }

    class OTKU_PG_drawer : OTKx_PG_drawer {

        public OTKU_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : 
            base(feature, tr, "OTKU", refFinder) 
        { }

        /// <summary>
        /// The text is the NaZnak form of the surface kind; when komunikacja is null the text is
        /// empty.
        /// </summary>
        protected override TextProvider content => new FixedText(komunikacja?.rodzajNawierzchni.NaZnak() ?? "");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeOtku_Description(Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),
            Content = content,
        };

        protected override Decorator formatof(GeometryBase geom) => new DeOtku(PlugInApplication.Appdata.LinetypesPath, prezentacja);
    }
#endregion
#region    OTKW
/// <summary>
/// Same constructor pattern as DeOtku, but at 0.35 lineweight with no linetype path; the default
/// data kind is wiadukt.
/// </summary>
class DeOtkw: DeBDOT500Poligon {

        public DeOtkw() : this(new DeDataOTKom(OT_RodzajKomunikacja.wiadukt, "OTKW")) { }

        public DeOtkw(DeData data) : base(LineWeight.LineWeight035, "OTKW", data) { }

        public DeOtkw(OT_Komunikacja feature) : base(LineWeight.LineWeight035,"OTKW", new DeDataFixedOTKom(feature, "OTKW")) { }

        public DeOtkw(PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTKW")) {}
    }
#endregion
}
