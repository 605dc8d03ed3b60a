using BDOT500.DataModel.GESUT;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Draws a SUKP pipe as two lines whose spacing is the scaled diameter.
    /// </summary>
    class DeSukpDouble : DeGESUTDoubleLine
    {
        public DeSukpDouble(double scaledDiameter, GES_TypSUKP? typ, int? srednica)
            : base(LineWeight.LineWeight018, scaledDiameter, "SUKP", new DeDataGESSUKP(typ, srednica))
        {
            // Decorators are set up here, after the base constructor, so the SUKx colour is added
            // once.
            initDecorators();
        }

        /// <summary>
        /// For a stored pipe: its diameter in cm, as millimetres times the map scale (as the
        /// command computes it), with the feature kept as fixed data.
        /// </summary>
        public DeSukpDouble(GES_PrzewodKanalizacyjny feature)
            : base(LineWeight.LineWeight018, (feature.srednica ?? 0) * 10 * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleDigit, "SUKP", new Decorators.DeDataFixedGESSUKP(feature, "SUKP"))
        {
            initDecorators();
        }

        /// <summary>
        /// The base decorators are added first and the colour after them.
        /// </summary>
        protected override void initDecorators()
        {
            base.initDecorators();
            Add(new DeSUKxColor());
        }
    }
}
