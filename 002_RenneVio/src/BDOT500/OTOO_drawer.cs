/*
 * Drawers for OTOO fences, and both take their symbol pieces from the plug-in's
 * LinetypesPartsTemplates path. The feature drawer formats directly from the feature. The
 * presentation drawer builds a DeOtoo for each geometry and, on completion, replaces Drawn with
 * the single block reference.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.services.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;

namespace RenneVio.BDOT500
{
    internal class OTOO_drawer : OTOx_drawer
    {
        public OTOO_drawer(OT_Ogrodzenia feature, Transaction tr)
            : base(feature, tr)
        {
        }

        /// <summary>
        /// bn as OT_Ogrodzenia gives null for a feature of another type.
        /// </summary>
        protected override Decorator format => new DeOtoo(PlugInApplication.Appdata.LinetypesPartsTemplates, bn as OT_Ogrodzenia);
    }

    internal class OTOO_PG_drawer : OTOx_PG_drawer
    {
        private DeOtoo otoo;

        public OTOO_PG_drawer(PrezentacjaGraficzna prg, Transaction tr, FeatureDataProvider refFinder = null) : base(prg, tr, "OTOO", refFinder)
        {
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            // A new decorator is made on each call, and the field is overwritten, so the handler
            // always reads the decorator of the latest geometry.
            otoo = new DeOtoo(PlugInApplication.Appdata.LinetypesPartsTemplates, prezentacja);
            otoo.DecorationComplete += OnDrawComplete;
            return otoo;
        }

        private void OnDrawComplete(object sender, ZWLibrary.EntityEventArgs e)
        {
            // Clearing first means Drawn holds only the joined OTOO block reference after drawing.
            Drawn.Clear();
            Drawn.Add(otoo.asBlock.Reference.ObjectId);
        }
    }
}
