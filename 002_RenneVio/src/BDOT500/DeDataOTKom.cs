/*
 * Decoration data for an OT_Komunikacja feature. Geometry comes from the decorated entity: a block
 * boundary for a block reference, a surface for a polyline, otherwise null. Callers may set a
 * direction through SetDirection from IDeDataStairs and a reference through OnBudynekSelected.
 * FeatureData rebuilds the feature on every read, adding rodzaj, an optional Nawierzchnia and a
 * direction line.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.Geometry;
    using RenneVio.services;
    using ZwSoft.ZwCAD.DatabaseServices;
    using ZwSoft.ZwCAD.Geometry;
    using geom = global::BDOT500.DataModel.Geometry;

    class DeDataOTKom : DeData, IDeDataStairs
    {
        OT_RodzajKomunikacja rodzaj;
        string _kod;

        /// <summary>
        /// Chains to the two-argument constructor first and then stores the surface; a null
        /// nawierzchnia leaves the feature's rodzajNawierzchni unset.
        /// </summary>
        public DeDataOTKom(OT_RodzajKomunikacja rodzaj, string kod, 
            OT_RodzajNawierzchni? nawierzchnia = null):this(rodzaj, kod)
        {
            Nawierzchnia = nawierzchnia;
        }

        public DeDataOTKom(OT_RodzajKomunikacja rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            _kod = kod;
        }

        protected override string kod
        { get { return _kod; } }

        public override geom.GeometryBase geometry
        {
            get
            {
                if (e is BlockReference)
                {
                    BlockReference block = e as BlockReference;
                    return geometryProvider.BoundaryFromBlock(block, tr);
                }
                else if (e is Polyline)
                {
                    Polyline l = e as Polyline;
                    if (l == null) return null;
                    return geometryProvider.Surface(l);
                }
                else return null;
            }
        }

        /// <summary>
        /// These are virtual, so derived types can change how the start and end points are kept;
        /// both start null.
        /// </summary>
        public virtual Point3d? sp { get; set; }
        public virtual Point3d? ep { get; set; }

        /// <summary>
        /// Both points are stored together; createFeature adds a line only when both are present,
        /// for example sp=(0,0,0) and ep=(5,0,0) give a line from the first point to the second.
        /// </summary>
        public virtual void SetDirection(Point3d p0, Point3d p1)
        {
            sp = p0;
            ep = p1;
        }

        internal void OnBudynekSelected(object sender, ReferencedEventArgs e)
        {
            Referenced = e.Odniesienie;
        }

        /// <summary>
        /// The feature is built anew for each decoration, from its own entity, direction and surface.
        /// </summary>
        protected override FeatureBase FeatureData
        {
            get { return createFeature(); }
        }

        OT_Komunikacja createFeature()
        {
            // geometry reads the entity and transaction held by the base class, so these must
            // already be set when the feature is created.
            var g = geometry;

            var feature = new global::BDOT500.Services.FeatureDataGenerator(kod, g).Get() as OT_Komunikacja;
            feature.rodzajObiektu = rodzaj;
            if(Nawierzchnia != null) feature.rodzajNawierzchni = Nawierzchnia;

            if (sp != null)
                if (ep != null)
                    feature.poliliniaKierunkowa = geometryProvider.Line(sp.Value, ep.Value);
            return feature;
        }

        public string Referenced { get; set; }

        /// <summary>
        /// The setter is internal, so only this assembly can change the surface after construction.
        /// </summary>
        public OT_RodzajNawierzchni? Nawierzchnia { get; internal set; }
    }
}
