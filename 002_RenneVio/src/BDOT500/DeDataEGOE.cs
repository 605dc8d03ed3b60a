/*
 * Supplies the feature data for code EGOE. DeDataEGOE turns a drawn polyline into a multi-surface
 * and builds an EGB_ObrebEwidencyjny from it. DeDataFixedEG_OE wraps an existing
 * EGB_ObrebEwidencyjny and returns its stored geometria. Both rely on the DeData base for the
 * entity and the geometry provider.
 */
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.BDOT500.EGIB;
using RenneVio.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;

namespace RenneVio.BDOT500
{
    internal class DeDataEGOE : DeData
    {
        public override GeometryBase geometry
        {
            get
            {
                // The entity is cast with as, so an entity that is not a Polyline reaches the
                // provider as null.
                return geometryProvider.MultiSurface(e as Polyline);
            }
        }

        protected override FeatureBase FeatureData
        {
            get
            {
                GeometryBase geometry = this.geometry;
                return EGB_FeatureDataGenerator.Create(kod, geometry) as EGB_ObrebEwidencyjny;
            }
        }

        protected override string kod
        {
            get
            {
                return "EGOE";
            }
        }
    }

    internal class DeDataFixedEG_OE : DeDataFixedEGB
    {
        public DeDataFixedEG_OE(EGB_ObrebEwidencyjny je)
            : base(je, "EGOE")
        { }

        private EGB_ObrebEwidencyjny ObrebEwidencyjny
        {
            get
            {
                return FeatureData as EGB_ObrebEwidencyjny;
            }
        }

        public override GeometryBase geometry
        {
            get
            {
                return ObrebEwidencyjny.geometria;
            }
        }
    }
}
