/*
 * Gives MultiSurface geometries a one-line summary and an expandable set of rows in a property
 * grid, and falls back to the base geometry converter for any other value or target type.
 * GetProperties builds three summary rows (identifier, reference system, surface count) and then
 * one descriptor per surface, each tied to the surface list by its index.
 */
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace BDOT500.GUI.Views
{
    public class MultiSurfaceConverter : GeometryConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value is MultiSurface multiSurface)
                {
                    if (multiSurface == null)
                        return "(brak geometrii)";

                    // The SRS suffix is added only when the reference system is set; e.g. two
                    // surfaces with srs "X" give "MultiSurface: 2 powierzchni | SRS: X".
                    string srsInfo = string.IsNullOrEmpty(multiSurface.srs) ? "" : $" | SRS: {multiSurface.srs}";
                    return $"MultiSurface: {multiSurface.Surfaces?.Count ?? 0} powierzchni{srsInfo}";
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if (value is MultiSurface multiSurface)
            {
                var properties = new List<PropertyDescriptor>();

                // Dodaj standardowe właściwości geometrii
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(MultiSurface),
                    "ID",
                    typeof(string),
                    "Identyfikator",
                    "Geometria",
                    () => multiSurface.id));

                properties.Add(new SimpleProperty_Descriptor(
                    typeof(MultiSurface),
                    "SRS",
                    typeof(string),
                    "Układ współrzędnych",
                    "Geometria",
                    () => multiSurface.srs));

                // A null surface list is reported as zero surfaces, both here and in the summary
                // text.
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(MultiSurface),
                    "LiczbaPowierzchni",
                    typeof(int),
                    "Liczba powierzchni",
                    "Geometria",
                    () => multiSurface.Surfaces?.Count ?? 0));

                // Dodaj właściwości dla każdej powierzchni
                if (multiSurface.Surfaces != null)
                {
                    // Each surface becomes its own row keyed by its index into the shared list, so
                    // the grid lists surfaces in list order.
                    for (int i = 0; i < multiSurface.Surfaces.Count; i++)
                    {
                        properties.Add(new PolygonInListPropertyDescriptor(multiSurface.Surfaces, i));
                    }
                }

                return new PropertyDescriptorCollection(properties.ToArray());
            }

            return base.GetProperties(context, value, attributes);
        }
    }
}
