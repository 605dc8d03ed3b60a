using ZWTests;
using ZwSoft.ZwCAD.Runtime;
using BDOT500.GML.GESUT;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using RenneVio.Commands;
using RenneVio.services;
using System.Windows;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Commands.Cache;
using BDOT500.DataModel.GESUT;
using BDOT500.Services.FeaturesProviders;
using BDOT500.GML;
using BDOT500.Services;

#if ZWCAD
using HostMgd.ApplicationServices;
#else
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
#endif

namespace RenneVio.tests
{
    class T_GES : T_TestSuite
    {
        public override ErrorStatus Initialize()
        {
            // dodanie testów
            _tests.Add(typeof(t_export_Adres));
            return ErrorStatus.OK;
        }

        public override ErrorStatus Finalize()
        {
            // dostosuj widok do nowych obiektów
            Zoom.Extends();
            return ErrorStatus.OK;
        }

    }
}
