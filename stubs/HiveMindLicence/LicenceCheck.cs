// Stand-in for the vendor's licence check of the HiveMind dll, which cannot be had.
// It ALWAYS refuses: no serial passes it and nothing is written.
namespace HiveMindLicence
{
    internal static class LicenceCheck
    {
        /// <summary>
        /// Hands a temporary serial to the licence check; the stand-in refuses every serial.
        /// </summary>
        public static bool Register(string serial)
        {
            return false;
        }
    }
}
