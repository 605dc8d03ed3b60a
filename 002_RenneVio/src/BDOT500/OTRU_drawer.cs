/*
 * Drawers for OTRU slopes. The feature drawer formats with a DeOtru built from the feature. The
 * presentation drawer sets Itemformat before delegating: a top-edge polygon for plain geometry and
 * a perpendicular-line format for multicurves. Neither format needs a linetype path.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    internal class OTRU_drawer : OT_Skarpa_drawer
    {
        public OTRU_drawer(OT_Skarpa feature, Transaction tr) : base(feature, tr)
        {
        }


        /// <summary>
        /// bn as OT_Skarpa gives null if the feature is another type.
        /// </summary>
        protected override Decorator format => new DeOtru(bn as OT_Skarpa);
    }
    internal class OTRU_PG_drawer : OT_Skarpa_PG_drawer
    {
        public OTRU_PG_drawer(PrezentacjaGraficzna pg, Transaction tr , global::BDOT500.Services.FeaturesProviders.ReferencedFinderById featureFinder) : base(pg, tr ,"OTRU", featureFinder)
        {
        }

        public override ErrorStatus Draw(GeometryBase geometry)
        {
            // Set before base.Draw so that the base call draws with the top format. A later
            // multicurve call replaces it.
            Itemformat = new DeOtruTop();
            return base.Draw(geometry);
        }
        public override ErrorStatus Draw(MultiCurve multicurve, ref List<Entity> entites)
        {
            Itemformat = new DeOtruPerpLine();
            // The base result is not used, and OK is returned regardless of what the base call
            // reported.
            base.Draw(multicurve, ref entites);
            return ErrorStatus.OK;
        }
    }
}
