/*
 * Turns a PrezentacjaGraficzna record into the drawer that renders it. Create switches on the
 * exact value of pg.kodObiektu and constructs the matching drawer class. Every drawer gets the
 * record plus the transaction and feature finder given to this factory's constructor. A code with
 * no case yields null, so callers must check the result before drawing.
 */
using BDOT500.DataModel;
using BDOT500.Services.FeaturesProviders;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    /// <summary>
    /// The factory keeps only the two constructor arguments, so one instance can serve many Create
    /// calls in the same transaction. Each call builds a new drawer.
    /// </summary>
    internal class PG_DrawersFactoryByCode
    {
        /// <summary>
        /// Handed unchanged to every drawer; this class never calls it.
        /// </summary>
        private ReferencedFinderById featureFinder;
        /// <summary>
        /// Every drawer made by this factory shares this transaction, so the drawers must be used
        /// before it is committed or disposed.
        /// </summary>
        private Transaction _tr;

        /// <summary>
        /// Neither argument is checked for null; a null is stored and passed on to each drawer as
        /// is.
        /// </summary>
        public PG_DrawersFactoryByCode(ReferencedFinderById featureFinder, Transaction tr)
        {
            this.featureFinder = featureFinder;
            _tr = tr;
        }

        /// <summary>
        /// A C# switch on a string compares the whole string, ordinal and case-sensitive. So
        /// "otrn", or "OTRN" with a trailing space, falls to default and returns null.
        /// </summary>
        internal FeatureDrawer Create(PrezentacjaGraficzna pg)
        {
            // A null kodObiektu matches no case and reaches default, but a null pg throws
            // NullReferenceException here.
            switch (pg.kodObiektu)
            {
                // Cases are grouped by their first two letters, OT first, then EG, then SU. The
                // order does not change the result, because each label is a distinct constant and
                // a duplicate label would not compile.
                case "OTRN":
                    // Each case returns directly, so there is no fall-through between codes.
                    return new OTRN_PG_drawer(pg, _tr, featureFinder);
                case "OTRS":
                    return new OTRS_PG_drawer(pg, _tr, featureFinder);
                // OTRK, OTRU, OTWW and OTWG are also the substrings SlopeUpdater.Update looks for
                // in block names. OTKB, OTKY, OTKL, OTDN, OTOO and OTSW are those of
                // ComplexLinetypeUpdater.Update. Those updaters match by Contains on a name; this
                // switch needs the exact code.
                case "OTRK":
                    return new OTRK_PG_drawer(pg, _tr, featureFinder);
                case "OTRU":
                    return new OTRU_PG_drawer(pg, _tr, featureFinder);
                // Every case passes the same three arguments in the same order. A drawer class
                // added here needs a constructor taking a PrezentacjaGraficzna, a Transaction and
                // a ReferencedFinderById, and must be returnable as FeatureDrawer.
                case "OTWP":
                    return new OTWP_PG_drawer(pg, _tr, featureFinder);
                case "OTWS":
                    return new OTWS_PG_drawer(pg, _tr, featureFinder);
                case "OTWW":
                    return new OTWW_PG_drawer(pg, _tr, featureFinder);
                case "OTWM":
                    return new OTWM_PG_drawer(pg, _tr, featureFinder);
                case "OTWJ":
                    return new OTWJ_PG_drawer(pg, _tr, featureFinder);
                case "OTWL":
                    return new OTWL_PG_drawer(pg, _tr, featureFinder);
                case "OTWG":
                    return new OTWG_PG_drawer(pg, _tr, featureFinder);
                case "OTWZ":
                    return new OTWZ_PG_drawer(pg, _tr, featureFinder);
                case "OTWT":
                    return new OTWT_PG_drawer(pg, _tr, featureFinder);
                case "OTWO":
                    return new OTWO_PG_drawer(pg, _tr, featureFinder);
                case "OTWI":
                    return new OTWI_PG_drawer(pg, _tr, featureFinder);
                case "OTKJ":
                    return new OTKJ_PG_drawer(pg, _tr, featureFinder);
                case "OTKK":
                    return new OTKK_PG_drawer(pg, _tr, featureFinder);
                case "OTKC":
                    return new OTKC_PG_drawer(pg, _tr, featureFinder);
                case "OTKG":
                    return new OTKG_PG_drawer(pg, _tr, featureFinder);
                case "OTKU":
                    return new OTKU_PG_drawer(pg, _tr, featureFinder);
                case "OTKR":
                    return new OTKR_PG_drawer(pg, _tr, featureFinder);
                case "OTKS":
                    return new OTKS_PG_drawer(pg, _tr, featureFinder);
                case "OTKM":
                    return new OTKM_PG_drawer(pg, _tr, featureFinder);
                case "OTKZ":
                    return new OTKZ_PG_drawer(pg, _tr, featureFinder);
                case "OTKW":
                    return new OTKW_PG_drawer(pg, _tr, featureFinder);
                case "OTKE":
                    return new OTKE_PG_drawer(pg, _tr, featureFinder);
                case "OTKB":
                    return new OTKB_PG_drawer(pg, _tr, featureFinder);
                case "OTKY":
                    return new OTKY_PG_drawer(pg, _tr, featureFinder);
                case "OTKT":
                    return new OTKT_PG_drawer(pg, _tr, featureFinder);
                case "OTKN":
                    return new OTKN_PG_drawer(pg, _tr, featureFinder);
                case "OTKA":
                    return new OTKA_PG_drawer(pg, _tr, featureFinder);
                case "OTKL":
                    return new OTKL_PG_drawer(pg, _tr, featureFinder);
                case "OTKI":
                    return new OTKI_PG_drawer(pg, _tr, featureFinder);
                case "OTDK":
                    return new OTDK_PG_drawer(pg, _tr, featureFinder);
                case "OTDO":
                    return new OTDO_PG_drawer(pg, _tr, featureFinder);
                case "OTDC":
                    return new OTDC_PG_drawer(pg, _tr, featureFinder);
                case "OTDZ":
                    return new OTDZ_PG_drawer(pg, _tr, featureFinder);
                case "OTDS":
                    return new OTDS_PG_drawer(pg, _tr, featureFinder);
                case "OTDW":
                    return new OTDW_PG_drawer(pg, _tr, featureFinder);
                case "OTDB":
                    return new OTDB_PG_drawer(pg, _tr, featureFinder);
                case "OTDA":
                    return new OTDA_PG_drawer(pg, _tr, featureFinder);
                case "OTDM":
                    return new OTDM_PG_drawer(pg, _tr, featureFinder);
                case "OTDF":
                    return new OTDF_PG_drawer(pg, _tr, featureFinder);
                case "OTDT":
                    return new OTDT_PG_drawer(pg, _tr, featureFinder);
                case "OTDP":
                    return new OTDP_PG_drawer(pg, _tr, featureFinder);
                case "OTDR":
                    return new OTDR_PG_drawer(pg, _tr, featureFinder);
                case "OTDN":
                    return new OTDN_PG_drawer(pg, _tr, featureFinder);
                case "OTDD":
                    return new OTDD_PG_drawer(pg, _tr, featureFinder);
                case "OTDI":
                    return new OTDI_PG_drawer(pg, _tr, featureFinder);
                case "OTOO":
                    return new OTOO_PG_drawer(pg, _tr, featureFinder);
                case "OTOB":
                    return new OTOB_PG_drawer(pg, _tr, featureFinder);
                case "OTOF":
                    return new OTOF_PG_drawer(pg, _tr, featureFinder);
                case "OTZZ":
                    return new OTZZ_PG_drawer(pg, _tr, featureFinder);
                case "OTZK":
                    return new OTZK_PG_drawer(pg, _tr, featureFinder);
                case "OTZC":
                    return new OTZC_PG_drawer(pg, _tr, featureFinder);
                case "OTZT":
                    return new OTZT_PG_drawer(pg, _tr, featureFinder);
                case "OTZL":
                    return new OTZL_PG_drawer(pg, _tr, featureFinder);
                case "OTZG":
                    return new OTZG_PG_drawer(pg, _tr, featureFinder);
                case "OTZI":
                    return new OTZI_PG_drawer(pg, _tr, featureFinder);
                case "OTBU":
                    return new OTBU_PG_drawer(pg, _tr, featureFinder);
                case "OTBB":
                    return new OTBB_PG_drawer(pg, _tr, featureFinder);
                case "OTBN":
                    return new OTBN_PG_drawer(pg, _tr, featureFinder);
                case "OTBP":
                    return new OTBP_PG_drawer(pg, _tr, featureFinder);
                case "OTBL":
                    return new OTBL_PG_drawer(pg, _tr, featureFinder);
                case "OTBA":
                    return new OTBA_PG_drawer(pg, _tr, featureFinder);
                case "OTBZ":
                    return new OTBZ_PG_drawer(pg, _tr, featureFinder);
                case "OTBY":
                    return new OTBY_PG_drawer(pg, _tr, featureFinder);
                case "OTBT":
                    return new OTBT_PG_drawer(pg, _tr, featureFinder);
                case "OTBW":
                    return new OTBW_PG_drawer(pg, _tr, featureFinder);
                case "OTBI":
                    return new OTBI_PG_drawer(pg, _tr, featureFinder);
                case "OTBS":
                    return new OTBS_PG_drawer(pg, _tr, featureFinder);
                case "OTBO":
                    return new OTBO_PG_drawer(pg, _tr, featureFinder);
                case "OTBR":
                    return new OTBR_PG_drawer(pg, _tr, featureFinder);
                case "OTBJ":
                    return new OTBJ_PG_drawer(pg, _tr, featureFinder);
                case "OTBD":
                    return new OTBD_PG_drawer(pg, _tr, featureFinder);
                case "OTSB":
                    return new OTSB_PG_drawer(pg, _tr, featureFinder);
                case "OTSP":
                    return new OTSP_PG_drawer(pg, _tr, featureFinder);
                case "OTSZ":
                    return new OTSZ_PG_drawer(pg, _tr, featureFinder);
                case "OTSW":
                    return new OTSW_PG_drawer(pg, _tr, featureFinder);
                case "OTSI":
                    return new OTSI_PG_drawer(pg, _tr, featureFinder);
                // The EG group starts here. A new code goes in as one more case in its group;
                // without a case it quietly yields null.
                case "EGJE":
                    return new EGJE_PG_drawer(pg, _tr, featureFinder);
                case "EGDE":
                    return new EGDE_PG_drawer(pg, _tr, featureFinder);
                case "EGOE":
                    return new EGOE_PG_drawer(pg, _tr, featureFinder);
                case "EGBA":
                    return new EGBA_PG_drawer(pg, _tr, featureFinder);
                case "EGBD":
                    return new EGBD_PG_drawer(pg, _tr, featureFinder);
                case "EGBI":
                    return new EGBI_PG_drawer(pg, _tr, featureFinder);
                case "EGBJ":
                    return new EGBJ_PG_drawer(pg, _tr, featureFinder);
                case "EGBL":
                    return new EGBL_PG_drawer(pg, _tr, featureFinder);
                case "EGBN":
                    return new EGBN_PG_drawer(pg, _tr, featureFinder);
                case "EGBO":
                    return new EGBO_PG_drawer(pg, _tr, featureFinder);
                case "EGBP":
                    return new EGBP_PG_drawer(pg, _tr, featureFinder);
                case "EGBR":
                    return new EGBR_PG_drawer(pg, _tr, featureFinder);
                case "EGBS":
                    return new EGBS_PG_drawer(pg, _tr, featureFinder);
                case "EGBT":
                    return new EGBT_PG_drawer(pg, _tr, featureFinder);
                case "EGBU":
                    return new EGBU_PG_drawer(pg, _tr, featureFinder);
                case "EGBW":
                    return new EGBW_PG_drawer(pg, _tr, featureFinder);
                case "EGBY":
                    return new EGBY_PG_drawer(pg, _tr, featureFinder);
                case "EGBZ":
                    return new EGBZ_PG_drawer(pg, _tr, featureFinder);
                case "EGKK":
                    return new EGKK_PG_drawer(pg, _tr, featureFinder);
                case "EGPG":
                    return new EGPG_PG_drawer(pg, _tr, featureFinder);
                case "EGUG":
                    return new EGUG_PG_drawer(pg, _tr, featureFinder);
                // The SU group runs from here to the end of the switch.
                case "SUWP":
                    return new SUWP_PG_drawer(pg, _tr, featureFinder);
                case "SUWU":
                    return new SUWU_PG_drawer(pg, _tr, featureFinder);
                case "SUWW":
                    return new SUWW_PG_drawer(pg, _tr, featureFinder);
                case "SUWR":
                    return new SUWR_PG_drawer(pg, _tr, featureFinder);
                case "SUWH":
                    return new SUWH_PG_drawer(pg, _tr, featureFinder);
                case "SUWD":
                    return new SUWD_PG_drawer(pg, _tr, featureFinder);
                case "SUWS":
                    return new SUWS_PG_drawer(pg, _tr, featureFinder);
                case "SUWG":
                    return new SUWG_PG_drawer(pg, _tr, featureFinder);
                case "SUKP":
                    return new SUKP_PG_drawer(pg, _tr, featureFinder);
                case "SUKU":
                    return new SUKU_PG_drawer(pg, _tr, featureFinder);
                case "SUKW":
                    return new SUKW_PG_drawer(pg, _tr, featureFinder);
                case "SUKS":
                    return new SUKS_PG_drawer(pg, _tr, featureFinder);
                case "SUKK":
                    return new SUKK_PG_drawer(pg, _tr, featureFinder);
                case "SUKL":
                    return new SUKL_PG_drawer(pg, _tr, featureFinder);
                case "SUKM":
                    return new SUKM_PG_drawer(pg, _tr, featureFinder);
                case "SUKD":
                    return new SUKD_PG_drawer(pg, _tr, featureFinder);
                case "SUKE":
                    return new SUKE_PG_drawer(pg, _tr, featureFinder);
                case "SUKN":
                    return new SUKN_PG_drawer(pg, _tr, featureFinder);
                case "SUEP":
                    return new SUEP_PG_drawer(pg, _tr, featureFinder);
                case "SUEU":
                    return new SUEU_PG_drawer(pg, _tr, featureFinder);
                case "SUES":
                    return new SUES_PG_drawer(pg, _tr, featureFinder);
                case "SUET":
                    return new SUET_PG_drawer(pg, _tr, featureFinder);
                case "SUEO":
                    return new SUEO_PG_drawer(pg, _tr, featureFinder);
                case "SUEM":
                    return new SUEM_PG_drawer(pg, _tr, featureFinder);
                case "SUEA":
                    return new SUEA_PG_drawer(pg, _tr, featureFinder);
                case "SUEL":
                    return new SUEL_PG_drawer(pg, _tr, featureFinder);
                case "SUGP":
                    return new SUGP_PG_drawer(pg, _tr, featureFinder);
                case "SUGU":
                    return new SUGU_PG_drawer(pg, _tr, featureFinder);
                case "SUGW":
                    return new SUGW_PG_drawer(pg, _tr, featureFinder);
                case "SUGS":
                    return new SUGS_PG_drawer(pg, _tr, featureFinder);
                // This drawer is named with its full namespace, so that this code binds to the
                // class in RenneVio.BDOT500.GESUT and not to a type of the same name reachable through the
                // using directives.
                case "SUGN":
                    return new RenneVio.BDOT500.GESUT.SUGN_PG_drawer(pg, _tr, featureFinder);
                case "SUGV":
                    return new SUGV_PG_drawer(pg, _tr, featureFinder);
                case "SUCP":
                    return new SUCP_PG_drawer(pg, _tr, featureFinder);
                case "SUCU":
                    return new SUCU_PG_drawer(pg, _tr, featureFinder);
                case "SUCW":
                    return new SUCW_PG_drawer(pg, _tr, featureFinder);
                case "SUTP":
                    return new SUTP_PG_drawer(pg, _tr, featureFinder);
                case "SUTU":
                    return new SUTU_PG_drawer(pg, _tr, featureFinder);
                case "SUTS":
                    return new SUTS_PG_drawer(pg, _tr, featureFinder);
                case "SUTW":
                    return new SUTW_PG_drawer(pg, _tr, featureFinder);
                case "SUTK":
                    return new SUTK_PG_drawer(pg, _tr, featureFinder);
                case "SUSP":
                    return new SUSP_PG_drawer(pg, _tr, featureFinder);
                case "SUSU":
                    return new SUSU_PG_drawer(pg, _tr, featureFinder);
                case "SUNP":
                    return new SUNP_PG_drawer(pg, _tr, featureFinder);
                case "SUNU":
                    return new SUNU_PG_drawer(pg, _tr, featureFinder);
                case "SULL":
                    return new SULL_PG_drawer(pg, _tr, featureFinder);
                case "SULO":
                    return new SULO_PG_drawer(pg, _tr, featureFinder);
                case "SUPK":
                    return new SUPK_PG_drawer(pg, _tr, featureFinder);
                case "SUPW":
                    return new SUPW_PG_drawer(pg, _tr, featureFinder);
                case "SUPP":
                    return new SUPP_PG_drawer(pg, _tr, featureFinder);
                case "SUPY":
                    return new SUPY_PG_drawer(pg, _tr, featureFinder);
                case "SUPN":
                    return new SUPN_PG_drawer(pg, _tr, featureFinder);
                case "SUPB":
                    return new SUPB_PG_drawer(pg, _tr, featureFinder);
                // Reached for any code without a case, for an empty string and for null. No
                // exception is raised, so an unsupported code shows up only as a null drawer at
                // the caller.
                default:
                    return null;
            }
        }
    }
}
