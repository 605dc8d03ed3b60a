using System;
using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWLibrary
{
    /// <summary>The id of an object of the working drawing given by its handle (hexadecimal text).</summary>
    public class ZWObjectId
    {
        private readonly string _handle;

        public ZWObjectId(string handle)
        {
            _handle = handle;
        }

        public ObjectId Id
        {
            get
            {
                Handle h = new Handle(Convert.ToInt64(_handle, 16));
                return HostApplicationServices.WorkingDatabase.GetObjectId(false, h, 0);
            }
        }
    }
}
