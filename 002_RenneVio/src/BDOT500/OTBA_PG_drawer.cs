/*
 * Draws an OTBA presentation. The outline is formatted by a DeOtba built from the linetypes path
 * and prezentacja. Each label becomes a DeOtba_Description showing blok.numerNajnizszejKondygnacji
 * and numerNajwyzszejKondygnacji separated by a slash.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class OTBA_PG_drawer : OTBx_PG_drawer
    {
        public OTBA_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) :
            base(feature, tr, "OTBA", refFinder)
        {
            ;
        }

      
        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtba(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }
        private TextProvider content
        {
            get
            {
                // For values 1 and 3 the text is "1/3"; a new FixedText is built on every read.
                return new FixedText(blok.numerNajnizszejKondygnacji.ToString() + "/" + blok.numerNajwyzszejKondygnacji.ToString());
            }
        
        }
        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            // Position, justification and rotation come from the label; content goes to the
            // constructor and is assigned again below.
            DeOtba_Description des = new DeOtba_Description(content, new DeNullDataLabel(), Tr);
            des.Position = Position(etykieta);
            des.Justification = new JustificationProvider(etykieta.justyfikacja);
            des.Rotation = new RotationProvider(etykieta.katObrotu);
            des.Content = content;
            return des;
        }
    }
}
