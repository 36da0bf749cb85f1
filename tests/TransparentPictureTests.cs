/*
 * Checks that setting Winkel on a TransparentPicture rotates what it paints, by rendering the
 * control through its protected OnPaint onto a white bitmap and sampling pixels of a black bar
 * before and after a 90-degree turn.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Zeiterfassung.Tests
{
    public class TransparentPictureTests
    {
        class Prüfbild : TransparentPicture.TransparentPicture
        {
            /// <summary>
            /// Uses the control's current Width and Height, so it depends on the size the control
            /// takes when Bild is set.
            /// </summary>
            public Bitmap Male()
            {
                Bitmap ziel = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(ziel))
                {
                    g.Clear(Color.White);
                    OnPaint(new PaintEventArgs(g, ClientRectangle));
                }
                return ziel;
            }
        }

        /// <summary>
        /// Compares ARGB values rather than Color objects, so a named and an unnamed black still
        /// match; white background pixels give false.
        /// </summary>
        static bool Gemalt(Bitmap bild, int x, int y)
        {
            return bild.GetPixel(x, y).ToArgb() == Color.Black.ToArgb();
        }

        [Fact]
        public void Winkel_DrehtDasGemalteBild()
        {
            Bitmap balken = new Bitmap(40, 40);
            using (Graphics g = Graphics.FromImage(balken))
            {
                g.Clear(Color.Transparent);
                // The bar fills rows 16 to 23 across the full width, so (5,20) and (35,20) fall
                // inside it while (20,5) and (20,35) fall outside.
                g.FillRectangle(Brushes.Black, 0, 16, 40, 8);
            }

            using (Prüfbild bild = new Prüfbild())
            {
                bild.Bild = balken;
                Assert.Equal(new Size(40, 40), bild.Size);

                Bitmap waagerecht = bild.Male();
                Assert.True(Gemalt(waagerecht, 5, 20));
                Assert.True(Gemalt(waagerecht, 35, 20));
                Assert.False(Gemalt(waagerecht, 20, 5));
                Assert.False(Gemalt(waagerecht, 20, 35));

                // A quarter turn should make the bar run down column 20, so the expected and
                // excluded sample points swap.
                bild.Winkel = 90;
                Bitmap senkrecht = bild.Male();
                Assert.True(Gemalt(senkrecht, 20, 5));
                Assert.True(Gemalt(senkrecht, 20, 35));
                Assert.False(Gemalt(senkrecht, 5, 20));
                Assert.False(Gemalt(senkrecht, 35, 20));
            }
        }
    }
}
