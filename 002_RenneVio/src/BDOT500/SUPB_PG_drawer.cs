/*
 * Draws the graphic presentation of a SUPB feature: every geometry is styled by a DeSupb decorator
 * that uses the plug-in's linetype file, and every label becomes a DeSupb_Description.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using GES = BDOT500.DataModel.GESUT;

namespace RenneVio.BDOT500
{
    internal class SUPB_PG_drawer : SUPx_PG_drawer
    {
        public SUPB_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, GESUTConstants.SUPB, refFinder)
        {
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // Only the placement is taken from the label, meaning its position, justification and
            // rotation; the text shown is always the fixed "BP".
            return new DeSupb_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = new FixedText("BP"),
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeSupb(prezentacja, PlugInApplication.Appdata.LinetypesPath);
        }
    }
}
