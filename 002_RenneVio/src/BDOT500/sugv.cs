/*
 * Defines how SUGV gas-network devices of kind zbiornikGazu are drawn. There is no point symbol
 * for this code. Both drawers always use the DeSugv decorator, and the feature drawer accepts only
 * curves and polygons. Labels are drawn as descriptions whose fixed text is "zg".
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
    using ZwSoft.ZwCAD.Geometry;
    using ZwSoft.ZwCAD.Runtime;
    using Curve = global::BDOT500.DataModel.Geometry.Curve;

    internal class DeSugv : DeSug
    {
        /// <summary>
        /// Takes the device kind and code directly instead of prepared data.
        /// </summary>
        public DeSugv()
            : base(GES_RodzajUrzadzGaz.zbiornikGazu, "SUGV")
        {
        }

        public DeSugv(DeData data)
            : base(data, "SUGV")
        {
        }

        public DeSugv(GES_UrzadzeniaSiecGazowa urzadzenie)
            : this(new DeDataFixedGESSUG(urzadzenie, "SUGV"))
        {
        }

        public DeSugv(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUGV"))
        {
        }
    }

    internal class DeSugv_Description : DeSug_Description
    {
        public DeSugv_Description()
            : base(new FixedText("zg"), "SUGV")
        {
        }

        public DeSugv_Description(DeDataLabel data)
            : base(new FixedText("zg"), "SUGV", data)
        {
        }
    }

    internal class SUGV_drawer : SUG_drawer
    {
        public SUGV_drawer(GES_UrzadzeniaSiecGazowa feature, Transaction tr)
            : base(feature, tr)
        {
        }

        protected override Decorator format
        {
            get { return new DeSugv(this.urzadzenie); }
        }

        /// <summary>
        /// Only curves and polygons are drawn. A point, or null geometry, returns InvalidInput, so
        /// a SUGV feature stored as a point produces nothing here.
        /// </summary>
        public override ErrorStatus Draw(GeometryBase geometry)
        {
            switch (geometry)
            {
                case Curve _:
                    return this.Draw(geometry as Curve);

                case Polygon _:
                    return this.Draw(geometry as Polygon);
                default:
                    return ErrorStatus.InvalidInput;
            }
        }
    }

    internal class SUGV_PG_drawer : SUGx_Label_drawer
    {
        public SUGV_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null)
            : base(feature, tr, "SUGV", refFinder)
        {
        }

        /// <summary>
        /// The geometry argument is ignored, and every presentation is drawn with DeSugv whatever
        /// its shape.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeSugv(this.prezentacja);
        }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            // Each label becomes a description with no feature data, placed and rotated from the
            // label and sharing the drawer's transaction.
            return new DeSugv_Description(new DeNullDataLabel()) { Position = this.Position(etykieta), Rotation = new RotationProvider(etykieta.katObrotu), tr = Tr };
        }
    }
}
