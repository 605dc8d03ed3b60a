using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWLibrary
{
    /// <summary>
    /// Lists of texts kept in an Xrecord under a key of the object's extension dictionary.
    /// </summary>
    public static class XRecord
    {
        public static bool Has(DBObject obj, string key, Transaction tr)
        {
            if (obj.ExtensionDictionary.IsNull) return false;
            DBDictionary dict = tr.GetObject(obj.ExtensionDictionary, OpenMode.ForRead) as DBDictionary;
            return dict.Contains(key);
        }

        /// <summary>Adds value at the end of the list under key (creating the dictionary and the Xrecord when missing).</summary>
        public static void Append(DBObject obj, string key, string value, Transaction tr)
        {
            if (obj.ExtensionDictionary.IsNull)
            {
                if (!obj.IsWriteEnabled) obj.UpgradeOpen();
                obj.CreateExtensionDictionary();
            }
            DBDictionary dict = tr.GetObject(obj.ExtensionDictionary, OpenMode.ForWrite) as DBDictionary;
            Xrecord xrec;
            if (dict.Contains(key))
                xrec = tr.GetObject(dict.GetAt(key), OpenMode.ForWrite) as Xrecord;
            else
            {
                xrec = new Xrecord();
                dict.SetAt(key, xrec);
                tr.AddNewlyCreatedDBObject(xrec, true);
            }
            ResultBuffer data = xrec.Data ?? new ResultBuffer();
            data.Add(new TypedValue((int)DxfCode.Text, value));
            xrec.Data = data;
        }

        public static void Read(Entity entity, string key, Transaction tr, out List<string> values)
        {
            values = new List<string>();
            Read((DBObject)entity, key, tr, ref values);
        }

        /// <summary>Adds the texts kept under key, in order, to values (nothing when there are none).</summary>
        public static void Read(DBObject obj, string key, Transaction tr, ref List<string> values)
        {
            if (!Has(obj, key, tr)) return;
            DBDictionary dict = tr.GetObject(obj.ExtensionDictionary, OpenMode.ForRead) as DBDictionary;
            Xrecord xrec = tr.GetObject(dict.GetAt(key), OpenMode.ForRead) as Xrecord;
            if (xrec.Data == null) return;
            foreach (TypedValue tv in xrec.Data)
                values.Add(tv.Value as string);
        }
    }
}
