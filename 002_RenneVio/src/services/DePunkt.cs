using BDOT500.Model;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.services
{
    /// <summary>
    /// Point decorator that puts the entity on layer "RenneVio_" plus the code and scales it by the
    /// project's scale multiplier.
    /// </summary>
    internal class DePunkt : Decorators.Decorators
    {
        public BDOT_Punkt Punkt;
        protected DeData data;
        public DePunkt(BDOT_Punkt bDOT_Punkt, string code = "")
        {
            this.Punkt = bDOT_Punkt;
            
            this.Add(new DeLayer("RenneVio_" + code));
            this.Add(new DeScale(global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleMultiplier));
        }

        public DePunkt(BDOT_Punkt bDOT_Punkt, DeData data, string code) : this(bDOT_Punkt, code)
        {
            this.data = data;
            // The data is saved only when decoration completes.
            DecorationComplete += data.Save;
        }
    }
}
