/*
 * Defines the EGDE polygon decorator, its two data sources and its description decorator.
 * DeDataEGDE reads geometry back from the drawn entity and builds the feature from it.
 * DeDataFixedEG_DE instead takes geometry from an EGB_DzialkaEwidencyjna already in hand. DeEgde
 * picks one source through its constructors and passes it, with line weight 018, to the shared
 * polygon base.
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
using netLine2D = NetTopologySuite.Geometries.LineSegment;
using RenneVio.BDOT500.EGIB;
using RenneVio.EGIB;

namespace RenneVio.BDOT500
{
    internal class DeEgde : DeEgibPoligon
    {
        public DeEgde() :
            this(new DeDataEGDE())
        { }

        public DeEgde(DeData data) : base(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018, "EGDE", data) { }

        public DeEgde(EGB_DzialkaEwidencyjna dzialka) :
            this(new DeDataFixedEG_DE(dzialka))
        { }

        public DeEgde(PrezentacjaGraficzna pg) :
            this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGDE"))
        { }
    }

    class DeDataEGDE : DeData
    {
        public override GeometryBase geometry
        {
            get
            {
                // The geometry is derived from the entity e through the boundary provider, so it
                // reflects what was drawn rather than a stored feature.
                return geometryProvider.Boundary(e, tr);
            }
        }

        protected override FeatureBase FeatureData
        {
            get
            {
                // The geometry is read once into a local, so the boundary is computed a single
                // time per FeatureData access.
                GeometryBase geom = geometry;
                // Expects the generator to return an EGB_DzialkaEwidencyjna for this code and
                // expects e to be a Polyline. The polyline's Area, in drawing units, is recorded
                // with the unit "m2".
                var dzialka = EGB_FeatureDataGenerator.Create(kod, geom) as EGB_DzialkaEwidencyjna;
                dzialka.poleEwidencyjne = new Area((e as Polyline).Area, "m2");

                return dzialka;
            }
        }


        protected override string kod
        {
            get
            {
                return "EGDE";
            }
        }
    }


    class DeDataFixedEG_DE : DeDataFixedEGB
    {
        public DeDataFixedEG_DE(EGB_DzialkaEwidencyjna dzialka) :
            base(dzialka, "EGDE")
        { }

        EGB_DzialkaEwidencyjna Dzialka
        {
            get
            {
                return FeatureData as EGB_DzialkaEwidencyjna;
            }
        }

        public override GeometryBase geometry
        {
            get
            {
                // Returns the stored feature's geometria unchanged, without reading any drawn
                // entity.
                return Dzialka.geometria;
            }
        }
    }

    class DeEgde_Description : DeEgibDescription
    {
        public DeEgde_Description(TextProvider txt) :
            this(txt, new DeDataLabel_EGB("EGDE"))
        { }

        public DeEgde_Description(TextProvider txt, DeDataLabel data) :
            base(2, txt, data, "EGDE")
        { }

        public DeEgde_Description(PrezentacjaGraficzna pg, Transaction tr) :
            this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGDE"))
        {
            this.tr = tr;
        }

        public DeEgde_Description(Transaction tr) :
            this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
