/*
 * Defines how SUKD sewer devices of kind przydomowaOczyszczalniaSciekow are drawn as polygons,
 * with a 0.18 mm line weight and the sewer colour. Both drawers use the DeSukd polygon decorator.
 * Labels are drawn as descriptions whose content is the fixed text "sc". Every description
 * constructor chains down to the one that takes only label data, and the transaction is stored
 * after that when one is given.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.GESUT;
    using global::BDOT500.ProjektMapy;
    using RenneVio.Decorators;
    using RenneVio.services;
    using ZWLibrary;
    using ZwSoft.ZwCAD.DatabaseServices;

    internal class DeSukd : DeGESUTPoligon
    {
        public DeSukd()
            : this(new DeDataGESSUKx(GES_RodzajUrzadzKanal.przydomowaOczyszczalniaSciekow, "SUKD"))
        {
        }

        /// <summary>
        /// The line weight, code and data go to the polygon base, and the sewer colour is appended
        /// afterwards.
        /// </summary>
        public DeSukd(DeData data)
            : base(LineWeight.LineWeight018, "SUKD", data)
        {
            this.Add(new DeSUKxColor());
        }

        public DeSukd(GES_UrzadzeniaSiecKanalizacyjna feature)
            : this(new DeDataFixedGESSUK(feature, "SUKD"))
        {
        }

        public DeSukd(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKD"))
        {
        }
    }

    internal class DeSukd_Description : DeGESUTDescription
    {
        public DeSukd_Description()
            : this(new DeDataLabel_GES("SUKD"))
        {
        }

        /// <summary>
        /// Wraps the presentation in fixed label data, then goes through the data-and-transaction
        /// overload, which sets tr after the colour has been added.
        /// </summary>
        public DeSukd_Description(PrezentacjaGraficzna feature, Transaction tr)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUKD"), tr)
        {
        }

        public DeSukd_Description(DeDataLabel data, Transaction tr)
            : this(data)
        {
            this.tr = tr;
        }

        /// <summary>
        /// Uses a null data label, so the description holds no feature data.
        /// </summary>
        public DeSukd_Description(Transaction tr)
            : this(new DeNullDataLabel(), tr)
        {
        }

        public DeSukd_Description(DeDataLabel data)
            : base(1.5, new FixedText("sc"), data, "SUKD")
        {
            this.Add(new DeSUKxColor());
        }
    }

    internal class SUKD_drawer : SUKx_Linear_drawer
    {
        public SUKD_drawer(GES_UrzadzeniaSiecKanalizacyjna feature, Transaction tr)
            : base(feature, tr)
        {
        }

        protected override Decorator format
        {
            // The `as` cast gives null when bn is not a sewer device, and that null is passed on
            // to DeDataFixedGESSUK.
            get { return new DeSukd(this.bn as GES_UrzadzeniaSiecKanalizacyjna); }
        }
    }

    internal class SUKD_PG_drawer :SUKx_PG_drawer
    {
        public SUKD_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder)
            : base(feature, tr, "SUKD", refFinder)
        {
        }

        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            return new DeSukd(this.prezentacja);
        }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            // Unlike the labels in the gas files, this one also takes its justification from the
            // label. Content is set again to the same fixed "sc" that the constructor already
            // supplies.
            return new DeSukd_Description(this.Tr) { Position = this.Position(etykieta), Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu), Content = new FixedText("sc") };
        }
    }

}
