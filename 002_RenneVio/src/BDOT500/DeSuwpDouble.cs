using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using DotSpatial.Projections;
using RenneVio.services;

using RenneVio.Decorators;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Double-line variant of SUWP; scaledDiameter sets the spacing passed to the base.
    /// </summary>
    class DeSuwpDouble : DeGESUTDoubleLine
    {
        public DeSuwpDouble(double scaledDiameter, GES_TypSUWP? typ, int? srednica)
            : 
        base(LineWeight.LineWeight018, scaledDiameter, "SUWP", new DeDataGESSUWP(typ, srednica))
        {
            // The colour decorator is added by the override, after the base decorators.
            initDecorators();  
        }

        /// <summary>
        /// For a stored pipe: its diameter in cm, as millimetres times the map scale (as the
        /// command computes it), with the feature kept as fixed data.
        /// </summary>
        public DeSuwpDouble(GES_PrzewodWodociagowy feature)
            : base(LineWeight.LineWeight018, (feature.srednica ?? 0) * 10 * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleDigit, "SUWP", new Decorators.DeDataFixedGESSUWP(feature, "SUWP"))
        {
            initDecorators();
        }


        /// <summary>
        /// Base decorators go first, and the SUWx colour is appended after them.
        /// </summary>
        protected override void initDecorators()
        {
            base.initDecorators();
            this.Add(new DeSUWxColor());
        }
    }
}
