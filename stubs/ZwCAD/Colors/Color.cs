// Part of the ZWCAD stand-in (stubs/ZwCAD): entity colours (by layer, by block, index or true colour).
using System;

namespace ZwSoft.ZwCAD.Colors
{
    public enum ColorMethod
    {
        ByLayer = 192,
        ByBlock = 193,
        ByColor = 194,
        ByAci = 195,
        None = 200,
    }

    /// <summary>An immutable colour value.</summary>
    public sealed class Color : MarshalByRefObject
    {
        private Color(ColorMethod method, short index, byte r, byte g, byte b)
        {
            ColorMethod = method; ColorIndex = index; Red = r; Green = g; Blue = b;
        }

        public ColorMethod ColorMethod { get; }
        /// <summary>ACI index: 256 by layer, 0 by block, 1..255 index colours, nearest index for true colours.</summary>
        public short ColorIndex { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }

        public bool IsByLayer => ColorMethod == ColorMethod.ByLayer;
        public bool IsByBlock => ColorMethod == ColorMethod.ByBlock;

        public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex)
        {
            if (colorMethod == ColorMethod.ByLayer || colorIndex == 256) return new Color(ColorMethod.ByLayer, 256, 0, 0, 0);
            if (colorMethod == ColorMethod.ByBlock || colorIndex == 0) return new Color(ColorMethod.ByBlock, 0, 0, 0, 0);
            return new Color(colorMethod, colorIndex, 0, 0, 0);
        }

        /// <summary>
        /// A true colour made here keeps ColorIndex 0, whereas the library's Color reports the
        /// nearest index colour for a true colour.
        /// </summary>
        public static Color FromRgb(byte red, byte green, byte blue) => new Color(ColorMethod.ByColor, 0, red, green, blue);

        public override bool Equals(object obj) =>
            obj is Color c && c.ColorMethod == ColorMethod && c.ColorIndex == ColorIndex && c.Red == Red && c.Green == Green && c.Blue == Blue;

        public override int GetHashCode() => ((int)ColorMethod << 24) ^ (ColorIndex << 16) ^ (Red << 8) ^ (Green << 4) ^ Blue;

        public override string ToString()
        {
            switch (ColorMethod)
            {
                case ColorMethod.ByLayer: return "BYLAYER";
                case ColorMethod.ByBlock: return "BYBLOCK";
                case ColorMethod.ByColor: return Red + "," + Green + "," + Blue;
                default: return ColorIndex.ToString();
            }
        }
    }
}
