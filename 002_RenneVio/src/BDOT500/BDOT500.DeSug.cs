/*
 * Provides the shared gas-network polygon decorator and label whose code comes from the caller, so
 * DeSugs and DeSugu can reuse them with fixed codes. Both add the SUGx color decorator.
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
using ZwSoft.ZwCAD.Runtime;
using PrezentacjaGraficzna = BDOT500.DataModel.PrezentacjaGraficzna;
using GESUT = BDOT500.DataModel.GESUT;
using RenneVio.model;
using BDOT500.DataModel.Geometry;
using RenneVio.services.Drawers;
using ZWLibrary;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD;

namespace RenneVio.BDOT500
{
    class DeSug : DeGESUTPoligon
    {
        /// <summary>
        /// The same kod goes to the data source and to the base, which keeps both under one code.
        /// </summary>
        public DeSug(GES_RodzajUrzadzGaz rodzaj, string kod) : this(new DeDataGESSUGx(rodzaj, kod), kod) { }
        public DeSug(DeData data, string kod) :
            base(LineWeight.LineWeight018, kod, data)
        {
            Add(new DeSUGxColor());
        }
    }

    class DeSug_Description : DeGESUTDescription
    {
        /// <summary>
        /// Without explicit data, the label data is DeDataLabel_GES for the given code.
        /// </summary>
        public DeSug_Description(TextProvider txt, string code) : this(txt, code, new DeDataLabel_GES(code)) { }
        public DeSug_Description(TextProvider txt, string code, DeDataLabel data) :
            base(1.5, txt, data, code)
        {
            Add(new DeSUGxColor());
        }
    }
}
