/*
 * Draws an OTDD graphic presentation without labels. Point geometry gets the DeOtddPunkt symbol
 * decorator, and other geometry gets the DeOtdd polygon decorator. Multipoint geometry takes its
 * own path: OtddSketch draws a circle of radius 0.5 with 0.18 mm weight at each point. The
 * resulting entity is handed back to the caller and recorded as drawn.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.CRC;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class OTDD_PG_drawer : OTDx_PG_drawer
    {
        public OTDD_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTDD", refFinder){ }

        /// <summary>
        /// No label decorator is supplied for OTDD.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;

        protected override Decorator formatof(GeometryBase geom)
        {
            // Only data-model points get the symbol, and lines or polygons fall through to the
            // polygon decorator.
            if (geom is Point)
                return new DeOtddPunkt(prezentacja);

            return new DeOtdd(prezentacja);
        }

        protected IGeometrySketch _mpointsketch;

        /// <summary>
        /// A failed sketch returns its status before anything is added, so entities and Drawn stay
        /// unchanged on error.
        /// </summary>
        public override ErrorStatus Draw(MultiPoint mpoint, ref System.Collections.Generic.List<Entity> entities)
        {
            // Kept in a field, and each call replaces the previous sketch.
            _mpointsketch = new OtddSketch(mpoint, Tr);
            var status = _mpointsketch.Draw();
            if (status != ErrorStatus.OK)
                return status;

            entities.Add(_mpointsketch.entity);
            Drawn.Add(_mpointsketch.entity.ObjectId);
            return ErrorStatus.OK;
        }
    }

    class OtddSketch : MultiPointSketch
    {
        protected override string BlockPrefix { get; set; } = "OTDD";
        public OtddSketch(MultiPoint mp, Transaction tr) : base(mp, tr) { }

        /// <summary>
        /// The circle is centred on the unified coordinates with radius 0.5 and its normal along Z.
        /// Its id is recorded and its weight set only after a successful add, so a failed add
        /// leaves _items untouched.
        /// </summary>
        protected override ErrorStatus DrawPointItem(Point pt)
        {
            var cAD = new Circle(CoordinatesUnificator.Get(pt.Geometry), Vector3d.ZAxis, 0.5);
            var status =  ZWLibrary.ZWDrawer.Add(cAD, tr, null);

            if (status != ErrorStatus.OK)
                return status;

            _items.Add(cAD.ObjectId);
            podporaFormat.Decorate(cAD, ref _tr);
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Each read builds a new decorator set that holds only a 0.18 mm line weight.
        /// </summary>
        private Decorator podporaFormat { get {
                Decorators.Decorators format = new Decorators.Decorators();

                format.Add(new DeLineWeight(LineWeight.LineWeight018));
                return format;
            } }

        /// <summary>
        /// Nothing is drawn for OTDD multipoints beyond the circles.
        /// </summary>
        protected override ErrorStatus DrawAdditions()
        {
            return ErrorStatus.OK;
        }
    }
}
