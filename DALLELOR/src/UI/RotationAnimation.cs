/*
 * A PictureBox that spins its picture: Start copies the current Image once, then a timer redraws
 * that copy rotated a little further on each tick and shows the result as the new Image.
 * FramesPerSecond sets both the tick interval and the step angle, so one full turn takes about a
 * second at any rate.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DALLELOR.UI
{
    public class RotationAnimation : PictureBox
    {
        private Timer _timer;
        private float _fps;
        private float _angle;
        private float _alpha;
        private Image _image;
        private Image _frame;

        public RotationAnimation()
        {
            _timer = new Timer();
            _timer.Tick += OnTick;
            FramesPerSecond = 30;
        }

        public void Start()
        {
            if (_image == null)
            {
                // Cloned once so each frame rotates the unrotated source, not an already rotated
                // frame; Image must be set before Start.
                _image = (Image)Image.Clone();
            }
            _timer.Start();
        }

        public void Stop()
        {
            _timer.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnTick(object sender, EventArgs e)
        {
            _angle += _alpha;

            if (_angle > 360f)
            {
                _angle = 0;
            }

            Image frame = RotateImage(_image, new PointF(Image.Width * 0.5f, Image.Height * 0.5f), _angle);
            Image = frame;
            // The old frame is disposed only after the new one is assigned, so the box never holds
            // a disposed image.
            _frame?.Dispose();
            _frame = frame;
        }

        public static Bitmap RotateImage(Image image, PointF offset, float angle)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }

            Bitmap bm = new Bitmap(image.Width, image.Height);
            bm.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (Graphics gfx = Graphics.FromImage(bm))
            {
                // Shifting to offset, rotating, then shifting back turns the drawing around offset
                // instead of the top-left corner.
                gfx.TranslateTransform(offset.X, offset.Y);
                gfx.RotateTransform(angle);
                gfx.TranslateTransform(-offset.X, -offset.Y);
                gfx.DrawImage(image, new PointF(0f, 0f));
            }

            return bm;
        }

        public float FramesPerSecond
        {
            set
            {
                _fps = value;
                // For example, 30 fps gives a 12 degree step and a 33 ms interval.
                _alpha = 360 / _fps;
                _timer.Interval = (int)(1000 / _fps);
            }
            get => _fps;
        }
    }
}
