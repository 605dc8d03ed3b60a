/*
 * Turns a feature into a text identifier by its runtime type, reading whichever id field that type
 * carries.
 */
using System;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.GESUT;

namespace BDOT500.Services
{
    public class ID_Reader
    {

        public static String Get(FeatureBase feature)
        {
            // A null feature gives the same empty string as an unmatched type, so callers cannot
            // tell the two apart.
            if (feature == null) { return ""; }

            // The first case whose type matches wins, so case order decides the identifier for a
            // feature that fits several cases.
            switch (feature)
            {
                case PrezentacjaGraficzna pg: return pg.id;
                case OT_ObiektBDOT500 bd: return bd.LocalID.ToString();
                case EGB_OgolnyObiekt eg: return eg.idIIP.ToString();
                case EGB_Zmiana t: return t.idIIP.ToString();
                case EGB_OperatTechniczny op: return op.idIIP.ToString();
                case EGB_Dokument doc: return doc.idIIP.ToString();
                case GES_OgolnyObiekt go: return go.idIIP.ToString();

                default:
                    return "";
            }

        }

    }
}
