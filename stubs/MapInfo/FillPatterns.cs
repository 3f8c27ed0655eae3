// Stand-in for the MapInfo renderer's fill patterns: pattern number n is drawn as the System.Drawing hatch n - 1.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MapInfo.Styles
{
    public static class FillPatterns
    {
        public const int First = 1;
        public const int Last = (int)HatchStyle.SolidDiamond + 1;

        public static bool Exists(int pattern) { return pattern >= First && pattern <= Last; }

        /// <summary>Paints the patterns one over another on the back colour.</summary>
        public static void Paint(Graphics g, Rectangle bounds, IEnumerable<int> patterns, Color back, Color fore)
        {
            using (var brush = new SolidBrush(back)) g.FillRectangle(brush, bounds);
            foreach (int pattern in patterns)
            {
                if (!Exists(pattern)) continue;
                using (var hatch = new HatchBrush((HatchStyle)(pattern - 1), fore, Color.Transparent))
                    g.FillRectangle(hatch, bounds);
            }
        }

        /// <summary>A 32x32 sample of one pattern in black on white.</summary>
        public static Bitmap Sample(int pattern)
        {
            var bitmap = new Bitmap(32, 32);
            using (var g = Graphics.FromImage(bitmap))
            {
                Paint(g, new Rectangle(0, 0, 32, 32), new[] { pattern }, Color.White, Color.Black);
                g.DrawRectangle(Pens.Gray, 0, 0, 31, 31);
            }
            return bitmap;
        }
    }
}
