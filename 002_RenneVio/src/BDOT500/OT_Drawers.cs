/*
 * Abstract drawers for building-related features that inspect the stored geometry and call the
 * matching Draw overload of the drawer they extend. OTBx_drawer turns a building's geometry into a
 * multi-surface and hooks the base events, so each drawn surface gets surfaceFormat and the
 * finished drawing gets symbolFormat. The linear drawers branch on Surface or Polygon and the
 * symbol drawer on Point, while OTBx_PG_drawer picks a format for a graphic presentation from its
 * own geometry or its referenced feature's.
 */
using BDOT500;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Surface = BDOT500.DataModel.Geometry.Surface;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.BDOT500
{
    abstract class OTBx_drawer
        : OT_MultiSurfaceDrawer

    {
        protected abstract Decorator surfaceFormat { get; }
        protected abstract Decorator symbolFormat { get; }
        /// <summary>
        /// The handlers are attached once here, so the formats are applied while base.Draw runs.
        /// surfaceFormat and symbolFormat are read each time an event fires, so derived classes may
        /// compute them.
        /// </summary>
        protected OTBx_drawer(FeatureBase feature, Transaction tr)
            : base(feature, tr)
        {
            DrawComplete += OnDrawComplete;
            SurfaceDrawn += OnSurfaceDrawn;
        }


        
        void OnSurfaceDrawn(object sender, ZWLibrary.EntityEventArgs e)
        {
            surfaceFormat.Decorate(e.entity, ref e.tr);
        }

        void OnDrawComplete(object sender, ZWLibrary.EntityEventArgs e)
        {
            symbolFormat.Decorate(e.entity, ref e.tr);
        }

        OT_BudynekNiewykazanyWEGIB budynek => bn as OT_BudynekNiewykazanyWEGIB;

        public override ErrorStatus Draw()
        {
            // A single polygon is tried first, drawn as a one-part multi-surface (the drawers have no
            // outline format) that the building keeps, as its stored data is read back as one;
            // anything that is neither Polygon nor MultiSurface, including null geometry, returns
            // InvalidInput.
            Polygon single = budynek.geometria as Polygon;
            if (single != null)
            {
                // The wrapper gets a new id from GML_GeometryID_Generator and the polygon's srs.
                MultiSurface one = new MultiSurface(new global::BDOT500.GML.services.GML_GeometryID_Generator().Create(), single.srs);
                one.Add(single);
                // Because the feature now holds the wrapper, a later Draw on the same feature
                // takes the MultiSurface branch.
                budynek.geometria = one;
                return base.Draw(one);
            }
            MultiSurface multi = budynek.geometria as MultiSurface;
            if (multi != null)
                return base.Draw(multi);
            return ErrorStatus.InvalidInput;
        }
    }
    abstract class OTBx_Linear_drawer
        : OT_Linear_drawer
    {
        protected OTBx_Linear_drawer(FeatureBase feature, Transaction tr)
            : base(feature, tr)
        {

        }

        /// <summary>
        /// Surface is tested before Polygon, so an object matching both takes the Surface overload.
        /// Any other geometry, null included, returns WrongObjectType without drawing.
        /// </summary>
        public override ErrorStatus Draw()
        {
            OT_BlokBudynku _budynek = bn as OT_BlokBudynku;
            if (_budynek.geometria is Surface)
            {
                Surface surface = _budynek.geometria as Surface;
                return Draw(surface);
            }
            else
            if (_budynek.geometria is Polygon)
            {
                Polygon polygon = _budynek.geometria as Polygon;
                return Draw(polygon);
            }
            return ErrorStatus.WrongObjectType;
        }
    }

    abstract class OTBx_PG_drawer
        : Complex_PG_drawer
    {
        protected OTBx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null)
            : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        {

        }
        /// <summary>
        /// Resolved through _refFinder on each access; it is null when the result is not an
        /// OT_BlokBudynku.
        /// </summary>
        protected OT_BlokBudynku blok => _refFinder.Get() as OT_BlokBudynku;
        /// <summary>
        /// Uses the presentation's first geometry when the list has any. Only when it is empty does
        /// it fall back to the referenced feature's geometria, and it returns null when the
        /// referenced object is not IGeometrable.
        /// </summary>
        protected override Decorator format
        {
            get
            {
                if (prezentacja.geometrie.Count > 0)
                    return formatof(prezentacja.geometrie[0]);
                if (referenced is IGeometrable)
                {
                    GeometryBase geom = (referenced as IGeometrable).geometria;
                    return formatof(geom);
                }
                return null;
            }
        }

        protected abstract Decorator formatof(GeometryBase geom);

    }

    abstract class OTBx_Linear_drawer_OTZwB
        : OT_Linear_drawer
    {
        protected OTBx_Linear_drawer_OTZwB(FeatureBase feature, Transaction tr)
            : base(feature, tr)
        {


        }

        protected OT_ObiektTrwaleZwiazanyZBudynkami ot_OTZWB => bn as OT_ObiektTrwaleZwiazanyZBudynkami;
        /// <summary>
        /// Read afresh on each use, so both type tests in Draw look at the feature's current
        /// geometria. The test order and the WrongObjectType fallback match OTBx_Linear_drawer.
        /// </summary>
        GeometryBase geometry => ot_OTZWB.geometria;

        public override ErrorStatus Draw()
        {
            if (geometry is Surface)
            {
                Surface surface = geometry as Surface;
                return Draw(surface);
            }
            if (geometry is Polygon)
            {
                Polygon polygon = geometry as Polygon;
                return Draw(polygon);
            }
            return ErrorStatus.WrongObjectType;
        }
    }

    abstract class OTBx_Symbol_drawer_OTZwB
        : OT_Symbol_drawer
    {
        protected OTBx_Symbol_drawer_OTZwB(FeatureBase feature, Transaction tr)
            : base(feature, tr)
        {

        }

        OT_ObiektTrwaleZwiazanyZBudynkami ow => bn as OT_ObiektTrwaleZwiazanyZBudynkami;
        /// <summary>
        /// Passes the feature's geometria, cast to Point, to the base drawer's Point overload.
        /// </summary>
        public override ErrorStatus Draw()
        {
            Point symbol = ow.geometria as Point;
            return Draw(symbol);
        }
    }
}
