using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.DataModel.GESUT
{
    //Wytyczne 2.05
    //Nie tworzy się "pustych" wystąpień cechy <gesut-e:FunkcjaGESUT_InneUrzadzeniaTowarzyszace.geometria xlink:href="urn:x-vendor:gml:ID"/>;
    //Model danych dopuszcza taką sytuację, która będzie mogła zostać uzupełniona poprzez scalenie 
    //danych (postprocessing) i fizyczne połączenie geometrii.

    //Nie istnieje konieczność modelowania geometrii. Przy odpowiednim zorganizowaniu 
    //procesu postprocessingu obiekty te muszą jednak realizować pozycjonowanie 
    //przestrzenne. Wszystkie klasy (przewody, których atrybuty definiują rodzajUrządzenia, w szczególności 
    //składnikiUrzadzenia i urządzenia związane z przewodami) składowe reprezentujące 
    //infrastrukturę Dodatkowe Informacje o Sieci Uzbrojenia Terenu muszą mieć określoną 
    //geometrię. Z tego względu do zapisu punktu przyłączenia analizowane urządzenia 
    //zostały uzupełnione o powiązane przewody o minimalnej długości równej wymiarowi 
    //liniowemu urządzenia.

    public class GES_InneUrzadzeniaTowarzyszace : GES_ObiektGESUT, IGeometrable
    {
        /// <summary>
        /// Geometry may be any GeometryBase kind; only its presence is checked.
        /// </summary>
        public GeometryBase geometria { get; set; }
        public GES_RodzajInneUrzadzTow rodzajUrzadzenia;
        public GES_KsztaltUrzadz? ksztaltUrzadzenia;
        public List<GES_RodzajSieci> rodzajSieci;


        public GES_InneUrzadzeniaTowarzyszace() : base()
        {
            this.geometria = null;
            this.rodzajUrzadzenia = GES_RodzajInneUrzadzTow.podporaPrzewodow;
            this.ksztaltUrzadzenia = null;
            this.rodzajSieci = new List<GES_RodzajSieci>();
        }

        /// <summary>
        /// Stores the passed list itself; a null list here leaves rodzajSieci null, unlike the
        /// parameterless constructor.
        /// </summary>
        public GES_InneUrzadzeniaTowarzyszace(GeometryBase geometria, GES_RodzajInneUrzadzTow rodzajUrzadzenia, List<GES_RodzajSieci> rodzajSieci)
        {
            this.geometria = geometria;
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            this.rodzajSieci = rodzajSieci;
        }

        /// <summary>
        /// This overload leaves rodzajSieci null and ksztaltUrzadzenia unset, so callers must not
        /// assume an empty list.
        /// </summary>
        public GES_InneUrzadzeniaTowarzyszace(GES_RodzajInneUrzadzTow rodzajUrzadzenia, GeometryBase geom)
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            this.geometria = geom;
        }

        /// <summary>
        /// Requires a non-null idIIP from the base class and a geometry; the device kind and
        /// network list are not checked.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;
            if (geometria == null) return false;
            return true;
        }

    }

}
