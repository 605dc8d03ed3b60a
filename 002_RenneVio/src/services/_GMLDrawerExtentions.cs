/*
 * Decorators, data classes and drawers for four kinds of control point: gravimetric, magnetic,
 * horizontal and height. Each kind has a data class that rebuilds a feature from a placed symbol.
 * It reads the position from the insertion point and the number from the attribute whose tag is
 * the code. Each kind's decorator either uses a default code or, given an existing feature,
 * derives the code with GetKod and writes the point number into that attribute. A drawer per kind
 * inserts the symbol at the feature's point in the current space and decorates it with a decorator
 * built from that same feature.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.OG;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.model;
using RenneVio.services.CRC;
using RenneVio.services.Drawers;
using ZWLibrary;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    /// <summary>
    /// Shared base for the control point decorators; the symbol drawing is picked by code from the
    /// control point symbol folder.
    /// </summary>
    class DeOsnowaGeodezyjna : DePunkt
    {
       
        /// <summary>
        /// The symbol path is the symbols folder, then the control point subfolder, then the code
        /// plus .dwg, so each code needs a drawing file of that name.
        /// </summary>
        public DeOsnowaGeodezyjna(string kod):base(new BDOT_Punkt("", PlugInApplication.Appdata.SymbolsPath + @"Osnowy geodezyjna, grawimetryczna i magnetyczna\" + kod + ".dwg")
                                               ,   kod)
        {
        }

        /// <summary>
        /// Used when drawing from an existing feature: the data object is passed on, and the point
        /// number is stored in an attribute tagged with the code itself, the same tag the data
        /// classes read back.
        /// </summary>
        public DeOsnowaGeodezyjna(DeData data, string kod, string nrPunktu)
            : base(new BDOT_Punkt("", PlugInApplication.Appdata.SymbolsPath + @"Osnowy geodezyjna, grawimetryczna i magnetyczna\" + kod + ".dwg"),
                   data,
                    kod)
        {
            // podaj nazwę punktu jako atrybut symbolu
            Add(new DeAttribute(kod, new FixedText(nrPunktu)));
        }

        /// <summary>
        /// Builds the symbol code from the type letter and the first character of the class name.
        /// With no class (the enum's zero value, which a record without a class also gets) it gives
        /// "OSS" + typ, for example "OSSG".
        /// </summary>
        internal static string GetKod(string typ, KlasaOsnowy klasa)
        {
            // An enum compared with the literal 0 matches its zero value, whatever that member is
            // named.
            if (klasa == 0)
                return "OSS" + typ;

            // Only the first character of the class name is kept, so classes sharing a first
            // letter give the same code. A value with no named member prints as its number, so its
            // first digit is used.
            return "OS" + typ + klasa.ToString()[0].ToString();
        }
    }
    /// <summary>
    /// Data for a gravimetric point taken from the drawn entity: its geometry is read from the
    /// symbol's insertion point and a feature is generated from the code.
    /// </summary>
    class DeDataOsnowaGrawimetryczna : DeData
    {
        /// <summary>
        /// Used both to generate the feature and as the tag of the attribute that holds the point
        /// number.
        /// </summary>
        private string _kod;

        public DeDataOsnowaGrawimetryczna(string kod)
        {
            _kod = kod;
        }

        public override GeometryBase geometry
        {
            // The geometry is what geometryProvider.Point returns for e taken as a block
            // reference, so this data works only on an inserted symbol.
            get { return geometryProvider.Point(e as BlockReference); }
        }

        protected override FeatureBase FeatureData
        {
            get 
            {
                GeometryBase geometry = this.geometry;
                // The generator picks the feature type from the code; the cast relies on it
                // returning a gravimetric feature for the codes used with this class, otherwise f
                // is null.
                OG_OsnowaGrawimetryczna f = global::BDOT500.GML.OG.OG_FeatureDataGenerator.Create(kod, geometry) as OG_OsnowaGrawimetryczna;
                // The number typed into the symbol's attribute (tagged with the code) is the point's number.
                f.NumerPunktu = (e as BlockReference).GetAttribute(kod, tr)?.TextString;
                return f;
            }
        }
        protected override string kod { get { return _kod; } }


    }
    /// <summary>
    /// Gravimetric variant: without a feature it uses the fixed code OSGB; with one, the code comes
    /// from GetKod with type G and the feature's class.
    /// </summary>
    class DeOsnowaGrawimetryczna : DeOsnowaGeodezyjna
    {
        public DeOsnowaGrawimetryczna()
            : base("OSGB")
        { 
        }
        /// <summary>
        /// BuildData and GetKod are called in the base-constructor argument list, so they must be
        /// static. Both compute the same code, so the data's code equals the attribute tag; a
        /// feature without a class gives OSSG for both.
        /// </summary>
        public DeOsnowaGrawimetryczna(OG_OsnowaGrawimetryczna f)
            : base(BuildData(f), GetKod("G", f.KlasaOsnowy), f.NumerPunktu)
        { }

        private static DeData BuildData(OG_OsnowaGrawimetryczna f)
        {
            return new DeDataFixedOsnowaGrawimetryczna(f, GetKod("G", f.KlasaOsnowy));
        }

        /// <summary>
        /// Hands back the feature and its own geometry unchanged, so the data kept for a drawn
        /// symbol is the given feature, not one rebuilt from the drawing.
        /// </summary>
        private class DeDataFixedOsnowaGrawimetryczna : DeData
        {
            private readonly OG_OsnowaGrawimetryczna _feature;
            private readonly string _kod;

            public DeDataFixedOsnowaGrawimetryczna(OG_OsnowaGrawimetryczna feature, string kod)
            {
                this._feature = feature;
                this._kod = kod;
            }

            protected override string kod
            {
                get { return _kod; }
            }

            protected override FeatureBase FeatureData
            {
                get { return _feature; }
            }

            public override GeometryBase geometry
            {
                get { return _feature.Geometry; }
            }
        }
    }
    /// <summary>
    /// Abstract drawer whose Draw returns OK without drawing anything; its format is the default
    /// gravimetric decorator.
    /// </summary>
    abstract class DeOsnowaGrawimetryczna_drawer : OG_Drawer
    {
        
        public DeOsnowaGrawimetryczna_drawer(OG_OsnowaGrawimetryczna feature, Transaction tr)
            : base(feature, tr)
        {
        }

        protected override RenneVio.Decorators.Decorator format
        {
            get { return new DeOsnowaGrawimetryczna(); }
        }

        public override ErrorStatus Draw()
        {
            return ErrorStatus.OK;
        }
    }
    /// <summary>
    /// Draws one gravimetric feature: Draw passes the feature's point geometry to the inherited
    /// Draw(Point), which inserts the symbol and decorates it with a decorator built from this
    /// feature.
    /// </summary>
    class OG_OsnowaGrawimetryczna_drawer: OG_Symbol_drawer
    {

        OG_OsnowaGrawimetryczna _feature;

        public OG_OsnowaGrawimetryczna_drawer(OG_OsnowaGrawimetryczna feature, Transaction tr)
            : base(feature, tr) { _feature = feature; }

        protected override RenneVio.Decorators.Decorator format
        {
            // Each read builds a new decorator. Draw(Point) reads format once in Definition and
            // again to decorate, so it works with two separate instances made from the same
            // feature.
            get { return new DeOsnowaGrawimetryczna(_feature); }
        }

        public override ErrorStatus Draw()
        {
            return Draw(_feature.Geometry);
        }
    }
    /// <summary>
    /// Magnetic counterpart of the gravimetric data class; same point geometry and
    /// generator.
    /// </summary>
    class DeDataOsnowaMagnetyczna : DeData
    {
        private string _kod;

        public DeDataOsnowaMagnetyczna(string kod)
        {
            _kod = kod;
        }

        public override GeometryBase geometry
        {
            get { return geometryProvider.Point(e as BlockReference); }
        }

        protected override FeatureBase FeatureData
        {
            get 
            {
                GeometryBase geometry = this.geometry;
                // Same pattern as the gravimetric data with the magnetic feature type; the number
                // is null when GetAttribute finds no attribute tagged with the code.
                OG_OsnowaMagnetyczna f = global::BDOT500.GML.OG.OG_FeatureDataGenerator.Create(kod, geometry) as OG_OsnowaMagnetyczna;
                f.NumerPunktu = (e as BlockReference).GetAttribute(kod, tr)?.TextString;
                return f;
            }
        }
        protected override string kod { get { return _kod; } }

    }
    /// <summary>
    /// Magnetic variant: default code OSMB, otherwise GetKod with type M, for example OSSM for a
    /// feature without a class.
    /// </summary>
    class DeOsnowaMagnetyczna : DeOsnowaGeodezyjna
    {
        public DeOsnowaMagnetyczna()
            : base("OSMB")
        { 
        }
        public DeOsnowaMagnetyczna(OG_OsnowaMagnetyczna f) : base(BuildData(f), GetKod("M", f.KlasaOsnowy), f.NumerPunktu)
        { }

        private static DeData BuildData(OG_OsnowaMagnetyczna f)
        {
            return new DeDataFixedOsnowaMagnetyczna(f, GetKod("M", f.KlasaOsnowy));
        }

        /// <summary>
        /// Fixed data returning the magnetic feature and its geometry as given.
        /// </summary>
        private class DeDataFixedOsnowaMagnetyczna : DeData
        {
            private readonly OG_OsnowaMagnetyczna _feature;
            private readonly string _kod;

            public DeDataFixedOsnowaMagnetyczna(OG_OsnowaMagnetyczna feature, string kod)
            {
                this._feature = feature;
                this._kod = kod;
            }

            protected override string kod
            {
                get { return _kod; }
            }

            protected override FeatureBase FeatureData
            {
                get { return _feature; }
            }

            public override GeometryBase geometry
            {
                get { return _feature.Geometry; }
            }
        }
    }
    /// <summary>
    /// Magnetic drawer: inserts at the feature's point and decorates with DeOsnowaMagnetyczna built
    /// from the feature.
    /// </summary>
    class OG_OsnowaMagnetyczna_drawer: OG_Symbol_drawer
    {
        OG_OsnowaMagnetyczna _feature;

        public OG_OsnowaMagnetyczna_drawer(OG_OsnowaMagnetyczna feature, Transaction tr)
            : base(feature, tr) { _feature = feature; }

        protected override RenneVio.Decorators.Decorator format
        {
            get { return new DeOsnowaMagnetyczna(_feature); }
        }

        public override ErrorStatus Draw()
        {
            return Draw(_feature.Geometry);
        }
    }
    /// <summary>
    /// Horizontal control point data built from the symbol's insertion point.
    /// </summary>
    class DeDataOsnowaPozioma : DeData
    {
        private string _kod;

        public DeDataOsnowaPozioma(string kod)
        {
            _kod = kod;
        }

        public override GeometryBase geometry
        {
            get { return geometryProvider.Point(e as BlockReference); }
        }

        protected override FeatureBase FeatureData
        {
            get 
            {
                GeometryBase geometry = this.geometry;
                // Builds a horizontal control point feature from the code and the insertion point;
                // the number comes from the attribute tagged with the code.
                OG_OsnowaPozioma f = global::BDOT500.GML.OG.OG_FeatureDataGenerator.Create(kod, geometry) as OG_OsnowaPozioma;
                f.NumerPunktu = (e as BlockReference).GetAttribute(kod, tr)?.TextString;
                return f;
            }
        }
        protected override string kod { get { return _kod; } }


    }
    /// <summary>
    /// Horizontal variant: its default code OSSP is also what GetKod gives for type P with no
    /// class.
    /// </summary>
    class DeOsnowaPozioma : DeOsnowaGeodezyjna
    {
        public DeOsnowaPozioma()
            : base("OSSP")
        {
        }

        public DeOsnowaPozioma(OG_OsnowaPozioma f) : base(BuildData(f), GetKod("P", f.KlasaOsnowy), f.NumerPunktu)
        { }

        private static DeData BuildData(OG_OsnowaPozioma f)
        {
            return new DeDataFixedOsnowaPozioma(f, GetKod("P", f.KlasaOsnowy));
        }
    }
    /// <summary>
    /// Unlike the gravimetric and magnetic fixed data classes, this one is not nested, so it can be
    /// created outside DeOsnowaPozioma.
    /// </summary>
    class DeDataFixedOsnowaPozioma : DeData
    {
        private readonly OG_OsnowaPozioma _feature;
        private readonly string _kod;

        public DeDataFixedOsnowaPozioma(OG_OsnowaPozioma feature, string kod)
        {
            this._feature = feature;
            this._kod = kod;
        }

        protected override string kod
        {
            get { return _kod; }
        }

        protected override FeatureBase FeatureData
        {
            get { return _feature; }
        }

        public override GeometryBase geometry
        {
            get { return _feature.Geometry; }
        }
    }
    /// <summary>
    /// Horizontal drawer: inserts at the feature's point and decorates with DeOsnowaPozioma built
    /// from the feature.
    /// </summary>
    class OG_OsnowaPozioma_drawer : OG_Symbol_drawer
    {
        OG_OsnowaPozioma _feature;

        public OG_OsnowaPozioma_drawer(OG_OsnowaPozioma feature, Transaction tr)
            : base(feature, tr) { _feature = feature; }

        protected override RenneVio.Decorators.Decorator format
        {
            get { return new DeOsnowaPozioma(_feature); }
        }

        public override ErrorStatus Draw()
        {
            return Draw(_feature.Geometry);
        }
    }
    /// <summary>
    /// Height control point data built from the symbol's insertion point.
    /// </summary>
    class DeDataOsnowaWysokosciowa : DeData
    {
        private string _kod;

        public DeDataOsnowaWysokosciowa(string kod)
        {
            _kod = kod;
        }

        public override GeometryBase geometry
        {
            get { return geometryProvider.Point(e as BlockReference); }
        }

        protected override FeatureBase FeatureData
        {
            get 
            {
                GeometryBase geometry = this.geometry;
                OG_OsnowaWysokosciowa f = global::BDOT500.GML.OG.OG_FeatureDataGenerator.Create(kod, geometry) as OG_OsnowaWysokosciowa;
                f.NumerPunktu = (e as BlockReference).GetAttribute(kod, tr)?.TextString;
                return f;
            }
        }
        protected override string kod { get { return _kod; } }

    }
    /// <summary>
    /// Height variant: default code OSHF, otherwise GetKod with type H, for example OSSH for a
    /// feature without a class.
    /// </summary>
    class DeOsnowaWysokosciowa : DeOsnowaGeodezyjna
    {
        public DeOsnowaWysokosciowa()
            : base("OSHF")
        {
        }
        public DeOsnowaWysokosciowa(OG_OsnowaWysokosciowa f)
            :base(BuildData(f), GetKod("H", f.KlasaOsnowy), f.NumerPunktu)
        { }

        private static DeData BuildData(OG_OsnowaWysokosciowa f)
        {
            return new DeDataFixedOsnowaWysokosciowa(f, GetKod("H", f.KlasaOsnowy));
        }
    }
    /// <summary>
    /// Fixed data returning the height feature and its geometry as given.
    /// </summary>
    class DeDataFixedOsnowaWysokosciowa : DeData
    {
        private readonly OG_OsnowaWysokosciowa _feature;
        private readonly string _kod;

        public DeDataFixedOsnowaWysokosciowa(OG_OsnowaWysokosciowa feature, string kod)
        {
            this._feature = feature;
            this._kod = kod;
        }

        protected override string kod
        {
            get { return _kod; }
        }

        protected override FeatureBase FeatureData
        {
            get { return _feature; }
        }

        public override GeometryBase geometry
        {
            get { return _feature.Geometry; }
        }
    }
    /// <summary>
    /// Abstract height drawer whose Draw returns OK without drawing; its format is the default
    /// height decorator.
    /// </summary>
    abstract class DeOsnowaWysokosciowa_drawer: OG_Drawer
    {
        public DeOsnowaWysokosciowa_drawer(OG_OsnowaWysokosciowa feature, Transaction tr) : base(feature, tr) { }

        protected override RenneVio.Decorators.Decorator format
        {
            get { return new DeOsnowaWysokosciowa(); }
        }

        public override ErrorStatus Draw()
        {
            return ErrorStatus.OK;
        }
    }
    /// <summary>
    /// Height drawer: inserts at the feature's point and decorates with DeOsnowaWysokosciowa built
    /// from the feature.
    /// </summary>
    class OG_OsnowaWysokosciowa_drawer: OG_Symbol_drawer
    {
        OG_OsnowaWysokosciowa _feature;

        public OG_OsnowaWysokosciowa_drawer(OG_OsnowaWysokosciowa feature, Transaction tr)
            : base(feature, tr) { _feature = feature; }

        protected override RenneVio.Decorators.Decorator format
        {
            get { return new DeOsnowaWysokosciowa(_feature); }
        }

        public override ErrorStatus Draw()
        {
            return Draw(_feature.Geometry);
        }
    }
    /// <summary>
    /// Base drawer for control point symbols. Draw(Point) converts the point, makes a block
    /// reference to the symbol definition, inserts it into the current space, decorates it with
    /// format and records its id in Drawn.
    /// </summary>
    abstract class OG_Drawer : FeatureDrawer
    {
        /// <summary>
        /// The last reference made by this class's Draw(Point).
        /// </summary>
        protected BlockReference bf;

        protected OG_Drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }
        public ErrorStatus Draw(Point px)
        {
            // CoordinatesUnificator turns the feature's point geometry into a drawing point.
            Point3d point = CoordinatesUnificator.Get(px.Geometry);

            // The definition comes from the point description carried by format, which therefore
            // has to be a DePunkt.
            bf = new BlockReference(point, Definition(ref Tr));

            ErrorStatus es = ((IBlockInserter)new BlockInserter(bf, space, Tr)).Insert();
            if (es != ErrorStatus.OK)
                return es;

            // Decoration runs only after a successful insert. Any failing status is returned at
            // once, and then the id is not added to Drawn.
            es = format.Decorate(bf, ref Tr);
            if (es != ErrorStatus.OK)
                return es;

            Drawn.Add(bf.Id);
            return ErrorStatus.OK;
        }
        /// <summary>
        /// Current space of the active document's database, so symbols go into whichever space is
        /// current at drawing time.
        /// </summary>
        protected ObjectId space
        {
            get
            {
                return ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;
            }
        }

        protected virtual ObjectId Definition(ref Transaction tr)
        {
            // The control point decorators here all derive from DePunkt through
            // DeOsnowaGeodezyjna, so the cast finds them; any other format gives null.
            return ZW_BDOT_Punkt.Definition((format as DePunkt).Punkt, ref tr);
        }
      
    }
    /// <summary>
    /// Same steps as OG_Drawer, but its Draw(Point), space and Definition hide the base members of
    /// those names. The drawers deriving from it run these versions, and the inserted reference is
    /// kept in symbol rather than bf.
    /// </summary>
    abstract class OG_Symbol_drawer: OG_Drawer
    {
        protected BlockReference symbol;

        protected OG_Symbol_drawer(FeatureBase feature, Transaction tr) : base(feature, tr) { }

        public ErrorStatus Draw(Point px)
        {
            Point3d point = CoordinatesUnificator.Get(px.Geometry);

            symbol = new BlockReference(point,  Definition(ref Tr));

            ErrorStatus es = ((IBlockInserter)new BlockInserter(symbol, space, Tr)).Insert();
            if (es != ErrorStatus.OK)
                return es;

            // The symbol is decorated only after it has been inserted successfully, and its id
            // reaches Drawn only if decoration also returns OK.
            es = format.Decorate(symbol, ref Tr);
            if (es != ErrorStatus.OK)
                return es;

            Drawn.Add(symbol.Id);
            return ErrorStatus.OK;
        }
        protected ObjectId space
        {
            get
            {
                return ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;
            }
        }
        /// <summary>
        /// Declared virtual again instead of overriding, so an override in a subclass replaces this
        /// method and not OG_Drawer.Definition.
        /// </summary>
        protected virtual ObjectId Definition(ref Transaction tr)
        {
            return ZW_BDOT_Punkt.Definition((format as DePunkt).Punkt, ref tr);
        }
        
    }


   
}
