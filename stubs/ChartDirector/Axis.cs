// Stand-in for the commercial charting library (namespace ChartDirector), which is not available here.
// It holds only the members the HiveMind window calls.
namespace ChartDirector
{
    // An axis of a chart: its title, width and labels
    public class Axis
    {
        internal string Title = "";
        internal string TitleFont = "Arial";
        internal double TitleSize = 8;
        internal int Width = 1;
        internal string[] Labels;
        internal int LabelStep = 1;

        public void setTitle(string text)
        {
            Title = text ?? "";
        }

        public void setTitle(string text, string font, double fontSize)
        {
            Title = text ?? "";
            TitleFont = font;
            TitleSize = fontSize;
        }

        public void setWidth(int width)
        {
            Width = width;
        }

        // Text labels for the points of the x axis (used by line layers)
        public void setLabels(string[] labels)
        {
            Labels = labels;
        }

        // Draws only every step-th label
        public void setLabelStep(int step)
        {
            LabelStep = step < 1 ? 1 : step;
        }
    }
}
