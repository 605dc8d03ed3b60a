/*
 * Runs one interactive drawing command inside a single transaction on the active document. The
 * block definition comes from Definition, and a reference to it is inserted at the origin into
 * space. A jig from createSketch then lets the user shape it, and the flow branches to
 * SketchCanceled or to SketchCompleted plus FinalizeData. The transaction is committed in both
 * branches.
 */
using Library;
using RenneVio.model;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using Core = ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.services
{
  internal abstract partial class DrawEntity
  {
    /// <summary>
    /// Holds the id passed to SetParameters.
    /// </summary>
    private ObjectId parameters_attachment;

    public virtual ObjectId Result => this._result;

    public ObjectId Execute()
    {
      Document mdiActiveDocument = Core.Application.DocumentManager.MdiActiveDocument;
      // The local copy is what gets disposed, so the transaction started here is the one released,
      // even though Definition receives this.tr by ref.
      Transaction transaction = this.tr = mdiActiveDocument.TransactionManager.StartTransaction();
      try
      {
        this.def = this.Definition(ref this.tr);
        this.reference = new BlockReference(Point3d.Origin, this.def.ObjectId);
        ((IBlockInserter) new BlockInserter(this.reference, this.space, this.tr)).Insert();
        this.createSketch();
        if (!this.sketch.Evaluate())
        {
          this.SketchCanceled();
        }
        else
        {
          this.SketchCompleted();
          this.FinalizeData();
        }
        // Commit is reached for a cancelled sketch too, so whatever SketchCanceled leaves in the
        // database is kept; an exception skips it and Dispose then aborts every change.
        this.tr.Commit();
      }
      finally
      {
        if (transaction != null)
          transaction.Dispose();
      }
      // Set by SketchCompleted (Explode) or a subclass; stays Null after a cancel.
      return this._result;
    }

    public void SetParameters(ObjectId parameters)
    {
      this.parameters_attachment = parameters;
    }

    /// <summary>
    /// Hook that runs only after a completed sketch and before the commit, so a subclass can still
    /// write through tr; empty by default.
    /// </summary>
    protected virtual void FinalizeData()
    {
    }
  }
}
