/*
 * Works as an event handler: each Update asks the user for a stairs direction through a
 * DirectionSelector with two localized prompts, and throws UserBreakError when the answer is not
 * OK.
 */
using System;
using RenneVio.UI;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services.Stairs
{
    public class StairsDirectionSelector : StairsDirectionProvider
    {
        Library.ITextProvider texts;
        public StairsDirectionSelector(Library.ITextProvider ts)
        {
            texts = ts;
        }

        public void Update(object sender, EventArgs e)
        {
            DirectionSelector sel = new DirectionSelector(texts.get("IDS_StairsBegin_Prompt"), texts.get("IDS_StairsDirection_Prompt"));
            if (sel.AskForDirection() != ErrorStatus.OK) throw new UserBreakError();
        }
    }
}
