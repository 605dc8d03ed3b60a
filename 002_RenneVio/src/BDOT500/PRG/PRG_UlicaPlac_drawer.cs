/*
 * Draws a PRG_UlicaPlac by choosing a decorator from typObiektu: DePrgPlac for Plac and DePrgUlica
 * for every other value, both built with the app's linetypes path. The feature's geometry is then
 * dispatched to the LineString, MultiSurface or Polygon overload.
 */
using BDOT500.DataModel;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using RenneVio.Decorators;
using BDOT500.DataModel.PRG;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500.PRG
{
    class PRG_UlicaPlac_drawer : OT_Linear_drawer
    {
        PRG_UlicaPlac _ulica;
        public PRG_UlicaPlac_drawer(PRG_UlicaPlac feature, Transaction tr) : base(feature, tr)
        {
            _ulica = feature;
        }
        protected override Decorator format
        {
            get
            {
                if (_ulica.typObiektu == PRG_TypUlicyPlacu.Plac) return new DePrgPlac(PlugInApplication.Appdata.LinetypesPath, _ulica);
                return new DePrgUlica(PlugInApplication.Appdata.LinetypesPath, _ulica);
            }
        }
        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Draw()
        {
            if (_ulica.geometria is LineString) return Draw(_ulica.geometria as LineString);
            if (_ulica.geometria is MultiSurface) return Draw(_ulica.geometria as MultiSurface);
            if (_ulica.geometria is Polygon) return Draw(_ulica.geometria as Polygon);
            // Any other geometry type, or null geometry, returns WrongDatabase rather than
            // InvalidInput.
            return ErrorStatus.WrongDatabase;
        }
    }
}
