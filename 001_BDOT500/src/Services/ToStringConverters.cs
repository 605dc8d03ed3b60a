/*
 * Converts between doubles, NetTopologySuite points and coordinates, and space-separated text,
 * using '.' as the decimal separator and two decimals on output.
 */
using NetTopologySuite.Geometries;
using System;
using System.Globalization;

namespace BDOT500.Services
{
    public class ToStringConverters
    {
          public  static NumberFormatInfo format = new NumberFormatInfo() { NumberDecimalSeparator = ".", NumberDecimalDigits = 2 };
        public static double StringToDouble(string v)
        {
            // Commas become dots first, so "12,5" reads as 12.5. Text that still fails to parse
            // gives 0 rather than an error.
            v = v.Replace(',', '.');
            double result = 0;
            double.TryParse(v, NumberStyles.Float, format, out result);
            return result;
        }
        /// <summary>
        /// The "F" format uses NumberDecimalDigits, so 3.14159 becomes "3.14".
        /// </summary>
        public static string DoubleToString(double v) => v.ToString("F", format);
        public static string DoubleToString(double? v) => v.HasValue ? DoubleToString((double)v) : "";
        public static string PointToPos(Point px)
        {
            var x_txt = DoubleToString(px.X);
            var y_txt = DoubleToString(px.Y);
            string val = x_txt + " " + y_txt;
            return val;
        }
        public static bool PosToPoint(string pos, ref Point px)
        {
            // Tokens after the second are ignored. A token that fails to parse sets 0, and the
            // method still returns true.
            var values = pos.Split(' ');
            if (values.Length < 2)
                return false;
            px.X = ToStringConverters.StringToDouble(values[0]);
            px.Y = ToStringConverters.StringToDouble(values[1]);
            return true;
        }
        public static string CoordinateToString(Coordinate px)
        {
            var x_txt = DoubleToString(px.X);
            var y_txt = DoubleToString(px.Y);
            string val = x_txt + " " + y_txt;
            return val;
        }
        public static bool StringsToCoordinate(string x_txt, string y_txt, out Coordinate px)
        {
            // Commas are not replaced here, so "12,5" fails and the method returns false with a
            // (0, 0) coordinate.
            if (double.TryParse(x_txt, NumberStyles.Float, format, out double x) && double.TryParse(y_txt, NumberStyles.Float, format, out double y))
            {
                px = new Coordinate()
                {
                    X = x,
                    Y = y
                };
                return true;
            }
            else
            {
                px = new Coordinate() { X = 0, Y = 0 };
                return false;
            }


        }
        public static bool StringToCoordinates(string txt, out CoordinateList pxs)
        {
            pxs = new CoordinateList();
            if (string.IsNullOrEmpty(txt))
                return false;
            var val = txt.Split(' ');
            // Tokens are read as X Y pairs. On any failure the method returns false, and pxs keeps
            // the pairs added before it. Repeated spaces produce empty tokens, which fail to
            // parse.
            for(int i=0;i<val.Length;i+=2)
            {
                var x_txt = val[i];
                // An odd token count leaves the last X without a Y.
                if (i + 1 >= val.Length)
                    return false;
                var y_txt = val[i+1];
                Coordinate coordinate = new Coordinate(0,0);
                if (!StringsToCoordinate(x_txt, y_txt, out coordinate))
                    return false;
                pxs.Add(coordinate);
            }
            return true;
            
        }
    }
}
