/*
 * Holds the one globally registered object provider and routes helper calls to it, along with
 * helpers that turn objects into links and text without a provider. The factory's getter throws
 * until a provider is set. Until then, GetAll, WskazWieleZRysunku, WskazJedenZRysunku and
 * ZapiszZmienionyFeature fail with InvalidOperationException, while TypLinku, IdIIP, ToLink and
 * Opis still work.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Fabryka statyczna udostępniająca dostawcę obiektów graficznych.
    /// Plugin rejestruje swoją implementację w metodzie Initialize():
    ///   ObiektyGraficzneProviderFactory.Current = new KonkretnyProvider(...);
    /// </summary>
    public static class ObiektyGraficzneProviderFactory
    {
        private static IObiektyGraficzneProvider _current;

        public static IObiektyGraficzneProvider Current
        {
            get
            {
                if (_current == null)
                    throw new InvalidOperationException(
                        "ObiektyGraficzneProviderFactory: brak zarejestrowanego providera. " +
                        "Zarejestruj implementację w Initialize() pluginu.");
                return _current;
            }
            // Setting null returns the factory to the unregistered state, where the getter throws
            // again.
            set { _current = value; }
        }
    }

    /// <summary>
    /// Pomocnik bez zależności od DotSpatial — deleguje do ObiektyGraficzneProviderFactory.Current.
    /// </summary>
    public static class ObiektGraficznyHelper
    {
        public static string TypLinku(Type typObiektu)
        {
            // Uses the short type name without its namespace, so types with the same name in
            // different namespaces give the same link type.
            return typObiektu.Name;
        }

        public static string IdIIP(EGB_OgolnyObiekt obiekt)
        {
            // A null object and a null idIIP both give an empty string, which the list editor
            // treats as having no id.
            return obiekt != null && obiekt.idIIP != null ? obiekt.idIIP.ToString() : string.Empty;
        }

        public static Link ToLink(EGB_OgolnyObiekt obiekt, Type typObiektu)
        {
            // The id and type name come from the two helpers above, so a link built for a null
            // object has an empty id.
            return new Link(IdIIP(obiekt), TypLinku(typObiektu), false);
        }

        public static string Opis(EGB_OgolnyObiekt obiekt)
        {
            if (obiekt == null)
                return "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // DeclaredOnly reads only the properties declared on the runtime type itself, so
            // public properties inherited from a base class are not listed.
            PropertyInfo[] properties = obiekt.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            foreach (PropertyInfo prop in properties)
            {
                // Properties without a getter are skipped, since GetValue would throw on them.
                if (!prop.CanRead)
                    continue;
                // Pomiń właściwości geometryczne
                if (typeof(DataModel.Geometry.GeometryBase).IsAssignableFrom(prop.PropertyType))
                    continue;
                // Pomiń Link (np. poLOP)
                if (prop.PropertyType == typeof(Link))
                    continue;
                // Pomiń kolekcje (ale zostaw string, który jest IEnumerable<char>)
                if (prop.PropertyType != typeof(string) && typeof(System.Collections.IEnumerable).IsAssignableFrom(prop.PropertyType))
                    continue;
                object value = prop.GetValue(obiekt);
                // Each remaining property becomes one "Name: value" line, and a null value leaves
                // nothing after the colon.
                sb.AppendLine(prop.Name + ": " + (value != null ? value.ToString() : ""));
            }
            return sb.ToString();
        }

        public static List<T> GetAll<T>() where T : EGB_OgolnyObiekt
        {
            return ObiektyGraficzneProviderFactory.Current.GetAll<T>();
        }

        public static List<T> WskazWieleZRysunku<T>() where T : EGB_OgolnyObiekt
        {
            return ObiektyGraficzneProviderFactory.Current.WskazWieleZRysunku<T>();
        }

        public static bool ZapiszZmienionyFeature(string key, FeatureBase zmieniony)
        {
            return ObiektyGraficzneProviderFactory.Current.ZapiszZmienionyFeature(key, zmieniony);
        }

        public static T WskazJedenZRysunku<T>() where T : EGB_OgolnyObiekt
        {
            return ObiektyGraficzneProviderFactory.Current.WskazJedenZRysunku<T>();
        }
    }
}
