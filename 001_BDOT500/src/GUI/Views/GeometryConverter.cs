/*
 * Shows geometry objects in a property grid: type converters turn a geometry into a one-line
 * summary and into a list of read-only child rows, and property descriptors produce those rows.
 * GeometryConverter is the entry point and sends each value to the converter for its runtime type.
 * The specific converters' GetProperties build descriptors that either close over the geometry
 * (SimpleProperty_Descriptor with a getter delegate) or hold a collection plus an index
 * (coordinate, segment and polygon rows). Most values are read when the grid asks for them, but
 * lengths are computed once when the rows are built. Segment rows carry LineStringConverter, so a
 * curve expands into segments and each segment expands into its points. Every descriptor is
 * read-only, and its SetValue and ResetValue do nothing.
 */
using BDOT500.DataModel.Geometry;
using Coordinate = NetTopologySuite.Geometries.Coordinate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Base of the geometry converters. Set directly on a GeometryBase property, it hands the value
    /// to the converter of its runtime type; geometries without one expand as plain objects.
    /// </summary>
    public class GeometryConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// The type checks run in order and the first match wins, so if one listed geometry type
        /// derives from another, the more specific check must stay first. An unlisted type gets
        /// null, and the caller then falls back to ExpandableObjectConverter.
        /// </summary>
        private TypeConverter Konwerter(object value)
        {
            // Only the base picks a converter, so a subclass that passes a value on to base does
            // not loop back into itself.
            if (GetType() != typeof(GeometryConverter)) return null;
            if (value is MultiSurface) return new MultiSurfaceConverter();
            if (value is Polygon) return new PolygonConverter();
            if (value is Curve) return new CurveConverter();
            if (value is Point) return new PointConverter();
            // LineString_Converter derives from ExpandableObjectConverter rather than this class,
            // so it handles the value itself and never routes back here.
            if (value is LineString) return new LineString_Converter();
            return null;
        }

        /// <summary>
        /// A new converter is created on every call. For example, a Polygon converted to string
        /// ends up as PolygonConverter's summary, while a value with no match gets
        /// ExpandableObjectConverter's default text.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                         object value, Type destinationType)
        {
            TypeConverter konwerter = Konwerter(value);
            if (konwerter != null)
                return konwerter.ConvertTo(context, culture, value, destinationType);
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Child rows follow the same dispatch, so a GeometryBase property expands into the rows of
        /// its runtime type rather than its declared type.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
                                                                   object value, Attribute[] attributes)
        {
            TypeConverter konwerter = Konwerter(value);
            if (konwerter != null)
                return konwerter.GetProperties(context, value, attributes);
            return base.GetProperties(context, value, attributes);
        }
    }

    /// <summary>
    /// TypeConverter dla obiektów Polygon wyświetlający właściwości geometrii
    /// </summary>
    public class PolygonConverter : GeometryConverter
    {
        /// <summary>
        /// Only string targets get the summary; any other target, or a value that is not a Polygon,
        /// goes to base. There Konwerter returns null for this subclass, so
        /// ExpandableObjectConverter handles it. For example, 5 coordinates and an empty srs give
        /// "Polygon: 5 punktów".
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                         object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                Polygon polygon = value as Polygon;

                if (polygon != null)
                {
                    // A null Coordinates counts as 0 points instead of throwing.
                    var numPoints = polygon.Coordinates?.Count ?? 0;
                    var srs = string.IsNullOrEmpty(polygon.srs) ? "" : $" | SRS: {polygon.srs}";

                    return $"Polygon: {numPoints} punktów{srs}";
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Rows come out in this order: ID, SRS, point count, then one row per coordinate in index
        /// order. The ID and SRS getters return the fields as they are at read time, which can be
        /// null.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
                                                                   object value, Attribute[] attributes)
        {
            Polygon polygon = value as Polygon;

            if (polygon != null)
            {
                List<PropertyDescriptor> properties = new List<PropertyDescriptor>();

                // ID
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(Polygon),
                    "ID",
                    typeof(string),
                    "Identyfikator",
                    "Geometria",
                    () => polygon.id
                ));

                // SRS
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(Polygon),
                    "SRS",
                    typeof(string),
                    "Układ współrzędnych",
                    "Geometria",
                    () => polygon.srs
                ));

                // LiczbaPunktow
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(Polygon),
                    "LiczbaPunktow",
                    typeof(int),
                    "Liczba punktów",
                    "Geometria",
                    () => polygon.Coordinates?.Count ?? 0
                ));

                // Dodaj współrzędne punktów
                if (polygon.Coordinates != null)
                {
                    // A null Coordinates skips the point rows, but the three header rows are still
                    // returned.
                    for (int i = 0; i < polygon.Coordinates.Count; i++)
                    {
                        Coordinate coord = polygon.Coordinates.Coordinates[i];
                        // Each row keeps the coordinate array and an index, not the coordinate
                        // itself, so it shows whatever sits at that index when the grid reads it.
                        properties.Add(new CoordinatePropertyDescriptor(polygon.Coordinates.Coordinates, i));
                    }
                }

                return new PropertyDescriptorCollection(properties.ToArray());
            }

            return base.GetProperties(context, value, attributes);
        }
    }

    /// <summary>
    /// TypeConverter dla obiektów Curve wyświetlający właściwości geometrii
    /// </summary>
    public class CurveConverter : GeometryConverter
    {
        /// <summary>
        /// The point count adds up every segment's coordinates. For example, segments of 3 and 4
        /// coordinates give "Linia: 7 punktów", even if they share an end point.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                         object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                Curve curve = value as Curve;

                if (curve != null)
                {
                    var numPoints = GetTotalPointCount(curve);
                    var srs = string.IsNullOrEmpty(curve.srs) ? "" : $" | SRS: {curve.srs}";

                    return $"Linia: {numPoints} punktów{srs}";
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Rows come out in this order: ID, SRS (both as empty strings when null), total point
        /// count, length, start and end points, then one row per segment.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
                                                                   object value, Attribute[] attributes)
        {
            Curve curve = value as Curve;

            if (curve != null)
            {
                List<PropertyDescriptor> properties = new List<PropertyDescriptor>();

                // ID
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(Curve),
                    "ID",
                    typeof(string),
                    "Identyfikator",
                    "Geometria",
                    () => curve.id ?? string.Empty
                ));

                // SRS
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(Curve),
                    "SRS",
                    typeof(string),
                    "Układ współrzędnych",
                    "Geometria",
                    () => curve.srs ?? string.Empty
                ));

                // Dodaj łączną liczbę punktów
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(Curve),
                    "LacznaPunktow",
                    typeof(int),
                    "Łączna liczba punktów",
                    "Geometria",
                    () => GetTotalPointCount(curve)
                ));

                // Dodaj całkowitą długość
                double totalLength = CalculateTotalLength(curve);
                // totalLength is computed once here, so the row shows this value even if the curve
                // changes later. The row is left out when the length is 0, for example when every
                // segment has fewer than 2 points or all points coincide.
                if (totalLength > 0)
                {
                    properties.Add(new SimpleProperty_Descriptor(
                        typeof(Curve),
                        "CalkowitaDlugosc",
                        typeof(string),
                        "Całkowita długość",
                        "Geometria",
                        () => $"{totalLength:F3} m"
                    ));
                }

                // Dodaj informację o punktach końcowych
                if (curve.Segments != null && curve.Segments.Count > 0)
                {
                    // The start point comes from the first segment and the end point from the last
                    // segment. If the first segment is null or empty, no start row is added, even
                    // when later segments have points.
                    var firstSegment = curve.Segments[0];
                    var lastSegment = curve.Segments[curve.Segments.Count - 1];

                    if (firstSegment?.Coordinates != null && firstSegment.Coordinates.Length > 0)
                    {
                        properties.Add(new CoordinateInfoPropertyDescriptor(
                            "PunktPoczatkowy",
                            "Punkt początkowy krzywej",
                            firstSegment.Coordinates[0]));
                    }

                    if (lastSegment?.Coordinates != null && lastSegment.Coordinates.Length > 0)
                    {
                        properties.Add(new CoordinateInfoPropertyDescriptor(
                            "PunktKoncowy",
                            "Punkt końcowy krzywej",
                            lastSegment.Coordinates[lastSegment.Coordinates.Length - 1]));
                    }
                }

                // Dodaj segmenty
                if (curve.Segments != null)
                {
                    // Each segment row keeps the list and an index, so its value is read from the
                    // list whenever the grid asks.
                    for (int i = 0; i < curve.Segments.Count; i++)
                    {
                        properties.Add(new CurveSegmentPropertyDescriptor(curve.Segments, i));
                    }
                }

                return new PropertyDescriptorCollection(properties.ToArray());
            }

            return base.GetProperties(context, value, attributes);
        }

        /// <summary>
        /// Sums the coordinate counts of all segments and skips null segments or segments with null
        /// coordinates. A point shared by two adjacent segments is counted once for each segment.
        /// </summary>
        private int GetTotalPointCount(Curve curve)
        {
            if (curve?.Segments == null)
                return 0;

            int total = 0;
            foreach (var segment in curve.Segments)
            {
                if (segment?.Coordinates != null)
                {
                    total += segment.Coordinates.Length;
                }
            }
            return total;
        }

        /// <summary>
        /// Measures each segment on its own and adds up the results. The distance between the last
        /// point of one segment and the first point of the next is not added. Segments with fewer
        /// than 2 points add nothing.
        /// </summary>
        private double CalculateTotalLength(Curve curve)
        {
            if (curve?.Segments == null)
                return 0;

            double total = 0;
            foreach (var segment in curve.Segments)
            {
                if (segment?.Coordinates != null && segment.Coordinates.Length > 1)
                {
                    total += CalculateSegmentLength(segment.Coordinates);
                }
            }
            return total;
        }

        /// <summary>
        /// Sums the straight-line distances between consecutive points. A step uses 3D distance
        /// only when both ends have a non-NaN Z; otherwise it uses the plane distance. For example,
        /// (0,0,0)→(3,4,12) adds 13, while (0,0,NaN)→(3,4,5) adds 5.
        /// </summary>
        private double CalculateSegmentLength(Coordinate[] coordinates)
        {
            if (coordinates == null || coordinates.Length < 2)
                return 0;

            double totalLength = 0;

            for (int i = 0; i < coordinates.Length - 1; i++)
            {
                Coordinate coord1 = coordinates[i];
                Coordinate coord2 = coordinates[i + 1];

                double deltaX = coord2.X - coord1.X;
                double deltaY = coord2.Y - coord1.Y;

                // Uwzględnij wysokość jeśli istnieje
                if (!double.IsNaN(coord1.Z) && !double.IsNaN(coord2.Z))
                {
                    double deltaZ = coord2.Z - coord1.Z;
                    totalLength += Math.Sqrt(deltaX * deltaX + deltaY * deltaY + deltaZ * deltaZ);
                }
                else
                {
                    totalLength += Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                }
            }

            return totalLength;
        }
    }

    /// <summary>
    /// Deskryptor właściwości dla segmentu LineString w Curve
    /// </summary>
    internal class CurveSegmentPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The descriptor holds the shared segment list and an index, not the segment, so it reads
        /// the current element on each GetValue.
        /// </summary>
        private List<NetTopologySuite.Geometries.LineString> _segments;
        private int _index;

        public CurveSegmentPropertyDescriptor(List<NetTopologySuite.Geometries.LineString> segments,
                                             int index)
            : base($"Segment_{index}", null)
        {
            _segments = segments;
            _index = index;
        }

        /// <summary>
        /// The index is 0-based but is shown 1-based, so index 0 appears as "Segment [1]"; the
        /// internal name keeps the 0-based index.
        /// </summary>
        public override string DisplayName => $"Segment [{_index + 1}]";

        public override string Description => $"Segment {_index + 1} krzywej";

        public override Type ComponentType => typeof(List<NetTopologySuite.Geometries.LineString>);

        public override bool IsReadOnly => true;

        public override Type PropertyType => typeof(NetTopologySuite.Geometries.LineString);

        public override bool CanResetValue(object component) => false;

        /// <summary>
        /// Returns null when the index no longer fits the list, for example after the list has
        /// shrunk since the rows were built.
        /// </summary>
        public override object GetValue(object component)
        {
            if (_index >= 0 && _index < _segments.Count)
            {
                return _segments[_index];
            }
            return null;
        }

        public override void ResetValue(object component) { }

        public override void SetValue(object component, object value) { }

        public override bool ShouldSerializeValue(object component) => false;

        public override string Category => "Segmenty";

        /// <summary>
        /// This converter gives each segment row its own summary and its own expandable point rows
        /// in the grid.
        /// </summary>
        public override TypeConverter Converter => new LineStringConverter();
    }

    /// <summary>
    /// TypeConverter dla segmentów LineString w Curve
    /// </summary>
    public class LineStringConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// String conversion is declared for every value, so the grid asks ConvertTo for the
        /// segment's row text.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// For example, a segment with 3 points (0,0), (3,4), (3,10) gives "LineString: 3 punktów |
        /// Długość: 11,000 m" or "11.000 m", because the number is formatted with the current
        /// culture. Non-string targets and non-LineString values go to ExpandableObjectConverter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                         object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                var lineString = value as NetTopologySuite.Geometries.LineString;

                if (lineString != null)
                {
                    if (lineString == null || lineString.Coordinates == null)
                        return "(pusty segment)";

                    var numPoints = lineString.Coordinates.Length;
                    // With fewer than 2 coordinates the length is 0, so a one-point segment shows
                    // "Długość: 0.000 m" in that culture's format.
                    var length = CalculateLength(lineString.Coordinates);

                    return $"LineString: {numPoints} punktów | Długość: {length:F3} m";
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returning false keeps the grid from turning typed text back into a segment.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false; // Segmenty są tylko do odczytu
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        /// <summary>
        /// Returning true lets the grid show an expander for the segment row.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Rows come out in this order: point count, length, start and end points, then one row per
        /// coordinate. With a null Coordinates the call falls back to base.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
                                                                   object value, Attribute[] attributes)
        {
            var lineString = value as NetTopologySuite.Geometries.LineString;

            if (lineString != null && lineString.Coordinates != null)
            {
                List<PropertyDescriptor> properties = new List<PropertyDescriptor>();

                // Liczba punktów
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(NetTopologySuite.Geometries.LineString),
                    "LiczbaPunktow",
                    typeof(int),
                    "Liczba punktów",
                    "Segment",
                    () => lineString.Coordinates.Length
                ));

                // Długość
                var length = CalculateLength(lineString.Coordinates);
                // The length is computed once above and captured by the getter, so it does not
                // follow later edits to the segment.
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(NetTopologySuite.Geometries.LineString),
                    "Dlugosc",
                    typeof(string),
                    "Długość",
                    "Segment",
                    () => $"{length:F3} m"
                ));

                // Punkt początkowy i końcowy
                if (lineString.Coordinates.Length > 0)
                {
                    // For a one-point segment, both the start row and the end row show that same
                    // point.
                    properties.Add(new CoordinateInfoPropertyDescriptor(
                        "PunktPoczatkowy",
                        "Punkt początkowy segmentu",
                        lineString.Coordinates[0]));

                    properties.Add(new CoordinateInfoPropertyDescriptor(
                        "PunktKoncowy",
                        "Punkt końcowy segmentu",
                        lineString.Coordinates[lineString.Coordinates.Length - 1]));
                }

                // Wszystkie współrzędne
                for (int i = 0; i < lineString.Coordinates.Length; i++)
                {
                    // Every point row shares the same Coordinates array and differs only by index.
                    properties.Add(new CoordinatePropertyDescriptor(lineString.Coordinates, i));
                }

                return new PropertyDescriptorCollection(properties.ToArray());
            }

            return base.GetProperties(context, value, attributes);
        }

        /// <summary>
        /// Uses the same rule as CurveConverter's segment length: 3D distance when both ends have a
        /// non-NaN Z, otherwise the plane distance.
        /// </summary>
        private double CalculateLength(Coordinate[] coordinates)
        {
            if (coordinates == null || coordinates.Length < 2)
                return 0;

            double totalLength = 0;

            for (int i = 0; i < coordinates.Length - 1; i++)
            {
                Coordinate coord1 = coordinates[i];
                Coordinate coord2 = coordinates[i + 1];

                double deltaX = coord2.X - coord1.X;
                double deltaY = coord2.Y - coord1.Y;

                // Uwzględnij wysokość jeśli istnieje
                if (!double.IsNaN(coord1.Z) && !double.IsNaN(coord2.Z))
                {
                    double deltaZ = coord2.Z - coord1.Z;
                    totalLength += Math.Sqrt(deltaX * deltaX + deltaY * deltaY + deltaZ * deltaZ);
                }
                else
                {
                    totalLength += Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                }
            }

            return totalLength;
        }
    }

    /// <summary>
    /// TypeConverter dla obiektów LineString wyświetlający właściwości geometrii
    /// </summary>
    public class LineString_Converter : ExpandableObjectConverter
    {
        /// <summary>
        /// Handles the model's LineString, whose points are in Coords, rather than the
        /// NetTopologySuite segment type handled by LineStringConverter.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// For example, 2 points (0,0) and (3,4) with an empty srs give "LineString: 2 punktów |
        /// Długość: 5.000 m". A non-empty srs adds " | SRS: " and its value.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                         object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                var lineString = value as BDOT500.DataModel.Geometry.LineString;

                if (lineString != null)
                {
                    if (lineString == null || lineString.Coords == null)
                        return "(brak geometrii)";

                    var numPoints = lineString.Coords.Count;
                    var length = CalculateLength(lineString.Coords);
                    var srs = string.IsNullOrEmpty(lineString.srs) ? "" : $" | SRS: {lineString.srs}";

                    return $"LineString: {numPoints} punktów | Długość: {length:F3} m{srs}";
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returning false keeps the grid from turning typed text back into a line.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false; // LineString jest tylko do odczytu
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        /// <summary>
        /// Returning true lets the grid show an expander for the line.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Rows come out in this order: ID and SRS (empty when null), point count, length, start
        /// and end points, then one row per point. The count getter reads Coords at display time,
        /// but the length is fixed when the rows are built.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
                                                                   object value, Attribute[] attributes)
        {
            var lineString = value as BDOT500.DataModel.Geometry.LineString;

            if (lineString != null && lineString.Coords != null)
            {
                List<PropertyDescriptor> properties = new List<PropertyDescriptor>();

                // ID
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(BDOT500.DataModel.Geometry.LineString),
                    "ID",
                    typeof(string),
                    "Identyfikator",
                    "Geometria",
                    () => lineString.id ?? string.Empty
                ));

                // SRS
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(BDOT500.DataModel.Geometry.LineString),
                    "SRS",
                    typeof(string),
                    "Układ współrzędnych",
                    "Geometria",
                    () => lineString.srs ?? string.Empty
                ));

                // Liczba punktów
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(BDOT500.DataModel.Geometry.LineString),
                    "LiczbaPunktow",
                    typeof(int),
                    "Liczba punktów",
                    "Geometria",
                    () => lineString.Coords.Count
                ));

                // Długość
                var length = CalculateLength(lineString.Coords);
                // The length is captured here, as in LineStringConverter, so later edits to Coords
                // do not change this row.
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(BDOT500.DataModel.Geometry.LineString),
                    "Dlugosc",
                    typeof(string),
                    "Długość",
                    "Geometria",
                    () => $"{length:F3} m"
                ));

                // Punkt początkowy i końcowy
                if (lineString.Coords.Count > 0)
                {
                    properties.Add(new CoordinateInfoPropertyDescriptor(
                        "PunktPoczatkowy",
                        "Punkt początkowy",
                        lineString.Coords[0]));

                    properties.Add(new CoordinateInfoPropertyDescriptor(
                        "PunktKoncowy",
                        "Punkt końcowy",
                        lineString.Coords[lineString.Coords.Count - 1]));
                }

                // Wszystkie współrzędne
                for (int i = 0; i < lineString.Coords.Count; i++)
                {
                    // Each point row gets the array that ToArray returns at build time, not Coords
                    // itself.
                    properties.Add(new CoordinatePropertyDescriptor(lineString.Coords.ToArray(), i));
                }

                return new PropertyDescriptorCollection(properties.ToArray());
            }

            return base.GetProperties(context, value, attributes);
        }

        /// <summary>
        /// Works like the other length helpers but indexes the CoordinateList directly. For
        /// example, (0,0,0)→(0,0,2)→(0,3,NaN) adds 2, then 3, for a total of 5.
        /// </summary>
        private double CalculateLength(NetTopologySuite.Geometries.CoordinateList coords)
        {
            if (coords == null || coords.Count < 2)
                return 0;

            double totalLength = 0;

            for (int i = 0; i < coords.Count - 1; i++)
            {
                Coordinate coord1 = coords[i];
                Coordinate coord2 = coords[i + 1];

                double deltaX = coord2.X - coord1.X;
                double deltaY = coord2.Y - coord1.Y;

                // Uwzględnij wysokość jeśli istnieje
                if (!double.IsNaN(coord1.Z) && !double.IsNaN(coord2.Z))
                {
                    double deltaZ = coord2.Z - coord1.Z;
                    totalLength += Math.Sqrt(deltaX * deltaX + deltaY * deltaY + deltaZ * deltaZ);
                }
                else
                {
                    totalLength += Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                }
            }

            return totalLength;
        }
    }

    /// <summary>
    /// Deskryptor właściwości dla punktu początkowego lub końcowego z dodatkowymi informacjami
    /// </summary>
    internal class CoordinateInfoPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The coordinate is taken when the rows are built, so the row shows that point even if the
        /// geometry's point list is replaced later.
        /// </summary>
        private readonly Coordinate _coordinate;
        private readonly string _description;

        /// <summary>
        /// The name doubles as the row label, because DisplayName returns Name; the description
        /// text only appears as help text.
        /// </summary>
        public CoordinateInfoPropertyDescriptor(string name, string description, Coordinate coordinate)
            : base(name, null)
        {
            _coordinate = coordinate;
            _description = description;
        }

        public override Type ComponentType => typeof(object);

        public override bool IsReadOnly => true;

        public override Type PropertyType => typeof(string);

        public override string Category => "Informacje";

        public override string Description => _description;

        public override string DisplayName => Name;

        public override bool CanResetValue(object component) => false;

        /// <summary>
        /// Gives "(brak danych)" for a null coordinate, otherwise X and Y with three decimals, plus
        /// Z only when it is not NaN.
        /// </summary>
        public override object GetValue(object component)
        {
            if (_coordinate == null)
                return "(brak danych)";

            if (!double.IsNaN(_coordinate.Z))
            {
                return $"X={_coordinate.X:F3}, Y={_coordinate.Y:F3}, Z={_coordinate.Z:F3}";
            }
            return $"X={_coordinate.X:F3}, Y={_coordinate.Y:F3}";
        }

        public override void ResetValue(object component) { }

        public override void SetValue(object component, object value) { }

        public override bool ShouldSerializeValue(object component) => false;
    }

    /// <summary>
    /// TypeConverter dla obiektów Point wyświetlający właściwości geometrii
    /// </summary>
    public class PointConverter : GeometryConverter
    {
        /// <summary>
        /// Returns "(brak geometrii)" when the NetTopologySuite point is missing. Otherwise it
        /// lists X and Y with three decimals, adds Z only when it is not NaN, and then adds the SRS
        /// suffix.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                         object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                Point point = value as Point;

                if (point != null)
                {
                    if (point?.Geometry == null)
                        return "(brak geometrii)";

                    var srs = string.IsNullOrEmpty(point.srs) ? "" : $" | SRS: {point.srs}";

                    // The NaN check reads the Z value of the point's Coordinate, so a 2D point
                    // never shows a Z.
                    if (!double.IsNaN(point.Geometry.Coordinate.Z))
                    {
                        return $"X={point.Geometry.X:F3}, Y={point.Geometry.Y:F3}, Z={point.Geometry.Z:F3}{srs}";
                    }
                    return $"X={point.Geometry.X:F3}, Y={point.Geometry.Y:F3}{srs}";
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// ID and SRS rows are always added and may show null. The coordinate rows are added only
        /// when Geometry exists when the rows are built.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
                                                                   object value, Attribute[] attributes)
        {
            Point point = value as Point;

            if (point != null)
            {
                List<PropertyDescriptor> properties = new List<PropertyDescriptor>();

                // ID
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(Point),
                    "ID",
                    typeof(string),
                    "Identyfikator",
                    "Geometria",
                    () => point.id
                ));

                // SRS
                properties.Add(new SimpleProperty_Descriptor(
                    typeof(Point),
                    "SRS",
                    typeof(string),
                    "Układ współrzędnych",
                    "Geometria",
                    () => point.srs
                ));

                if (point.Geometry != null)
                {
                    // X
                    properties.Add(new SimpleProperty_Descriptor(
                        typeof(Point),
                        "X",
                        typeof(double),
                        "Współrzędna X",
                        "Współrzędne",
                        () => point.Geometry.X
                    ));

                    // Y
                    properties.Add(new SimpleProperty_Descriptor(
                        typeof(Point),
                        "Y",
                        typeof(double),
                        "Współrzędna Y",
                        "Współrzędne",
                        () => point.Geometry.Y
                    ));

                    // Z (jeśli istnieje)
                    if (!double.IsNaN(point.Geometry.Coordinate.Z))
                    {
                        // The Z row exists only if Z was not NaN when the rows were built. Its
                        // getter reads point.Geometry at display time, so it can throw if Geometry
                        // is later set to null.
                        properties.Add(new SimpleProperty_Descriptor(
                            typeof(Point),
                            "Z",
                            typeof(double),
                            "Współrzędna Z",
                            "Współrzędne",
                            () => point.Geometry.Z
                        ));
                    }
                }

                return new PropertyDescriptorCollection(properties.ToArray());
            }

            return base.GetProperties(context, value, attributes);
        }
    }

    /// <summary>
    /// Deskryptor właściwości dla Polygon w liście
    /// </summary>
    internal class PolygonInListPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The descriptor holds the list and an index rather than the polygon, so each read returns
        /// the current element at that position.
        /// </summary>
        private List<Polygon> _lista;
        private int _index;

        public PolygonInListPropertyDescriptor(List<Polygon> lista, int index)
            : base($"Polygon_{index}", null)
        {
            _lista = lista;
            _index = index;
        }

        public override string DisplayName => $"Powierzchnia [{_index + 1}]";

        public override string Description => $"Polygon {_index + 1}";

        public override Type ComponentType => typeof(List<Polygon>);

        public override bool IsReadOnly => true;

        public override Type PropertyType => typeof(Polygon);

        public override bool CanResetValue(object component) => false;

        /// <summary>
        /// Returns null when the index is past the end of the list, for example after polygons have
        /// been removed.
        /// </summary>
        public override object GetValue(object component)
        {
            if (_index >= 0 && _index < _lista.Count)
            {
                return _lista[_index];
            }
            return null;
        }

        public override void ResetValue(object component) { }

        public override void SetValue(object component, object value) { }

        public override bool ShouldSerializeValue(object component) => false;

        public override string Category => "Powierzchnie";

        /// <summary>
        /// With PolygonConverter attached, each polygon row has its own summary and expands into
        /// that polygon's rows.
        /// </summary>
        public override System.ComponentModel.TypeConverter Converter => new PolygonConverter();
    }

    /// <summary>
    /// Deskryptor właściwości dla punktu (Coordinate) w geometrii
    /// </summary>
    internal class CoordinatePropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The descriptor holds the array and an index, so it reflects the array's content at that
        /// index whenever it is read.
        /// </summary>
        private Coordinate[] _coordinates;
        private int _index;

        public CoordinatePropertyDescriptor(Coordinate[] coordinates, int index)
            : base($"Coord_{index}", null)
        {
            _coordinates = coordinates;
            _index = index;
        }

        public override string DisplayName => $"Punkt [{_index + 1}]";

        public override string Description => $"Współrzędne punktu {_index + 1}";

        public override Type ComponentType => typeof(Coordinate[]);

        public override bool IsReadOnly => true;

        public override Type PropertyType => typeof(string);

        public override bool CanResetValue(object component) => false;

        /// <summary>
        /// Gives null for an index outside the array. Z is shown only when it is not NaN; for
        /// example, (1,2,NaN) reads "X=1.000, Y=2.000" in an invariant-style culture.
        /// </summary>
        public override object GetValue(object component)
        {
            if (_index >= 0 && _index < _coordinates.Length)
            {
                var coord = _coordinates[_index];
                if (!double.IsNaN(coord.Z))
                {
                    return $"X={coord.X:F3}, Y={coord.Y:F3}, Z={coord.Z:F3}";
                }
                return $"X={coord.X:F3}, Y={coord.Y:F3}";
            }
            return null;
        }

        public override void ResetValue(object component) { }

        public override void SetValue(object component, object value) { }

        public override bool ShouldSerializeValue(object component) => false;

        public override string Category => "Punkty";
    }

    /// <summary>
    /// Deskryptor dla prostych właściwości używający delegata
    /// </summary>
    internal class SimpleProperty_Descriptor : PropertyDescriptor
    {
        /// <summary>
        /// The getter delegate, rather than a stored value, supplies the row value, so most rows
        /// built with this class show live data from the object the lambda captured.
        /// </summary>
        private Type _componentType;
        private Type _propertyType;
        private Func<object> _getValue;
        private string _category;

        /// <summary>
        /// The description and category are passed as attributes so the grid can show them. With no
        /// DisplayNameAttribute among them, the row label is the name argument.
        /// </summary>
        public SimpleProperty_Descriptor(Type componentType, string name, Type propertyType,
                                        string description, string category, Func<object> getValue)
            : base(name, new Attribute[] {
                new DescriptionAttribute(description),
                new CategoryAttribute(category)
            })
        {
            _componentType = componentType;
            _propertyType = propertyType;
            _getValue = getValue;
            _category = category;
        }

        public override Type ComponentType => _componentType;

        public override bool IsReadOnly => true;

        public override Type PropertyType => _propertyType;

        public override bool CanResetValue(object component) => false;

        /// <summary>
        /// The component argument is ignored; the value comes only from the captured delegate, so
        /// one descriptor always shows the same object's data.
        /// </summary>
        public override object GetValue(object component) => _getValue();

        public override void ResetValue(object component) { }

        public override void SetValue(object component, object value) { }

        public override bool ShouldSerializeValue(object component) => false;

        /// <summary>
        /// The category is also returned from the stored field, so it matches the CategoryAttribute
        /// passed to the base constructor.
        /// </summary>
        public override string Category => _category;
    }
}
