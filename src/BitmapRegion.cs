using System;
using System.Drawing;
using System.Windows.Forms;

namespace bricks
{
    /// <summary>
    /// Gives a control the shape of its picture: the region is made of every pixel whose colour
    /// differs from the transparent one.
    /// </summary>
    public class BitmapRegion
    {
        public static void CreateControlRegion(Control control, Bitmap bitmap, Color transparent)
        {
            int viTransparent = transparent.ToArgb();
            Region region = new Region();
            region.MakeEmpty();
            for (int y = 0; y < bitmap.Height; y++)
            {
                int x = 0;
                while (x < bitmap.Width)
                {
                    // пропускаем прозрачные точки, затем берём сплошной отрезок строки
                    while (x < bitmap.Width && bitmap.GetPixel(x, y).ToArgb() == viTransparent)
                    {
                        x++;
                    }
                    int viStart = x;
                    while (x < bitmap.Width && bitmap.GetPixel(x, y).ToArgb() != viTransparent)
                    {
                        x++;
                    }
                    if (x > viStart)
                    {
                        region.Union(new Rectangle(viStart, y, x - viStart, 1));
                    }
                }
            }
            control.Region = region;
        }
    }
}
