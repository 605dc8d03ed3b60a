/*
 * Abstract linear drawer that reads the geometry of bn cast to OT_Budowle and hands it to the
 * OT_Linear_drawer overload for that shape.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Colors;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.BDOT500
{
    internal abstract class OTDx_Linear_drawer : OT_Linear_drawer
    {
        protected OTDx_Linear_drawer(FeatureBase feature, Transaction tr) :
            base(feature, tr)
        {
        }

        /// <summary>
        /// Polygon is tested before Curve. Any other geometry type, including a null geometry,
        /// returns InvalidInput and draws nothing.
        /// </summary>
        public override ErrorStatus Draw()
        {
            var geom = geometria;
            if (geom is Polygon)
            {
                return base.Draw(geom as Polygon);
            }
            else if (geom is Curve)
            {
                return base.Draw(geom as Curve);
            }
            else
                return ErrorStatus.InvalidInput;
        }

        /// <summary>
        /// Requires bn to be an OT_Budowle; otherwise budowla is null and reading geometria throws.
        /// </summary>
        protected GeometryBase geometria
        {
            get
            {
                return budowla.geometria;
            }
        }
        protected OT_Budowle budowla
        {
            get
            {
                return bn as OT_Budowle;
            }
        }
    }
}
