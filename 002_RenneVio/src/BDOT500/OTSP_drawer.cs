/*
 * Drawers for OTSP sport areas, both using the plug-in's LinetypesPath. The feature drawer formats
 * from the sport feature and the presentation drawer from the presentation. Labels are
 * DeOtspEtykieta blocks built in the drawer's transaction with the OTSP template path.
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
    internal class OTSP_drawer : OTSx_Linear_drawer
    {
        public OTSP_drawer(OT_SportIRekreacja feature, Transaction tr)
            : base(feature, tr)
        {
        }

        /// <summary>
        /// bn as OT_SportIRekreacja gives null if the feature is another type.
        /// </summary>
        protected override Decorator format => new DeOtsp(PlugInApplication.Appdata.LinetypesPath, bn as OT_SportIRekreacja);
    }

    internal class OTSP_PG_drawer : OTSx_PG_drawer
    {

        public OTSP_PG_drawer(PrezentacjaGraficzna feature1, Transaction tr, FeatureDataProvider refFinder) : base(feature1,tr,"OTSP", refFinder)
        {
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // Only position, justification and rotation are set here. Unlike the OTRN, OTRS and
            // OTSB drawers, no Content is assigned.
            return new DeOtspEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTSP"),Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu)
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtsp(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }
    }
}
