/*
 * Rescales a form when its font changes. The width factor is the measured width of one sample
 * character in the new font divided by that in the old font. The height factor is the ratio of the
 * two fonts' cell ascents. Form.Scale applies both after the new font is set. GetCellAscent
 * computes that ascent for a single font.
 */
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;

namespace BELLERO
{
    public static class FontUtil
    {
        public static void ChangeFontUseAscent(Form form, Font font)
        {
            using (var g = form.CreateGraphics()) {
                Font oldFont = form.Font;
                Font newFont = font;
                float oldAscent = form.Font.Size
                    * oldFont.FontFamily.GetCellAscent(oldFont.Style)
                    / oldFont.FontFamily.GetEmHeight(oldFont.Style);
                SizeF oldSize = g.MeasureString("あ", oldFont);
                float newAscent = newFont.Size
                    * newFont.FontFamily.GetCellAscent(newFont.Style)
                    / newFont.FontFamily.GetEmHeight(newFont.Style);
                SizeF newSize = g.MeasureString("あ", newFont);
                SizeF scale = new SizeF();
                scale.Width = newSize.Width / oldSize.Width;
                // Ascent is size times cell ascent over em height, e.g. 9 × 0.9 = 8.1 and 12 × 0.9
                // = 10.8, so the height scales by 10.8 / 8.1 ≈ 1.33.
                scale.Height = (float)newAscent / oldAscent;
                form.Font = newFont;
                form.Scale(scale);
            }
        }

        public static float GetCellAscent(Font font)
        {
            FontStyle style = font.Style;
            FontFamily ff = font.FontFamily;
            return font.Size
                * ff.GetCellAscent(style)
                / ff.GetEmHeight(style);
        }
    }
}
