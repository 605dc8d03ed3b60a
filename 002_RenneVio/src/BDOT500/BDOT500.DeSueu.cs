/*
 * Defines the "SUEU" decorators for electrical-network devices. DeSueu formats linear or polygon
 * entities with line weight 018 and the SUEx color. DeSueuPunkt formats point blocks with the
 * "SUEU" point definition and a fixed "e" attribute, and DeSueu_Description formats "e" labels.
 * Each type funnels its constructors into the one that takes a data source; DeDataSueu is the
 * default source and maps the entity to geometry.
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
using prezentacjaGraficzna = BDOT500.DataModel.PrezentacjaGraficzna;
using BDOT500.DataModel.Geometry;
using RenneVio.model;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    class DeSueu : DeGESUTPoligon
    {
        /// <summary>
        /// With no feature, the default device kind is urzadzenieTechniczne.
        /// </summary>
        public DeSueu() : this(new DeDataGESSUE(GES_RodzajUrzadzElektr.urzadzenieTechniczne, "SUEU")) { }
        /// <summary>
        /// All other DeSueu constructors chain here, so the weight, code and color decorator are
        /// set only once.
        /// </summary>
        public DeSueu(DeData data) :
            base(LineWeight.LineWeight018, "SUEU", data)
        {
            Add(new DeSUExColor());
        }
        public DeSueu(GES_UrzadzeniaSiecElektroenergetyczna feature) : this(new DeDataFixedGESSUE(feature, "SUEU"))
        {
        }

        public DeSueu(prezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUEU"))
        {
        }
    }

    class DeSueu_Description : DeGESUTDescription
    {
        public DeSueu_Description():this(new DeDataLabel_GES("SUEU"))
        {

        }

        /// <summary>
        /// The label text is fixed to "e" and the color decorator is added; the forms taking a
        /// Transaction store it afterwards.
        /// </summary>
        public DeSueu_Description(DeDataLabel data) :
            base(1.5, new FixedText("e"), data, "SUEU")
        {
            Add(new DeSUExColor());
        }

        public DeSueu_Description(DeDataLabel data, Transaction tr) :
            this(data)
        {
            this.tr = tr;
        }
        public DeSueu_Description(Transaction tr) :
            this(new DeNullDataLabel(), tr)
        {
        }
        public DeSueu_Description(prezentacjaGraficzna feature, Transaction tr) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUEU"), tr)
        {
        }

    }
    class DeSueuPunkt : DePunkt
    {
        public DeSueuPunkt() : this(new DeDataSueu()) { }
        public DeSueuPunkt(GES_UrzadzeniaSiecElektroenergetyczna feature) : this(new DeDataFixedGESSUE(feature, "SUEU"))
        {
        }

        /// <summary>
        /// The point definition is looked up under "SUEU" and cast with as, so a missing or
        /// mistyped entry reaches the base as null.
        /// </summary>
        public DeSueuPunkt(DeData data) :
            base(PlugInApplication.pointsRepo.Get("SUEU") as BDOT_Punkt,data, "SUEU")
        {
            Add(new DeSUExColor());
            Add (new DeAttribute ("SUEU", new FixedText("e")));
        }
        public DeSueuPunkt(prezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUEU"))
        {
        }
    }

    class DeDataSueu : DeDataGESSUE
    {
        public DeDataSueu() : base(GES_RodzajUrzadzElektr.urzadzenieTechniczne, "SUEU")
        {
        }
        override protected string kod
        {
            get
            {
                return "SUEU";
            }
        }
        /// <summary>
        /// A BlockReference gives a point, a closed Polyline a surface, an open Polyline a line,
        /// and anything else null. For example, a closed rectangular polyline is read as a surface.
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
