/*
 * Stairs decorator for EGBS. It hatches the shape with the ANSI31 pattern by default, or with a
 * hatch built from a PrezentacjaGraficzna. It also applies DeEGIBColor and a 0.18 mm line weight.
 * When it is built from an EGB_ObiektTrwaleZwiazanyZBudynkiem that has a direction polyline, that
 * polyline's first segment sets the stair direction through stairsData.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.BDOT500
{
    class DeEgbs : DeStairs
    {
		#region Constructors (5) 

        public DeEgbs() : this(new DeDataEGBS(),new HatchByPattern("ANSI31")) { }

        public DeEgbs(DeData data, IHatchCreator hc) : base(data, new DeEGIBColor(), hc) 
        {
            // SymbolName is a settable override so that the constructor can fix it to EGBS.
            SymbolName = "EGBS";
            this.Add(new DeLineWeight(LineWeight.LineWeight018));
            
        }

        public DeEgbs(EGB_ObiektTrwaleZwiazanyZBudynkiem otz, IHatchCreator h):this(new DeDataFixedEG_ObiektZwiazany(otz, "EGBS"),h) {
            if (otz.poliliniaKierunkowa != null)
                SetDirection(otz.poliliniaKierunkowa);
        }
        public DeEgbs(EGB_ObiektTrwaleZwiazanyZBudynkiem otz) : this(otz, new HatchByPattern("ANSI31")) { }
        public DeEgbs(PrezentacjaGraficzna pg,Transaction tr)
            : this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBS"), new HatchByPGCreator(pg,tr))
        {

        }
		#endregion Constructors 

		#region Methods (3) 

        internal void SetDirection(Point3d p0, Point3d p1)
        {
            stairsData.SetDirection(p0, p1);
        }

        internal void SetDirection(GeometryBase geometria) {
            // Only the first segment's first two coordinates are used, and Z is set to 0. For
            // example, a segment from (10,20) to (10,30) gives a direction from (10,20,0) to
            // (10,30,0).
            var l = (geometria as Curve).Segments[0];
            SetDirection(new Point3d(l.Coordinates[0].X, l.Coordinates[0].Y, 0),
                         new Point3d(l.Coordinates[1].X, l.Coordinates[1].Y, 0));
        }

        protected override string SymbolName
        {
            get;
		    set;}
		#endregion Methods 
	}
}
