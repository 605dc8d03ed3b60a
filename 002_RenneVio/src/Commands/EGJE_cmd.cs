/*
 * Registers the EGJE command on Gis_Obiect_cmd; its constructor adds three switches: select
 * polygon, draw polygon, and insert description, with the last one tied to a referenced-feature
 * selector.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class EGJE_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("EGJE")]
        public static void EGJE()
        {
            new EGJE_cmd().Evaluate();
        }
        TextProvider txt => new UserInputText(txts.get("IDS_Egje_descPrompt"), true);

        private EGJE_cmd() : base()
        {
            // decorator and descriptionDecorator are expression-bodied, so each switch receives a
            // fresh decorator, and the description decorator also gets a fresh text provider
            // through txt.
            _switches.Add(new Gis_cmd_SelectPolygon(decorator, txts));
            _switches.Add(new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts));
            _switches.Add(new Gis_cmd_InsertDescription(descriptionDecorator, txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts)));

        }

        protected Decorator decorator => new DeEgje(PlugInApplication.Appdata.LinetypesPath);
        protected Decorator descriptionDecorator => new DeEgje_Description(txt);
    }
}
