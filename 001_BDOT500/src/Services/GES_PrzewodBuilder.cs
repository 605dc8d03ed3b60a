/*
 * Turns a string dictionary into a conduit object. FromStrings first builds a plain GES_Przewod
 * from the shared attributes of a parsed GES_ObiektGESUT, plus geometry, przebieg and funkcja. It
 * then uses the Type key to pick one of eight type-specific builders. Each of those builders calls
 * PrzewodCopyCommonFields to create its derived instance and adds its own fields, so the base
 * instance is replaced rather than extended. Anything set on the base object must therefore be in
 * place before the hand-off, because only the copied fields survive.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Zawiera wszystkie informacje związane z budowaniem obiektów klasy potomnej GES_Przewod.
    /// </summary>
    public static class GES_PrzewodBuilder
    {
        /// <summary>
        /// Parsowanie słownika danych na GES_Przewod
        /// </summary>
        public static GES_Przewod FromStrings(Dictionary<string, string> DictData, GES_ObiektGESUT obiekt)
        {
            GES_Przewod Przewod = new GES_Przewod()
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

            // Geometria is required: a missing key throws, and a null deserialization result gives
            // null geometria.
            GeometryBase geometryBase = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry;
            Przewod.geometria = geometryBase;

            // przebieg and funkcja are set here, before dispatch, because PrzewodCopyCommonFields
            // carries them into the derived object.
            if (DictData.ContainsKey("przebieg"))
                Przewod.przebieg = GES_PrzebiegExtensions.ZZnaku(DictData["przebieg"]);

            if (DictData.ContainsKey("funkcja"))
                Przewod.funkcja = GES_FunkcjaExtensions.ZZnaku(DictData["funkcja"]);


            // Type is compared case-sensitively with the exact class name; for example
            // "GES_PrzewodGazowy" selects the gas builder. A missing Type key throws, and a value
            // matching none of the eight names returns the plain GES_Przewod built above.
            if (DictData["Type"] == typeof(GES_PrzewodWodociagowy).Name)
            {
                Przewod = GES_PrzewodWodociagowyBuilder.FromStrings(DictData, Przewod);
            }
            else if (DictData["Type"] == typeof(GES_PrzewodKanalizacyjny).Name)
            {
                Przewod = GES_PrzewodKanalizacyjnyBuilder.FromStrings(DictData, Przewod);
            }
            else if (DictData["Type"] == typeof(GES_PrzewodCieplowniczy).Name)
            {
                Przewod = GES_PrzewodCieplowniczyBuilder.FromStrings(DictData, Przewod);
            }
            else if (DictData["Type"] == typeof(GES_PrzewodElektroenergetyczny).Name)
            {
                Przewod = GES_PrzewodElektroenergetycznyBuilder.FromStrings(DictData, Przewod);
            }
            else if (DictData["Type"] == typeof(GES_PrzewodGazowy).Name)
            {
                Przewod = GES_PrzewodGazowyBuilder.FromStrings(DictData, Przewod);
            }
            else if (DictData["Type"] == typeof(GES_PrzewodNiezidentyfikowany).Name)
            {
                Przewod = GES_PrzewodNiezidentyfikowanyBuilder.FromStrings(DictData, Przewod);
            }
            else if (DictData["Type"] == typeof(GES_PrzewodSpecjalny).Name)
            {
                Przewod = GES_PrzewodSpecjalnyBuilder.FromStrings(DictData, Przewod);
            }
            else if (DictData["Type"] == typeof(GES_PrzewodTelekomunikacyjny).Name)
            {
                Przewod = GES_PrzewodTelekomunikacyjnyBuilder.FromStrings(DictData, Przewod);
            }

            return Przewod;
        }

        /// <summary>
        /// Kopiowanie atrybutow klasy GES_Przewod na inny obiekr w szczególności rzutowane na klasy z niej dziedziczące
        /// </summary>
        public static T PrzewodCopyCommonFields<T>(GES_Przewod source) where T : GES_Przewod, new()
        {
            // Assigns the shared attributes of source, including geometria, przebieg and funkcja,
            // to a fresh T. Properties declared only on T stay at their defaults for the calling
            // builder to fill.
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
                geometria = source.geometria,
                przebieg = source.przebieg,
                funkcja = source.funkcja
            };
        }
    }
}
