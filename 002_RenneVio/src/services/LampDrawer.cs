/*
 * Draws a lamp symbol: a DrawEntity whose own Sketch repeats the Execute flow with JigLamp as the
 * jig. The result is the placed reference. The LampSketch passed in is shared with the jig and
 * draws into the block definition.
 */
using Library;
using RenneVio.BDOT500;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using Core = ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
  internal class LampDrawer : DrawEntity
  {
    public string _prefix;
    private LampSketch symbolDrawer;

    public LampDrawer(string prefix, LampSketch symbolDrawer, ITextProvider txts)
      : base(txts)
    {
      this.txts = txts;
      this._prefix = prefix;
      this.symbolDrawer = symbolDrawer;
    }

    /// <summary>
    /// Returns the prefix given to the constructor.
    /// </summary>
    protected override string NamePrefix => this._prefix;

    /// <summary>
    /// Write-only; forwards the lamp count to the shared LampSketch.
    /// </summary>
    public int Lamps
    {
      set => this.symbolDrawer.Lamps = value;
    }

    /// <summary>
    /// Unlike Execute, this flow runs no FinalizeData.
    /// </summary>
    protected override void Sketch()
    {
      Document mdiActiveDocument = Core.Application.DocumentManager.MdiActiveDocument;
      Transaction transaction = this.tr = mdiActiveDocument.TransactionManager.StartTransaction();
      try
      {
        this.def = this.Definition(ref this.tr);
        this.reference = new BlockReference(Point3d.Origin, this.def.ObjectId);
        ((IBlockInserter) new BlockInserter(this.reference, this.space, this.tr)).Insert();
        this.createSketch();
        // Must be set before Evaluate, because Evaluate's first call to Sketch already draws
        // through symbolDrawer into this definition.
        this.symbolDrawer.Space = this.def;
        if (!this.sketch.Evaluate())
        {
          this.SketchCanceled();
        }
        else
        {
          this.SketchCompleted();
        }
        this.tr.Commit();
      }
      finally
      {
        if (transaction != null)
          transaction.Dispose();
      }
    }

    protected override void createSketch()
    {
      // Passes tr by ref, so the jig works in the transaction Sketch started.
      this.sketch = new JigLamp(this.symbolDrawer, this.reference, this.def, ref this.tr, this.txts);
    }

    protected override void SketchCompleted()
    {
      this._result = this.sketch.AsBlock.ObjectId;
    }

    /// <summary>
    /// After the base handling the result is reset to Null, so a cancelled lamp reports no entity.
    /// </summary>
    protected override void SketchCanceled()
    {
      base.SketchCanceled();
      this._result = this._result = ObjectId.Null;
    }
  }
}
