/*
 * Draws OTBO objects either as a polygon or as a point symbol taken from the points repository,
 * and labels them with a block from the OTBO template. DeDataOtbo picks the stored geometry by
 * entity type: a block reference is stored as a point, anything else as a boundary. OTBO_drawer
 * formats an OT_ObiektTrwaleZwiazanyZBudynkami as a polygon, and OTBO_Point_drawer formats it as a
 * symbol. OTBO_PG_drawer chooses between the two from the geometry type of the
 * PrezentacjaGraficzna.
 */
using BDOT500.Model;
using BDOT500.DataModel.Geometry;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtbo : DeBDOT500Poligon
    {
        public DeOtbo(DeData data) : base((ZwSoft.ZwCAD.DatabaseServices.LineWeight)18, "OTBO",data) { }

        public DeOtbo(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg,"OTBO")) { }
    }

    class DeOtboPunkt : DePunkt
    {
        /// <summary>
        /// The repository entry for "OTBO" goes through an as-cast, so an entry that is not a
        /// BDOT_Punkt reaches DePunkt as null. Color is added after the base setup.
        /// </summary>
        public DeOtboPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("OTBO") as BDOT_Punkt, data, "OTBO") { Add(new DeBDOT500Color()); }

        public DeOtboPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg,"OTBO")) { }
    }

    class DeDataOtbo : DeDataOTZwB
    {
        /// <summary>
        /// Fixes the kind to podporaZwiazanaZBudynkiem with tag "OTBO".
        /// </summary>
        public DeDataOtbo() : base(global::BDOT500.DataModel.OT_RodzajObiektuZwiazanegoZBudynkiem.podporaZwiazanaZBudynkiem,"OTBO") { }

        public override GeometryBase geometry
        {
            get
            {
                // For example, a symbol inserted as a BlockReference is stored as
                // geometryProvider.Point of it, while any other entity, such as a closed polyline,
                // falls through to Boundary, which also needs tr.
                if (e is ZwSoft.ZwCAD.DatabaseServices.BlockReference)
                {
                    return geometryProvider.Point(e as ZwSoft.ZwCAD.DatabaseServices.BlockReference);
                }
                    return geometryProvider.Boundary(e,tr);
            }
        }

        /// <summary>
        /// The code reported by this data is always "OTBO", whatever the base would return.
        /// </summary>
        protected override string kod
        {
            get
            {
                return "OTBO";
            }
        }
    }

    class OTBO_drawer : OTBx_Linear_drawer_OTZwB
    {
        public OTBO_drawer(global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature,tr) { }
        protected override Decorators.Decorator format
        {
            get
            {
                return new DeOtbo(new DeDataFixedOTBx_ZwB(bn as global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami, "OTBO"));
            }
        }

    }

    class OTBO_Point_drawer : OTBx_Symbol_drawer_OTZwB
    {
        public OTBO_Point_drawer(global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature,tr) { }
        public OTBO_Point_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature,tr) { }

        protected override Decorators.Decorator format
        {
            get
            {
                return new DeOtboPunkt(new DeDataFixedOTBx_ZwB(bn as global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami, "OTBO"));
            }
        }
    }

    class DeOtbo_Etykieta : DeBlockEtykieta
    {
        /// <summary>
        /// The data is tagged "OTBO", as are the template and decorator.
        /// </summary>
        public DeOtbo_Etykieta(global::BDOT500.DataModel.PrezentacjaGraficzna pg,ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(PlugInApplication.pointsRepo.TemplatePath("OTBO"), new DeDataFixed_OT_PrezentacjaGraficzna(pg, "OTBO"), "OTBO")
        {
            // Stores the transaction for later use by the label and adds color.
            this.tr = tr;
            Add(new DeBDOT500Color());
        }

        protected override string AttributeName
        {
            get
            {
                return "";
            }
        }

    }

    class OTBO_PG_drawer : OTZwx_PG_drawer
    {
        /// <summary>
        /// refFinder defaults to null, so callers may leave it out; each other PG drawer shown here
        /// requires it.
        /// </summary>
        public OTBO_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature,ZwSoft.ZwCAD.DatabaseServices.Transaction tr,global::BDOT500.Services.FeatureDataProvider refFinder=null) : base(feature,tr,"OTBO",refFinder) { }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            // Only position and rotation are set here; unlike the text labels, there is no
            // justification or content.
            return new DeOtbo_Etykieta(prezentacja,Tr) { Position = Position(etykieta),Rotation=new RotationProvider(etykieta.katObrotu) };
        }

        protected override Decorators.Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            // A point geometry gets the symbol decorator, and any other geometry gets the polygon.
            if (geom is Point)
                return new DeOtboPunkt(prezentacja);
            return new DeOtbo(prezentacja);
        }
    }
}
