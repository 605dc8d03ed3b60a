using System;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;
using BDOT500.Services;

namespace RenneVio.services
{
    public class ReferencedEventArgs : EventArgs
    {
        static ZWLibrary.IZWLogger log = new RenneVioLogger_Command();
        public ObjectId Id;
        public ReferencedEventArgs(string gml_id)
        {
            this.Odniesienie = gml_id;
        }
        public ReferencedEventArgs(ObjectId id, Transaction tr)
        {
            Id = id;
            // Uses the stored ID of a map object when the entity has one (the form references
            // hold), then falls back to the drawing handle, and finally to an empty string for an
            // invalid id.
            string stored = ID_Reader.Get(new Map_DataStoreByXRecord(id, tr).Get());
            if (stored != "")
            {
                this.Odniesienie = stored;
            }
            else if (id.IsValid)
            {
                this.Odniesienie = id.Handle.ToString();
            }
            else { this.Odniesienie = string.Empty; }
        }
        public string Odniesienie { get; }
    }
}
