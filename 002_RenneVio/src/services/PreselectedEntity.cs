/*
 * Entity source that hands back the id it was built with, without asking the user.
 */
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    public class PreselectedEntity : EntityProvider
    {
        ObjectId _id;
        
        public PreselectedEntity (ObjectId id)
        {
            _id = id;
        }
        public ObjectId Get()
        {
            return _id;
        }
    }
}
