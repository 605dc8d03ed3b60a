/*
 * Abstract base for drawers of a graphic presentation (PrezentacjaGraficzna) whose label text
 * comes from an OT_Rzedna object supplied by the reference finder. The content property turns that
 * object's rzedna value into fixed text for the label.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.DataModel;
using BDOT500.Services;

using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

using RenneVio.services.Drawers;

namespace RenneVio.services.BDOT500
{
    abstract class OTRx_PG_drawer : Complex_PG_drawer
    {
        protected OTRx_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as PrezentacjaGraficzna, tr, kod, refFinder) { }
        /// <summary>
        /// Casts whatever _refFinder.Get() returns, so a missing reference or an object of another
        /// type gives null here.
        /// </summary>
        protected virtual OT_Rzedna rzedna { get { return _refFinder.Get() as OT_Rzedna; } }
        protected virtual TextProvider content
        {
            get
            {
                // With no OT_Rzedna the label gets empty text.
                string t = rzedna != null ? rzedna.rzedna.ToString() : "";
                return new FixedText(t);
            }
        }
    }

}
