/*
 * Registers the GIS drawing commands. Each constructor fills the inherited _switches list with the
 * actions the command offers, and the static entry point calls Evaluate on a fresh instance. GRGG,
 * GRPL, GRPP and GRWW each offer polygon selection, line drawing with many descriptions, and
 * single description insertion, built on their own line object given LinetypesPath. The other
 * commands each offer only point insertion for their own point object. Instances come only from
 * the entry points, because the constructors are protected or private.
 */
using RenneVio.BDOT500;
using RenneVio.services;
using Library;

namespace RenneVio.Commands
{
    internal class GRGG_cmd : Gis_Obiect_cmd
    {
        /// <summary>
        /// The line switch and the description switch each get separate DeGrgg and
        /// DeGrgg_Description objects. Each description also gets its own UserInputText on the same
        /// prompt key, so no object is shared between switches.
        /// </summary>
        protected GRGG_cmd()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(new DeGrgg(PlugInApplication.Appdata.LinetypesPath), txts));
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(new DeGrgg(PlugInApplication.Appdata.LinetypesPath), new DeGrgg_Description(new UserInputText(txts.get("IDS_GRGG_Prompt"), true)), txts));
            _switches.Add(new Gis_cmd_InsertDescription(new DeGrgg_Description(new UserInputText(txts.get("IDS_GRGG_Prompt"), true)), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("GRGG")]
        public static void GRGG()
        {
            // These commands call Evaluate directly, without Initialize or Finalize, unlike the
            // RenneVio_cmd commands below.
            new GRGG_cmd().Evaluate();
        }
    }

    internal class GRPL_cmd : Gis_Obiect_cmd
    {
        /// <summary>
        /// Unlike GRGG, GRPP and GRWW, the description objects here are built without a
        /// UserInputText prompt.
        /// </summary>
        protected GRPL_cmd()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(new DeGrpl(PlugInApplication.Appdata.LinetypesPath), txts));
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(new DeGrpl(PlugInApplication.Appdata.LinetypesPath), new DeGrpl_Description(), txts));
            _switches.Add(new Gis_cmd_InsertDescription(new DeGrpl_Description(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("GRPL")]
        public static void GRPL()
        {
            new GRPL_cmd().Evaluate();
        }
    }

    internal class GRPP_cmd : Gis_Obiect_cmd
    {
        /// <summary>
        /// Same three-switch layout as GRGG, using the GRPP line and description objects and the
        /// IDS_GRPP_Prompt text.
        /// </summary>
        protected GRPP_cmd()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(new DeGrpp(PlugInApplication.Appdata.LinetypesPath), txts));
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(new DeGrpp(PlugInApplication.Appdata.LinetypesPath), new DeGrpp_Description(new UserInputText(txts.get("IDS_GRPP_Prompt"), true)), txts));
            _switches.Add(new Gis_cmd_InsertDescription(new DeGrpp_Description(new UserInputText(txts.get("IDS_GRPP_Prompt"), true)), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("GRPP")]
        public static void GRPP()
        {
            new GRPP_cmd().Evaluate();
        }
    }

    internal class GRWW_cmd : Gis_Obiect_cmd
    {
        /// <summary>
        /// Same three-switch layout as GRGG, using the GRWW line and description objects and the
        /// IDS_GRWW_Prompt text.
        /// </summary>
        protected GRWW_cmd()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(new DeGrww(PlugInApplication.Appdata.LinetypesPath), txts));
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(new DeGrww(PlugInApplication.Appdata.LinetypesPath), new DeGrww_Description(new UserInputText(txts.get("IDS_GRWW_Prompt"), true)), txts));
            _switches.Add(new Gis_cmd_InsertDescription(new DeGrww_Description(new UserInputText(txts.get("IDS_GRWW_Prompt"), true)), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("GRWW")]
        public static void GRWW()
        {
            new GRWW_cmd().Evaluate();
        }
    }

    internal class GRZG_cmd : Gis_Obiect_cmd
    {
        /// <summary>
        /// A single point-insertion switch. The constructor is private, so only the GRZG entry
        /// point creates instances.
        /// </summary>
        private GRZG_cmd()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeGrzgPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("GRZG")]
        public static void GRZG()
        {
            new GRZG_cmd().Evaluate();
        }
    }

    internal class GRZP_cmd : Gis_Obiect_cmd
    {
        private GRZP_cmd()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeGrzpPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("GRZP")]
        public static void GRZP()
        {
            new GRZP_cmd().Evaluate();
        }
    }

    internal class OSGB_cmd : Gis_Obiect_cmd
    {
        private OSGB_cmd()
        {
            // Each OS command below follows this pattern with its own parameterless point object:
            // one InsertPoint switch, then Evaluate from the static entry point.
            _switches.Add(new Gis_cmd_InsertPoint(new DeOsgbPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OSGB")]
        public static void OSGB()
        {
            new OSGB_cmd().Evaluate();
        }
    }

    internal class OSGF_cmd : Gis_Obiect_cmd
    {
        private OSGF_cmd()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeOsgfPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OSGF")]
        public static void OSGF()
        {
            new OSGF_cmd().Evaluate();
        }
    }

    internal class OSHB_cmd : Gis_Obiect_cmd
    {
        private OSHB_cmd()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeOshbPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OSHB")]
        public static void OSHB()
        {
            new OSHB_cmd().Evaluate();
        }
    }

    internal class OSHF_cmd : Gis_Obiect_cmd
    {
        private OSHF_cmd()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeOshfPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OSHF")]
        public static void OSHF()
        {
            new OSHF_cmd().Evaluate();
        }
    }

    internal class OSMB_cmd : Gis_Obiect_cmd
    {
        private OSMB_cmd()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeOsmbPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OSMB")]
        public static void OSMB()
        {
            new OSMB_cmd().Evaluate();
        }
    }

    internal class OSMF_cmd : Gis_Obiect_cmd
    {
        private OSMF_cmd()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeOsmfPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OSMF")]
        public static void OSMF()
        {
            new OSMF_cmd().Evaluate();
        }
    }

    internal class OSPB_cmd : Gis_Obiect_cmd
    {
        private OSPB_cmd()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeOspbPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OSPB")]
        public static void OSPB()
        {
            new OSPB_cmd().Evaluate();
        }
    }

    internal class OSPF_cmd : Gis_Obiect_cmd
    {
        private OSPF_cmd()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeOspfPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OSPF")]
        public static void OSPF()
        {
            new OSPF_cmd().Evaluate();
        }
    }

    internal class OSSH_cmd : Gis_Obiect_cmd
    {
        private OSSH_cmd()
        {
            // The point objects take no LinetypesPath argument, unlike the line objects in the
            // first four commands.
            _switches.Add(new Gis_cmd_InsertPoint(new DeOsshPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OSSH")]
        public static void OSSH()
        {
            new OSSH_cmd().Evaluate();
        }
    }

    internal class OSSP_cmd : Gis_Obiect_cmd
    {
        private OSSP_cmd()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeOsspPunkt(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OSSP")]
        public static void OSSP()
        {
            // The ErrorStatus from Evaluate is discarded here, as in every entry point in this
            // file.
            new OSSP_cmd().Evaluate();
        }
    }
}
