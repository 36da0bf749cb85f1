/*
 * Draws one 120 by 120 bitmap, a blue bar with a gold arrow shape on a transparent background, and
 * assigns that one Image object to both transparentPicture controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace TransparentPictureBeispiel
{
    public partial class BeispielForm : Form
    {
        public BeispielForm()
        {
            InitializeComponent();

            Image bild = ErzeugeBild();
            transparentPicture1.Bild = bild;
            transparentPicture2.Bild = bild;
        }

        private static Image ErzeugeBild()
        {
            Bitmap bild = new Bitmap(120, 120);
            using (Graphics g = Graphics.FromImage(bild))
            {
                // Clearing to Transparent leaves every pixel outside the two shapes with alpha 0.
                g.Clear(Color.Transparent);
                g.FillRectangle(Brushes.RoyalBlue, 10, 40, 100, 40);
                // Drawn after the bar, so the gold shape covers the bar where they overlap.
                g.FillPolygon(Brushes.Gold, new Point[] { new Point(30, 50), new Point(80, 50), new Point(80, 42), new Point(100, 60), new Point(80, 78), new Point(80, 70), new Point(30, 70) });
            }
            return bild;
        }
    }
}
