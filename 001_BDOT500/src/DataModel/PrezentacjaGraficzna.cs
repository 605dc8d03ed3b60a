/*
 * A feature holding lists of geometries and Etykieta labels, an object code, an optional rotation
 * angle and scale parameter, and a Link to the presented object. The Link's href is exposed
 * through IReferencable as Referenced.
 */
using System.Collections.Generic;
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public class PrezentacjaGraficzna : FeatureBase, IReferencable
    {
        public List<GeometryBase> geometrie { get; set; } = new List<GeometryBase>();
        public List<Etykieta> etykiety = new List<Etykieta>();
        public string kodObiektu;
        public double? katObrotu;
        public double? parametrPrzeskalowania;
        public Link obiektPrzedstawiany;
        public string id;
        public string name;

        public override bool isValid()
        {
            // Always reports valid, whatever the lists and fields hold.
            return true;
        }

        public PrezentacjaGraficzna()
        {
            kodObiektu = null;
            katObrotu = null;
            parametrPrzeskalowania = null;
            obiektPrzedstawiany = null;
            this.id = null;
        }

        /// <summary>
        /// Starts the presentation with one label. Geometries are added later through
        /// Add(GeometryBase).
        /// </summary>
        public PrezentacjaGraficzna(string id, Etykieta e)
        {
            kodObiektu = null;
            katObrotu = null;
            parametrPrzeskalowania = null;
            obiektPrzedstawiany = null;
            this.id = id;
            etykiety.Add(e);
        }

        public void Add(Etykieta e)
        {
            etykiety.Add(e);
        }
        public void Add(GeometryBase geomery)
        {
            geometrie.Add(geomery);
        }
        /// <summary>
        /// Both constructors leave obiektPrzedstawiany null, so reading Referenced before a value
        /// is set throws NullReferenceException. Each set replaces the Link with a new one built
        /// from the value, "simple" and false.
        /// </summary>
        public string Referenced
        {
            get => obiektPrzedstawiany.href;
            set => obiektPrzedstawiany = new Link(value, "simple", false);
        }
    }
}
