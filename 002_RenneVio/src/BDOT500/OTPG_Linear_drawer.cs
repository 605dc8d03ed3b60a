/*
 * Base for drawers of a PrezentacjaGraficzna that holds several geometries. Draw walks
 * pg.geometrie in order and sends each polygon or curve to the matching typed Draw overload of
 * OT_Linear_drawer. It stops at the first status that is not OK. Any other geometry type is
 * skipped and counted as OK.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.Geometry;
    using ZwSoft.ZwCAD.Runtime;

    abstract class OTPG_Linear_drawer : OT_Linear_drawer
    {
        protected global::BDOT500.Services.FeaturesProviders.ReferencedFinderById features;

        protected OTPG_Linear_drawer(FeatureBase feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr,
            global::BDOT500.Services.FeaturesProviders.ReferencedFinderById f = null) : base(feature, tr)
        {
            // An optional finder kept for derived drawers; it is null when not supplied.
            features = f;
        }

        public override ErrorStatus Draw()
        {
            foreach(var g in pg.geometrie)
            {
                ErrorStatus es = Draw(g);
                if (es != ErrorStatus.OK) return es;
            }
            return ErrorStatus.OK;
        }

        public override ErrorStatus Draw(GeometryBase g)
        {
            switch(g)
            {
                case Polygon x:
                    return Draw(x as Polygon);
                case Curve x:
                    return Draw(x as Curve);
            }
            return ErrorStatus.OK;
        }

        protected PrezentacjaGraficzna pg { get { return bn as PrezentacjaGraficzna; } }
    }
}
