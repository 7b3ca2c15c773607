// Main ASP_Service DLL File
namespace ASP_Service
{
    public class Main
    {
        /// <summary>
        /// Callers compile this const value in and keep the old one until rebuilt.
        /// </summary>
        public const string DLL_Version = "0.1 Alpha";
    }
}
