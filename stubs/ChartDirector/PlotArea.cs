// Stand-in for the commercial charting library (namespace ChartDirector), which is not available here.
// It holds only the members the HiveMind window calls.
namespace ChartDirector
{
    // The rectangle of a chart where the data is drawn
    public class PlotArea
    {
        internal int X, Y, Width, Height;
        internal int BgColor, AltBgColor, EdgeColor, HGridColor, VGridColor;
        internal int[] QuadrantColors;     // top-right, top-left, bottom-left, bottom-right

        internal PlotArea(int x, int y, int width, int height, int bgColor, int altBgColor, int edgeColor, int hGridColor, int vGridColor)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
            BgColor = bgColor;
            AltBgColor = altBgColor;
            EdgeColor = edgeColor;
            HGridColor = hGridColor;
            VGridColor = vGridColor;
        }

        // Sets the background colours of the four quadrants around the origin
        public void set4QBgColor(int q1Color, int q2Color, int q3Color, int q4Color)
        {
            QuadrantColors = new int[] { q1Color, q2Color, q3Color, q4Color };
        }
    }
}
