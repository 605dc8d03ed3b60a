/*
 * Registers OTDO. The command builds a DeOtdo decorator and a kominPrzemyslowy record whose Save
 * runs on that decorator's DecorationComplete. It offers polygon selection and circle drawing in
 * place of the inherited switches.
 */
using Library;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    /// <summary>
    /// Industrial-chimney command; the kominPrzemyslowy record is saved when otdo completes.
    /// </summary>
    class OTDO_cmd:OTDx_cmd
    {
        DeOtdo otdo;
        protected OTDO_cmd():base()
        {
            otdo = new DeOtdo();
            data = new DeDataOTRdzB(global::BDOT500.DataModel.OT_RodzajBudowli.kominPrzemyslowy, cmdname());
            // Binds Save to the data instance assigned on the line above, so that assignment must
            // come first.
            otdo.DecorationComplete += this.data.Save;
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDO")]
        public static void OTDO()
        {
            new OTDO_cmd().Evaluate();
        }
        protected override Decorator poligon
        {
            get { return otdo; }
        }
        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(new DeOtdo(), txts));
            _switches.Add(new Gis_cmd_DrawOTDO(txts.get("IDS_DrawPolygon_KWORD"),new DeOtdo(), txts));    
        }
    }

    /// <summary>
    /// Circle drawer for OTDO that passes 0 as the last base argument, as OTDC does. Its Ask only
    /// forwards to the base.
    /// </summary>
    class Gis_cmd_DrawOTDO : Gis_cmd_DrawCircle
    {
        public Gis_cmd_DrawOTDO(string kword, Decorator decorator, ITextProvider txts)
            : base(kword, decorator, txts, 0)
        {
        }
        public override ZwSoft.ZwCAD.EditorInput.PromptStatus Ask(string promptKWords, string globalKWords)
        {
            return base.Ask(promptKWords, globalKWords);
        }
    }
}
