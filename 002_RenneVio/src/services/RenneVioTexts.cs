/*
 * Resolves text IDs to strings from a resource set that is loaded on first use and shared by all
 * instances through the static manager; the static Get makes a throwaway instance and calls get. A
 * missing key returns the ID itself, and an exception while reading shows a message box and
 * returns a failure text with the ID appended.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Resources;
using System.Windows.Forms;

namespace RenneVio.services
{
    /// <summary>
    /// Looks up interface texts in the resources of RenneVio_LP.dll next to this assembly.
    /// </summary>
    public class RenneVioTexts : Library.ITextProvider
    {
        static ResourceManager resourceManager;

        public static String Get(String ID)
        {
            RenneVioTexts zt = new RenneVioTexts();
            return zt.get(ID);
        }

        public string get(string ID)
        {

            // If loading fails, the manager stays null, GetString then throws into the catch
            // below, and loading is tried again on the next call.
            if (resourceManager == null) initResources();
            try
            {
                string res=resourceManager.GetString(ID);
                if (res == null) return ID;
                return res;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            return "failed to load resource" + ID;
        
        }

        void initResources()
        {
            try
            {
                Assembly currAssm = Assembly.UnsafeLoadFrom(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\RenneVio_LP.dll");
                resourceManager = new ResourceManager("LP.Properties.Resources", currAssm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }

        }

    }
}
