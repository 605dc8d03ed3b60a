/*
 * Connects EGBD features to decorators. DeDataEGBD only fixes the code for
 * DeDataEG_ObiektZwiazany. EGBD_drawer styles an EGB_ObiektTrwaleZwiazanyZBudynkiem with DeEgbd.
 * EGBD_PG_drawer styles a PrezentacjaGraficzna record and labels it with the fixed text "n".
 */
using RenneVio.BDOT500.EGIB;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.services.CRC;

using Point3d = ZwSoft.ZwCAD.Geometry.Point3d;

namespace RenneVio.BDOT500
{
    class DeDataEGBD : DeDataEG_ObiektZwiazany
    {
        public DeDataEGBD() : base("EGBD") { }
    }
    class EGBD_drawer : EGB_ObiektyZwiazane_drawer
    {
        public EGBD_drawer(EGB_ObiektTrwaleZwiazanyZBudynkiem feature, Transaction tr) :
            base(feature, tr)
        { }

        protected override Decorator format
        {
            get
            {
                // A new decorator is built on each read of format.
                return new DeEgbd(OTZ);
            }
        }
    }

    class EGBD_PG_drawer : EGZwx_PG_drawer
    {
        public EGBD_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) :
            base(feature, tr, "EGBD", refFinder)
        { }

        TextProvider content
        {
            get
            {
                return new FixedText("n");
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            var sub = new DeEgbd_Description(Tr);
            define(sub, etykieta);
            // Content is set after define, so the fixed "n" replaces whatever define may assign.
            sub.Content = content;
            return sub;
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeEgbd(prezentacja);
        }
    }
}
