/*
 * Shows its background image as a borderless animated indicator, drawing each frame itself with
 * ImageAnimator. Load sizes the form to the image; each paint starts the animation once, advances
 * to the current frame and draws it, and every frame change triggers another paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velrilix.Caltalia.Integration.Excel.Networks.Forms
{
    public partial class frmRetrievingData : Form
    {
        private Image _animatedImage;
        private bool _currentlyAnimating;

        public frmRetrievingData()
        {
            InitializeComponent();

            // Full custom painting with double buffering, so OnPaint draws each frame without
            // flicker.
            SetStyle(ControlStyles.UserPaint
                   | ControlStyles.AllPaintingInWmPaint
                   | ControlStyles.OptimizedDoubleBuffer, true);

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            _currentlyAnimating = false;
        }

        private void frmRetrievingData_Load(object sender, EventArgs e)
        {
            _animatedImage = BackgroundImage;
            Size = _animatedImage.Size;
        }

        private void OnFrameChanged(Object o, EventArgs e)
        {
            Invalidate();
        }

        public void AnimateImage()
        {
            if (_currentlyAnimating)
                return;

            // A single-frame image is drawn but never animated.
            if (!ImageAnimator.CanAnimate(_animatedImage))
                return;
                   
            ImageAnimator.Animate(_animatedImage, new EventHandler(OnFrameChanged));
            _currentlyAnimating = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            AnimateImage();
            ImageAnimator.UpdateFrames();

            e.Graphics.DrawImage(_animatedImage, new Point(0, 0));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_currentlyAnimating)
            {
                ImageAnimator.StopAnimate(_animatedImage, new EventHandler(OnFrameChanged));
                _currentlyAnimating = false;
            }

            base.OnFormClosed(e);
        }
    }
}
