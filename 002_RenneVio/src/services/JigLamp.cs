/*
 * A two-click jig for placing a lamp block. The first click fixes the position and the second
 * fixes the rotation, and LampSketch redraws the lamp's content into the definition as the cursor
 * moves.
 */
using Library;
using RenneVio.BDOT500;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
  internal class JigLamp : JigSketch
  {
    private LampSketch symbolDrawer;

    public JigLamp(
      LampSketch symbolDrawer,
      BlockReference reference,
      BlockTableRecord def,
      ref Transaction tr,
      ITextProvider ts)
      : base((Entity) reference, def, ref tr, ts)
    {
      // The drawer gets the jig's transaction so its drawing goes through the same transaction as
      // the jig.
      symbolDrawer.Transaction = tr;
      this.symbolDrawer = symbolDrawer;
    }

    protected override void PointClicked()
    {
      if (!this.IsPlaced)
      {
        this.IsPlaced = true;
      }
      else
      {
        this.IsComplete = true;
      }
    }

    protected override void Sketch() => this.symbolDrawer.Draw();

    /// <summary>
    /// Before placement the reference just follows the cursor. Afterwards its rotation is the angle
    /// from its position to the cursor, and the definition is erased and redrawn so its content
    /// matches.
    /// </summary>
    protected override bool Update()
    {
      BlockReference entity = this.Entity as BlockReference;
      if (!this.IsPlaced)
      {
        entity.Position = this._px;
        return true;
      }
      entity.Rotation = AngleCalculator.AngleOXInRadians(entity.Position, this._px);
      this.clearTmp();
      this.Sketch();
      return true;
    }

    protected override string Message
    {
      get
      {
        return !this.IsPlaced ? "\n" + this.txts.get("IDS_Lamp_Position_prompt") : "\n" + this.txts.get("IDS_Lamp_Rotation_prompt");
      }
    }
  }
}
