/*
 * Draws EGDE features either from an EGB_DzialkaEwidencyjna or from a PrezentacjaGraficzna record.
 * The feature drawer styles the feature's own geometria with DeEgde. The PG drawer styles the
 * record and labels it, rotated by the label's katObrotu. The label text is the last dot-separated
 * part of idDzialki from the feature that _refFinder returns.
 */
using System;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using System.Windows.Forms;
using System.Windows;

using Color = ZwSoft.ZwCAD.Colors.Color;

using BDOT500;
using BDOT500.DataModel;
using BDOT500.GUI;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using NetTopologySuite.Geometries;
using Point = BDOT500.DataModel.Geometry.Point;
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.services.CRC;
using RenneVio.services.Drawers;

namespace RenneVio.BDOT500
{
    internal class EGDE_drawer : OT_Linear_drawer
    {
        public EGDE_drawer(EGB_DzialkaEwidencyjna feature, Transaction tr) : base(feature, tr)
        {
        }
        protected override Decorator format
        {
            get
            {
                return new DeEgde(Dzialka);
            }
        }

        EGB_DzialkaEwidencyjna Dzialka
        {
            get
            {
                return bn as EGB_DzialkaEwidencyjna;
            }
        }

        public override ErrorStatus Draw()
        {
            // Draws the stored geometria rather than any geometry passed in from outside.
            return Draw(Dzialka.geometria);
        }
    }

    internal class EGDE_PG_drawer : EGB_PG_drawer
    {
        public EGDE_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : 
            base(feature, tr, "EGDE", refFinder)
        { }

        EGB_DzialkaEwidencyjna dzialka
        {
            get
            {
                // Looks the feature up through _refFinder on every read. The result is null when
                // Get returns null or an object of another type.
                return _refFinder.Get() as EGB_DzialkaEwidencyjna;
            }
        }

        protected override Decorator format
        {
            get
            {
                return new DeEgde(prezentacja);
            }
        }

        string NumerDzialki
        {
            get
            {
                // Read once into a local so the lookup runs a single time.
                var d = dzialka;
                if (d == null)
                    return "";
                // Keeps the text after the last dot, so "11.0002.45/7" gives "45/7". An id with no
                // dot is returned whole.
                return d.idDzialki.Split('.').ToList().Last();
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            var sub = new DeEgde_Description(Tr);
            define(sub, etykieta);
            sub.Rotation = new RotationProvider(etykieta.katObrotu);
            sub.Content = new FixedText(NumerDzialki);
            return sub;
        }

    }
}
