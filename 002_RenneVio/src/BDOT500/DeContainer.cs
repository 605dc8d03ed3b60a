/*
 * A decorator that leaves the entity it is given untouched and reports as drawn a fixed set of
 * object ids, taken from its constructor and from later Add calls.
 */
namespace RenneVio.BDOT500
{
    using RenneVio.Decorators;
    using ZwSoft.ZwCAD.DatabaseServices;
    using ZWLibrary;
    using ZwSoft.ZwCAD.Runtime;

    class DeContainer : Decorator
    {
        ObjectIdCollection _ids;

        public DeContainer(ObjectId id)
        {
            _ids = new ObjectIdCollection();
            _ids.Add(id);
        }

        public DeContainer(ObjectIdCollection ids)
        {
            // The ids are copied into a new collection, so later Add calls change only this
            // decorator's list and not the collection passed in.
            _ids = new ObjectIdCollection();
            foreach (ObjectId i in ids) _ids.Add(i);
        }

        public void Add(Entity e)
        {
            _ids.Add(e.ObjectId);
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            return ErrorStatus.OK;
        }

        public override ObjectIdCollection Drawn
        {
            get { return _ids; }
        }
    }
}
