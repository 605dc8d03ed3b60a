/*
 * Asks the user until a valid id is obtained, then returns that cached id on every later call.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;

namespace RenneVio.services
{
    public class UserOnceSelectedEnity : UserSelectedEnity
    {
        ObjectId _mem;
        public UserOnceSelectedEnity(string prompt, string rejectedMessage) : base(prompt, rejectedMessage)
        {
        }

        public override ObjectId Get()
        {
            if (_mem.IsValid)
                return _mem;

            // A thrown UserBreakError leaves _mem unchanged, so the next call prompts again.
            _mem = base.Get();
            return _mem;
        }
    }
}
