using System.Configuration;

namespace Minolor
{
    /// <summary>
    /// Simulation mode: on when the appSettings key IsSimulation is true.
    /// </summary>
    public static class Config
    {
        public static bool IsSimulation
        {
            get { return ConfigurationManager.AppSettings["IsSimulation"] == "true"; }
        }
    }
}
