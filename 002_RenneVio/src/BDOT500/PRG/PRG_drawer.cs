using BDOT500.DataModel;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using BDOT500.DataModel.PRG;

namespace RenneVio.BDOT500.PRG
{
    /// <summary>
    /// Draws an administrative unit surface, styled by the unit type.
    /// </summary>
    class PRG_drawer : OT_MultiSurfaceDrawer
    {
        PRG_TypJednostki _typ;

        public PRG_drawer(PRG_JednostkaAdministracyjna feature, Transaction tr) : base(feature, tr)
        {
            this._typ = feature.typJednostki;
            // Styling runs after drawing, once the entity exists in the database.
            this.DrawComplete += this.OnDrawComplete;
        }
        protected override Decorator format
        {
            get
            {
                switch (_typ)
                {
                    case PRG_TypJednostki.gmina: return new DeGrpl(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    case PRG_TypJednostki.miasto: return new DeGrww(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    case PRG_TypJednostki.powiat: return new DeGrpp(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    case PRG_TypJednostki.wojewodztwo: return new DeGrgg(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    case PRG_TypJednostki.dzielnica: return new DePrje(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    case PRG_TypJednostki.delegatura: return new DeProe(PlugInApplication.Appdata.LinetypesPath, this.JednostkaAdministracyjna);
                    // Unknown types yield null, so OnDrawComplete would throw on them.
                    default: return null;
                }
            }
        }
        PRG_JednostkaAdministracyjna JednostkaAdministracyjna { get { return this.bn as PRG_JednostkaAdministracyjna; } }
        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Draw()
        {
            var multiSurface = JednostkaAdministracyjna.multiSurface;
            return Draw(multiSurface);
        }
        /// <summary>
        /// Districts and delegations get no prefix, unlike the four main unit types.
        /// </summary>
        public override string BlockNamePrefix
        {
            get
            {
                switch (_typ)
                {
                    case PRG_TypJednostki.gmina: return "GRPL_";
                    case PRG_TypJednostki.miasto: return "GRWW_";
                    case PRG_TypJednostki.powiat: return "GRPP_";
                    case PRG_TypJednostki.wojewodztwo: return "GRGG_";
                    default: return null;
                }
            }
        }
        private void OnDrawComplete(object sender, ZWLibrary.EntityEventArgs e)
        {
            // A new decorator is built each call, since format creates one on every access.
            format.Decorate(e.entity, ref e.tr);
        }
    }
}
