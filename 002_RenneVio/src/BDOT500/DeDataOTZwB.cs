/*
 * Decoration data for an OT_ObiektTrwaleZwiazanyZBudynkami feature. Its geometry is the boundary
 * geometryProvider derives from the decorated entity. FeatureData sets rodzaj, copies Referenced
 * into budynekZObiektami and adds a direction line once SetDirection has supplied both end points.
 * OnFormatComplete runs Decorate for an entity passed by event. Both SetDirection and
 * OnBudynekSelected must run before FeatureData is read for their values to appear.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.Geometry;
    using System;
    using RenneVio.services;
    using ZwSoft.ZwCAD.DatabaseServices;
    using ZwSoft.ZwCAD.Geometry;
    using ZWLibrary;
    using geom = global::BDOT500.DataModel.Geometry;

    class DeDataOTZwB : DeData, IDeDataStairs
    {
        OT_RodzajObiektuZwiazanegoZBudynkiem rodzaj;
        string _kod;

        public Point3d? sp { get; set ; }
        public Point3d? ep { get ; set ; }

        public DeDataOTZwB(OT_RodzajObiektuZwiazanegoZBudynkiem rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            _kod = kod;

            // Both points start empty, so no direction line is added until SetDirection is called.
            sp = new Nullable<Point3d>();
            ep = new Nullable<Point3d>();
        }

        protected override string kod
        { get { return _kod; } }

        internal void OnFormatComplete(object sender, EventArgs e)
        {
            EntityEventArgs args = e as EntityEventArgs;
            Decorate(args.entity, ref args.tr);
        }

        public override geom.GeometryBase geometry
        {
            get
            {
                return geometryProvider.Boundary(e, tr);
            }
        }

        public void SetDirection(Point3d p0, Point3d p1)
        {
            sp = p0;
            ep = p1;
        }

        internal void OnBudynekSelected(object sender, ReferencedEventArgs e)
        {
            Referenced = e.Odniesienie;
        }

        protected override FeatureBase FeatureData
        {
            get
            {
                var g = geometry;
                var ret = new global::BDOT500.Services.FeatureDataGenerator(kod, g).Get() as OT_ObiektTrwaleZwiazanyZBudynkami;
                ret.rodzajObiektu = rodzaj;
                ret.budynekZObiektami = Referenced;

                if (sp != null)
                    if (ep != null)
                        ret.poliliniaKierunkowa = geometryProvider.Line(sp.Value, ep.Value);

                return ret;
            }
        }

        public string Referenced { get; set; }
    }
}
