/*
 * Defines the "SUGU" gas-device decorator on top of DeSug, with the kind urzadzenieTechniczne when
 * no feature or data is given.
 */
using RenneVio.services;

using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Model;
using BDOT500.Services;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using PrezentacjaGraficzna = BDOT500.DataModel.PrezentacjaGraficzna;
using RenneVio.model;
using BDOT500.DataModel.Geometry;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    class DeSugu : DeSug
    {
        /// <summary>
        /// Goes through DeSug(rodzaj, kod), which builds DeDataGESSUGx from the kind and code.
        /// </summary>
        public DeSugu() : base(GES_RodzajUrzadzGaz.urzadzenieTechniczne, "SUGU") { }

        public DeSugu(GES_UrzadzeniaSiecGazowa urzadzenie) : this(new DeDataFixedGESSUG(urzadzenie, "SUGU")) { }

        public DeSugu(DeData data) : base(data, "SUGU") { }
        public DeSugu(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUGU")) { }
    }
}
