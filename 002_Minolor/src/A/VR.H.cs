namespace A
{
    using MinolorClient;
    
    /// <summary>
    /// Uses IMManager as is, adding nothing.
    /// </summary>
    internal class LE : IMManager
    {

    }
}
