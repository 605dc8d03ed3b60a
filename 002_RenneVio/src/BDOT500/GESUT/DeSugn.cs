/*
 * Defines the SUGN variants of the SUG decorator, label and drawers. DeSugn attaches code SUGN to
 * data built from a device feature, a presentation or caller-supplied data. The label decorator
 * prints a fixed "G". SUGN_drawer accepts only curve or polygon geometry, and SUGN_PG_drawer
 * decorates presentations through a DeSugn and labels them with the same fixed text.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services.Slope;
namespace RenneVio.BDOT500.GESUT
{
    class DeSugn : DeSug
    {
        /// <summary>
        /// The parameterless form passes GES_RodzajUrzadzGaz.stacjaGazowa to the base in place of
        /// data.
        /// </summary>
        public DeSugn() : base(GES_RodzajUrzadzGaz.stacjaGazowa, "SUGN") { }
        public DeSugn(DeData data) : base(data, "SUGN") { }
        public DeSugn(GES_UrzadzeniaSiecGazowa urzadzenie) : this(new DeDataFixedGESSUG(urzadzenie, "SUGN")) { }
        public DeSugn(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUGN")) { }
    }

    class DeSugn_Description:DeSug_Description
    {
        public DeSugn_Description():base(new FixedText("G"), "SUGN") { }
    }

    class SUGN_drawer : SUG_drawer
    {
        public SUGN_drawer(GES_UrzadzeniaSiecGazowa feature, Transaction tr) : base(feature, tr) { }
        protected override Decorator format { get { return new DeSugn(urzadzenie); } }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Draw(GeometryBase geometry)
        {
            // Type-pattern switch: a Curve or a Polygon goes to its typed Draw overload; any other
            // type, and null, falls through to InvalidInput.
            switch (geometry)
            {
                case global::BDOT500.DataModel.Geometry.Curve c: return Draw(c);
                case Polygon p: return Draw(p);                
            }
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.InvalidInput;
        }
    }

    class SUGN_PG_drawer : SUGx_Label_drawer

    {
        /// <summary>
        /// refFinder defaults to null and is passed unchanged to the base together with code SUGN.
        /// </summary>
        public SUGN_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null) : base(feature, tr, "SUGN", refFinder) { }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeSugn(prezentacja);
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // Uses the SUGN label text and code, with null label data as the other imported labels.
            return new DeSug_Description(new FixedText("G"), "SUGN", new DeNullDataLabel())
            { Position = Position(etykieta), Rotation = new RotationProvider(etykieta.katObrotu), tr = Tr };
        }
    }
}
