/*
 * Chooses the decorator that draws a SUPW feature of type GES_InneUrzadzeniaTowarzyszace from its
 * ksztaltUrzadzenia: okragly, kwadratowy and prostokatny each get their own decorator. SUPW_drawer
 * draws a stored feature and uses DeSupw for any other shape. SUPW_point_drawer draws its point
 * symbol and has no decorator for other shapes. SUPW_PG_drawer draws a PrezentacjaGraficzna and
 * its labels.
 */
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using BDOT500.DataModel.GESUT;
using BDOT500;
using BDOT500.Model;
using BDOT500.DataModel;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services;
using RenneVio.services.Drawers;
using RenneVio;

namespace RenneVio.BDOT500
{
    class SUPW_drawer : SUP_drawer
    {
        public SUPW_drawer(GES_InneUrzadzeniaTowarzyszace feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// Expression-bodied, so every read builds a new decorator from the current
        /// ksztaltUrzadzenia. Any value outside the three listed, such as an unset one, gets plain
        /// DeSupw.
        /// </summary>
        protected override Decorator format => (urzadzenie.ksztaltUrzadzenia) switch
        {
            GES_KsztaltUrzadz.okragly => new DeSupwOkragly(urzadzenie),
            GES_KsztaltUrzadz.kwadratowy => new DeSupwkwadratowy(urzadzenie),
            GES_KsztaltUrzadz.prostokatny => new DeSupwProstokatny(urzadzenie),
            _ => new DeSupw(urzadzenie),
        };

        public override ErrorStatus Draw(GeometryBase geometry)
        {
            // Picks the Draw overload from the runtime geometry type. Null, or any type not
            // listed, matches only the discard arm and returns InvalidInput.
            return geometry switch
            {
                global::BDOT500.DataModel.Geometry.Curve l => Draw(l),
                Polygon p => Draw(p),
                Point p => Draw(p),
                _ => ErrorStatus.InvalidInput,
            };
        }
    }

    class SUPW_point_drawer : SUPx_Symbol_drawer
    {
        public SUPW_point_drawer(GES_InneUrzadzeniaTowarzyszace feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format
        {
            get
            {
                // bn must hold a GES_InneUrzadzeniaTowarzyszace. Otherwise f is null and reading
                // ksztaltUrzadzenia throws.
                var f = bn as GES_InneUrzadzeniaTowarzyszace;
                return f.ksztaltUrzadzenia switch
                {
                    GES_KsztaltUrzadz.okragly => new DeSupwOkragly(f),
                    GES_KsztaltUrzadz.kwadratowy => new DeSupwkwadratowy(f),
                    GES_KsztaltUrzadz.prostokatny => new DeSupwProstokatny(f),
                    _ => null,
                };
            }
        }
    }
    class SUPW_PG_drawer : SUPx_PG_drawer
    {
        public SUPW_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "SUPW", refFinder)
        {
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The label text is the device kind converted by NaZnak, or "_" when no device is
            // referenced.
            string txt = urzadzenie != null ? urzadzenie.rodzajUrzadzenia.NaZnak() : "_";
            return new DeSupw_Description(new FixedText(txt), new DeNullDataLabel())
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = new FixedText(txt),
                tr = Tr
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            // Reads the presentation's first geometry, not geom, so geometrie needs at least one
            // entry. A Point gets the okragly decorator; anything else gets DeSupw.
            switch (prezentacja.geometrie[0])
            {
                case Point p: return new DeSupwOkragly(prezentacja);
                default: return new DeSupw(prezentacja);
            }
        }
    }
}
