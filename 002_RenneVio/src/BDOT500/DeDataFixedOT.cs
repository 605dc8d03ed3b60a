/*
 * Wraps feature objects as DeData for drawing. Each object stores one feature and one code string,
 * reports the code through kod and the feature through FeatureData, and each concrete class casts
 * FeatureData back to its own feature type to return that feature's geometria. DeDataFixedOT
 * stores both values for the plain adapters, while the two _st bases also pass a fixed kind and
 * the code to DeDataOTZwB or DeDataOTKom. DeDataFixedOTKS also reads and rewrites the feature's
 * poliliniaKierunkowa through sp, ep and SetDirection, and DeDataFixedBudynekNiewykazanywEGIB
 * forwards storey counts and kind to its building.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// The base type is given the fixed kind schody for every instance; the
    /// feature passed in is what the geometry and code come from.
    /// </summary>
    internal abstract class DeDataFixedOT_st
        : DeDataOTZwB
    {
        /// <summary>
        /// Holds the code given to the constructor. The base constructor gets the same string and
        /// the kod override returns this field, so both report one value.
        /// </summary>
        protected string _kod;
        public DeDataFixedOT_st(FeatureBase feature, string kod)
            : base(OT_RodzajObiektuZwiazanegoZBudynkiem.schody, kod)
        {
            // FeatureData is a get-only auto-property, so this constructor is the only place it
            // can be set, and the feature cannot be swapped later.
            FeatureData = feature;
            _kod = kod;
        }

        protected override string kod { get { return _kod; } }


        protected override FeatureBase FeatureData { get; }
    }

    /// <summary>
    /// Same pattern as DeDataFixedOT_st, but the base is fixed to schodyWCiaguKomunikacyjnym from the
    /// communication kinds.
    /// </summary>
    internal abstract class DeDataFixedOTKom_st
        : DeDataOTKom
    {
        protected string _kod;
        /// <summary>
        /// Uses the same storage as DeDataFixedOT_st; only the fixed kind passed to the base
        /// differs.
        /// </summary>
        public DeDataFixedOTKom_st(FeatureBase feature, string kod)
            : base(OT_RodzajKomunikacja.schodyWCiaguKomunikacyjnym,  kod)
        {
            FeatureData = feature;
            _kod = kod;
        }

        protected override string kod { get { return _kod; } }


        protected override FeatureBase FeatureData { get; }
    }

    /// <summary>
    /// Base for the plain adapters. It calls no base constructor explicitly, so DeData's
    /// parameterless one runs and no kind is passed anywhere.
    /// </summary>
    abstract class DeDataFixedOT
        :DeData
    {
        protected string _kod;
        public DeDataFixedOT(FeatureBase feature, string kod)
        {
            FeatureData = feature;
            _kod = kod;
        }

        protected override string kod {get { return _kod; } }


        protected override FeatureBase FeatureData { get; }
    }

    internal class DeDataFixedOTKom
        : DeDataFixedOT
    {
        /// <summary>
        /// The constructor accepts only OT_Komunikacja, so this as-cast on the stored feature gives
        /// back the object passed in.
        /// </summary>
        OT_Komunikacja komunikacja => FeatureData as OT_Komunikacja;
        public DeDataFixedOTKom(OT_Komunikacja feature, string kod)
            : base(feature, kod)
        {
        }

        /// <summary>
        /// Reads the feature's geometria on every call, so if the feature's geometry is replaced,
        /// callers see the new one next.
        /// </summary>
        public override GeometryBase geometry
        {
            get
            {
                return komunikacja.geometria;
            }
        }
    }

    internal class DeDataFixedOTRzedna
        : DeDataFixedOT
    {
        OT_Rzedna rzedna => FeatureData as OT_Rzedna;
        public DeDataFixedOTRzedna(OT_Rzedna feature, string kod)
            : base(feature, kod)
        {
        }

        public override GeometryBase geometry
        {
            get
            {
                return rzedna.geometria;
            }
        }
    }

    class DeDataFixedOTOx
        : DeDataFixedOT
    {
        OT_Ogrodzenia ogrodzenia => FeatureData as OT_Ogrodzenia;
        public DeDataFixedOTOx(OT_Ogrodzenia feature, string kod)
            : base(feature, kod)
        {
        }

        public override GeometryBase geometry
        {
            get
            {
                return ogrodzenia.geometria;
            }
        }
    }

    class DeDataFixedOTWx
        :DeDataFixedOT
    {
        OT_Wody wody => FeatureData as OT_Wody;
        public DeDataFixedOTWx(OT_Wody feature, string kod)
            : base(feature, kod)
        {

        }

        public override GeometryBase geometry
        {
            get
            {
                return wody.geometria;
            }
        }
    }

    
    
    class DeDataFixedOTBx
        : DeDataFixedOT
    {
        OT_BlokBudynku budynek => FeatureData as OT_BlokBudynku;
        public DeDataFixedOTBx(OT_BlokBudynku feature, string kod)
            : base(feature, kod)
        {

        }

        public override GeometryBase geometry
        {
            get
            {
                return budynek.geometria;
            }
        }
    }

    /// <summary>
    /// Takes the same feature type as DeDataFixedOTBx_ZwB_st but derives from the plain base, so no
    /// fixed kind is passed on.
    /// </summary>
    class DeDataFixedOTBx_ZwB
        : DeDataFixedOT
    {
        OT_ObiektTrwaleZwiazanyZBudynkami budynek => FeatureData as OT_ObiektTrwaleZwiazanyZBudynkami;
        public DeDataFixedOTBx_ZwB(OT_ObiektTrwaleZwiazanyZBudynkami feature, string kod)
            : base(feature, kod)
        {

        }

        public override GeometryBase geometry
        {
            get
            {
                return budynek.geometria;
            }
        }
    }

    /// <summary>
    /// Stairs variant of DeDataFixedOTBx_ZwB. It is built on DeDataFixedOT_st, so its base always
    /// receives the schody kind, and it implements IDeDataStairs.
    /// </summary>
    class DeDataFixedOTBx_ZwB_st
        : DeDataFixedOT_st, IDeDataStairs
    {
        OT_ObiektTrwaleZwiazanyZBudynkami budynek => FeatureData as OT_ObiektTrwaleZwiazanyZBudynkami;
        public DeDataFixedOTBx_ZwB_st(OT_ObiektTrwaleZwiazanyZBudynkami feature, string kod)
            : base(feature, kod)
        {

        }

        public override GeometryBase geometry
        {
            get
            {
                return budynek.geometria;
            }
        }
    }

    /// <summary>
    /// Stairs adapter for an OT_Komunikacja. Besides geometry, it exposes the first segment of the
    /// feature's poliliniaKierunkowa as start and end points, which SetDirection creates or
    /// replaces.
    /// </summary>
    class DeDataFixedOTKS
        :DeDataFixedOTKom_st, IDeDataStairs
    {
        OT_Komunikacja komunikacja => FeatureData as OT_Komunikacja;


        public DeDataFixedOTKS(OT_Komunikacja feature, string kod)
            : base(feature, kod)
        {

        }

        public override GeometryBase geometry
        {
            get
            {
                return komunikacja.geometria;
            }
        }

        /// <summary>
        /// Start point. The getter returns null when the feature has no poliliniaKierunkowa;
        /// otherwise it returns the first coordinate of the first segment, passed through
        /// CoordinatesUnificator.Get. The setter writes only X and Y into that coordinate in place,
        /// so it needs an existing polyline and a non-null value.
        /// </summary>
        public override ZwSoft.ZwCAD.Geometry.Point3d? sp
        {
            get
            {
                if (komunikacja.poliliniaKierunkowa == null)
                    return null;
                return services.CRC.CoordinatesUnificator.Get((komunikacja.poliliniaKierunkowa as Curve).Segments[0].Coordinates[0]);
            }
            set
            {
                (komunikacja.poliliniaKierunkowa as Curve).Segments[0].Coordinates[0].X = value.Value.X;
                (komunikacja.poliliniaKierunkowa as Curve).Segments[0].Coordinates[0].Y = value.Value.Y;
            }
        }

        /// <summary>
        /// End point, read and written like sp but from the second coordinate of the first segment.
        /// SetDirection gives that segment exactly two points.
        /// </summary>
        public override ZwSoft.ZwCAD.Geometry.Point3d? ep
        {
            get
            {
                if (komunikacja.poliliniaKierunkowa == null)
                    return null;
                return services.CRC.CoordinatesUnificator.Get((komunikacja.poliliniaKierunkowa as Curve).Segments[0].Coordinates[1]);
            }
            set
            {
                (komunikacja.poliliniaKierunkowa as Curve).Segments[0].Coordinates[1].X = value.Value.X;
                (komunikacja.poliliniaKierunkowa as Curve).Segments[0].Coordinates[1].Y = value.Value.Y;
            }
        }

        /// <summary>
        /// Builds a two-point list from p0 and p1 with Z dropped, then replaces the polyline's
        /// segments with it, or creates the polyline on the feature when it has none. For example,
        /// p0 (10, 20, 5) and p1 (30, 20, 0) give the segment (10, 20) to (30, 20), which sp and ep
        /// then read back.
        /// </summary>
        public override void SetDirection(ZwSoft.ZwCAD.Geometry.Point3d p0, ZwSoft.ZwCAD.Geometry.Point3d p1)
        {
            NetTopologySuite.Geometries.CoordinateList c = new NetTopologySuite.Geometries.CoordinateList();
            c.Add(new NetTopologySuite.Geometries.Coordinate(p0.X, p0.Y));
            c.Add(new NetTopologySuite.Geometries.Coordinate(p1.X, p1.Y));

            var osKiepunkty = c;
            if (komunikacja.poliliniaKierunkowa != null)
            {
                Curve ls = komunikacja.poliliniaKierunkowa as Curve;
                // Clearing first makes the new pair the first segment, which is the one sp and ep
                // read.
                ls.Segments.Clear();
                ls.Add(osKiepunkty);
            }
            else
            {
                // Reached only when the feature had no polyline. The new one is attached to the
                // feature so that later sp and ep calls find it.
                Curve ls = new Curve("abc", "srs_2177");
                ls.Add(osKiepunkty);
                komunikacja.poliliniaKierunkowa = ls;
            }
        }
    }

    class DeDataFixedOTDx
        : DeDataFixedOT
    {
        OT_Budowle bodowla => FeatureData as OT_Budowle;
        public DeDataFixedOTDx(OT_Budowle feature, string kod)
            : base(feature, kod)
        {

        }

        public override GeometryBase geometry
        {
            get
            {
                return bodowla.geometria;
            }
        }
    }

    class DeDataFixedOTZx
        : DeDataFixedOT
    {
        OT_ZagospodarowanieTerenu zt => FeatureData as OT_ZagospodarowanieTerenu;
        public DeDataFixedOTZx(OT_ZagospodarowanieTerenu feature, string kod)
            : base(feature, kod)
        {

        }

        public override GeometryBase geometry
        {
            get
            {
                return zt.geometria;
            }
        }
    }

    class DeDataFixedOT_Skarpa : DeDataFixedOT
    {
        OT_Skarpa skarpa => FeatureData as OT_Skarpa;

        public DeDataFixedOT_Skarpa(OT_Skarpa feature, string kod)
            : base(feature, kod)
        {
        }

        public override GeometryBase geometry
        {
            get
            {
                return skarpa.geometria;
            }
        }


    }

    class DeDataFixedBudynekNiewykazanywEGIB
        : DeDataFixedOT, IDeDataBudynek
    {
        OT_BudynekNiewykazanyWEGIB budynek => FeatureData as OT_BudynekNiewykazanyWEGIB;
        public DeDataFixedBudynekNiewykazanywEGIB(OT_BudynekNiewykazanyWEGIB feature, string kod)
            : base(feature, kod)
        {
        }

        public override GeometryBase geometry
        {
            get
            {
                return budynek.geometria;
            }
        }

        /// <summary>
        /// Both storey counts pass straight through to the building feature in both directions; the
        /// wrapper keeps no value of its own.
        /// </summary>
        public int? liczbaKondygnacjiNadziemnych { get { return budynek.liczbaKondygnacjiNadziemnych; } set{ budynek.liczbaKondygnacjiNadziemnych = value;} }

        public int? liczbaKondygnacjiPodziemnych { get { return budynek.liczbaKondygnacjiPodziemnych; } set { budynek.liczbaKondygnacjiPodziemnych = value; } }

        /// <summary>
        /// Write-only: a negative level is stored as underground storeys, zero or positive as
        /// above-ground; for example -2 sets underground to 2 and 0 sets above-ground to 0.
        /// </summary>
        public virtual int Level
        {
            set
            {
                if (value < 0)
                    liczbaKondygnacjiPodziemnych = -value;
                else
                    liczbaKondygnacjiNadziemnych = value;
            }
        }

        /// <summary>
        /// Rodzaj likewise reads and writes rodzajKST on the building.
        /// </summary>
        public RodzajWgKST Rodzaj { get { return budynek.rodzajKST; } set { budynek.rodzajKST = value; } }
    }

    /// <summary>
    /// Behaves the same as DeDataFixedOTWx: both take an OT_Wody and return its geometria.
    /// </summary>
    class DeDataFixedOT_Wody : DeDataFixedOT
    {
        OT_Wody wody => FeatureData as OT_Wody;

        public DeDataFixedOT_Wody(OT_Wody feature, string kod)
            : base(feature, kod)
        {
        }

        public override GeometryBase geometry
        {
            get
            {
                return wody.geometria;
            }
        }


    }

    class DeDataFixedOTSx
        : DeDataFixedOT
    {
        OT_SportIRekreacja sport => FeatureData as OT_SportIRekreacja;
        public DeDataFixedOTSx(OT_SportIRekreacja feature, string kod)
            : base(feature, kod)
        {

        }

        public override GeometryBase geometry
        {
            get
            {
                return sport.geometria;
            }
        }
    }
}
