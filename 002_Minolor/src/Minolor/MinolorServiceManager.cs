namespace Minolor
{
    /// <summary>
    /// Service manager of the program (Program.serviceManager); nothing uses a member of it.
    /// </summary>
    public class MinolorServiceManager
    {
    }
}
