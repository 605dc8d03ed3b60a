/*
 * Provides the "SUGP" gas-pipe drawers. SUGP_drawer formats a GES_PrzewodGazowy with DeSugp.
 * SUGP_PG_drawer formats the pipe's presentation and labels it with text built from the pipe that
 * refFinder resolves.
 */
using RenneVio.services;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using PrezentacjaGraficzna = BDOT500.DataModel.PrezentacjaGraficzna;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services.CRC;
using RenneVio.services.Drawers;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    class SUGP_drawer : SUGP_Linear_drawer
    {
        public SUGP_drawer(GES_PrzewodGazowy feature, Transaction tr) : base(feature, tr) { }

        private GES_PrzewodGazowy przewod
        {
            get { return bn as GES_PrzewodGazowy; }
        }

        override protected Decorators.Decorator format
        {
            get { return new DeSugp(przewod); }
        }
    }
    class SUGP_PG_drawer : Complex_PG_drawer
    {
        public SUGP_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUGP", refFinder) { }

        /// <summary>
        /// Resolved through _refFinder on each read, so it is null when nothing, or something of
        /// another type, is found.
        /// </summary>
        virtual protected GES_PrzewodGazowy przewod
        {
            get { return _refFinder.Get() as GES_PrzewodGazowy; }
        }

        override protected Decorators.Decorator format
        {
            get { return new DeSugp(prezentacja); }
        }

        private TextProvider content
        {
            get
            {
                // The text is "g" followed by the pipe type's XML tag and the diameter, and
                // missing parts become empty. With no pipe it is just "g"; with no type and
                // srednica 110 it is "g110".
                var p = przewod;
                var typ = p?.typPrzewodu?.GetXmlTag() ?? "";
                var srednica = p?.srednica.ToString() ?? "";
                return new FixedText("g" + typ + srednica);
            }
        }

        override protected DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            
            // content is read twice here, and each read resolves the pipe and builds a new text.
            // The initializer's value is the one set last.
            return new DeSugp_Description(content, Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }
    }

}
