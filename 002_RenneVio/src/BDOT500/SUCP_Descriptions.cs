/*
 * Decorators, a label and drawers for code SUCP, all using the SUCx colour and a 0.18 mm weight.
 * DeSucp is a DeGESUTPoligon, and DeSucpDouble is a double line whose width is either given or
 * worked out from the pipe diameter. DeSucp_Description writes "cn" followed by a diameter. The
 * linear drawers choose one of the two decorators through their format property. The PG drawer
 * styles a graphic-presentation record and builds its labels from the pipe that its
 * FeatureDataProvider returns.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;

namespace RenneVio.BDOT500
{
    #region Decorators

    class DeSucp : DeGESUTPoligon
    {
        public DeSucp(GES_TypSUCP? typ, int? srednica) : this(new DeDataGESSUCP(typ, srednica)) { }

        public DeSucp(GES_PrzewodCieplowniczy feature) : this(new DeDataFixedGESSUCP(feature, "SUCP")) { }

        public DeSucp(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUCP")) { }

        /// <summary>
        /// Every other overload ends here, so the code, the weight and the colour are set the same
        /// way whatever data source is used.
        /// </summary>
        public DeSucp(DeData data) : base(code: "SUCP", lineWeight: LineWeight.LineWeight018, data: data) { Add(new DeSUCxColor()); }
    }

    class DeSucpDouble : DeGESUTDoubleLine
    {
        /// <summary>
        /// Here the width is taken as given; the data object records only type and diameter.
        /// </summary>
        public DeSucpDouble(double scaledDiameter, GES_TypSUCP? typ, int? srednica) : base(lineWeight: LineWeight.LineWeight018, kod: "SUCP", scaledDiameter: scaledDiameter, data: new DeDataGESSUCP(typ, srednica))
        {
            initDecorators();
        }

        /// <summary>
        /// For a stored pipe: its diameter in cm, as millimetres times the map scale (as the
        /// command computes it), with the feature kept as fixed data.
        /// </summary>
        public DeSucpDouble(GES_PrzewodCieplowniczy feature) : base(lineWeight: LineWeight.LineWeight018, kod: "SUCP", scaledDiameter: (feature.srednica ?? 0) * 10 * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleDigit, data: new DeDataFixedGESSUCP(feature, "SUCP"))
        {
            // With srednica 20 and ScaleDigit 1 the width is 20 * 10 * 1 = 200; a missing diameter
            // gives width 0.
            initDecorators();
        }

        /// <summary>
        /// Adds the colour after the layer and weight from the base; Decorate calls this same
        /// override, so the colour is also part of every rebuild.
        /// </summary>
        protected override void initDecorators()
        {
            base.initDecorators();
            Add(new DeSUCxColor());
        }
    }

    class DeSucp_Description : DeLineDescription
    {
        /// <summary>
        /// Label text is "cn" followed by the diameter, so 25 gives "cn25"; text size is 1.5.
        /// </summary>
        public DeSucp_Description(int DiameterInCM) : base(txtSize: 1.5, txt: new FixedText("cn" + DiameterInCM.ToString()), kod: "SUCP") { Add(new DeSUCxColor()); }

        public DeSucp_Description(int DiameterInCM, DeDataLabel data) : base(txtSize: 1.5, txt: new FixedText("cn" + DiameterInCM.ToString()), kod: "SUCP") { Add(new DeSUCxColor()); }

        /// <summary>
        /// The transaction is stored only after the chained constructor has built the label.
        /// </summary>
        public DeSucp_Description(int DiameterInCM, DeDataLabel data, Transaction tr) : this(DiameterInCM, data) { this.tr = tr; }

        public DeSucp_Description(int DiameterInCM, global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr) : this(DiameterInCM, new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUCP"), tr) { }
    }
    #endregion


    #region Drawers
    class SUCP_drawer : SUCP_Linear_drawer
    {
        public SUCP_drawer(GES_PrzewodCieplowniczy feature, Transaction tr) : base(feature, tr) { }
        /// <summary>
        /// Each read creates a new decorator from the node cast to a pipe; the cast gives null for
        /// any other type.
        /// </summary>
        protected override Decorator format { get { return new DeSucp(bn as GES_PrzewodCieplowniczy); } }
    }

    class SUCP_DoubleLine_drawer : SUCP_Linear_drawer
    {
        public SUCP_DoubleLine_drawer(GES_PrzewodCieplowniczy feature, Transaction tr) : base(feature, tr) { }
        protected override Decorator format { get { return new DeSucpDouble(bn as GES_PrzewodCieplowniczy); } }
    }

    class SUCP_PG_drawer : Complex_PG_drawer
    {
        public SUCP_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUCP", refFinder) { }

        /// <summary>
        /// Fetched through the reference finder on every access; null when the result is not a
        /// pipe.
        /// </summary>
        protected virtual GES_PrzewodCieplowniczy przewod { get { return _refFinder.Get() as GES_PrzewodCieplowniczy; } }

        protected override Decorator format
        {
            get
            {
                return new DeSucp(prezentacja);
            }
        }

        /// <summary>
        /// String concatenation turns a missing pipe or diameter into just "cn".
        /// </summary>
        TextProvider content { get { return new FixedText("cn" + przewod?.srednica); } }

        /// <summary>
        /// Placement, justification and rotation come from the label record. Content is assigned
        /// after the constructor runs, so it follows the text the constructor built, which used 0
        /// for a missing diameter.
        /// </summary>
        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta) => new DeSucp_Description(przewod?.srednica ?? 0, new DeNullDataLabel(), Tr) { Position = Position(etykieta), Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu), Content = content };
}
    #endregion
}
