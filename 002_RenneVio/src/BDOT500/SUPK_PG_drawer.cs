/*
 * Draws the graphic presentation of a SUPK device. The decorator depends on the presentation's
 * first geometry: a point symbol when it is a Point, otherwise a polygon style. Both get a colour
 * chosen from the device's network kind. Labels are DeBDOT500Description objects that show the
 * device's additional information text.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using GES = BDOT500.DataModel.GESUT;

namespace RenneVio.BDOT500
{
    internal class SUPK_PG_drawer : SUPx_PG_drawer
    {
        public SUPK_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, GESUTConstants.SUPK, refFinder)
        {
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            // The test reads geometrie[0] of the presentation, not the geom argument, so every
            // geometry of one presentation gets the same kind of decorator.
            if (prezentacja.geometrie[0] is Point)
                return new DeSupkPunkt(prezentacja, kolor);

            return new DeSupk(prezentacja, kolor);
        }

        /// <summary>
        /// The colour follows the device's single network kind. With zero kinds or several, e.g. a
        /// gas network and a water network together, it falls back to black (0, 0, 0).
        /// </summary>
        DeColor kolor
        {
            get
            {
                if (urzadzenie.rodzajSieci.Count != 1)
                    return new DeColor(0, 0, 0);

                switch (urzadzenie.rodzajSieci[0])
                {
                    case GES.GES_RodzajSieci.siecCieplownicza:
                        return new DeSUCxColor();
                    case GES.GES_RodzajSieci.siecElektroenergetyczna:
                        return new DeSUExColor();
                    case GES.GES_RodzajSieci.siecGazowa:
                        return new DeSUGxColor();
                    case GES.GES_RodzajSieci.siecKanalizacyjna:
                        return new DeSUKxColor();
                    case GES.GES_RodzajSieci.siecNiezidentyfikowana:
                        return new DeSUNxColor();
                    case GES.GES_RodzajSieci.siecSpecjalna:
                        return new DeSUSxColor();
                    case GES.GES_RodzajSieci.siecTelekomunikacyjna:
                        return new DeSUTxColor();
                    case GES.GES_RodzajSieci.siecWodaciagowa:
                        return new DeSUWxColor();
                    default:
                        return new DeColor(0, 0, 0);
                }
            }
        }

        TextProvider content => new FixedText(urzadzenie.informacjaDodatkowa);

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The text comes from the content property, and DeNullDataLabel gives the label no
            // data of its own; position, justification and rotation come from the label.
            return new DeBDOT500Description(1.5, content, new DeNullDataLabel(), GESUTConstants.SUPK)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                tr = Tr,
            };
        }
    }

}
