namespace Minolor.Infrastructure.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of Minolor.Infrastructure (Resources.resx), looked up in the current UI culture.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Minolor.Infrastructure.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string ExceptionStringSmallFromDate => ResourceManager.GetString("ExceptionStringSmallFromDate", Culture);

        internal static string ExceptionDateFilterDidNotChanged => ResourceManager.GetString("ExceptionDateFilterDidNotChanged", Culture);

        internal static string ExceptionDateRange => ResourceManager.GetString("ExceptionDateRange", Culture);

        internal static string ThreadManagerAbort => ResourceManager.GetString("ThreadManagerAbort", Culture);
    }
}
