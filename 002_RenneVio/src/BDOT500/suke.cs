/*
 * Defines how SUKE sewer devices of kind wylotKanalu are drawn as point symbols in the sewer
 * colour. The data class maps a selected entity to a point, a surface or a line. The symbol drawer
 * and the presentation drawer both draw DeSukePunkt. No descriptions are made for labels, because
 * the presentation drawer returns no sub-drawer.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.GESUT;
    using global::BDOT500.DataModel.Geometry;
    using global::BDOT500.ProjektMapy;
    using RenneVio.Decorators;
    using RenneVio.services;
    using ZWLibrary;
    using ZwSoft.ZwCAD.DatabaseServices;

    internal class DeSukePunkt :DePunkt
    {
        public DeSukePunkt()
            : this(new DeDataSuke())
        {
        }

        /// <summary>
        /// Looks up the symbol by the code SUKE and adds only the sewer colour. Unlike SUKK and
        /// SUGU, no fixed text attribute is attached.
        /// </summary>
        public DeSukePunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("SUKE") as global::BDOT500.Model.BDOT_Punkt, data, "SUKE")
        {
            this.Add(new DeSUKxColor());
        }

        public DeSukePunkt(GES_UrzadzeniaSiecKanalizacyjna feature)
            : this(new DeDataFixedGESSUK(feature, "SUKE"))
        {
        }

        public DeSukePunkt(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKE"))
        {
        }
    }

    internal class DeDataSuke :DeDataGESSUKx
    {
        public DeDataSuke()
            : base(GES_RodzajUrzadzKanal.wylotKanalu, "SUKE")
        {
        }

        protected override string kod
        {
            get { return "SUKE"; }
        }

        /// <summary>
        /// A block reference gives a point. After that, a closed polyline gives a surface and an
        /// open one a line, and any other entity gives null.
        /// </summary>
        public override GeometryBase geometry
        {
            get
            {
                if (this.e is BlockReference)
                {
                    BlockReference ent = this.e as BlockReference;

                    return this.geometryProvider.Point(ent);
                }

                var pl = this.e as Polyline;

                if (pl != null && pl.Closed) return this.geometryProvider.Surface(pl);

                if (pl != null) return this.geometryProvider.Line(pl);

                return null;
            }
        }
    }

    internal class SUKE_point_drawer :SUKx_Symbol_drawer
    {
        public SUKE_point_drawer(GES_UrzadzeniaSiecKanalizacyjna feature, Transaction tr)
            : base(feature, tr)
        {
        }

        protected override Decorator format
        {
            // The `as` cast passes null on when bn is not a sewer device.
            get { return new DeSukePunkt(this.bn as GES_UrzadzeniaSiecKanalizacyjna); }
        }
    }

    internal class SUKE_PG_drawer :SUKx_PG_drawer
    {
        public SUKE_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder)
            : base(feature, tr, "SUKE", refFinder)
        {
        }

        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            return new DeSukePunkt(this.prezentacja);
        }

        /// <summary>
        /// Returns null for every label, so SUKE presentations never get a description object.
        /// </summary>
        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            return null;
        }
    }
}
