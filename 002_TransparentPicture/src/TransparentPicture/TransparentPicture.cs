/*
 * A Windows Forms control that draws one image, rotated about the image's centre, on a transparent
 * background. Setting Bild resizes the control to the image through the private Breite and Höhe
 * setters. Setting Winkel only triggers a repaint. InitializeComponent hooks up the Paint handler,
 * which sets a rotation transform, draws a copy of the image at the origin and disposes both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;


namespace TransparentPicture
{
    [ToolboxBitmap(typeof(TransparentPicture), "Bitmap16.bmp")]
    [DefaultEvent("Click")]
    public class TransparentPicture : UserControl
    {
        /// <summary>
        /// Loaded from an embedded resource beside this type, so a picture exists before Bild is
        /// ever set.
        /// </summary>
        private Image _bild = new Bitmap(typeof(TransparentPicture), "1pixel.gif");
        private Int32 _breite = 50;
        private Int32 _höhe = 50;
        private float _winkel = 0;

        [Description("Bild")]
        [Category("Appearance")]
        public virtual Image Bild
        {
            set 
            { 
                _bild = value;
                // The control takes the image's unrotated size, so rotated corners outside that
                // rectangle are clipped: a 100x100 image at 45 degrees loses about 21 pixels past
                // each edge.
                Breite = _bild.Width;
                Höhe = _bild.Height;
                Invalidate();
            }
            get { return _bild; }
        }

        [Description("Breite")]
        [Category("Appearance")]
        private Int32 Breite
        {
            set 
            { 
                _breite = value;
                this.Width = _breite;
                Invalidate();
            }
            get { return _breite; }
        }
        [Description("Höhe")]
        [Category("Appearance")]
        private Int32 Höhe
        {
            set 
            { 
                _höhe = value;
                this.Height = _höhe;
                Invalidate();
            }
            get { return _höhe; }
        }

        [Description("Drehwinkel")]
        [Category("Appearance")]
        public virtual float Winkel
        {
            set 
            { 
                _winkel = value;
                Invalidate();
            }
            get { return _winkel; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                // This extended window style, together with the transparent BackColor, lets what
                // lies beneath show where the image leaves pixels unpainted.
                baseParams.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT
                return baseParams;
            }
        }
        public TransparentPicture()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Opaque, false);
            BackColor = Color.Transparent;
            InitializeComponent();

            if (_bild != null)
            {
                // Applies the 50x50 field defaults to the control, not the size of the resource
                // image.
                Height = _höhe;
                Width = _breite;
                Winkel = _winkel;
                Invalidate();
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }
        private void TransparentPicture_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphicsObj = e.Graphics;
            // Integer division floors the pivot, so a 101x51 image rotates about (50, 25).
            System.Drawing.PointF drehpunkt = new System.Drawing.PointF(_bild.Width / 2, _bild.Height / 2);
            Bitmap image = new Bitmap(_bild);

            //Erst setzen
            Matrix myMatrix = new Matrix();
            // Winkel is in degrees.
            myMatrix.RotateAt(Winkel, drehpunkt, MatrixOrder.Prepend);
            // Replaces any transform the Graphics already had instead of combining with it.
            graphicsObj.Transform = myMatrix;

            //dann malen
            graphicsObj.DrawImage(image, 0, 0);

            //Matrix zurücksetzen
            myMatrix.Reset();
            myMatrix.Dispose();
            image.Dispose();
        }
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TransparentPicture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TransparentPicture";
            this.Paint += new PaintEventHandler(TransparentPicture_Paint);
            this.ResumeLayout(false);
        }
    }
}
