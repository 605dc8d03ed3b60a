/*
 * Handles EGBO objects, which can be drawn either as polygons or as point symbols. DeEgbo and
 * DeEgboPunkt are the decorators, and each adds DeEGIBColor. DeDataEGBO reads geometry from the
 * drawn entity and treats a block reference as a point. Two drawers split
 * EGB_ObiektTrwaleZwiazanyZBudynkiem features by geometry type. EGBO_PG_drawer chooses the
 * decorator from the presentation's geometry and draws no labels.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Model;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500.EGIB;
using RenneVio.services;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using BDOT500.DataModel.Geometry;
using ZWLibrary;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Polygon form with a 0.18 mm line weight. Every constructor reaches the data constructor, so
    /// the colour is added in each case.
    /// </summary>
    internal class DeEgbo : DeEgibPoligon {
        public DeEgbo() : this(new DeDataEGBO()) { }
		public DeEgbo(DeData data) : base(LineWeight.LineWeight018,"EGBO", data) {
            this.Add(new DeEGIBColor());
		}

        public DeEgbo(EGB_ObiektTrwaleZwiazanyZBudynkiem OTZ)
            : this(new DeDataFixedEG_ObiektZwiazany(OTZ, "EGBO"))
        {

        }

        public DeEgbo(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBO"))
        {

        }
	}
    /// <summary>
    /// Point form. The symbol is looked up in pointsRepo under EGBO and cast to BDOT_Punkt, and the
    /// colour is added as in DeEgbo.
    /// </summary>
    internal class DeEgboPunkt : DePunkt
    {
        public DeEgboPunkt() : this(new DeDataEGBO())
        {
        }

        public DeEgboPunkt(DeData data)
            : base((PlugInApplication.pointsRepo.Get("EGBO") as BDOT_Punkt), data, "EGBO")
        {
            this.Add(new DeEGIBColor());
        }

        public DeEgboPunkt(EGB_ObiektTrwaleZwiazanyZBudynkiem otz)
            : this(new DeDataFixedEG_ObiektZwiazany(otz, "EGBO"))
        {

        }

        public DeEgboPunkt(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBO"))
        {

        }

    }
    internal class DeDataEGBO : DeDataEG_ObiektZwiazany
    {
        public override GeometryBase geometry
        {
            get
            {
                // blok jako punkt
                if (this.e is BlockReference)
                {
                    return this.geometryProvider.Point(this.e as BlockReference);
                }
                return base.geometry;
            }
        }

        public DeDataEGBO() : base("EGBO")
        {
        }
    }
    /// <summary>
    /// Draws the feature as a point symbol through DeEgboPunkt.
    /// </summary>
    class EGBO_Punkt_drawer : OT_Symbol_drawer
    {

      

#region Constructors (1) 

        public EGBO_Punkt_drawer(EGB_ObiektTrwaleZwiazanyZBudynkiem feature, Transaction tr)
            : base(feature, tr) { }

#endregion Constructors 

#region Properties (1) 

        protected EGB_ObiektTrwaleZwiazanyZBudynkiem OTZ {
            get {
                return bn as EGB_ObiektTrwaleZwiazanyZBudynkiem;
            }
        }

#endregion Properties 

#region Methods (2) 

        protected override RenneVio.Decorators.Decorator format {
            get {
                return new DeEgboPunkt(OTZ);
            }
        }

        public override ErrorStatus Draw() {
            // Expects point geometry; any other geometry type reaches Draw as null.
            return Draw(OTZ.geometria as Point);
		}

#endregion Methods 
	}
    /// <summary>
    /// Polygon counterpart of the point drawer. It draws through DeEgbo and expects polygon
    /// geometry.
    /// </summary>
    class EGBO_Polygon_drawer : OT_Linear_drawer
    {

        

#region Constructors (1) 

        public EGBO_Polygon_drawer(EGB_ObiektTrwaleZwiazanyZBudynkiem feature, Transaction tr)
			: base(feature, tr) {}

#endregion Constructors 

#region Properties (1) 

        protected EGB_ObiektTrwaleZwiazanyZBudynkiem OTZ
        {
            get
            {
                return bn as EGB_ObiektTrwaleZwiazanyZBudynkiem;
            }
        }

#endregion Properties 

#region Methods (2) 

        protected override RenneVio.Decorators.Decorator format {
            get {
                return new DeEgbo(OTZ);
            }
        }

        public override ErrorStatus Draw() {
            return Draw(OTZ.geometria as Polygon);
		}

#endregion Methods 
    }
    class EGBO_PG_drawer : EGBx_PG_drawer
    {

#region Constructors (1) 

        public EGBO_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder)
            : base(feature, tr,"EGBO",refFinder) {}

#endregion Constructors 

#region Methods (2) 

		protected override DeEtykieta createSubDrawer(Etykieta etykieta) {
			// Returning null means EGBO presentations get no label drawers.
			return null;
		}

        protected override Decorators.Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom) {
            // Point geometry gets the point symbol, and anything else, such as a polygon, gets the
            // outline decorator.
            if (geom is Point) {
                return new DeEgboPunkt(prezentacja);
            } else{
                return new DeEgbo(prezentacja);
            }
        }

        #endregion Methods 

      
	}
}
