using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace ZWLibrary
{
    /// <summary>
    /// Something that draws entities in the transaction it was given and keeps the ids of what it
    /// drew.
    /// </summary>
    public abstract class Drawable
    {
        protected Transaction Tr;
        private readonly ObjectIdCollection _drawn = new ObjectIdCollection();

        protected Drawable(Transaction tr)
        {
            Tr = tr;
        }

        public abstract ErrorStatus Draw();

        /// <summary>The ids of the entities drawn so far.</summary>
        public virtual ObjectIdCollection Drawn
        {
            get { return _drawn; }
        }

        public virtual int ItemsCount()
        {
            return Drawn.Count;
        }
    }
}
