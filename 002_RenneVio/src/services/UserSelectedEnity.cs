/*
 * Prompts the user to pick an entity on every call, with the given prompt and rejection message,
 * and returns the picked id.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;

namespace RenneVio.services
{
    public class UserSelectedEnity : EntityProvider
    {
        string prompt;
        string rejectedMessage;
        public UserSelectedEnity(string prompt, string rejectedMessage)
        {
            this.prompt = prompt;
            this.rejectedMessage = rejectedMessage;
        }
        public virtual ObjectId Get()
        {
            var selector = new EntitySelector(prompt, rejectedMessage);
            // Any status other than OK becomes a UserBreakError rather than a null id.
            if (selector.AskForEntity() != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK)
                throw new UserBreakError();

            return selector.Selected;
        }
    }
}
