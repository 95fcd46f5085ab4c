using System;
using System.Drawing;

namespace KouseishinTazaiTouyoLib
{
    /// <summary>
    /// DrawString and MeasureString for the report pages, which are drawn in millimetres. Under
    /// Mono, libgdiplus places and measures text on the printer page in points whatever the
    /// PageUnit, and clips it to the rectangle in millimetres, so text goes through points there;
    /// on Windows these are the Graphics methods.
    /// </summary>
    static class MillimeterText
    {
        private const float POINTS_PER_MILLIMETER = 72F / 25.4F;
        private static readonly bool ON_MONO = Type.GetType("Mono.Runtime") != null;

        private static bool ThroughPoints(Graphics g)
        {
            return ON_MONO && g.PageUnit == GraphicsUnit.Millimeter;
        }

        public static void DrawStringMm(this Graphics g, string s, Font font, Brush brush, RectangleF rect, StringFormat format = null)
        {
            if (!ThroughPoints(g))
            {
                g.DrawString(s, font, brush, rect, format);
                return;
            }
            // Its lines are also taller than Font.GetHeight, so the glyphs are not clipped there.
            using (StringFormat noClip = format == null ? new StringFormat() : (StringFormat)format.Clone())
            {
                noClip.FormatFlags |= StringFormatFlags.NoClip;
                g.PageUnit = GraphicsUnit.Point;
                g.DrawString(s, font, brush, new RectangleF(rect.X * POINTS_PER_MILLIMETER, rect.Y * POINTS_PER_MILLIMETER,
                    rect.Width * POINTS_PER_MILLIMETER, rect.Height * POINTS_PER_MILLIMETER), noClip);
                g.PageUnit = GraphicsUnit.Millimeter;
            }
        }

        public static SizeF MeasureStringMm(this Graphics g, string s, Font font)
        {
            if (!ThroughPoints(g))
            {
                return g.MeasureString(s, font);
            }
            g.PageUnit = GraphicsUnit.Point;
            SizeF size = g.MeasureString(s, font);
            g.PageUnit = GraphicsUnit.Millimeter;
            return new SizeF(size.Width / POINTS_PER_MILLIMETER, size.Height / POINTS_PER_MILLIMETER);
        }

        /// <summary>
        /// The height of a text line: Font.GetHeight on Windows; under Mono the taller line it
        /// draws, measured on digits and kanji as the report's rows hold.
        /// </summary>
        public static float LineHeightMm(this Graphics g, Font font)
        {
            return ThroughPoints(g) ? g.MeasureStringMm("1月", font).Height : font.GetHeight(g);
        }
    }
}
