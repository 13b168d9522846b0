using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BELRIVIO
{
    /// <summary>
    /// The electronic cam: the curve camProfile builds from the first 11 entries of the tool's
    /// table (as many points as createTest's), drawn over one cycle (x from 0 to 1) with the
    /// points marked, anew at each paint; a change of the table repaints it.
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
        }

        public void EnableParam(bool enable)
        {
            Enabled = enable;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ParamTable table = new ParamTable();
            double[] work = Enumerable.Range(0, 11).Select(i => double.TryParse(table.getTableData(i), out double v) ? v : 0).ToArray();
            int seq = 0;
            do
                seq = profile.createCamProfile(seq, work.Length, work, 0);
            while (seq != -1);
            double[] y = Enumerable.Range(0, 101).Select(j => profile.getCamProfile(j / 100.0)).ToArray();
            double min = y.Min(), max = System.Math.Max(y.Max(), min + 1);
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
