/*
 * Picks how to refresh the symbol of one block insert. Evaluate skips anything that is not a
 * BlockReference, then Update runs the first updater that applies: InternalPolygonUpdater when the
 * definition holds exactly two polylines, otherwise a valid SlopeUpdater, then a valid
 * ComplexLinetypeUpdater. When none applies, nothing changes.
 */
using BDOT500.DataModel.Geometry;
using RenneVio.BDOT500;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.services
{
    class ZW_Feature_Symbol_Updater
    {
        ObjectId id;
        Transaction tr;

        internal static void Evaluate(ObjectId id, Transaction tr)
        {
            // IsDerivedFrom also accepts classes derived from BlockReference.
            if (!id.ObjectClass.IsDerivedFrom(ZwSoft.ZwCAD.Runtime.RXObject.GetClass(typeof(BlockReference)))) return;
            ZW_Feature_Symbol_Updater updater = new ZW_Feature_Symbol_Updater(id, tr);
            updater.Update();
        }
  
        private void Update()
        {
            if (hasInternalPoligon())
            {
                // The first filtered polyline is taken as the outer one and the second, opened for
                // write, as the inner one, following the order Filter returns.
                Polyline outer = tr.GetObject(boundaries[0], OpenMode.ForRead) as Polyline;
                Polyline inner = tr.GetObject(boundaries[1], OpenMode.ForWrite) as Polyline;
                InternalPolygonUpdater updater = new InternalPolygonUpdater(outer, inner, tr);
                updater.Update();
                return;
            }
            SlopeUpdater slope = new SlopeUpdater(id, tr);
            if (slope.IsValid())
            {
                slope.Update();
                return;
            }
            ComplexLinetypeUpdater linetypeUpdater = new ComplexLinetypeUpdater(id, tr);
            if (linetypeUpdater.IsValid())
            {
                linetypeUpdater.Update();
                return;
            }
        }

        private bool hasInternalPoligon()
        {
            if (boundaries.Count != 2) return false;
            return true;
        }

        /// <summary>
        /// Recomputed on every read, so Update's count check and each index read repeat the lookup.
        /// </summary>
        private ObjectIdCollection boundaries
        {
            get
            {
                BlockReference insert = tr.GetObject(id, OpenMode.ForRead) as BlockReference;
                BlockTableRecord def = tr.GetObject(insert.BlockTableRecord, OpenMode.ForWrite) as BlockTableRecord;
                return new Entities(def.GetEnumerator()).Filter(typeof(Polyline), tr);
            }
        }

        private ZW_Feature_Symbol_Updater(ObjectId id, Transaction tr)
        {
            this.id = id;
            this.tr = tr;
        }
    }
}
