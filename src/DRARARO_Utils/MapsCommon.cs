using System;
using System.Collections.Generic;
using System.Drawing;
using MapInfo.Mapping;
using MapInfo.Windows.Controls;

namespace DRARARO_Utils
{
    /// <summary>
    /// Shows hatchings (fill patterns over a background colour) in the map controls and renders a map to
    /// an image.
    /// </summary>
    public static class MapsCommon
    {
        /// <summary>
        /// Pattern numbers of a comma-separated list such as "5,12"; what is not a number is left out.
        /// </summary>
        private static List<int> ParsePatterns(string patternList)
        {
            var patterns = new List<int>();
            foreach (string part in patternList.Split(','))
            {
                int pattern;
                if (int.TryParse(part.Trim(), out pattern))
                    patterns.Add(pattern);
            }
            return patterns;
        }

        /// <summary>
        /// Shows the patterns over backColor in the map; foreColor is the patterns' RGB colour.
        /// </summary>
        public static void ShowTexture(MapControl map, string patternList, Color backColor, int foreColor)
        {
            map.Map.Patterns.Clear();
            map.Map.Patterns.AddRange(ParsePatterns(patternList));
            map.Map.BackColor = backColor;
            map.Map.ForeColor = FromRgb(foreColor);
            map.Map.Invalidate();
        }

        /// <summary>
        /// Shows the patterns over backColor in the style sample; foreColor is the patterns' RGB colour.
        /// </summary>
        public static void ShowTexture(StyleSample sample, string patternList, Color backColor, int foreColor)
        {
            sample.Patterns.Clear();
            sample.Patterns.AddRange(ParsePatterns(patternList));
            sample.BackColor = backColor;
            sample.ForeColor = FromRgb(foreColor);
            sample.Invalidate();
        }

        /// <summary>
        /// The map drawn into a bitmap of the given size.
        /// </summary>
        public static Bitmap GetMapImage(Map map, int width, int height)
        {
            var image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image))
                map.Draw(g, new Rectangle(0, 0, width, height));
            return image;
        }

        private static Color FromRgb(int rgb)
        {
            return Color.FromArgb(rgb / 65536 % 256, rgb / 256 % 256, rgb % 256);
        }
    }
}
