using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BELRIVIO
{
    /// <summary>
    /// The electronic cam: the curve camProfile builds from its points, drawn over one cycle
    /// (x from 0 to 1) with the points marked.
    /// </summary>
    public class E_CAM : Form
    {
        readonly camProfile profile = new camProfile();

        public E_CAM()
        {
            Text = "E-CAM";
            ClientSize = new Size(420, 300);
            DoubleBuffered = true;
            ResizeRedraw = true;
            profile.createTest();
        }

        public void EnableParam(bool enable)
        {
            Enabled = enable;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double[] y = Enumerable.Range(0, 101).Select(j => profile.getCamProfile(j / 100.0)).ToArray();
            double min = y.Min(), max = y.Max();
            Rectangle area = Rectangle.Inflate(ClientRectangle, -20, -20);
            PointF[] points = y.Select((v, j) => new PointF(area.Left + area.Width * j / 100f,
                (float)(area.Bottom - area.Height * (v - min) / (max - min)))).ToArray();
            e.Graphics.DrawRectangle(Pens.Gray, area);
            e.Graphics.DrawLines(Pens.Blue, points);
            for (int j = 0; j <= 100; j += 10)
                e.Graphics.FillEllipse(Brushes.Red, points[j].X - 3, points[j].Y - 3, 6, 6);
        }
    }
}
