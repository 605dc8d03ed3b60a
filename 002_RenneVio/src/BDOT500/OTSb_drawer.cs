/*
 * Drawers for OTSB pools. The feature drawer formats with a DeOtsb from the sport feature, and the
 * presentation drawer formats from the presentation. Labels are DeOtsb_Description objects in the
 * drawer's transaction, placed from the Etykieta and always showing the fixed text "bas.".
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
    internal class OTSB_drawer : OTSx_Linear_drawer
    {
        public OTSB_drawer(OT_SportIRekreacja feature, Transaction tr)
            : base(feature, tr)
        {
        }

        /// <summary>
        /// bn as OT_SportIRekreacja gives null if the feature is another type.
        /// </summary>
        protected override Decorator format => new DeOtsb(bn as OT_SportIRekreacja);
    }

    internal class OTSB_PG_drawer : OTSx_PG_drawer
    {
        /// <summary>
        /// A new FixedText is made on each read, and it always carries "bas.".
        /// </summary>
        protected TextProvider content => new FixedText("bas.");

        public OTSB_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature,tr,"OTSB",refFinder)
        {

        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The transaction constructor stores no label data. The initializer then sets
            // position, justification, rotation and the "bas." content.
            return new DeOtsb_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtsb(prezentacja);
        }
    }
}
