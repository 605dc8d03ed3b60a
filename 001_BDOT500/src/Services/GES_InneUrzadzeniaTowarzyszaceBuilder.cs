/*
 * Builds a GES_InneUrzadzeniaTowarzyszace from a string dictionary and an already parsed
 * GES_ObiektGESUT. The shared attributes come from the passed object, and the geometry and
 * type-specific values come from the dictionary. Unlike the conduit and device builders, it never
 * reads a Type key or hands the result to another builder, so the object created here is the one
 * returned.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_InneUrzadzeniaTowarzyszace
    /// </summary>
    public static class GES_InneUrzadzeniaTowarzyszaceBuilder
    {
        public static GES_InneUrzadzeniaTowarzyszace FromStrings(Dictionary<string, string> DictData, GES_ObiektGESUT obiekt)
        {
            GES_InneUrzadzeniaTowarzyszace inneUrzadzeniaTowarzyszace = new GES_InneUrzadzeniaTowarzyszace()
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

            // Geometria is required: the indexer throws KeyNotFoundException when the key is
            // missing, while a null result from Deserialize simply leaves geometria null.
            GeometryBase geometryBase = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry;
            inneUrzadzeniaTowarzyszace.geometria = geometryBase;

            // Each optional key that is absent leaves its property at the default value.
            if (DictData.ContainsKey("rodzajUrzadzenia"))
                inneUrzadzeniaTowarzyszace.rodzajUrzadzenia = DictData["rodzajUrzadzenia"].ZZnaku<GES_RodzajInneUrzadzTow>();

            if (DictData.ContainsKey("ksztaltUrzadzenia"))
                inneUrzadzeniaTowarzyszace.ksztaltUrzadzenia = DictData["ksztaltUrzadzenia"].ZZnaku<GES_KsztaltUrzadz>();

            // rodzajSieci is passed whole to ListaRodzajSieci, and its result is stored as is.
            if (DictData.ContainsKey("rodzajSieci"))
                inneUrzadzeniaTowarzyszace.rodzajSieci = GES_RodzajSieciExtensions.ListaRodzajSieci(DictData["rodzajSieci"]);

            return inneUrzadzeniaTowarzyszace;
        }
    }
}
