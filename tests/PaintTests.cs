/*
 * Renders the form to a bitmap and checks that its background runs from Color1 at the top left to
 * Color2 at the bottom right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RadiT.Tests
{
    public class PaintTests
    {
        [Fact]
        public void BackgroundIsAGradientFromColor1ToColor2()
        {
            using (WindowsFormsApplication1.RadiT form = new WindowsFormsApplication1.RadiT())
            {
                // A new form starts with White and LightBlue.
                AssertCorners(form, Color.White, Color.LightBlue);
                form.Color1 = Color.Red;
                form.Color2 = Color.Blue;
                AssertCorners(form, Color.Red, Color.Blue);
            }
        }

        /// <summary>Draws the form and compares the client area's top left and bottom right corners.</summary>
        static void AssertCorners(Form form, params Color[] expected)
        {
            Size size = form.ClientSize;
            using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
            {
                form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, size));
                Color[] actual = { bitmap.GetPixel(0, 0), bitmap.GetPixel(size.Width - 1, size.Height - 1) };
                for (int i = 0; i < 2; i++)
                    Assert.True(Math.Abs(expected[i].R - actual[i].R) + Math.Abs(expected[i].G - actual[i].G) + Math.Abs(expected[i].B - actual[i].B) < 8, expected[i] + " expected, not " + actual[i]);
            }
        }
    }
}
