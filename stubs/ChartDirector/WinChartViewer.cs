// Stand-in for the commercial charting library (namespace ChartDirector), which is not available here.
// It holds only the members the HiveMind window calls.
using System.Windows.Forms;

namespace ChartDirector
{
    // The control that shows a chart image; ImageMap holds the HTML image map of its hot spots
    public class WinChartViewer : PictureBox
    {
        public WinChartViewer()
        {
            // The viewer takes the size of the chart it shows
            SizeMode = PictureBoxSizeMode.AutoSize;
        }

        public string ImageMap { get; set; }
    }
}
