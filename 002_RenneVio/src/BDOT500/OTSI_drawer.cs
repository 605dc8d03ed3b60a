/*
 * Drawers for OTSI sport objects. Both build a DeOtsi with the plug-in's LinetypesPath. The
 * feature drawer wraps the feature in fixed OTSx data, and the presentation drawer formats from
 * the presentation. The presentation drawer returns no label decorator for any Etykieta.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class OTSI_drawer : OTSx_Linear_drawer
    {
        public OTSI_drawer(OT_SportIRekreacja feature, Transaction tr)
            : base(feature, tr)
        {
        }

        /// <summary>
        /// bn as OT_SportIRekreacja gives null for a feature of another type, and that null is
        /// passed to DeDataFixedOTSx.
        /// </summary>
        protected override Decorator format => new DeOtsi(PlugInApplication.Appdata.LinetypesPath, new DeDataFixedOTSx(bn as OT_SportIRekreacja, "OTSI"));
    }

    internal class OTSI_PG_drawer : OTSx_PG_drawer
    {
        public OTSI_PG_drawer(PrezentacjaGraficzna feature1, Transaction tr, FeatureDataProvider refFinder=null) : base(feature1, tr,"OTSI",refFinder)
        {
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // Returns null for every Etykieta, so no label decorator is created for OTSI.
            return null;
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtsi(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }
    }
}
