/*
 * Lets the user place an entity by dragging it. Move runs a point-position jig with the localized
 * insert prompt. A cancelled or failed drag is reported as UserBreak and an accepted one as OK.
 */
using Library;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio
{
    public class AskForPointProvider : PointProvider
    {
        private ITextProvider txts;

        public AskForPointProvider(ITextProvider txts)
        {
            this.txts = txts;
        }

        public ErrorStatus Move(Entity ent, Transaction tr)
        {
            PointPositionJigSelector ppj
                = new PointPositionJigSelector(ent, "\n" + txts.get("IDS_InsertPoint_Prompt"), tr);
            if (!ppj.Evaluate())
            {
                return ErrorStatus.UserBreak;
            }
            return ErrorStatus.OK;
        }
    }
}
