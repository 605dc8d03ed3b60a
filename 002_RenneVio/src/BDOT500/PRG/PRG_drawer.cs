/*
 * Draws a PRG_JednostkaAdministracyjna from its multiSurface, choosing the decorator and the block
 * name prefix by the typJednostki captured at construction. Each of the six listed unit types maps
 * to its own decorator built with the app's linetypes path. When a draw completes, OnDrawComplete
 * applies a freshly built decorator to the drawn entity within the event's transaction.
 */
using BDOT500.DataModel;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using BDOT500.DataModel.PRG;

namespace RenneVio.BDOT500.PRG
{
    class PRG_drawer : OT_MultiSurfaceDrawer
    {
        PRG_TypJednostki _typ;

        public PRG_drawer(PRG_JednostkaAdministracyjna feature, Transaction tr) : base(feature, tr)
        {
            // The type is copied once, so later changes to the feature's typJednostki do not
            // affect format or BlockNamePrefix.
            this._typ = feature.typJednostki;
            this.DrawComplete += this.OnDrawComplete;
        }
        protected override Decorator format
        {
            get
            {
                switch (_typ)
                {
                    case PRG_TypJednostki.Państwo: return new DeGrpl(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    case PRG_TypJednostki.Województwo: return new DeGrww(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    case PRG_TypJednostki.Powiat: return new DeGrpp(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    case PRG_TypJednostki.Gmina: return new DeGrgg(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    case PRG_TypJednostki.JednostkaEwidencyjna: return new DePrje(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    case PRG_TypJednostki.ObrebEwidencyjny: return new DeProe(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    // Any type outside the six cases yields a null format.
                    default: return null;
                }
            }
        }
        PRG_JednostkaAdministracyjna JednostkaAdministracyjna { get { return this.bn as PRG_JednostkaAdministracyjna; } }
        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Draw()
        {
            // The geometry is not checked here; a null multiSurface goes to the overload as is.
            var multiSurface = JednostkaAdministracyjna.multiSurface;
            return Draw(multiSurface);
        }
        /// <summary>
        /// Survey units and precincts get no prefix, unlike the four main unit types.
        /// </summary>
        public override string BlockNamePrefix
        {
            get
            {
                switch (_typ)
                {
                    case PRG_TypJednostki.Państwo: return "GRPL_";
                    case PRG_TypJednostki.Województwo: return "GRWW_";
                    case PRG_TypJednostki.Powiat: return "GRPP_";
                    case PRG_TypJednostki.Gmina: return "GRGG_";
                    // For example, Gmina gives "GRGG_"; every unlisted type returns null, not an
                    // empty string.
                    default: return null;
                }
            }
        }
        private void OnDrawComplete(object sender, ZWLibrary.EntityEventArgs e)
        {
            // A new decorator is built for each event, and e.tr is passed by ref, so Decorate may
            // replace the event's transaction.
            format.Decorate(e.entity, ref e.tr);
        }
    }
}
