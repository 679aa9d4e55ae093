// Stand-in for the commercial charting library (namespace ChartDirector), which is not available here.
// It holds only the members the HiveMind window calls; the chart is drawn with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace ChartDirector
{
    // A chart with an x and a y axis: scatter layers (one dot per point) and line layers (a polyline)
    public class XYChart : BaseChart
    {
        private class Scatter
        {
            public double[] X, Y;
            public string Name;
            public int Shape, Size, Color;
        }

        private PlotArea plotArea;
        private readonly Axis x = new Axis();
        private readonly Axis y = new Axis();
        private bool axisAtOrigin;
        private int symmetry;
        private readonly List<Scatter> scatters = new List<Scatter>();
        private readonly List<double[]> lines = new List<double[]>();

        // The range shown and the plot rectangle, worked out by Layout
        private double xMin, xMax, yMin, yMax;
        private int px, py, pw, ph;

        public XYChart(int width, int height, int bgColor, int edgeColor, int raisedEffect)
            : base(width, height, bgColor, edgeColor, raisedEffect)
        {
        }

        public XYChart(int width, int height)
            : base(width, height, 0xffffff, -1, 0)
        {
        }

        public PlotArea setPlotArea(int x, int y, int width, int height, int bgColor, int altBgColor, int edgeColor, int hGridColor, int vGridColor)
        {
            plotArea = new PlotArea(x, y, width, height, bgColor, altBgColor, edgeColor, hGridColor, vGridColor);
            return plotArea;
        }

        public PlotArea setPlotArea(int x, int y, int width, int height)
        {
            return setPlotArea(x, y, width, height, 0xffffff, -1, 0x808080, 0xc0c0c0, 0xc0c0c0);
        }

        // Puts the axes through the origin; a non-zero symmetry mode makes the ranges symmetric around it
        public void setAxisAtOrigin(int originMode, int symmetryMode)
        {
            axisAtOrigin = originMode != 0;
            symmetry = symmetryMode;
        }

        public Axis xAxis()
        {
            return x;
        }

        public Axis yAxis()
        {
            return y;
        }

        public void addScatterLayer(double[] xData, double[] yData, string name, int symbol, int symbolSize, int fillColor)
        {
            scatters.Add(new Scatter { X = (double[])xData.Clone(), Y = (double[])yData.Clone(), Name = name, Shape = symbol, Size = symbolSize, Color = fillColor });
        }

        public void addLineLayer(double[] data)
        {
            lines.Add((double[])data.Clone());
        }

        private void Layout()
        {
            if (plotArea == null) setPlotArea(50, 20, width - 80, height - 70);
            px = plotArea.X;
            py = plotArea.Y;
            pw = Math.Max(1, Math.Min(plotArea.Width, width - plotArea.X - 1));
            ph = Math.Max(1, Math.Min(plotArea.Height, height - plotArea.Y - 1));

            List<double> xs = new List<double>();
            List<double> ys = new List<double>();
            foreach (Scatter s in scatters)
            {
                xs.AddRange(s.X);
                ys.AddRange(s.Y);
            }
            foreach (double[] l in lines)
            {
                xs.Add(0);
                xs.Add(Math.Max(1, l.Length - 1));
                ys.AddRange(l);
            }
            if (axisAtOrigin)
            {
                xs.Add(0);
                ys.Add(0);
            }
            Range(xs, out xMin, out xMax);
            Range(ys, out yMin, out yMax);
            if (axisAtOrigin && symmetry != 0)
            {
                double ax = Math.Max(Math.Abs(xMin), Math.Abs(xMax));
                double ay = Math.Max(Math.Abs(yMin), Math.Abs(yMax));
                xMin = -ax; xMax = ax;
                yMin = -ay; yMax = ay;
            }
            if (lines.Count == 0)
            {
                double dx = (xMax - xMin) * 0.05, dy = (yMax - yMin) * 0.05;
                xMin -= dx; xMax += dx;
                yMin -= dy; yMax += dy;
            }
        }

        private float MapX(double v)
        {
            return px + (float)((v - xMin) / (xMax - xMin) * pw);
        }

        private float MapY(double v)
        {
            return py + ph - (float)((v - yMin) / (yMax - yMin) * ph);
        }

        protected override void Draw(Graphics g)
        {
            Layout();
            float ox = axisAtOrigin ? MapX(0) : px;
            float oy = axisAtOrigin ? MapY(0) : py + ph;

            // Background of the plot area, by quadrant when asked
            if (plotArea.QuadrantColors != null && axisAtOrigin)
            {
                int[] q = plotArea.QuadrantColors;
                Fill(g, q[0], ox, py, px + pw - ox, oy - py);
                Fill(g, q[1], px, py, ox - px, oy - py);
                Fill(g, q[2], px, oy, ox - px, py + ph - oy);
                Fill(g, q[3], ox, oy, px + pw - ox, py + ph - oy);
            }
            else Fill(g, plotArea.BgColor, px, py, pw, ph);

            // Grid and tick labels
            using (Font small = MakeFont("Arial", 7, false))
            using (Pen hGrid = new Pen(ToColor(plotArea.HGridColor, Color.LightGray)))
            using (Pen vGrid = new Pen(ToColor(plotArea.VGridColor, Color.LightGray)))
            {
                foreach (double t in Ticks(yMin, yMax, 6))
                {
                    float ty = MapY(t);
                    if (plotArea.HGridColor >= 0) g.DrawLine(hGrid, px, ty, px + pw, ty);
                    CenteredText(g, Number(t), small, Brushes.Black, px - 18, ty, 0);
                }
                if (lines.Count > 0 && x.Labels != null)
                {
                    for (int i = 0; i < x.Labels.Length; i += x.LabelStep)
                        CenteredText(g, x.Labels[i], small, Brushes.Black, MapX(i), py + ph + 8, 0);
                }
                else
                {
                    foreach (double t in Ticks(xMin, xMax, 8))
                    {
                        float tx = MapX(t);
                        if (plotArea.VGridColor >= 0) g.DrawLine(vGrid, tx, py, tx, py + ph);
                        CenteredText(g, Number(t), small, Brushes.Black, tx, py + ph + 8, 0);
                    }
                }
            }
            if (plotArea.EdgeColor >= 0)
            {
                using (Pen edge = new Pen(ToColor(plotArea.EdgeColor, Color.Gray)))
                    g.DrawRectangle(edge, px, py, pw, ph);
            }

            // Axes
            using (Pen xp = new Pen(Color.Black, x.Width))
            using (Pen yp = new Pen(Color.Black, y.Width))
            {
                g.DrawLine(xp, px, oy, px + pw, oy);
                g.DrawLine(yp, ox, py, ox, py + ph);
            }

            // Line layers: a polyline through the values, one point per x index
            foreach (double[] l in lines)
            {
                List<PointF> pts = new List<PointF>();
                for (int i = 0; i < l.Length; i++)
                    if (IsNumber(l[i])) pts.Add(new PointF(MapX(i), MapY(l[i])));
                // Every line layer is drawn in the same fixed dark red with a dot on each point,
                // whereas ChartDirector's addLineLayer called with only the data picks each
                // layer's colour from its palette.
                using (Pen lp = new Pen(Color.FromArgb(0xcc, 0x22, 0x22), 2))
                {
                    if (pts.Count > 1) g.DrawLines(lp, pts.ToArray());
                    foreach (PointF p in pts) g.FillEllipse(Brushes.DarkRed, p.X - 2, p.Y - 2, 4, 4);
                }
            }

            // Scatter layers: each point as a symbol of its layer's colour
            foreach (Scatter s in scatters)
            {
                for (int i = 0; i < Math.Min(s.X.Length, s.Y.Length); i++)
                    if (IsNumber(s.X[i]) && IsNumber(s.Y[i]))
                        Symbol(g, s.Shape, MapX(s.X[i]), MapY(s.Y[i]), s.Size, ToColor(s.Color, Color.Blue));
            }

            // Axis titles
            using (Font title = MakeFont("Arial", 9, true))
            {
                CenteredText(g, x.Title, title, Brushes.Black, px + pw / 2f, Math.Min(height - 10, py + ph + 26), 0);
                CenteredText(g, y.Title, title, Brushes.Black, Math.Max(10, px - 42), py + ph / 2f, -90);
            }
        }

        private static void Fill(Graphics g, int color, float x, float y, float w, float h)
        {
            if (color < 0 || w <= 0 || h <= 0) return;
            using (Brush b = new SolidBrush(ToColor(color, Color.White)))
                g.FillRectangle(b, x, y, w, h);
        }

        // An HTML image map with one area per data point; the format fields {dataSetName}, {x}, {xLabel}
        // and {value} are filled in for each point
        public string getHTMLImageMap(string url, string queryFormat, string extraAttr)
        {
            Layout();
            StringBuilder map = new StringBuilder();
            foreach (Scatter s in scatters)
                for (int i = 0; i < Math.Min(s.X.Length, s.Y.Length); i++)
                    if (IsNumber(s.X[i]) && IsNumber(s.Y[i]))
                        Area(map, url, queryFormat, extraAttr, MapX(s.X[i]), MapY(s.Y[i]), s.Size / 2, s.Name, Number(s.X[i]), "", s.Y[i]);
            for (int n = 0; n < lines.Count; n++)
                for (int i = 0; i < lines[n].Length; i++)
                    if (IsNumber(lines[n][i]))
                    {
                        string label = x.Labels != null && i < x.Labels.Length ? x.Labels[i] : i.ToString();
                        Area(map, url, queryFormat, extraAttr, MapX(i), MapY(lines[n][i]), 4, "Layer " + n, i.ToString(), label, lines[n][i]);
                    }
            return map.ToString();
        }

        private static void Area(StringBuilder map, string url, string queryFormat, string extraAttr, float cx, float cy, int r,
            string name, string xText, string xLabel, double value)
        {
            Func<string, string> fill = f => (f ?? "").Replace("{dataSetName}", name).Replace("{x}", xText)
                .Replace("{xLabel}", xLabel).Replace("{value}", Number(value));
            string query = string.IsNullOrEmpty(queryFormat) ? "dataSetName=" + name + "&x=" + xText + "&value=" + Number(value) : fill(queryFormat);
            map.Append("<area shape=\"circle\" coords=\"").Append((int)cx).Append(',').Append((int)cy).Append(',').Append(Math.Max(1, r))
                .Append("\" href=\"").Append(url).Append('?').Append(query).Append("\" ").Append(fill(extraAttr)).Append(">\n");
        }
    }
}
