/*
 * Builds a GES_UrzadzeniaTowarzyszaceLiniowe from a string dictionary and a parsed
 * GES_ObiektGESUT. The shared attributes come from the object, and the geometry and type-specific
 * values come from the dictionary. No Type dispatch follows, so the object built here is the one
 * returned.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.Services
{
    /// <summary>
    /// Klasa budująca obiekty klasy GES_UrzadzeniaTowarzyszaceLiniowe
    /// </summary>
    public static class GES_UrzadzeniaTowarzyszaceLinioweBuilder
    {
        public static GES_UrzadzeniaTowarzyszaceLiniowe FromStrings(Dictionary<string, string> DictData, GES_ObiektGESUT obiekt)
        {
            GES_UrzadzeniaTowarzyszaceLiniowe urzadzeniaTowarzyszaceLiniowe = new GES_UrzadzeniaTowarzyszaceLiniowe()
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

            // Geometria is the only required key here: a missing key throws, and a null
            // deserialization result gives null geometria.
            GeometryBase geometryBase = GeometryToXmlStringSerializer.Deserialize(DictData["Geometria"])?.Geometry;
            urzadzeniaTowarzyszaceLiniowe.geometria = geometryBase;

            if (DictData.ContainsKey("rodzajUrzadzenia"))
                urzadzeniaTowarzyszaceLiniowe.rodzajUrzadzenia = DictData["rodzajUrzadzenia"].ZZnaku<GES_RodzUrzadzTowLiniowe>();

            // rodzajSieci is passed whole to ListaRodzajSieci, and its result is stored as is.
            if (DictData.ContainsKey("rodzajSieci"))
                urzadzeniaTowarzyszaceLiniowe.rodzajSieci = GES_RodzajSieciExtensions.ListaRodzajSieci(DictData["rodzajSieci"]);

            // The three numeric keys are optional, but a present value that is empty or not an
            // integer, such as "" or "12.5", makes int.Parse throw.
            if (DictData.ContainsKey("srednica"))
                urzadzeniaTowarzyszaceLiniowe.srednica = int.Parse(DictData["srednica"]);

            if (DictData.ContainsKey("wymiarPionowy"))
                urzadzeniaTowarzyszaceLiniowe.wymiarPionowy = int.Parse(DictData["wymiarPionowy"]);

            if (DictData.ContainsKey("wymiarPoziomy"))
                urzadzeniaTowarzyszaceLiniowe.wymiarPoziomy = int.Parse(DictData["wymiarPoziomy"]);

            return urzadzeniaTowarzyszaceLiniowe;
        }
    }
}
