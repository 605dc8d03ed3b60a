/*
 * Supplies the feature data for code EGUG. DeDataEGUG builds a new EGB_KonturUzytkuGruntowego from
 * the boundary of the drawn entity. DeDataFixedEG_UG wraps an existing contour passed in and
 * returns its polygon. The live variant mirrors the EGKK one and differs only in code and result
 * type.
 */
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;
using RenneVio.BDOT500.EGIB;

namespace RenneVio.BDOT500
{
    internal class DeDataEGUG : DeData
    {
        public override GeometryBase geometry
        {
            get
            {
                return geometryProvider.Boundary(e, tr);
            }
        }

        protected override FeatureBase FeatureData
        {
            get
            {
                GeometryBase geometry = this.geometry;
                return EGB_FeatureDataGenerator.Create(kod, geometry) as EGB_KonturUzytkuGruntowego;
            }
        }

        protected override string kod
        {
            get
            {
                return "EGUG";
            }
        }
    }

    internal class DeDataFixedEG_UG : DeDataFixedEGB
    {
        public DeDataFixedEG_UG(EGB_KonturUzytkuGruntowego uzytekgruntowy)
            : base(uzytekgruntowy, "EGUG")
        { }


        private EGB_KonturUzytkuGruntowego UzytekGruntowy
        {
            get
            {
                return FeatureData as EGB_KonturUzytkuGruntowego;
            }
        }

        public override GeometryBase geometry
        {
            get
            {
                // Reads the polygon held by the wrapped contour, not anything in the drawing.
                return UzytekGruntowy.polygon;
            }
        }
    }

}
