// Stand-in for the commercial charting library (namespace ChartDirector), which is not available here.
// It holds only the members the HiveMind window calls; the charts are drawn with System.Drawing.
using System;

namespace ChartDirector
{
    // Constants and helpers shared by all charts
    public static class Chart
    {
        // Places the axes at the origin of the data (used by setAxisAtOrigin)
        public const int XYAxisAtOrigin = 1;

        private static string licenseCode;

        // Stores the licence code; the stand-in draws the same charts with or without it
        public static void setLicenseCode(string code)
        {
            licenseCode = code;
        }

        // A regular polygon symbol with the given number of sides (1 or 2 is drawn as a circle)
        public static int PolygonShape(int sides)
        {
            return 0x100 + Math.Max(0, sides);
        }
    }
}
