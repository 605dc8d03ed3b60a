/*
 * Presentation drawer for GES_UrzadzenieNiezidentyfikowane features that labels with the feature's
 * informacjaDodatkowa and applies no decorator, since format is null.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.Decorators;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    internal abstract class SUNx_PG_drawer : Complex_PG_drawer
    {
        protected SUNx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null)
            : base(feature as PrezentacjaGraficzna, tr, kod, refFinder)
        { }

        /// <summary>
        /// A new _refFinder.Get() lookup runs on each read. It is null if the result is another
        /// type, and content then uses an empty string.
        /// </summary>
        protected virtual global::BDOT500.DataModel.GESUT.GES_UrzadzenieNiezidentyfikowane urzadzenie => _refFinder.Get() as global::BDOT500.DataModel.GESUT.GES_UrzadzenieNiezidentyfikowane;
        protected virtual TextProvider content => new FixedText(urzadzenie != null ? urzadzenie.informacjaDodatkowa : "");
        protected override Decorator format => null;

    }
}
