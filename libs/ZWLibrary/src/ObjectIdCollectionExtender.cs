using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWLibrary
{
    public static class ObjectIdCollectionExtender
    {
        /// <summary>Adds every id of items at the end of target.</summary>
        public static void Add(this ObjectIdCollection target, ObjectIdCollection items)
        {
            foreach (ObjectId id in items) target.Add(id);
        }
    }
}
