/*
 * Defines the "SUGS" gas-device decorators. DeSugs reuses DeSug for polygon and line entities.
 * DeSugsPunkt formats point blocks with the "SUGS" point definition and a fixed "g" attribute, and
 * DeSugs_Description formats "g" labels. Each constructor picks a data source (a default, a
 * GES_UrzadzeniaSiecGazowa or a presentation) and chains to the one that applies the formatting.
 */
using RenneVio.services;

using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Model;
using BDOT500.Services;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using PrezentacjaGraficzna = BDOT500.DataModel.PrezentacjaGraficzna;
using GESUT = BDOT500.DataModel.GESUT;
using RenneVio.model;
using BDOT500.DataModel.Geometry;
using ZWLibrary;
using ZwSoft.ZwCAD.Colors;
using RenneVio.services.Drawers;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// General gas-network device decorator for "SUGS"; its default kind is szafaGazowaKontener.
    /// </summary>
    class DeSugs : DeSug
    {
        /// <summary>
        /// This uses DeDataGESSUGx directly rather than DeDataSugs, so the geometry override of
        /// DeDataSugs is used only by DeSugsPunkt().
        /// </summary>
        public DeSugs() : this(new DeDataGESSUGx(GES_RodzajUrzadzGaz.szafaGazowaKontener, "SUGS")) { }
        public DeSugs(DeData data) : base(data, "SUGS") { }

        public DeSugs(GES_UrzadzeniaSiecGazowa urzadzenie) : this(new DeDataFixedGESSUG(urzadzenie, "SUGS"))
        {
        }
        public DeSugs(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUGS"))
        {
        }
    }

    class DeSugs_Description : DeGESUTDescription
    {
        public DeSugs_Description(DeDataLabel data) :
            base(1.5, new FixedText("g"), data, "SUGS")
        {
            Add(new DeSUGxColor());
        }

        public DeSugs_Description() : this(new DeDataLabel_GES("SUGS"))
        {
        }
    }

    class DeSugsPunkt : DePunkt
    {
        public DeSugsPunkt() : this(new DeDataSugs()) { }
        /// <summary>
        /// The point definition for "SUGS" is cast with as, so a missing or mistyped entry reaches
        /// the base as null.
        /// </summary>
        public DeSugsPunkt(DeData data) : 
            base(PlugInApplication.pointsRepo.Get("SUGS") as BDOT_Punkt,data, "SUGS")
        {
            Add(new DeSUGxColor());
            Add (new DeAttribute ("SUGS", new FixedText("g")));
        }

        public DeSugsPunkt(GES_UrzadzeniaSiecGazowa feature) : this(new DeDataFixedGESSUG(feature, "SUGS"))
        {
        }
        public DeSugsPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUGS"))
        {
        }
    }

    class DeDataSugs : DeDataGESSUGx
    {
        public DeDataSugs() : base(GES_RodzajUrzadzGaz.szafaGazowaKontener, "SUGS")
        {
        }
        override protected string kod
        {
            get
            {
                return "SUGS";
            }
        }
        /// <summary>
        /// A BlockReference is read as a point, a closed Polyline as a surface and an open Polyline
        /// as a line; other entities give null.
        /// </summary>
        public override GeometryBase geometry
        {
            get
            {
                {
                    var bref = e as BlockReference;
                    if (bref != null) return geometryProvider.Point(bref);
                }
                var pline = e as Polyline;
                if (pline != null && pline.Closed) return geometryProvider.Surface(pline);
                if (pline != null) return geometryProvider.Line(pline);
                return null;
            }
        }
    }
}
