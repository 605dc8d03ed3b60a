/*
 * Turns a string dictionary into a device tied to conduits. FromStrings builds a plain
 * GES_UrzadzenieZwiazaneZPrzewodami from the shared attributes of a parsed GES_ObiektGESUT plus
 * geometry, then uses the Type key to hand it to one of eight type-specific builders. Each of
 * those builders calls UrzadzenieZwCopyCommonFields to create its derived instance, so the base
 * instance is replaced. Geometry has to be set before the hand-off because the copy carries it
 * over.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_UrzadzeniaZwiazaneZPrzewodami
    /// </summary>
    public static class GES_UrzadzeniaZwiazaneZPrzewodamiBuilder
    {


        public static GES_UrzadzenieZwiazaneZPrzewodami FromStrings(Dictionary<string, string> DictData, GES_ObiektGESUT obiekt)
        {
            GES_UrzadzenieZwiazaneZPrzewodami urz = new GES_UrzadzenieZwiazaneZPrzewodami()
            {
                idIIP = obiekt.idIIP,
                startObiekt = obiekt.startObiekt,
                startWersjaObiekt = obiekt.startWersjaObiekt,
                koniecWersjaObiekt = obiekt.koniecWersjaObiekt,
                koniecObiekt = obiekt.koniecObiekt,
                zrodlo = obiekt.zrodlo,
                dataPrzyjeciaDoZasobu = obiekt.dataPrzyjeciaDoZasobu,
                numerOperatu = obiekt.numerOperatu,
                status = obiekt.status,
                eksploatacja = obiekt.eksploatacja,
                wladajacy = obiekt.wladajacy,
                idBranzowy = obiekt.idBranzowy,
                informacjaDodatkowa = obiekt.informacjaDodatkowa
            };

            // Geometria is required: a missing key throws KeyNotFoundException, and a null
            // deserialization result yields null geometria.
            GeometryBase geometryBase = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry;
            urz.geometria = geometryBase;


            // Type is compared case-sensitively with class names; for example
            // "GES_UrzadzeniaSiecGazowa" selects the gas builder. A missing Type key throws, and a
            // value matching none of the eight names returns the plain base device. Seven of the
            // eight branches require a rodzajUrzadzenia key, while
            // GES_UrzadzenieNiezidentyfikowane reads nothing more.
            if (DictData["Type"] == typeof(GES_UrzadzeniaSiecWodociagowa).Name)
            {
                urz = GES_UrzadzeniaSiecWodociagowaBuilder.FromStrings(DictData, urz);
            }
            else if (DictData["Type"] == typeof(GES_UrzadzeniaSiecKanalizacyjna).Name)
            {
                urz = GES_UrzadzeniaSiecKanalizacyjnaBuilder.FromStrings(DictData, urz);
            }
            else if (DictData["Type"] == typeof(GES_UrzadzeniaSiecCieplownicza).Name)
            {
                urz = GES_UrzadzeniaSiecCieplowniczaBuilder.FromStrings(DictData, urz);
            }
            else if (DictData["Type"] == typeof(GES_UrzadzeniaSiecElektroenergetyczna).Name)
            {
                urz = GES_UrzadzeniaSiecElektroenergetycznaBuilder.FromStrings(DictData, urz);
            }
            else if (DictData["Type"] == typeof(GES_UrzadzeniaSiecGazowa).Name)
            {
                urz = GES_UrzadzeniaSiecGazowaBuilder.FromStrings(DictData, urz);
            }
            else if (DictData["Type"] == typeof(GES_UrzadzeniaSiecTelekomunikacyjna).Name)
            {
                urz = GES_UrzadzeniaSiecTelekomunikacyjnaBuilder.FromStrings(DictData, urz);
            }
            else if (DictData["Type"] == typeof(GES_UrzadzeniaTechniczneSieciSpecjalnej).Name)
            {
                urz = GES_UrzadzeniaTechniczneSieciSpecjalnejBuilder.FromStrings(DictData, urz);
            }
            else if (DictData["Type"] == typeof(GES_UrzadzenieNiezidentyfikowane).Name)
            {
                urz = GES_UrzadzenieNiezidentyfikowaneBuilder.FromStrings(DictData, urz);
            }
            return urz;
        }

        /// <summary>
        /// Kopiowanie atrybutow klasy GES_UrzadzenieZwiazaneZPrzewodami na inny obiekr w szczególności rzutowane na klasy z niej dziedziczące
        /// </summary>
        public static T UrzadzenieZwCopyCommonFields<T>(GES_UrzadzenieZwiazaneZPrzewodami source) where T : GES_UrzadzenieZwiazaneZPrzewodami, new()
        {
            // Assigns the shared attributes and geometria of source to a new T. Anything T adds
            // stays at its default for the calling builder to set.
            return new T
            {
                idIIP = source.idIIP,
                startObiekt = source.startObiekt,
                startWersjaObiekt = source.startWersjaObiekt,
                koniecWersjaObiekt = source.koniecWersjaObiekt,
                koniecObiekt = source.koniecObiekt,
                zrodlo = source.zrodlo,
                dataPrzyjeciaDoZasobu = source.dataPrzyjeciaDoZasobu,
                numerOperatu = source.numerOperatu,
                status = source.status,
                eksploatacja = source.eksploatacja,
                wladajacy = source.wladajacy,
                idBranzowy = source.idBranzowy,
                informacjaDodatkowa = source.informacjaDodatkowa,
                geometria = source.geometria
            };
        }
    }
}
