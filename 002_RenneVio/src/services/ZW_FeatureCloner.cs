/*
 * Duplicates a selected polyline or block reference in the same owner space and gives the copy the
 * original's feature data under fresh identifiers. The caller's transaction records all new
 * objects. Created returns the copy once Evaluate has returned OK.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using RenneVio.model;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
  internal class ZW_FeatureCloner : FeatureModificator
  {
    private Entity ClonedEntity;

    public ZW_FeatureCloner(ObjectId selected, Transaction tr)
      : base(selected, tr)
    {
    }

    /// <summary>
    /// Any entity other than a polyline or block reference returns InvalidInput before anything is
    /// added to the database.
    /// </summary>
    internal ErrorStatus Evaluate()
    {
      Entity @object = this.tr.GetObject(this.selected, OpenMode.ForRead) as Entity;
      BlockTableRecord owner = this.tr.GetObject(@object.BlockId, OpenMode.ForWrite) as BlockTableRecord;
      if (@object is Polyline)
      {
        this.ClonedEntity = @object.Clone() as Entity;
      }
      else
      {
        if (!(@object is BlockReference))
          return ErrorStatus.InvalidInput;
        BlockReference original = @object as BlockReference;
        // The block definition itself is cloned, so the copy owns separate geometry and editing
        // one block's content does not change the other.
        BlockTableRecord blockTableRecord = (this.tr.GetObject(original.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord).Clone() as BlockTableRecord;
        BlockTable blockTable = this.tr.GetObject(original.Database.BlockTableId, OpenMode.ForWrite) as BlockTable;
        // The "*U" name registers the cloned definition as an anonymous block instead of clashing
        // with the original's name.
        blockTableRecord.Name = "*U";
        blockTable.Add(blockTableRecord);
        this.tr.AddNewlyCreatedDBObject((DBObject)blockTableRecord, true);
        BlockReference blockReference = new BlockReference(Point3d.Origin, blockTableRecord.ObjectId);
        // Applying the original's full transform at the origin reproduces its position, rotation
        // and scale.
        blockReference.TransformBy(original.BlockTransform);
        this.ClonedEntity = (Entity)blockReference;
      }
      // The copy goes into the same block record that owns the original, for example the same
      // layout.
      owner.AppendEntity(this.ClonedEntity);
      this.tr.AddNewlyCreatedDBObject((DBObject)this.ClonedEntity, true);
      this.CopyXRecordData(@object, this.ClonedEntity);
      return ErrorStatus.OK;
    }

    /// <summary>
    /// Each feature of the original gets a new identifier matched to its type. A BDOT500 object
    /// gets a new LocalID, a GESUT object a new GESUT idIIP and an EGiB object an EGiB idIIP; other
    /// features keep their data. The feature is then saved onto the clone.
    /// </summary>
    private void CopyXRecordData(Entity original, Entity clonedEntity)
    {
      foreach (FeatureBase feature in new ZW_Feature(original, this.tr).Features)
      {
        OT_ObiektBDOT500 obiektBdot500;
        if ((obiektBdot500 = ((object)feature as OT_ObiektBDOT500)) != null)
          obiektBdot500.LocalID = FeatureDataGenerator.createBDOTID();
        else
        {
          GES_OgolnyObiekt gesOgolnyObiekt;
          if ((gesOgolnyObiekt = ((object)feature as GES_OgolnyObiekt)) != null)
          {
            gesOgolnyObiekt.idIIP = FeatureDataGenerator.createGESUTID();
          }
          else
          {
            EGB_OgolnyObiekt egbOgolnyObiekt;
            if ((egbOgolnyObiekt = ((object)feature as EGB_OgolnyObiekt)) != null)
              egbOgolnyObiekt.idIIP = EGB_FeatureDataGenerator.createID();
          }
        }
        // The clone holds no data yet (Update only replaces a feature already there), so each
        // feature is saved onto it.
        new Map_DataStoreByXRecord(clonedEntity, this.tr).Save(feature);
      }
    }

        /// <summary>
        /// Only valid after Evaluate returned OK; before that ClonedEntity is null.
        /// </summary>
        public override ObjectId Created => ClonedEntity.ObjectId;
    }
}
