/*
 * Draws the graphic presentation of code EGBZ. formatof returns a DeEgbz built from the linetype
 * file and the presentation. Each label is a DeEgbz_Description that shows the label's own tekst
 * unchanged, without looking up the referenced feature.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.BDOT500.EGIB;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class EGBZ_PG_drawer: EGBx_PG_drawer
    {
        public EGBZ_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "EGBZ", refFinder)
        {
            
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            DeMTextEtykieta result = new DeEgbz_Description(Tr);
            define(result, etykieta);
            result.Content = new FixedText(etykieta.tekst);
            return result;
        }

        protected override Decorators.Decorator formatof(GeometryBase geom)
        {
            return new DeEgbz(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }
    }
}
