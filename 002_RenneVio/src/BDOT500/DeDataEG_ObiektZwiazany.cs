/*
 * Shared abstract data for objects tied to a building, where each subclass fixes its code in the
 * constructor. Geometry is rebuilt from the drawn entity's boundary on every read and is fed, with
 * the code, to the feature generator. The class also holds a start point and an end point for the
 * stairs interface; SetDirection only stores them, and nothing in this class writes them into the
 * feature.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using RenneVio.services.CRC;
using RenneVio.BDOT500;
using BDOT500.DataModel;
using ZwSoft.ZwCAD;
using RenneVio.BDOT500.EGIB;
using BDOT500.DataModel.EGIB;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    abstract class DeDataEG_ObiektZwiazany : DeData, IDeDataStairs
    {
        private string _kod;
        public DeDataEG_ObiektZwiazany(string kod)
        {
            _kod = kod;
        }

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
                GeometryBase geom = geometry;
                // The codes of this family make EGB_ObiektTrwaleZwiazanyZBudynkiem; any other feature type gives null.
                return EGB_FeatureDataGenerator.Create(kod, geom) as global::BDOT500.DataModel.EGIB.EGB_ObiektTrwaleZwiazanyZBudynkiem;
            }
        }

        protected override string kod => _kod;
        /// <summary>
        /// Both stay null until SetDirection or a setter assigns them.
        /// </summary>
        public Point3d? sp { get; set; }
        public Point3d? ep { get; set; }
        public void SetDirection(Point3d p0, Point3d p1)
        {
            sp = p0;
            ep = p1;
        }
    }
}
