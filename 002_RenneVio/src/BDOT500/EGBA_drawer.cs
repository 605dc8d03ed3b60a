/*
 * Connects EGBA features to their decorators. EGBA_drawer styles a building block feature with
 * DeEgba. EGBA_PG_drawer styles a PrezentacjaGraficzna record with DeEgba and, for each label,
 * builds a DeEgba_Description whose text comes from two numbering fields of blok.
 */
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

using Point3d = ZwSoft.ZwCAD.Geometry.Point3d;
using RenneVio.BDOT500.EGIB;

namespace RenneVio.BDOT500
{
    internal class EGBA_drawer : EGB_Blok_drawer
    {
        public EGBA_drawer(EGB_BlokBudynku feature, Transaction tr) : 
            base(feature, tr)
        {
        }

        protected override Decorator format
        {
            get
            {
                return new DeEgba(PlugInApplication.Appdata.LinetypesPath, Blok);
            }
        }
    }

    class EGBA_PG_drawer : EGBx_PG_drawer
    {
        public EGBA_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) :
            base(feature, tr, "EGBA", refFinder)
        { }

        TextProvider content
        {
            get
            {
                // Shows "??" when blok is null. Otherwise it joins numerNajnizszejKondygnacji and
                // numerNajwyzszejKondygnacji with a slash, so -1 and 4 give "-1/4".
                return new FixedText(blok == null ? "??" : blok.numerNajnizszejKondygnacji + "/" + blok.numerNajwyzszejKondygnacji);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            var sub = new DeEgba_Description(Tr);
            // Content is assigned after define, so it overrides any text that define might set.
            define(sub, etykieta);
            sub.Content = content;
            return sub;
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            // geom is not used; the style comes from the whole prezentacja record.
            return new DeEgba(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }
    }
}
