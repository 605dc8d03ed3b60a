/*
 * Plug-in entry point registered through the assembly attribute, so the host calls Initialize on
 * load and Terminate on unload. Static fields hold app-data paths, the symbol repository, help and
 * license. Initialize installs the model-space data providers and sets the coordinate system to
 * EPSG 2177. It then sets paths from the assembly's folder and loads project settings. Finally it
 * hooks copy, erase and feature-cache reactors to the active document and to each document
 * activated later.
 */
using System;
using BDOT500.ProjektMapy;
using BDOT500.Repo;
using ZWLibrary;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Commands;
using RenneVio.UI.Reactors;
using BDOT500.GUI.Views;

[assembly: ZwSoft.ZwCAD.Runtime.ExtensionApplication(typeof(RenneVio.PlugInApplication))]

namespace RenneVio
{
    public class PlugInApplication : ZwSoft.ZwCAD.Runtime.IExtensionApplication
    {
        static RenneVioLogger_Command debuglogger = new RenneVioLogger_Command();
        public static SymbolsRepository pointsRepo;
        public static MapsAppData Appdata;
        public static HelpFactory helps;
        public static License.ILicense _License;

        public static string RenneVioPath;

        private static DocumentCollectionReactor _docsReactor;

        /// <summary>
        /// The license is stored both here and in RenneVio_cmd, so setting it through this method
        /// keeps the two in step.
        /// </summary>
        public static void SetLicense(License.ILicense License)
        {
            _License = License;
            RenneVio_cmd.License = License;
        }

        public static void SetHelp(HelpFactory h)
        {
            helps = h;
            // Help goes into RenneVio_cmd as well, just like the license.
            RenneVio_cmd.Helps = helps;
        }

        public static void SetAppPath(string appPath)
        {
            // Errors are only printed, not rethrown. Fields assigned before the failing step keep
            // their new values and the rest keep their old ones.
            try
            {
                Appdata = new MapsAppData(appPath);
                ZWPrinter.Print("RenneVio:SetAppPath " + appPath);
                pointsRepo = new SymbolsRepository(Appdata.SymbolsPath);
                // RenneVioPath is assigned only after both objects were built without error.
                RenneVioPath = appPath;
           }
            catch (Exception e)
            {
                ZWPrinter.Print(e.Message);
            }
        }

        public void Initialize()
        {
            debuglogger.Print(" RenneVio_Module Initialize");

            ObiektyNiegraficzneProviderFactory.Current = new RenneVio.DataAccess.ObiektyNiegraficzneModelSpaceProvider();
            ObiektyGraficzneProviderFactory.Current = new ObiektyGraficzneModelSpaceProvider();

            

            RenneVio_project.Settings.EPSGSelected += services.CRC.CoordinatesUnificator.OnEpsgSelected;
            // Raising the event right after subscribing gives the coordinate handler EPSG 2177
            // before any user choice.
            RenneVio_project.Settings.EPSGSelected?.Invoke(this, new EPSGEventArgs(2177));

            SetAppPath((System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\"));
            // The project settings are loaded once here, so that the first command already sees them.
            RenneVio_project.Initialize(Appdata.ConfigsPath);

            Map_DataStoreByXRecord.FeatureSaved += FeaturesCacheReactor.OnFeatureCreated;

            var doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;

            // The guard keeps a repeated Initialize from adding a second DocumentActivated
            // handler. EraseReactor sits outside it and is set up on every call.
            if (_docsReactor == null)
            {
                _docsReactor = new DocumentCollectionReactor();
                ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.DocumentActivated += _docsReactor.OnDocumentActivated;
                CopyReactor.Initialize(doc);
                FeaturesCacheReactor.Initialize(doc);
            }
            
            EraseReactor.Initialize(doc);
            debuglogger.Print(" EO:RenneVio_Module Initialize");
        }

        public void Terminate()
        {
            CopyReactor.Terminate();
            EraseReactor.Terminate();

        }

        /// <summary>
        /// Holds the DocumentActivated handler; the single instance lives in _docsReactor.
        /// </summary>
        private class DocumentCollectionReactor
        {
            /// <summary>
            /// Each newly activated document gets its own copy, erase and cache reactors and a fresh
            /// feature cache.
            /// </summary>
            public void OnDocumentActivated(object sender, ZwSoft.ZwCAD.ApplicationServices.DocumentCollectionEventArgs e)
            {
                CopyReactor.Initialize(e.Document);
                EraseReactor.Initialize(e.Document);
                FeaturesCacheReactor.Initialize(e.Document);
                // The feature cache services restart after the reactors on every activation,
                // including switching back to a document seen before.
                services.Cache.FeaturesCacheServices.Initialize();
            }
        }
    }
}
