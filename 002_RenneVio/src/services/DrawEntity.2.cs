using Library;
using RenneVio.model;
using RenneVio.utils;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using Core = ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.services
{
  /// <summary>
  /// Template for interactive drawing: creates an anonymous block, inserts a reference to it, runs
  /// the jig, and commits.
  /// </summary>
  internal abstract class DrawEntity
  {
    protected BlockReference reference;
    protected BlockTableRecord def;
    protected Transaction tr;
    protected ITextProvider txts;
    protected JigSketch sketch;
    private ObjectId parameters_attachment;
    protected BlockTableRecord space;
    protected ObjectId _result;

    public DrawEntity(ITextProvider txts)
    {
      this.txts = txts;
      this.space = Core.Application.DocumentManager.MdiActiveDocument.GetActiveSpace();
    }

    public virtual ObjectId Result => this._result;

    protected abstract string NamePrefix { get; }

    /// <summary>
    /// Each call adds a new uniquely named anonymous definition built from the prefix and returns
    /// it open for writing.
    /// </summary>
    protected BlockTableRecord Definition(ref Transaction tr)
    {
      BlockTable blockTable = tr.GetObject(this.space.Database.BlockTableId, OpenMode.ForRead) as BlockTable;
      BlockTableRecord forWrite = new BlockTableRecord();
      forWrite.Name = tr.AnonymousName(this.NamePrefix);
      blockTable.UpgradeOpen();
      ObjectId id = blockTable.Add((SymbolTableRecord) forWrite);
      tr.AddNewlyCreatedDBObject((DBObject) forWrite, true);
      return tr.GetObject(id, OpenMode.ForWrite) as BlockTableRecord;
    }

    protected abstract void Sketch();

    public ObjectId Execute()
    {
      Document mdiActiveDocument = Core.Application.DocumentManager.MdiActiveDocument;
      Transaction transaction = this.tr = mdiActiveDocument.TransactionManager.StartTransaction();
      try
      {
        this.def = this.Definition(ref this.tr);
        this.reference = new BlockReference(Point3d.Origin, this.def.ObjectId);
        ((IBlockInserter) new BlockInserter(this.reference, this.space, this.tr)).Insert();
        this.createSketch();
        // A cancelled jig erases the inserted reference; the transaction is committed in both
        // cases.
        if (!this.sketch.Evaluate())
        {
          this.SketchCanceled();
        }
        else
        {
          this.SketchCompleted();
          this.FinalizeData();
        }
        this.tr.Commit();
      }
      finally
      {
        if (transaction != null)
          transaction.Dispose();
      }
      // Stays Null unless a subclass sets it.
      return this._result;
    }

    public void SetParameters(ObjectId parameters)
    {
      this.parameters_attachment = parameters;
    }

    protected virtual void createSketch()
    {
    }

    protected virtual void SketchCompleted()
    {
    }

    /// <summary>
    /// Erases the inserted reference through the feature wrapper, together with the parameter
    /// attachment.
    /// </summary>
    protected virtual void SketchCanceled()
    {
      using (ZW_Feature zwFeature = new ZW_Feature(this.reference, this.tr, attachment: this.parameters_attachment))
        zwFeature.Erase();
    }

    protected virtual void FinalizeData()
    {
    }
  }
}
