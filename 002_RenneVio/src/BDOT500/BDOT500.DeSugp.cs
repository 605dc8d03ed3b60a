/*
 * Defines the "SUGP" gas-pipe decorators: DeSugp for single-line drawing, DeSugpDouble for a
 * double line with a scaled diameter, and DeSugp_Description for labels. All of them add the SUGx
 * color decorator. The data source decides whether type and diameter come from arguments, a
 * GES_PrzewodGazowy feature or a graphic presentation.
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
using Geometry = BDOT500.DataModel.Geometry;
using RenneVio.model;
using BDOT500.DataModel.Geometry;
using ZWLibrary;
using RenneVio.services.Drawers;

namespace RenneVio.BDOT500
{
    class DeSugp : DeGESUTPoligon
    {
        /// <summary>
        /// typ and srednica may be null; both go to DeDataGESSUGP unchanged.
        /// </summary>
        public DeSugp(GES_TypSUGP? typ, int? srednica) : this(new DeDataGESSUGP(typ, srednica)) { }
        public DeSugp(DeData data) :
            base(LineWeight.LineWeight018, "SUGP", data)
        {
            Add(new DeSUGxColor());
        }

        public DeSugp(GES_PrzewodGazowy feature) : this(new DeDataFixedGESSUGP(feature, "SUGP")) {}

        public DeSugp(PrezentacjaGraficzna feature) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUGP")) { }

        /// <summary>
        /// Reads and writes through data cast as DeDataGESSUGP. With any other data source the cast
        /// gives null, and access throws NullReferenceException.
        /// </summary>
        public double Srednica
        {
            get { return (data as DeDataGESSUGP).Srednica; }
            set {(data as DeDataGESSUGP).Srednica = value; }
        }
    }

    class DeSugpDouble : DeGESUTDoubleLine
    {
        /// <summary>
        /// scaledDiameter goes to the DeGESUTDoubleLine base, while typ and srednica go only to the
        /// data.
        /// </summary>
        public DeSugpDouble(double scaledDiameter, GES_TypSUGP? typ, int? srednica) :
            base(
                LineWeight.LineWeight018,
                scaledDiameter,
                "SUGP",
                new DeDataGESSUGP(typ, srednica)
                )
        {
            initDecorators();
        }

        /// <summary>
        /// The base decorators are set up first, then the color is added on top of them.
        /// </summary>
        override protected void initDecorators()
        {
            base.initDecorators();
            
            Add(new DeSUGxColor());                
        }

    }

    class DeSugp_Description : DeLineDescription
    {
        public DeSugp_Description(TextProvider text) : this(text, new DeDataLabel_GES("SUGP"))
        {

        }

        public DeSugp_Description(TextProvider text, PrezentacjaGraficzna feature, Transaction tr) :
            this(text, new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUGP"), tr)
        {
        }

        public DeSugp_Description(TextProvider text, Transaction tr) :
            this(text, new DeNullDataLabel(), tr)
        {
        }

        /// <summary>
        /// Every constructor ends in the (text, data) form. Only the forms taking a Transaction
        /// store it, after that form has run.
        /// </summary>
        public DeSugp_Description(TextProvider text, DeDataLabel data, Transaction tr) :
            this(text, data)
        {
            this.tr = tr;
        }
        public DeSugp_Description(TextProvider text, DeDataLabel data) :
            base(1.5, text, data, "SUGP")
        {
            Add(new DeSUGxColor());
        }
    }
}
