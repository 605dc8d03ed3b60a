/*
 * Turns the columns of one text line into a point and a tag string, with the mode code naming
 * which column holds X, Y, Z and the tag, while a column marked N is skipped. Numbers parse with
 * invariant culture, so the decimal mark is a dot, and modes without Z set Z to 0. Any failure
 * returns (null, null) instead of throwing.
 */
using BDOT500.DataModel.Geometry;
using System.Globalization;

namespace BDOT500.TXT
{
    class ReadValuesFromTXT
    {
        public ReadValuesFromTXT()
        {
        }

        /// <summary>
        /// parts comes already split, without empty entries. No column count is checked, so a short
        /// line fails through the catch below.
        /// </summary>
        public static (DataModel.Geometry.GeometryBase, string) ReadLine(string[] parts, string mode)
        {
            (DataModel.Geometry.GeometryBase, string) ret = (null, null);

            try
            {
                double x, y, z;
                string tag;

                switch (mode)
                {
                    // Example: P1 5432.10 6789.25 101.3 tree gives x 5432.10, y 6789.25, z 101.3
                    // and tag tree; the leading name is ignored.
                    case "NXYZD":
                        x = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        y = double.Parse(parts[2], CultureInfo.InvariantCulture);
                        z = double.Parse(parts[3], CultureInfo.InvariantCulture);
                        tag = parts[4];
                        break;

                    // Same layout as NXYZD with the first two coordinates swapped.
                    case "NYXZD":
                        y = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        x = double.Parse(parts[2], CultureInfo.InvariantCulture);
                        z = double.Parse(parts[3], CultureInfo.InvariantCulture);
                        tag = parts[4];
                        break;

                    // The name sits in parts[3] and is skipped; the tag is the fifth column.
                    case "XYZND":
                        x = double.Parse(parts[0], CultureInfo.InvariantCulture);
                        y = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        z = double.Parse(parts[2], CultureInfo.InvariantCulture);
                        tag = parts[4];
                        break;

                    case "YXZND":
                        y = double.Parse(parts[0], CultureInfo.InvariantCulture);
                        x = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        z = double.Parse(parts[2], CultureInfo.InvariantCulture);
                        tag = parts[4];
                        break;

                    // Two-dimensional: parts[2] is the skipped name and the tag is the fourth
                    // column.
                    case "XYND":
                        x = double.Parse(parts[0], CultureInfo.InvariantCulture);
                        y = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        z = 0f;
                        tag = parts[3];
                        break;

                    case "YXND":
                        y = double.Parse(parts[0], CultureInfo.InvariantCulture);
                        x = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        z = 0f;
                        tag = parts[3];
                        break;

                    case "NXYD":
                        x = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        y = double.Parse(parts[2], CultureInfo.InvariantCulture);
                        z = 0f;
                        tag = parts[3];
                        break;

                    case "NYXD":
                        y = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        x = double.Parse(parts[2], CultureInfo.InvariantCulture);
                        z = 0f;
                        tag = parts[3];
                        break;

                    // Only three columns are needed here, for example 10.5 20.0 tree.
                    case "XYD":
                        x = double.Parse(parts[0], CultureInfo.InvariantCulture);
                        y = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        z = 0f;
                        tag = parts[2];
                        break;

                    case "YXD":
                        y = double.Parse(parts[0], CultureInfo.InvariantCulture);
                        x = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        z = 0f;
                        tag = parts[2];
                        break;

                    // Any mode not listed returns at once with both values null.
                    default:
                        return (null, null);
                }

                DataModel.Geometry.Point p = new DataModel.Geometry.Point(x, y, z, "", "");
                ret.Item1 = p;
                ret.Item2 = tag;
            }
            catch
            {
            }

            // Both values are set only after every parse has succeeded. A thrown exception, such
            // as an index beyond the columns or text like abc in a number column, therefore leaves
            // (null, null).
            return ret;
        }
    }
}
