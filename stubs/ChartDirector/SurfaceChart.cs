// Stand-in for the commercial charting library (namespace ChartDirector), which is not available here.
// It holds only the members the HiveMind window calls; the chart is drawn with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ChartDirector
{
    // A 3D chart of points (x, y, z) in a box seen from the front and above; each point is drawn as a dot
    // coloured by its z value, with a colour scale beside the box
    public class SurfaceChart : BaseChart
    {
        private readonly Axis x = new Axis();
        private readonly Axis y = new Axis();
        private readonly Axis z = new Axis();
        private int cx, cy, xWidth, yDepth, zHeight;
        private double[] xData = new double[0], yData = new double[0], zData = new double[0];
        private int xGrid, yGrid;
        private bool hasColorAxis;
        private int colorAxisX, colorAxisY, colorAxisLength;

        public SurfaceChart(int width, int height)
            : base(width, height, 0xffffff, -1, 0)
        {
            cx = width / 2;
            cy = height / 2;
            xWidth = yDepth = width / 3;
            zHeight = height / 3;
        }

        // Centre of the box and its width (x), depth (y) and height (z) in pixels
        public void setPlotRegion(int cx, int cy, int xWidth, int yDepth, int zHeight)
        {
            this.cx = cx;
            this.cy = cy;
            this.xWidth = xWidth;
            this.yDepth = yDepth;
            this.zHeight = zHeight;
        }

        public void setData(double[] xData, double[] yData, double[] zData)
        {
            this.xData = (double[])xData.Clone();
            this.yData = (double[])yData.Clone();
            this.zData = (double[])zData.Clone();
        }

        // The grid a surface would be interpolated on; the stand-in draws the data points themselves
        public void setInterpolation(int xSamples, int ySamples)
        {
            xGrid = xSamples;
            yGrid = ySamples;
        }

        // A colour scale of the given length whose left end of its middle is at (x, y)
        public void setColorAxis(int x, int y, int alignment, int length, int orientation)
        {
            hasColorAxis = true;
            colorAxisX = x;
            colorAxisY = y;
            colorAxisLength = length;
        }

        public Axis xAxis()
        {
            return x;
        }

        public Axis yAxis()
        {
            return y;
        }

        public Axis zAxis()
        {
            return z;
        }

        // Screen point of (u, v, w), each from 0 to 1 across the box
        private PointF Project(double u, double v, double w)
        {
            double dx = yDepth * 0.45, dy = -yDepth * 0.3;
            double ox = cx - 0.5 * xWidth - 0.5 * dx;
            double oy = cy - 0.5 * dy + 0.5 * zHeight;
            return new PointF((float)(ox + u * xWidth + v * dx), (float)(oy + v * dy - w * zHeight));
        }

        // Blue (low) through cyan, green and yellow to red (high)
        private static Color Heat(double t)
        {
            t = Math.Max(0, Math.Min(1, t));
            Color[] stops = { Color.FromArgb(0, 0, 255), Color.FromArgb(0, 200, 255), Color.FromArgb(0, 200, 0), Color.FromArgb(255, 220, 0), Color.FromArgb(255, 0, 0) };
            double s = t * (stops.Length - 1);
            int i = Math.Min(stops.Length - 2, (int)s);
            double f = s - i;
            return Color.FromArgb((int)(stops[i].R + f * (stops[i + 1].R - stops[i].R)), (int)(stops[i].G + f * (stops[i + 1].G - stops[i].G)), (int)(stops[i].B + f * (stops[i + 1].B - stops[i].B)));
        }

        protected override void Draw(Graphics g)
        {
            int n = Math.Min(xData.Length, Math.Min(yData.Length, zData.Length));
            List<int> points = new List<int>();
            for (int i = 0; i < n; i++)
                if (IsNumber(xData[i]) && IsNumber(yData[i]) && IsNumber(zData[i])) points.Add(i);
            double x0, x1, y0, y1, z0, z1;
            Range(points.ConvertAll(i => xData[i]), out x0, out x1);
            Range(points.ConvertAll(i => yData[i]), out y0, out y1);
            Range(points.ConvertAll(i => zData[i]), out z0, out z1);

            // The box: floor grid, back walls and the vertical edges
            using (Pen grid = new Pen(Color.FromArgb(200, 200, 200)))
            using (Pen edge = new Pen(Color.Gray))
            using (Font small = MakeFont("Arial", 7, false))
            {
                foreach (double t in Ticks(x0, x1, 5))
                {
                    double u = (t - x0) / (x1 - x0);
                    g.DrawLine(grid, Project(u, 0, 0), Project(u, 1, 0));
                    g.DrawLine(grid, Project(u, 1, 0), Project(u, 1, 1));
                    PointF p = Project(u, 0, 0);
                    CenteredText(g, Number(t), small, Brushes.Black, p.X, p.Y + 8, 0);
                }
                foreach (double t in Ticks(y0, y1, 5))
                {
                    double v = (t - y0) / (y1 - y0);
                    g.DrawLine(grid, Project(0, v, 0), Project(1, v, 0));
                    PointF p = Project(1, v, 0);
                    CenteredText(g, Number(t), small, Brushes.Black, p.X + 18, p.Y, 0);
                }
                foreach (double t in Ticks(z0, z1, 5))
                {
                    double w = (t - z0) / (z1 - z0);
                    g.DrawLine(grid, Project(0, 1, w), Project(1, 1, w));
                    PointF p = Project(0, 0, w);
                    string label = Number(t);
                    CenteredText(g, label, small, Brushes.Black, p.X - 4 - g.MeasureString(label, small).Width / 2, p.Y, 0);
                }
                g.DrawPolygon(edge, new PointF[] { Project(0, 0, 0), Project(1, 0, 0), Project(1, 1, 0), Project(0, 1, 0) });
                g.DrawLine(edge, Project(0, 0, 0), Project(0, 0, 1));
                g.DrawLine(edge, Project(0, 1, 0), Project(0, 1, 1));
                g.DrawLine(edge, Project(1, 1, 0), Project(1, 1, 1));
            }

            // The data, from the back to the front so that near points cover far ones
            points.Sort((a, b) => yData[b].CompareTo(yData[a]));
            foreach (int i in points)
            {
                double t = (zData[i] - z0) / (z1 - z0);
                PointF p = Project((xData[i] - x0) / (x1 - x0), (yData[i] - y0) / (y1 - y0), t);
                using (Brush b = new SolidBrush(Heat(t)))
                    g.FillEllipse(b, p.X - 3, p.Y - 3, 6, 6);
            }

            // The colour scale
            if (hasColorAxis && colorAxisLength > 0)
            {
                int top = colorAxisY - colorAxisLength / 2;
                for (int k = 0; k < colorAxisLength; k++)
                {
                    using (Pen p = new Pen(Heat(1 - (double)k / colorAxisLength)))
                        g.DrawLine(p, colorAxisX, top + k, colorAxisX + 12, top + k);
                }
                g.DrawRectangle(Pens.Gray, colorAxisX, top, 12, colorAxisLength);
                using (Font small = MakeFont("Arial", 7, false))
                {
                    g.DrawString(Number(z1), small, Brushes.Black, colorAxisX + 14, top - 4);
                    g.DrawString(Number(z0), small, Brushes.Black, colorAxisX + 14, top + colorAxisLength - 8);
                }
            }

            // Axis titles
            using (Font fx = MakeFont(x.TitleFont, x.TitleSize, false))
            using (Font fy = MakeFont(y.TitleFont, y.TitleSize, false))
            using (Font fz = MakeFont(z.TitleFont, z.TitleSize, false))
            {
                PointF px = Project(0.5, 0, 0);
                CenteredText(g, x.Title, fx, Brushes.Black, px.X, px.Y + 24, 0);
                PointF py = Project(1, 0.5, 0);
                CenteredText(g, y.Title, fy, Brushes.Black, py.X + 30, py.Y + 18, -33);
                PointF pz = Project(0, 0, 1);
                CenteredText(g, z.Title, fz, Brushes.Black, pz.X, pz.Y - 14, 0);
            }
        }
    }
}
