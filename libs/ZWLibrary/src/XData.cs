using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace ZWLibrary
{
    /// <summary>Extended data of an entity, kept per registered application name.</summary>
    public static class XData
    {
        /// <summary>The data saved under the application (its name first), or null.</summary>
        public static ResultBuffer Get(Entity entity, string appName)
        {
            return entity.GetXDataForApplication(appName);
        }

        /// <summary>
        /// Registers the application name when the drawing does not know it yet and replaces the
        /// entity's data of that application with data (which starts with the application name).
        /// </summary>
        public static ErrorStatus Save(Entity entity, ResultBuffer data, string appName, Transaction tr)
        {
            try
            {
                RegisterApplication(entity.Database ?? HostApplicationServices.WorkingDatabase, appName, tr);
                if (!entity.IsWriteEnabled) entity.UpgradeOpen();
                entity.XData = data;
                return ErrorStatus.OK;
            }
            catch (Exception e)
            {
                return e.ErrorStatus;
            }
        }

        internal static void RegisterApplication(Database db, string appName, Transaction tr)
        {
            RegAppTable table = tr.GetObject(db.RegAppTableId, OpenMode.ForRead) as RegAppTable;
            if (table.Has(appName)) return;
            table.UpgradeOpen();
            RegAppTableRecord app = new RegAppTableRecord();
            app.Name = appName;
            table.Add(app);
            tr.AddNewlyCreatedDBObject(app, true);
        }
    }
}
