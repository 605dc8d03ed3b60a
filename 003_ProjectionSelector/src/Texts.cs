/*
 * Supplies localized strings by ID from the resources of ProjectionSelector_LP.dll beside the
 * plug-in assembly; the static ResourceManager is loaded on the first get and shared by all
 * instances.
 */
using System;
using Library;

namespace ProjectionSelector
{
    class Texts : ITextProvider
    {
        static System.Resources.ResourceManager resourceManager;
        public string get(string ID)
        {
            if (resourceManager == null) initResources();
            // If loading failed, resourceManager stays null and GetString throws, which the catch
            // turns into fallback text naming the ID.
            try
            {
                string s = resourceManager.GetString(ID);
                return s;
            }
            catch (Exception ex)
            {
                return "failed to load resource: " + ID;
            }
        }

        void initResources()
        {
            try
            {
                string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
                string dname = System.IO.Path.GetDirectoryName(path);
                System.Reflection.Assembly a = System.Reflection.Assembly.UnsafeLoadFrom(dname + "\\ProjectionSelector_LP.dll");
                resourceManager = new System.Resources.ResourceManager("LP.Properties.Resources", a);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
