/*
 * Abstract linear drawer that reads the geometry of bn cast to OT_Komunikacja and draws it through
 * the type-dispatching Draw(GeometryBase).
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

namespace RenneVio.BDOT500
{
    internal abstract class OTKx_Linear_drawer : OT_Linear_drawer
    {
        protected OTKx_Linear_drawer(FeatureBase feature, Transaction tr) :
            base(feature, tr)
        {
        }

        protected OT_Komunikacja komunikacja
        {
            get
            {
                return bn as OT_Komunikacja;
            }
        }

        protected GeometryBase geometry
        {
            get { return komunikacja.geometria; }
        }
        /// <summary>
        /// The static type is GeometryBase, so this goes through the dispatcher. The dispatcher
        /// sets the EPSG, picks the overload, and returns InvalidInput for unsupported shapes.
        /// </summary>
        public override ErrorStatus Draw()
        {
            return Draw(geometry);
        }
    }
}
