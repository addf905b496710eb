/*
 * Draws a label's text rotated about the control's centre; AntiClockwise flips the sign of the
 * angle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace taldario.PDFCreator.Controls
{
    public enum Direction
    {
        Clockwise,
        AntiClockwise
    }

    public enum Orientation
    {
        Rotate
    }

    /// <summary>A label whose text is drawn turned by RotationAngle degrees about its centre.</summary>
    public class OrientedTextLabel : Label
    {
        public double RotationAngle { get; set; }

        public Direction TextDirection { get; set; }

        public Orientation TextOrientation { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A positive RotateTransform angle turns clockwise on screen, so a RotationAngle of 90
            // with AntiClockwise draws at -90.
            var angle = (float) (TextDirection == Direction.Clockwise ? RotationAngle : -RotationAngle);
            var size = e.Graphics.MeasureString(Text, Font);
            // With the origin moved to the centre, drawing at minus half the measured size puts
            // the text's middle on the pivot.
            e.Graphics.TranslateTransform(Width / 2f, Height / 2f);
            e.Graphics.RotateTransform(angle);
            using (var brush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, brush, -size.Width / 2, -size.Height / 2);
            e.Graphics.ResetTransform();
        }
    }
}
